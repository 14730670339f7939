/*
 * Drives the play scene's UI. Start sets the shared Utils.gamerun flag and restarts the level
 * music. The win and lose panels clear that flag, stop the music and show the saved highest level.
 * Restart and next both reload the current scene, and menu loads the scene named "GameLevel".
 */
using UnityEngine;
using UnityEngine.UI;

namespace EVTETOR
{
    public class UIGamePlay : MonoBehaviour
    {
        public PanelShow panelWin;
        public PanelShow panelLose;
        public Text txtLevelwin;
        public Text txtLevelLose;

        void Start()
        {
            Utils.gamerun = true;
            // Stopping before playing restarts the looping track from its start, even if the start
            // screen left it playing.
            SingletonSound.instance.stopMusicGameLevel();
            SingletonSound.instance.playMusicGameLevel();
        }

        [ContextMenu("win game")]
        public void showPanelWin()
        {
            panelWin.showPanel();
            // MyGameManager.onWin calls this before it raises levelmax, so the panel shows the
            // level just won.
            txtLevelwin.text = "Level " + DataGame.getI_PlayPref(DataGame.levelmax);
            Utils.gamerun = false;
            SingletonSound.instance.stopMusicGameLevel();
        }

        public void showPanelLose()
        {
            panelLose.showPanel();
            // Lose does not change levelmax, so this shows the level being retried.
            txtLevelLose.text = "Level " + DataGame.getI_PlayPref(DataGame.levelmax);
            Utils.gamerun = false;
            SingletonSound.instance.playSoundLose();
            SingletonSound.instance.stopMusicGameLevel();
        }

        public void button_restart()
        {
            // The click is still heard during the load because the sound player persists across
            // scenes.
            SingletonSound.instance.playSoundClick();
            Application.LoadLevelAsync(Application.loadedLevel);
        }

        public void button_menu()
        {
            SingletonSound.instance.playSoundClick();
            Application.LoadLevelAsync("GameLevel");
        }

        public void button_next()
        {
            SingletonSound.instance.playSoundClick();
            Application.LoadLevelAsync(Application.loadedLevel);
        }
    }
}
