/*
 * Opens a window at NORMAL level from one prefab, under the name given to the constructor.
 * Creating it attaches an AchieveRewardMono to the window object, destroying it runs that
 * component's teardown first, and GoBack closes it through UIManager by name.
 */
using UI.Controller;
using GameSystem;

public class AchieveRewardController : ControllerBase
{

    private AchieveRewardMono monoComponent;

    public AchieveRewardController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.NORMAL;
        this.prefabsPath = new string[] { "UI/Login/LoginWin.prefab" };
    }

    private void OnUpdateWin()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        this.monoComponent = this.winObject.AddComponent<AchieveRewardMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            // Teardown runs before the reference is cleared, so OnUpdateWin after destruction does
            // nothing.
            this.monoComponent.DestoryCallBack();
            this.monoComponent = null;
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
