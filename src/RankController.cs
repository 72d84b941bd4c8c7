/*
 * Controller for the ranking window: it registers the prefab and layer, attaches RankMono when the
 * window object is created, and shows the currency bar while the window lives. GetRankData shows a
 * wait overlay and sends the ranking request for the chosen list. Each handler hides the overlay,
 * stores the response's "data" in GameDataMgr.RANK_DATA on success, and asks the mono to redraw.
 */
using UI.Controller;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class RankController : ControllerBase
{
    RankMono _mono;

    public RankController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[] { "UI/Rank/RankWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (winObject != null)
        {
            _mono.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        // AddComponent runs RankMono.Awake, and Awake issues the first ranking request for tab 0.
        _mono = winObject.AddComponent<RankMono>();
        UtilTools.ShowMoneyTopWin();
    }

    protected override void UIDestroyCallback()
    {
        // Pairs with ShowMoneyTopWin in UICreateCallback, so the currency bar closes with the
        // window.
        UtilTools.HideMoneyTopWin();
        if (_mono != null)
        {
            _mono.DestoryCallBack();
            _mono = null;
        }
    }

    void OnDestroy()
    { }

    public void GoBack()
    {
        UIManager.DestroyWin(sName, false);
    }

    public void ToBack(GameObject go)
    {
        UIManager.DestroyWin(sName, false);
    }

    public void GetRankData(int type)
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        UtilTools.ShowWaitWin(WaitFlag.RankGetList, 10f);

        // Only 2 selects the hp list. Any other value requests glamour. RankMono passes its tab
        // plus one, so tab 0 sends 1 (glamour) and tab 1 sends 2 (hp).
        if (type == 2)
        {
            HttpHelper.GetMgr().SendRequest(dict, "/rank/hp", OnRankHpHandler);
        }
        else
        {
            HttpHelper.GetMgr().SendRequest(dict, "/rank/glamour", OnRankGlamourHandler);
        }
    }

    void OnRankHpHandler(JsonData data)
    {
        // The overlay is hidden before the success check, so a failed or null response does not
        // leave it on screen.
        UtilTools.HideWaitWin(WaitFlag.RankGetList);
        // IsBackSucc returns false for null, so data["data"] is never read from a null response.
        if (HttpUtil.IsBackSucc(data) && data["data"] != null)
        {
            GameDataMgr.RANK_DATA.SetRankHp(data["data"]);
            OnUpdateWin();
        }
    }

    void OnRankGlamourHandler(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.RankGetList);
        if (HttpUtil.IsBackSucc(data) && data["data"] != null)
        {
            GameDataMgr.RANK_DATA.SetRankGlamour(data["data"]);
            OnUpdateWin();
        }
    }
}
