/*
 * Drives a two-tab shop window. One tab sells three chests for diamonds, at prices taken from the
 * controller's boxShopDic. The other lists heroes from the "/hero/frush" reply in a fixed set of
 * grid cells, which the cell manager fills through OnShowItem and updateItem. A list reply that
 * arrives while no countdown runs starts a once-per-second timer, and when the timer reaches zero
 * it asks for a free refresh. Buying a hero shows a confirm dialog and then posts "/hero/herobuy".
 * On success the entry is marked sold in the local list and the cells are redrawn. DestoryCallBack
 * drops the list and stops the timer.
 */
using UI.Controller;
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using EventManager;

public class CuriseTroupeWinMono : BaseMono
{
    //-私有属性---------------------------------------------------------
    private const string _container = "Container";
    private CuriseTroupeWinController _controller;
    private GameObject _scrollView = null;
    private UIGridCellMgr _cellMgr;
    private GameObject _listContainer = null;
    private UILabel heroName;
    private UISprite heroImg;
    private UISprite baseImg;
    private UILabel heroLvTab;
    private UILabel battleTab;
    private UISprite typeImg;
    private UILabel moneyCount;
    private UILabel explainTab;
    private UISprite buyImg;
    private UILabel explain;
    private UISprite buyBtn;
    private Transform itemCell;
    /// <summary>
    /// Diamond price of a paid list refresh. It is checked in onClickRefreshFun and shown on the
    /// refresh label, and it is fixed here rather than read from the controller.
    /// </summary>
    private ulong costDiamond = 100;
    private UISprite refreshBg;
    private UISprite formList;
    private Transform _contain;
    /// <summary>
    /// The two tab buttons. Index 0 shows the chest panel and index 1 shows the hero list.
    /// </summary>
    private GameObject[] _funcType = new GameObject[2];
    /// <summary>
    /// JSON array of hero entries, indexed by cell index. It is null until a list reply arrives and
    /// again after DestoryCallBack, and OnShowItem leaves cells unfilled while it is null.
    /// </summary>
    private JsonData curiseDataList = null;
    /// <summary>
    /// The three chest prices, copied from boxShopDic entries 0, 1 and 2 in findObject and compared
    /// against the player's diamonds by onClickBtn1 to onClickBtn3.
    /// </summary>
    private ulong costDiamond1 = 0;
    private ulong costDiamond2 = 0;
    private ulong costDiamond3 = 0;
    /// <summary>
    /// Index of the entry whose buy button was last tapped. onBuyHeroCallBack marks the entry at
    /// this index as sold.
    /// </summary>
    private int itemId = 0;
    /// <summary>
    /// curiseList builds this many cells, whatever the length of the list. Each cell index must
    /// therefore also be a valid index into curiseDataList.
    /// </summary>
    private int itemCount = 8;
    /// <summary>
    /// Cell width and height passed to NewCellsBox.
    /// </summary>
    private int _itemWidth = 619;
    private int _itemHight = 40;
    /// <summary>
    /// Set once the cells have been built, so later switches to the hero tab only refresh their
    /// contents.
    /// </summary>
    private bool isExitScroll = false;
    private UILabel _timeTab;
    private Transform refushBtn;
    private UISprite _box1BuyBtn;
    private UISprite _box2BuyBtn;
    private UISprite _box3BuyBtn;
    private UILabel _box1Money;
    private UILabel _box2Money;
    private UILabel _box3Money;
    private Transform _hotelpanel;
    private string str;
    /// <summary>
    /// Seconds left on the refresh countdown. A value of 0 means no countdown is running, which is
    /// what lets the next list reply start one.
    /// </summary>
    private int _tempTime = 0;

    //-MonoBehaviour--------------------------------------------------
    //-功能：初始化界面
    //-监听：无
    protected override void ReplaceAwake()
    {
        // findObject must run first because it reads the controller's prices and wires every
        // widget.
        findObject();
        UpdateWin();
    }

    //- 其他请求 ---------------------------------------------------------------------
    // 排队请求
    public void RequestCuriseList(int buyType)
    {
        // The wait window stays up until the reply handler hides it. buyType 0 comes from the
        // timer and 1 from the refresh button, which checks diamonds first.
        UtilTools.ShowWaitWin(WaitFlag.Unkown);
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("buy", buyType.ToString());
        HttpHelper.GetMgr().SendRequest(dict, "/hero/frush", onCuriseEventBack);
    }

