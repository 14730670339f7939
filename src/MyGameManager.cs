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
        Instantiate(prefabsDestroyBall, pos, Quaternion.identity);
    }

    /// <summary>
    /// The ad is requested after the panel is shown, so the panel sits behind it.
    /// </summary>
    public void onLose()
    {
        uiGamePlay.showPanelLose();
        AdmobControl.showInterstitial();
    }
    public void onWin()
    {
        uiGamePlay.showPanelWin();
        // With maxlevel 1755 a stored 1755 still passes, so progress can reach 1756 at most.
        if(DataGame.getI_PlayPref(DataGame.levelmax) <= Constrains.maxlevel)
            DataGame.setI_PlayPref(DataGame.levelmax, DataGame.getI_PlayPref(DataGame.levelmax) + 1);
        AdmobControl.showInterstitial();
    }

}
