/*
 * Controls the OpenBoxWin window. The constructor sets its name, UI level and prefab path, and
 * UICreateCallback attaches OpenBoxWinMono and hands it RewardList, so RewardList must be set
 * before the window is created. GoBack closes the window by name.
 */
using UnityEngine;
using UI.Controller;
using System.Collections.Generic;
using Utils;
using LitJson;

public class OpenBoxWinController : ControllerBase
{
    OpenBoxWinMono monoComponent;
    public List<BoxRewardInfo> RewardList;
    public string BoxID = "105";
    public OpenBoxWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Box/OpenBoxWin.prefab" };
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
        monoComponent = winObject.AddComponent<OpenBoxWinMono>();
        monoComponent.SetRewardList(RewardList);

    }
    protected override void UIDestroyCallback()
    {
        // Cleanup runs only if the component was created; otherwise BoxID and RewardList keep
        // their values.
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
            BoxID = null;
            if (RewardList != null)
            {
                RewardList.Clear();
            }
            RewardList = null;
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

public class BoxRewardInfo
{
    public ERewardType type;
    public int dictID;
    public int num;
    /// <summary>
    /// 段位
    /// </summary>
    public int phase;
}
