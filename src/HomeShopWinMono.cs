/*
 * Runs the home shop window. On wake it finds its widgets and asks the server which homes the
 * player owns. It then builds one shop entry per purchasable home config row, marking each as
 * owned or not, and lays the entries out as grid cells. A cell click goes through a stored list
 * index to the detail panel, which shows price, name, icon and the charm difference against the
 * player's current home. The panel's buy or use button posts that same entry to the server: a
 * successful buy refetches the whole list, and a successful use updates the player's charm and
 * home and loads the new home level.
 */
using System;
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;
using Utils;

public class HomeShopWinMono : BaseMono
{
    const string _container = "Container";

    HomeShopWinController _controller;
    GameObject _selectBtn;
    GameObject _selectLayer;
    GameObject _searchBtn;
    UILabel _selectLabel;
    UIInput _searchInput;

    UISprite _showIcon;
    UILabel _showName;
    UILabel _showCharm;
    UILabel _showPrice;

    GameObject _showBuyBtn;
    GameObject _showUseBtn;

    bool _isShowSelectLayer;
    GameObject _shopItemLayer;
    GameObject _scrollView;
    UIGridCellMgr _cellMgr;
    /// <summary>
    /// Position in _shopItemList of the entry shown in the detail panel and highlighted in the
    /// grid. It starts at 0 and UpdateWin resets it to 0.
    /// </summary>
    int _selectIndex;
    /// <summary>
    /// Rebuilt on every list response in the config dictionary's enumeration order. Cell tags and
    /// detail-button tags are positions in this list, so they only match entries of the current
    /// build.
    /// </summary>
    List<HomeShopItem> _shopItemList = new List<HomeShopItem>();

    protected override void ReplaceAwake()
    {
        // Widgets and the cell callback must be bound before the request goes out, because the
        // response handler lays out cells and fills the detail panel.
        findObject();
        requestHomeShopList();
    }

