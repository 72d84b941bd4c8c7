using System.Collections.Generic;
using UI.Controller;

/// <summary>
/// Controller of the hero picker. Set before opening: SelectHeroCell (from the hero detail: a team
/// hero is swapped for a picked bench hero, a bench hero is put into a picked team slot), or
/// FormationList and Title (pick one of those heroes; HERO_FORMATION_SELECT carries its "dictID").
/// Closing clears them, so the next opening starts clean.
/// </summary>
public class HeroFormationWinController : ControllerBase
{
    public HeroData.HeroCell SelectHeroCell;
    public List<HeroData.HeroCell> FormationList;
    public string Title;

    public HeroFormationWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Hero/HeroFormationWin.prefab" };
    }

    protected override void UICreateCallback()
    {
        winObject.AddComponent<HeroFormationWinMono>();
        UtilTools.HideButtomWin(true);
    }

    protected override void UIDestroyCallback()
    {
        UtilTools.HideButtomWin(false);
        SelectHeroCell = null;
        FormationList = null;
        Title = null;
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
}
