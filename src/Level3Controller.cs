/*
 * Restores the level 3 picture, which has ten configurable images. At start a static flag chooses
 * the level number source: "Selectlevel" as an integer or "levelNum" as a string. The number is
 * saved under "Level", and only 3 activates the picture object. On the gallery path it loads the
 * saved string named by "finalindex", splits it into name and value tokens, and uses values 1 to
 * 10 to set a sprite on each image. Buttons call the music toggle, the scroll panel toggle and the
 * gallery loader.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Level3Controller : MonoBehaviour
{

    public GameObject LThreeobject;

    public Image[] L_Three_Images;

    public Sprite[] LevelThreeDefaultSprite;
    public Sprite[] level_ThreeButtonSprites;

    public Sprite[] level_3ButtonOne_Panel;

    public Sprite[] level_3ButtonTwo_Panel;

    public Sprite[] level_3ButtonThree_Panel;

    public Sprite[] level_3ButtonFour_Panel;

    public Sprite[] level_3ButtonFive_Panel;

    public Sprite[] level_3ButtonSix_Panel;

    public Sprite[] level_3ButtonSeven_Panel;

    public Sprite[] level_3ButtonEight_Panel;

    public Sprite[] level_3ButtonNine_Panel;

    public Sprite[] level_3ButtonTen_Panel;

    public Sprite window;
    public GameObject scrolllevel;


    /// <summary>
    /// Click counter for onclickdetailall, which moves between 0 and 1. The gallery method's local
    /// index shadows it without changing it.
    /// </summary>
    public int index = 0;
    public int index1 = 0;

    public AudioSource source;
    public Sprite mute;
    public Sprite unmute;
    public Button musicbtn;

    // Start is called before the first frame update
    void Start()
    {
        // The static flag outlives scene changes, and LoadGallery sets it false, so the next Start
        // reads "levelNum".
        if (SettingEnvoirement.comeFromLevelSelection)
        {

            CheckLevelInput(PlayerPrefs.GetInt("Selectlevel"));
        }

        else if (!SettingEnvoirement.comeFromLevelSelection)
        {
            CheckLevelInputFromGallery(PlayerPrefs.GetString("levelNum"));
        }

    }

    public void ControlMusic()
    {
        Debug.Log("is calls");
        // Play shows the mute sprite, and Pause shows the unmute sprite and keeps the playback
        // position for the next Play.
        if (!source.isPlaying)
        {
            source.Play();
            musicbtn.GetComponent<Image>().overrideSprite = mute;
        }
        else
        {
            source.Pause();
            musicbtn.GetComponent<Image>().overrideSprite = unmute;
        }

    }
    public void onclickdetailall()
    {
        // The first click shows the scroll panel. The second hides it and resets the counter, so
        // the cycle repeats.
        index = index + 1;
        if (index == 1)
        {
            scrolllevel.SetActive(true);
        }
        if (index == 2)
        {
            scrolllevel.SetActive(false);
            index = 0;
        }
    }

    public void CheckLevelInput(int levelIndex)
    {
        // Stored for any number, including ones that are not 3, before the picture check.
        PlayerPrefs.SetInt("Level", levelIndex);
        PlayerPrefs.Save();
        if (levelIndex == 3)
        {
            LThreeobject.SetActive(true);
        }

    }



    // ########## For Gallery ################


    public void CheckLevelInputFromGallery(string levelIndex)
    {

        // Parsing comes first, so non-numeric text throws FormatException before the save. The
        // string comparison means "03" stores 3 but does not match "3".
        PlayerPrefs.SetInt("Level", int.Parse(levelIndex));
        PlayerPrefs.Save();
        if (levelIndex == "3")
        {
            LThreeobject.SetActive(true);

            // The key is "key" plus the "finalindex" integer. With that preference missing, GetInt
            // gives 0 and "key0" is read.
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            // Splits on both "=" and spaces with empty tokens kept. "a=1 b=0" yields a, 1, b, 0.
            // An extra separator adds an empty token and offsets every following pair.
            string[] splitStr = savedData.Split(new string[] { "=", " " },
                System.StringSplitOptions.None);


            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool isName = true;

            int count = 0;
            int index = 0;
            for (int i = 0; i < splitStr.Length; i++)
            {
                // Even token positions go to savedObjectName and odd positions to
                // savedSpriteIndex. This level needs at least eleven values, up to entry 10.
                if (isName)
                {
                    isName = false;
                    savedObjectName.Add(splitStr[i]);
                    count++;
                }
                else
                {
                    isName = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    index++;
                }
            }
            Debug.Log(savedData);
            // Reads entry 10 before any image is set, so a list with ten or fewer values throws
            // ArgumentOutOfRangeException here and leaves every image unchanged.
            Debug.Log(savedSpriteIndex[10]);
            //-----------------------1-------------------------------------------
            if (int.Parse(savedSpriteIndex[1]) == 0)

            {
                // Entry 1 drives image 0, and entry 0 is not used. The value 0 means the slot's
                // default sprite.
                L_Three_Images[0].overrideSprite = LevelThreeDefaultSprite[0];
            }
            else
            {
                // Any other value n selects level_3ButtonOne_Panel[n]. For example, "5" picks
                // element 5, and a number past the array length throws IndexOutOfRangeException.
                L_Three_Images[0].overrideSprite = level_3ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            //-------------------------2-------------------------------------
            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                // Images 1 to 9 repeat the pattern with list entries 2 to 10, default sprites 1 to
                // 9, and the panel arrays from Two to Ten.
                L_Three_Images[1].overrideSprite = LevelThreeDefaultSprite[1];
            }
            else
            {
                L_Three_Images[1].overrideSprite = level_3ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }
            //-------------------------3-------------------------------------
            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_Three_Images[2].overrideSprite = LevelThreeDefaultSprite[2];
            }
            else
            {
                L_Three_Images[2].overrideSprite = level_3ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }
            //-------------------------4-------------------------------------
            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_Three_Images[3].overrideSprite = LevelThreeDefaultSprite[3];
            }
            else
            {
                L_Three_Images[3].overrideSprite = level_3ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }
            //-------------------------5-------------------------------------
            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_Three_Images[4].overrideSprite = LevelThreeDefaultSprite[4];
            }
            else
            {
                L_Three_Images[4].overrideSprite = level_3ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }
            //-------------------------6-------------------------------------
            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_Three_Images[5].overrideSprite = LevelThreeDefaultSprite[5];
            }
            else
            {
                L_Three_Images[5].overrideSprite = level_3ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }
            //-------------------------7-------------------------------------
            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_Three_Images[6].overrideSprite = LevelThreeDefaultSprite[6];
            }
            else
            {
                L_Three_Images[6].overrideSprite = level_3ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }
            //-------------------------8-------------------------------------
            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_Three_Images[7].overrideSprite = LevelThreeDefaultSprite[7];
            }
            else
            {
                L_Three_Images[7].overrideSprite = level_3ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            //-------------------------9-------------------------------------
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_Three_Images[8].overrideSprite = LevelThreeDefaultSprite[8];
            }
            else
            {
                L_Three_Images[8].overrideSprite = level_3ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
            if (int.Parse(savedSpriteIndex[10]) == 0)
            {
                // The tenth image uses default sprite 9, so LevelThreeDefaultSprite needs at least
                // ten elements.
                L_Three_Images[9].overrideSprite = LevelThreeDefaultSprite[9];
            }
            else
            {
                L_Three_Images[9].overrideSprite = level_3ButtonTen_Panel[int.Parse(savedSpriteIndex[10])];
            }
        }
    }

    public void LoadGallery()
    {
        // Shows an interstitial through the ad singleton with argument 2 before leaving for the
        // Gallery scene.
        ConsoliAds.Instance.ShowInterstitial(2);
        SceneManager.LoadScene("Gallery");
        // LoadScene finishes on a later frame, so this flag change is in place before the Gallery
        // scene's scripts run.
        SettingEnvoirement.comeFromLevelSelection = false;
    }
}
