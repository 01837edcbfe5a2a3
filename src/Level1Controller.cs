/*
 * Restores a saved level picture when the scene starts. A static flag decides where the level
 * number comes from: the integer preference "Selectlevel", or the string preference "levelNum"
 * (the gallery path). Either way the number is saved under "Level". Only the number 1 activates
 * the picture object. On the gallery path the controller also reads a saved string, turns it into
 * sprite choices for nine images, and sets a tenth image to the window sprite. Buttons in the
 * scene call the music toggle, the details panel toggle and the gallery loader.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level1Controller : MonoBehaviour
{
    public GameObject LOneobject;

    public Image[] L_One_Images;

    public Sprite[] LevelOneDefaultSprite;
    public Sprite[] level_OneButtonSprites;

    //button1 
    public Sprite[] level_1ButtonOne_Panel;
    //button2 
    public Sprite[] level_1ButtonTwo_Panel;
    //button3   
    public Sprite[] level_1ButtonThree_Panel;
    //button4
    public Sprite[] level_1ButtonFour_Panel;
    //button5
    public Sprite[] level_1ButtonFive_Panel;
    //button6
    public Sprite[] level_1ButtonSix_Panel;
    //button7
    public Sprite[] level_1ButtonSeven_Panel;
    //button8
    public Sprite[] level_1ButtonEight_Panel;
    //button9
    public Sprite[] level_1ButtonNine_Panel;

    public Sprite window;
    public GameObject scrolllevel;


    /// <summary>
    /// Click counter for onclickdetailall that cycles 0, 1, 0. The gallery method declares its own
    /// local index, which leaves this field alone.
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
        // The flag is static, so it survives scene loads. LoadGallery clears it, so a later Start
        // takes the gallery branch.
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
        // Pause keeps the playback position, so the next call resumes instead of restarting. The
        // button shows the mute sprite while music plays and the unmute sprite while it is paused.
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
        // Odd clicks show the scroll panel and even clicks hide it. The counter goes 0 to 1
        // (show), then 1 to 2 (hide and reset to 0).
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
        // Level is saved before the check, so it is overwritten even when the number is not 1 and
        // nothing is shown.
        PlayerPrefs.SetInt("Level", levelIndex);
        PlayerPrefs.Save();
        if (levelIndex == 1)
        {
            LOneobject.SetActive(true);
        }

    }


    // ########## For Gallery ################

    public void CheckLevelInputFromGallery(string levelIndex)
    {

        // int.Parse runs before the comparison, so text that is not a number throws
        // FormatException before anything is saved or shown. The comparison uses the raw string,
        // so "01" saves 1 but does not match "1".
        PlayerPrefs.SetInt("Level", int.Parse(levelIndex));
        PlayerPrefs.Save();
        if (levelIndex == "1")
        {
            LOneobject.SetActive(true);

            // The slot comes from the "finalindex" integer preference. When that preference is
            // absent, GetInt returns 0 and the key read is "key0".
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex")));
            // Both "=" and a space split the text, so "a=0 b=3" becomes a, 0, b, 3.
            // StringSplitOptions.None keeps empty tokens, so two separators in a row add an empty
            // token and shift every later name and value by one place.
            string[] splitStr = savedData.Split(new string[] { "=", " " },
                System.StringSplitOptions.None);


            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool isName = true;

            int count = 0;
            int index = 0;
            for (int i = 0; i < splitStr.Length; i++)
            {
                // Tokens alternate starting with a name: even positions go to savedObjectName and
                // odd positions to savedSpriteIndex.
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

            //-------------------------1-------------------------------------
            if (int.Parse(savedSpriteIndex[1]) == 0)

            {
                // List entry 1 drives image 0, and entry 0 is not read here. A saved value of 0
                // restores the default sprite. Any other value n picks element n of the matching
                // panel array.
                L_One_Images[0].overrideSprite = LevelOneDefaultSprite[0];
            }
            else
            {
                // Worked case: savedSpriteIndex[1] = "2" sets image 0 to
                // level_1ButtonOne_Panel[2]. A value past that array's end throws
                // IndexOutOfRangeException. A list with fewer than ten entries throws
                // ArgumentOutOfRangeException partway through, leaving the earlier images already
                // changed.
                L_One_Images[0].overrideSprite = level_1ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            //-------------------------2-------------------------------------
            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                // Images 1 to 8 follow the same rule, using list entries 2 to 9 and the second to
                // ninth panel arrays in order.
                L_One_Images[1].overrideSprite = LevelOneDefaultSprite[1];
            }
            else
            {
                L_One_Images[1].overrideSprite = level_1ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }
            //-------------------------3-------------------------------------
            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_One_Images[2].overrideSprite = LevelOneDefaultSprite[2];
            }
            else
            {
                L_One_Images[2].overrideSprite = level_1ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }
            //-------------------------4-------------------------------------
            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_One_Images[3].overrideSprite = LevelOneDefaultSprite[3];
            }
            else
            {
                L_One_Images[3].overrideSprite = level_1ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }
            //-------------------------5-------------------------------------
            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_One_Images[4].overrideSprite = LevelOneDefaultSprite[4];
            }
            else
            {
                L_One_Images[4].overrideSprite = level_1ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }
            //-------------------------6-------------------------------------
            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_One_Images[5].overrideSprite = LevelOneDefaultSprite[5];
            }
            else
            {
                L_One_Images[5].overrideSprite = level_1ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }
            //-------------------------7-------------------------------------
            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_One_Images[6].overrideSprite = LevelOneDefaultSprite[6];
            }
            else
            {
                L_One_Images[6].overrideSprite = level_1ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }
            //-------------------------8-------------------------------------
            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_One_Images[7].overrideSprite = LevelOneDefaultSprite[7];
            }
            else
            {
                L_One_Images[7].overrideSprite = level_1ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            //------------------------------------------------------------------
            //------------------------9-------------------------------------
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_One_Images[8].overrideSprite = LevelOneDefaultSprite[8];
            }
            else
            {
                L_One_Images[8].overrideSprite = level_1ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
            //-------------------------------------------
            L_One_Images[9].overrideSprite = window;
        }
    }

    public void LoadGallery()
    {
        // Shows an interstitial through the ad singleton, with argument 2, before the scene
        // change.
        ConsoliAds.Instance.ShowInterstitial(2);
        SceneManager.LoadScene("Gallery");
        // LoadScene completes on a later frame, so clearing the flag after the call still happens
        // before the Gallery scene's scripts start.
        SettingEnvoirement.comeFromLevelSelection = false;
    }
}