    //购买将领请求
    public void RequestBuyHero(string heroId)
    {
        UtilTools.ShowWaitWin(WaitFlag.Unkown);
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("id", heroId);
        HttpHelper.GetMgr().SendRequest(dict, "/hero/herobuy", onBuyHeroCallBack);
    }

    /// <summary>
    /// Success needs code "0" and an "activeitem" key in the data. The list is not fetched again.
    /// Instead, "selled" on the remembered entry is set to 1, so the redraw swaps that cell's buy
    /// button for the sold mark.
    /// </summary>
    private void onBuyHeroCallBack(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (data["code"].Equals("0") && data["data"].Keys.Contains("activeitem"))
        {
            JsonData go = data["data"]["activeitem"];
            JsonData hero_list = go["hero"][0];
            JsonData itemData = curiseDataList[itemId];
            itemData["selled"] = 1;
            updateCell();
        }
    }

    /// <summary>
    /// 排队列表回调
    /// </summary>
    /// <param name="data"></param>
    private void onCuriseEventBack(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        // The wait window is hidden before the code is checked. A failed reply therefore still
        // closes it, and leaves the old list and countdown as they were.
        if (data["code"].Equals("0"))
        {
            curiseDataList = data["data"]["list"];
            // Only a reply while no countdown runs (the first, or the one asked for when it ended)
            // sets the countdown. Paid refreshes keep counting from the running value.
            if (_tempTime == 0)
            {
                // The first tick comes at once, so the countdown ends a second before nexttime;
                // a nexttime of 0 would start it below zero, never to end.
                _tempTime = Convert.ToInt32(data["data"]["nexttime"].ToString());
                InvokeRepeating("curiseTimerUpdate", 0, 1);

            }
            updateCell();
        }
        data = null;
    }

