/*
 * Drives the piece shop list window. It shows the refresh cost and a countdown to the next timed
 * refresh, fills a grid with one cell per shop entry, and opens the purchase window for a tapped
 * entry. Both refresh requests go back through BoxShopController, whose reply calls UpdateWin to
 * redraw the countdown and the list.
 */
using System;
using UnityEngine;
using MyExtensionMethod;
using Utils;

public class BoxShopMono : BaseMono
{   
    private BoxShopController _ctrl;

    private GameObject _closeBtn;
    
    private GameObject _refreshBtn;

    private CooldownUpdate _refreshCd;
    private UILabel _refreshCostLb;

    private UIScrollView _scrollView;
    private UIGridCellMgr _cellMgr;

    protected override void ReplaceAwake()
    {
        _ctrl = UI.Controller.UIManager.GetControler<BoxShopController>();

        _closeBtn = FindGameObject("Container/closeBtn");
        _refreshBtn = FindGameObject("Container/refreshBtn");
        _refreshCd = this.FindComponent<CooldownUpdate>("Container/refreshCd");
        _refreshCd.OnComplete = OnRefreshCdCompleted;
        _refreshCostLb = this.FindComponent<UILabel>("Container/refreshCostLabel");

        _scrollView = this.FindComponent<UIScrollView>("Container/ScrollView");
        _cellMgr = this.FindComponent<UIGridCellMgr>("Container/ScrollView/Grid");
        // The grid manager calls OnShowItem to fill each cell, while ResetList supplies the number
        // of entries.
        _cellMgr.onShowItem = OnShowItem;
    }

    // Use this for initialization
    void Start ()
    {
        // The scroll view's render queue is set through the controller before any cells are drawn
        // by UpdateWin.
        _ctrl.SetScrollViewRenderQueue(_scrollView.gameObject);
        UIEventListener.Get(_closeBtn).onClick = _ctrl.ToBack;
        UIEventListener.Get(_refreshBtn).onClick = OnRefreshHandler;
        _refreshCostLb.text = GameDataMgr.BOX_SHOP.refresh_cost.ToString();
        UpdateWin();
    }

    void OnDestroy()
    {
    }

    private void OnRefreshHandler(GameObject go)
    {
        // The diamond balance is checked locally before the paid refresh is requested; with too
        // few diamonds only a message is shown.
        if (GameDataMgr.PLAYER_DATA.DiamondEnough((int)GameDataMgr.BOX_SHOP.refresh_cost))
        {
            _ctrl.RefreshByCost();
        }
        else
        {
            UtilTools.ShowMessage(GameText.GetStr("com_diamond_hit"), "[24fcff]");
        }
    }

    public void UpdateWin()
    {
        _refreshCostLb.text = GameDataMgr.BOX_SHOP.refresh_cost.ToString();
        // The countdown shows only while client time is before NextTime. Once that time has
        // passed, the countdown is hidden and no end time is set.
        if (UtilTools.GetClientTime() < GameDataMgr.BOX_SHOP.NextTime)
        {
            _refreshCd.gameObject.SetActive(true);
            _refreshCd.SetEndTime(GameDataMgr.BOX_SHOP.NextTime);
        }
        else
        {
            _refreshCd.gameObject.SetActive(false);
        }
        UpdateList();
    }

    private void UpdateList()
    {
        int count = GameDataMgr.BOX_SHOP.shopList.Count;
        ResetList(_cellMgr, _scrollView, count);
    }

    /// <summary>
    /// Hides the countdown and asks the server for a new list. The reply's UpdateWin shows the
    /// countdown again if the new NextTime lies in the future.
    /// </summary>
    private void OnRefreshCdCompleted(GameObject obj)
    {
        _refreshCd.gameObject.SetActive(false);
        _ctrl.TimeOverRefresh();
    }

    private void OnShowItem(GameObject cellbox, int index, GameObject cell)
    {
        // Indexes past the end of the current list are skipped, leaving that cell untouched.
        if (index >= GameDataMgr.BOX_SHOP.shopList.Count)
        {
            return;
        }
        Transform tran = cell.transform;
        UISprite iconSP = tran.Find<UISprite>("icon");
        UILabel nameLB = tran.Find<UILabel>("name");
        UILabel haveNumLB = tran.Find<UILabel>("haveNum");
        UILabel priceLB = tran.Find<UILabel>("price");
        GameObject noSellGo = tran.Find<GameObject>("noSell");

        BoxShopItemData info = GameDataMgr.BOX_SHOP.shopList[index];
        noSellGo.SetActive(info.isNoSell);
        nameLB.text = info.name;
        haveNumLB.text = GameDataMgr.BOX_SHOP.PrieceNum(info.id).ToString();
        priceLB.text = info.price.ToString();
        priceLB.text = UtilTools.GetShortStringNumber(info.price);
        iconSP.spriteName = UtilTools.GetPieceIcon(info.icon);
        // The list index is stored on the cell so OnBuyHandler can find the entry. It is checked
        // against the list length again there, because a refresh may have shortened the list since
        // the cell was drawn.
        ComponentData.Get(cell).Id = index;
        UIEventListener.Get(cell).onClick = OnBuyHandler;    
    }


    private void OnBuyHandler(GameObject go)
    {
        int index = ComponentData.Get(go).Id;
        if (index >= GameDataMgr.BOX_SHOP.shopList.Count)
        {
            return;
        }
        BoxShopItemData info = GameDataMgr.BOX_SHOP.shopList[index];
        // Entries marked as not for sale only show a message and never open the purchase window.
        if (info.isNoSell)
        {
            UtilTools.ShowMessage(GameText.GetStr("shop_box_2"), "[24fcff]");
            return;
        }
        BoxShopBuyController.Open(index);
    }
}
