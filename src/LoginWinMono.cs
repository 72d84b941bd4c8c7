/*
 * Runs the login screen's input and the login handshake. On awake it caches its child widgets,
 * hides the account fields and buttons, and turns a click anywhere in the container into a
 * main-init request using the stored session id; when THIRD_PARTY_SDK is set, SDK login is also
 * started. The main-init reply fills PLAYER_DATA and related managers, may open the offline-reward
 * window, opens the loading screen and, 1.1 seconds later, starts battle AI and closes this
 * window. UpdateWin mirrors LOGIN_DATA's current server and is called again by the controllers
 * whenever the server list or selection changes.
 */
using System;
using System.Collections.Generic;
using sdk;
using Logic;
using LitJson;
using UI.Controller;
using UI.Manager;
using UnityEngine;
using Scene;
using Utils;

public class LoginWinMono : BaseMono {

    const string _container = "Container";

    #region UI
    private LoginWinController _controller;
    private UISprite _serverIcon;
    private GameObject _loginBtn;
    private GameObject _regBtn;
    private GameObject _serverNameContainer;
    private UILabel _serverName;
    private UILabel _serverArea;

    // 账号/密码输入框
    private GameObject _input_cpw;
    private UIInput _inputUserName;
    private UIInput _inputPassword;
    private UIInput _inputConfirm;

    /// <summary>
    /// True while the login layout is shown; OnRegWinBtnCall reads it to choose which layout to
    /// switch to, then flips it.
    /// </summary>
    private bool _isLoginLayer = true;
    #endregion

    protected override void ReplaceAwake() {
        // Order matters: findObject caches the widgets that SetListener and UpdateWin dereference.
        findObject();
        SetListener();
        UpdateWin();

        // The SDK result arrives through the LOGINWIN_UPDATE event, whose handler here only logs.
        if (ClientDefine.THIRD_PARTY_SDK) {
            EventManager.EventSystem.RegisterEvent(EventManager.EventID.LOGINWIN_UPDATE, OnSDKLoginSucc);
            SDKManager.getInstance().CommonSDKInterface.login();
        }
    }

    private void findObject() {
        // The controller is looked up by the name "LoginWin"; delayGoBack later calls GoBack on
        // it.
        _controller = (LoginWinController)UIManager.GetControler("LoginWin");

        _serverNameContainer = FindGameObject("Container/ServerName_Bg");
        _serverName = FindGameObject("Container/ServerName_Bg/ServerName").GetComponent<UILabel>();
        _serverArea = FindGameObject("Container/ServerName_Bg/ServerArea").GetComponent<UILabel>();
        _serverIcon = FindGameObject("Container/ServerName_Bg/Icon").GetComponent<UISprite>();

        _loginBtn = FindGameObject("Container/Button_Login");
        _regBtn = FindGameObject("Container/Button_Reg");
        _input_cpw = FindGameObject("Container/input_cpw");
        GameObject tipObj = FindGameObject("Container/tip");
        _inputUserName = FindGameObject("Container/input_un").GetComponent<UIInput>();
        _inputPassword = FindGameObject("Container/input_pw").GetComponent<UIInput>();
        _inputConfirm = _input_cpw.GetComponent<UIInput>();

        GameObject container = FindGameObject(_container);
        _serverNameContainer.transform.localPosition = new Vector3(0f, -11f, 0f);
        _serverNameContainer.transform.localPosition = new Vector3(0f, -283, 0f);

        // Only the tip stays visible: the login and register buttons and both account inputs are
        // hidden, so the container-wide click below is the only way to start login.
        tipObj.SetActive(true);
        _loginBtn.SetActive(false);
        GameObject inputUserName = FindGameObject("Container/input_un");
        inputUserName.SetActive(false);

        GameObject inputPassword = FindGameObject("Container/input_pw");
        inputPassword.SetActive(false);

        _regBtn.SetActive(false);
        // Any click inside the container sends main init with the session id already held in
        // PLAYER_DATA, without reading the inputs.
        UIEventListener.Get(container).onClick = OnLoginBtnCall;
    }

