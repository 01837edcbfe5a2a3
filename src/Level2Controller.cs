/*
 * Restores the level 2 picture when the scene starts. A static flag chooses between the integer
 * preference "Selectlevel" and the string preference "levelNum" (the gallery path), and the chosen
 * number is always saved under "Level". Only the number 2 activates the picture object. On the
 * gallery path it then reads the saved string named by "finalindex" and sets a sprite on each of
 * nine images from the numbers in that string. The music, details panel and gallery methods are
 * called from buttons in the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Level2Controller : MonoBehaviour
{
    public GameObject LTwoobject;

    public Image[] L_Two_Images;

    public Sprite[] LevelTwoDefaultSprite;
    public Sprite[] level_TwoButtonSprites;

    public Sprite[] level_2ButtonOne_Panel;

    public Sprite[] level_2ButtonTwo_Panel;

    public Sprite[] level_2ButtonThree_Panel;

    public Sprite[] level_2ButtonFour_Panel;

    public Sprite[] level_2ButtonFive_Panel;

    public Sprite[] level_2ButtonSix_Panel;

    public Sprite[] level_2ButtonSeven_Panel;

    public Sprite[] level_2ButtonEight_Panel;

    public Sprite[] level_2ButtonNine_Panel;

    public Sprite window;
    public GameObject scrolllevel;


    /// <summary>
    /// Counts clicks for onclickdetailall. The local index inside CheckLevelInputFromGallery is a
    /// different variable and does not change this field.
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
        // The flag is static and is set false by LoadGallery, so returning to this scene from the
        // gallery takes the second branch.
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
        // Starting playback shows the mute sprite and pausing shows the unmute sprite. Pause keeps
        // the position, so Play resumes where it stopped.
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
        // Two clicks make one cycle: the first shows the scroll panel, and the second hides it and
        // resets the counter to 0.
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
        // Saved before the comparison, so any number is stored even though only 2 shows the
        // picture.
        PlayerPrefs.SetInt("Level", levelIndex);
        PlayerPrefs.Save();
        if (levelIndex == 2)
        {
            LTwoobject.SetActive(true);
        }

    }


    // ########## For Gallery ################
    
    public void CheckLevelInputFromGallery(string levelIndex)
    {

        // A value that is not a number throws FormatException here, so nothing is saved. Because
        // the check compares strings, "02" stores 2 but skips the picture.
        PlayerPrefs.SetInt("Level", int.Parse(levelIndex));
        PlayerPrefs.Save();
        if (levelIndex == "2")
        {

            LTwoobject.SetActive(true);

            // Reads the string stored under "key" followed by the "finalindex" number, for example
            // "key3" when finalindex is 3.
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex")));
            // Splits on "=" and on spaces, keeping empty tokens. So "p=0 q=4" gives p, 0, q, 4,
            // while a doubled space inserts an empty token that swaps names and values from that
            // point on.
            string[] splitStr = savedData.Split(new string[] { "=", " " },
                System.StringSplitOptions.None);


            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool isName = true;

            int count = 0;
            int index = 0;
            for (int i = 0; i < splitStr.Length; i++)
            {
                // The first token is treated as a name and then tokens alternate, so
                // savedSpriteIndex holds every second token starting at position 1.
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
            //-----------------------1-------------------------------------------
            if (int.Parse(savedSpriteIndex[1]) == 0)

            {
                // List entry 1 controls image 0, and entry 0 is skipped. A value of 0 restores the
                // default sprite for that slot.
                L_Two_Images[0].overrideSprite = LevelTwoDefaultSprite[0];
            }
            else
            {
                // Any other value picks that element of the slot's panel array. For example, "3"
                // sets image 0 to level_2ButtonOne_Panel[3]. Values past the array end, or a list
                // shorter than ten entries, throw and leave earlier images already changed.
                L_Two_Images[0].overrideSprite = level_2ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            //-------------------------2-------------------------------------
            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                // The remaining slots repeat the rule: image k uses list entry k+1, default sprite
                // k, and the (k+1)th panel array.
                L_Two_Images[1].overrideSprite = LevelTwoDefaultSprite[1];
            }
            else
            {
                L_Two_Images[1].overrideSprite = level_2ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }
            //-------------------------3-------------------------------------
            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_Two_Images[2].overrideSprite = LevelTwoDefaultSprite[2];
            }
            else
            {
                L_Two_Images[2].overrideSprite = level_2ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }
            //-------------------------4-------------------------------------
            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_Two_Images[3].overrideSprite = LevelTwoDefaultSprite[3];
            }
            else
            {
                L_Two_Images[3].overrideSprite = level_2ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }
            //-------------------------5-------------------------------------
            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_Two_Images[4].overrideSprite = LevelTwoDefaultSprite[4];
            }
            else
            {
                L_Two_Images[4].overrideSprite = level_2ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }
            //-------------------------6-------------------------------------
            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_Two_Images[5].overrideSprite = LevelTwoDefaultSprite[5];
            }
            else
            {
                L_Two_Images[5].overrideSprite = level_2ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }
            //-------------------------7-------------------------------------
            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_Two_Images[6].overrideSprite = LevelTwoDefaultSprite[6];
            }
            else
            {
                L_Two_Images[6].overrideSprite = level_2ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }
            //-------------------------8-------------------------------------
            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_Two_Images[7].overrideSprite = LevelTwoDefaultSprite[7];
            }
            else
            {
                L_Two_Images[7].overrideSprite = level_2ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            //------------------------------------------------------------------
            //-------------------------9-------------------------------------
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_Two_Images[8].overrideSprite = LevelTwoDefaultSprite[8];
            }
            else
            {
                L_Two_Images[8].overrideSprite = level_2ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
        }
    }
    public void LoadGallery()
    {
        // Shows an interstitial through the ad singleton with argument 2, then requests the
        // Gallery scene.
        ConsoliAds.Instance.ShowInterstitial(2);
        SceneManager.LoadScene("Gallery");
        // The scene load finishes on a later frame, so this assignment still runs before the next
        // scene starts.
        SettingEnvoirement.comeFromLevelSelection = false;
    }
}
