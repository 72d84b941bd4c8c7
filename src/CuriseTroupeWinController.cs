/*
 * Runs a window that, once its UI is created, fetches the chest shop over HTTP, stores each
 * chest's id and diamond price in boxShopDic by its position in the reply, and only then adds the
 * component that runs the window. Later calls go through that component: entering the window calls
 * RequestCuriseList(0) on it, and teardown hands cleanup to it before dropping the reference.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UI.Controller;
using LitJson;

public class CuriseTroupeWinController : ControllerMoveBase
{
    public class BoxShopData
    {
        public int boxId;
        public ulong boxPrice;
    }
    public CuriseTroupeWinController(string uiName)
    {
        sName = uiName;
        ELevel = UI.Controller.UILevel.NORMAL;
        prefabsPath = new string[] { "UI/CricusTroupe/CuriseTroupeWin.prefab" };
    }

    public override void EnterMainWin()
    {
        base.EnterMainWin();
        if (monoComponent != null) {
            // Does nothing if the window is entered before the shop reply has created the
            // component.
            monoComponent.RequestCuriseList(0);
        }
    }

    private void OnUpdateWin()
    {
        if (monoComponent != null) {
            monoComponent.UpdateWin();
        }
    }

    private CuriseTroupeWinMono monoComponent;
    public Dictionary<int, BoxShopData> boxShopDic;

    protected override void UICreateCallback()
    {
        // The reply callback hides this wait indicator before checking whether the reply is
        // usable.
        UtilTools.ShowWaitWin(WaitFlag.Unkown, 10f,null,0.5f);
        Dictionary<string, string> pairs = new Dictionary<string, string>();
        HttpHelper.GetMgr().SendRequest(pairs, "/chest/shop", receiveBoxShopCall, MaskWindow.UI_MASK_MODE.NO_MASK);
    }

    private void receiveBoxShopCall(JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        if (data == null)
        {
            Debug.LogError("receiveBoxShopCall get null json");
            return;
        }
        // Any other code leaves boxShopDic and the component as they were.
        if (data["code"].Equals("0"))
        {
            boxShopDic = new Dictionary<int, BoxShopData>();
            if (data["data"].Keys.Contains("chest"))
            {
                JsonData chests = data["data"]["chest"];
                for (int i = 0; i < chests.Count; i++)
                {
                    BoxShopData boxTemp = new BoxShopData();
                    boxTemp.boxId = int.Parse(chests[i]["id"].ToString());
                    boxTemp.boxPrice = ulong.Parse(chests[i]["diamond"].ToString());
                    // Keys are array positions, so the first chest is key 0 whatever its id.
                    boxShopDic.Add(i, boxTemp);
                }
                // The component is added only when the reply holds a chest entry.
                monoComponent = winObject.AddComponent<CuriseTroupeWinMono>();
            }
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
        if (boxShopDic != null)
        {
            boxShopDic.Clear();
            boxShopDic = null;
        }
    }

    public void GoBack()
    {
        UIManager.DestroyWin(sName, false, null);
    }

}
