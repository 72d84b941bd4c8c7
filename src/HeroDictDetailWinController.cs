/*
 * Opens the hero dictionary detail window at HIGHT level from its prefab. Creation attaches
 * HeroDictDetailWinMono and hides the bottom bar; destruction shows the bar again and runs the
 * component's DestoryCallBack before dropping it. SelectHero and IsFormation are public state kept
 * alongside the window.
 */
using UI.Controller;

public class HeroDictDetailWinController : UI.Controller.ControllerBase
{
    private HeroDictDetailWinMono monoComponent;
    public HeroData.HeroCell SelectHero;

    public bool IsFormation;
    

    public HeroDictDetailWinController(string uiName)
    {
        sName = uiName;
        ELevel = UI.Controller.UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Hero/HeroDictDetailWin.prefab" };
    }

    private void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<HeroDictDetailWinMono>();
        UtilTools.HideButtomWin(true);
    }

    protected override void UIDestroyCallback()
    {
        UtilTools.HideButtomWin(false);
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    {
        // Clears both public fields back to their defaults.
        IsFormation = false;
        SelectHero = null;
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName, false);
    }
}
