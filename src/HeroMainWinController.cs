using UI.Controller;

/// <summary>
/// Controller of the hero panel (fight bar slot 1). Entering the panel loads the teams' intimacy
/// through the mono's EnterWin; RequestUpdate redraws the panel after a hero or a team changed.
/// Both do nothing while the mono is not attached.
/// </summary>
public class HeroMainWinController : ControllerMoveBase
{
    private HeroMainWinMono monoComponent;

    public HeroMainWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[] { "UI/Hero/HeroMainWin.prefab" };
    }

    public override void EnterMainWin()
    {
        base.EnterMainWin();
        if (monoComponent != null)
        {
            monoComponent.EnterWin();
        }
    }

    public void RequestUpdate()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<HeroMainWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }
}
