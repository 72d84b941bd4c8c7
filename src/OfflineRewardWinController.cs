/*
 * Holds the exp, gold and elapsed time of an offline reward for OfflineRewardWinMono to display,
 * at the top UI level. The fields are set from outside before the window opens. UIDestroyCallback
 * zeroes them while releasing the mono, and GoBack closes the window and then resumes the guide on
 * the main window.
 */
using UnityEngine;
using System;
using UI.Controller;
using UI.Manager;

public class OfflineRewardWinController : ControllerBase
{

    OfflineRewardWinMono monoComponent = null;

    public UInt64 Exp = 0;
    public UInt64 Gold = 0;
    public int time = 0;

    public OfflineRewardWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP;
        prefabsPath = new string[] { "UI/OfflineReward/OfflineRewardWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<OfflineRewardWinMono>();

    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
            // The reward values are reset only when a mono existed.
            Exp = 0;
            Gold = 0;
            time = 0;
        }
    }

    void OnDestroy()
    {

    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
        if (GameFightMgr.GetGuideMgr() != null)
        {
            GameFightMgr.GetGuideMgr().ShowOpenGuide();
            GameFightMgr.GetGuideMgr().EnterGuide(EnumDef.UINames.MainWin);
        }
    }
}
