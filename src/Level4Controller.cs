/*
 * Restores the level 4 picture, made of nine images. When the scene starts, a static flag selects
 * the level number from "Selectlevel" or, on the gallery path, from "levelNum". The number is
 * saved under "Level", and the picture object is activated only for 4. On the gallery path the
 * saved string named by "finalindex" is split into alternating names and values, and values 1 to 9
 * set the nine image sprites. Music, scroll panel and gallery methods are driven by buttons in the
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Level4Controller : MonoBehaviour
{
    public GameObject LFourobject;

    public Image[] L_Four_Images;

    public Sprite[] LevelFourDefaultSprite;
    public Sprite[] level_FourButtonSprites;


    public Sprite[] level_4ButtonOne_Panel;

    public Sprite[] level_4ButtonTwo_Panel;

    public Sprite[] level_4ButtonThree_Panel;

    public Sprite[] level_4ButtonFour_Panel;

    public Sprite[] level_4ButtonFive_Panel;

    public Sprite[] level_4ButtonSix_Panel;

    public Sprite[] level_4ButtonSeven_Panel;

    public Sprite[] level_4ButtonEight_Panel;

    public Sprite[] level_4ButtonNine_Panel;

    public GameObject scrolllevel;

    /// <summary>
    /// Counts clicks for onclickdetailall. CheckLevelInputFromGallery declares a local index with
    /// the same name that leaves this field untouched.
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
        // Because the flag is static, it persists across scene loads. LoadGallery resets it so the
        // next Start reads "levelNum".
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
        // Pause keeps the playback position, so alternate calls resume where the music stopped.
        // The mute sprite is shown while music plays.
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
        // The counter goes 0 to 1 to show the scroll panel, then 1 to 2 to hide it, and drops back
        // to 0.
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

    /// <summary>
    /// Writes and saves "Level" unconditionally. The picture is activated only when the number
    /// equals 4.
    /// </summary>
    public void CheckLevelInput(int levelIndex)
    {
        PlayerPrefs.SetInt("Level", levelIndex);
        PlayerPrefs.Save();
        if (levelIndex == 4)
        {
            LFourobject.SetActive(true);
        }

    }



    // ########## For Gallery ################

    public void CheckLevelInputFromGallery(string levelIndex)
    {

        // int.Parse happens before the string check. Non-numeric text throws FormatException with
        // nothing saved, and "04" saves 4 without showing the picture.
        PlayerPrefs.SetInt("Level", int.Parse(levelIndex));
        PlayerPrefs.Save();
        if (levelIndex == "4")
        {
            LFourobject.SetActive(true);

            // Builds the key from "key" and the "finalindex" integer. Finalindex 7 reads "key7",
            // and a missing finalindex reads "key0".
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex")));
            // Splitting on "=" and spaces with StringSplitOptions.None turns "x=2 y=0" into x, 2,
            // y, 0. Adjacent separators leave empty tokens that push later names into value
            // positions.
            string[] splitStr = savedData.Split(new string[] { "=", " " },
                System.StringSplitOptions.None);


            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool isName = true;

            int count = 0;
            int index = 0;
            for (int i = 0; i < splitStr.Length; i++)
            {
                // Alternation starts on a name, so values land at odd token positions and
                // savedSpriteIndex[k] is the value of the (k+1)th pair.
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
                // Image 0 is driven by entry 1, and entry 0 is skipped. A 0 restores the default
                // sprite for that image.
                L_Four_Images[0].overrideSprite = LevelFourDefaultSprite[0];
            }
            else
            {
                // A nonzero value picks that element of the slot's panel array. For example, "2"
                // gives level_4ButtonOne_Panel[2]. Out-of-range values, or fewer than ten list
                // entries, throw after earlier images have been changed.
                L_Four_Images[0].overrideSprite = level_4ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            //-------------------------2-------------------------------------
            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                // The other eight images repeat this: image k reads entry k+1 and draws from
                // default sprite k or the (k+1)th panel array.
                L_Four_Images[1].overrideSprite = LevelFourDefaultSprite[1];
            }
            else
            {
                L_Four_Images[1].overrideSprite = level_4ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }
            //-------------------------3-------------------------------------
            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_Four_Images[2].overrideSprite = LevelFourDefaultSprite[2];
            }
            else
            {
                L_Four_Images[2].overrideSprite = level_4ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }
            //-------------------------4-------------------------------------
            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_Four_Images[3].overrideSprite = LevelFourDefaultSprite[3];
            }
            else
            {
                L_Four_Images[3].overrideSprite = level_4ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }
            //-------------------------5-------------------------------------
            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_Four_Images[4].overrideSprite = LevelFourDefaultSprite[4];
            }
            else
            {
                L_Four_Images[4].overrideSprite = level_4ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }
            //-------------------------6-------------------------------------
            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_Four_Images[5].overrideSprite = LevelFourDefaultSprite[5];
            }
            else
            {
                L_Four_Images[5].overrideSprite = level_4ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }
            //-------------------------7-------------------------------------
            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_Four_Images[6].overrideSprite = LevelFourDefaultSprite[6];
            }
            else
            {
                L_Four_Images[6].overrideSprite = level_4ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }
            //-------------------------8-------------------------------------
            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_Four_Images[7].overrideSprite = LevelFourDefaultSprite[7];
            }
            else
            {
                L_Four_Images[7].overrideSprite = level_4ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            //-------------------------9-------------------------------------
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_Four_Images[8].overrideSprite = LevelFourDefaultSprite[8];
            }
            else
            {
                L_Four_Images[8].overrideSprite = level_4ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
        }
    }

    public void LoadGallery()
    {
        // Shows an interstitial through the ad singleton with argument 2, then loads the Gallery
        // scene.
        ConsoliAds.Instance.ShowInterstitial(2);
        SceneManager.LoadScene("Gallery");
        // Scene loading completes on a later frame, so this reset still applies before the Gallery
        // scene starts.
        SettingEnvoirement.comeFromLevelSelection = false;
    }
}
