/*
 * Controller for the sweep purchase window. It loads its prefab at high UI level, attaches
 * LevelCardSweepMono on creation, calls its cleanup on destroy, and closes itself through GoBack.
 */
using UnityEngine;

using UI.Controller;


public class LevelCardSweepController : ControllerBase
{
    LevelCardSweepMono monoComponent;

    public LevelCardSweepController( string uiName )
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new[] { PrefabLoadStr.WPath + "LevelCard/LevelSweepWin.prefab" };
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
        monoComponent = winObject.AddComponent<LevelCardSweepMono>();
    }
    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            // The reference is cleared so later calls cannot reach the destroyed window's mono.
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
