/*
 * Drives a room-decorating screen: a category button calls SetToPanel, which fills the option
 * buttons with that category's sprites, and an option button calls SetFromPanel, which records the
 * chosen index, repaints the matching scene image on level 2 and plays sounds.
 * TakeScreenShotButton joins the ten chosen indices into one "Name=value" string, stores it in
 * PlayerPrefs, hides part of the UI and captures a screenshot. The static flag
 * SettingEnvoirement.comeFromLevelSelection picks the mode. When it is set, each save goes to a
 * new key numbered by a running counter. When it is clear, the screen edits the entry at
 * "finalindex", and Start calls OnStartGallery to read that entry's indices back. SetToPanel must
 * run before SetFromPanel, because it sets the shared category index and sprite row that
 * SetFromPanel reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;


/// <summary>
/// One component holds the picker state, the save and screenshot flow, the pause toggling and the
/// restoring of a saved entry, so all of these share the fields below.
/// </summary>
public class GamePlay2Controller : MonoBehaviour
{


    public Button pause;
    public Button resume;
    public GameObject pausePanel;
    public GameObject Panel;
    public GameObject Flare;

    /// <summary>
    /// Option buttons that SetToPanel fills; button i shows sprite i of the chosen category, so
    /// every category array needs at least this many sprites.
    /// </summary>
    public Button[] panelbuttons;
    /// <summary>
    /// Category chosen by the last SetToPanel call; SetFromPanel switches on it to decide which
    /// field and image the picked option goes to.
    /// </summary>
    int checkClickedButton;

    /// <summary>
    /// Nine sprite arrays, one per category button, in the order Start adds them; the list position
    /// is the btnIndex that SetToPanel receives.
    /// </summary>
    List<Sprite[]> spritesArrayL1;
    /// <summary>
    /// Wraps the category list per level; Start adds only one entry, which LevelReference indexes
    /// with the stored level minus one.
    /// </summary>
    public List<List<Sprite[]>> spritesRefList;
    List<Sprite[]> TempList;
    /// <summary>
    /// Sprite row of the current category, kept so that SetFromPanel can look up the sprite at the
    /// picked panelIndex.
    /// </summary>
    Sprite[] spritesArray;

    public Animation anim;
    /// <summary>
    /// Makes the animation play only on the first category click of this screen.
    /// </summary>
    bool animPlayed = false;

    AudioSource source;
    public AudioClip spark, click;
    public AudioClip[] voiceOvers;


   
    SettingEnvoirement instance;



    // Level_Two Images
    public Sprite[] level_TwoButtonOne_Panel, level_TwoButtonTwo_Panel, level_TwoButtonThree_Panel, level_TwoButtonFour_Panel, level_TwoButtonFive_Panel, level_TwoButtonSix_Panel,
        level_TwoButtonSeven_Panel, level_TwoButtonEight_Panel, level_TwoButtonNine_Panel;



    //GalleryPlay
    [Header("Level 1 End")]
    public Image wall;
    /// <summary>
    /// The scene images from wall to lamp are repainted by SetFromPanel, cases 0 to 8 in this
    /// order, only when "Selectlevel" is 2.
    /// </summary>
    public Image floor;
    public Image curtain;
    public Image fridge;
    public Image cabnet;
    public Image sink;
    public Image chair;
    public Image table;
    public Image lamp;

    /// <summary>
    /// Picked option index per category, in the panelButtons order; TakeScreenShotButton writes
    /// them into the saved string and OnStartGallery reads them back.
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
    /// <summary>
    /// Last saved string, built from the ten indices in TakeScreenShotButton.
    /// </summary>
    string value;

    /// <summary>
    /// Mirrors the "keyincrease" counter that numbers the saves made from level selection.
    /// </summary>
    public int increaserEvery;

    /// <summary>
    /// TakeScreenShotButton hides the first seven of these before the capture, so the array needs
    /// at least seven entries.
    /// </summary>
    public GameObject[] AllItems;
    public GameObject succesPanel;
    /// <summary>
    /// Mirrors the "screen" counter used to name screenshots taken from level selection.
    /// </summary>
    public int screenid;
    /// <summary>
    /// Number of picks made in SetFromPanel, repeats on the same category included; it gates when
    /// the save button appears.
    /// </summary>
    public int savetrue;

    public GameObject svebtn;


    #region Buttons_Setting
    /// <summary>
    /// Ten category names whose order matches the SetFromPanel cases 0 to 9 and the field order in
    /// the saved string.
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
        lamp,
    }
    #endregion
    /// <summary>
    /// Sets up audio and the category sprite lists, then restores a saved entry when the screen was
    /// not opened from level selection.
    /// </summary>
    void Start()
    {
        // The save button is shown at once here; otherwise it appears only after enough picks in
        // SetFromPanel.
        if (GalleryStart.comeFromGallery)
        {
            svebtn.SetActive(true);
          

        }
        
        screenid = PlayerPrefs.GetInt("screen");
        Button button = GetComponent<Button>();
        Image image = GetComponent<Image>();
        source = GetComponent<AudioSource>();

        #region Panel_Patterns
        // The order of these Add calls fixes which category button index maps to which sprite
        // array.
        spritesArrayL1 = new List<Sprite[]>();
        spritesArrayL1.Add(level_TwoButtonOne_Panel);
        spritesArrayL1.Add(level_TwoButtonTwo_Panel);
        spritesArrayL1.Add(level_TwoButtonThree_Panel);
        spritesArrayL1.Add(level_TwoButtonFour_Panel);
        spritesArrayL1.Add(level_TwoButtonFive_Panel);
        spritesArrayL1.Add(level_TwoButtonSix_Panel);
        spritesArrayL1.Add(level_TwoButtonSeven_Panel);
        spritesArrayL1.Add(level_TwoButtonEight_Panel);
        spritesArrayL1.Add(level_TwoButtonNine_Panel);

        #endregion
        #region References
        spritesRefList = new List<List<Sprite[]>>();
        spritesRefList.Add(spritesArrayL1);
        #endregion

        increaserEvery =PlayerPrefs.GetInt("keyincrease");
        // OnStartGallery is called last, so the ten index fields are restored only after the
        // sprite lists are built.
        if (!SettingEnvoirement.comeFromLevelSelection) { OnStartGallery(); }

    }
    public void Starter()
    {

    }

    /// <summary>
    /// Saves the current picks and captures the screen. The level-selection path delays the capture
    /// and shows the success panel. The other path overwrites the edited entry and leaves for the
    /// Gallery scene.
    /// </summary>
    public void TakeScreenShotButton()
    {


        if (SettingEnvoirement.comeFromLevelSelection)
        {
            // UI items are hidden before the capture so that they do not appear in the screenshot.
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);
            // The 0.7 s delay lets the hidden items disappear from the rendered frame before
            // ActuallyShot captures it; the success panel follows at 2.5 s.
            Invoke("ActuallyShot", .7f);
            Invoke("AllButtonReturn", 2.5f);

            // Builds for example "LevelNo=2 Clock=3 BookShelf=0 ... lamp=1 lamp1=1"; lamp1 is
            // written twice, and OnStartGallery relies on this exact token order.
            value ="LevelNo=" + PlayerPrefs.GetInt("Selectlevel")+ " "+ "Clock="+ clock1 + " "+ "BookShelf=" + bookshelf1 + " " + "SideTable=" + sidetable1 + " " + "Bed="+ bed1 + " "+ "CupBoard="+ cupboard1 + " "+ "Curtain=" +curtain1 + " " + "WallPaper=" + wallpaper1 + " "+ "CenterPiece="+ centerPiec1 + " "+ "Carpet="+ carpet1 + " "+ "lamp="+ lamp1 +" "+ "lamp1="+ lamp1; 
            
            // With "keyincrease" at 3, the string goes to "key3" and the counter becomes 4, so the
            // log below reads back "key3".
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("keyincrease"), value);
            increaserEvery = PlayerPrefs.GetInt("keyincrease") + 1;
            PlayerPrefs.SetInt("keyincrease", increaserEvery);

            Debug.Log("" + PlayerPrefs.GetString("key" + (PlayerPrefs.GetInt("keyincrease") - 1)));
        }
        // Runs only when the branch above did not, since both test the same flag with opposite
        // results.
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel") + " " + "Clock=" + clock1 + " " + "BookShelf=" + bookshelf1 + " " + "SideTable=" + sidetable1 + " " + "Bed=" + bed1 + " " + "CupBoard=" + cupboard1 + " " + "Curtain=" + curtain1 + " " + "WallPaper=" + wallpaper1 + " " + "CenterPiece=" + centerPiec1 + " " + "Carpet=" + carpet1 + " " + "lamp=" + lamp1 + " " + "lamp1=" + lamp1;

            // Overwrites the entry being edited instead of adding a new key, so the counter is
            // left unchanged.
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("finalindex"), value);

            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);
            // StartCoroutine runs the coroutine up to its first yield at once, so the capture call
            // is issued before LoadScene below.
            StartCoroutine(takeScreenshotGal());
            SceneManager.LoadScene("Gallery");
        }

    }

    /// <summary>
    /// Invoke target that starts the numbered screenshot after the delay set in
    /// TakeScreenShotButton.
    /// </summary>
    public void ActuallyShot()
    {
        StartCoroutine(takeScreenshot());
    }
    /// <summary>
    /// Invoke target that shows the success panel once the capture delay has passed.
    /// </summary>
    public void AllButtonReturn()
    {
        succesPanel.SetActive(true);
    }

    /// <summary>
    /// Names the file after "finalindex", so the image of the edited gallery entry is replaced
    /// under the same number as its PlayerPrefs key.
    /// </summary>
    IEnumerator takeScreenshotGal()
    {

        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("finalindex") + ".png");
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);

    
    }

    /// <summary>
    /// Names the file with the current "screen" value and then advances it: with "screen" at 5 it
    /// writes screenshotmygame5.png and stores 6.
    /// </summary>
    IEnumerator takeScreenshot()
    {

        Application.CaptureScreenshot("screenshotmygame" + (PlayerPrefs.GetInt("screen")) + ".png");
        screenid = (PlayerPrefs.GetInt("screen") + 1);
        PlayerPrefs.SetInt("screen", screenid);
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);

       
    }

    #region Panel_Details
    /// <summary>
    /// Picks the category lists for the stored "Level". Only 1 maps to the single entry at index 0,
    /// and any other value is outside the list.
    /// </summary>
    public void LevelReference()
    {
        int levelRef = PlayerPrefs.GetInt("Level");

        TempList = spritesRefList[(levelRef - 1)];
       
    }
    /// <summary>
    /// Shows the options of one category: each option button i gets sprite i from array btnIndex.
    /// btnIndex must be 0 to 8, because Start adds nine arrays.
    /// </summary>
    public void SetToPanel(int btnIndex)
    {
        // The flag is set after the check, so later clicks skip the animation.
        if (!animPlayed) { anim.Play(); }
        animPlayed = true;
        source.PlayOneShot(click);
       
        // The index is stored before the loop so that the next SetFromPanel call knows which
        // category the options belong to.
        checkClickedButton = btnIndex;
        for (int i = 0; i < panelbuttons.Length; i++)
        {
            spritesArray = spritesArrayL1[btnIndex];

            panelbuttons[i].gameObject.SetActive(true);
            panelbuttons[i].GetComponent<Image>().overrideSprite = spritesArray[i];

        }

    }
    /// <summary>
    /// Applies a picked option: stores panelIndex in the field of the current category and, on
    /// level 2, shows spritesArray[panelIndex] on its scene image.
    /// </summary>
    public void SetFromPanel(int panelIndex)
    {
        source.PlayOneShot(spark);
        // The check comes before this pick is counted, so the save button appears on the fifth
        // pick, when four were counted before. It is not hidden again afterwards.
        if (savetrue == 4)
        {
            svebtn.SetActive(true);
        }
        
        switch (checkClickedButton)
        {
            case 0:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    wall.overrideSprite = spritesArray[panelIndex];
                }
                // The stored index is what gets saved, whatever level is shown; the image is only
                // repainted on level 2.
                clock1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 1:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    floor.overrideSprite = spritesArray[panelIndex];
                }
                bookshelf1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 2:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    curtain.overrideSprite = spritesArray[panelIndex];
                }
                sidetable1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 3:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    fridge.overrideSprite = spritesArray[panelIndex];
                }
               bed1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 4:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    cabnet.overrideSprite = spritesArray[panelIndex];
                }
                cupboard1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 5:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    sink.overrideSprite = spritesArray[panelIndex];
                }
                curtain1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 6:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    chair.overrideSprite = spritesArray[panelIndex];
                }
                wallpaper1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 7:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    table.overrideSprite = spritesArray[panelIndex];
                }
                centerPiec1 = panelIndex;
                savetrue = savetrue + 1;
                break;
            case 8:
                if (PlayerPrefs.GetInt("Selectlevel") == 2)
                {
                    lamp.overrideSprite = spritesArray[panelIndex];
                }
                 carpet1 = panelIndex;
                savetrue = savetrue + 1;

                break;
            // Category 9 has no scene image and always plays a voice-over, so one pick here can
            // play two when ControlVoiceOvers also fires.
            case 9:
                lamp1 = panelIndex;
                savetrue = savetrue + 1;
                source.PlayOneShot(voiceOvers[UnityEngine.Random.Range(0, voiceOvers.Length)]);
                break;
            // Reached for any category outside 0 to 9; nothing is stored and savetrue is not
            // counted.
            default:
                print(panelIndex + "Button couldn't set the image...");
                break;
        }
        ControlVoiceOvers();
    }

    /// <summary>
    /// Plays a random voice-over on about half of the calls. The two draws are compared by value.
    /// </summary>
    void ControlVoiceOvers()
    {
        int[] numbers = { 1, 2, 3 };
        int[] number2 = { 1, 2, 3 };

        // Random.Range with ints excludes the upper bound, so each draw is index 1 or 2, giving
        // value 2 or 3; index 0 is never read. Both give 3 in one of four cases and both give 2 in
        // another, so the match chance is one half.
        if (numbers[UnityEngine.Random.Range(1, 3)] == number2[UnityEngine.Random.Range(1, 3)])
        {
            source.PlayOneShot(voiceOvers[UnityEngine.Random.Range(0, voiceOvers.Length)]);
        }
    }
    #endregion
    #region Pause_Resume_Setting
    /// <summary>
    /// Requests an interstitial ad first, then swaps pause for resume and shows the pause panel
    /// over the hidden game panel.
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
    /// Reverses every toggle of OnPause; no ad is requested here.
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
    /// Restores the ten indices from the string stored at "key" + "finalindex". Each block re-reads
    /// and re-splits that string. Only the numeric fields are set; no sprites are applied here.
    /// </summary>
    public void OnStartGallery()
    {
        // Only fields still at 0 are loaded, so a nonzero value set before this call is kept. A
        // stored 0 parses back to 0 with no change.
        if (clock1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey);
            // Splitting on both "=" and " " turns "LevelNo=2 Clock=3 BookShelf=0" into LevelNo, 2,
            // Clock, 3, BookShelf, 0, so names and values alternate.
            string[] FlushAfterspace = Getstringfromkey.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname = new List<string>(); //to hold both the level name and input value
            List<string> valueonly = new List<string>(); //to hold the only level input value, not name
            bool flag = true;


            // Even positions go to the name list and odd positions to the value list. This pairing
            // holds only when the string has the layout TakeScreenShotButton writes.
            for (int i = 0; i < FlushAfterspace.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag)
                {
                    flag = false;
                    valueandname.Add(FlushAfterspace[i]);//including the level names
                }
                else
                {
                    flag = true;
                    valueonly.Add(FlushAfterspace[i]);//Array only with level input values
                }
            }
            // valueonly[0] is the level number, so the clock value sits at 1. With the example
            // above this gives 3.
            clock1 = (int.Parse(valueonly[1]));
        }

        if (bookshelf1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey1 = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey1);
            string[] FlushAfterspace1 = Getstringfromkey1.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname1 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly1 = new List<string>(); //to hold the only level input value, not name
            bool flag1 = true;


            for (int i = 0; i < FlushAfterspace1.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag1)
                {
                    flag1 = false;
                    valueandname1.Add(FlushAfterspace1[i]);//including the level names
                }
                else
                {
                    flag1 = true;
                    valueonly1.Add(FlushAfterspace1[i]);//Array only with level input values
                }
            }
            // Each further field reads the next value index, following its position in the saved
            // string.
            bookshelf1 = (int.Parse(valueonly1[2]));
        }

        if (sidetable1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey2= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey2);
            string[] FlushAfterspace2 = Getstringfromkey2.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname2 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly2 = new List<string>(); //to hold the only level input value, not name
            bool flag2 = true;


            for (int i = 0; i < FlushAfterspace2.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag2)
                {
                    flag2 = false;
                    valueandname2.Add(FlushAfterspace2[i]);//including the level names
                }
                else
                {
                    flag2 = true;
                    valueonly2.Add(FlushAfterspace2[i]);//Array only with level input values
                }
            }
            sidetable1 = (int.Parse(valueonly2[3]));
        }

        if (bed1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey3= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey3);
            string[] FlushAfterspace3 = Getstringfromkey3.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname3 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly3 = new List<string>(); //to hold the only level input value, not name
            bool flag3 = true;


            for (int i = 0; i < FlushAfterspace3.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag3)
                {
                    flag3 = false;
                    valueandname3.Add(FlushAfterspace3[i]);//including the level names
                }
                else
                {
                    flag3 = true;
                    valueonly3.Add(FlushAfterspace3[i]);//Array only with level input values
                }
            }
            bed1 = (int.Parse(valueonly3[4]));
        }

        if (cupboard1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey4= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey4);
            string[] FlushAfterspace4 = Getstringfromkey4.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname4 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly4 = new List<string>(); //to hold the only level input value, not name
            bool flag4 = true;


            for (int i = 0; i < FlushAfterspace4.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag4)
                {
                    flag4 = false;
                    valueandname4.Add(FlushAfterspace4[i]);//including the level names
                }
                else
                {
                    flag4 = true;
                    valueonly4.Add(FlushAfterspace4[i]);//Array only with level input values
                }
            }
            cupboard1 = (int.Parse(valueonly4[5]));
        }

        if (curtain1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey5= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey5);
            string[] FlushAfterspace5 = Getstringfromkey5.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname5 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly5 = new List<string>(); //to hold the only level input value, not name
            bool flag5 = true;


            for (int i = 0; i < FlushAfterspace5.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag5)
                {
                    flag5 = false;
                    valueandname5.Add(FlushAfterspace5[i]);//including the level names
                }
                else
                {
                    flag5 = true;
                    valueonly5.Add(FlushAfterspace5[i]);//Array only with level input values
                }
            }
            curtain1 = (int.Parse(valueonly5[6]));
        }



        if (wallpaper1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey6= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey6);
            string[] FlushAfterspace6 = Getstringfromkey6.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname6 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly6 = new List<string>(); //to hold the only level input value, not name
            bool flag6 = true;


            for (int i = 0; i < FlushAfterspace6.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag6)
                {
                    flag6 = false;
                    valueandname6.Add(FlushAfterspace6[i]);//including the level names
                }
                else
                {
                    flag6 = true;
                    valueonly6.Add(FlushAfterspace6[i]);//Array only with level input values
                }
            }

            wallpaper1 = (int.Parse(valueonly6[7]));
        }

        if (centerPiec1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey7= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey7);
            string[] FlushAfterspace7 = Getstringfromkey7.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname7 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly7 = new List<string>(); //to hold the only level input value, not name
            bool flag7 = true;


            for (int i = 0; i < FlushAfterspace7.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag7)
                {
                    flag7 = false;
                    valueandname7.Add(FlushAfterspace7[i]);//including the level names
                }
                else
                {
                    flag7 = true;
                    valueonly7.Add(FlushAfterspace7[i]);//Array only with level input values
                }
            }
            centerPiec1 = (int.Parse(valueonly7[8]));
        }

        if (carpet1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey8= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey8);
            string[] FlushAfterspace8 = Getstringfromkey8.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname8 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly8 = new List<string>(); //to hold the only level input value, not name
            bool flag8 = true;


            for (int i = 0; i < FlushAfterspace8.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag8)
                {
                    flag8 = false;
                    valueandname8.Add(FlushAfterspace8[i]);//including the level names
                }
                else
                {
                    flag8 = true;
                    valueonly8.Add(FlushAfterspace8[i]);//Array only with level input values
                }
            }
            // Carpet is the tenth token pair, so its value is at 9.
            carpet1 = (int.Parse(valueonly8[9]));
        }

        if (lamp1 == 0 && !SettingEnvoirement.comeFromLevelSelection)
        {
            string Getstringfromkey9= PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log(Getstringfromkey9);
            string[] FlushAfterspace9 = Getstringfromkey9.Split(new string[] { "=", " " }, StringSplitOptions.None);
            List<string> valueandname9 = new List<string>(); //to hold both the level name and input value
            List<string> valueonly9 = new List<string>(); //to hold the only level input value, not name
            bool flag9 = true;


            for (int i = 0; i < FlushAfterspace9.Length; i++) //Flushing Each Space Value From Array
            {
                if (flag9)
                {
                    flag9 = false;
                    valueandname9.Add(FlushAfterspace9[i]);//including the level names
                }
                else
                {
                    flag9 = true;
                    valueonly9.Add(FlushAfterspace9[i]);//Array only with level input values
                }
            }
            // Index 10 reads the "lamp=" value; the trailing "lamp1=" value at 11 holds the same
            // number and is not read.
            lamp1 = (int.Parse(valueonly9[10]));
        }

    }
}