    //-私有函数-------------------------------------------
    //-功能：初始化对象
    //-监听：无
    private void findObject()
    {
        //获取控制器
        _controller = UIManager.GetControler("CuriseTroupeWin") as CuriseTroupeWinController;
        // boxShopDic must already hold entries 0 to 2 when the window wakes.
        costDiamond1 = _controller.boxShopDic[0].boxPrice;
        costDiamond2 = _controller.boxShopDic[1].boxPrice;
        costDiamond3 = _controller.boxShopDic[2].boxPrice;
        //切换标签
        for (int i = 0; i < _funcType.Length; i++)
        {
            // Tab buttons are found at "tab_0" and "tab_1" under the inner container, and each
            // click goes to OnFunctionTypeCall.
            _funcType[i] = FindTransform(_container + "/Container/tab_" + i).gameObject;
            UIEventListener.Get(_funcType[i]).onClick = OnFunctionTypeCall;
        }
        // Hands the root container to the controller as its MoveContainer.
        _controller.MoveContainer = FindTransform(_container).gameObject;
        _scrollView = FindTransform("Container/curisepanel/FormList/scrollview").gameObject;
        _listContainer = FindTransform("Container/curisepanel/FormList/scrollview/Container").gameObject;
        _cellMgr = FindComponent<UIGridCellMgr>("Container/curisepanel/FormList/scrollview/Container");
        refreshBg = (FindTransform("Container/curisepanel/refresh_bg_img")).GetComponent<UISprite>();
        _timeTab = (FindTransform("Container/curisepanel/refresh_bg_img/curise_name")).GetComponent<UILabel>();
        refushBtn = FindGameObject("Container/curisepanel/refresh_bg_img/refresh_btn").GetComponent<Transform>();
        UILabel costLb = (FindTransform("Container/curisepanel/refresh_bg_img/gem_count")).GetComponent<UILabel>();
        costLb.text = UtilTools.GetShortStringNumber(costDiamond);
        // The cell callback is registered before the first tab switch. The chest tab is selected
        // first, so no cells are built at wake time.
        _cellMgr.onShowItem = OnShowItem;
        _controller.SetScrollViewRenderQueue(_scrollView);
        OnFunctionTypeCall(_funcType[0]);
        //购买箱子
        _box1BuyBtn = (FindTransform("Container/hotelpanel/item1/buy_btn")).GetComponent<UISprite>();
        _box1Money = (FindTransform("Container/hotelpanel/item1/buy_btn/count_tab")).GetComponent<UILabel>();
        _box2BuyBtn = (FindTransform("Container/hotelpanel/item2/buy_btn")).GetComponent<UISprite>();
        _box2Money = (FindTransform("Container/hotelpanel/item2/buy_btn/count_tab")).GetComponent<UILabel>();
        _box3BuyBtn = (FindTransform("Container/hotelpanel/item3/buy_btn")).GetComponent<UISprite>();
        _box3Money = (FindTransform("Container/hotelpanel/item3/buy_btn/count_tab")).GetComponent<UILabel>();
        _hotelpanel = (FindTransform("Container/hotelpanel")).GetComponent<Transform>();
        UILabel cardNum1 = (FindTransform("Container/hotelpanel/item1/num_lab")).GetComponent<UILabel>();
        UILabel cardNum2 = (FindTransform("Container/hotelpanel/item2/num_lab")).GetComponent<UILabel>();
        UILabel cardNum3 = (FindTransform("Container/hotelpanel/item3/num_lab")).GetComponent<UILabel>();
        // Card counts for the three chest slots come from ChestCopyCfg entries keyed 108, 109 and
        // 110, matched in that order to item1 to item3.
        int cardNum1Val = Utils.Singleton<ConfigDataMgr>.getInstance().ChestCopyCfg.GetDataByKey(108).card_num;
        int cardNum2Val = Utils.Singleton<ConfigDataMgr>.getInstance().ChestCopyCfg.GetDataByKey(109).card_num;
        int cardNum3Val = Utils.Singleton<ConfigDataMgr>.getInstance().ChestCopyCfg.GetDataByKey(110).card_num;

        cardNum1.text = cardNum1Val.ToString();
        cardNum2.text = cardNum2Val.ToString();
        cardNum3.text = cardNum3Val.ToString();
        _box1Money.text = UtilTools.GetShortStringNumber(costDiamond1);
        _box2Money.text = UtilTools.GetShortStringNumber(costDiamond2);
        _box3Money.text = UtilTools.GetShortStringNumber(costDiamond3);
        UIEventListener.Get(_box1BuyBtn.gameObject).onClick = onClickBtn1;
        UIEventListener.Get(_box2BuyBtn.gameObject).onClick = onClickBtn2;
        UIEventListener.Get(_box3BuyBtn.gameObject).onClick = onClickBtn3;
        UIEventListener.Get(refushBtn.gameObject).onClick = onClickRefreshFun;
    }

    /// <summary>
    /// 切换标签
    /// </summary>
    /// <param name="btn"></param>
    private void OnFunctionTypeCall(GameObject btn)
    {
        // The tab button's grandparent holds both the "curisepanel" and "hotelpanel" children that
        // the tabs show and hide.
        _contain = btn.transform.parent.transform.parent;

        // Tab 0 shows the chest panel and hides the hero list. Both label sprites are swapped so
        // that the selected look follows the active tab.
        if (btn == _funcType[0])
        {
            btn.GetComponent<UIToggle>().value = true;
            _funcType[1].GetComponent<UIToggle>().value = false;
            FindTransform("Container/Container/tab_0/label").GetComponent<UISprite>().spriteName = "crise_troupe_tab_1";//选中图
            FindTransform("Container/Container/tab_1/label").GetComponent<UISprite>().spriteName = "crise_troupe_tab_2";
            _contain.transform.Find("curisepanel").gameObject.SetActive(false);
            _contain.transform.Find("hotelpanel").gameObject.SetActive(true);
        }
        else if (btn == _funcType[1])
        {
            // Tab 1 shows the hero list, then builds the cells on its first visit or refreshes
            // them on later visits.
            btn.GetComponent<UIToggle>().value = true;
            FindTransform("Container/Container/tab_0/label").GetComponent<UISprite>().spriteName = "crise_troupe_tab_11";//选中图
            FindTransform("Container/Container/tab_1/label").GetComponent<UISprite>().spriteName = "crise_troupe_tab_22";
            _funcType[0].GetComponent<UIToggle>().value = false;
            _contain.transform.Find("curisepanel").gameObject.SetActive(true);
            _contain.transform.Find("hotelpanel").gameObject.SetActive(false);
            //单元格数据内容更新
            curiseList();
        }
    }

