/*
 * Controller for the level-up popup: it registers the prefab and high layer and attaches
 * RiseLvMono on creation. It holds OldLevel and NewLevel for display. The mono reads the two
 * levels once during its setup, so they must be set before the window is created.
 */
using UnityEngine;
using UI.Controller;

public class RiseLvController : ControllerBase
{
    RiseLvMono monoComponent;
    /// <summary>
    /// Defaults of 0 and 10 are shown if nothing sets these fields.
    /// </summary>
    public int OldLevel = 0;
    public int NewLevel = 10;
    public RiseLvController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;;
        prefabsPath = new string[] { "UI/riseLevel/HeroRiseLvWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<RiseLvMono>();
    }

    protected override void UIDestroyCallback()
    {
        // The mono is released on destroy, so later OnUpdateWin calls do nothing.
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    { }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }

}
