/*
 * Lists recharge packages from the recharge config in a grid and wires each buy button.
 * ReplaceAwake loads all config entries and finds widgets through findObject, which also gives the
 * controller its MoveContainer. It then sets the scroll view's render queue and sizes the list
 * through ResetList. OnShowItem looks up each entry by the string key one above the row index. The
 * buy handler shows a tip and logs the key and price stored on the button. SetPay builds SDK order
 * and role info and calls the SDK pay method.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils;
using MyExtensionMethod;

public class RechargeWinMono : BaseMono
{
    private const string _container = "Container";

    private RechargeWinController _controller;

    /// <summary>
    /// Keyed by config id string. OnShowItem reads key "index+1", and Dictionary throws
    /// KeyNotFoundException if that key is absent.
    /// </summary>
    Dictionary<string, RechargeConfigItem> _cfgs;

    UIScrollView _scrollView;
    UIGridCellMgr _cellMgr;

    protected override void ReplaceAwake()
    {
        // Loaded first because UpdateWin counts these entries.
        _cfgs = Singleton<ConfigDataMgr>.getInstance().RechargeConfig.GetAllData();
        findObject();
        // Must follow findObject, which is where _controller is assigned.
        _controller.SetScrollViewRenderQueue(_scrollView.gameObject);
        UpdateWin();
    }

    private void findObject()
    {
        _controller = (RechargeWinController)UI.Controller.UIManager.GetControler("RechargeWin");
        // MoveContainer receives the Container object, which ControllerMoveBase works with.
        _controller.MoveContainer = FindGameObject(_container).GetComponent<Transform>().gameObject;

        GameObject closeBtn = FindTransform("Container/content_bg/close_btn").gameObject;

        _scrollView = FindComponent<UIScrollView>("Container/content_bg/ScrollView");
        _cellMgr = FindComponent<UIGridCellMgr>("Container/content_bg/ScrollView/grid");
        _cellMgr.onShowItem = OnShowItem;

        UIEventListener.Get(closeBtn).onClick = onClickCloseBtn;
    }

    private void onClickBuy(GameObject btn)
    {
        UtilTools.ShowMessage(GameText.GetStr("recharge_tip"), "[24fcff]");
        // Text and Value were written onto the button in OnShowItem.
        ComponentData cData = ComponentData.Get(btn);
        if (cData != null)
        {
            LogSys.Log("======>>>>key = " + cData.Text + "  price = " + cData.Value);
        }
    }

    private void onClickCloseBtn(GameObject btn)
    {
        _controller.GoBack();
    }

    public void UpdateWin()
    {
        int count = _cfgs.Keys.Count;
        // One grid cell per config entry.
        ResetList(_cellMgr, _scrollView, count, true);
    }

    private void OnShowItem(GameObject cellbox, int index, GameObject cell)
    {
        if (index >= _cfgs.Keys.Count)
            return;
        // Row 0 reads key "1", and row 4 reads key "5".
        RechargeConfigItem data = _cfgs[(index + 1).ToString()];

        Transform container = cell.transform;

        if (data != null)
        {
            UILabel diamondCount = container.Find <UILabel>("name_bg/name_tab");
            UISprite diamondHeadImg = container.Find<UISprite>("head_img");
            UISprite diamondImg = container.Find<UISprite>("name_bg/diamond_img");
            GameObject buyBtn = container.Find<GameObject>("buy_btn");
            UILabel cost = container.Find<UILabel>("buy_btn/cose_lab");
            UILabel diamondName = container.Find<UILabel>("name_bg/name");
            UILabel des = container.Find<UILabel>("explain_lab");

            diamondCount.text = UtilTools.GetShortStringNumber(data.award_base);
            // Key and price are stored on the button for onClickBuy to read back.
            ComponentData.Get(buyBtn).Text = data.key;
            ComponentData.Get(buyBtn).Value = data.price;
            cost.text = "￥" + data.price;
            diamondName.text = data.name;
            diamondHeadImg.spriteName = data.tex;
            UIEventListener.Get(buyBtn).onClick = onClickBuy;

            // Type 2 items hide the diamond image and count, show the name, and use a different
            // NGUI color tag on the description than other types.
            int i = data.type;
            bool b = (i == 2);
            diamondImg.gameObject.SetActive(!b);
            diamondCount.gameObject.SetActive(!b);
            diamondName.gameObject.SetActive(b);
            if (b)
            {
                des.text = "[000000]" + data.desc_first;
            }
            else
            {
                des.text = "[FF0000]" + data.desc_first;
            }   
        }
    }

    public void DestoryCallBack()
    { }

    /// <summary>
    /// Fills an SDK order with the config key as goods id and the callback URL from SDKManager. It
    /// adds role info from login and player data, then passes both to the SDK's pay.
    /// </summary>
    private void SetPay(string key, string goodsName, string desc, string quantifier, string orderID, double price, int count)
    {
        sdk.CommonOrderInfo orderInfo = new sdk.CommonOrderInfo();
        orderInfo.goodsID = key;
        orderInfo.goodsName = goodsName;
        orderInfo.goodsDesc = desc;
        orderInfo.quantifier = quantifier;
        orderInfo.cpOrderID = orderID;
        orderInfo.callbackUrl = sdk.SDKManager.PayCallbackUrl;
        orderInfo.extrasParams = string.Empty;
        orderInfo.price = price;
        // The same price value fills both price and amount.
        orderInfo.amount = price;
        orderInfo.count = count;

        sdk.CommonGameRoleInfo roleInfo = new sdk.CommonGameRoleInfo();
        roleInfo.serverName = GameDataMgr.LOGIN_DATA.serverName;
        roleInfo.serverID = GameDataMgr.LOGIN_DATA.serverId;
		roleInfo.gameRoleName = GameDataMgr.PLAYER_DATA.Name;
        roleInfo.gameRoleID = GameDataMgr.PLAYER_DATA.PlayerId;
        roleInfo.gameRoleBalance = GameDataMgr.PLAYER_DATA.Gold.ToString();
        roleInfo.vipLevel = GameDataMgr.PLAYER_DATA.Vip.ToString();
        roleInfo.gameRoleLevel = GameDataMgr.PLAYER_DATA.Level.ToString();
        roleInfo.partyName = string.Empty;
        Singleton<sdk.SDKManager>.getInstance().CommonSDKInterface.pay(orderInfo, roleInfo);
    }
}
