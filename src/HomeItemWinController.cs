/*
 * Controller for the home item window, a movable window at normal UI level. It attaches
 * HomeItemWinMono when the window object is created, lets it clean up on destroy, and closes the
 * window through UIManager by its stored name.
 */
using UnityEngine;

public class HomeItemWinController : UI.Controller.ControllerMoveBase
{
    private HomeItemWinMono monoComponent;

    public HomeItemWinController(string uiName)
        : base()
    {
        this.sName = uiName;
        this.ELevel = UI.Controller.UILevel.NORMAL;
        this.prefabsPath = new string[] { "UI/Home/HomeItemWin.prefab" };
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
        this.monoComponent = this.winObject.AddComponent<HomeItemWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.DestoryCallBack();
            // Cleared so that OnUpdateWin stops forwarding refreshes.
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
