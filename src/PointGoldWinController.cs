/*
 * Holds the request for the gold-buying window. NeedGold is the amount wanted, where 0 makes the
 * window show the default offer. BuyGoldSucess is called after a successful purchase, and both are
 * cleared when the window is destroyed.
 */
using UnityEngine;
using UI.Controller;
using UI.Manager;

public class PointGoldWinController : ControllerBase
{
    private PointGoldWinMono monoComponent = null;

    public ulong NeedGold = 0;
    public OnVoidDelegate BuyGoldSucess;

    public PointGoldWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/PointGold/PointGoldWin.prefab" };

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
        monoComponent = winObject.AddComponent<PointGoldWinMono>();

    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
            // Clearing the callback keeps a later opening from firing an earlier caller's success
            // handler.
            BuyGoldSucess = null;
            NeedGold = 0;
        }

    }

    void OnDestroy()
    {

    }

    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(sName);
    }
}
