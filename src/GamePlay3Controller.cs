/*
 * Lets the player dress a scene by swapping sprites on ten Image components, one per category, and
 * saves the result as a PlayerPrefs string plus a screenshot file. SetToPanel fills the option
 * buttons with the chosen category's sprites. SetFromPanel then applies the picked sprite and
 * records its option index in that category's int field. SettingEnvoirement.comeFromLevelSelection
 * picks one of two modes: new designs are appended under an incrementing key, while designs
 * reopened from the gallery are reloaded by OnStartGallery in Start and rewritten under the
 * "finalindex" key. SetToPanel must run before SetFromPanel, because it sets the category and the
 * sprite array that SetFromPanel reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GamePlay3Controller : MonoBehaviour
{
    public Button pause;
    public Button resume;
    public GameObject pausePanel;
    public GameObject Panel;
    public GameObject Flare;
    public Button[] panelbuttons;
    /// <summary>
    /// Category index from the most recent SetToPanel call; it picks the switch case in
    /// SetFromPanel and starts at 0 until a category is chosen.
    /// </summary>
    int checkClickedButton;
	/// <summary>
	/// Ten sprite arrays, one per category, in the order Start adds them, so list position equals
	/// the btnIndex passed to SetToPanel.
	/// </summary>
	List<Sprite[]> spritesArrayL1;
	/// <summary>
	/// Per-level lists of category sprites; Start adds a single entry, so only index 0 exists.
	/// </summary>
	public List<List<Sprite[]>> spritesRefList;
	List<Sprite[]> TempList;
    /// <summary>
    /// Sprites of the current category, set by SetToPanel and indexed by panelIndex in
    /// SetFromPanel; it stays null until SetToPanel has run.
    /// </summary>
    Sprite[] spritesArray;
    public Animation anim;
    /// <summary>
    /// Stays true after the first SetToPanel call, so the animation plays only once per scene load.
    /// </summary>
    bool animPlayed;
    AudioSource source;
    public AudioClip spark;
    public AudioClip click;
    public AudioClip[] voiceOvers;
    /// <summary>
    /// Its values span the same 0 to 9 range as the category cases in SetFromPanel.
    /// </summary>
    public enum panelButtons
    {
        Clock = 0,
        BookShelf = 1,
        SideTable = 2,
        Bed =3,
        CupBoard = 4,
        Curtains = 5,
        WallPaper =6,
        CenterPiece =7,
        Carpet=8,
        lamp=9
    }

    SettingEnvoirement instance;
    /// <summary>
    /// Each array holds one category's options, indexed by option position; it needs at least as
    /// many entries as panelbuttons and as any panelIndex sent to SetFromPanel.
    /// </summary>
    public Sprite[] level_ThreeButtonOne_Panel;
    public Sprite[] level_ThreeButtonTwo_Panel;
    public Sprite[] level_ThreeButtonThree_Panel;
    public Sprite[] level_ThreeButtonFour_Panel;
    public Sprite[] level_ThreeButtonFive_Panel;
    public Sprite[] level_ThreeButtonSix_Panel;
    public Sprite[] level_ThreeButtonSeven_Panel;
    public Sprite[] level_ThreeButtonEight_Panel;
    public Sprite[] level_ThreeButtonNine_Panel;
    public Sprite[] level_ThreeButtonTen_Panel;
    [Header("Level 1 End")]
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

     /// <summary>
     /// The option index picked for each category; these are written into the saved string, and
     /// OnStartGallery treats 0 as "not yet set" and refills it from storage.
     /// </summary>
     public int clock1;
     public  int bookshelf1;
     public int sidetable1;
     public int bed1;
     public int cupboard1;
     public int curtain1;
     public int wallpaper1;
     public int centerPiec1;
     public int carpet1;
     public int lamp1;
    /// <summary>
    /// Serialized design built by TakeScreenShotButton, in the form "LevelNo=n Clock=n ... lamp=n
    /// lamp1=n".
    /// </summary>
    string value;
    /// <summary>
    /// Copy of the "keyincrease" counter, the next free save slot for new designs.
    /// </summary>
    public int increaserEvery;
    /// <summary>
    /// TakeScreenShotButton hides indexes 0 to 6 before capturing, so this array needs at least
    /// seven entries.
    /// </summary>
    public GameObject[] AllItems;
    public GameObject succesPanel;
    /// <summary>
    /// Copy of the "screen" counter, which numbers screenshot files separately from the
    /// "keyincrease" save keys.
    /// </summary>
    public int screenid;
    /// <summary>
    /// Counts calls to SetFromPanel that reach a category case, including repeat picks in the same
    /// category; the default case does not add to it.
    /// </summary>
    public int savetrue;
    public GameObject svebtn;
    // Use this for initialization
    void Start()
    {
        // The save button starts visible when GalleryStart.comeFromGallery is set, instead of
        // waiting for enough picks in SetFromPanel.
        if (GalleryStart.comeFromGallery)
        {
            svebtn.SetActive(true);
        }
        screenid = PlayerPrefs.GetInt("screen");
        Button Touchbutton = GetComponent<Button>();
        Image image = GetComponent<Image>();
        source = GetComponent<AudioSource>();

        // The add order below fixes the category numbering; reordering it changes which sprites
        // each category button shows.
        spritesArrayL1 = new List<Sprite[]>();


        spritesArrayL1.Add(level_ThreeButtonOne_Panel);
        spritesArrayL1.Add(level_ThreeButtonTwo_Panel);
        spritesArrayL1.Add(level_ThreeButtonThree_Panel);
        spritesArrayL1.Add(level_ThreeButtonFour_Panel);
        spritesArrayL1.Add(level_ThreeButtonFive_Panel);
        spritesArrayL1.Add(level_ThreeButtonSix_Panel);
        spritesArrayL1.Add(level_ThreeButtonSeven_Panel);
        spritesArrayL1.Add(level_ThreeButtonEight_Panel);
        spritesArrayL1.Add(level_ThreeButtonNine_Panel);
        spritesArrayL1.Add(level_ThreeButtonTen_Panel);


        spritesRefList = new List<List<Sprite[]>>();

		spritesRefList.Add(spritesArrayL1);
        // Read here so the field mirrors storage; TakeScreenShotButton reads the stored value
        // again instead of using this copy.
        increaserEvery = PlayerPrefs.GetInt("keyincrease");
        // Must run after the lists are built; it only restores the int fields and changes no Image
        // sprite.
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            OnStartGallery();
        }

    }

    public void Starter()
    {
    }

    public void TakeScreenShotButton()
    {
        // New-design path: the entry is appended under the next "keyincrease" slot, and a
        // screenshot is taken later.
        if (SettingEnvoirement.comeFromLevelSelection)
        {
           
            // Hides the first seven items before the delayed capture, so the 0.7 s gap lets
            // rendered frames drop them from the image.
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);
            

            // The capture fires at 0.7 s and the success panel appears at 2.5 s, after the capture
            // coroutine's 1.5 s realtime wait would have ended.
            Invoke("ActuallyShot", 0.7f);
            Invoke("AllButtonReturn", 2.5f);

            // Ten category values follow the level number, and lamp1 is written twice, giving
            // twelve numeric tokens that OnStartGallery reads by position.
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel").ToString() + " " + "Clock=" + clock1 + " " + "BookShelf=" +
                bookshelf1 +
                " " + "SideTable=" + sidetable1 + " " + "Bed=" + bed1 + " " + "CupBoard=" + cupboard1 + " " + "Curtain=" +
                curtain1 + " " + "WallPaper=" + wallpaper1 + " " + "CenterPiece=" + centerPiec1 + " " + "Carpet=" + carpet1 + " " + "lamp=" + lamp1 + " " + "lamp1=" + lamp1;
            // For example, with keyincrease at 4 the design is stored as "key4" and the counter
            // becomes 5, so the Debug.Log below reads back "key4".
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("keyincrease"), value);
            increaserEvery = PlayerPrefs.GetInt("keyincrease") + 1;
            PlayerPrefs.SetInt("keyincrease", increaserEvery);
            Debug.Log(PlayerPrefs.GetString("key" + (PlayerPrefs.GetInt("keyincrease") - 1)));

        }
        // Gallery path: rewrites the reopened design in place, using the fields that
        // OnStartGallery filled for untouched categories.
        if (!SettingEnvoirement.comeFromLevelSelection)
        {
            value = "LevelNo=" + PlayerPrefs.GetInt("Selectlevel").ToString() + " " + "Clock=" + clock1 + " " + "BookShelf=" + 
				bookshelf1 + 
			" " + "SideTable=" + sidetable1 + " " + "Bed=" +  bed1 + " " + "CupBoard=" + cupboard1 + " " + "Curtain=" +  
				curtain1 + " " + "WallPaper=" +  wallpaper1 + " " + "CenterPiece=" +  centerPiec1 + " " + "Carpet=" + carpet1 + " " + "lamp=" + lamp1 + " " + "lamp1=" + lamp1;
            // Overwrites the slot named by "finalindex" instead of adding a new one, so the
            // gallery keeps the same entry count.
            PlayerPrefs.SetString("key" + PlayerPrefs.GetInt("finalindex"), value);
            AllItems[0].SetActive(false);
            AllItems[1].SetActive(false);
            AllItems[2].SetActive(false);
            AllItems[3].SetActive(false);
            AllItems[4].SetActive(false);
            AllItems[5].SetActive(false);
            AllItems[6].SetActive(false);
            // StartCoroutine runs the coroutine up to its first yield at once, so the capture call
            // is issued before LoadScene below switches scenes.
            StartCoroutine(takeScreenshotGal());
            SceneManager.LoadScene("Gallery");

        }

    }

    /// <summary>
    /// Target of the delayed Invoke in TakeScreenShotButton; Invoke needs a method name, so the
    /// coroutine is started from here.
    /// </summary>
    public void ActuallyShot()
    {
        StartCoroutine(takeScreenshot());
    }
    /// <summary>
    /// Invoked 2.5 s after a new-design save to show the success panel.
    /// </summary>
    public void AllButtonReturn()
    {

        succesPanel.SetActive(true);
    }

    IEnumerator takeScreenshotGal()
    {
        // Uses the "finalindex" number, so the file name matches the PlayerPrefs key "key" plus
        // the same number that was just rewritten.
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("finalindex").ToString() + ".png");

        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }

    IEnumerator takeScreenshot()
    {
        // Uses the "screen" counter and then advances it; for example, screen 4 writes
        // "screenshotmygame4.png" and stores 5.
        Application.CaptureScreenshot("screenshotmygame" + PlayerPrefs.GetInt("screen").ToString() + ".png");
        screenid = PlayerPrefs.GetInt("screen") + 1;
        PlayerPrefs.SetInt("screen", screenid);
        
        yield return new WaitForEndOfFrame();
        yield return new WaitForSecondsRealtime(1.5f);
    }

    public void LevelReference() {
             int LevelIndex = PlayerPrefs.GetInt("Level");
			// Level is 1-based; since spritesRefList has only index 0, a stored Level other than 1
			// makes this indexer throw.
			TempList = spritesRefList[LevelIndex-1];
		
	}

    public void SetToPanel(int btnIndex)
    {
        // The flag is set after this check on every call, so later calls skip replaying the
        // animation.
        if (!animPlayed)
        {
            anim.Play();
        }
        animPlayed = true; 
        source.PlayOneShot(click);
        checkClickedButton = btnIndex;
        // Button i shows option i of the chosen category, so the category's sprite array must have
        // at least panelbuttons.Length entries or this throws.
        for (int i = 0; i < panelbuttons.Length; i++)
        {
             spritesArray = spritesArrayL1[btnIndex];
            panelbuttons [i].gameObject.SetActive (true);
            panelbuttons[i].GetComponent<Image>().overrideSprite = spritesArray[i];

        }
    }
	//For setting to image from panel
	public void SetFromPanel(int panelIndex )
	{
        source.PlayOneShot(spark);
        // Tested before this pick is counted, so the save button appears on the fifth counted pick
        // and stays active afterwards.
        if (savetrue ==4)
        {
            
            svebtn.SetActive(true);
        }
        // Cases 0 to 8 change their Image only when Selectlevel is 3, but always record panelIndex
        // and count the pick; the recorded index is what gets saved.
        switch (checkClickedButton) {
			case 0:
            // For example, with Selectlevel 3, category 0 and panelIndex 2, wall3 shows
            // spritesArray[2] and clock1 becomes 2.
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                wall3.overrideSprite = spritesArray[(panelIndex)];
            }
                clock1 = panelIndex;
                savetrue += 1;
                break;
			case 1:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                floor3.overrideSprite = spritesArray[(panelIndex)];
            }
                bookshelf1 = panelIndex;
                savetrue += 1;
                break;
			case 2:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                curtain3.overrideSprite = spritesArray[(panelIndex)];
            }
                sidetable1 = panelIndex;
                savetrue += 1;
                break;
			case 3:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                plant.overrideSprite = spritesArray[(panelIndex)];
            }
                bed1 = panelIndex;
                savetrue += 1;
                break;
			case 4:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                table3.overrideSprite = spritesArray[(panelIndex)];
            }
                cupboard1 = panelIndex;
                savetrue += 1;
                break;
			case 5:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                sofa.overrideSprite = spritesArray[(panelIndex)];
            }
                curtain1 = panelIndex;
                savetrue += 1;
                break;
			case 6:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                shelf.overrideSprite = spritesArray[(panelIndex)];
            }
                wallpaper1 = panelIndex;
                savetrue += 1;
                break;
			case 7:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                carpet3.overrideSprite = spritesArray[(panelIndex)];
            }
                centerPiec1 = panelIndex;
                savetrue += 1;
                break;
			case 8:
            if (PlayerPrefs.GetInt("Selectlevel") == 3)
            {
                table23.overrideSprite = spritesArray[(panelIndex)];
            }
                carpet1 = panelIndex;
                savetrue += 1;
                break;
			case 9:
            // Unlike the other categories, lamp3 is updated whatever the selected level is.
            lamp3.overrideSprite = spritesArray[(panelIndex)];
            lamp1 = panelIndex;
            savetrue += 1;
            // This case always plays a voice-over, and ControlVoiceOvers below may play a second
            // one.
            source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
            break;
            default:
			print (panelIndex + "Button couldn't set the image...");
			break;
				}
        // Runs after every pick, including the default case.
        ControlVoiceOvers();

    }

    private void ControlVoiceOvers()
    {
        // Random.Range with int bounds excludes the maximum, so each draw below picks index 1 or
        // 2, meaning value 2 or 3.
        int[] numbers1 = { 1, 2, 3 };
        int[] numbers2 = { 1, 2, 3 };

        // The two draws match when both pick the same index, for example 1 and 1 giving 2 and 2,
        // so a voice-over plays on about half of the picks.
        if (numbers1[Random.Range(1, 3)] == numbers2[Random.Range(1, 3)])
        {
            source.PlayOneShot(voiceOvers[Random.Range(0, voiceOvers.Length)]);
        }
    }


    //For Pause and Resume
    public void OnPause()
    {
        // Shows an interstitial ad through the ad SDK singleton; the rest of the method only swaps
        // UI visibility and does not stop game time.
        ConsoliAds.Instance.ShowInterstitial(1);
        pause.gameObject.SetActive (false);
		resume.gameObject.SetActive (true);
		pausePanel.gameObject.SetActive (true);
		Panel.gameObject.SetActive (false);
	}

	/// <summary>
	/// Reverses OnPause, showing the pause button and decoration panel again and hiding the resume
	/// button and pause panel.
	/// </summary>
	public void OnResume()
	{
		pause.gameObject.SetActive (true);
		resume.gameObject.SetActive (false);

		pausePanel.gameObject.SetActive (false);
		Panel.gameObject.SetActive (true);
	}

    /// <summary>
    /// Each field still at 0 is refilled from the string saved under "key" plus "finalindex";
    /// fields already nonzero are kept, and a saved 0 leaves the field at 0.
    /// </summary>
    public void OnStartGallery()
    {
        if (clock1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                // Each category below re-reads and re-splits the same stored string and keeps only
                // the token it needs.
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                // After splitting, even-position tokens are names and odd-position tokens are
                // numbers. savedSpriteIndex[0] is the level, savedSpriteIndex[1] to
                // savedSpriteIndex[10] are Clock through lamp, and savedSpriteIndex[11] is lamp1.
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // For "LevelNo=3 Clock=2 BookShelf=0", the numbers are 3, 2 and 0, so index 1
                // gives clock1 = 2; a stored string with fewer tokens makes this index throw.
                clock1 = int.Parse(savedSpriteIndex[1]);
            }

        }

        if (bookshelf1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 2 is the BookShelf value, the second category after the level number.
                bookshelf1 = int.Parse(savedSpriteIndex[2]);
            }

        }

        if (sidetable1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 3 is the SideTable value; each category reads the position
                // TakeScreenShotButton wrote it at.
                sidetable1 = int.Parse(savedSpriteIndex[3]);
            }

        }

        if (bed1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 4 is the Bed value.
                bed1 = int.Parse(savedSpriteIndex[4]);
            }

        }

        if (cupboard1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 5 is the CupBoard value.
                cupboard1 = int.Parse(savedSpriteIndex[5]);
            }

        }

        if (curtain1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 6 is the Curtain value.
                curtain1 = int.Parse(savedSpriteIndex[6]);
            }

        }

        if (wallpaper1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 7 is the WallPaper value.
                wallpaper1 = int.Parse(savedSpriteIndex[7]);
            }

        }

        if (centerPiec1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 8 is the CenterPiece value.
                centerPiec1 = int.Parse(savedSpriteIndex[8]);
            }

        }

        if (carpet1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 9 is the Carpet value.
                carpet1 = int.Parse(savedSpriteIndex[9]);
            }
        }
        if (lamp1 == 0)
        {
            if (!SettingEnvoirement.comeFromLevelSelection)
            {
                string value = PlayerPrefs.GetString("key" + PlayerPrefs.GetInt("finalindex"));
                Debug.Log(value);
                string[] values = value.Split(new[] { "=", " " }, System.StringSplitOptions.None);
                List<string> savedObjectName = new List<string>();
                List<string> savedSpriteIndex = new List<string>();
                bool isName = true;
                int indexO = 0;
                int indexE = 0;
                for (int i = 0; i < values.Length; i++)
                {

                    if (isName)
                    {
                        isName = false;
                        savedObjectName.Add(values[i]);
                        indexO++;
                        continue;
                    }
                    else
                    {
                        isName = true;
                        savedSpriteIndex.Add(values[i]);
                        indexE++;
                    }
                }
                // Index 10 is the first lamp value; the repeated lamp1 token at index 11 is not
                // read.
                lamp1 = int.Parse(savedSpriteIndex[10]);
            }
        }
	}


}
