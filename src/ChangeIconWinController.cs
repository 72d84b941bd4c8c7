/*
 * Controller for the icon-picking window. The constructor sets the window's name, a high UI level
 * and its prefab path. UICreateCallback attaches ChangeIconWinMono to the created window object,
 * and UIDestroyCallback lets that mono clean up before dropping the reference.
 */
using UnityEngine;
using UI.Controller;
using UI.Manager;
using LitJson;

public class ChangeIconWinController : ControllerBase
{
    private ChangeIconWinMono monoComponent = null;

    public ChangeIconWinController(string uiName)
    {
        sName = uiName;
        ELevel = UI.Controller.UILevel.HIGHT;
        prefabsPath = new string[] { "UI/PlayerIcon/ChangeIconWin.prefab" };
    }

    /// <summary>
    /// Refreshes the icon list only while a mono exists, so before the window is created or after
    /// it is destroyed this call does nothing.
    /// </summary>
    void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }
    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<ChangeIconWinMono>();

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
        UI.Controller.UIManager.DestroyWin(sName);
    }
}
