/*
 * Runs the purchase window for one piece-shop entry. Open stores the entry's list index and
 * creates the window, and UICreateCallback closes the shop list window and attaches BoxShopBuyMono
 * to draw it. BuyPiece posts a purchase, and its reply adds the pieces to local data and refreshes
 * the window. On close, the list window is recreated only while the last bottom-menu event left
 * the menu index at 3, so the player lands back on the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI.Controller;
using EventManager;

public class BoxShopBuyController : ControllerBase
{   
    private BoxShopBuyMono _mono;

    //打开界面时index传入的参数，是为了打开指定的卡牌购买界面
    public int Index
    { get; set; }

    private int _buyId;
    private uint _buyNum;

    #region 主界面返回的处理
    private string ButtonType = "fight";
    /// <summary>
    /// Reset to 3 each time the window is created. Only a bottom-menu event can change it, and
    /// UIDestroyCallback reopens the list window only while it is still 3.
    /// </summary>
    private int _currMenuIndex = 3;

    public BoxShopBuyController(string uiName) 
	{
		sName = uiName;
		ELevel = UILevel.NORMAL;
		prefabsPath = new string[]{ "UI/BoxShop/BoxShopBuyWin.prefab" };
        // Registered once, when the controller is constructed. The handler therefore records the
        // menu index even while this window is closed, and closes the window only if it is
        // showing.
        EventSystem.RegisterEvent(EventID.BOTTOM_CHANGE, OnButtonChange);
	}

    private void OnButtonChange(EventMultiArgs args)
    {
        if (args != null)
        {
            string type = args.GetArg<string>("type");
            _currMenuIndex = args.GetArg<int>("menuIndex");
            //主界面点击中央的返回
            if (type == ButtonType)
            {
                if (UIManager.IsWinShow(this.sName))
                {
                    ToBack(null);
                }
            }
        }
    }
    #endregion


    #region 回调方法
    protected override void UICreateCallback()
	{   
        _currMenuIndex = 3;
        if (UIManager.IsWinShow("BoxShopWin"))
        {
            UIManager.DestroyWin("BoxShopWin");
        }
        _mono = winObject.AddComponent<BoxShopBuyMono>();
        _mono.UpdateWin();
    }

	protected override void UIDestroyCallback()
	{
        if (!UIManager.IsWinShow("BoxShopWin") && ButtonType == "fight" && _currMenuIndex == 3)
        {
            UIManager.CreateWin("BoxShopWin");
        }
    }

    public void ToBack(GameObject go)
	{
		UIManager.DestroyWin(sName);
	}
    #endregion


    #region 提供外部调用
    /// <summary>
    /// 打开购买界面(没校验)
    /// </summary>
    /// <param name="index">是该商店物品在商店列表中的索引</param>
    public static void Open(int index)
    {
        BoxShopBuyController ctrl = UIManager.GetControler<BoxShopBuyController>();
        if (ctrl != null)
        {
            ctrl.Index = index;
            UIManager.CreateWin("BoxShopBuyWin");
        }
    }
    #endregion


    #region 服务器交互
    /// <summary>
    /// 购买碎片请求
    /// </summary>
    /// <param name="infoId">是碎片的phase＋heroId</param>
    /// <param name="num">数量</param>
    /// <param name="infoPatchId">碎片Id</param>
    public void BuyPiece(int infoId, uint num, string infoPatchId)
    {
        // Kept for OnBuySucc, which receives only the server reply; a second purchase sent before
        // the first reply arrives overwrites both values.
        _buyId = infoId;
        _buyNum = num;

        Dictionary<string, string> postData = new Dictionary<string, string>();
        postData.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        postData.Add("id", infoPatchId);
        postData.Add("num", num.ToString());
        HttpHelper.GetMgr().SendRequest(postData, "/shop/patchbuy", OnBuySucc);
    }

    //请求购买成功后的回调信息
    private void OnBuySucc(LitJson.JsonData value)
    {  
        GameDataMgr.BOX_SHOP.AddPiece(_buyId, _buyNum);
        // The pieces are added to local data even when the window is already gone; only the window
        // refresh depends on it still existing.
        if (this.winObject != null)
        {
            _mono.BuySucc(_buyNum);
        }
    }

    #endregion
}
