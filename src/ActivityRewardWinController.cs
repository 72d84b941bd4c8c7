/*
 * Backs the activity reward popup. The caller fills Title, Desc and RewardList, then the window
 * prefab is loaded at top level. On creation an ActivityRewardWinMono is attached, which reads
 * these fields back through the UI manager. GoBack destroys the window by its registered name.
 */
using UnityEngine;
using UI.Controller;
using System.Collections.Generic;

public class ActivityRewardWinController : ControllerBase
{
    private ActivityRewardWinMono monoComponent;

    public string Title;
    public string Desc;

    public List<ActivityRewardInfo> RewardList;

    public ActivityRewardWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.TOP_HIGHT;
        prefabsPath = new string[] { "UI/Box/ActivityRewardWin.prefab" };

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
        monoComponent = winObject.AddComponent<ActivityRewardWinMono>();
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
