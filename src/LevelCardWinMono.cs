/*
 * Lists one row per level up to the player's MaxLevel, with config ids counted up from 1001. Each
 * row can switch the player to that level, sweep it, or open the drop window for its chest level.
 * Switching writes levelCard locally and closes the window. Closing compares levelCard with the
 * value recorded at open, and only on a change saves it to the server, enters the level and
 * refreshes the main window.
 */
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;
using Utils;

public class LevelCardWinMono : BaseMono
{
    const string _container = "Container";
    private LevelCardWinController _controller;
    private Transform _contentBg;
    //关闭按钮
    private GameObject _closeBtn;
    //滚动
    private GameObject _scrollview;
    //cell
    private UIGridCellMgr _cellMgr;
    private Transform _itemContainer;
    private MyPlayer playData;
    /// <summary>
    /// levelCard as it was when the window opened; closeThing compares against it to detect a
    /// switch.
    /// </summary>
    private int _lastLevel;
    //副本id开始值
    private int staticId = 1001;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        _controller = (LevelCardWinController)UIManager.GetControler(UIWinNames.LevelCardWin.ToString());
        playData = GameDataMgr.PLAYER_DATA;
        _lastLevel = playData.levelCard;

        //背景
        _contentBg = transform.Find("Container/content_bg");
        _closeBtn = _contentBg.transform.Find("close_btn").gameObject;

        _scrollview = _contentBg.transform.Find("scrollview").GetComponent<Transform>().gameObject;
        _cellMgr = _contentBg.transform.Find("scrollview/grid").GetComponent<UIGridCellMgr>();
        _cellMgr.onShowItem = OnShowItem;

