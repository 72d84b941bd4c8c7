/*
 * Controller of the main box window. Creating the window shows a wait indicator and fetches
 * /chest/main for the player. Only a successful reply stores boxData and attaches BoxWinMono, so
 * monoComponent stays null until then, and other windows check it before use. IsFullBox sends the
 * same request to count free slots and reports the result through a stored callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

using UI.Controller;

public class BoxWinController : ControllerMoveBase 
{
    public BoxWinMono monoComponent;

    public JsonData boxData;

    private Action<bool> CallFunc;

    public BoxWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[] { "UI/Box/BoxWin.prefab" };

    }

    private void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback()
    {
        UtilTools.ShowWaitWin(WaitFlag.Unkown);
        Dictionary<string, string> sendHash = new Dictionary<string, string>();
        sendHash.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(sendHash, "/chest/main", receiveBoxCall);
    }

    private void receiveBoxCall(JsonData data)
    {

        // The wait indicator is hidden before the null check, so a failed reply does not leave it
        // on screen.
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (data == null)
        {
            Debug.LogError("receiveBoxCall get null json");
            return;
        }

        if (data["code"].Equals("0"))
        {
            boxData = data["data"];

            monoComponent = winObject.AddComponent<BoxWinMono>();
        }

    }
    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    {
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }
    /// <summary>
    /// 前往商途
    /// </summary>
    /// <param name="go"></param>
    public void ToShop(GameObject go)
    {
        BoxShopController.Open();
    }

    /// <summary>
    /// 檢查宝箱是否足夠開打新宝箱
    /// </summary>
    /// <param name="CallFunc">回調函數</param>
    public void IsFullBox(Action<bool> CallFunc)
    {
        // Only one callback is kept at a time; a second call before the reply replaces the first.
        this.CallFunc = CallFunc;
        UtilTools.ShowWaitWin(WaitFlag.Unkown);
        Dictionary<string, string> sendHash = new Dictionary<string, string>();
        sendHash.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(sendHash, "/chest/main", BoxCall);


    }

    public void BoxCall(JsonData data)
    {
        // Starts from nine slots. Each "space" entry equal to 1 removes one, and so does each
        // chest. For example, two such entries plus seven chests gives 0, so the callback gets
        // true.
        int numOfInitialBox = 9;

        UtilTools.HideWaitWin(WaitFlag.Unkown);
        // A null reply returns without ever invoking the callback.
        if (data == null)
        {
            Debug.LogError("receiveBoxCall get null json");
            return;
        }
        if (data["code"].Equals("0"))
        {
            boxData = data["data"];
            if (boxData != null)
            {
                if (boxData.Keys.Contains("space"))
                {
                    foreach (var count in boxData["space"])
                    {
                        if (int.Parse(count.ToString()) == 1)
                            numOfInitialBox--;
                    }
                }

                if (boxData["item"].Keys.Contains("chest") && boxData["item"]["chest"].Count != 0)
                {
                    numOfInitialBox = numOfInitialBox -
                                      boxData["item"]["chest"].Count;
                }
            }
        }
        // A non-zero code leaves the count at 9, so the callback gets false.
        if ( numOfInitialBox == 0)
            CallFunc(true);
        else
            CallFunc(false);
    }
}
