/*
 * Controller for the hero detail window. It hides the bottom window while open and shows it again
 * on destroy. SelectHero and IsFormation are public state kept for the window. When a window
 * component existed, destroying it also saves hero data and refreshes hero data and the top
 * window.
 */
using UI.Controller;

public class HeroDetailWinController : ControllerBase
{
    public HeroDetailWinMono monoComponent;
    public HeroData.HeroCell SelectHero;
    public bool IsFormation;

    public HeroDetailWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[1] { "UI/Hero/HeroDetailWin.prefab" };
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
        monoComponent = winObject.AddComponent<HeroDetailWinMono>();
		UtilTools.HideButtomWin(true);
    }

    protected override void UIDestroyCallback()
    {
		UtilTools.HideButtomWin(false);
        // The save and refresh steps run only when the component was created, so they run once for
        // each open window.
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;

			GameDataMgr.HERO_DATA_MGR.SaveData();
			UtilTools.UpdateHeroData();
			UIManager.GetControler<MainTopWinController>().UpdateWin();
        }
    }

    void OnDestroy()
    {
        IsFormation = false;
        SelectHero = null;
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
}
