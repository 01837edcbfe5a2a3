/*
 * Runs a room-decorating screen: Start groups the sprite arrays into one list per level (nine,
 * nine, ten and nine slots) inside spritesRefList. SetToPanel fills the choice buttons with one
 * slot's sprites, and SetFromPanel puts the picked sprite on that level's Image and records its
 * index in one of the ten index fields. SetToPanel must run before SetFromPanel, because both
 * share spritesArray and checkClickedButton. TakeScreenShotButton hides the UI, saves the ten
 * indices as a "Name=value" string in PlayerPrefs and captures the screen, and OnStartGallery
 * parses such a string back into the index fields. PlayerPrefs keys "Level", "Selectlevel",
 * "keyincrease", "screen" and "finalindex" carry state between scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs an AudioSource on the same GameObject, fetched in Start; every sound in this class plays
/// through it.
/// </summary>
public class GamePlayController : MonoBehaviour
{
    /// <summary>
    /// Visible while playing; OnPause hides it and shows resume, and OnResume does the opposite.
    /// </summary>
    public Button pause;
    public Button resume;
    /// <summary>
    /// Shown in place of Panel while paused.
    /// </summary>
    public GameObject pausePanel;
    /// <summary>
    /// The main play panel, hidden by OnPause and shown again by OnResume.
    /// </summary>
    public GameObject Panel;
    public GameObject Flare;
    /// <summary>
    /// Choice buttons filled by SetToPanel: button i gets sprite i of the clicked slot's array, so
    /// each slot array needs at least this many sprites.
    /// </summary>
    public Button[] panelbuttons;

    // This is used to check the button being clicked at the moment
    private int checkClickedButton;

    #region Lists n Arrays
    /// <summary>
    /// /////////////////List n Arrays
    /// </summary>

    //Level 1 List
    private List<Sprite[]> spritesArrayL1;
    //Level 2 List
    private List<Sprite[]> spritesArrayL2;
    //Level 3 List
    private List<Sprite[]> spritesArrayL3;
    //Level 4 List
    private List<Sprite[]> spritesArrayL4;

    //Main List
    public List<List<Sprite[]>> spritesRefList;

    //Temporary List For Current Level
    private List<Sprite[]> TempList;
    //Arrays For Current Clicked Button Panel Images
    private Sprite[] spritesArray;
    #endregion

    /// <summary>
    /// Played on the first SetToPanel call of this scene instance only.
    /// </summary>
    public Animation anim;
    /// <summary>
    /// Latches true after the first SetToPanel so anim is not replayed.
    /// </summary>
    private bool animPlayed;

    #region Sounds n Other Datatypes
    /// <summary>
    /// ///////////////////Sounds n Other Datatypes
    /// </summary>
    //Audio Source
    private AudioSource source;
    /// <summary>
    /// Played at the start of every SetFromPanel call.
    /// </summary>
    public AudioClip spark;
    /// <summary>
    /// Played at every SetToPanel call.
    /// </summary>
    public AudioClip click;
    /// <summary>
    /// Random voice lines picked by ControlVoiceOvers and by slot 9 in SetFromPanel; needs at least
    /// one clip, since the index is drawn from 0 to Length - 1.
    /// </summary>
    public AudioClip[] voiceOvers;

    //setting
    private SettingEnvoirement instance;
    #endregion

    #region Stored Arrays of Images Level 1
    /// <summary>
    /// ////////////////////////Stored Arrays of Images Level 1
    /// </summary>
    public Sprite[] level_OneButtonOne_Panel;
    /// <summary>
    /// Position in this block sets the slot number: this second array is index 1 of spritesArrayL1,
    /// so it feeds slot 1 (checkClickedButton 1) on level 1.
    /// </summary>
    public Sprite[] level_OneButtonTwo_Panel;
    public Sprite[] level_OneButtonThree_Panel;
    public Sprite[] level_OneButtonFour_Panel;
    public Sprite[] level_OneButtonFive_Panel;
    public Sprite[] level_OneButtonSix_Panel;
    public Sprite[] level_OneButtonSeven_Panel;
    public Sprite[] level_OneButtonEight_Panel;
    public Sprite[] level_OneButtonNine_Panel;
    #endregion

    #region Stored Arrays of Images Level 2
    /// <summary>
    /// ////////////////////////Stored Arrays of Images Level 2
    /// </summary>
    [Header("Level 1 End")]
    public Sprite[] level_TwoButtonOne_Panel;
    /// <summary>
    /// Same slot order for level 2: this array is slot 1, whose picked sprite goes to floor when
    /// "Level" and "Selectlevel" both hold 2.
    /// </summary>
    public Sprite[] level_TwoButtonTwo_Panel;
    public Sprite[] level_TwoButtonThree_Panel;
    public Sprite[] level_TwoButtonFour_Panel;
    public Sprite[] level_TwoButtonFive_Panel;
    public Sprite[] level_TwoButtonSix_Panel;
    public Sprite[] level_TwoButtonSeven_Panel;
    public Sprite[] level_TwoButtonEight_Panel;
    public Sprite[] level_TwoButtonNine_Panel;
    #endregion

    #region Stored Arrays of Images Level 3
    /// <summary>
    /// ////////////////////////Stored Arrays of Images Level 3
    /// </summary>
    [Header("Level 2 End")]
    public Sprite[] level_ThreeButtonOne_Panel;
    public Sprite[] level_ThreeButtonTwo_Panel;
    public Sprite[] level_ThreeButtonThree_Panel;
    public Sprite[] level_ThreeButtonFour_Panel;
    public Sprite[] level_ThreeButtonFive_Panel;
    public Sprite[] level_ThreeButtonSix_Panel;
    public Sprite[] level_ThreeButtonSeven_Panel;
    public Sprite[] level_ThreeButtonEight_Panel;
    public Sprite[] level_ThreeButtonNine_Panel;
    /// <summary>
    /// The only tenth array; it makes level 3's list ten long, and slot 9 in SetFromPanel writes
    /// only to lamp3.
    /// </summary>
    public Sprite[] level_ThreeButtonTen_Panel;
    #endregion

    #region Stored Arrays of Images Level 4
    /// <summary>
    /// ////////////////////////Stored Arrays of Images Level 4
    /// </summary>
    [Header("Level 3 End")]
    public Sprite[] level_FourButtonOne_Panel;
    /// <summary>
    /// Level 4 slot order: this second array is slot 1, whose picked sprite goes to window4.
    /// </summary>
    public Sprite[] level_FourButtonTwo_Panel;
    public Sprite[] level_FourButtonThree_Panel;
    public Sprite[] level_FourButtonFour_Panel;
    public Sprite[] level_FourButtonFive_Panel;
    public Sprite[] level_FourButtonSix_Panel;
    public Sprite[] level_FourButtonSeven_Panel;
    public Sprite[] level_FourButtonEight_Panel;
    public Sprite[] level_FourButtonNine_Panel;
    #endregion

    /// <summary>
    /// The header text shows in the Inspector above the field that follows it, here wallpaper.
    /// </summary>
    [Header("Level 4 End")]
    #region Level_1Components
    public Image wallpaper;
    /// <summary>
    /// With wallpaper above, level 1 targets in SetFromPanel are clock slot 0, bookshelf 1,
    /// sideTable 2, bed 3, cupBoard 4, curtains 5, wallpaper 6, centerPiece 7 and carpet 8.
    /// </summary>
    public Image carpet;
    public Image centerPiece;
    public Image window;
    public Image curtains;
    public Image clock;
    public Image bookshelf;
    public Image cupBoard;
    public Image sideTable;
    public Image bed;
    #endregion

    #region Level_2Common
    /// <summary>
    /// Level 2 targets in slot order 0 to 8: wall, floor, curtain, fridge, cabnet, sink, chair,
    /// table, lamp.
    /// </summary>
    public Image wall;
    public Image floor;
    public Image curtain;
    public Image fridge;
    public Image cabnet;
    public Image sink;
    public Image chair;
    public Image table;
    public Image lamp;
    #endregion

    #region Level_3Common
    /// <summary>
    /// Level 3 targets: wall3 0, floor3 1, curtain3 2, plant 3, table3 4, sofa 5, shelf 6, carpet3
    /// 7, table23 8, and lamp3 9, the sole target of slot 9.
    /// </summary>
    public Image wall3;
    public Image floor3;
    public Image curtain3;
    public Image plant;
    public Image table3;
    public Image sofa;
    public Image shelf;
    public Image carpet3;
    public Image table23;
    public Image lamp3;
    #endregion

    #region Level_4Common
    /// <summary>
    /// Level 4 targets in slot order 0 to 8: wall4, window4, frame, cot, chair4, shelf4, cabin,
    /// carpet4, toy.
    /// </summary>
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

    #region Variables for Index
    /// <summary>
    /// Sprite index picked for slot 0 on any level (wall on level 2, for example), saved under the
    /// name Clock; OnStartGallery treats 0 as not yet restored. The fields below follow slots 1 to
    /// 9 in order.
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
    /// <summary>
    /// Slot 9 index; the save string writes it twice, as lamp and lamp1, so eleven values follow
    /// LevelNo.
    /// </summary>
    public int lamp1;
    /// <summary>
    /// Last save string built by TakeScreenShotButton.
    /// </summary>
    private string value;
    /// <summary>
    /// Copy of "keyincrease", the next free save slot for a new design.
    /// </summary>
    public int increaserEvery;

    /// <summary>
    /// Elements 0 to 6 are hidden before a capture, so it needs at least seven.
    /// </summary>
    public GameObject[] AllItems;
    /// <summary>
    /// Shown by AllButtonReturn 2.5 s after a new-design capture starts.
    /// </summary>
    public GameObject succesPanel;
    /// <summary>
    /// Copy of "screen", the counter that numbers new-design screenshot files.
    /// </summary>
    public int screenid;
    /// <summary>
    /// Counts selections made in this scene; SetFromPanel reveals svebtn when it reaches 4.
    /// </summary>
    public int savetrue;
    /// <summary>
    /// Save button; shown at Start when coming from the gallery, or after enough selections.
    /// </summary>
    public GameObject svebtn;
    #endregion


    public GameObject scrol;

    /// <summary>
    /// Builds the lookup lists that SetToPanel depends on, so no slot can be opened before Start
    /// has run. Counters read here from PlayerPrefs are 0 when the key was never set.
    /// </summary>
    private void Start()
    {
        // A design reopened from the gallery can be saved at once, without waiting for selections.
        if (GalleryStart.comeFromGallery)
        {
            svebtn.SetActive(true);
        }
        screenid = PlayerPrefs.GetInt("screen");
        // Must sit on the same GameObject, since every sound is played through this source.
        source = GetComponent<AudioSource>();

        //Level 1 List
        spritesArrayL1 = new List<Sprite[]>();
        // Order matters: position k in each level list is the sprite set for slot k, the btnIndex
        // SetToPanel receives.
        spritesArrayL1.Add(level_OneButtonOne_Panel);
        spritesArrayL1.Add(level_OneButtonTwo_Panel);
        spritesArrayL1.Add(level_OneButtonThree_Panel);
        spritesArrayL1.Add(level_OneButtonFour_Panel);
        spritesArrayL1.Add(level_OneButtonFive_Panel);
        spritesArrayL1.Add(level_OneButtonSix_Panel);
        spritesArrayL1.Add(level_OneButtonSeven_Panel);
        spritesArrayL1.Add(level_OneButtonEight_Panel);
        spritesArrayL1.Add(level_OneButtonNine_Panel);

        //Level 2 List
        spritesArrayL2 = new List<Sprite[]>();
        spritesArrayL2.Add(level_TwoButtonOne_Panel);
        spritesArrayL2.Add(level_TwoButtonTwo_Panel);
        spritesArrayL2.Add(level_TwoButtonThree_Panel);
        spritesArrayL2.Add(level_TwoButtonFour_Panel);
        spritesArrayL2.Add(level_TwoButtonFive_Panel);
        spritesArrayL2.Add(level_TwoButtonSix_Panel);
        spritesArrayL2.Add(level_TwoButtonSeven_Panel);
        spritesArrayL2.Add(level_TwoButtonEight_Panel);
        spritesArrayL2.Add(level_TwoButtonNine_Panel);

        //Level 3 List
        spritesArrayL3 = new List<Sprite[]>();
        spritesArrayL3.Add(level_ThreeButtonOne_Panel);
        spritesArrayL3.Add(level_ThreeButtonTwo_Panel);
        spritesArrayL3.Add(level_ThreeButtonThree_Panel);
        spritesArrayL3.Add(level_ThreeButtonFour_Panel);
        spritesArrayL3.Add(level_ThreeButtonFive_Panel);
        spritesArrayL3.Add(level_ThreeButtonSix_Panel);
        spritesArrayL3.Add(level_ThreeButtonSeven_Panel);
        spritesArrayL3.Add(level_ThreeButtonEight_Panel);
        spritesArrayL3.Add(level_ThreeButtonNine_Panel);
        // Tenth entry gives level 3 a slot 9.
        spritesArrayL3.Add(level_ThreeButtonTen_Panel);

        //Level 4 List
        spritesArrayL4 = new List<Sprite[]>();
        spritesArrayL4.Add(level_FourButtonOne_Panel);
        spritesArrayL4.Add(level_FourButtonTwo_Panel);
        spritesArrayL4.Add(level_FourButtonThree_Panel);
        spritesArrayL4.Add(level_FourButtonFour_Panel);
        spritesArrayL4.Add(level_FourButtonFive_Panel);
        spritesArrayL4.Add(level_FourButtonSix_Panel);
        spritesArrayL4.Add(level_FourButtonSeven_Panel);
        spritesArrayL4.Add(level_FourButtonEight_Panel);
        spritesArrayL4.Add(level_FourButtonNine_Panel);

        //MainList
        spritesRefList = new List<List<Sprite[]>>();
        // Level n is stored at index n - 1, which LevelReference relies on.
        spritesRefList.Add(spritesArrayL1);
        spritesRefList.Add(spritesArrayL2);
        spritesRefList.Add(spritesArrayL3);
        spritesRefList.Add(spritesArrayL4);
        increaserEvery = PlayerPrefs.GetInt("keyincrease");

        // When not coming from level selection, a saved design is being reopened, so its indices
        // are restored.
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            OnStartGallery();
        }
    }

public void Starter()
    {
    }

    #region Take ScreenShot Function
    /// <summary>
    /// Two paths chosen by comeFromLevelSelection: a new design gets a new save slot and a numbered
    /// screenshot taken after a delay, while a reopened design overwrites its own slot and
    /// screenshot and then loads the Gallery scene.
    /// </summary>
    public void TakeScreenShotButton ()
    {
        if (SettingEnvoirement.comeFromLevelSelection)
        {
            // Hide the UI so the capture shows only the room.
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);
            // The 0.7 s delay lets the hidden UI leave the screen before capture, and the 2.5 s
            // delay lets the capture run before the success panel appears. Invoke calls these
            // methods by name, so renaming them breaks the calls.
            Invoke("ActuallyShot", 0.7f);
            Invoke("AllButtonReturn", 2.5f);
            // Space-separated Name=value pairs in a fixed order that OnStartGallery reads by
            // position, e.g. "LevelNo=2 Clock=3 BookShelf=0 ... lamp=1 lamp1=1".
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel")+ " Clock=" + clock1 + " BookShelf=" + bookshelf1 + " SideTable=" + sidetable1 +
                " Bed=" + bed1 + " CupBoard=" + cupboard1 + " Curtain=" + curtain1 + " WallPaper=" + wallpaper1 + " CenterPiece=" + centerPiec1 + " Carpet=" + carpet1
               + " lamp=" + lamp1 + " lamp1=" + lamp1;
            // Saves under "key" plus the counter, e.g. key5 when keyincrease is 5, then advances
            // the counter to 6 so the next new design gets its own entry.
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("keyincrease"), value);
            increaserEvery = PlayerPrefs.GetInt("keyincrease") + 1;
            PlayerPrefs.SetInt("keyincrease", increaserEvery);
            // Reads back the entry just written (keyincrease - 1) for logging.
            Debug.Log("" + PlayerPrefs.GetString("key" + (PlayerPrefs.GetInt("keyincrease") - 1)));
        }
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel") + " Clock=" + clock1 + " BookShelf=" + bookshelf1 + " SideTable=" + sidetable1 +
                " Bed=" + bed1 + " CupBoard=" + cupboard1 + " Curtain=" + curtain1 + " WallPaper=" + wallpaper1 + " CenterPiece=" + centerPiec1 + " Carpet=" + carpet1
               + " lamp=" + lamp1 + " lamp1=" + lamp1;
            // Overwrites the entry of the design being edited, so no new slot is used.
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("finalindex"), value);
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);
            // The coroutine runs up to its first yield inside StartCoroutine, so the capture is
            // requested before LoadScene is called.
            StartCoroutine(takeScreenshotGal());
            SceneManager.LoadScene("Gallery");
        }

        }

    /// <summary>
    /// Target of the delayed Invoke in TakeScreenShotButton.
    /// </summary>
    public void ActuallyShot()
    {
        StartCoroutine(takeScreenshot());
    }
    /// <summary>
    /// Target of the second delayed Invoke, after the capture has been requested.
    /// </summary>
    public void AllButtonReturn()
    {
        succesPanel.SetActive(true);
    }
    /// <summary>
    /// Uses the same "finalindex" number as the save entry, so the file name matches the entry
    /// being overwritten.
    /// </summary>
    IEnumerator takeScreenshotGal()
    {
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("finalindex") + ".png");
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }
    /// <summary>
    /// Names the file from "screen" and then increments it, e.g. screenshotmygame3.png and then
    /// screen = 4; this counter is separate from "keyincrease".
    /// </summary>
    IEnumerator takeScreenshot()
    {
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("screen") + ".png");

        screenid = PlayerPrefs.GetInt("screen") + 1;
        PlayerPrefs.SetInt("screen", screenid);
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }
    #endregion

    /// <summary>
    /// Picks the current level's slot list from "Level", where 1 to 4 map to index 0 to 3; any
    /// other stored value, including the 0 returned for a missing key, is outside spritesRefList.
    /// </summary>
    public void LevelReference()
    {
        int levelCheck = PlayerPrefs.GetInt("Level");

        TempList = spritesRefList[levelCheck - 1];
    }

    /// <summary>
    /// Member order matches the slot numbers used by SetFromPanel's cases and the order of names in
    /// the save string.
    /// </summary>
    public enum panelButtons
    {
        Clock, BookShelf, SideTable, Bed, CupBoard, Curtains, WallPaper, CenterPiece, Carpet, lamp
    }

    /// <summary>
    /// Opens the choice panel for slot btnIndex: shows every choice button with sprite i of that
    /// slot's array, and stores the slot and array for SetFromPanel.
    /// </summary>
    public void SetToPanel (int btnIndex)
    {
        if (!animPlayed)
        {
            anim.Play();
        }
        animPlayed = true;
        LevelReference();
        source.PlayOneShot(click);
        checkClickedButton = btnIndex;

        // spritesArray needs at least panelbuttons.Length sprites; the lookup inside gives the
        // same array on every pass.
        for (int i = 0; i < panelbuttons.Length; i++)
        {
            spritesArray = TempList[btnIndex];
            panelbuttons[i].gameObject.SetActive(true);
            panelbuttons[i].GetComponent<Image>().overrideSprite = spritesArray[i];
        }
    }

    /// <summary>
    /// Applies choice panelIndex from the array SetToPanel stored to the Image for the remembered
    /// slot, choosing the Image by "Selectlevel", and records panelIndex in that slot's index
    /// field.
    /// </summary>
    public void SetFromPanel (int panelIndex)
    {
        source.PlayOneShot(spark);
        // Checked before this call's increment, so the button appears on the fifth selection
        // (savetrue is 4 on entry); repeated picks on one slot count too.
        if (savetrue == 4)
        {
            svebtn.SetActive(true);
        }
        // At most one Image is set per case, since only one "Selectlevel" test can match; the
        // index field is recorded whatever the level.
        switch (checkClickedButton)
        {
            case 0:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    clock.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    wall.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    wall3.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    wall4.overrideSprite = spritesArray[panelIndex];
                clock1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 1:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    bookshelf.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    floor.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    floor3.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    window4.overrideSprite = spritesArray[panelIndex];
                bookshelf1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 2:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    sideTable.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    curtain.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    curtain3.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    frame.overrideSprite = spritesArray[panelIndex];
                sidetable1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 3:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    bed.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    fridge.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    plant.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    cot.overrideSprite = spritesArray[panelIndex];
                bed1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 4:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    cupBoard.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    cabnet.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    table3.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    chair4.overrideSprite = spritesArray[panelIndex];
                cupboard1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 5:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    curtains.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    sink.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    sofa.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    shelf4.overrideSprite = spritesArray[panelIndex];
                curtain1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 6:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    wallpaper.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    chair.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    shelf.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    cabin.overrideSprite = spritesArray[panelIndex];
                wallpaper1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 7:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    centerPiece.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    table.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    carpet3.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    carpet4.overrideSprite = spritesArray[panelIndex];
                centerPiec1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 8:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                    carpet.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                    lamp.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 3)
                    table23.overrideSprite = spritesArray[panelIndex];
                if (PlayerPrefs.GetInt("Selectlevel") == 4)
                    toy.overrideSprite = spritesArray[panelIndex];
                carpet1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            // Only level 3 has a tenth slot, so lamp3 is set without a level check; this case also
            // plays an extra voice line.
            case 9:
                lamp3.overrideSprite = spritesArray[panelIndex];
                lamp1 = panelIndex;
                savetrue = savetrue + 1;
                source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
                break;
            // Reached for a slot number above 9; no index is recorded and savetrue is not counted.
            default:
                print(panelIndex + "Button couldn't set the image...");
                break;
        }
        // Runs after every selection, the default case included, so a second voice line may follow
        // the one from case 9.
        ControlVoiceOvers();
    }

    /// <summary>
    /// Each Random.Range(1, 3) gives 1 or 2, because the integer overload excludes the upper bound,
    /// so both lookups yield 2 or 3. They match in 2 of 4 equally likely pairs, so a voice line
    /// plays about half the time: picks 1 and 1 give 2 == 2 and play, picks 1 and 2 give 2 != 3 and
    /// do not.
    /// </summary>
    void ControlVoiceOvers()
    {
        int[] arr = { 1, 2, 3 };
        int[] arr2 = { 1, 2, 3 };

        if (arr[Random.Range(1, 3)] == arr2[Random.Range(1,3)])
        {
            source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
        }
    }

    #region Pause and Resume Panel Management
    /// <summary>
    /// Requests an interstitial ad from the shared ads instance, then swaps pause for resume and
    /// the play Panel for pausePanel; only UI visibility changes here.
    /// </summary>
    public void OnPause()
    {
        ConsoliAds.Instance.ShowInterstitial(1);
        pause.gameObject.SetActive(false);
        resume.gameObject.SetActive(true);
        pausePanel.gameObject.SetActive(true);
        Panel.gameObject.SetActive(false);
    }
    /// <summary>
    /// Reverses the four visibility changes made by OnPause.
    /// </summary>
    public void OnResume()
    {
        pause.gameObject.SetActive(true);
        resume.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        Panel.gameObject.SetActive(true);
    }
    #endregion

    /// <summary>
    /// Restores the ten index fields from the entry saved under "key" plus "finalindex". Each block
    /// runs only for a field still at 0 and parses the whole string again, so a field saved as 0 is
    /// parsed again and stays 0. The entry must hold every pair the save string writes for the
    /// indexing below to reach its value.
    /// </summary>
    public void OnStartGallery()
    {
        if (clock1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            // Reads the entry that TakeScreenShotButton overwrites for this design.
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            // Splitting on "=" and " " alternates names and values. For example "LevelNo=2
            // Clock=3" gives [LevelNo, 2, Clock, 3], so values go to savedSpriteIndex as
            // [2, 3, ...]. This works only if no name or value contains a space or "=".
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            // isName flips on each token, so even positions are names and odd positions are
            // values.
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // savedSpriteIndex[0] is the level number, so items start at index 1. Clock is 1, and
            // each field after it takes the next index, up to lamp at 10.
            clock1 = int.Parse(savedSpriteIndex[1]);
        }
        if (bookshelf1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // BookShelf is the second item, so index 2; int.Parse throws a FormatException if the
            // token is not a number.
            bookshelf1 = int.Parse(savedSpriteIndex[2]);
        }
        if (sidetable1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // SideTable is the third item, so index 3.
            sidetable1 = int.Parse(savedSpriteIndex[3]);
        }
        if (bed1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // Bed is the fourth item, so index 4.
            bed1 = int.Parse(savedSpriteIndex[4]);
        }
        if (cupboard1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // CupBoard is the fifth item, so index 5.
            cupboard1 = int.Parse(savedSpriteIndex[5]);
        }
        if (curtain1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // Curtain is the sixth item, so index 6.
            curtain1 = int.Parse(savedSpriteIndex[6]);
        }
        if (wallpaper1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // WallPaper is the seventh item, so index 7.
            wallpaper1 = int.Parse(savedSpriteIndex[7]);
        }
        if (centerPiec1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // CenterPiece is the eighth item, so index 8.
            centerPiec1 = int.Parse(savedSpriteIndex[8]);
        }
        if (carpet1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // Carpet is the ninth item, so index 9.
            carpet1 = int.Parse(savedSpriteIndex[9]);
        }
        if (lamp1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            var newstr = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + newstr);
            var splitStr = newstr.Split(new string[] { "=", " " }, System.StringSplitOptions.None);
            List<string> savedObjectName = new List<string>();
            List<string> savedSpriteIndex = new List<string>();
            bool isName = true;
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (isName)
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
            // Index 10 holds the lamp value; the repeated lamp1 value at index 11 is not read.
            lamp1 = int.Parse(savedSpriteIndex[10]);
        }
    }
}
