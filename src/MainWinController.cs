/*
 * Controller for the main window. On creation it creates the skill window and then attaches
 * MainWinMono. It forwards top-bar refreshes to that component, and on destroy it stops the
 * component's timer and drops the reference.
 */
using UI.Controller;

class MainWinController : ControllerBase
{
    public MainWinMono monoComponent;

    public MainWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[] { "UI/MainWin/MainWin.prefab" };
    }

    public void UpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateTopWin();
        }
    }

    protected override void UICreateCallback()
    {
        UtilTools.CreateSkillWin();
        monoComponent = winObject.AddComponent<MainWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.closeTimer();
            monoComponent = null;
        }
    }

    public void UpdateActivityRed()
    {
        // Returns early when no window has been created.
        if (winObject == null) return;
        monoComponent.UpdateActiviyRed();
    }
}
