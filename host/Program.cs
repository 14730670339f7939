// Plays the Unity player's part: the build's two scenes, then typed commands sent to the handlers a button or the game would call.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EVTETOR;

public static class Program
{
    /// <summary>
    /// Printed at launch and again for any line that matches no command or whose target object is
    /// absent, so it also serves as the error reply.
    /// </summary>
    const string commands = "commands: play, win, lose, restart, next, menu, hide, ball X Y Z, stop";

    public static void Main()
    {
        start();
        Console.WriteLine(commands);
        string line;
        // Reads until standard input ends and ReadLine gives null; an empty line is still passed
        // on and answered with the command list.
        while ((line = Console.ReadLine()) != null)
            command(line);
    }

    public static void start()
    {
        // The list position is the level index, so GameLevel is 0 and MainPlayScene is 1, and
        // LoadLevelAsync(0) opens the start screen; reordering the list changes which scene each
        // index loads.
        Application.levels = new List<(string name, Action create)> { ("GameLevel", createGameLevel), ("MainPlayScene", createMainPlayScene) };
        Application.LoadLevelAsync(0);
    }

    /// <summary>
    /// Both scenes call this, so each scene load builds a new sound object and background; the clip
    /// names music, click and lose are the ones that appear in the printed output.
    /// </summary>
    static void createSoundAndBackground()
    {
        SingletonSound sound = new GameObject("Sound").AddComponent<SingletonSound>();
        sound.lstClip = new AudioClip[] { new AudioClip { name = "music" }, new AudioClip { name = "click" }, new AudioClip { name = "lose" } };
        sound.numberMaxMusicBackground = 1;
        GameObject background = new GameObject("Background");
        background.AddComponent<Image>();
        background.AddComponent<BackgroundRandom>().lstSpriteBackground = new Sprite[] { new Sprite { name = "background1" }, new Sprite { name = "background2" }, new Sprite { name = "background3" } };
    }

    static void createGameLevel()
    {
        createSoundAndBackground();
        new GameObject("UIGameStart").AddComponent<UIGameStart>().text_level = new GameObject("LevelText").AddComponent<Text>();
    }

    static void createMainPlayScene()
    {
        createSoundAndBackground();
        UIGamePlay uiGamePlay = new GameObject("UIGamePlay").AddComponent<UIGamePlay>();
        uiGamePlay.panelWin = createPanel("PanelWin");
        uiGamePlay.panelLose = createPanel("PanelLose");
        uiGamePlay.txtLevelwin = new GameObject("WinText").AddComponent<Text>();
        uiGamePlay.txtLevelLose = new GameObject("LoseText").AddComponent<Text>();
        GameObject game = new GameObject("GameManager");
        game.AddComponent<GameManager>();
        MyGameManager myGameManager = game.AddComponent<MyGameManager>();
        myGameManager.uiGamePlay = uiGamePlay;
        myGameManager.prefabsDestroyBall = new GameObject("DestroyBall");
    }

    static PanelShow createPanel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.AddComponent<Animator>();
        // The panel starts inactive, which hides it from FindObjectOfType, so hide finds nothing
        // until a win or a lose has opened a panel.
        panel.SetActive(false);
        return panel.AddComponent<PanelShow>();
    }

    public static void command(string line)
    {
        // RemoveEmptyEntries ignores repeated spaces, and an empty or all-space line gives no
        // words, so the name is "".
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string name = words.Length > 0 ? words[0] : "";
        // These are looked up on every line because each scene load replaces the objects; a lookup
        // gives null when its object is absent or inactive.
        UIGameStart uiGameStart = GameObject.FindObjectOfType<UIGameStart>();
        UIGamePlay uiGamePlay = GameObject.FindObjectOfType<UIGamePlay>();
        MyGameManager myGameManager = GameObject.FindObjectOfType<MyGameManager>();
        PanelShow openPanel = GameObject.FindObjectOfType<PanelShow>();
        SingletonSound sound = GameObject.FindObjectOfType<SingletonSound>();
        // Only ball fills these, and it needs exactly three numbers, each parsed with the current
        // culture: "ball 1 2.5 -3" gives Vector3(1, 2.5, -3), while a missing or unreadable number
        // prints the command list.
        float x = 0, y = 0, z = 0;
        // Each branch needs both its name and its target object, so a known name whose object is
        // missing falls through to the command list, just like an unknown name.
        if (name == "play" && uiGameStart != null)
            uiGameStart.button_play();
        else if (name == "win" && myGameManager != null)
            myGameManager.onWin();
        else if (name == "lose" && myGameManager != null)
            myGameManager.onLose();
        else if (name == "restart" && uiGamePlay != null)
            uiGamePlay.button_restart();
        else if (name == "next" && uiGamePlay != null)
            uiGamePlay.button_next();
        else if (name == "menu" && uiGamePlay != null)
            uiGamePlay.button_menu();
        else if (name == "hide" && openPanel != null)
            openPanel.hidePanel();
        else if (name == "ball" && myGameManager != null && words.Length == 4 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y) && float.TryParse(words[3], out z))
            myGameManager.showEffectDestroyBall(new Vector3(x, y, z));
        else if (name == "stop" && sound != null)
            sound.StopAllMusic();
        else
            Console.WriteLine(commands);
    }
}
