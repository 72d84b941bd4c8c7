/*
 * Opens the piece shop list window and keeps its data current. Open fetches the list from the
 * server first when none is cached. Every fetch, whether first load, paid refresh or timer
 * refresh, goes through GetShopData to OnGetShopList. That handler stores the list, the next
 * refresh time and the refresh count, then either creates the window or tells the existing
 * BoxShopMono to redraw.
 */
using System;
using System.Collections.Generic;
using EventManager;
using UI.Controller;
using UnityEngine;

public class BoxShopController : ControllerBase
{   
    private BoxShopMono _mono;

    public BoxShopController(string uiName) 
	{
		sName = uiName;
		ELevel = UILevel.NORMAL;
		prefabsPath = new string[]{ "UI/BoxShop/BoxShopWin.prefab" };
        // Registered at construction, so a "fight" bottom-menu event closes this list window
        // whenever it is showing.
        EventSystem.RegisterEvent(EventID.BOTTOM_CHANGE, OnButtonChange);
    }

    private void OnButtonChange(EventMultiArgs args)
    {
        if (args != null)
        {
            string type = args.GetArg<string>("type");
            //主界面点击中央的返回
            if (type == "fight")
            {
                if (UIManager.IsWinShow(this.sName))
                {
                    ToBack(null);
                }
            }
        }
    }

    #region 按钮回调方法
    protected override void UICreateCallback()
	{
        _mono = winObject.AddComponent<BoxShopMono>();
    }

	protected override void UIDestroyCallback()
	{ 
	}

    public void ToBack(GameObject go)
	{
		UIManager.DestroyWin(sName);
	}
    #endregion

    #region 提供外部调用
    /// <summary>
    /// 使用积分打开碎片商店界面（没检查）
    /// </summary>
    public static void Open()
    {
        BoxShopController pCtrl = UIManager.GetControler<BoxShopController>();
        if (pCtrl != null)
        {
            pCtrl.OpenOrGetShopList();
        }
    }

    private void OpenOrGetShopList()
    {
        // With an empty cached list, a request is sent and the window is created later by the
        // reply handler. Otherwise the cached data is shown at once without contacting the server.
        if (GameDataMgr.BOX_SHOP.shopList.Count == 0)
        {
            GetShopData();
        }
        else
        {
            UIManager.CreateWin(sName);
        }
    }

    /// <summary>
    /// 消耗元宝刷新(商店界面刷新按钮调用)
    /// </summary>
    public void RefreshByCost()
    {
        GetShopData("1");
    }

    /// <summary>
    /// 时间到刷新
    /// </summary>
    public void TimeOverRefresh()
    {
        GetShopData();
    }
    #endregion

    #region 和服务器交互
    /// <summary>
    /// 向服务器请求碎片列表
    /// </summary>
    
    private void GetShopData(string type = "")
    {
        // The "buy" field is "1" for the paid refresh and empty for both the first load and the
        // timer refresh.
        Dictionary<string, string> postData = new Dictionary<string, string>();
        postData.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        postData.Add("buy", type);
        HttpHelper.GetMgr().SendRequest(postData, "/shop/frush", OnGetShopList);
    }

    private void OnGetShopList(LitJson.JsonData value)
    {
        // A reply that is not a success changes nothing and opens no window. A key missing from
        // the data leaves the stored value for that key untouched.
        if (HttpUtil.IsBackSucc(value))
        {
            LitJson.JsonData dataJson = value["data"];
            if (dataJson.Keys.Contains("list"))
            {
                GameDataMgr.BOX_SHOP.SetListData(dataJson["list"]);
            }
            if (dataJson.Keys.Contains("nexttime") && dataJson["nexttime"] != null)
            {
                GameDataMgr.BOX_SHOP.SetNextTime(HttpUtil.GetUint(dataJson, "nexttime"));
            }
            if (dataJson.Keys.Contains("frushnum") && dataJson["frushnum"] != null)
            {
                GameDataMgr.BOX_SHOP.SetRefreshTime(HttpUtil.GetUint(dataJson, "frushnum"));
            }
            // No window object means the window has not been created yet, as on the first-open
            // path; an existing window is redrawn in place.
            if (this.winObject == null)
            {
                UIManager.CreateWin(sName);
            }
            else
            {
                _mono.UpdateWin();
            }
        }
    }
    #endregion
}
