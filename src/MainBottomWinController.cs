/*
 * Creates the bottom menu window at a high UI level and, once a MainBottomWinMono is attached,
 * forwards calls to it. MenuIndex, HideBar and ButtonType hold state that the destroy callback
 * resets to 0, false and "fight". ShowBoxRed forwards only while ButtonType is "fight", and
 * EnterMenu records the index only while the component exists.
 */
using System;
using UI.Controller;

class MainBottomWinController : ControllerBase
{
    public MainBottomWinMono monoComponent;
    public int MenuIndex = 0;
    public bool HideBar = false;
    public String ButtonType = "fight";
    public MainBottomWinController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.HIGHT;
        this.prefabsPath = new string[] { "UI/MainWin/BottomWin.prefab" };
    }

    protected override void UICreateCallback()
    {
        this.monoComponent = this.winObject.AddComponent<MainBottomWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.OnDestroyCall();
            this.monoComponent = null;
            // The reset happens only when a component exists, so a destroy before creation keeps
            // the earlier values.
            this.MenuIndex = 0;
            this.ButtonType = "fight";
            this.HideBar = false;
        }
    }

    public void ShowBoxRed(bool show)
    {
        if (this.monoComponent != null && this.ButtonType.Equals("fight"))
        {
            this.monoComponent.ShowBoxRed(show);
        }
    }

    public void HideWin(bool isHide)
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.gameObject.SetActive(!isHide);
        }
    }

    public void EnterMenu(int index)
    {
        if (this.monoComponent != null)
        {
            this.MenuIndex = index;
            this.monoComponent.EnterMenu(index);
        }
    }
    
}
