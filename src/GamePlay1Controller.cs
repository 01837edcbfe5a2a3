/*
 * Drives a room-decorating screen. The player picks an item button, sees that item's sprite
 * options on a row of panel buttons, and applies one choice to the matching room image while its
 * index is recorded. Start builds the sprite table and, when the screen is not entered from level
 * selection, restores saved indices from PlayerPrefs. SetToPanel must run before SetFromPanel,
 * because it sets checkClickedButton and spritesArray, which SetFromPanel reads.
 * TakeScreenShotButton saves the chosen indices as a "Name=value" string under a numbered
 * PlayerPrefs key and captures a screenshot. It either adds a new numbered entry or overwrites the
 * entry named by "finalindex", which OnStartGallery later parses back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GamePlay1Controller : MonoBehaviour
{
    /// <summary>
    /// Declaration order matches the case numbers in SetFromPanel's switch, 0 for Clock through 9
    /// for lamp, and the order of fields written by TakeScreenShotButton.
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
    public Button pause;
    public Button resume;
    public GameObject pausePanel;
    public GameObject Panel;
    public GameObject Flare;
    
    

    /// <summary>
    /// Option buttons filled by SetToPanel. Button i shows element i of the chosen sprite array, so
    /// each sprite array needs at least as many entries as this array has buttons.
    /// </summary>
    public Button[] panelbuttons;

    /// <summary>
    /// Item index set by SetToPanel and read by SetFromPanel's switch; it stays 0, the clock case,
    /// until the first SetToPanel call.
    /// </summary>
    int checkClickedButton;

    List<Sprite[]> spritesArrayL1;


    /// <summary>
    /// Indexed as [level - 1][item][option]; Start puts only one level into it, so only a "Level"
    /// value of 1 can be looked up.
    /// </summary>
    public List<List<Sprite[]>> spritesRefList;


    /// <summary>
    /// Set by LevelReference to the current level's list of nine item sprite arrays.
    /// </summary>
    List<Sprite[]> TempList;

    /// <summary>
    /// Sprite array of the item last opened in SetToPanel; SetFromPanel takes the applied sprite
    /// from it by option index.
    /// </summary>
    Sprite[] spritesArray;
    public Animation anim;
    /// <summary>
    /// Makes SetToPanel play anim only on its first call.
    /// </summary>
    bool animPlayed;

    AudioSource source;
    public AudioClip spark, click;
    public AudioClip[] voiceOvers;
    SettingEnvoirement instance;
    /// <summary>
    /// Start adds these nine arrays to spritesArrayL1 in this order, so ButtonOne's array is list
    /// index 0 and ButtonNine's is index 8, and that index is the btnIndex given to SetToPanel.
    /// </summary>
    public Sprite[] level_OneButtonOne_Panel;
    public Sprite[] level_OneButtonTwo_Panel;
    public Sprite[] level_OneButtonThree_Panel;
    public Sprite[] level_OneButtonFour_Panel;
    public Sprite[] level_OneButtonFive_Panel;
    public Sprite[] level_OneButtonSix_Panel;
    public Sprite[] level_OneButtonSeven_Panel;
    public Sprite[] level_OneButtonEight_Panel;
    public Sprite[] level_OneButtonNine_Panel;


    [Header("Level 1 End")]
    public UnityEngine.UI.Image wallpaper;
    public UnityEngine.UI.Image carpet;
    public UnityEngine.UI.Image centerPiece;

    public UnityEngine.UI.Image window;
    public UnityEngine.UI.Image curtains;
    public UnityEngine.UI.Image clock;
    public UnityEngine.UI.Image bookshelf;
    public UnityEngine.UI.Image cupBoard;
    public UnityEngine.UI.Image sideTable;
    public UnityEngine.UI.Image bed;
    /// <summary>
    /// Chosen option index per item, written by SetFromPanel, saved by TakeScreenShotButton and
    /// restored by OnStartGallery, which treats 0 as not yet set.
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
    /// Last record string built by TakeScreenShotButton.
    /// </summary>
    string value;

    /// <summary>
    /// Mirrors the "keyincrease" PlayerPrefs counter, which is the number used in the next new
    /// "key" record.
    /// </summary>
    public int increaserEvery;
    /// <summary>
    /// TakeScreenShotButton hides the first seven entries before capturing, so this array needs at
    /// least seven elements.
    /// </summary>
    public GameObject[] AllItems;
    public GameObject succesPanel;

    /// <summary>
    /// Mirrors the "screen" PlayerPrefs counter used to number screenshots taken from level
    /// selection.
    /// </summary>
    public int screenid;

    /// <summary>
    /// Counts SetFromPanel calls; the save button is activated by the call that finds this at 4.
    /// </summary>
    public int savetrue;
    public GameObject svebtn;


    private void Start()
    {
        // Coming from the gallery, the save button is shown at once instead of waiting for enough
        // selections.
        if (GalleryStart.comeFromGallery == true)
        {
            svebtn.SetActive(true);
        }
        screenid= PlayerPrefs.GetInt("screen");
        Button u_hButton = GetComponent<Button>();
        Image image = GetComponent<Image>();

        source = GetComponent<AudioSource>();

        // Order matters: list index is the item number passed to SetToPanel, so the array at index
        // 0 supplies the sprites that SetFromPanel case 0 puts on the clock.
        spritesArrayL1 = new List<Sprite[]>
        {
            level_OneButtonOne_Panel,
            level_OneButtonTwo_Panel,
            level_OneButtonThree_Panel,
            level_OneButtonFour_Panel,
            level_OneButtonFive_Panel,
            level_OneButtonSix_Panel,
            level_OneButtonSeven_Panel,
            level_OneButtonEight_Panel,
            level_OneButtonNine_Panel
        };



        // Only one level entry, at index 0, which LevelReference reaches when "Level" equals 1.
        spritesRefList = new List<List<Sprite[]>>
        {
            spritesArrayL1
        };


        increaserEvery = PlayerPrefs.GetInt("keyincrease");


        // Editing an existing gallery entry rather than a new level, so the stored choices are
        // loaded into the index fields.
        if (SettingEnvoirement.comeFromLevelSelection == false)
        {
            OnStartGallery();
        }
        
    }

    public void Starter()
    {
    }



   

    /// <summary>
    /// Both branches serialize the same record; they differ in where it is stored and when the
    /// capture happens.
    /// </summary>
    public void TakeScreenShotButton()
    {
        // A new entry: items are hidden, the capture is delayed 0.7 s so the hidden items are gone
        // from the frame, and the success panel appears 2.5 s after the click.
        if (SettingEnvoirement.comeFromLevelSelection == true)
        {
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);

            Invoke("ActuallyShot", 0.7f);
            Invoke("AllButtonReturn", 2.5f);

            // The string has the form "LevelNo=1 Clock=3 BookShelf=0 ... lamp=2 lamp1=2", with the
            // lamp index written twice; OnStartGallery depends on this exact order of pairs.
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel") + " Clock=" + clock1 + " BookShelf=" + bookshelf1 + " SideTable=" + sidetable1 + " Bed=" + bed1 + " CupBoard=" + cupboard1 + " Curtain=" + curtain1 + " WallPaper=" + wallpaper1 + " CenterPiece=" + centerPiec1 + " Carpet=" + carpet1 + " lamp=" + lamp1 + " lamp1=" + lamp1;

            // Stored under the current counter, e.g. "key5" when keyincrease is 5; the counter
            // then moves to 6 so the next save gets a fresh key.
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("keyincrease"), value);

            increaserEvery = PlayerPrefs.GetInt("keyincrease") + 1;
            PlayerPrefs.SetInt("keyincrease", increaserEvery);


            // Reads back the record just written, at keyincrease minus one.
            Debug.Log("" + PlayerPrefs.GetString("key" + (PlayerPrefs.GetInt("keyincrease") - 1)));
        }



        // Editing: the record replaces the one at "finalindex" instead of adding a new key.
        if (SettingEnvoirement.comeFromLevelSelection == false)
        {
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel") + " Clock=" + clock1 + " BookShelf=" + bookshelf1 + " SideTable=" + sidetable1 + " Bed=" + bed1 + " CupBoard=" + cupboard1 + " Curtain=" + curtain1 + " WallPaper=" + wallpaper1 + " CenterPiece=" + centerPiec1 + " Carpet=" + carpet1 + " lamp=" + lamp1 + " lamp1=" + lamp1;


            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("finalindex"), value);
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);

            // The capture call runs before the coroutine's first yield, so it is requested before
            // LoadScene switches to the Gallery scene.
            StartCoroutine(takeScreenshotGal());
            SceneManager.LoadScene("Gallery");
        }
    }
    /// <summary>
    /// Called by name through Invoke, so renaming it would break the delayed call.
    /// </summary>
    public void ActuallyShot()
    {
        StartCoroutine(takeScreenshot());
    }
    /// <summary>
    /// Also called by name through Invoke, 2.5 s after the save.
    /// </summary>
    public void AllButtonReturn()
    {
        succesPanel.SetActive(true);
    }
    /// <summary>
    /// Uses "finalindex" in the file name, so an edited entry writes over the screenshot file of
    /// the same index; the waits after the capture do no further work.
    /// </summary>
    IEnumerator takeScreenshotGal()
    {

        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("finalindex") + ".png");

        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);


    }
    /// <summary>
    /// Names the file with the current "screen" counter and then advances it, e.g. screen 3 writes
    /// screenshotmygame3.png and stores 4.
    /// </summary>
    IEnumerator takeScreenshot()
    {
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("screen") + ".png");


        screenid = PlayerPrefs.GetInt("screen") + 1;
        PlayerPrefs.SetInt("screen", screenid);
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when "Level" is missing, giving index -1, and any value above 1
    /// exceeds the single-level list; both throw ArgumentOutOfRangeException.
    /// </summary>
    public void LevelReference()
    {
        int levelIndex = PlayerPrefs.GetInt("Level");
        TempList = spritesRefList[levelIndex - 1];
    }

    /// <summary>
    /// btnIndex must be 0 to 8, the indices of TempList, whenever panelbuttons has any elements.
    /// </summary>
    public void SetToPanel(int btnIndex)
    {
        if (!animPlayed)
        {
            anim.Play();
        }

        // Set after the check, so the animation plays only once for this controller.
        animPlayed = true;
        LevelReference();
        source.PlayOneShot(click);
        checkClickedButton = btnIndex;
        for (int i = 0; i < panelbuttons.Length; i++)
        {
            // The same array on every pass; it is assigned here and left in the field for
            // SetFromPanel.
            spritesArray = TempList[btnIndex];
            panelbuttons[i].gameObject.SetActive(true);

            panelbuttons[i].GetComponent<Image>().overrideSprite = spritesArray[i];
        }
    }

 

    /// <summary>
    /// panelIndex indexes spritesArray, which must hold at least panelIndex + 1 sprites when items
    /// 0 to 8 are applied at level 1.
    /// </summary>
    public void SetFromPanel(int panelIndex)
    {
        source.PlayOneShot(spark);

        // Checked before the increment: starting from 0, the fifth call sees 4 and shows the
        // button, and later calls leave it as it is.
        if (savetrue == 4)
        {
            svebtn.SetActive(true);
        }

        // At any level, each case records the index and counts the selection. The sprite is
        // applied only when "Selectlevel" is 1, the level these Image fields are set for.
        switch (checkClickedButton)
        {

            case 0:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    clock.overrideSprite = spritesArray[panelIndex];
                }

                clock1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 1:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    bookshelf.overrideSprite = spritesArray[panelIndex];
                }

                bookshelf1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 2:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    sideTable.overrideSprite = spritesArray[panelIndex];

                }

                sidetable1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 3:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    bed.overrideSprite = spritesArray[panelIndex];
                }

                bed1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 4:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    cupBoard.overrideSprite = spritesArray[panelIndex];
                }

                cupboard1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 5:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    curtains.overrideSprite = spritesArray[panelIndex];
                }

                curtain1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 6:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    wallpaper.overrideSprite = spritesArray[panelIndex];
                }

                wallpaper1 = panelIndex;
                savetrue = savetrue + 1;
                break;

            case 7:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    centerPiece.overrideSprite = spritesArray[panelIndex];
                }

                centerPiec1 = panelIndex;
                savetrue = savetrue + 1;

                break;

            case 8:
                if (PlayerPrefs.GetInt("Selectlevel") == 1)
                {
                    carpet.overrideSprite = spritesArray[panelIndex];
                }

                carpet1 = panelIndex;

                savetrue = savetrue + 1;


                break;

            // The lamp has no Image field here; only its index is kept, and it always triggers one
            // random voice-over, with ControlVoiceOvers possibly adding another.
            case 9:

                lamp1 = panelIndex;
                savetrue = savetrue + 1;

                source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);



                break;

            // Any item index above 9 only logs; nothing is recorded or counted.
            default:
                print(panelIndex + "Button couldn't set the image...");



                break;
        }

        ControlVoiceOvers();

    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so each pick is index 1 or 2
    /// (value 2 or 3). Both picks match in 2 of 4 cases, giving a voice-over on half of the calls.
    /// </summary>
    void ControlVoiceOvers()
    {
        int[] arr1 = new[] { 1, 2, 3 };

        int[] arr2 = new[] { 1, 2, 3 };

        if (arr1[Random.Range(1, 3)] == arr2[Random.Range(1, 3)])
        {
            source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
        }

    }

    /// <summary>
    /// Calls ShowInterstitial on the ConsoliAds singleton, then swaps the pause and resume buttons
    /// and replaces the option panel with the pause panel.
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
    /// Reverses OnPause's visibility changes; no ad call is made.
    /// </summary>
    public void OnResume()
    {
        pause.gameObject.SetActive(true);
        resume.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);

        Panel.gameObject.SetActive(true);
    }

    
    /// <summary>
    /// Each of the ten blocks reparses the same stored record and fills one index field only if it
    /// is still 0, so values already set in the Inspector or by earlier selections stay.
    /// </summary>
    public void OnStartGallery()
    {
        if (clock1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            // The record written by TakeScreenShotButton at this index. A missing key yields an
            // empty string, which splits to one empty word and leaves Numbers empty, so Numbers[1]
            // throws.
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            // Splitting "LevelNo=1 Clock=3 BookShelf=0" on "=" and " " gives LevelNo, 1, Clock, 3,
            // BookShelf, 0. The loop sends even positions to Char and odd positions to Numbers, so
            // Numbers becomes 1, 3, 0.
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            // Numbers[0] holds the level number, so the clock index is Numbers[1]; later blocks
            // use 2 to 10 in the record's field order.
            clock1 = int.Parse(Numbers[1]);
        }
        if (bookshelf1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            // Same parse as above; the bookshelf is the second pair after LevelNo.
            bookshelf1 = int.Parse(Numbers[2]);
        }
        if (sidetable1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            sidetable1 = int.Parse(Numbers[3]);
        }

        if (bed1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            bed1 = int.Parse(Numbers[4]);
        }

        if (cupboard1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            cupboard1 = int.Parse(Numbers[5]);
        }

        if (curtain1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            curtain1 = int.Parse(Numbers[6]);
        }

        if (wallpaper1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            wallpaper1 = int.Parse(Numbers[7]);
        }

        if (centerPiec1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            centerPiec1 = int.Parse(Numbers[8]);
        }

        if (carpet1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            carpet1 = int.Parse(Numbers[9]);
        }

        if (lamp1 == 0 && SettingEnvoirement.comeFromLevelSelection == false)
        {
            string str = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
            Debug.Log("" + str);
            string[] words = str.Split(new string[] { "=", " " },
                                           System.StringSplitOptions.None);

            List<string> Char = new List<string>();
            List<string> Numbers = new List<string>();

            bool j = true;
            int CharIndex = 0, NumbersIndex = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (j == true)
                {
                    j = false;
                    Char.Add(words[i]);
                    CharIndex += 1;
                }
                else
                {
                    j = true;
                    Numbers.Add(words[i]);
                    NumbersIndex += 1;
                }
            }
            // Numbers[10] is the first of the two lamp values; Numbers[11] repeats it.
            lamp1 = int.Parse(Numbers[10]);
        }
    }
}
