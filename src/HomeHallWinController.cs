/*
 * Controls the home hall window, which shows either the player's own home or, when
 * isSelfOrOtherHome is false, another role's home. For the own home, creation first asks the
 * server at /house/init. HomeHallWinMono is added only once a success reply with house data
 * arrives. For another home, the mono is added at once, with only otherPaise copied into itemData.
 * The mono reads itemData when it wakes. Destroying the window clears the list and resets the flag
 * to own-home mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Utils;

public class HomeHallWinController : UI.Controller.ControllerBase
{
    public class HourseData
    {
        public int time;
        public int clean;
        public int glamour;
        public int selfPaise;
        public int otherPaise;
    }

    /// <summary>
    /// 查看其他家园的id
    /// </summary>
    public int otherRoleId;
    public HomeHallWinMono monoComponent;
    /// <summary>
    /// Holds itemData after a successful init, and is cleared on each init and on destroy.
    /// </summary>
    public List<HomeHallWinController.HourseData> homeDataDic = new List<HourseData>();
    public HomeHallWinController.HourseData itemData = new HourseData();
    public int otherPaise = 1;

    public bool isSelfOrOtherHome = true;

    public HomeHallWinController(string uiName)
        : base()
    {
        this.sName = uiName;
        this.ELevel =UI.Controller.UILevel.HIGHT;
        this.prefabsPath =new string[]{  "UI/Home/HomeHallWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.UpdateWin();
        }
    }

    public void HideWin(bool isShow)
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.HideWin(isShow);
        }
    }

    protected override void UICreateCallback()
    {
        // The flag, and for another home otherPaise and otherRoleId, must be set before the window
        // is created, because they are read here and when the mono wakes.
        if (isSelfOrOtherHome == true)
        {
            UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f, null, 0.5f);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            HttpHelper.GetMgr().SendRequest(dic, "/house/init", openHouseHall);
        }
        else
        {
            itemData.otherPaise  = otherPaise;
            monoComponent = this.winObject.AddComponent<HomeHallWinMono>();
        }
    }

    private void openHouseHall(LitJson.JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (data["code"].Equals("0"))
        {
            if (!data["data"].Keys.Contains("hourse"))
            {
                // On a non-zero code or a reply without a hourse object, no mono is added, so the
                // window gets no content.
                return;
            }
            if (homeDataDic == null)
            {
                return;
            }
            homeDataDic.Clear();
            JsonData hourseInfo = data["data"]["hourse"];
            itemData.time = int.Parse(hourseInfo["time"].ToString());
            itemData.clean = int.Parse(hourseInfo["clean"].ToString());
            itemData.glamour = int.Parse(hourseInfo["glamour"].ToString());
            itemData.selfPaise = int.Parse(hourseInfo["melike"].ToString());
            itemData.otherPaise = int.Parse(hourseInfo["tolike"].ToString());
            // The same itemData object is filled again and re-added after the Clear, so the list
            // holds at most this one entry.
            homeDataDic.Add(itemData);
            monoComponent = this.winObject.AddComponent<HomeHallWinMono>();
        }
    }
    /// <summary>
    /// 刷新成就红点
    /// </summary>
    public void RefreshRed()
    {
        if (monoComponent != null)
        {
            this.monoComponent.RefreshAchieveRed();
        }
    }
    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            if (homeDataDic != null)
            {
                homeDataDic.Clear();
            }
            this.monoComponent.DestoryCallBack();
            // Reset so the next opening defaults to the own home; this only happens when a mono
            // existed.
            isSelfOrOtherHome = true;
            this.monoComponent = null;
        }
    }

    void OnDestroy()
    { }

    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(this.sName);
    }
}
