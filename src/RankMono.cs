/*
 * Binds the ranking window's widgets and draws two leaderboards, tab 0 from charm data and tab 1
 * from fight data, plus a strip for the local player. Awake finds the widgets and calls OnShowTab,
 * which restyles the tabs and asks the controller for data. When the response arrives, the
 * controller calls UpdateWin, which fills the player strip and rebuilds the grid. UIGridCellMgr
 * creates one cell box per entry and calls OnShowItem to fill a cell from _list by index. Clicking
 * a row highlights it and opens the formation view for that row's player id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MyExtensionMethod;

public class RankMono : MonoBehaviour
{
    RankController _ctrl;

    GameObject _btnClose;
    UIScrollView _scrollView;
    UIGridCellMgr _cellMgr;

    UISprite _tab0;
    UISprite _tab1;
    /// <summary>
    /// 0 is the charm list and 1 is the fight list. The request type sent to the controller is this
    /// value plus one.
    /// </summary>
    int _tabSelect;
    UILabel _tab0Lb;
    UILabel _tab1Lb;
    
    /// <summary>
    /// UpdateList replaces this with the active tab's list from GameDataMgr.RANK_DATA. OnShowItem
    /// indexes into it.
    /// </summary>
    List<RankItemData> _list = new List<RankItemData>();

    /// <summary>
    /// -1 means no remembered row. OnTabHandler resets it so a highlight does not carry into the
    /// other tab.
    /// </summary>
    int _itemSelectId = -1;
    /// <summary>
    /// The cell currently drawn as selected, kept so the next click can clear its highlight.
    /// </summary>
    GameObject _currItem;

    UISprite _myRankBg;
    UILabel _myRankLb;
    UILabel _myGuildNameLb;
    UISprite _myGuildIcon;
    UILabel _myNameLb;
    UILabel _myLvLb;
    UILabel _myFightLb;
    UISprite _myFightIcon;
    /// <summary>
    /// The player's own id, compared with each row's playerId so that the player's own row shows
    /// live values.
    /// </summary>
    uint _myPId;

    void Awake()
    {
        _ctrl = UI.Controller.UIManager.GetControler<RankController>();
        Transform container = transform.Find("Container");

        _btnClose = container.Find<GameObject>("CloseBtn");

        _scrollView = container.Find<UIScrollView>("ScrollView");
        _cellMgr = container.Find<UIGridCellMgr>("ScrollView/Grid");
        _cellMgr.onShowItem = OnShowItem;

        _tab0 = container.Find<UISprite>("tabBg/tab0");
        _tab0Lb = container.Find<UILabel>("tabBg/tab0/Label");
        _tab1 = container.Find<UISprite>("tabBg/tab1");
        _tab1Lb = container.Find<UILabel>("tabBg/tab1/Label");

        _myRankBg = container.Find<UISprite>("myRank/rankBg");
        _myRankLb = container.Find<UILabel>("myRank/rankLb");
        _myGuildNameLb = container.Find<UILabel>("myRank/guildNameLb");
        _myGuildIcon = container.Find<UISprite>("myRank/familyIcon");
        _myNameLb = container.Find<UILabel>("myRank/name/Label");
        _myLvLb = container.Find<UILabel>("myRank/lvSprite/Label");
        _myFightLb = container.Find<UILabel>("myRank/fightingBg/Label");
        _myFightIcon = container.Find<UISprite>("myRank/fightingBg/Sprite");

        _tabSelect = 0;
        _myPId = (uint)GameDataMgr.PLAYER_DATA.Pid;
        // Runs the first OnShowTab, which sends the initial tab-0 request.
        OnShowTab();
    }
  
    void Start()
    {
        _ctrl.SetScrollViewRenderQueue(_scrollView.gameObject);
        UIEventListener.Get(_btnClose).onClick = _ctrl.ToBack;
        // OnTabHandler reads these Ids to tell which tab was clicked.
        ComponentData.Get(_tab0.gameObject).Id = 0;
        ComponentData.Get(_tab1.gameObject).Id = 1;
        UIEventListener.Get(_tab0.gameObject).onClick = OnTabHandler;
        UIEventListener.Get(_tab1.gameObject).onClick = OnTabHandler;
    }

    public void UpdateWin()
    {
        // Uses the same tab-to-data choice as UpdateList, so the player strip and the list always
        // describe the same ranking.
        SetMyRank(_tabSelect == 0 ? GameDataMgr.RANK_DATA.CharmInfo : GameDataMgr.RANK_DATA.FightInfo);
        UpdateList();
    }

    public void DestoryCallBack()
    {}

    void OnTabHandler(GameObject go)
    {
        int id = ComponentData.Get(go).Id;
        // Clicking the tab that is already active returns early without sending another request.
        if (id == _tabSelect)
            return;
        _tabSelect = id;
        _itemSelectId = -1;
        OnShowTab();
    }

    void OnShowTab()
    {
        _tab0.spriteName = _tabSelect == 0 ? "base_btn_bg_0" : "base_btn_bg_2";
        _tab1.spriteName = _tabSelect == 1 ? "base_btn_bg_0" : "base_btn_bg_2";
        _tab0Lb.text = _tabSelect == 1 ? GameText.GetStr("rank_tab0_selected") : GameText.GetStr("rank_tab0_unselected");
        _tab1Lb.text = _tabSelect == 0 ? GameText.GetStr("rank_tab1_selected") : GameText.GetStr("rank_tab1_unselected");
        _myFightIcon.spriteName = _tabSelect == 0 ? "base_fight_1" : "base_fight_0";
        // Every tab switch sends a new request. The grid is rebuilt only when the response calls
        // UpdateWin.
        _ctrl.GetRankData(_tabSelect + 1);
    }

    void UpdateList()
    {
        // Clears old cells, then adds one box per entry (50 entries give 50 boxes). It then
        // repositions the grid, fills the cells, and scrolls back to the start.
        _cellMgr.ClearCells();
        _list = _tabSelect == 0 ? GameDataMgr.RANK_DATA.CharmRankList : GameDataMgr.RANK_DATA.FightRankList;
        int count = _list.Count;
        for(int i=0; i<count;i++)
        {
            _cellMgr.NewCellsBox(_cellMgr.Go);
        }
        _cellMgr.Grid.Reposition();
        _cellMgr.UpdateCells();
        _scrollView.ResetPosition();
    }

    void OnShowItem(GameObject cellbox, int index, GameObject cell)
    {
        // Skips cells whose index is past the current list.
        if (index >= _list.Count)
            return;
        RankItemData data = _list[index];
        Transform container = cell.transform;
        
        UISprite bgSprite = container.Find<UISprite>("bg");
        bgSprite.spriteName = index == _itemSelectId ? "blueBg":"wightBg";

        UISprite rankBg = container.Find<UISprite>("rankBg");
        UILabel rankLb = container.Find<UILabel>("rankLb");
        UILabel guildName = container.Find<UILabel>("guildNameLb");
        UISprite guildIcon = container.Find<UISprite>("familyIcon");
        UILabel nameLb = container.Find<UILabel>("name/Label");
        UILabel lvLb = container.Find<UILabel>("lvSprite/Label");

        // The rank comes from the field matching the active tab, the same way the value is chosen
        // below.
        int rank = _tabSelect == 1 ? data.fightRank : data.charmRank;
        // Ranks 1 to 3 use the sprites "rank1" to "rank3" and hide the number label. Rank 4 uses
        // "rank" with the text "4.". A rank of 0 or below also takes this branch.
        if (rank <= 3)
        {
            rankBg.spriteName = "rank" + rank;
            rankLb.gameObject.SetActive(false);
        }
        else
        {
            rankBg.spriteName = "rank";
            rankLb.gameObject.SetActive(true);
            rankLb.text = rank + ".";
        }

        guildName.text = data.guildName;
        nameLb.text = data.playerName;
        guildIcon.spriteName = data.guildIcon;
        lvLb.text = data.lv.ToString();

        UILabel value = container.Find<UILabel>("fightingBg/Label");
        UISprite type = container.Find<UISprite>("fightingBg/Sprite");
        if (_tabSelect == 0)
        {
            // On the player's own row, the live CurrentCharm replaces the list value so it matches
            // the strip. The list value goes through int before ulong.
            value.text = UtilTools.GetShortStringNumber((ulong)(data.playerId == _myPId ? GameDataMgr.PLAYER_DATA.CurrentCharm: (int)data.charm));
            type.spriteName = "base_fight_1";
        }
        else
        {
            // Same own-row substitution for the fight value, using PlayerFightVal.
            value.text = UtilTools.GetShortStringNumber(data.playerId == _myPId ? (uint)GameDataMgr.PLAYER_DATA.PlayerFightVal : data.fighting);
            type.spriteName = "base_fight_0";
        }

        // Stores the row's player id, cast from uint to int, for OnItemSelected to open.
        ComponentData.Get(cell).Id = (int)data.playerId;
        UIEventListener.Get(cell).onClick = OnItemSelected;
        // Remembers the refilled cell for the stored index so its highlight can be cleared later.
        if (_itemSelectId == index)
            _currItem = cell;
    }

    void SetMyRank(MyRankInfo data)
    {
        int rank = data.rank;
        // Same rank-badge rule as rows: 1 to 3 get dedicated sprites, and higher ranks show "N.".
        if (rank <= 3)
        {
            _myRankBg.spriteName = "rank" + rank;
            _myRankLb.gameObject.SetActive(false);
        }
        else
        {
            _myRankBg.spriteName = "rank";
            _myRankLb.gameObject.SetActive(true);
            _myRankLb.text = data.rank + ".";
        }

        _myGuildNameLb.text = data.guildName;
        _myLvLb.text = data.lv.ToString();
        // The name comes from PLAYER_DATA, not from the rank info.
        _myNameLb.text = GameDataMgr.PLAYER_DATA.Name;
        // The numeric guildHead becomes the sprite name directly.
        _myGuildIcon.spriteName = data.guildHead.ToString();

        // The strip value uses live player data, matching the own-row substitution in OnShowItem.
        if (_tabSelect == 0)
        {
            _myFightLb.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.CurrentCharm);
        }
        else
        {
            _myFightLb.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.PlayerFightVal);
        }
    }

    void OnItemSelected(GameObject go)
    {
        // Clears the previous highlight first, so at most one tracked row is shown as selected.
        if (_currItem != null)
        {
            SetItemSelected(_currItem, false);
            _currItem = null;
        }
        SetItemSelected(go, true);
        _currItem = go;
        int id = ComponentData.Get(go).Id;
        // The id was written onto the cell in OnShowItem.
        FormationLookController.OpenByPlayerId(id);
    }

    void SetItemSelected(GameObject go, bool isSelect)
    {
        UISprite sp = go.transform.Find<UISprite>("bg");
        // Cells without a "bg" child are left unchanged.
        if (sp != null)
            sp.spriteName = isSelect ? "blueBg" : "wightBg";
    }
}
