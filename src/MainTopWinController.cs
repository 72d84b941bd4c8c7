/*
 * Controller for the top status bar. The constructor sets its name, high UI level and prefab.
 * UICreateCallback attaches MainTopWinMono, and the public methods forward refreshes to it, doing
 * nothing while no window exists.
 */
using UI.Controller;
using UnityEngine;

class MainTopWinController : ControllerBase
{
    public MainTopWinMono monoComponent;

    public MainTopWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/MainWin/TopWin.prefab" };
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<MainTopWinMono>();
    }

    public void UpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    public void ShowExp()
    {
        if (monoComponent != null)
        {
            monoComponent.ShowExpLabel();
        }
    }

    public void UpdateMoney()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateMoneyInfo();
        }
    }

    protected override void UIDestroyCallback()
    {

    }
}
