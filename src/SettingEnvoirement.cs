/*
 * Runs the menu: plays the menu music, stores the chosen environment and level in player settings,
 * and sets the static comeFromLevelSelection flag that tells LevelsController how to set up the
 * level scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingEnvoirement : MonoBehaviour {

    public AudioSource source;
    public AudioSource source2;
    public AudioClip Click;
    public AudioClip music;
    public Sprite mute;
    public Sprite unmute;
    public Button musicbtn;
    public static bool comeFromLevelSelection;
    public GameObject loadingImage;
    public GameObject[] btnsLvl;
    
    void Start () {
        source = GetComponent<AudioSource>();
        Music();
        GalleryStart.comeFromGallery = false;
      
    }
   public void Music()
    {
        // Tests source, but plays the music clip as a one-shot on source2.
        if (!source.isPlaying)
            source2.PlayOneShot(music);
    }


    public void ControllMusic()
    {
        Debug.Log("is calls");
        if (!source2.isPlaying)
        {
            source2.Play();
            // Here the unmute sprite is shown while the music plays.
            musicbtn.GetComponent<Image>().overrideSprite = unmute;
        }
        else
        {
           
            source2.Pause();
            musicbtn.GetComponent<Image>().overrideSprite = mute;
        }
    }


    public void SetEnvoirement(float buttonkey)
    {
        source.PlayOneShot(Click);
        PlayerPrefs.SetFloat("SetSprite", buttonkey);
        PlayerPrefs.Save();

    }
    public void LoadLevel(int levelNumber)
    {
        loadingImage.SetActive(true);
        PlayerPrefs.SetInt("Selectlevel", levelNumber);
        PlayerPrefs.Save();
        comeFromLevelSelection = true;
        // Scene names are "Level" plus the number, e.g. 2 loads "Level2", so that scene must be in
        // the build settings.
        SceneManager.LoadScene("Level"+levelNumber);
    }

    public void LoadMenuScene()
    {
        SceneManager.LoadScene("StartScene");
    }

}