    public void SetListener() {
        UIEventListener.Get(_loginBtn).onClick = OnLoginBtnCall;
        UIEventListener.Get(_regBtn).onClick = OnRegWinBtnCall;
        UIEventListener.Get(_serverNameContainer).onClick = OnSelectServerBtnCall;

    }

    /// <summary>
    /// Reads only LOGIN_DATA, so it shows whatever server the list reply or the selection window
    /// last stored, and it also points HttpHelper's game requests at that server's ip and port.
    /// </summary>
    public void UpdateWin() {
        _serverArea.text = GameDataMgr.LOGIN_DATA.serverId + GameText.GetStr("area");
        _serverName.text = GameDataMgr.LOGIN_DATA.serverName;
        _serverIcon.spriteName = GameDataMgr.LOGIN_DATA.serverState;
        HttpHelper.GetMgr().SetGameAddress(GameDataMgr.LOGIN_DATA.serverIp, GameDataMgr.LOGIN_DATA.serverPort.ToString());
    }

    public void DestoryCallBack() {
        // Cancelling the pending delayGoBack stops it from running after _controller is cleared
        // below.
        CancelInvoke("delayGoBack");
        _controller = null;
        _loginBtn = null;
        _serverNameContainer = null;
        _serverName = null;
        _serverArea = null;
    }

    // 点击选择服务器按钮
    public void OnSelectServerBtnCall(GameObject Sender) {
        UIManager.CreateWin("SelectServerWin");
    }

    // 点击登陆按钮
    public void OnLoginBtnCall(GameObject sender) {
        // Reuses the session id as is; the reply goes to onMainInitEventBack, like the login and
        // register paths.
        Dictionary<string, string> sendDic = new Dictionary<string, string>();
        sendDic.Add("sid", GameDataMgr.PLAYER_DATA.SessionID);
        HttpHelper.GetMgr().SendRequest(sendDic, "/main/init", onMainInitEventBack);
	}

    // 点击立即注册按钮
    public void OnRegWinBtnCall(GameObject sender) {
        // 切换布局
        if (_isLoginLayer) {
            // Switching to the register layout shows the confirm field, relabels both buttons and
            // clears all three inputs.
            _input_cpw.SetActive(true);
            _regBtn.transform.Find("Label").GetComponent<UILabel>().text = "<<" + GameText.GetStr("backLogin");
            _loginBtn.transform.Find("Label").GetComponent<UILabel>().text = GameText.GetStr("registerGame");
            _inputUserName.value = string.Empty;
            _inputPassword.value = string.Empty;
            _inputConfirm.value = string.Empty;
        } else {
            _input_cpw.SetActive(false);
            _regBtn.transform.Find("Label").GetComponent<UILabel>().text = GameText.GetStr("newRegGame");
            _loginBtn.transform.Find("Label").GetComponent<UILabel>().text = GameText.GetStr("loginGame");

            //查看本地存储账号密码
            if (!string.IsNullOrEmpty(PlayerPrefs.GetString("LastUserName"))) {
                // Back on the login layout, this restores the last successful login's values,
                // written by onLoginEventBack, when a name was saved.
                _inputUserName.value = PlayerPrefs.GetString("LastUserName");
                _inputPassword.value = PlayerPrefs.GetString("LastPassword");
            }
        }

        _isLoginLayer = !_isLoginLayer;
    }

    private void onLoginEventBack(JsonData data) {
        // On code "0" the typed name and password are stored for the register toggle to refill,
        // the new sid replaces SessionID, and main init is requested with it; any other code does
        // nothing.
        if (data["code"].Equals("0")) { //success
            PlayerPrefs.SetString("LastUserName", _inputUserName.value);
            PlayerPrefs.SetString("LastPassword", _inputPassword.value);

            //save accountID
            GameDataMgr.PLAYER_DATA.SessionID = data["data"]["sid"].ToString();

            //Send MainInitEvent
            Dictionary<string, string> sendDic1 = new Dictionary<string, string>();
            sendDic1.Add("sid", GameDataMgr.PLAYER_DATA.SessionID);
            HttpHelper.GetMgr().SendRequest(sendDic1, "/main/init", onMainInitEventBack);
        }
        data = null;
    }

