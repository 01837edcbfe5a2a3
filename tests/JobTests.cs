// One test for each job of the game, through the scenes as the player builds them.
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : GameTest
{
    [Fact]
    public void MenuMusicStartsAndControllMusicPausesAndResumesIt()
    {
        var player = new Player();
        var menu = player.Find<SettingEnvoirement>();
        // The menu's Start sets the music playing, and each ControllMusic click flips it, showing
        // mute while paused and unmute while playing.
        Assert.True(menu.source2.isPlaying);

        player.Click("ControllMusic");
        Assert.False(menu.source2.isPlaying);
        Assert.Same(menu.mute, menu.musicbtn.GetComponent<Image>().overrideSprite);

        player.Click("ControllMusic");
        Assert.True(menu.source2.isPlaying);
        Assert.Same(menu.unmute, menu.musicbtn.GetComponent<Image>().overrideSprite);
    }

    [Fact]
    public void SpriteChangeSetsTheMenuBackground()
    {
        var player = new Player();
        var menu = player.Find<MainMenuController>();

        player.Click("On_Click_SpriteChange 1");
        Assert.Same(menu.backgrounds[1], menu.image.overrideSprite);
        player.Click("On_Click_SpriteChange 0");
        Assert.Same(menu.backgrounds[0], menu.image.overrideSprite);
    }

    [Fact]
    public void SetEnvoirementStoresTheSettingThatTheLevelReads()
    {
        var player = new Player();
        player.Click("SetEnvoirement 2.5");
        // Clip names come from the field names Fill gave them, so this matches a one-shot of the
        // clip field named Click.
        Assert.Contains("plays once Click", Output.ToString());

        player.Click("LoadLevel 1");
        var levels = player.Find<LevelsController>();
        // mainButtonValue is private and read through reflection; it holds 2.5 after the scene
        // change.
        Assert.Equal(2.5f, typeof(LevelsController).GetField("mainButtonValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(levels));
    }

    [Fact]
    public void LoadLevelOpensTheLevelScene()
    {
        var player = new Player();
        var menu = player.Find<SettingEnvoirement>();

        player.Click("LoadLevel 2");

        // menu is the old scene's component, still readable after the level loads, so its loading
        // image can be checked after the switch.
        Assert.True(menu.loadingImage.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Selectlevel"));
        Assert.True(SettingEnvoirement.comeFromLevelSelection);
        Assert.Equal("Level2", player.SceneName);
    }

    [Fact]
    public void LoadByIndexOpensTheSceneAtThatIndex()
    {
        var player = new Player();
        // Build index 5 is the last entry of BuildScenes.
        player.Click("LoadByIndex 5");
        Assert.Equal("Gallery", player.SceneName);
    }

    [Fact]
    public void LoadMenuSceneGoesBackToTheMenu()
    {
        var player = new Player();
        player.Click("LoadByIndex 5");
        player.Click("LoadMenuScene");
        Assert.Equal("StartScene", player.SceneName);
    }

    [Fact]
    public void LevelFromSelectionShowsItsRoomAndButtons()
    {
        var player = Level(3);
        var levels = player.Find<LevelsController>();

        // Opened from selection with level 3: only room three shows, the level-three detail panel
        // replaces the general one, and each level-three button shows its button sprite.
        Assert.True(levels.LThreeobject.activeSelf);
        Assert.False(levels.LOneobject.activeSelf || levels.LTwoobject.activeSelf || levels.LFourobject.activeSelf);
        Assert.True(levels.detail3.activeSelf);
        Assert.False(levels.detailall.activeSelf);
        Assert.False(levels.SceneButtons.activeSelf);
        for (int i = 0; i < levels.l3MainButtons.Length; i++)
            Assert.Same(levels.level_ThreeButtonSprites[i], levels.l3MainButtons[i].GetComponent<Image>().overrideSprite);
        Assert.True(levels.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));

        // Built outside any scene, so these objects are only reached through the local variables;
        // CheckLevelInput is called directly and has to show its room.
        var older = new GameObject("older copies");
        var level2 = older.AddComponent<Level2Controller>();
        var level4 = older.AddComponent<Level4Controller>();
        level2.LTwoobject = new GameObject("LTwoobject");
        level4.LFourobject = new GameObject("LFourobject");
        level2.LTwoobject.SetActive(false);
        level4.LFourobject.SetActive(false);
        level2.CheckLevelInput(2);
        level4.CheckLevelInput(4);
        Assert.True(level2.LTwoobject.activeSelf && level4.LFourobject.activeSelf);
    }

    [Fact]
    public void ControlMusicPausesAndResumesTheLevelMusic()
    {
        var player = Level(1);
        var levels = player.Find<LevelsController>();

        player.Click("ControlMusic");
        Assert.False(levels.source.isPlaying);
        // In a level the button shows unmute while the music is paused, the reverse of the menu's
        // sprites.
        Assert.Same(levels.unmute, levels.musicbtn.GetComponent<Image>().overrideSprite);

        player.Click("ControlMusic");
        Assert.True(levels.source.isPlaying);
        Assert.Same(levels.mute, levels.musicbtn.GetComponent<Image>().overrideSprite);
    }

    [Fact]
    public void DetailToggleShowsThenHidesThePanel()
    {
        var player = Level(1);
        var levels = player.Find<LevelsController>();

        player.Click("onclickdetailall");
        Assert.True(levels.scrolllevel.activeSelf);
        player.Click("onclickdetailall");
        Assert.False(levels.scrolllevel.activeSelf);
    }

    [Fact]
    public void SetToPanelFillsThePanelWithTheItemsVariants()
    {
        var player = Level(2);
        var play = player.Find<GamePlayController>();

        // Choosing slot 3 twice leaves the panel filled with that item's variants, one per panel
        // button.
        player.Click("SetToPanel 3");
        player.Click("SetToPanel 3");

        for (int i = 0; i < play.panelbuttons.Length; i++)
        {
            Assert.True(play.panelbuttons[i].gameObject.activeSelf);
            Assert.Same(play.level_TwoButtonFour_Panel[i], play.panelbuttons[i].GetComponent<Image>().overrideSprite);
        }
        // Lowercase click is a different clip field from the menu's Click.
        Assert.Contains("plays once click", Output.ToString());
        // Two clicks on the same slot print only one animation line.
        Assert.Single(Output.ToString().Split('\n'), line => line.StartsWith("[animation]"));
    }

    [Fact]
    public void SetFromPanelPutsTheVariantInTheRoom()
    {
        var player = Level(2);
        var play = player.Find<GamePlayController>();

        Pick(player, 3, 2);

        Assert.Same(play.level_TwoButtonFour_Panel[2], play.fridge.overrideSprite);
        // In level 2, slot 3 changes the fridge Image and records the chosen variant in bed1.
        Assert.Equal(2, play.bed1);
        Assert.Contains("plays once spark", Output.ToString());
    }

    [Fact]
    public void PauseShowsAnAdAndThePausePanelAndResumeReversesIt()
    {
        var player = Level(1);
        var play = player.Find<GamePlayController>();

        player.Click("OnPause");
        // Pausing requests placement 1; the output is cleared next so the resume check sees only
        // what OnResume prints.
        Assert.Contains("interstitial requested, placement 1", Output.ToString());
        Assert.True(play.pausePanel.activeSelf && play.resume.gameObject.activeSelf);
        Assert.False(play.Panel.activeSelf || play.pause.gameObject.activeSelf);

        Output.GetStringBuilder().Clear();
        player.Click("OnResume");
        Assert.DoesNotContain("[ad]", Output.ToString());
        Assert.False(play.pausePanel.activeSelf || play.resume.gameObject.activeSelf);
        Assert.True(play.Panel.activeSelf && play.pause.gameObject.activeSelf);
    }

    [Fact]
    public void SavingANewDesignStoresTheRecordAndTheScreenshot()
    {
        var player = Level(2);
        var play = player.Find<GamePlayController>();
        Pick(player, 0, 5);
        Pick(player, 3, 2);

        player.Click("TakeScreenShotButton");

        Assert.All(play.AllItems, item => Assert.False(item.activeSelf));
        // Slot 0 with variant 5 is saved as Clock=5 and slot 3 with variant 2 as Bed=2; every
        // other item stays 0, and the first design is stored under key0.
        Assert.Equal("LevelNo=2 Clock=5 BookShelf=0 SideTable=0 Bed=2 CupBoard=0 Curtain=0 WallPaper=0 CenterPiece=0 Carpet=0 lamp=0 lamp1=0",
            PlayerPrefs.GetString("key0"));
        Assert.Equal(1, PlayerPrefs.GetInt("keyincrease"));
        Assert.True(File.Exists(Screenshot(0)));
        Assert.Equal(1, PlayerPrefs.GetInt("screen"));
        Assert.True(play.succesPanel.activeSelf);
    }

    [Fact]
    public void LoadGalleryShowsAnAdAndOpensTheGallery()
    {
        var player = Level(1);
        player.Click("LoadGallery");

        Assert.Contains("interstitial requested, placement 2", Output.ToString());
        Assert.False(SettingEnvoirement.comeFromLevelSelection);
        Assert.Equal("Gallery", player.SceneName);
    }

    [Fact]
    public void GalleryShowsTheScreenshotOfEachSavedDesign()
    {
        var player = Level(4);
        // Saved with no picks; only one design exists, so the second gallery Image stays inactive.
        player.Click("TakeScreenShotButton");
        player.Click("LoadGallery");

        var gallery = player.Find<GalleryStart>();
        Assert.True(gallery.galleryImages[0].gameObject.activeSelf);
        Assert.Equal("screenshotmygame0.png", gallery.galleryImages[0].sprite.name);
        Assert.False(gallery.galleryImages[1].gameObject.activeSelf);
    }

    [Fact]
    public void OpenDesignRestoresTheSavedDesign()
    {
        var player = Level(2);
        Pick(player, 0, 5);
        Pick(player, 3, 2);
        player.Click("TakeScreenShotButton");
        player.Click("LoadGallery");

        // key0 starts with "LevelNo=2", so OpenDesign opens Level2 and restores Clock=5 and Bed=2
        // onto the wall and fridge, while the floor keeps its default.
        player.Click("OpenDesign 0");

        Assert.Equal("Level2", player.SceneName);
        var levels = player.Find<LevelsController>();
        var play = player.Find<GamePlayController>();
        Assert.True(levels.LTwoobject.activeSelf);
        Assert.Equal("level_TwoButtonOne_Panel[5]", Shown(play.wall));
        Assert.Equal("level_TwoButtonFour_Panel[2]", Shown(play.fridge));
        Assert.Equal("LevelTwoDefaultSprite[1]", Shown(play.floor));
        // Every panel button is tagged for level 2 after the reopen.
        Assert.All(levels.Panelsbtn, button => Assert.Equal("level2", button.tag));
        Assert.Same(levels.level_TwoButtonSprites[0], levels.levelMainButtons[0].GetComponent<Image>().overrideSprite);
        Assert.Equal((5, 2), (play.clock1, play.bed1));
        Assert.True(play.svebtn.activeSelf);
    }

    [Fact]
    public void SavingAReopenedDesignOverwritesItAndGoesBackToTheGallery()
    {
        var player = Level(2);
        Pick(player, 3, 2);
        player.Click("TakeScreenShotButton");
        player.Click("LoadGallery");
        player.Click("OpenDesign 0");
        // Deleting the screenshot means the check at the end proves the second save wrote it
        // again.
        File.Delete(Screenshot(0));

        Pick(player, 0, 1);
        player.Click("TakeScreenShotButton");

        // Saving a reopened design returns to the gallery and rewrites key0 with Clock=1 while
        // Bed=2 is kept, instead of adding a new record.
        Assert.Equal("Gallery", player.SceneName);
        Assert.StartsWith("LevelNo=2 Clock=1 BookShelf=0 SideTable=0 Bed=2 ", PlayerPrefs.GetString("key0"));
        Assert.True(File.Exists(Screenshot(0)));
    }
}
