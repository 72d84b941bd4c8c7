/*
 * Wraps the battle result window for the UI manager: the constructor registers its name, level and
 * prefab, and once the window object exists a NormalBattleWinMono is attached to it and kept in
 * monoComponent. Show, hide and debug calls do nothing while that component is absent, UpdateWin
 * checks winObject instead, and destroying the window stops the component's debug display and
 * drops the reference.
 */
using LitJson;
using UI.Controller;
using UnityEngine;

public class NormalBattleWinController : ControllerBase
{

    public NormalBattleWinMono monoComponent;

    public NormalBattleWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[] { "UI/Battle/NormalBattleWin.prefab" };
    }

    //隱藏勝利窗口
    public void HideWin()
    {
        if (monoComponent != null)
            monoComponent.gameObject.SetActive(false);
    }

    //顯示勝利窗口
    public void ShowWin()
    {
        if (monoComponent != null)
            monoComponent.gameObject.SetActive(true);
    }

    protected override void UICreateCallback()
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        monoComponent = winObject.AddComponent<NormalBattleWinMono>();
    }

    public void ShowDebug()
    {
        if (monoComponent != null)
            monoComponent.ShowDebug();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    /// <summary>
    /// 返回主界面
    /// </summary>
    public void toBack()
    {
        UIManager.DestroyWin(sName);
    }
    public void UpdateWin()
    {
        if (winObject == null)
            return;

        monoComponent.UpdateWin();
    }
}
