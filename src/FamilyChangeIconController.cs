/*
 * Opens and closes the family icon picker window. OpenBySelectId stores the chosen icon id on the
 * registered controller and then asks UIManager to create the window, so the picker can highlight
 * that icon. UICreateCallback attaches FamilyChangeIconMono to the window object, and
 * UIDestroyCallback lets it clean up and drops it.
 */
using UI.Controller;
using Utils;
using UnityEngine;

public class FamilyChangeIconController : UI.Controller.ControllerBase
{
    FamilyChangeIconMono _mono;
    /// <summary>
    /// 1-based icon id that matches the sprite names the picker draws. The mono reads it to mark
    /// the selected cell and overwrites it when the user clicks another.
    /// </summary>
    public int SelectId = 1;
    public FamilyChangeIconController(string uiName)
    {
        this.sName = uiName;
        this.ELevel = UILevel.HIGHT;
        this.prefabsPath = new string[] { "UI/Family/FamilyChangeIconWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (_mono != null)
        {
            _mono.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<FamilyChangeIconMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (_mono != null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }
    }


    void OnDestroy()
    {
    }

    public void ToBack(GameObject go)
    {
        UIManager.DestroyWin(this.sName);
    }

    /// <summary>
    /// Zero or negative ids are logged as errors and ignored. SelectId must be set before
    /// CreateWin, because the mono reads it while it fills the cells.
    /// </summary>
    public static void OpenBySelectId(int sId)
    {
        if (sId <= 0)
        {
            LogSys.LogError("------>要传大于0 的数");
            return;
        }

        FamilyChangeIconController ctrl= UIManager.GetControler<FamilyChangeIconController>();
        if (ctrl != null)
        {
            ctrl.SelectId = sId;
            UIManager.CreateWin("FamilyChangeIconWin");
        }
    }
}
