/*
 * Drives a room-decorating screen. A category button calls SetToPanel, which fills the choice
 * buttons with that category's sprites. A choice button then calls SetFromPanel, which sets the
 * chosen sprite on the matching room Image (only when Selectlevel is 4) and records its index in
 * one of ten int fields. TakeScreenShotButton hides the UI items, saves those indexes to
 * PlayerPrefs as a "Name=value" string and captures a PNG. It either adds a new entry numbered by
 * the keyincrease and screen counters, or overwrites the entry numbered by finalindex; outside
 * level selection, Start calls OnStartGallery to parse that finalindex entry back into the fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GamePlay4Controller : MonoBehaviour
{

    /// <summary>
    /// pause and resume swap visibility with each other in OnPause and OnResume, and pausePanel and
    /// Panel swap the same way.
    /// </summary>
    public Button pause;
    public Button resume;
    public GameObject pausePanel;
    public GameObject Panel;
    public GameObject Flare;
    /// <summary>
    /// Choice buttons filled by SetToPanel; button i shows sprite i of the chosen category, so
    /// every category array needs at least this many sprites.
    /// </summary>
    public Button[] panelbuttons;
    /// <summary>
    /// Category index from the last SetToPanel call; SetFromPanel switches on it to decide which
    /// room Image and which index field a choice updates.
    /// </summary>
    int checkClickedButton;
    /// <summary>
    /// The nine category sprite arrays in button order, built in Start; index k is the array for
    /// category button k.
    /// </summary>
    List<Sprite[]> spritesArrayL1;
    /// <summary>
    /// One list per level, but Start adds only spritesArrayL1, so it holds a single entry.
    /// </summary>
    public List<List<Sprite[]>> spritesRefList;
    List<Sprite[]> TempList;
    /// <summary>
    /// The category array last chosen in SetToPanel; SetFromPanel takes the picked sprite from it
    /// by panel index, so SetToPanel must run first.
    /// </summary>
    Sprite[] spritesArray;
    public Animation anim;
    /// <summary>
    /// Set on the first SetToPanel call so anim plays once for the lifetime of this component.
    /// </summary>
    bool animPlayed;
    AudioSource source;
    public AudioClip spark;
    public AudioClip click;
    public AudioClip[] voiceOvers;
    SettingEnvoirement instance;
    /// <summary>
    /// Builds the category lookup and reads the saved counters. The category arrays are serialized
    /// fields, so they already hold their Inspector sprites here. Outside level selection, it then
    /// restores the index fields from the saved gallery entry.
    /// </summary>
    private void Start()
    {
        if (GalleryStart.comeFromGallery)
        {
            svebtn.SetActive(true);
        }
        screenid = PlayerPrefs.GetInt("screen");
        Button btnSelect = GetComponent<Button>();
        Image panelImage = GetComponent<Image>();
        source = GetComponent<AudioSource>();
        spritesArrayL1 = new List<Sprite[]>();
        // The order of these Add calls fixes the category numbering used by SetToPanel and the
        // SetFromPanel switch: One is 0 and Nine is 8.
        spritesArrayL1.Add(level_FourButtonOne_Panel);
        spritesArrayL1.Add(level_FourButtonTwo_Panel);
        spritesArrayL1.Add(level_FourButtonThree_Panel);
        spritesArrayL1.Add(level_FourButtonFour_Panel);
        spritesArrayL1.Add(level_FourButtonFive_Panel);
        spritesArrayL1.Add(level_FourButtonSix_Panel);
        spritesArrayL1.Add(level_FourButtonSeven_Panel);
        spritesArrayL1.Add(level_FourButtonEight_Panel);
        spritesArrayL1.Add(level_FourButtonNine_Panel);
        spritesRefList = new List<List<Sprite[]>>();
        spritesRefList.Add(spritesArrayL1);
        // Cached only; TakeScreenShotButton reads keyincrease from PlayerPrefs again before using
        // it.
        increaserEvery = PlayerPrefs.GetInt("keyincrease");
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            OnStartGallery();
        }
    }

    public Sprite[] level_FourButtonOne_Panel;

    public Sprite[] level_FourButtonTwo_Panel;

    public Sprite[] level_FourButtonThree_Panel;

    public Sprite[] level_FourButtonFour_Panel;

    public Sprite[] level_FourButtonFive_Panel;

    public Sprite[] level_FourButtonSix_Panel;

    public Sprite[] level_FourButtonSeven_Panel;

    public Sprite[] level_FourButtonEight_Panel;

    public Sprite[] level_FourButtonNine_Panel;



    #region variables
    /// <summary>
    /// Room Images that SetFromPanel restyles when Selectlevel is 4, one for each category 0 to 8
    /// in the order declared here.
    /// </summary>
    [UnityEngine.Header("Level 1 End")]
    public Image wall4;
    public Image window4;
    public Image frame;
    public Image cot;
    public Image chair4;
    public Image shelf4;
    public Image cabin;
    public Image carpet4;
    public Image toy;
    #endregion

    /// <summary>
    /// Saved choice indexes, one per category. Their order matches the SetFromPanel cases and the
    /// saved string, so clock1 belongs to case 0 and to savedSpriteIndex[1].
    /// </summary>
    public int clock1;
    public int bookshelf1;
    public int sidetable1;
    public int bed1;
    public int cupboard1;
    public int curtain1;
    public int wallpaper1;
    public int centerPiec1;
    public int carpet1;
    public int lamp1;
    string value;
    public int increaserEvery;

    /// <summary>
    /// UI objects hidden before a capture; TakeScreenShotButton uses indices 0 to 6, so this needs
    /// at least seven entries.
    /// </summary>
    public GameObject[] AllItems;
    /// <summary>
    /// Saves the current choices and captures the room without the UI. Both branches test the same
    /// static flag in opposite ways, so exactly one of them runs per call.
    /// </summary>
    public void TakeScreenShotButton()
    {

        if (SettingEnvoirement.comeFromLevelSelection)
        {

            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);

            // Both delays are timed from this call. Capture starts at 0.7 s, after frames have
            // rendered without the hidden items, and succesPanel appears at 2.5 s. Invoke finds
            // the methods by name, so renaming them means updating these strings.
            Invoke("ActuallyShot", 0.7f);
            Invoke("AllButtonReturn", 2.5f);
            // Layout example: LevelNo=4 Clock=2 BookShelf=0 … Carpet=1 lamp=3 lamp1=3. lamp1 is
            // written under two names, giving 12 name/value pairs, and OnStartGallery reads values
            // by their position in this order.
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel") + " " + "Clock=" + clock1 + " " + "BookShelf=" + bookshelf1 + " " + "SideTable=" + sidetable1 + " " + "Bed=" + bed1 + " " + "CupBoard=" + cupboard1 + " " + "Curtain=" + curtain1 + " " + "WallPaper=" + wallpaper1 + " " + "CenterPiece=" + centerPiec1 + " " + "Carpet=" + carpet1 + " " + "lamp" + "=" + lamp1 + " " + "lamp1" + "=" + lamp1;
            // New entries go under "key" plus the keyincrease counter, which then goes up by one.
            // With keyincrease 5, this writes key5 and stores 6, and the log reads key5 back.
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("keyincrease"), value);
            increaserEvery = PlayerPrefs.GetInt("keyincrease") + 1;
            PlayerPrefs.SetInt("keyincrease", increaserEvery);
            Debug.Log("" + PlayerPrefs.GetString("key" + (PlayerPrefs.GetInt("keyincrease") - 1)));

        }
        // Re-saving from the gallery overwrites the entry and screenshot numbered by finalindex
        // instead of adding new ones, and no counter changes.
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel") + " " + "Clock=" + clock1 + " " + "BookShelf=" + bookshelf1 + " " + "SideTable=" + sidetable1 + " " + "Bed=" + bed1 + " " + "CupBoard=" + cupboard1 + " " + "Curtain=" + curtain1 + " " + "WallPaper=" + wallpaper1 + " " + "CenterPiece=" + centerPiec1 + " " + "Carpet=" + carpet1 + " " + "lamp" + "=" + lamp1 + " " + "lamp1" + "=" + lamp1;
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("finalindex"), value);
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);

            // CaptureScreenshot runs synchronously as the coroutine starts, so the capture is
            // requested before LoadScene is called on the next line.
            StartCoroutine(takeScreenshotGal());
            SceneManager.LoadScene("Gallery");
        }
    }

    public void ActuallyShot()
    {

        StartCoroutine(takeScreenshot());
    }

    public void AllButtonReturn()
    {
        succesPanel.SetActive(true);
    }

    /// <summary>
    /// Names the file by finalindex, the same number as the key the gallery branch saved under, so
    /// the entry and its image share one number.
    /// </summary>
    IEnumerator takeScreenshotGal()
    {
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("finalindex") + ".png");
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }


    /// <summary>
    /// Numbers the file from the screen counter, then advances it. With screen 3, this writes
    /// screenshotmygame3.png and stores 4, so each level-selection capture gets its own file.
    /// </summary>
    IEnumerator takeScreenshot()
    {
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("screen") + ".png");
        screenid = PlayerPrefs.GetInt("screen") + 1;
        PlayerPrefs.SetInt("screen", screenid);
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }


    #region Gallery Start
    /// <summary>
    /// Maps the 1-based Level pref to a list index. spritesRefList holds one entry, so Level must
    /// be 1, or the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public void LevelReference()
    {
        int levelIndex = PlayerPrefs.GetInt("Level");

        TempList = spritesRefList[levelIndex - 1];

    }
    #endregion

    public GameObject svebtn;
    public GameObject succesPanel;
    public int screenid;
    /// <summary>
    /// Counts SetFromPanel picks; once it reaches 4, the next pick shows svebtn.
    /// </summary>
    public int savetrue;
    /// <summary>
    /// Opens a category: btnIndex 0 to 8 selects one spritesArrayL1 array, and every choice button
    /// is shown with the sprite at its own position.
    /// </summary>
    public void SetToPanel(int btnIndex)
    {
        if (!animPlayed)
        {
            anim.Play();
        }
        // Set after the check, so every later call skips anim.Play.
        animPlayed = true;
        source.PlayOneShot(click);
        // Kept for SetFromPanel, which runs later when a choice button is pressed.
        checkClickedButton = btnIndex;
        for (int i = 0; i < panelbuttons.Length; i++)
        {
            spritesArray = spritesArrayL1[btnIndex];
            panelbuttons[i].gameObject.SetActive(true);
            panelbuttons[i].GetComponent<Image>().overrideSprite = spritesArray[i];
        }

    }


    /// <summary>
    /// Applies choice panelIndex to the category stored by SetToPanel. The room Image changes only
    /// when Selectlevel is 4, but the index field and savetrue change on any level.
    /// </summary>
    public void SetFromPanel(int panelIndex)
    {
        source.PlayOneShot(spark);
        // Checked before this pick increments savetrue, so svebtn appears on the fifth pick;
        // repeated picks in one category each count.
        if (savetrue == 4) { svebtn.SetActive(true); }
        switch (checkClickedButton)
        {
            case 0:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    wall4.overrideSprite = spritesArray[panelIndex];

                }
                // Category 0 stores into clock1, which is saved as Clock and read back from
                // savedSpriteIndex[1]; each later case k feeds savedSpriteIndex[k+1] the same way.
                clock1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 1:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    window4.overrideSprite = spritesArray[panelIndex];

                }
                bookshelf1 = panelIndex;
                savetrue = savetrue + 1;
                break;


            case 2:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    frame.overrideSprite = spritesArray[panelIndex];

                }
                sidetable1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 3:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    cot.overrideSprite = spritesArray[panelIndex];

                }
                bed1 = panelIndex;
                savetrue = savetrue + 1;
                break;


            case 4:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    chair4.overrideSprite = spritesArray[panelIndex];

                }
                cupboard1 = panelIndex;
                savetrue = savetrue + 1;
                break;


            case 5:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    shelf4.overrideSprite = spritesArray[panelIndex];

                }
                curtain1 = panelIndex;
                savetrue = savetrue + 1;
                break;


            case 6:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    cabin.overrideSprite = spritesArray[panelIndex];

                }
                wallpaper1 = panelIndex;
                savetrue = savetrue + 1;
                break;


            case 7:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    carpet4.overrideSprite = spritesArray[panelIndex];

                }
                centerPiec1 = panelIndex;
                savetrue = savetrue + 1;
                break;



            case 8:

                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                {

                    toy.overrideSprite = spritesArray[panelIndex];

                }
                carpet1 = panelIndex;
                savetrue = savetrue + 1;
                break;


            // Case 9 has no room Image and plays a voice-over of its own, and ControlVoiceOvers
            // may then add a second one.
            case 9:
                lamp1 = panelIndex;
                savetrue = savetrue + 1;

                source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
                break;

            // Reached when checkClickedButton is outside 0 to 9; nothing is stored and savetrue is
            // not counted.
            default:
                print(panelIndex + "Button couldn't set the image...");
                break;
        }
        ControlVoiceOvers();
    }


    /// <summary>
    /// Names in the same order as the SetFromPanel cases and the saved string: Clock is 0, through
    /// lamp at 9.
    /// </summary>
    public enum panelButtons
    {
        Clock,
        BookShelf,
        SideTable,
        Bed,
        CupBoard,
        Curtains,
        WallPaper,
        CenterPiece,
        Carpet,
        lamp

    }

    /// <summary>
    /// Integer Random.Range excludes its maximum, so each draw below picks index 1 or 2 (value 2 or
    /// 3). The two draws match in two of four outcomes, so a voice-over plays about half the time;
    /// voiceOvers must not be empty.
    /// </summary>
    void ControlVoiceOvers()
    {
        int[] numbers1 = new int[3] { 1, 2, 3 };
        int[] numbers2 = new int[3] { 1, 2, 3 };

        if (numbers1[Random.Range(1, 3)] == numbers2[Random.Range(1, 3)])
        {
            source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
        }
    }


    /// <summary>
    /// Mirror of OnResume, except that it also shows an interstitial ad first.
    /// </summary>
    public void OnPause()
    {
        ConsoliAds.Instance.ShowInterstitial(1);
        pause.gameObject.SetActive(false);
        resume.gameObject.SetActive(true);
        pausePanel.gameObject.SetActive(true);
        Panel.gameObject.SetActive(false);

    }
    public void OnResume()
    {
        pause.gameObject.SetActive(true);
        resume.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        Panel.gameObject.SetActive(true);
    }


    /// <summary>
    /// Restores the ten index fields from the entry under "key" plus finalindex. Each block runs
    /// only while its field is still 0 and the scene was not entered from level selection. Each
    /// block reparses the whole string to take one value.
    /// </summary>
    public void OnStartGallery()
    {
        if (clock1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            // Splitting on both = and space turns the pairs into alternating tokens, such as
            // LevelNo 4 Clock 2 …, which is 24 tokens for a string written by
            // TakeScreenShotButton.
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            // Even positions go to savedObjectName and odd positions to savedSpriteIndex, so
            // savedSpriteIndex[k] is the k-th value. savedSpriteIndex[0] is the level number and
            // savedSpriteIndex[1] is Clock.
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            // The entry must have the layout written by TakeScreenShotButton. With fewer values,
            // this index throws, and int.Parse throws FormatException on text that is not a
            // number.
            clock1 = int.Parse(savedSpriteIndex[1]);

        }
        // Same parse as the Clock block; BookShelf is value 2.
        if (bookshelf1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            bookshelf1 = int.Parse(savedSpriteIndex[2]);
        }
        // Same parse; SideTable is value 3.
        if (sidetable1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            sidetable1 = int.Parse(savedSpriteIndex[3]);
        }

        // Same parse; Bed is value 4.
        if (bed1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            bed1 = int.Parse(savedSpriteIndex[4]);
        }
        // Same parse; CupBoard is value 5.
        if (cupboard1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            cupboard1 = int.Parse(savedSpriteIndex[5]);
        }

        // Same parse; Curtain is value 6.
        if (curtain1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            curtain1 = int.Parse(savedSpriteIndex[6]);
        }
        // Same parse; WallPaper is value 7.
        if (wallpaper1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            wallpaper1 = int.Parse(savedSpriteIndex[7]);
        }

        // Same parse; CenterPiece is value 8.
        if (centerPiec1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            centerPiec1 = int.Parse(savedSpriteIndex[8]);
        }


        // Same parse; Carpet is value 9.
        if (carpet1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            carpet1 = int.Parse(savedSpriteIndex[9]);
        }
        // Same parse; lamp is value 10, and value 11 (lamp1) repeats it and is not read.
        if (lamp1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string savedData = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(savedData);
            string[] splitStr = savedData.Split(new[] { "=", " " }, System.StringSplitOptions.None);

            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();

            bool value = true;
            int vari1 = 0;
            int vari2 = 0;


            for (int i = 0; i < splitStr.Length; i++)
            {
                if (value)
                {
                    value = false;
                    savedObjectName.Add(splitStr[i]);
                    vari1++;

                }
                else
                {
                    value = true;
                    savedSpriteIndex.Add(splitStr[i]);
                    vari2++;
                }

            }
            lamp1 = int.Parse(savedSpriteIndex[10]);
        }

    }
}
