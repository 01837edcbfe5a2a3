// Each test starts from cleared settings and flags, with no screenshots, and reads what the game prints.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The settings, static flags, scene request and timers are shared by all tests, so each test
/// resets them first, and tests run one at a time.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        SettingEnvoirement.comeFromLevelSelection = false;
        GalleryStart.comeFromGallery = false;
        SceneManager.Requested = null;
        Time.CancelPending();
        // Deletes earlier screenshots so the gallery only shows designs saved by this test.
        foreach (var file in Directory.GetFiles(Application.persistentDataPath))
            File.Delete(file);
        // Everything printed from here on is captured, so tests can search for sound, ad and
        // animation lines.
        Console.SetOut(Output);
    }

    public void Dispose() { Console.SetOut(console); }

    protected static Player Level(int level)
    {
        var player = new Player();
        // Starts at the menu and clicks LoadLevel, so the level opens as it does after level
        // selection.
        player.Click("LoadLevel " + level);
        return player;
    }

    protected static void Pick(Player player, int slot, int variant)
    {
        // Choosing a slot fills the panel with its variants; the second click puts one variant
        // into the room.
        player.Click("SetToPanel " + slot);
        player.Click("SetFromPanel " + variant);
    }

    protected static string Shown(Image image) { return (image.overrideSprite ?? image.sprite).name; }

    protected static string Screenshot(int n) { return Path.Combine(Application.persistentDataPath, "screenshotmygame" + n + ".png"); }
}
