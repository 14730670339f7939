/*
 * Handles the end of a round and the ball-destroy effect. onLose and onWin show the matching
 * result panel and then call AdmobControl.showInterstitial. onWin also raises the saved highest
 * level by one, up to Constrains.maxlevel.
 */
using UnityEngine;
using EVTETOR;

public class MyGameManager : MonoBehaviour
{
    public GameObject prefabsDestroyBall;
    public UIGamePlay uiGamePlay;
    void Start()
    {
    }
    public void showEffectDestroyBall(Vector3 pos)
    {
        // Spawns the effect at pos with no rotation; nothing here parents or removes it.
        Instantiate(prefabsDestroyBall, pos, Quaternion.identity);
    }

    public void onLose()
    {
        uiGamePlay.showPanelLose();
        AdmobControl.showInterstitial();
    }
    public void onWin()
    {
        // The panel is filled before the increment, so winning level 5 shows "Level 5" and saves
        // 6.
        uiGamePlay.showPanelWin();
        // Progress stops at maxlevel.
        if(DataGame.getI_PlayPref(DataGame.levelmax) < Constrains.maxlevel)
            DataGame.setI_PlayPref(DataGame.levelmax, DataGame.getI_PlayPref(DataGame.levelmax) + 1);
        AdmobControl.showInterstitial();
    }

}
