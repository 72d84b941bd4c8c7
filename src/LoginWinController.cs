/*
 * Drives the login window. On creation it hides the version-update object, shows a wait indicator,
 * requests the server list and attaches LoginWinMono to the window object. When the list arrives,
 * each server is registered in LOGIN_DATA, the server with id 1 becomes the current choice, and
 * the mono is told to redraw. GoBack destroys the window by its registered name.
 */
using Logic;
using LitJson;
using UI.Controller;
using UnityEngine;

public class LoginWinController : ControllerBase {
    private LoginWinMono monoComponent;

    public LoginWinController(string uiName) {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[1] { "UI/Login/LoginWin.prefab" };
    }

    /// <summary>
    /// The null check lets a server-list reply that arrives before the mono is attached, or after
    /// the window is destroyed, pass without touching the UI.
    /// </summary>
    public void OnUpdateLoginWin() {
        if (monoComponent != null) {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback() {
        // 拉取登录服务器
        UtilTools.SetServerListTip(string.Empty);

        if (GameObject.Find("Scene/VersionUpdate") != null) {
            GameObject.Find("Scene/VersionUpdate").SetActive(false);
        }

        // 显示网络等待
        UtilTools.ShowWaitWin(WaitFlag.Unkown);

        HttpHelper.GetMgr().SetServerListAddress();
        HttpHelper.GetMgr().SendRequest(null, "/serverlist.php", onServerListBack);

        monoComponent = winObject.AddComponent<LoginWinMono>();
    }

    protected override void UIDestroyCallback() {
        if (monoComponent != null) {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    private void OnDestroy() {

    }

    private void onServerListBack(JsonData data) {
        //关闭等待界面
        UtilTools.HideWaitWin(WaitFlag.Unkown);
        JsonData jsonData = data["data"]["server"];

        // Server id 1 is always taken as the current selection. For entries with ids 3, 1, 2, the
        // second entry fills LOGIN_DATA. If no id 1 exists, the current fields keep their previous
        // values.
        int defaultID = 1;
        for (int i = 0; i < jsonData.Count; i++) {
            JsonData serverItemData = jsonData[i];
            string id = serverItemData["id"].ToString();
            int recommend = 0;
            // int.Parse throws on a non-numeric id, status or port, which stops the loop part-way.
            int status = int.Parse(serverItemData["status"].ToString());
            string name = serverItemData["name"].ToString();
            int ws_port = int.Parse(serverItemData["port"].ToString());
            int http_port = int.Parse(serverItemData["port"].ToString());
            string url = serverItemData["ip"].ToString();

            if (int.Parse(id) == defaultID ) {
                GameDataMgr.LOGIN_DATA.serverId = id;
                GameDataMgr.LOGIN_DATA.serverIp = url;
                GameDataMgr.LOGIN_DATA.serverPort = http_port;
                GameDataMgr.LOGIN_DATA.serverName = name;
                GameDataMgr.LOGIN_DATA.serverState = status.ToString();
            }
            GameDataMgr.LOGIN_DATA.AddServerData(id,
                                                 recommend,
                                                 status,
                                                 name,
                                                 ws_port,
                                                 http_port,
                                                 url);
        }
        OnUpdateLoginWin();
        data = null;
    }

    public void GoBack() {
        UIManager.DestroyWin(sName);
    }

}
