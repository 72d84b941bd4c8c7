/*
 * Fills a cleaning shop with four items and buys one of them through the server. On awake it finds
 * its controller, wires the close button, and fills each item slot from the cleaning config rows
 * with keys 140 to 143. Clicking a slot sends that key to /house/clean. On a success reply that
 * carries house data, it pushes the returned time and clean values into the open home hall window,
 * hands that window the bought id and starts its clean animation, then closes this shop.
 */
using UnityEngine;
using Utils;
using LitJson;
using System.Collections.Generic;

public class CleanShopWinMono : BaseMono
{
    const string _container = "Container";

    CleanShopWinController _controller;
    /// <summary>
    /// Key of the last clicked item, kept so the server reply can pass it on to the home hall
    /// window as clearGoodsId.
    /// </summary>
    public int goodsId = 0;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        _controller = UI.Controller.UIManager.GetControler("CleanShopWin") as CleanShopWinController;
        GameObject closeObj = FindTransform("Container/close_btn").gameObject;
        UIEventListener.Get(closeObj).onClick = onClickClose;
    }

    void updateData()
    {
        // First config key: slot i shows the row with key start + i, so item0 to item3 map to keys
        // 140 to 143.
        int start = 140;
        string goodsContainer = "Container/content_bg/shop_panel/item";
        for (int i = 0; i < 4; i++)
        {

            UILabel lblDetail1 = FindTransform(goodsContainer + i + "/info1_lab").GetComponent<UILabel>();
            UILabel lblDetail2 = FindTransform(goodsContainer + i + "/info2_lab").GetComponent<UILabel>();
            UILabel lblCoin = FindTransform(goodsContainer + i + "/coin_bg/coin_lab").GetComponent<UILabel>();
            GameObject itemObj = FindTransform(goodsContainer + i).gameObject;
            UIEventListener.Get(itemObj).onClick = onClickItem;
            // The config key is stored on the slot object so that onClickItem can read which item
            // was picked.
            ComponentData.Get(itemObj).Id = start + i;
             int clear_add=Utils.Singleton<ConfigDataMgr>.getInstance().CleaningBaseCfg.GetDataByKey(start + i).add_clean;//清洁增加值
            int timeNum  = Utils.Singleton<ConfigDataMgr>.getInstance().CleaningBaseCfg.GetDataByKey(start + i).keep_time;//魅力维持时长
            int diamod_vip = Utils.Singleton<ConfigDataMgr>.getInstance().CleaningBaseCfg.GetDataByKey(start + i).cost_diamond;
            // Rows with no diamond cost show their coin cost instead, so the price label always
            // shows a single number.
            if (diamod_vip == 0)
            { diamod_vip = Utils.Singleton<ConfigDataMgr>.getInstance().CleaningBaseCfg.GetDataByKey(start + i).cost_coin; }
            lblDetail1.text = string.Format(GameText.GetStr("home_clean_goods_info1"), clear_add);
            lblDetail2.text = string.Format(GameText.GetStr("home_clean_goods_info2"), UtilTools.TimeTransform(timeNum));
            lblCoin.text = UtilTools.GetShortStringNumber(diamod_vip);
        }
    }

    private void onClickItem(GameObject btn)
    {
        // The wait window stays up until onBuyShopCall hides it.
        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f, null, 0.5f);
        goodsId = ComponentData.Get(btn).Id;
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        dic.Add("id", ComponentData.Get(btn).Id.ToString());
        HttpHelper.GetMgr().SendRequest(dic, "/house/clean", onBuyShopCall);
    }

    private void onBuyShopCall(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        // Any other code, or a reply without a hourse object, only hides the wait window and
        // leaves the shop open.
        if (data["code"].Equals("0"))
        {
            if (data["data"].Keys.Contains("hourse"))
            {
                JsonData hourseInfo = data["data"]["hourse"];
                //更新购买信息
                HomeHallWinController homeHallWin = UI.Controller.UIManager.GetControler<HomeHallWinController>();
                if (homeHallWin != null)
                {
                    // Both values arrive as JSON values and are parsed to int through their string
                    // form.
                    int timeNum = int.Parse(hourseInfo["time"].ToString());
                        int cleanNum = int.Parse(hourseInfo["clean"].ToString());
                        homeHallWin.monoComponent.setCharmAndClean(timeNum, cleanNum);
                        HomeHallWinController homeWin = UI.Controller.UIManager.GetControler<HomeHallWinController>();
                        if (homeWin != null && homeWin.monoComponent != null)
                        {
                            homeWin.monoComponent.clearGoodsId = goodsId;
                            homeWin.monoComponent.CleanAction();
                        }
                        // The shop closes only when a home hall controller was found; otherwise it
                        // stays open after the purchase.
                        _controller.GoBack();
                }
            }
        }
    }

    private void onClickClose(GameObject btn)
    {
        _controller.GoBack();
    }

    public void UpdateWin()
    {
        updateData();
    }

    public void DestoryCallBack()
    { }
}
