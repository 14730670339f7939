/*
 * Runs the start screen: it ensures default saves exist, shows the saved level, starts the music,
 * and loads MainPlayScene when play is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using EVTETOR;

public class UIGameStart : MonoBehaviour
{
    public Text text_level;

    void Awake()
    {
        // Awake runs before Start, so the label in Start never reads an unset level key.
        DataGame.initKey();
    }

    void Start()
    {
        text_level.text = "Level " + DataGame.getI_PlayPref(DataGame.levelmax);
        SingletonSound.instance.playMusicGameLevel();
    }

    public void button_play()
    {
        SingletonSound.instance.playSoundClick();
        Application.LoadLevelAsync("MainPlayScene");
    }
}
