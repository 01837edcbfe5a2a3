/*
 * Sets up a level's decorating screen when its scene opens, choosing one of two paths by the
 * static flag SettingEnvoirement.comeFromLevelSelection. Coming from the level menu,
 * CheckLevelInput only shows the chosen room and its button art. Coming back from the gallery,
 * CheckLevelInputFromGallery also reads a saved design string from player settings and puts the
 * saved picture into each room slot. Both paths start the music and store the level number in the
 * "Level" setting. The other handlers toggle the music and the detail scroll panels, and
 * LoadGallery clears the flag before leaving, so the next visit restores a design.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelsController : MonoBehaviour
{

    /// <summary>
    /// Both level setup methods overwrite this with this object's own AudioSource, so a value set
    /// in the inspector is replaced during Start.
    /// </summary>
    public AudioSource source;
    public Sprite mute;
    public Sprite unmute;
    public Button musicbtn;
    /// <summary>
    /// Root objects of the four rooms; only the chosen level's room is activated here, and the
    /// others keep their scene state.
    /// </summary>
    public GameObject LOneobject;
    public GameObject LTwoobject;
    public GameObject LThreeobject;
    public GameObject LFourobject;
    /// <summary>
    /// Hidden for level 3, which uses l3MainButtons instead of levelMainButtons.
    /// </summary>
    public GameObject SceneButtons;
    public GameObject L3SceneButtons;
    /// <summary>
    /// Set to the chosen level only by CheckLevelInput.
    /// </summary>
    int selectedLevel;
    /// <summary>
    /// Slot images of each room, filled in order from a saved design; levels 1, 2 and 4 read nine
    /// saved values and level 3 reads ten, while level 1 also needs a tenth image for the window
    /// sprite.
    /// </summary>
    public Image[] L_One_Images;
    public Image[] L_Two_Images;
    public Image[] L_Three_Images;
    public Image[] L_Four_Images;
    /// <summary>
    /// Each button sprite array must be at least as long as its matching button array, because
    /// sprite i is given to button i.
    /// </summary>
    public Button[] levelMainButtons;
    /// <summary>
    /// A slot whose saved value is 0 shows element i of its level's default array, where i is the
    /// slot's image index.
    /// </summary>
    public Sprite[] LevelOneDefaultSprite;
    public Sprite[] level_OneButtonSprites;
    public Sprite[] LevelTwoDefaultSprite;
    public Sprite[] level_TwoButtonSprites;
    public Button[] l3MainButtons;
    public Sprite[] level_ThreeButtonSprites;
    public Sprite[] LevelThreeDefaultSprite;
    public Sprite[] LevelFourDefaultSprite;
    public Sprite[] level_FourButtonSprites;
    /// <summary>
    /// Loaded from the "SetSprite" setting that SettingEnvoirement.SetEnvoirement writes; it is
    /// read only after the level setup in Start has run.
    /// </summary>
    private float mainButtonValue;
    /// <summary>
    /// When a design is restored, every button here gets its tag replaced with the chosen level's
    /// name.
    /// </summary>
    public Button[] Panelsbtn;
    /// <summary>
    /// Picture choices for each room slot: a saved nonzero value k selects element k of that slot's
    /// array, so element 0 is never picked by the restore path, and each array needs more elements
    /// than the largest value saved for its slot.
    /// </summary>
    public Sprite[] level_1ButtonOne_Panel;
    public Sprite[] level_1ButtonTwo_Panel;
    public Sprite[] level_1ButtonThree_Panel;
    public Sprite[] level_1ButtonFour_Panel;
    public Sprite[] level_1ButtonFive_Panel;
    public Sprite[] level_1ButtonSix_Panel;
    public Sprite[] level_1ButtonSeven_Panel;
    public Sprite[] level_1ButtonEight_Panel;
    public Sprite[] level_1ButtonNine_Panel;
    [Header("Level 1 End")]
    public Sprite[] level_2ButtonOne_Panel;
    public Sprite[] level_2ButtonTwo_Panel;
    public Sprite[] level_2ButtonThree_Panel;
    public Sprite[] level_2ButtonFour_Panel;
    public Sprite[] level_2ButtonFive_Panel;
    public Sprite[] level_2ButtonSix_Panel;
    public Sprite[] level_2ButtonSeven_Panel;
    public Sprite[] level_2ButtonEight_Panel;
    public Sprite[] level_2ButtonNine_Panel;
    [Header("Level 2 End")]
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
    [Header("Level 3 End")]
    public Sprite[] level_4ButtonOne_Panel;
    public Sprite[] level_4ButtonTwo_Panel;
    public Sprite[] level_4ButtonThree_Panel;
    public Sprite[] level_4ButtonFour_Panel;
    public Sprite[] level_4ButtonFive_Panel;
    public Sprite[] level_4ButtonSix_Panel;
    public Sprite[] level_4ButtonSeven_Panel;
    public Sprite[] level_4ButtonEight_Panel;
    public Sprite[] level_4ButtonNine_Panel;
    /// <summary>
    /// Restoring level 1 always puts this into the room's tenth slot, whatever the saved data
    /// holds.
    /// </summary>
    public Sprite window;
    /// <summary>
    /// Panels shown and hidden by the two detail toggles.
    /// </summary>
    public GameObject scrolllevel;
    public GameObject scrollevel3;
    public GameObject detailall;
    public GameObject detail3;
    /// <summary>
    /// Click counters for the two detail toggles, cycling 0, 1, 2 and back to 0.
    /// </summary>
    public int index;
    public int index1;

    // Use this for initialization
    public void Start()
    {
        Debug.Log(PlayerPrefs.GetInt("Selectlevel"));
        // The flag is true only after SettingEnvoirement.LoadLevel, and LoadGallery sets it false;
        // because it is static it also starts false, so opening this scene any other way takes the
        // gallery path.
        if (SettingEnvoirement.comeFromLevelSelection)
        {
            CheckLevelInput(PlayerPrefs.GetInt("Selectlevel"));
        }
        // The two tests are complementary, so exactly one of the two setups runs.
        if (!SettingEnvoirement.comeFromLevelSelection)
        {

            // levelNum is a string setting; when it is missing, the default empty string makes
            // int.Parse inside the call throw.
            CheckLevelInputFromGallery(PlayerPrefs.GetString("levelNum"));
        }
        // Read after the setup call, so neither setup sees the stored value.
        mainButtonValue = PlayerPrefs.GetFloat("SetSprite");
    }
    public void ControlMusic()
    {
        Debug.Log("is calls");

        // The sprite shows what the next click will do: mute while the music plays, unmute while
        // it is paused.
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
        // With index starting at 0, the first click sets it to 1 and shows the panel; the second
        // sets it to 2, hides the panel and resets it to 0.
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
    public void onclickdetailthree()
    {
        // The same two-click cycle as onclickdetailall, for the level 3 panel.
        index1 = index1 + 1;
        if (index1 == 1)
        {
            scrollevel3.SetActive(true);

        }
       

        if (index1 == 2)
        {
            scrollevel3.SetActive(false);
            index1 = 0;

        }
    }
    public void LoadGallery()
    {
        // The ad request comes before the scene change, and the flag is cleared so that the next
        // level scene restores a saved design instead of starting fresh.
        ConsoliAds.Instance.ShowInterstitial(2);
        SettingEnvoirement.comeFromLevelSelection = false;
        SceneManager.LoadScene("Gallery");
    }
    public void CheckLevelInputFromGallery(string levelIndex)
    {
        // Uses this object's AudioSource, so the component must sit on the same GameObject or the
        // Play call below fails.
        source = GetComponent<AudioSource>();
        source.Play();
        // int.Parse throws on an empty or non-numeric string, so a bad levelNum stops here before
        // any room is shown.
        PlayerPrefs.SetInt("Level", int.Parse(levelIndex));
        PlayerPrefs.Save();

        // The level is compared as text: "1" matches, but a value such as "01" is stored above as
        // Level 1 while matching none of the branches, so no room is activated.
        if (levelIndex == "1")
        {
            LOneobject.SetActive(true);
            // The saved design is stored under "key" plus the finalindex setting, e.g. finalindex
            // 3 reads "key3"; with no setting, GetInt returns 0 and the key becomes "key0".
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);


            // Splitting on both "=" and space turns "a=0 b=3" into a, 0, b, 3, so names and values
            // alternate; a double or trailing space adds an empty token and shifts that
            // alternation.
            string[] splitStr = savedData.Split(new string[] { "=", " " }, StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            // Tokens at even positions go to savedObjectName and tokens at odd positions to
            // savedSpriteIndex, so savedSpriteIndex holds the saved values in order.
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName == true)
                {
                    isName = false;
                    savedObjectName.Add(splitStr[i]);
                }
                else
                {
                    isName = true;
                    savedSpriteIndex.Add(splitStr[i]);
                }
            }
            // Value position n feeds image slot n-1, starting at position 1, so position 0 is not
            // read, and at least ten pairs must be saved or the indexing throws; an empty saved
            // string splits into one empty token and leaves savedSpriteIndex empty. A value of 0
            // keeps the slot's default sprite, and any other value k picks element k of that slot's
            // panel array, e.g. value 3 at position 2 shows level_1ButtonTwo_Panel[3] in slot 1.
            if (int.Parse(savedSpriteIndex[1]) == 0)
            {
                L_One_Images[0].overrideSprite = LevelOneDefaultSprite[0];
            }
            else
            {
                L_One_Images[0].overrideSprite = level_1ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                L_One_Images[1].overrideSprite = LevelOneDefaultSprite[1];
            }
            else
            {
                L_One_Images[1].overrideSprite = level_1ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }


            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_One_Images[2].overrideSprite = LevelOneDefaultSprite[2];
            }
            else
            {
                L_One_Images[2].overrideSprite = level_1ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }

            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_One_Images[3].overrideSprite = LevelOneDefaultSprite[3];
            }
            else
            {
                L_One_Images[3].overrideSprite = level_1ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }


            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_One_Images[4].overrideSprite = LevelOneDefaultSprite[4];
            }
            else
            {
                L_One_Images[4].overrideSprite = level_1ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }
            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_One_Images[5].overrideSprite = LevelOneDefaultSprite[5];
            }
            else
            {
                L_One_Images[5].overrideSprite = level_1ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }

            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_One_Images[6].overrideSprite = LevelOneDefaultSprite[6];
            }
            else
            {
                L_One_Images[6].overrideSprite = level_1ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }

            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_One_Images[7].overrideSprite = LevelOneDefaultSprite[7];
            }
            else
            {
                L_One_Images[7].overrideSprite = level_1ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_One_Images[8].overrideSprite = LevelOneDefaultSprite[8];
            }

            else
            {
                L_One_Images[8].overrideSprite = level_1ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
            // Level 1's tenth slot is not read from the saved data.
            L_One_Images[9].overrideSprite = window;

            // These tag names must exist in the project's tag list, or assigning them throws.
            for (int i = 0; i < Panelsbtn.Length; i++)
            {
                Panelsbtn[i].tag = "level1";
            }

            // Swaps the main buttons to this level's art and resizes each button to its sprite's
            // native size.
            for (int i = 0; i < levelMainButtons.Length; i++)
            {
                levelMainButtons[i].GetComponent<Image>().overrideSprite = level_OneButtonSprites[i];
                levelMainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }
        else if (levelIndex == "2")
        {
            // The same restore as level 1, using level 2's arrays and without the window slot.
            LTwoobject.SetActive(true);
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);


            string[] splitStr = savedData.Split(new string[] { "=", " " }, StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName == true)
                {
                    isName = false;
                    savedObjectName.Add(splitStr[i]);
                }
                else
                {
                    isName = true;
                    savedSpriteIndex.Add(splitStr[i]);
                }
            }
            if (int.Parse(savedSpriteIndex[1]) == 0)
            {
                L_Two_Images[0].overrideSprite = LevelTwoDefaultSprite[0];
            }
            else
            {
                L_Two_Images[0].overrideSprite = level_2ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                L_Two_Images[1].overrideSprite = LevelTwoDefaultSprite[1];
            }
            else
            {
                L_Two_Images[1].overrideSprite = level_2ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }

            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_Two_Images[2].overrideSprite = LevelTwoDefaultSprite[2];
            }
            else
            {
                L_Two_Images[2].overrideSprite = level_2ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }
            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_Two_Images[3].overrideSprite = LevelTwoDefaultSprite[3];
            }
            else
            {
                L_Two_Images[3].overrideSprite = level_2ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }
            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_Two_Images[4].overrideSprite = LevelTwoDefaultSprite[4];
            }
            else
            {
                L_Two_Images[4].overrideSprite = level_2ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }

            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_Two_Images[5].overrideSprite = LevelTwoDefaultSprite[5];
            }
            else
            {
                L_Two_Images[5].overrideSprite = level_2ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }

            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_Two_Images[6].overrideSprite = LevelTwoDefaultSprite[6];
            }
            else
            {
                L_Two_Images[6].overrideSprite = level_2ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }

            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_Two_Images[7].overrideSprite = LevelTwoDefaultSprite[7];
            }
            else
            {
                L_Two_Images[7].overrideSprite = level_2ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_Two_Images[8].overrideSprite = LevelTwoDefaultSprite[8];
            }

            else
            {
                L_Two_Images[8].overrideSprite = level_2ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
            for (int i = 0; i < Panelsbtn.Length; i++)
            {
                Panelsbtn[i].tag = "level2";
            }
            for (int i = 0; i < levelMainButtons.Length; i++)
            {
                levelMainButtons[i].GetComponent<Image>().overrideSprite = level_TwoButtonSprites[i];
                levelMainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }
        else if (levelIndex == "3")
        {
            // Level 3 has its own detail panel and button set, so the shared detail panel and
            // SceneButtons are hidden.
            LThreeobject.SetActive(true);
            detail3.SetActive(true);
            detailall.SetActive(false);

            SceneButtons.SetActive(false);

            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            // Parsed the same way as the other levels, but ten values are read, so at least eleven
            // pairs must be saved.
            string[] splitStr = savedData.Split(new string[] { "=", " " }, StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName == true)
                {
                    isName = false;
                    savedObjectName.Add(splitStr[i]);
                }
                else
                {
                    isName = true;
                    savedSpriteIndex.Add(splitStr[i]);
                }
            }
            Debug.Log(savedData);
            // This runs before any slot is set, so with fewer than eleven saved values this line
            // already throws.
            Debug.Log(savedSpriteIndex[10]);
            if (int.Parse(savedSpriteIndex[1]) == 0)
            {
                L_Three_Images[0].overrideSprite = LevelThreeDefaultSprite[0];
            }
            else
            {
                L_Three_Images[0].overrideSprite = level_3ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                L_Three_Images[1].overrideSprite = LevelThreeDefaultSprite[1];
            }
            else
            {
                L_Three_Images[1].overrideSprite = level_3ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }

            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_Three_Images[2].overrideSprite = LevelThreeDefaultSprite[2];
            }
            else
            {
                L_Three_Images[2].overrideSprite = level_3ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }
            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_Three_Images[3].overrideSprite = LevelThreeDefaultSprite[3];
            }
            else
            {
                L_Three_Images[3].overrideSprite = level_3ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }
            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_Three_Images[4].overrideSprite = LevelThreeDefaultSprite[4];
            }
            else
            {
                L_Three_Images[4].overrideSprite = level_3ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }

            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_Three_Images[5].overrideSprite = LevelThreeDefaultSprite[5];
            }
            else
            {
                L_Three_Images[5].overrideSprite = level_3ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }

            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_Three_Images[6].overrideSprite = LevelThreeDefaultSprite[6];
            }
            else
            {
                L_Three_Images[6].overrideSprite = level_3ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }

            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_Three_Images[7].overrideSprite = LevelThreeDefaultSprite[7];
            }
            else
            {
                L_Three_Images[7].overrideSprite = level_3ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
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
                L_Three_Images[9].overrideSprite = LevelThreeDefaultSprite[9];
            }

            else
            {
                L_Three_Images[9].overrideSprite = level_3ButtonTen_Panel[int.Parse(savedSpriteIndex[10])];
            }
            for (int i = 0; i < Panelsbtn.Length; i++)
            {
                Panelsbtn[i].tag = "level3";
            }
            // Uses l3MainButtons, so level_ThreeButtonSprites must be at least as long as that
            // array.
            for (int i = 0; i < l3MainButtons.Length; i++)
            {
                l3MainButtons[i].GetComponent<Image>().overrideSprite = level_ThreeButtonSprites[i];
                l3MainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }
        else if (levelIndex == "4")
        {
            // The same restore as level 2, using level 4's arrays.
            LFourobject.SetActive(true);
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);


            string[] splitStr = savedData.Split(new string[] { "=", " " }, StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName == true)
                {
                    isName = false;
                    savedObjectName.Add(splitStr[i]);
                }
                else
                {
                    isName = true;
                    savedSpriteIndex.Add(splitStr[i]);
                }
            }
            if (int.Parse(savedSpriteIndex[1]) == 0)
            {
                L_Four_Images[0].overrideSprite = LevelFourDefaultSprite[0];
            }
            else
            {
                L_Four_Images[0].overrideSprite = level_4ButtonOne_Panel[int.Parse(savedSpriteIndex[1])];
            }

            if (int.Parse(savedSpriteIndex[2]) == 0)
            {
                L_Four_Images[1].overrideSprite = LevelFourDefaultSprite[1];
            }
            else
            {
                L_Four_Images[1].overrideSprite = level_4ButtonTwo_Panel[int.Parse(savedSpriteIndex[2])];
            }


            if (int.Parse(savedSpriteIndex[3]) == 0)
            {
                L_Four_Images[2].overrideSprite = LevelFourDefaultSprite[2];
            }
            else
            {
                L_Four_Images[2].overrideSprite = level_4ButtonThree_Panel[int.Parse(savedSpriteIndex[3])];
            }

            if (int.Parse(savedSpriteIndex[4]) == 0)
            {
                L_Four_Images[3].overrideSprite = LevelFourDefaultSprite[3];
            }
            else
            {
                L_Four_Images[3].overrideSprite = level_4ButtonFour_Panel[int.Parse(savedSpriteIndex[4])];
            }


            if (int.Parse(savedSpriteIndex[5]) == 0)
            {
                L_Four_Images[4].overrideSprite = LevelFourDefaultSprite[4];
            }
            else
            {
                L_Four_Images[4].overrideSprite = level_4ButtonFive_Panel[int.Parse(savedSpriteIndex[5])];
            }
            if (int.Parse(savedSpriteIndex[6]) == 0)
            {
                L_Four_Images[5].overrideSprite = LevelFourDefaultSprite[5];
            }
            else
            {
                L_Four_Images[5].overrideSprite = level_4ButtonSix_Panel[int.Parse(savedSpriteIndex[6])];
            }

            if (int.Parse(savedSpriteIndex[7]) == 0)
            {
                L_Four_Images[6].overrideSprite = LevelFourDefaultSprite[6];
            }
            else
            {
                L_Four_Images[6].overrideSprite = level_4ButtonSeven_Panel[int.Parse(savedSpriteIndex[7])];
            }

            if (int.Parse(savedSpriteIndex[8]) == 0)
            {
                L_Four_Images[7].overrideSprite = LevelFourDefaultSprite[7];
            }
            else
            {
                L_Four_Images[7].overrideSprite = level_4ButtonEight_Panel[int.Parse(savedSpriteIndex[8])];
            }
            if (int.Parse(savedSpriteIndex[9]) == 0)
            {
                L_Four_Images[8].overrideSprite = LevelFourDefaultSprite[8];
            }

            else
            {
                L_Four_Images[8].overrideSprite = level_4ButtonNine_Panel[int.Parse(savedSpriteIndex[9])];
            }
            for (int i = 0; i < Panelsbtn.Length; i++)
            {
                Panelsbtn[i].tag = "level4";
            }
            for (int i = 0; i < levelMainButtons.Length; i++)
            {
                levelMainButtons[i].GetComponent<Image>().overrideSprite = level_FourButtonSprites[i];
                levelMainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }

    }
    public void CheckLevelInput(int levelIndex)
    {
        // Same audio start and "Level" setting as the gallery path, but no saved design is read,
        // so the room keeps the sprites it has in the scene.
        source = GetComponent<AudioSource>();
        source.Play();
        selectedLevel = levelIndex;
        // The number is stored as given; a value other than 1 to 4 is saved but activates nothing
        // below.
        PlayerPrefs.SetInt("Level", levelIndex);
        PlayerPrefs.Save();

        if (levelIndex == 1)
        {
            LOneobject.SetActive(true);

            for (int i = 0; i < levelMainButtons.Length; i++)
            {
                levelMainButtons[i].GetComponent<Image>().overrideSprite = level_OneButtonSprites[i];
                levelMainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }
        else if (levelIndex == 2)
        {
            LTwoobject.SetActive(true);
            for (int i = 0; i < levelMainButtons.Length; i++)
            {
                levelMainButtons[i].GetComponent<Image>().overrideSprite = level_TwoButtonSprites[i];
                levelMainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }
        else if (levelIndex == 3)
        {
            // The same level 3 panel and button swap as the gallery path.
            LThreeobject.SetActive(true);
            detail3.SetActive(true);
            detailall.SetActive(false);
            SceneButtons.SetActive(false);

            for (int i = 0; i < l3MainButtons.Length; i++)
            {
                l3MainButtons[i].GetComponent<Image>().overrideSprite = level_ThreeButtonSprites[i];
                l3MainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }
        else if (levelIndex == 4)
        {
            LFourobject.SetActive(true);

            for (int i = 0; i < levelMainButtons.Length; i++)
            {
                levelMainButtons[i].GetComponent<Image>().overrideSprite = level_FourButtonSprites[i];
                levelMainButtons[i].GetComponent<Image>().SetNativeSize();
            }
        }

    }


}
