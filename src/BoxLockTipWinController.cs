/*
 * Holds the state for the box unlock tip. The opener sets boxId (the config key), id (sent with
 * the open request), remainTime in seconds, boxState and isLocking before the window is created.
 * BoxLockTipWinMono reads these fields and counts remainTime down in place.
 */
using UnityEngine;

using UI.Controller;

public class BoxLockTipWinController : ControllerBase 
{
    private BoxLockTipWinMono monoComponent;

    public int boxId;
    public int costNum;
    public int remainTime;
    public int id;
    public int boxState;
    public bool isLocking;

    public BoxLockTipWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Box/BoxLockTipWin.prefab" };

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
        // mono
        monoComponent = winObject.AddComponent<BoxLockTipWinMono>();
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