    void requestHomeShopList()
    {
        Dictionary<string,string> dict = new Dictionary<string, string>();
        dict.Add("cid",GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(dict,"/house/shop",onReceiveHomeShopList);
    }

    void onReceiveHomeShopList(LitJson.JsonData jsonData)
    {
        if( HttpUtil.IsBackSucc(jsonData) )
        {
            // get having item list
            List<int> list = new List<int>();
            // data.house lists the ids of homes the player already has; each is parsed from its
            // string form into an int for the Contains check below.
            LitJson.JsonData ldata = jsonData["data"]["house"];
            for( int i = 0 ; i < ldata.Count ; i++ ) list.Add( int.Parse(ldata[i].ToString()));
            // build shop item list
            _shopItemList.Clear();
            Dictionary<string,HomeDateConfigItem> dict = ConfigDataMgr.getInstance().HomeDataCfg.GetAllData();
            foreach( KeyValuePair<string,HomeDateConfigItem> pair in dict )
            {
                string key = pair.Key;
                HomeDateConfigItem item = pair.Value;
                // Config rows with form 0 are left out of the shop. Every other row becomes an
                // entry whose id is its config key parsed as an int.
                if( item.form == 0 ) continue;
                HomeShopItem shopItem             = new HomeShopItem();
                shopItem.itemID                   = int.Parse(key);
                shopItem.config                   = item;
                shopItem.has                      = list.Contains(shopItem.itemID);
                _shopItemList.Add(shopItem);
            }
            UpdateShopItemList();
            // Re-applies the remembered selection so the panel and highlight match the rebuilt
            // list; after a buy, entry 2 stays selected and now shows the use button.
            onClickShopItem(_selectIndex);
        }
    }

    void findObject()
    {
        // The controller is given the root container, and below it also receives the scroll view
        // to set its render queue.
        _controller    = (HomeShopWinController)UIManager.GetControler(UIWinNames.HomeShopWin);
        _controller.MoveContainer = FindGameObject(_container);

        _searchBtn = FindGameObject("Container/search");
        _selectBtn = FindGameObject("Container/select");
        _selectLayer = FindGameObject("Container/select/layer");
        _selectLabel = _selectBtn.transform.Find("Label").GetComponent<UILabel>();
        _searchInput = this.FindComponent<UIInput>("Container/input_bg");

        _showIcon = FindGameObject("Container/ShowLayer/icon").GetComponent<UISprite>();
        _showBuyBtn = FindGameObject("Container/ShowLayer/buy");
        _showUseBtn = FindGameObject("Container/ShowLayer/use");
        _showName = this.FindComponent<UILabel>("Container/ShowLayer/name");
        _showCharm = this.FindComponent<UILabel>("Container/ShowLayer/charm");
        _showPrice = this.FindComponent<UILabel>("Container/ShowLayer/buy/price");

        _shopItemLayer  = FindGameObject("Container/scrollview/Container");
        _scrollView     = FindGameObject("Container/scrollview");
        _cellMgr = _shopItemLayer.GetComponent<UIGridCellMgr>();
        _cellMgr.onShowItem = onShowShopItem;
        _controller.SetScrollViewRenderQueue(_scrollView);

        // 类型按钮
        for( int i = 0 ; i < 4 ; i++ )
        {
            // Wires the four type buttons btn_0 to btn_3. Each one's clicks go to OnClickTypeCall,
            // which reads that button's own label.
            GameObject btn = FindGameObject("Container/select/layer/Container/btn_" + i);
            UIEventListener.Get(btn).onClick = OnClickTypeCall;
        }
        UIEventListener.Get(_selectBtn).onClick = OnClickSelectCall;
        UIEventListener.Get(_searchBtn).onClick = OnSearchBtnCall;

        // 右侧信息栏的按钮
        UIEventListener.Get(_showBuyBtn).onClick = OnClickBuyItem;
        UIEventListener.Get(_showUseBtn).onClick = OnClickUseItem;
    }

    public void UpdateShopItemList()
    {
        // Cells are 200 by 210 and fill pages of two rows of three. index cycles 0..2 for the
        // column, fixedY toggles between -93 and -263 after every third item, and offsetX moves to
        // the next 600-wide page after every sixth. For i = 7: column 1, page 1, back on the top
        // row, so x = -200 + 200 + 600 = 600 and y = -93.
        int item_width = 200;
        int item_height = 210;

        _cellMgr.ClearCells();

        int count = _shopItemList.Count;
        int index = 0;
        int row = 0;
        int itemCount = 0;
        float fixedY = -93;
        float offsetX = 0;
        for (int i = 0; i < count; ++i)
        {
            UIWidget item = _cellMgr.NewCellsBox(_shopItemLayer, item_width, item_height);
            float localX = -200 + index * 200 + offsetX * 600;
            item.transform.localPosition = new Vector3(localX, fixedY, 0);
            ++index;
            ++row;
            ++itemCount;
            if( itemCount == 6 )
            {
                offsetX++;
                itemCount = 0;
            }

            if (index == 3)
            {
                index = 0;
            }

            if (row == 3)
            {
                row = 0;

                if (fixedY == -93)
                    fixedY = -263;
                else
                    fixedY = -93;
            }
        }
        
        // 刷新表现
        _cellMgr.UpdateCells();
    }
    /// <summary>
    /// Grid fill callback: stores the cell's list index in its tag so the click handler can map the
    /// cell back to its entry, then fills the cell's visuals.
    /// </summary>
    void onShowShopItem(GameObject itemBox, int nIndex, GameObject item)
    {
        ComponentData.Get(item).Tag = nIndex;
        UIEventListener.Get(item).onClick = onClickShopItem;
        UpdateItemCell( item , nIndex );
    }

    /// <summary>
    /// Fills one cell from entry index. The select frame shows only on the selected cell, and an
    /// owned entry shows its owned marker in place of the price label; the price text is set to
    /// sell_diamond either way.
    /// </summary>
    public void UpdateItemCell( GameObject item , int index )
    {
        HomeShopItem itemData = _shopItemList[index];
        if( itemData == null ) return;
        UISprite picture    = item.transform.Find("icon/pic").GetComponent<UISprite>();
        UILabel price       = item.transform.Find("price").GetComponent<UILabel>();
        GameObject select   = item.transform.Find("select").gameObject;
        GameObject has      = item.transform.Find("has").gameObject;
        // 可选中状态
        if( _selectIndex == index ) select.SetActive ( true );
        else                        select.SetActive ( false );
        // 是否有该物品
        if( itemData.has )
        {
            has.SetActive       ( true  );
            price.gameObject.SetActive      ( false );
        }
        else
        {
            has.SetActive        ( false );
            price.gameObject.SetActive      ( true  );
        }
        
        picture.spriteName          = itemData.config.picture;
        price.text                  = itemData.config.sell_diamond.ToString();
    }

    /// <summary>
    /// Makes entry index the selection and shows it in the detail panel. Owned entries get the use
    /// button, the rest get the buy button, and a price of 0 shows fixed text instead of the
    /// number. The closing UpdateCells redraws every cell so the select frame moves.
    /// </summary>
    void onClickShopItem(int index)
    {
        HomeShopItem itemData = _shopItemList[index];
        if( itemData == null ) return;
        _selectIndex = index;
        _showUseBtn.SetActive( itemData.has );
        _showBuyBtn.SetActive( !itemData.has );
        if ( itemData.config.sell_diamond == 0 )
        {
            _showPrice.text = "免费";
        }
        else
        {
            _showPrice.text = itemData.config.sell_diamond.ToString();
        }
        _showName.text       = itemData.config.home_name;

        // Charm compares the entry's love with the config row of the player's current HomeID.
        // Entry 30 against current 20 gives deviation 10 and "30(+10)", with +10 inside a color
        // tag closed by [-]. Entry 10 against 20 gives "10(-10)", where the minus comes from
        // ToString. Equal values show just the number.
        HomeDateConfigItem curHomeIcon      = ConfigDataMgr.getInstance().HomeDataCfg.GetDataByKey(GameDataMgr.PLAYER_DATA.HomeID);
        // The detail icon sprite name is "D" followed by the model field.
        _showIcon.spriteName = "D" + itemData.config.model;
        int deviation = itemData.config.love - curHomeIcon.love;
        if ( deviation == 0 )
        {
            _showCharm.text     = itemData.config.love.ToString();
        }
        else if ( deviation > 0 )
        {
            _showCharm.text     = itemData.config.love + "(" + "[70ff2a]+" + deviation.ToString() + "[-]" + ")";
        }
        else
        {
            _showCharm.text     = itemData.config.love + "(" + "[ff1515]" + deviation.ToString() + "[-]" + ")";
        }
        
        // 修改Tag 以备点击时有用
        ComponentData.Get(_showBuyBtn).Tag = index;
        // Both detail buttons carry the selected index, which the use and buy handlers read back
        // instead of using their sender.
        ComponentData.Get(_showUseBtn).Tag = index;
        
        
        
        
        // 刷新表现
        _cellMgr.UpdateCells();
    }

    /// <summary>
    /// Click handler on grid cells: reads the index stored by onShowShopItem and passes it to the
    /// int overload.
    /// </summary>
    void onClickShopItem(GameObject sender)
    {
        int index = ComponentData.Get(sender).Tag;
        onClickShopItem(index);
    }

    void OnClickUseItem( GameObject sender )
    {
        // The index comes from the use button's tag, written by the last onClickShopItem, so it
        // names the entry currently in the detail panel.
        int index = ComponentData.Get(_showUseBtn).Tag;
        HomeShopItem itemData = _shopItemList[index];
        if( itemData == null ) return;
        // 发起网络请求
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("id", itemData.itemID.ToString());
        // The reply is handled by onReceiveHomeChangeEvent.
        HttpHelper.GetMgr().SendRequest(dict, "/house/change", onReceiveHomeChangeEvent);
    }

    void onReceiveHomeChangeEvent(LitJson.JsonData jsonData)
    {
        if( HttpUtil.IsBackSucc(jsonData) )
        {
            // The reply carries the new charm (glamour) and the home id now in use. The home level
            // is then entered using the stored HomeID converted to a string.
            GameDataMgr.PLAYER_DATA.CurrentCharm    = int.Parse(jsonData["data"]["glamour"].ToString());
            GameDataMgr.PLAYER_DATA.HomeID          = int.Parse(jsonData["data"]["house"].ToString());
            GameFightMgr.GetLevelMgr().EnterNewHomeLevel(GameDataMgr.PLAYER_DATA.HomeID.ToString());
        }
    }

    void OnClickBuyItem( GameObject sender )
    {
        int index = ComponentData.Get(_showBuyBtn).Tag;
        HomeShopItem itemData = _shopItemList[index];
        if( itemData == null ) return;
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dict.Add("id", itemData.itemID.ToString());
        // Ownership is not changed locally. onReceiveHomeBuyEvent refetches the list, which
        // rebuilds ownership from the server.
        HttpHelper.GetMgr().SendRequest(dict, "/house/buy", onReceiveHomeBuyEvent);
    }

    void onReceiveHomeBuyEvent(LitJson.JsonData jsonData)
    {
        if( HttpUtil.IsBackSucc(jsonData) )
        {
            // 购买成功之后刷新列表数据
            requestHomeShopList();
        }
    }



    // 搜索按钮按下
    public void OnSearchBtnCall(GameObject sender)
    {
        // Only resets the input to a localized default text; no filtering is done here.
        _searchInput.value = GameText.GetStr("home_shop_input_defalut");
    }

    // 类型按钮按下
    public void OnClickTypeCall(GameObject sender)
    {
        // Copies the clicked type button's label into the select button's label, then toggles the
        // type layer.
        Transform trans = sender.transform;
        UILabel label = trans.Find("Label").GetComponent<UILabel>();
        _selectLabel.text = label.text;
        ShowSelectLayer();
    }

    // 选择类型按钮按下
    public void OnClickSelectCall(GameObject sender)
    {
        ShowSelectLayer();
    }

    // 显示选择类型界面
    void ShowSelectLayer()
    {
        // Flips the tracked visibility flag. The flag starts false, so the first call shows the
        // layer and the next hides it.
        _isShowSelectLayer = !_isShowSelectLayer;
        _selectLayer.SetActive(_isShowSelectLayer);
    }

    public void UpdateWin()
    {
        // Resets the selection to the first entry and redoes the layout from the current list
        // without asking the server again; the detail panel is not redrawn here.
        _selectIndex    = 0;
        UpdateShopItemList();
    }

    public void DestoryCallBack()
    {
        // Empties and releases the entry list when the window is torn down.
        if( _shopItemList != null )
        {
            _shopItemList.Clear();
            _shopItemList = null;
        }
    }
}