        _controller.SetScrollViewRenderQueue(_scrollview);
        UIEventListener.Get(_closeBtn).onClick = closeThing;
    }
    /// <summary>
    /// Rebuilds the grid with MaxLevel empty boxes, resets the scroll position and grid layout,
    /// then fills the cells through OnShowItem.
    /// </summary>
    private void scrllview()
    {
        _cellMgr.ClearCells();
        for (int i = 0; i < playData.MaxLevel; i++)
        {
            UIWidget item = _cellMgr.NewCellsBox(_cellMgr.Grid.gameObject);
        }
        _scrollview.GetComponent<UIScrollView>().ResetPosition();
        _cellMgr.Grid.Reposition();
        updateCell();
    }
    public void updateCell()
    {
        _cellMgr.UpdateCells();
    }
    private void OnShowItem(GameObject itemBox, int nIndex, GameObject item)
    {
        updateItem(item, nIndex);
    }

    private void updateItem(GameObject item, int nIndex)
    {
        UILabel name = item.transform.Find("name_bg/name_tab").GetComponent<UILabel>();
        UILabel expCount = item.transform.Find("exp_count_tab").GetComponent<UILabel>();
        UILabel monsterCount = item.transform.Find("monster_tab").GetComponent<UILabel>();
        GameObject go = item.transform.Find("go_btn").gameObject;
        GameObject sign = item.transform.Find("sign_bg").gameObject;
        GameObject saodang = item.transform.Find("saodao_btn").gameObject;
        GameObject boxBtn = item.transform.Find("name_bg/box_img").gameObject;
        UISprite tp_action_pic = item.transform.Find("saodang_lb/icon/piece").GetComponent<UISprite>();
        UILabel tp_action_num = item.transform.Find("saodang_lb/sd_num").GetComponent<UILabel>();
        UILabel sd_num = item.transform.Find("saodao_btn/sd_count").GetComponent<UILabel>();

        // Row n maps to copy id 1001 + n, so row 0 is 1001 and row 4 is 1005.
        int id = staticId + nIndex;

        NormalCopyConfigItem copyItem = ConfigDataMgr.getInstance().NormalCopyCfg.GetDataByKey(id);

        tp_action_pic.spriteName = UtilTools.GetPieceIcon(copyItem.reward_item);
        tp_action_num.text = copyItem.number.ToString();
        // Every row shows the same text built from the player's remaining sweep count.
        sd_num.text = GameText.Format("level_sd_last", GameDataMgr.PLAYER_DATA.SaoDangCount);
        UISprite bg = item.transform.GetComponent<UISprite>();


        // The background sprite is chosen from the row's pic value minus 100; pic 103 gives
        // "level_bg_3".
        bg.spriteName = "level_bg_" + (copyItem.pic - 100);
        name.text = copyItem.name;
        expCount.text = string.Format(GameText.GetStr("levelcard_exp_tab"), copyItem.exp_one);
        monsterCount.text = string.Format(GameText.GetStr("levelcard_monster"), copyItem.money_one);

        UIEventListener.Get(go).onClick = OnClickGoBtn;
        int levelCardTemp = playData.levelCard;
        // The row matching the player's current levelCard shows the sign in place of the go
        // button.
        if (levelCardTemp == id)
        {
            sign.SetActive(true);
            go.SetActive(false);
        }
        else
        {
            sign.SetActive(false);
            go.SetActive(true);
        }
        ComponentData.Get(go).Tag = id;

        UIEventListener.Get(saodang).onClick = OnSweepFunc;
        UIEventListener.Get(boxBtn).onClick = OnBoxFunc;
        // The box button carries the chest level in Value, while the go and sweep buttons carry
        // the copy id in Tag; each handler reads its value back from the sender.
        ComponentData.Get(boxBtn).Value = copyItem.chest_lvl;
        ComponentData.Get(saodang).Tag = id;
    }

    private void OnBoxFunc(GameObject btn)
    {
        LevelCardDropOutController.OpenByChestLv( ComponentData.Get(btn).Value );
    }


    private void OnSweepFunc(GameObject btn)
    {
        // With no sweeps left, the purchase window opens instead of a request. Otherwise the
        // server is asked to sweep the row's copy id.
        if (playData.SaoDangCount <= 0)
        {
            UIManager.CreateWin(UIWinNames.LevelSweepWin.ToString());
        }
        else
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            data.Add("id", ComponentData.Get(btn).Tag.ToString());
            HttpHelper.GetMgr().SendRequest(data, "/hero/killAll", OnCallBack);
        }
    }
    private void OnCallBack(LitJson.JsonData data)
    {
        if (HttpUtil.IsBackSucc(data))
        {
            // The reply names the piece id and the count gained. A count of 0 shows a separate
            // message and adds nothing; any other count is added to the player's pieces.
            int tempID = int.Parse(data["data"]["activeitem"]["patch"]["id"].ToString());
            int tempCount = int.Parse(data["data"]["activeitem"]["patch"]["num"].ToString());

            if (tempCount == 0)
            {
                UtilTools.ShowMessage(GameText.GetStr("level_sd_sucess_not_get"), "[24fcff]");
            }
            else
            {
                UtilTools.ShowMessage(GameText.Format("level_sd_sucess", tempCount), "[24fcff]");
                GameDataMgr.BOX_SHOP.AddPieceOther(tempID, (uint)tempCount);
            }

            // Redraws the cells after a successful sweep.
            updateCell();
        }
    }

    private void OnClickGoBtn(GameObject btn)
    {
        // Only the local level changes here; closeThing does the save and the level switch.
        playData.levelCard = ComponentData.Get(btn).Tag;
        closeThing(null);
    }

    private void closeThing(GameObject btn)
    {
        if (playData.levelCard != _lastLevel)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            data.Add("l", playData.levelCard.ToString());
            // Posted with no response handler. Entering the level and refreshing the main window
            // follow straight after.
            HttpHelper.GetMgr().SendRequest(data, "/character/savelabel", null);




            GameFightMgr.GetLevelMgr().EnterLevel(playData.levelCard);
            UIManager.GetControler<MainWinController>().UpdateWin();
        }
        // The window closes whether or not the level changed.
        _controller.GoBack();
    }

    /// <summary>
    /// Rebuilds the whole grid from the player data.
    /// </summary>
    public void UpdateWin()
    {
        scrllview();

    }
    public void DestoryCallBack()
    {

    }
}
