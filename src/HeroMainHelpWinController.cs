using UI.Controller;

/// <summary>
/// Controller of the hero help page opened from the hero panel's help button.
/// </summary>
public class HeroMainHelpWinController : ControllerBase
{

    public HeroMainHelpWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Hero/HeroMainHelpWin.prefab" };
    }

    protected override void UICreateCallback()
    {
        winObject.AddComponent<HeroMainHelpWinMono>();
    }

    protected override void UIDestroyCallback()
    {
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
}