    /// <summary>
    /// 定时更新
    /// </summary>
    private void curiseTimerUpdate()
    {
        // Ticks once per second. When it reaches 0 it stops and asks for a free refresh (buy=0),
        // whose reply starts a fresh countdown.
        _tempTime--;
        // The check comes after the decrement. After the cancel, _tempTime stays 0, so the reply
        // to the free refresh is the one that starts the next countdown.
        if(_tempTime == 0)
        {
            CancelInvoke("curiseTimerUpdate");
            curiseTimerCall();
        }
        // The label is updated on every tick, including the final tick that shows zero while the
        // refresh request is in flight.
        string timeStr = UtilTools.TimeTransform(_tempTime);
        _timeTab.text = timeStr;
    }

    private void curiseTimerCall()
    {
        RequestCuriseList(0);
    }

    /// <summary>
    /// 刷新按钮
    /// </summary>
    private void onClickRefreshFun(GameObject btn)
    {
        // Diamonds are checked locally. If the player is short, only a message is shown and
        // nothing is sent.
        if (GameDataMgr.PLAYER_DATA.Diamond < costDiamond)
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
            return;
        }
        // The refresh button's collider is off for 0.15 seconds, until pressFun turns it back on,
        // to absorb repeated taps. The request is sent at once.
        refushBtn.GetComponent<BoxCollider>().enabled = false;
        Invoke("pressFun", 0.15f);
        RequestCuriseList(1);
    }

    private void pressFun()
    {
        refushBtn.GetComponent<BoxCollider>().enabled = true;
    }

    //-初始化单元格
    //-监听：无
    private void curiseList()
    {
        // The first call clears the grid, builds itemCount cells of 619 by 40, resets the scroll
        // position and lays out the grid. Later calls only redraw.
        if (isExitScroll == false)
        {
            isExitScroll = true;
            _cellMgr.ClearCells();
            for (int i = 1; i <= itemCount; i++)
            {
                UIWidget _item = _cellMgr.NewCellsBox(_cellMgr.Grid.gameObject, _itemWidth, _itemHight);
            }
            _scrollView.GetComponent<UIScrollView>().ResetPosition();
            _cellMgr.Grid.Reposition();
        }
        else
        {
            updateCell();
        }
    }

    //-更新单元格
    //-监听：无
    private void updateCell()
    {
        // Cell contents are filled by OnShowItem, which findObject registers as the cell manager's
        // onShowItem callback.
        _cellMgr.UpdateCells();
    }

    /// <summary>
    /// 更新大类Cell
    /// </summary>
    /// <param name="itemBox"></param>
    /// <param name="nIndex"></param>
    /// <param name="item"></param>
    private void OnShowItem(GameObject itemBox, int nIndex, GameObject item)
    {
        // The cell index and click handler are set even when there is no data yet, so an empty
        // cell still carries its index.
        ComponentData.Get(item).Tag = nIndex;
        UIEventListener.Get(item).onClick = OnClickCell;
        if (curiseDataList == null)
        {
            return;
        }
        updateItem(item, nIndex);

    }

    /// <summary>
    /// Widget references are looked up by path inside the given cell and stored in fields. Each
    /// call overwrites them, so they refer to the cell filled last. nIndex must be a valid index
    /// into curiseDataList.
    /// </summary>
    public void updateItem(GameObject updateItem, int nIndex)
    {
        heroName = updateItem.transform.Find("name_bg/item_name").GetComponent<UILabel>();
        baseImg = updateItem.transform.Find("non_empty/base_img").GetComponent<UISprite>();
        heroImg = updateItem.transform.Find("non_empty/hero_img").GetComponent<UISprite>();
        heroLvTab = updateItem.transform.Find("non_empty/lv_bg/hero_lv").GetComponent<UILabel>();
        battleTab = updateItem.transform.Find("non_empty/battle_img/battle").GetComponent<UILabel>();
        typeImg = updateItem.transform.Find("non_empty/type").GetComponent<UISprite>();
        GameObject lightObj = MyExtensionMethod.ExtensionMethod.Find<GameObject>(updateItem.transform, "non_empty/light");
        //-隐藏控件
        buyImg = updateItem.transform.Find("buy_img").GetComponent<UISprite>();
        explain = updateItem.transform.Find("explain_tab").GetComponent<UILabel>();
        moneyCount = updateItem.transform.Find("recruit_btn/money").GetComponent<UILabel>();
        buyBtn = updateItem.transform.Find("recruit_btn").GetComponent<UISprite>();
        UIEventListener.Get(buyBtn.gameObject).onClick = onBuyCall;
        UIEventListener.Get(updateItem).onClick = onClickHeroTip;

        //数据
        var item = curiseDataList[nIndex];

        //将领信息
        HeroData.HeroCell heroInfo = new HeroData.HeroCell(item["id"].ToString(), Convert.ToInt32(item["hero_id"].ToString()), Convert.ToInt32(item["lv"].ToString()), Convert.ToInt32(item["hero_quality"].ToString()), 50.0f);
        // The hero fields are kept as strings on the cell, so that onClickHeroTip can rebuild the
        // hero without the list.
        string[] param = new string[] { item["id"].ToString(), item["hero_id"].ToString(), item["lv"].ToString(), item["hero_quality"].ToString() };
        ComponentData.Get(updateItem).Params = param;

        int heroId = Convert.ToInt32(item["hero_id"].ToString());
        int heroCount = GameDataMgr.HERO_DATA_MGR.GetHeroCount(heroId);
        if (heroInfo == null)
            return;
        // priceChange (sell_price) is a signed change to basePrice (temple_price). The shown cost is
        // their sum, for example 500 + (-50) = 450.
        int priceChange = Convert.ToInt32(item["sell_price"].ToString());//售价
        int basePrice = Convert.ToInt32(item["temple_price"].ToString());//进价
        int heroQua = Convert.ToInt32(item["hero_quality"].ToString());
        // Config key in the form "hero_id,quality", for example "30012,3" for hero 30012 at
        // quality 3.
        string qua = item["hero_id"] + "," + heroQua;
        int baseColour = Utils.Singleton<ConfigDataMgr>.getInstance().ObjectUpgradeCfg.GetDataByKey(qua).base_colour;
        int saled = Convert.ToInt32(item["selled"].ToString());
        //名字/等级文字
        heroLvTab.text = GameText.GetStr("hotel_lv") + Convert.ToInt32(item["lv"].ToString());
        heroName.text = heroInfo.Config.name;
        moneyCount.text = UtilTools.GetShortStringNumber((ulong)(basePrice + priceChange));
        // The shown price is also stored as the buy button's Value, so onBuyCall checks and quotes
        // the same number.
        ComponentData.Get(buyBtn.gameObject).Value = basePrice + priceChange;
        battleTab.text = "" + heroInfo.GetHeroFight();
        //底图
        baseImg.spriteName = "cricus_troupe_btn_" + (baseColour - 1);
        heroImg.spriteName = heroInfo.Config.avatar;
        // The type is the hero id divided by 10000 with integer division. For example, 30012 gives
        // 3 and scales the base to 1.1, and type 4 scales it to 0.78. Other types leave the scale
        // as it is.
        int heroTypeId = heroId / 10000;
        if (heroTypeId == 3)
        {
            baseImg.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
        else if (heroTypeId == 4)
        {
            baseImg.transform.localScale = new Vector3(0.78f, 0.78f, 0.78f);
        }
        //属性图标
        typeImg.spriteName = UtilTools.GetPropIconStr(heroInfo.Config.hero_prop);
        // selled 1 shows the sold mark in place of the buy button. Any other value shows the
        // button.
        if (saled == 1)
        {
            buyImg.gameObject.SetActive(true);
            buyBtn.gameObject.SetActive(false);
        }
        else
        {
            buyImg.gameObject.SetActive(false);
            buyBtn.gameObject.SetActive(true);
        }
        // Only a non-zero change writes the explain text. For example, -50 formats "curise_down"
        // with 50, and a change of zero leaves the label's previous text.
        if (priceChange > 0)
        {
            explain.text = string.Format(GameText.GetStr("curise_rise"), priceChange);
        }
        else if (priceChange < 0)
        {
            explain.text = string.Format(GameText.GetStr("curise_down"), Math.Abs(priceChange));
        }
        //-叹号光
        lightObj.SetActive(UtilTools.GetPhaseType(heroInfo.phase) >= HeroData.HeroCell.HeroEffLimit);
        // The buy button's Tag holds the cell index, and onBuyCall uses it to pick the entry.
        ComponentData.Get(buyBtn.gameObject).Tag = nIndex;
        heroInfo = null;

    }

    //- 将领列表 ---------------------------------------
    //-功能：单元格响应
    //-监听：无
    private void onClickHeroTip(GameObject btn)
    {
        // Rebuilds the hero from the strings stored by updateItem and hands it to the detail
        // window's controller before that window is created.
        string[] param = ComponentData.Get(btn).Params;
        HeroData.HeroCell heroInfo = new HeroData.HeroCell(param[0], Convert.ToInt32(param[1]), Convert.ToInt32(param[2]), Convert.ToInt32(param[3]), 50.0f);
        UIManager.GetControler<HeroDictDetailWinController>().SelectHero = heroInfo;
        UIManager.CreateWin("HeroDictDetailWin");
    }

    private void onBuyCall(GameObject btn)
    {
        string pid = GameDataMgr.PLAYER_DATA.PlayerId;
        // The price is the Value stored by updateItem, and it is checked against Soul rather than
        // diamonds.
        ulong cost = (ulong)ComponentData.Get(btn).Value;
        if (GameDataMgr.PLAYER_DATA.Soul < cost)
        {
            UtilTools.ShowMessage(GameText.GetStr("com_soul_hit"), "[24fcff]");
            return;
        }
        JsonData heroItem = curiseDataList[ComponentData.Get(btn).Tag];
        // The index is remembered so that the success callback marks this entry as sold.
        itemId = ComponentData.Get(btn).Tag;
        if (heroItem == null)
        {
            return;
        }

        HeroData.HeroCell heroInfo = new HeroData.HeroCell(heroItem["id"].ToString(), Convert.ToInt32(heroItem["hero_id"].ToString()), Convert.ToInt32(heroItem["lv"].ToString()), Convert.ToInt32(heroItem["hero_quality"].ToString()), 50.0f);
        if (heroInfo == null)
            return;

        // The purchase request is sent only from the dialog's confirm callback. The dialog text
        // shows the cost and the hero's name.
        EventManager.DelegateType.MessageDialogCallback callback = () =>
        {
            RequestBuyHero(heroItem["id"].ToString());
        };
        string des = GameText.Format("hotel_tip", cost, heroInfo.Config.name);
        UtilTools.MessageDialog(des, "FFFFFF", "Center", callback, null);
    }

    /// <summary>
    /// The three chest handlers differ only in their index. Price and boxId both come from the same
    /// boxShopDic entry, 0, 1 or 2, and the diamond check happens before the "/chest/buy" request.
    /// </summary>
    private void onClickBtn1(GameObject btn)
    {
        if (GameDataMgr.PLAYER_DATA.Diamond < costDiamond1)
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
            return;
        }
        UtilTools.RequestOpenBox("/chest/buy", _controller.boxShopDic[0].boxId.ToString());
    }

    private void onClickBtn2(GameObject btn)
    {
        if (GameDataMgr.PLAYER_DATA.Diamond < costDiamond2)
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
            return;
        }
        UtilTools.RequestOpenBox("/chest/buy", _controller.boxShopDic[1].boxId.ToString());
    }

    private void onClickBtn3(GameObject btn)
    {
        if (GameDataMgr.PLAYER_DATA.Diamond < costDiamond3)
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
            return;
        }
        UtilTools.RequestOpenBox("/chest/buy", _controller.boxShopDic[2].boxId.ToString());
    }

    private void OnClickCell(GameObject item)
    {
    }

    //-更新界面
    //-监听：无
    public void UpdateWin()
    {
    }

    //-销毁界面回调
    public void DestoryCallBack()
    {
        // After this, OnShowItem no longer fills cells and the countdown timer is stopped.
        if (curiseDataList != null)
        {
            curiseDataList.Clear();
        }
        curiseDataList = null;
        CancelInvoke("curiseTimerUpdate");
    }
}
