// The rules that the jobs rest on: the saved record's round trip, the save counters, the fifth
// pick, the inputs that change nothing, the toggles' cycle and a level opened with no levelNum.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test opens the game through a Player, presses named buttons with Click and then checks
/// fields on the scene's controllers, the saved PlayerPrefs entries, the screenshot files or the
/// captured Output. Images and Indexes turn a controller into arrays, so that the state before a
/// save and after reopening it can be compared element by element. The save tests follow one order:
/// pick, TakeScreenShotButton, LoadGallery, then OpenDesign with the gallery index.
/// </summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Level three gets ten slots and the others nine. Slot picks cycle through 1 to 5 by slot % 5
    /// + 1, so slot 7 gets 3.
    /// </summary>
    [Theory]
    [InlineData(1, 9)]
    [InlineData(2, 9)]
    [InlineData(3, 10)]
    [InlineData(4, 9)]
    public void ASavedDesignIsRestoredSlotBySlot(int level, int slots)
    {
        var player = Level(level);
        var images = Images(player.Find<LevelsController>(), level);
        for (int slot = 0; slot < slots; slot++)
            Pick(player, slot, slot % 5 + 1);
        // The sprites are captured before saving, because reopening the design rebuilds the level
        // and the comparison must use the values from before the save.
        var picked = images.Take(slots).Select(Shown).ToArray();
        var indexes = Indexes(player.Find<GamePlayController>());
        player.Click("TakeScreenShotButton");
        player.Click("LoadGallery");

        player.Click("OpenDesign 0");

        var restored = player.Find<LevelsController>();
        Assert.Equal(picked, Images(restored, level).Take(slots).Select(Shown));
        // In level one, slot 9 is past the picked range and is expected to show the window sprite
        // after the restore.
        if (level == 1)
            Assert.Same(restored.window, restored.L_One_Images[9].overrideSprite);
        Assert.Equal(indexes, Indexes(player.Find<GamePlayController>()));
    }

    [Fact]
    public void ASavedZeroRestoresTheDefaultSprite()
    {
        var player = Level(2);
        Pick(player, 1, 0);
        // A pick of 0 shows entry 0 of the panel now, but after the reopen the slot is expected to
        // hold the level's default sprite instead.
        Assert.Equal("level_TwoButtonTwo_Panel[0]", Shown(player.Find<GamePlayController>().floor));
        player.Click("TakeScreenShotButton");
        player.Click("LoadGallery");

        player.Click("OpenDesign 0");

        var levels = player.Find<LevelsController>();
        Assert.Same(levels.LevelTwoDefaultSprite[1], player.Find<GamePlayController>().floor.overrideSprite);
    }

    [Fact]
    public void TheSaveButtonAppearsAtTheFifthPick()
    {
        var player = Level(1);
        var play = player.Find<GamePlayController>();
        player.Click("SetToPanel 2");
        // Panel 2 takes four picks without showing the save button, and the fifth pick shows it.
        for (int pick = 1; pick <= 4; pick++)
            player.Click("SetFromPanel " + pick);
        Assert.False(play.svebtn.activeSelf);

        player.Click("SetFromPanel 5");
        Assert.True(play.svebtn.activeSelf);
    }

    [Fact]
    public void NewSavesTakeTheNextKeysAndAResaveKeepsTheCounter()
    {
        var player = Level(2);
        Pick(player, 0, 1);
        player.Click("TakeScreenShotButton");
        player = Level(1);
        Pick(player, 0, 2);
        player.Click("TakeScreenShotButton");
        // Keys follow the order of saving, not the level number, and each value begins with its
        // level number and the picked clock index.
        Assert.StartsWith("LevelNo=2 Clock=1 ", PlayerPrefs.GetString("key0"));
        Assert.StartsWith("LevelNo=1 Clock=2 ", PlayerPrefs.GetString("key1"));
        Assert.True(File.Exists(Screenshot(0)) && File.Exists(Screenshot(1)));

        player.Click("LoadGallery");
        player.Click("OpenDesign 0");
        // Reopening key0 and saving again replaces key0 in place, so both counters stay at 2.
        Pick(player, 0, 3);
        player.Click("TakeScreenShotButton");

        Assert.StartsWith("LevelNo=2 Clock=3 ", PlayerPrefs.GetString("key0"));
        Assert.StartsWith("LevelNo=1 Clock=2 ", PlayerPrefs.GetString("key1"));
        Assert.Equal(2, PlayerPrefs.GetInt("keyincrease"));
        Assert.Equal(2, PlayerPrefs.GetInt("screen"));
    }

    [Fact]
    public void InputsOutsideTheirRangeChangeNothing()
    {
        var player = new Player();
        var menu = player.Find<MainMenuController>();
        player.Click("On_Click_SpriteChange 2");
        Assert.Null(menu.image.overrideSprite);

        player.Click("LoadLevel 2");
        var play = player.Find<GamePlayController>();
        var levels = player.Find<LevelsController>();
        var shown = Images(levels, 2).Select(Shown).ToArray();
        // Panel 12 is out of range, so the following pick changes no sprite, leaves savetrue at 0
        // and logs the message checked below.
        player.Click("SetToPanel 12");
        player.Click("SetFromPanel 1");
        Assert.Equal(shown, Images(levels, 2).Select(Shown));
        Assert.Equal(0, play.savetrue);
        Assert.Contains("1Button couldn't set the image...", Output.ToString());

        levels.LTwoobject.SetActive(false);
        // Input 5 matches no level and leaves all four level objects inactive.
        levels.CheckLevelInput(5);
        Assert.False(levels.LOneobject.activeSelf || levels.LTwoobject.activeSelf || levels.LThreeobject.activeSelf || levels.LFourobject.activeSelf);
    }

    [Fact]
    public void TheDetailToggleCyclesEveryTwoClicks()
    {
        var player = Level(3);
        var levels = player.Find<LevelsController>();
        // The clicks run only when Assert.Equal enumerates this lazy sequence, one click per
        // element.
        var shown = Enumerable.Range(0, 3).Select(_ =>
        {
            player.Click("onclickdetailthree");
            return levels.scrollevel3.activeSelf;
        });
        Assert.Equal(new[] { true, false, true }, shown);
    }

    [Fact]
    public void ALevelOpenedWithNoLevelNumStopsWithAFormatException()
    {
        var player = new Player();
        // The level opens without a levelNum, so parsing fails and level two stays hidden.
        player.Click("LoadByIndex 2");

        Assert.Contains("FormatException", Output.ToString());
        var levels = player.Find<LevelsController>();
        Assert.False(levels.LTwoobject.activeSelf);
    }

    static UnityEngine.UI.Image[] Images(LevelsController levels, int level)
    {
        // Levels 1 to 4 map to positions 0 to 3. Any other level throws.
        return new[] { levels.L_One_Images, levels.L_Two_Images, levels.L_Three_Images, levels.L_Four_Images }[level - 1];
    }

    static int[] Indexes(GamePlayController play)
    {
        // This fixed order of the ten indexes lets two calls be compared element by element.
        return new[] { play.clock1, play.bookshelf1, play.sidetable1, play.bed1, play.cupboard1, play.curtain1, play.wallpaper1, play.centerPiec1, play.carpet1, play.lamp1 };
    }
}
