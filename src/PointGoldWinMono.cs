/*
 * Offers gold for diamonds and sends the purchase request. On wake it works out a per-diamond rate
 * when the controller asks for a specific amount, then fills the price labels. Buying shows a wait
 * overlay and posts the amount. On reply it calls the controller's success callback when code is
 * 0, and then closes either way.
 */
using UnityEngine;
using UI.Controller;
using LitJson;
using System.Collections.Generic;

public class PointGoldWinMono : BaseMono
{
    const string _container = "Container";

    PointGoldWinController _controller;
    ulong _goldPrice = 0;
    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    void findObject()
    {
        _controller = (PointGoldWinController)UI.Controller.UIManager.GetControler(EnumDef.UINames.PointGoldWin);
        if(_controller.NeedGold > 0)
        {
            // Integer gold per diamond: CanBuyGold 1000 at 10 diamonds gives 100.
            _goldPrice = GameDataMgr.PLAYER_DATA.CanBuyGold / (ulong)GameDataMgr.PLAYER_DATA.BuyGoldCostDiamond;
        }
        
        UILabel priceLab = FindTransform("Container/content_bg/item_bg/coin_lab").GetComponent<UILabel>();
        UILabel gemCountLab = FindTransform("Container/content_bg/buy_btn/gem_count_lab").GetComponent<UILabel>();
        GameObject closeBtn = FindTransform("Container/close_btn").gameObject;
        UISprite buyBtn = FindTransform("Container/content_bg/buy_btn").GetComponent<UISprite>();

        if(_goldPrice > 0)
        {
            // Diamonds needed are rounded up: NeedGold 250 at a rate of 100 gives ceil(2.5) = 3.
            // With no amount requested, or a rate of 0, the labels show the default offer instead.
            int cost = (int)System.Math.Ceiling((float)_controller.NeedGold / (float)_goldPrice);
            gemCountLab.text = cost.ToString();
            priceLab.text = _controller.NeedGold.ToString();
        }
        else
        {
            gemCountLab.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.BuyGoldCostDiamond);
            priceLab.text = UtilTools.GetShortStringNumber(GameDataMgr.PLAYER_DATA.CanBuyGold);
        }

        UIEventListener.Get(closeBtn).onClick = onClose;
        UIEventListener.Get(buyBtn.gameObject).onClick = onBuy;
    }

    void onClose(GameObject btn)
    {
        _controller.GoBack();
    }

    void onBuy(GameObject btn)
    {
        UtilTools.ShowWaitWin(WaitFlag.Unkown);
        Dictionary<string, string> source = new Dictionary<string, string>();
        source.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        source.Add("gold", _controller.NeedGold.ToString());
        HttpHelper.GetMgr().SendRequest(source, "/character/buygold", onBuyGoldCallBack);
    }

    void onBuyGoldCallBack(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (_controller.BuyGoldSucess != null)
        {
            if (data["code"].ToString().Equals("0"))
            {
                _controller.BuyGoldSucess();
            }
        }
        // The window closes whether or not the purchase succeeded or a callback was set.
        _controller.GoBack();
    }

    public void UpdateWin()
    {
        
    }

    public void DestoryCallBack()
    {
        _goldPrice = 0;
    }

}
