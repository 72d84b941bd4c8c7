/*
 * Owns the cleaning shop window. It names the prefab and UI level, attaches CleanShopWinMono when
 * the window object is created, and closes the window through UIManager by its stored name.
 */
using UnityEngine;

public class CleanShopWinController : UI.Controller.ControllerBase
{

    CleanShopWinMono monoComponent;

    public CleanShopWinController(string uiName)
        : base()
    {
        this.sName = uiName;
        this.ELevel = UI.Controller.UILevel.HIGHT;
        this.prefabsPath = new string[] { "UI/Home/CleanShopWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        this.monoComponent = this.winObject.AddComponent<CleanShopWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.DestoryCallBack();
            // Cleared so OnUpdateWin skips the refresh once the window is gone.
            this.monoComponent = null;
        }
    }

    void OnDestroy()
    { }

    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(this.sName);
    }
}