    private void onRegEventBack(JsonData data) {
        // Same as the login path, but without saving the typed account.
        if (data["code"].Equals("0")) { //success
            //save accountID
            GameDataMgr.PLAYER_DATA.SessionID = data["data"]["sid"].ToString();

            //Send MainInitEvent
            Dictionary<string, string> sendDic1 = new Dictionary<string, string>();
            sendDic1.Add("sid", GameDataMgr.PLAYER_DATA.SessionID);
            HttpHelper.GetMgr().SendRequest(sendDic1, "/main/init", onMainInitEventBack);
        }
        data = null;
    }

    private void onMainInitEventBack(JsonData jData) {
        JsonData data = jData;
        if (data == null) {
            Debug.LogError("onMainInitEventBack get null json");
        }

        // Everything below, up to the background-music step, runs only on code "0". Fields are
        // parsed with int or ulong Parse, so a non-numeric value throws and stops the rest of the
        // setup.
        if (data["code"].Equals("0")) {
            JsonData playerData = data["data"];
            GameDataMgr.PLAYER_DATA.PlayerId = playerData["cha_id"].ToString();
            GameDataMgr.PLAYER_DATA.Name = playerData["nickname"].ToString();
            GameDataMgr.PLAYER_DATA.Signature = playerData["guest"].ToString();
            GameDataMgr.PLAYER_DATA.SetLevel(int.Parse(playerData["level"].ToString()));
            GameDataMgr.PLAYER_DATA.Gold = ulong.Parse(playerData["gold"].ToString());
            GameDataMgr.PLAYER_DATA.Diamond = ulong.Parse(playerData["diamond"].ToString());
            GameDataMgr.PLAYER_DATA.Soul = ulong.Parse(playerData["credit"].ToString());
            GameDataMgr.PLAYER_DATA.Exp = int.Parse(playerData["experience"].ToString());
            GameDataMgr.PLAYER_DATA.levelCard = int.Parse(playerData["label"].ToString());
            // MaxLevel is the distance of maxlabel from 1001 plus one: maxlabel 1005 gives 5, 1001
            // gives 1, and 998 gives 4.
            GameDataMgr.PLAYER_DATA.MaxLevel = Math.Abs(int.Parse(playerData["maxlabel"].ToString()) - 1001) + 1;
            GameDataMgr.PLAYER_DATA.OfferLevel = int.Parse(playerData["offerlevel"].ToString());
            GameDataMgr.PLAYER_DATA.BossLevel = int.Parse(playerData["bosslevel"].ToString());
            GameDataMgr.PLAYER_DATA.BossCDTime = int.Parse(playerData["bosscdtime"].ToString());
            // The cooldown is turned into an absolute client time: a bosscdtime of 60 at client
            // time 1000 gives an end time of 1060.
            GameDataMgr.PLAYER_DATA.BossCDEndTime = GameDataMgr.PLAYER_DATA.BossCDTime + (int)UtilTools.GetClientTime();
            GameDataMgr.PLAYER_DATA.LoginTime = (int)UtilTools.GetClientTime();
            GameDataMgr.PLAYER_DATA.Icon = playerData["icon"].ToString();
            GameDataMgr.PLAYER_DATA.CanBuyGold = ulong.Parse(playerData["cbg"].ToString());
            GameDataMgr.PLAYER_DATA.BuyGoldCostDiamond = int.Parse(playerData["costd"].ToString());
            GameDataMgr.PLAYER_DATA.BossPrice = ulong.Parse(playerData["bossprice"].ToString());
            GameDataMgr.PLAYER_DATA.NextBossTime = int.Parse(playerData["nextbosstime"].ToString());
            GameDataMgr.PLAYER_DATA.skill1Time = int.Parse(playerData["nextbosstime"].ToString());
            GameDataMgr.PLAYER_DATA.CurrentCharm = int.Parse(playerData["glamour"].ToString());
            GameDataMgr.PLAYER_DATA.FamilyID = int.Parse(playerData["guild"].ToString());
            GameDataMgr.PLAYER_DATA.HomeID = int.Parse(playerData["house"].ToString());
            // GuideListStr falls back to an empty string when newhand is absent or null, instead
            // of throwing.
            GameDataMgr.PLAYER_DATA.GuideListStr = playerData.Keys.Contains("newhand") && playerData["newhand"] != null ? playerData["newhand"].ToString() : string.Empty;
            // point is one-based; point 1 maps to team index 0.
            GameDataMgr.HERO_DATA_MGR.HeroTeamIndex = int.Parse(playerData["point"].ToString()) - 1;
            GameDataMgr.HERO_DATA_MGR.ReceiveFormationInfo(playerData["zl"]);
            GameDataMgr.PLAYER_DATA.SaoDangCount = int.Parse(playerData["killcard"].ToString());
            GameDataMgr.BOX_SHOP.InitBagPatch(playerData["patch"]);

            GameDataMgr.PLAYER_DATA.Pid = HttpUtil.GetInt(playerData, "pid");
            GameDataMgr.ACTIVITY_DATA.SetSevenDayGet(HttpUtil.GetInt(playerData, "7day"));    // 七天登录

            UserSetEditWinController userSetWin = UIManager.GetControler<UserSetEditWinController>();
            if (userSetWin != null) {
                // freename 0 marks the rename as free; the flag is set only if the edit-window
                // controller is already registered.
                int freeName = HttpUtil.GetInt(playerData, "freename");
                userSetWin.IsFreeName = freeName == 0;
            } else {
                LogSys.LogError("-=------> freename ==== null");
            }

            if (playerData.Keys.Contains("skill")) {
                // Each skill entry's remaining time is added to LoginTime to give an absolute
                // time. Id 2 with time 30 at login time 1000 sets skill2Time to 1030. Ids other
                // than 1 to 4 are ignored.
                for (int i = 0; i < playerData["skill"].Count; i++) {
                    JsonData jsonData = playerData["skill"][i];
                    int skillID = int.Parse(jsonData["id"].ToString());
                    int time = int.Parse(jsonData["time"].ToString());
                    switch (skillID) {
                        case 1:
                            GameDataMgr.PLAYER_DATA.skill1Time = time + GameDataMgr.PLAYER_DATA.LoginTime;
                            break;
                        case 2:
                            GameDataMgr.PLAYER_DATA.skill2Time = time + GameDataMgr.PLAYER_DATA.LoginTime;
                            break;
                        case 3:
                            GameDataMgr.PLAYER_DATA.skill3Time = time + GameDataMgr.PLAYER_DATA.LoginTime;
                            break;
                        case 4:
                            GameDataMgr.PLAYER_DATA.skill4Time = time + GameDataMgr.PLAYER_DATA.LoginTime;
                            break;
                    }
                }
            }

            // The offline-reward window opens only when the offline time exceeds 10. Its
            // controller is filled with time, exp and gold before the window is created.
            if (int.Parse(data["data"]["time"].ToString()) > 10) {
                OfflineRewardWinController offlineReward = UIManager.GetControler<OfflineRewardWinController>();
                offlineReward.time = int.Parse(data["data"]["time"].ToString());
                offlineReward.Exp = ulong.Parse(data["data"]["onexp"].ToString());
                offlineReward.Gold = ulong.Parse(data["data"]["ongold"].ToString());
                UIManager.CreateWin("OfflineRewardWin");
            }

            LoadingController.Open(LoadingType.EnterFight);
            // delayGoBack runs after 1.1 seconds unless DestoryCallBack cancels it first.
            Invoke("delayGoBack", 1.1f);
        }

        // Background music follows the stored music switch whatever the reply code was.
        GameSceneManager sceneMgr = GameSceneManager.getInstance();
        if (UserSetWinController.getMusicSwitch() == 1) {
            sceneMgr.GetBGM().Play();
        } else {
            sceneMgr.GetBGM().Stop();
        }

        // 保存到本地
        if (GameDataMgr.PLAYER_DATA.Pid != 0) {
            // A Pid of 0 is never written, so an earlier saved userId is kept.
            PlayerPrefs.SetInt("userId", GameDataMgr.PLAYER_DATA.Pid);
        }
    }

    private void delayGoBack() {
        GameFightMgr.StartBattleAI();
        _controller.GoBack();
    }

    // 接收SDK 广播体
    private void OnSDKLoginSucc(EventManager.EventMultiArgs args) {
        LogSys.LogWarning("------->SDK 登陆成功！！！！");
    }
}
