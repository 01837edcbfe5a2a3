/*
 * Runs the gallery scene: shows the screenshot of each saved design as a thumbnail, and reopens a
 * design in its level scene when its thumbnail is clicked. The static comeFromGallery flag tells
 * GamePlayController that the open design came from the gallery.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GalleryStart : MonoBehaviour {

    public static bool comeFromGallery;
    public Image[] galleryImages;

    void Start () {
        // Design i is the record "key" + i with the screenshot "screenshotmygame" + i + ".png".
        for (int i = 0; i < PlayerPrefs.GetInt("keyincrease") && i < galleryImages.Length; i++)
        {
            string fileName = "screenshotmygame" + i + ".png";
            string path = Path.Combine(Application.persistentDataPath, fileName);
            if (!File.Exists(path))
                continue;
            Texture2D texture = new Texture2D(2, 2);
            texture.LoadImage(File.ReadAllBytes(path));
            galleryImages[i].sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            galleryImages[i].sprite.name = fileName;
            galleryImages[i].gameObject.SetActive(true);
        }
    }

    public void OpenDesign(int index)
    {
        PlayerPrefs.SetInt("finalindex", index);
        // "LevelNo=2 Clock=3 ..." splits into LevelNo, 2, Clock, 3, ..., so the level is the second word.
        string[] words = PlayerPrefs.GetString("key" + index).Split(new string[] { "=", " " }, StringSplitOptions.None);
        string levelNo = words[1];
        PlayerPrefs.SetString("levelNum", levelNo);
        PlayerPrefs.SetInt("Selectlevel", int.Parse(levelNo));
        PlayerPrefs.Save();
        comeFromGallery = true;
        SettingEnvoirement.comeFromLevelSelection = false;
        SceneManager.LoadScene("Level" + levelNo);
    }
}
