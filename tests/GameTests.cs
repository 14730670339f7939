/*
 * Drives the console host through scene loads and typed commands, then checks the printed lines,
 * the saved preferences and the static game state. The tests share the stub's static scene, the
 * static output writer and the prefs file in the working directory, so parallel runs are turned
 * off and each test deletes the file first. start acts as a fresh launch: it redirects console
 * output, removes the previous launch's sound object and clears its static instance before loading
 * the first scene.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using EVTETOR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// A new writer is made on each launch, and later Program.command calls keep writing to it, so
    /// a test can read everything printed since its last start.
    /// </summary>
    static StringWriter output;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test begins with no saved preferences.
    /// </summary>
    public GameTests()
    {
        File.Delete("PlayerPrefs.json");
    }

    /// <summary>
    /// A new launch of the player: the last launch's sound object is gone, then the commands are typed.
    /// </summary>
    static string start(params string[] commands)
    {
        output = new StringWriter();
        System.Console.SetOut(output);
        SingletonSound old = GameObject.FindObjectOfType<SingletonSound>();
        if (old != null)
            Object.Destroy(old.gameObject);
        // Clears the private static field by reflection, so no reference to the destroyed sound
        // object carries into the next launch.
        typeof(SingletonSound).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Program.start();
        foreach (string command in commands)
            Program.command(command);
        return output.ToString();
    }

    [Fact]
    public void startScreenWritesDefaultsOnFirstRunAndKeepsSavedLevel()
    {
        // Nothing is saved yet, so levelmax reads 0, yet the start screen shows Level 1 and writes
        // the music preference as 1.
        Assert.Equal(0, DataGame.getI_PlayPref(DataGame.levelmax));
        string first = start();
        Assert.Contains("LevelText: Level 1\nPlaying music (loop) at volume 1\n", first);
        Assert.Equal(1, DataGame.getI_PlayPref(DataGame.music));
        DataGame.setI_PlayPref(DataGame.levelmax, 7);
        Assert.Contains("LevelText: Level 7", start());
    }

    [Fact]
    public void playLoadsPlaySceneKeepingTheSoundObjectAndRestartsMusic()
    {
        start();
        SingletonSound sound = SingletonSound.instance;
        Program.command("play");
        string played = output.ToString();
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Utils.gamerun);
        Assert.Same(sound, GameObject.FindObjectOfType<SingletonSound>());
        Assert.Contains("Playing click at volume 1\nScene MainPlayScene loaded\n", played);
        Assert.EndsWith("Stopped music\nPlaying music (loop) at volume 1\n", played);
    }

    [Fact]
    public void winShowsLevelWonRaisesLevelUpToMaxlevelAndShowsAds()
    {
        Assert.Contains("PanelWin open = 0\nWinText: Level 1\nStopped music\nInterstitial shown", start("play", "win"));
        Assert.False(Utils.gamerun);
        Assert.Equal(2, DataGame.getI_PlayPref(DataGame.levelmax));
        // At the last level, another win leaves levelmax unchanged, but each win still shows an
        // ad, which makes two in total.
        DataGame.setI_PlayPref(DataGame.levelmax, Constrains.maxlevel);
        Program.command("win");
        Assert.Equal(Constrains.maxlevel, DataGame.getI_PlayPref(DataGame.levelmax));
        Assert.Equal(2, Regex.Matches(output.ToString(), "Interstitial shown").Count);
    }

    [Fact]
    public void loseShowsLevelPlaysLoseSoundAndKeepsProgress()
    {
        Assert.Contains("PanelLose open = 0\nLoseText: Level 1\nPlaying lose at volume 1\nStopped music\nInterstitial shown", start("play", "lose"));
        Assert.Equal(1, DataGame.getI_PlayPref(DataGame.levelmax));
    }

    [Fact]
    public void restartNextAndMenuReloadTheirScenes()
    {
        start("play", "lose", "restart");
        Assert.True(Utils.gamerun);
        Assert.Null(GameObject.FindObjectOfType<PanelShow>());
        Program.command("win");
        Program.command("next");
        Assert.True(Utils.gamerun);
        Assert.Null(GameObject.FindObjectOfType<PanelShow>());
        Program.command("menu");
        Assert.Equal(0, Application.loadedLevel);
        // The background is random, so the expected sprite name is read from the scene; Level 2
        // comes from the earlier win, which saved levelmax as 2.
        Assert.EndsWith("Playing click at volume 1\nScene GameLevel loaded\nBackground shows " + GameObject.FindObjectOfType<Image>().sprite.name + "\nLevelText: Level 2\nPlaying music (loop) at volume 1\n", output.ToString());
    }

    [Fact]
    public void ballEffectIsInstantiatedAtItsPosition()
    {
        Assert.EndsWith("Instantiated DestroyBall at (1, 2.5, -3)\n", start("play", "ball 1 2.5 -3"));
    }

    [Fact]
    public void backgroundIsChosenFromEverySprite()
    {
        HashSet<string> shown = new HashSet<string>();
        // Each launch rebuilds the background, which picks again; the test passes once all three
        // sprite names have appeared within 40 launches.
        for (int i = 0; i < 40; i++)
        {
            start();
            shown.Add(GameObject.FindObjectOfType<Image>().sprite.name);
        }
        Assert.Equal(3, shown.Count);
    }

    [Fact]
    public void hideClosesTheOpenPanel()
    {
        // The stub's Animator prints only while its object is active, so this line shows the panel
        // was still active when hiding set the value 1.
        Assert.EndsWith("PanelLose open = 1\n", start("play", "lose", "hide"));
    }

    [Fact]
    public void stopAllMusicStopsTheMusicAndSoundPrefZeroMutesIt()
    {
        Assert.EndsWith("Stopped music\n", start("stop"));
        DataGame.setI_PlayPref(DataGame.sound, 0);
        Assert.Contains("Playing music (loop) at volume 0", start());
    }

    [Fact]
    public void floatAndStringPrefsAreSavedAndUnsetOnesAreEmpty()
    {
        // Values pass through the JSON prefs file as invariant-culture strings, so 1.5 and the
        // quoted text come back unchanged; unset keys give 0 and the empty string.
        DataGame.setF_PlayPref("speed", 1.5f);
        DataGame.setS_PlayPref("name", "ball \"one\"");
        Assert.Equal(1.5f, DataGame.getF_PlayPref("speed"));
        Assert.Equal("ball \"one\"", DataGame.getS_PlayPref("name"));
        Assert.Equal(0f, DataGame.getF_PlayPref("unset"));
        Assert.Equal("", DataGame.getS_PlayPref("unset"));
    }
}
