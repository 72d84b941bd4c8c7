/*
 * Controller for the recharge window: it sets the prefab and high layer, attaches RechargeWinMono
 * on creation, and releases it on destroy. It derives from ControllerMoveBase, and the mono
 * assigns MoveContainer during its setup. GoBack closes the window by its name.
 */
using UnityEngine;
using UI.Controller;

public class RechargeWinController : ControllerMoveBase
{
    RechargeWinMono monoComponent;

    public RechargeWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;;
        prefabsPath = new string[] { "UI/Recharge/RechargeWin.prefab" };
    }

    void OnUpdateWin()
    {
        // UpdateWin is forwarded only while a mono is attached.
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<RechargeWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    { }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }

}
