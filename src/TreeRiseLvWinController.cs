using System.Collections.Generic;
using LitJson;
using UI.Controller;
using Utils;

/// <summary>
/// Tree upgrade window: shows the level and the gold the next level costs; the sure button posts
/// /love/treeup and hands the reply to TreeData.TreeUpData, which tells the tree window.
/// </summary>
public class TreeRiseLvWinController : ControllerBase
{
    public TreeRiseLvWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { UIPrefabPath.TREE_RISE_LV_WIN };
    }

    protected override void UICreateCallback()
    {
        winObject.AddComponent<TreeRiseLvWinMono>();
    }

    public void TreeUp()
    {
        if (!GameDataMgr.PLAYER_DATA.GoldEnough((int)GameDataMgr.TREE_DATA.NextGold))
        {
            UtilTools.ShowMessage(GameText.GetStr("com_gold_hit"), "[24fcff]");
            return;
        }
        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f, null, 0.5f);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(dic, "/love/treeup", OnTreeUp);
    }

    void OnTreeUp(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (!MysticalTreeController.IsBackSucc(data))
        {
            return;
        }
        GoBack();
        GameDataMgr.TREE_DATA.TreeUpData(data["data"]);
        UIManager.GetControler<MysticalTreeController>().PlayUpLevelEffect();
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
}
