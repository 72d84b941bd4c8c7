/*
 * Fills and drives the purchase window for the shop entry at the controller's Index. UpdateWin
 * reads that entry from the shared shop list and writes its name, icon, owned count, remaining
 * count and both prices. The two buttons spend gold and then ask the controller to send the
 * purchase. After the server confirms, BuySucc re-reads the entry and closes the window once
 * nothing is left to buy.
 */
using System;
using UnityEngine;

public class BoxShopBuyMono : BaseMono
{   
    private BoxShopBuyController _ctrl;  
    private GameObject _closeBtn;
    private UILabel _titleLb;
    private UISprite _icon;
    private UILabel _haveNumLb;
    private UILabel _buyNumLb;
    private GameObject _buyTenBtn;
    private UILabel _buyTenCostLb;
    private UILabel _buyTenLb;
    private GameObject _buyOneBtn;
    private UILabel _buyOneCostLb;
    private UILabel _buyOneLb;

    private BoxShopItemData _info;

    protected override void ReplaceAwake()
    {  
        _ctrl = UI.Controller.UIManager.GetControler<BoxShopBuyController>();

        _closeBtn = FindGameObject("Container/closeBtn");    
        _titleLb = this.FindComponent<UILabel>("Container/title");
        _icon = this.FindComponent<UISprite>("Container/many/icon");
        _haveNumLb = this.FindComponent<UILabel>("Container/haveNum");
        _buyNumLb = this.FindComponent<UILabel>("Container/buyNum");
        _buyTenBtn = FindGameObject("Container/buyTen");
        _buyTenCostLb = this.FindComponent<UILabel>("Container/buyTen/cost");
        _buyTenLb = this.FindComponent<UILabel>("Container/buyTen/Label");
        _buyOneBtn = FindGameObject("Container/buyOne");
        _buyOneCostLb = this.FindComponent<UILabel>("Container/buyOne/cost");
        _buyOneLb = this.FindComponent<UILabel>("Container/buyOne/Label");
    }

	// Use this for initialization
	void Start ()
    {        
        // The close button calls the controller's ToBack directly, which destroys the window and
        // so triggers the controller's return to the list.
        UIEventListener.Get(_closeBtn).onClick = _ctrl.ToBack;
        UIEventListener.Get(_buyTenBtn).onClick = OnBuyTenHandler;
        UIEventListener.Get(_buyOneBtn).onClick = OnBuyOneHandler;
    }

    public void UpdateWin()
    {
        // An Index at or past the end of the list leaves every label as it was. The entry's
        // shopNum appears twice: once as the remaining count and once as the quantity on the
        // larger buy button.
        if (_ctrl.Index >= GameDataMgr.BOX_SHOP.shopList.Count)
        {
            return;
        }
        _info = GameDataMgr.BOX_SHOP.shopList[_ctrl.Index];
        if (_info != null)
        {
            _titleLb.text = _info.name;
            _icon.spriteName = UtilTools.GetPieceIcon(_info.icon);
            Utils.LogSys.LogWarning("-------> info.id" + _info.id);
            _haveNumLb.text = GameText.Format("shop_box_3", GameDataMgr.BOX_SHOP.PrieceNum(_info.id));
            _buyNumLb.text = GameText.Format("shop_box_4", _info.shopNum);
            _buyTenLb.text = GameText.Format("shop_box_6", _info.shopNum);
            _buyOneLb.text = GameText.Format("shop_box_6", 1);
            _buyTenCostLb.text = UtilTools.GetShortStringNumber(_info.buyAllCost);
            _buyOneCostLb.text = UtilTools.GetShortStringNumber(_info.price);
        }
    }
	
	void OnDestroy()
    {
    }

    /// <summary>
    /// Buys the whole remaining stock in a single request, charged at buyAllCost; when shopNum is 0
    /// a message is shown instead.
    /// </summary>
    private void OnBuyTenHandler(GameObject go)
    {
        uint num = _info.shopNum;
        if (num == 0)
        {
            UtilTools.ShowMessage(GameText.GetStr("shop_box_2"), "[24fcff]");
            return;
        }
        if (_info != null)
        {
            // The purchase request is sent only from the callback passed to UseGold, and it
            // carries the num read before that call.
            GameDataMgr.PLAYER_DATA.UseGold(_info.buyAllCost, delegate() {
                _ctrl.BuyPiece(_info.id, num, _info.patchId);
            });
        }
    }

    /// <summary>
    /// Buys one piece at the unit price. It returns at once when there is no entry and shows a
    /// message when the stock is 0.
    /// </summary>
    private void OnBuyOneHandler(GameObject go)
    {
        if (_info == null)
        {
            return;
        }
        if (_info.shopNum == 0)
        {
            UtilTools.ShowMessage(GameText.GetStr("shop_box_2"), "[24fcff]");
            return;
        }
        GameDataMgr.PLAYER_DATA.UseGold(_info.price, delegate() {
            _ctrl.BuyPiece(_info.id, 1, _info.patchId);
        });
    }

    /// <summary>
    /// Called by the controller after a confirmed purchase. It re-reads the entry at Index from the
    /// shared list rather than reusing _info, closes the window when shopNum has reached 0, and
    /// then redraws from that entry.
    /// </summary>
    public void BuySucc(uint buyNum)
    {
        if (_ctrl.Index >= GameDataMgr.BOX_SHOP.shopList.Count)
        {
            return;
        }
        _info = GameDataMgr.BOX_SHOP.shopList[_ctrl.Index];
        if (_info != null && _info.shopNum == 0)
        {
            _ctrl.ToBack(null);
        }
        UpdateWin();
    }

}
