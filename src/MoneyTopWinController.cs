/*
 * Controls the top money bar window: it registers the prefab at HIGHT level, attaches a
 * MoneyTopWinMono when the window object is created, releases it on destroy and forwards refresh
 * calls to it.
 */
using UnityEngine;
using UI.Controller;
using MyExtensionMethod;

public class MoneyTopWinController : ControllerBase
{
    MoneyTopWinMono monoComponent;

    public MoneyTopWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/MoneyTopWin.prefab" };
    }

    /// <summary>
    /// Does nothing before the window is created or after it is destroyed.
    /// </summary>
    public void OnUpdateWin()
    {
        if (monoComponent != null)
        {

            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<MoneyTopWinMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
}
