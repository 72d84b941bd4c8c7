/*
 * Runs a two-tab chat window: tab 0 is the family channel (search, join, family chat) and tab 1 is
 * the world channel. HTTP replies fill the family search list and player info. A Socket.IO
 * component delivers the chat and card messages, which become FamilySystem cell data kept
 * newest-first and capped at 50. A one-frame-delayed coroutine then rebuilds the matching
 * UIGridCellMgr grid, and each grid's onShowItem callback fills the visible cells. Outgoing socket
 * messages wait in a queue until the server answers "login", then go out in order. ReplaceAwake
 * must find all objects before anything else runs, and DestoryCallBack unregisters the event,
 * closes the socket and drops the lists.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Window view behind the "ChatMainWin" controller; it owns both chat channels and the socket
/// session for them.
/// </summary>
public class ChatMainWinMono : BaseMono
{
    /// <summary>
    /// Gift request limit checked in onSocketGetCard: when another player's request reports that
    /// this player's count has reached 5, the request row is removed from the family list instead
    /// of being updated.
    /// </summary>
    private const int MAX_GIFT_COUNT = 5;
    private ChatMainWinController _controller;
    private const string _container = "Container";
    private const string _createFamilyStr = "Container/FamilyList/CreateFamily";
    private const string _hasFamilyStr = "Container/FamilyList/HasFamily";
    private const string _cellLayerStr = "Container/CellLayer";
    /// <summary>
    /// Client time of the last accepted send; onSendChatCall requires a 3-second gap on the family
    /// tab and an 8-second gap on the world tab.
    /// </summary>
    private uint _sendInterval;

    /// <summary>
    /// Holds the two tab transforms tab_0 and tab_1; the array index equals the tab number (0
    /// family, 1 world).
    /// </summary>
    private Transform[] _funcType = new Transform[2];
    /// <summary>
    /// Current tab; it starts at 1, so UpdateWin in ReplaceAwake opens the world tab first.
    /// </summary>
    private int _selectFuncType = 1;
    /// <summary>
    /// Tab whose toggle updateFuncTab switches off; it is always set together with _selectFuncType.
    /// </summary>
    private int _lastFuncType = 1;
    private GameObject _operateLayer;

    /// <summary>
    /// Set from FamilyID &gt; 0 in UpdateWin and requestFamilyWin; it decides whether the input bar
    /// shows on the family tab.
    /// </summary>
    private bool _hasFamily;

    private GameObject _familyLayer;
    private GameObject _requestHeroBtn;

    //公会界面变量
    //----------------------------------------------------------------------------
    private GameObject _createLayer;
    private GameObject _familyChatLayer;

    private GameObject _requestInTime;
    private GameObject _requestNormal;
    private UILabel _requestTimeLb;

    /// <summary>
    /// Search results, created lazily and cleared at every request; a row's list index equals its
    /// grid cell index and its ComponentData Tag.
    /// </summary>
    private List<FamilySystem.FamilyCellData> _searchFamilyCellList;
    private GameObject _searchFamilyLayer;
    private GameObject _svSearchFamily;
    private UIGridCellMgr _searchFamilyCellMgr;
    private GameObject _searchFamilyCreateBtn;
    private GameObject _searchFamilyBtn;
    private UIInput _searchInput;

    private GameObject _familyChatListLayer;
    private GameObject _svFamilyChat;
    private UIGridCellMgr _familyChatCellMgr;
    private GameObject _familySetBtn;
    private UILabel _lbFamilyName;
    private UILabel _lbFamilyCharm;
    private UILabel _lbFamilyNotice;
    private UILabel _lbFamilyMember;
    private UISprite _spFamilyIcon;
    /// <summary>
    /// Running y offset used while placing family chat rows in UpdateFamilyChatLayer.
    /// </summary>
    private int _fChatTotalHeight;
    /// <summary>
    /// Family chat rows, newest at index 0 and capped at 50 by the socket handlers; DestoryCallBack
    /// nulls the list and UpdateWin recreates it.
    /// </summary>
    private List<FamilySystem.FamilyChatCellData> _familyChatCellList = new List<FamilySystem.FamilyChatCellData>();

    /// <summary>
    /// Seconds left on the gift request cooldown; set by the cardtime event and lowered once a
    /// second by countGiftTime.
    /// </summary>
    private int _lastGiftTime;

    /// <summary>
    /// Template cells under CellLayer/EmptyCell; only their UIWidget heights are read, to space the
    /// family chat rows.
    /// </summary>
    private GameObject _giftCell;
    private GameObject _visitHomeCell;
    private GameObject _joinFamilyCell;
    private GameObject _outFamilyCell;

    //世界界面变量
    //----------------------------------------------------------------------------
    private GameObject _chatLayer;
    private GameObject _chatList;
    private GameObject _scrollView;
    private UIGridCellMgr _cellMgr;
    private GameObject _chatCell;
    private GameObject _sendBtn;

    /// <summary>
    /// Number of world chat entries at the last rebuild of the world grid.
    /// </summary>
    private int _chatListCount;
    private int _newChatCount;
    /// <summary>
    /// World chat entries, newest first, capped at 50 in onSocketWorldSpeak.
    /// </summary>
    private List<FamilySystem.MyChatData> _chatDataList;
    /// <summary>
    /// Cleared by the HTTP chat replies.
    /// </summary>
    private bool _sendingChat;
    /// <summary>
    /// Blocks onSendChatCall; released by a grid rebuild, by a rejected send, or by the 5-second
    /// Invoke after an HTTP send reply.
    /// </summary>
    private bool _sendingLimit;
    private UIInput _chatInput;

    private SocketIO.SocketIOComponent _socketCompt;
    /// <summary>
    /// Messages built before the socket login; onSocketLogin sends them first-in first-out.
    /// </summary>
    private List<LitJson.JsonData> _sendingMsgList = new List<LitJson.JsonData>();
    /// <summary>
    /// True after the server's login event, false again after a close event.
    /// </summary>
    private bool _isLoginSocket;

    /// <summary>
    /// The order matters: findObject fills every field that UpdateWin and initSocketComponent use.
    /// </summary>
    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
        initSocketComponent();
    }

    /// <summary>
    /// Reloads family data only when the family tab is the current tab; the world tab needs no
    /// reload.
    /// </summary>
    public void EnterWin()
    {
        if (_selectFuncType == 0)
        {
            requestFamilyWin();
        }
    }

    // request family win data
    private void requestFamilyWin()
    {
        // A player with no family gets the search and create view, and a member gets the family
        // chat view.
        _hasFamily = GameDataMgr.PLAYER_DATA.FamilyID > 0;
        if (_hasFamily)
        {
            EnterFamilyChat();
        }
        else
        {
            EnterSearchFamily();
        }
    }

    private void EnterSearchFamily()
    {
        // Only one of the two family sub-layers is active at a time.
        _createLayer.SetActive(true);
        _familyChatLayer.SetActive(false);

        //刷新列表
        SearchFamilyRequest();
    }

    //请求搜索家族列表
    private void SearchFamilyRequest(string text = null)
    {
        // Shows a wait window under the FamilySearch flag; onReceiveSearchFamilyList hides it.
        UtilTools.ShowWaitWin(WaitFlag.FamilySearch, 10, null, 0.5f);
        if (_searchFamilyCellList == null)
        {
            _searchFamilyCellList = new List<FamilySystem.FamilyCellData>();
        }
        // Cleared before sending, so an old result set is never mixed with the new reply.
        _searchFamilyCellList.Clear();
        Dictionary<string, string> param = new Dictionary<string, string>();
        param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        // The keyword "k" is sent only for non-null text. EnterSearchFamily passes null to get the
        // full list, while SearchBtnCall always passes the input value, even an empty one.
        if (text != null)
        {
            param.Add("k", text);
        }
        HttpHelper.GetMgr().SendRequest(param, "/guild/lists", onReceiveSearchFamilyList, MaskWindow.UI_MASK_MODE.NO_MASK);
    }

    private void onReceiveSearchFamilyList(LitJson.JsonData data)
    {
        UtilTools.HideWaitWin(WaitFlag.FamilySearch);
        if (HttpUtil.IsBackSucc(data))
        {
            // Each guild entry becomes a row. num is the 1-based position in the reply (the third
            // entry gets 3), and UpdateSearchFamilyCell uses it for the rank sprite.
            LitJson.JsonData list = data["data"]["guild"];
            for (int i = 0; i < list.Count; i++)
            {
                LitJson.JsonData element = list[i];
                FamilySystem.FamilyCellData cellData = new FamilySystem.FamilyCellData();
                cellData.fID        = HttpUtil.GetString(element, "id");
                cellData.num        = i + 1;
                cellData.charm      = HttpUtil.GetInt(element, "glamour");
                cellData.name       = HttpUtil.GetString(element, "name");
                cellData.flag       = HttpUtil.GetInt(element, "icon");
                cellData.member     = HttpUtil.GetInt(element, "num");
                _searchFamilyCellList.Add(cellData);
            }
            // Rebuilt only on a successful reply; on failure the list stays empty from the clear
            // in SearchFamilyRequest.
            UpdateSearchFamilyLayer();
        }
    }

    private void EnterFamilyChat()
    {
        _createLayer.SetActive(false);
        _familyChatLayer.SetActive(true);

        // Header labels come from FAMILY_DATA, and the rows come from the socket-filled
        // _familyChatCellList.
        UpdateFamilyChatInfo();
        UpdateFamilyChatLayer();
    }

    //脚本类初始化所有的物件查找变量
    private void findObject()
    {
        // The controller is looked up by the window name and given the container to move.
        _controller = (ChatMainWinController)UI.Controller.UIManager.GetControler("ChatMainWin");
        _controller.MoveContainer = FindGameObject(_container);
        _socketCompt = FindComponent<SocketIO.SocketIOComponent>(_container);

        for (int i = 0; i < _funcType.Length; i++)
        {
            // The path is built from the index, for example tab_1. OnFunctionTypeCall maps the
            // object name back to the same index.
            _funcType[i] = FindTransform(_container + "/tab/Container/tab_" + i);
            UIEventListener.Get(_funcType[i].gameObject).onClick = OnFunctionTypeCall;
        }
        _operateLayer       = FindGameObject(_container + "/Operate");
        _sendBtn            = FindGameObject(_container + "/Operate/send");
        _chatInput          = FindGameObject(_container + "/Operate/input").GetComponent<UIInput>();
        // Clicking the input clears it, so the placeholder text set after each send disappears.
        UIEventListener.Get(_chatInput.gameObject).onClick = onClickChatInput;
        UIEventListener.Get(_sendBtn).onClick = onSendChatCall;

        //家族界面预设体
        _familyLayer        = FindGameObject(_container + "/FamilyList");
        _requestHeroBtn     = FindGameObject(_container + "/Operate/request");
        _createLayer        = FindGameObject(_createFamilyStr);
        _familyChatLayer    = FindGameObject(_hasFamilyStr);
        _requestInTime      = FindGameObject(_container + "/Operate/request/InTime");
        _requestNormal      = FindGameObject(_container + "/Operate/request/Normal");
        _requestTimeLb      = FindComponent<UILabel>(_container + "/Operate/request/InTime/Time");
        //请求英雄卡牌
        UIEventListener.Get(_requestHeroBtn).onClick            = onRequestHeroCall;
        //搜索界面
        _searchFamilyLayer      = FindGameObject(_createFamilyStr + "/scrollview/Container");
        _svSearchFamily         = FindGameObject(_createFamilyStr + "/scrollview");
        // Each grid manager calls its onShowItem callback with the cell index when it fills a
        // cell; the index points into the matching data list.
        _searchFamilyCellMgr    = _searchFamilyLayer.GetComponent<UIGridCellMgr>();
        _searchFamilyCellMgr.onShowItem = OnSearchFamilyShow;
        _searchFamilyCreateBtn  = FindGameObject(_createFamilyStr + "/SearchLayer/CreateBtn");
        _searchInput            = FindComponent<UIInput>(_createFamilyStr + "/SearchLayer/search_input");
        UIEventListener.Get(_searchFamilyCreateBtn).onClick     = ToFamilyCreateHandler;
        _searchFamilyBtn        = FindGameObject(_createFamilyStr + "/SearchLayer/SearchBtn");
        UIEventListener.Get(_searchFamilyBtn).onClick           = SearchBtnCall;
        //家族聊天
        _controller.SetScrollViewRenderQueue(_svSearchFamily);
        _spFamilyIcon           = FindComponent<UISprite>(_hasFamilyStr + "/FamilyInfo/bg/nameInfo/flag");
        _lbFamilyName           = FindComponent<UILabel>(_hasFamilyStr + "/FamilyInfo/bg/nameInfo/name");
        _lbFamilyCharm          = FindComponent<UILabel>(_hasFamilyStr + "/FamilyInfo/bg/nameInfo/charmLayer/value");
        _lbFamilyNotice         = FindComponent<UILabel>(_hasFamilyStr + "/FamilyInfo/bg/setInfo/bg/info");
        _lbFamilyMember         = FindComponent<UILabel>(_hasFamilyStr + "/FamilyInfo/bg/setInfo/member");
        _familySetBtn           = FindGameObject(_hasFamilyStr + "/FamilyInfo/bg/setInfo/bg/set");
        _familyChatListLayer    = FindGameObject(_hasFamilyStr + "/scrollview/Container");
        _svFamilyChat           = FindGameObject(_hasFamilyStr + "/scrollview");
        _familyChatCellMgr      = _familyChatListLayer.GetComponent<UIGridCellMgr>();
        _familyChatCellMgr.onShowItem = OnFamilyChatShow;
        _controller.SetScrollViewRenderQueue(_svFamilyChat);
        //设置公会按钮
        UIEventListener.Get(_familySetBtn).onClick              = onClickFamilySetBtn;

        _visitHomeCell  = FindGameObject(_cellLayerStr + "/EmptyCell/HomeCell");
        _joinFamilyCell = FindGameObject(_cellLayerStr + "/EmptyCell/JoinCell");
        _outFamilyCell  = FindGameObject(_cellLayerStr + "/EmptyCell/OutCell");
        _giftCell       = FindGameObject(_cellLayerStr + "/EmptyCell/GiftCell");
        
        // Registered once here and removed in DestoryCallBack; each member list update re-enters
        // the window through EnterWin.
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE, onFamilyUpdateEventCall);
        //世界聊天界面的参数
        _chatLayer      = FindGameObject(_container + "/FormList");
        _chatList       = FindGameObject(_container + "/FormList/scrollview/Container");
        _scrollView     = FindGameObject(_container + "/FormList/scrollview");
        _chatCell       = FindGameObject(_cellLayerStr + "/chatCell");
        _cellMgr        = _chatList.GetComponent<UIGridCellMgr>();
        // The world chat grid; UpdateChatList creates its boxes and OnShowItem fills them.
        _cellMgr.onShowItem = OnShowItem;
    }

    //---------------------------------------------socketIO对接代码---------------------------------------
    public void initSocketComponent()
    {
        // All handlers are registered before loginSocketServer, so the open and login replies are
        // caught.
        _socketCompt.On("open", onSocketOpen);
        _socketCompt.On("error", onSocketError);
        _socketCompt.On("close", onSocketClose);
        _socketCompt.On("login", onSocketLogin);
        _socketCompt.On("speak", onSocketSpeak);
        _socketCompt.On("worldspeak", onSocketWorldSpeak);
        _socketCompt.On("gcard", onSocketGetCard);
        _socketCompt.On("cardtime", onSocketGetCardTime);
        _socketCompt.On("cardnum", onSocketReceiveCardNum);
        loginSocketServer();
    }

    private void loginSocketServer()
    {
        // If already connected, this only sends "login" when no login has happened yet. Otherwise
        // it connects, and onSocketOpen calls back here to send the login.
        if (_socketCompt.IsConnected)
        {
            if (!_isLoginSocket)
            {
                sendSocketMsg("login");
            }
            return;
        }
        _socketCompt.Connect();
    }

    private void sendSpeakToSocket(string msg)
    {
        sendSocketMsg("speak", msg, FamilySystem.eFamilyChatType.normal, null);
    }

    private void sendWorldSpeakToSocket(string msg)
    {
        sendSocketMsg("worldspeak", msg, FamilySystem.eFamilyChatType.normal, null);
    }

    /// <summary>
    /// Builds the envelope {type, msg:{name, speak, pid, icon, msgtype, data?}}. msgtype is the
    /// enum's integer as text, and onSocketSpeak and onSocketGetCard parse it back with
    /// Int32.Parse.
    /// </summary>
    private void sendSocketMsg(string type, 
        string msg = "", 
        FamilySystem.eFamilyChatType msgType = FamilySystem.eFamilyChatType.none, 
        LitJson.JsonData extraData = null)
    {
        LitJson.JsonData jsonData   = new LitJson.JsonData();
        LitJson.JsonData msgData    = new LitJson.JsonData();
        // The sender name is passed through TextUtils.GetUTF8, and receivers decode names with
        // TextUtils.DeUnicode.
        msgData["name"]             = TextUtils.GetUTF8(GameDataMgr.PLAYER_DATA.Name);
        msgData["speak"]            = msg;
        msgData["pid"]              = GameDataMgr.PLAYER_DATA.PlayerId;
        msgData["icon"]             = GameDataMgr.PLAYER_DATA.Icon;
        msgData["msgtype"]          = ((int)msgType).ToString();
        if (extraData != null)
        {
            msgData["data"]         = extraData;
        }
        jsonData["type"]            = type;
        jsonData["msg"]             = msgData;

        // Any message except "login" is queued while not logged in. Each queued call also
        // re-triggers loginSocketServer, so the login happens before the queue is flushed.
        if (!type.Equals("login") && !_isLoginSocket)
        {
            _sendingMsgList.Add(jsonData);
            loginSocketServer();
            return;
        }
        _sendJsonDataToSocket(jsonData);
    }

    /// <summary>
    /// 分享家园拜访信息
    /// </summary>
    /// <param name="visitInfo"></param>
    public void SendVisitHomeMsg(LitJson.JsonData visitInfo)
    {
        // Flattens the /guild/playerinfo reply into the keys that setVisitCell and onClickVisitBtn
        // read; realID is the sharing player's own Pid.
        string hName = GameDataMgr.PLAYER_DATA.Name;
        string hIcon = HttpUtil.GetString(visitInfo["info"], "head");
        string hHeroName = HttpUtil.GetString(visitInfo["info"], "nickname");
        string lv = HttpUtil.GetString(visitInfo["info"], "lv");
        string fIcon = HttpUtil.GetString(visitInfo["guild"], "face");
        string fname = HttpUtil.GetString(visitInfo["guild"], "name");
        string hFight = HttpUtil.GetString(visitInfo["player"], "hp");
        string hCharm = HttpUtil.GetString(visitInfo["player"], "glamour");
        string like = HttpUtil.GetString(visitInfo["house"], "like");
        string hID = HttpUtil.GetString(visitInfo["player"], "pid");
        string houseID = HttpUtil.GetString(visitInfo["house"], "house_id");

        LitJson.JsonData data = new LitJson.JsonData();
        data["realID"] = GameDataMgr.PLAYER_DATA.Pid.ToString();
        data["name"] = hName;
        data["heroIcon"] = hIcon;
        data["familyFlag"] = fIcon;
        data["heroName"] = hHeroName;
        data["familyName"] = fname;
        data["heroLv"] = lv;
        data["heroFight"] = hFight;
        data["heroCharm"] = hCharm;
        data["visitCnt"] = like;
        data["heroID"] = hID;
        data["homeID"] = houseID;
        // The hero array "zl" is passed along unchanged; onClickVisitBtn rebuilds HeroCell objects
        // from it.
        data["zl"] = visitInfo["player"]["zl"];
        sendSocketMsg("speak", 
            "", 
            FamilySystem.eFamilyChatType.visit,
            data);
    }

    /// <summary>
    /// type 0 sends a join row, and any other value sends a letOut row. setLetOutCell reads
    /// data.type: 1 means the sender left, otherwise "out" holds the removed player's id.
    /// </summary>
    public void SendJoinVisitMsg(int type = 0, string outName = "", string outID = "")
    {
        LitJson.JsonData data = new LitJson.JsonData();
        data["name"] = outName;
        data["out"] = outID;
        data["type"] = type.ToString();
        sendSocketMsg("speak", 
            "", 
            type == 0 ? FamilySystem.eFamilyChatType.join : FamilySystem.eFamilyChatType.letOut,
            data);
    }

    /// <summary>
    /// Asks for a card; the server's reply comes back as a "gcard" event handled by
    /// onSocketGetCard.
    /// </summary>
    public void SendGiftMsg(string needID)
    {
        LitJson.JsonData data = new LitJson.JsonData();
        data["item_id"] = needID;
        sendSocketMsg("gcard",
            "",
            FamilySystem.eFamilyChatType.gift,
            data);
    }

    /// <summary>
    /// Sends a card to the request identified by logID. The local piece count for 200000 + needID
    /// is lowered by 1 at once, without waiting for a reply; needID must parse as an int.
    /// </summary>
    public void SendGiftToOtherMsg(string logID, string needID)
    {
        LitJson.JsonData data = new LitJson.JsonData();
        data["logid"] = logID;
        data["item_id"] = needID;
        sendSocketMsg("scard",
            "",
            FamilySystem.eFamilyChatType.gift,
            data);
        GameDataMgr.BOX_SHOP.DelPiecOther(200000 + int.Parse(needID), 1);
    }

    public void CloseSocket()
    {
        // Goes through sendSocketMsg, so when no login has happened the close message is queued
        // rather than emitted before the socket is closed.
        sendSocketMsg("close");
        _socketCompt.Close();
    }

    private void _sendJsonDataToSocket(LitJson.JsonData jsonData)
    {
        // The whole envelope is emitted as one JSON string; the "type" field inside it names the
        // message.
        _socketCompt.Emit(jsonData.ToJson());
    }
        
    //--------------------------------------socket事件----------------------------------------
    private void onSocketOpen(SocketIO.SocketIOEvent e)
    {
        Debug.Log("[SocketIO] Open received: " + e.name + " " + e.data);
        // Each (re)connection triggers a fresh login, which in turn flushes the queue.
        loginSocketServer();
    }

    private void onSocketError(SocketIO.SocketIOEvent e)
    {
        Debug.Log("[SocketIO] Error received: " + e.name + " " + e.data);
    }

    private void onSocketClose(SocketIO.SocketIOEvent e)
    {
        Debug.Log("[SocketIO] Close received: " + e.name + " " + e.data);
        // After a close, the next send is queued again and starts a reconnect through
        // loginSocketServer.
        _isLoginSocket = false;
    }
    
    private void onSocketLogin(SocketIO.SocketIOEvent e)
    {
        Debug.Log("[SocketIO] Login received: " + e.name + " " + e.data);
        // Sends queued messages oldest first. The flag is set only after the flush, so nothing
        // sent during it jumps ahead.
        while (_sendingMsgList.Count > 0)
        {
            LitJson.JsonData jsonData   = _sendingMsgList[0];
            _sendJsonDataToSocket(jsonData);
            _sendingMsgList.RemoveAt(0);
        }
        _sendingMsgList.Clear();
        _isLoginSocket              = true;
    }

    /// <summary>
    /// 家族频道聊天数据
    /// </summary>
    /// <param name="e"></param>
    private void onSocketSpeak(SocketIO.SocketIOEvent e)
    {
        // The whole event is kept as chatData and read again when the cell is drawn. time uses
        // ToString, the raw JSON text, while the world handler uses GetString.
        FamilySystem.FamilyChatCellData cellData    = new FamilySystem.FamilyChatCellData();
        cellData.type       = (FamilySystem.eFamilyChatType)System.Int32.Parse(e.data.GetField("msg").GetField("msgtype").GetString());
        cellData.chatData   = e.data;
        cellData.time       = e.data.GetField("time").ToString();

        // Newest first with a cap of 50: inserting into a full list of 50 makes 51, and index 50,
        // the oldest, is dropped.
        _familyChatCellList.Insert(0, cellData);
        if (_familyChatCellList.Count > 50) {
            _familyChatCellList.RemoveAt(_familyChatCellList.Count - 1);
        }

        // The rebuild waits one frame through the coroutine instead of running inside the socket
        // callback.
        StartCoroutine(DelayUpdateFamilyChatLayer());
    }

    /// <summary>
    /// 世界频道聊天数据
    /// </summary>
    /// <param name="e"></param>
    private void onSocketWorldSpeak(SocketIO.SocketIOEvent e)
    {
        FamilySystem.MyChatData chatData = new FamilySystem.MyChatData();
        // Names and text are decoded with DeUnicode, and each chat line gets a trailing newline.
        chatData.name = TextUtils.DeUnicode(e.data.GetField("msg").GetField("name").GetString());
        chatData.chat = TextUtils.DeUnicode(e.data.GetField("msg").GetField("speak").GetString()) + "\n";
        // When pid or icon is missing, the local player's values are used, so such a message is
        // drawn as the player's own.
        if (e.data.GetField("msg").HasField("pid"))
        {
            chatData.playerID = e.data.GetField("msg").GetField("pid").GetString();
        }
        else
        {
            chatData.playerID = GameDataMgr.PLAYER_DATA.PlayerId;
        }
        chatData.icon = e.data.GetField("msg").HasField("icon") ? e.data.GetField("msg").GetField("icon").GetString() : GameDataMgr.PLAYER_DATA.Icon;
        chatData.time = e.data.GetField("time").GetString();
        // Socket world messages carry no VIP level, so it is fixed at 0.
        chatData.vipLevel = 0;

        _chatDataList.Insert(0, chatData);
        if (_chatDataList.Count > 50)
        {
            _chatDataList.RemoveAt(_chatDataList.Count - 1);
        }

        StartCoroutine(DelayUpdateList());
    }

    private void onSocketGetCard(SocketIO.SocketIOEvent e) 
    {
        // A server error is shown as a message, and the list is left unchanged.
        if (e.data.GetField("msg").HasField("error"))
        {
            UtilTools.ShowMessage(TextUtils.DeUnicode(e.data.GetField("msg").GetField("error").GetString()), "[24fcff]");
            return;
        }
        int playerCardNum = 0;
        // "ids" maps player id strings to counts; this player's own count is read and defaults to
        // 0 when absent.
        if (e.data.GetField("msg").HasField("ids"))
        {
            JSONObject jsonData = e.data.GetField("msg").GetField("ids");
            if (jsonData.HasField(GameDataMgr.PLAYER_DATA.Pid.ToString()))
            {
                playerCardNum = System.Int32.Parse(jsonData.GetField(GameDataMgr.PLAYER_DATA.Pid.ToString()).GetString());
            }
        }
        string logID = e.data.GetField("msg").GetField("logid").GetString();
        // For another player's request: if this player's count is at least MAX_GIFT_COUNT, the row
        // with the same logid is removed and nothing is added. With a count of 5 the row
        // disappears; with 4 the code falls through to update or insert it.
        if (!e.data.GetField("msg").GetField("pid").GetString().Equals(GameDataMgr.PLAYER_DATA.PlayerId))
        {
            if (playerCardNum >= MAX_GIFT_COUNT)
            {
                for (int i = 0; i < _familyChatCellList.Count; i++)
                {
                    FamilySystem.FamilyChatCellData cellData = _familyChatCellList[i];
                    if (cellData.chatData.GetField("msg").HasField("logid"))
                    {
                        string itemlogid = cellData.chatData.GetField("msg").GetField("logid").GetString();
                        if (itemlogid.Equals(logID))
                        {
                            _familyChatCellList.Remove(cellData);
                            StartCoroutine(DelayUpdateFamilyChatLayer());
                            return;
                        }
                    }
                }
                return;
            }
        }
        else
        {
            // For the player's own request, the piece count for item_id is set from cardnum.
            GameDataMgr.BOX_SHOP.SetPieceOther(System.Int32.Parse(e.data.GetField("msg").GetField("item_id").GetString()),
                System.UInt32.Parse(e.data.GetField("msg").GetField("cardnum").GetString()));
        }
        // An existing row with the same logid gets the new event data, so its progress changes in
        // place; otherwise a new row is inserted at the top with the same cap of 50.
        bool updated = false;
        for (int i = 0; i < _familyChatCellList.Count; i++)
        {
            FamilySystem.FamilyChatCellData cellData = _familyChatCellList[i];
            if (cellData.chatData.GetField("msg").HasField("logid"))
            {
                string itemlogid = cellData.chatData.GetField("msg").GetField("logid").GetString();
                if (itemlogid.Equals(logID))
                {
                    cellData.chatData = e.data;
                    updated = true;
                    break;
                }
            }
        }
        if (!updated)
        {
            FamilySystem.FamilyChatCellData cellData = new FamilySystem.FamilyChatCellData();
            cellData.type = (FamilySystem.eFamilyChatType)System.Int32.Parse(e.data.GetField("msg").GetField("msgtype").GetString());
            cellData.chatData = e.data;
            cellData.time = e.data.GetField("time").ToString();
            _familyChatCellList.Insert(0, cellData);
            if (_familyChatCellList.Count > 50)
            {
                _familyChatCellList.RemoveAt(_familyChatCellList.Count - 1);
            }
        }
        StartCoroutine(DelayUpdateFamilyChatLayer());
    }

    private void onSocketReceiveCardNum(SocketIO.SocketIOEvent e)
    {
        // Only updates the stored piece count; the rows redraw with it at the next rebuild.
        GameDataMgr.BOX_SHOP.SetPieceOther(System.Int32.Parse(e.data.GetField("msg").GetField("item_id").GetString()),
               System.UInt32.Parse(e.data.GetField("msg").GetField("cardnum").GetString()));
    }

    private void onSocketGetCardTime(SocketIO.SocketIOEvent e)
    {
        // CancelInvoke stops any running countdown first, so two chains never tick at once. A
        // positive value shows the InTime timer, and zero or less shows the Normal button.
        _lastGiftTime = System.Int32.Parse(e.data.GetField("msg").GetField("cardtime").GetString());
        CancelInvoke("countGiftTime");
        if (_lastGiftTime > 0)
        {
            Invoke("countGiftTime", 1f);
            _requestTimeLb.text = UtilTools.getTimeWithSec(_lastGiftTime);
            _requestInTime.SetActive(true);
            _requestNormal.SetActive(false);
            return;
        }
        _requestInTime.SetActive(false);
        _requestNormal.SetActive(true);
    }

    private void countGiftTime()
    {
        // Ticks once a second. From 2 it shows 1 and reschedules, then shows 0 and switches back
        // to the Normal button.
        _lastGiftTime--;
        _requestTimeLb.text = UtilTools.getTimeWithSec(_lastGiftTime);
        if (_lastGiftTime > 0)
        {
            Invoke("countGiftTime", 1f);
            return;
        }
        _requestInTime.SetActive(false);
        _requestNormal.SetActive(true);
    }

    // 快速进入公会
    public void EnterFamilyTab() 
    {
        // Acts like a click on the family tab.
        OnFunctionTypeCall(_funcType[0].gameObject);
    }

    // 选中功能页签
    private void OnFunctionTypeCall(GameObject sender)
    {
        UIButton btn = sender.GetComponent<UIButton>();
        int selectType = 0;
        // The tab is chosen by object name, and any other name maps to 0.
        switch (sender.name)
        {
            case "tab_0":
                selectType = 0;
                break;
            case "tab_1":
                selectType = 1;
                break;
        }
        // Clicking the current tab again only forces its toggle back on, so the data is not
        // reloaded.
        if (_selectFuncType != selectType)
        {
            updateFuncTab(selectType);
        }
        else
        {
            _funcType[_selectFuncType].GetComponent<UIToggle>().value = true;
        }
    }

    //移动页签UI平滑移动 (辅助方法)
    private void moveFuncWin(GameObject go, float pos, bool needHide = false)
    {
        // Builds an iTween hashtable for a 0.4-second local x move with easeInOutExpo easing.
        Hashtable _tempTable = new Hashtable();
        _tempTable.Clear();
        _tempTable.Add("time", 0.4f);
        _tempTable.Add("x", pos);
        _tempTable.Add("islocal", true);
        _tempTable.Add("easetype", iTween.EaseType.easeInOutExpo);
        // When hiding, iTween calls moveEndHide on this gameObject with go as its argument, so the
        // layer is turned off only after it has slid away.
        if (needHide)
        {
            _tempTable.Add("oncomplete", "moveEndHide");
            _tempTable.Add("oncompletetarget", gameObject);
            _tempTable.Add("oncompleteparams", go);
        }
        iTween.MoveTo(go, _tempTable);
    }

    //隐藏界面
    private void moveEndHide(GameObject go)
    {
        go.SetActive(false);
    }

    //切换当前功能Tab
    private void updateFuncTab(int tabIndex)
    {
        // Turns off the previous tab's toggle and turns on the new one, then records the choice in
        // both fields.
        _funcType[_lastFuncType].GetComponent<UIToggle>().value = false;
        _funcType[tabIndex].GetComponent<UIToggle>().value = true;

        _lastFuncType = tabIndex;
        _selectFuncType = tabIndex;

        if (_selectFuncType == 0)
        {
            // The layer that is coming in is activated before its slide. The family layer moves to
            // x 0 while the world layer slides to 800 and is hidden; the world tab does the
            // reverse, with the family layer going to -800.
            _familyLayer.SetActive(true);
            moveFuncWin(_familyLayer, 0);
            moveFuncWin(_chatLayer, 800, true);
            _requestHeroBtn.SetActive(true);
            // On the family tab the input bar shows only for members, and the request-hero button
            // shows only on this tab.
            _operateLayer.SetActive(_hasFamily);
            // Family data is reloaded every time this tab is switched to.
            requestFamilyWin();
        }
        else
        {
            _chatLayer.SetActive(true);
            moveFuncWin(_familyLayer, -800, true);
            moveFuncWin(_chatLayer, 0);
            _requestHeroBtn.SetActive(false);
            _operateLayer.SetActive(true);
        }
    }
    
    public void CleanFamilyData()
    {
        // Empties the family rows without touching the grid; it stays as drawn until the next
        // rebuild.
        if (_familyChatCellList != null)
        {
            _familyChatCellList.Clear();
        }
    }

    public void UpdateWin()
    {
        // Re-applies the last tab, which is 1 on the first call from ReplaceAwake. It also
        // recreates the lists if DestoryCallBack has nulled them.
        _hasFamily = GameDataMgr.PLAYER_DATA.FamilyID > 0;
        updateFuncTab(_lastFuncType);
        if (_chatDataList == null)
        {
            _chatDataList = new List<FamilySystem.MyChatData>();
        }
        if (_familyChatCellList == null)
        {
            _familyChatCellList = new List<FamilySystem.FamilyChatCellData>();
        }
    }

    public void DestoryCallBack()
    {
        // The event is removed before the socket is closed, and CloseSocket runs before
        // _sendingMsgList is nulled, because sendSocketMsg may still add to that queue.
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE, onFamilyUpdateEventCall);
        CloseSocket();
        if (_chatDataList != null)
        {
            _chatDataList.Clear();
        }
        _chatDataList = null;
        if (_sendingMsgList != null)
        {
            _sendingMsgList.Clear();
        }
        _sendingMsgList = null;
        if (_familyChatCellList != null)
        {
            _familyChatCellList.Clear();
        }
        _familyChatCellList = null;
        if (_searchFamilyCellList != null)
        {
            _searchFamilyCellList.Clear();
        }
        _searchFamilyCellList = null;
    }
    //-----------------------新聊天代码----------------------------

    IEnumerator DelayRequestList()
    {
        // Waits one frame, then asks /chat/chatlist for the world history, which onReceiveChatList
        // handles.
        yield return null;
        Dictionary<string, string> req = new Dictionary<string, string>();
        req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        HttpHelper.GetMgr().SendRequest(req, "/chat/chatlist", onReceiveChatList, MaskWindow.UI_MASK_MODE.NO_MASK);
    }

    //发起聊天请求
    public void RequestChatList()
    {
    }

    private void onReceiveChatList(LitJson.JsonData data)
    {
        // On code "0" the world list is replaced with the reply's array; _sendingChat is cleared
        // whatever the result.
        if (data["code"].Equals("0"))
        {
            _chatDataList.Clear();
            for (int i = 0; i < data["data"].Count; i++)
            {
                LitJson.JsonData chatElement = data["data"][i];
                FamilySystem.MyChatData chatData = new FamilySystem.MyChatData();
                chatData.name = chatElement["nickname"].ToString();
                chatData.chat = chatElement["msg"].ToString();
                chatData.playerID = chatElement["id"].ToString();
                chatData.icon = chatElement["icon"].ToString();
                chatData.time = chatElement["time"].ToString();
                // vip must be an integer string, or Int32.Parse throws.
                chatData.vipLevel = System.Int32.Parse(chatElement["vip"].ToString());
                _chatDataList.Add(chatData);
            }
            StartCoroutine(DelayUpdateList());
        }
        _sendingChat = false;
    }

    IEnumerator DelayUpdateList()
    {
        yield return null;
        UpdateChatList();
    }

    //收到聊天发送回执
    private void onReceiveSendChat(LitJson.JsonData data)
    {
        _sendingChat = false;
        if (data["code"].Equals("0"))
        {
            // On success, further sends are blocked for 5 seconds, then the world list is replaced
            // from data.list.
            _sendingLimit = true;
            Invoke("releaseSendingLimit", 5);
            _chatDataList.Clear();
            for (int i = 0; i < data["data"]["list"].Count; i++)
            {
                LitJson.JsonData chatElement = data["data"]["list"][i];
                FamilySystem.MyChatData chatData = new FamilySystem.MyChatData();
                chatData.name = chatElement["nickname"].ToString();
                chatData.chat = chatElement["msg"].ToString();
                chatData.playerID = chatElement["id"].ToString();
                chatData.icon = chatElement["icon"].ToString();
                chatData.time = chatElement["time"].ToString();
                chatData.vipLevel = System.Int32.Parse(chatElement["vip"].ToString());
                _chatDataList.Add(chatData);
            }
            StartCoroutine(DelayUpdateList());
        }
    }

    private void releaseSendingLimit()
    {
        _sendingLimit = false;
    }
    
    //聊天信息输入框
    private void onClickChatInput(GameObject sender)
    {
        _chatInput.value = string.Empty;
    }

    private void onSendChatCall(GameObject sender)
    {
        if (_sendingLimit)
        {
            return;
        }
        // An empty input, or one still showing the placeholder text "请输入", is ignored.
        if (_chatInput.value.Length <= 0 || _chatInput.value.Equals("请输入"))
        {
            return;
        }
        // The lock is set before any check. Every early return below releases it; after a real
        // send it stays until a grid rebuild releases it.
        _sendingLimit           = true;

        // Filtered words are masked with '*', and the input goes back to the placeholder text.
        string szContent        = GameText.Instance.StrFilter(_chatInput.value, '*');
        _chatInput.value        = "请输入";

        if (_selectFuncType == 0)
        {
            // If the last send was at 100 and the time is now 102 on the family tab, 2 < 3, so the
            // send is rejected. The timestamp moves only when a send goes through.
            if (UtilTools.GetClientTime() - _sendInterval < 3)
            {
                UtilTools.ShowMessage("太频繁了，休息一会再发吧！", "[24fcff]");
                releaseSendingLimit();
                return;
            }
            sendSpeakToSocket(szContent);
        }
        else
        {
            if (UtilTools.GetClientTime() - _sendInterval < 8)
            {
                UtilTools.ShowMessage("太频繁了，休息一会再发吧！", "[24fcff]");
                releaseSendingLimit();
                return;
            }
            sendWorldSpeakToSocket(szContent);
        }
        _sendInterval           = UtilTools.GetClientTime();
    }

    public void OnShowItem(GameObject itemBox, int nIndex, GameObject item) {
        // The index is stored in the cell's Tag for the click handler.
        ComponentData.Get(item).Tag = nIndex;
        UIEventListener.Get(item).onClick = OnClickChatCell;
        UpdateChatCell(item, nIndex);
    }

    /// <summary>
    /// 聊天列表
    /// </summary>
    public void UpdateChatList()
    {
        // One box per entry, at y = -310 + i × 100, so the third entry (i = 2) sits at -110.
        // UpdateCells then calls OnShowItem for each box.
        int iCellWidth = 200;
        int iCellHeight = 175;
        _cellMgr.ClearCells();
        _chatListCount = _chatDataList.Count;
        for (int i = _chatListCount, ctrlCache = 0; ctrlCache < i; ctrlCache++)
        {
            UIWidget box = _cellMgr.NewCellsBox(_chatList, iCellWidth, iCellHeight);
            box.transform.localPosition = new Vector3(-250, -310 + ctrlCache * 100);
        }
        _cellMgr.UpdateCells();
        // A world grid rebuild releases the send lock.
        releaseSendingLimit();
    }

    //设置聊天气泡大小
    private void SetChatLabel(GameObject goLabel, string text) {
        // Adds characters one at a time and re-measures the rendered width. The first time it
        // passes 370, a newline is inserted and the limit becomes the current width; at the second
        // overflow the loop stops, so characters after that are not shown. The bubble is the label
        // width plus 40.
        UILabel goLabels = goLabel.transform.Find("Label").GetComponent<UILabel>();
        UIWidget widget = goLabels.GetComponent<UIWidget>();
        const int MAX_WIDTH = 370;

        int maxWdith = MAX_WIDTH;
        int count = text.Length;
        string szTmp = string.Empty;
        bool bLine = false;
        for (int i = 0; i < count; i++){
            szTmp += text[i];
            goLabels.text = szTmp;
            if (widget.width > maxWdith) {
                if (bLine)
                    break;
                szTmp += "\n";
                maxWdith = widget.width;
                bLine = true;
            }
        }

        goLabel.GetComponent<UIWidget>().width = widget.width + 40;
    }

    //设置单条数据
    private void setChatCell(GameObject go, string icon, string name, string chat, string time, bool isSelf)
    {
        // Other players' messages use labelBg_r and the player's own use labelBg_l; the name line
        // reads name, three spaces, then time.
        GameObject chat_red  = go.transform.Find("labelBg_r").gameObject;
        GameObject chat_blue = go.transform.Find("labelBg_l").gameObject;
        UISprite ico         = go.transform.Find("Sprite/head").GetComponent<UISprite>();
        ico.spriteName = icon;
        if (!isSelf)
        {
            chat_red.SetActive(true);
            chat_blue.SetActive(false);
            SetChatLabel(chat_red, chat);
            chat_red.transform.Find("name").GetComponent<UILabel>().text = name + "   " + time;
        }
        else
        {
            chat_blue.SetActive(true);
            chat_red.SetActive(false);
            SetChatLabel(chat_blue, chat);
            chat_blue.transform.Find("name").GetComponent<UILabel>().text = name + "   " + time;
        }
    }

    //更新聊天列表
    private void UpdateChatCell(GameObject go, int index)
    {
        // An entry is the player's own when its playerID equals the local PlayerId, and own
        // entries are shifted to x 500.
        FamilySystem.MyChatData chatData = _chatDataList[index];
        if (chatData == null) return;
        bool isSelf = chatData.playerID == GameDataMgr.PLAYER_DATA.PlayerId;
        setChatCell(go, chatData.icon, chatData.name, chatData.chat, chatData.time, isSelf);
        if (isSelf) 
            go.transform.localPosition = new Vector3(500,0,0);
        else
            go.transform.localPosition = new Vector3(0,0,0);
    }

    private void OnClickChatCell(GameObject sender) {
        
    }

    //---------------------------------家园分享-------------------------------------
    public void ShareHomeRequest(int pid)
    {
        // Fetches the player's info. A successful reply goes to SendVisitHomeMsg, which shares it
        // in the family channel.
        UtilTools.ShowWaitWin(WaitFlag.ShareHome, 10, null, 0.5f);
        Dictionary<string, string> param = new Dictionary<string, string>();
        param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
        param.Add("pid", pid.ToString());
        HttpHelper.GetMgr().SendRequest(param, "/guild/playerinfo", onReceivePlayerInfoCall, MaskWindow.UI_MASK_MODE.NO_MASK);
    }

    private void onRequestHeroCall(GameObject sender)
    {
        // The select event is registered for one selection and removed in
        // onReceiveFormationSelectEvent. The formation window gets a new list copied from all
        // heroes.
        EventManager.EventSystem.RegisterEvent(EventManager.EventID.HERO_FORMATION_SELECT, onReceiveFormationSelectEvent);
        UI.Controller.UIManager.GetControler<HeroFormationWinController>().FormationList = new List<HeroData.HeroCell>(GameDataMgr.HERO_DATA_MGR.AllHeros);
        UI.Controller.UIManager.GetControler<HeroFormationWinController>().Title = "选择要请求的英雄";
        UI.Controller.UIManager.CreateWin("HeroFormationWin");
    }
    
    private void onReceivePlayerInfoCall(LitJson.JsonData data)
    {
        if (HttpUtil.IsBackSucc(data))
        {
            // On success the ShareHome wait window is hidden and the reply's data object is
            // shared.
            UtilTools.HideWaitWin(WaitFlag.ShareHome);
            LitJson.JsonData playerInfo = data["data"];
            //发送消息
            SendVisitHomeMsg(playerInfo);
        }
    }

    //----------------------------------------------------------------------
    public void UpdateSearchFamilyLayer()
    {
        // Creates one box per result; Reposition lays out the grid, ResetPosition scrolls back to
        // the top, and UpdateCells fills the cells.
        int cellWith    = 200;
        int cellHeight  = 20;

        _searchFamilyCellMgr.ClearCells();
        for (int i = _searchFamilyCellList.Count, ctrlCache = 0; ctrlCache < i; ctrlCache++)
        {
            UIWidget box = _searchFamilyCellMgr.NewCellsBox(_searchFamilyLayer, cellWith, cellHeight);
        }
        _searchFamilyCellMgr.Grid.Reposition();
        _svSearchFamily.GetComponent<UIScrollView>().ResetPosition();
        _searchFamilyCellMgr.UpdateCells();
    }

    private void OnSearchFamilyShow(GameObject itemBox, int nIndex, GameObject item)
    {
        // The index in the Tag lets OnClickSearchFamilyCell find the row.
        ComponentData.Get(item).Tag = nIndex;
        UIEventListener.Get(item).onClick = OnClickSearchFamilyCell;
        UpdateSearchFamilyCell(item, nIndex);
    }

    private void ToFamilyCreateHandler(GameObject go) 
    {
        FamilyCreateController.OpenByType();
    }

    private void SearchBtnCall(GameObject go)
    {
        SearchFamilyRequest(_searchInput.value);
        // The input is cleared after the request is sent.
        _searchInput.value = string.Empty;
    }

    private void OnClickSearchFamilyCell(GameObject go)
    {
        // The Tag index is bounds-checked against the current list, because the list may have been
        // refilled since the cell was drawn.
        int selectIndex                             = ComponentData.Get(go).Tag;
        if (_searchFamilyCellList.Count <= selectIndex)
        {
            return;
        }

        FamilySystem.FamilyCellData cellData        = _searchFamilyCellList[selectIndex];
        if (cellData == null)
        {
            return;
        }

        // The callback captures the chosen row, so confirming sends /guild/add with that family's
        // id.
        EventManager.DelegateType.MessageDialogCallback confirmCallback
            = delegate()
            {
                UtilTools.ShowWaitWin(WaitFlag.FamilyJoinOrOut, 10, null, 0.5f);
                Dictionary<string, string> param    = new Dictionary<string, string>();
                param.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
                param.Add("id", cellData.fID);
                HttpHelper.GetMgr().SendRequest(param, "/guild/add", onReceiveJoinFamilyCall, MaskWindow.UI_MASK_MODE.NO_MASK);
                return;
            };

        UtilTools.MessageDialog(
            GameText.Format("family_join_question", cellData.name),
            "FFFFFF",
            "Center",
            confirmCallback, 
            null);
    }

    private void onReceiveJoinFamilyCall(LitJson.JsonData data)
    {
        if (HttpUtil.IsBackSucc(data))
        {
            UtilTools.HideWaitWin(WaitFlag.FamilyJoinOrOut);
            // On success FamilyID is set from the reply's guild value, and a join row (type 0) is
            // sent to the family channel.
            GameDataMgr.PLAYER_DATA.FamilyID = HttpUtil.GetInt(data["data"], "guild");
            SendJoinVisitMsg();
        }
    }

    private void onFamilyUpdateEventCall(EventManager.EventMultiArgs args)
    {
        // Any member list update reloads the family view, but only while the family tab is
        // current.
        EnterWin();
    }

    private void UpdateSearchFamilyCell(GameObject item, int index)
    {
        if (_searchFamilyCellList.Count <= index)
        {
            return;
        }
        FamilySystem.FamilyCellData cellData    = _searchFamilyCellList[index];
        if (cellData == null)
        {
            return;
        }

        Transform tsItem                        = item.transform;
        UISprite spFamilyRankIcon               = tsItem.Find("bg/head/flag").GetComponent<UISprite>();
        UILabel lbFamilyRankIndex               = tsItem.Find("bg/head/flag/num").GetComponent<UILabel>();
        UISprite spFamilyIcon                   = tsItem.Find("infoLayer/bg/flag").GetComponent<UISprite>();
        UILabel lbFamilyName                    = tsItem.Find("infoLayer/bg/Label").GetComponent<UILabel>();
        UILabel lbFamilyMember                  = tsItem.Find("infoLayer/member").GetComponent<UILabel>();
        UILabel lbMemberCharm                   = tsItem.Find("charmLayer/bg/value").GetComponent<UILabel>();

        // Rows 1 to 3 use family_rank_0 to family_rank_2, and every later row uses family_rank_3;
        // for example, num 7 gives family_rank_3.
        spFamilyRankIcon.spriteName             = ("family_rank_" + (cellData.num <= 3 ? cellData.num - 1 : 3));
        lbFamilyRankIndex.text                  = cellData.num.ToString() + ".";
        spFamilyIcon.spriteName                 = cellData.flag.ToString();
        lbFamilyName.text                       = cellData.name;
        lbFamilyMember.text                     = GameText.Format("family_create_member", cellData.member);
        lbMemberCharm.text                      = cellData.charm.ToString();
    }
    
    /////////////////家族聊天部分///////////////////

    private void onClickFamilySetBtn(GameObject sender)
    {
        UI.Controller.UIManager.CreateWin("FamilyDetailWin");
    }

    //更新玩家系统信息界面
    public void UpdateFamilyChatInfo()
    {
        // Fills the family header from FAMILY_DATA; the member count is the current member list's
        // length.
        _lbFamilyName.text      = GameDataMgr.FAMILY_DATA.FamilyName;
        _lbFamilyNotice.text    = GameDataMgr.FAMILY_DATA.Notice;
        _lbFamilyCharm.text     = GameDataMgr.FAMILY_DATA.TotalCharm.ToString();
        _spFamilyIcon.spriteName = GameDataMgr.FAMILY_DATA.Icon.ToString();
        _lbFamilyMember.text    = GameText.Format("family_create_member", GameDataMgr.FAMILY_DATA.MemberList.Count);
    }

    IEnumerator DelayUpdateFamilyChatLayer()
    {
        yield return null;
        UpdateFamilyChatLayer();
    }

    public void UpdateFamilyChatLayer()
    {
        int iCellWidth                  = 200;
        int iCellHeight                 = 20;

        // The y offset starts at 10. Each row adds its template's height, is placed at that y,
        // then adds a 15 gap. With heights 100 and 60, the rows land at 110 and 185.
        _fChatTotalHeight               = 10;
        _familyChatCellMgr.ClearCells();
        for (int i = _familyChatCellList.Count, ctrlCache = 0; ctrlCache < i; ctrlCache++)
        {
            UIWidget box                = _familyChatCellMgr.NewCellsBox(_familyChatListLayer, iCellWidth, iCellHeight);
            FamilySystem.FamilyChatCellData cellData    = _familyChatCellList[ctrlCache];
            int iCellTotalHeight        = 0;
            // A type outside these five adds no height.
            switch (cellData.type)
            {
                case FamilySystem.eFamilyChatType.normal:
                    iCellTotalHeight = _chatCell.GetComponent<UIWidget>().height;
                    break;
                case FamilySystem.eFamilyChatType.visit:
                    iCellTotalHeight = _visitHomeCell.GetComponent<UIWidget>().height;
                    break;
                case FamilySystem.eFamilyChatType.gift:
                    iCellTotalHeight = _giftCell.GetComponent<UIWidget>().height;
                    break;
                case FamilySystem.eFamilyChatType.join:
                    iCellTotalHeight = _joinFamilyCell.GetComponent<UIWidget>().height;
                    break;
                case FamilySystem.eFamilyChatType.letOut:
                    iCellTotalHeight = _outFamilyCell.GetComponent<UIWidget>().height;
                    break;
            }
            _fChatTotalHeight           += iCellTotalHeight;
            box.transform.localPosition = new Vector3(0, _fChatTotalHeight);
            
            _fChatTotalHeight           += 15;
        }
        _familyChatCellMgr.UpdateCells();
        // A family grid rebuild releases the send lock.
        releaseSendingLimit();
    }

    private void OnFamilyChatShow(GameObject itemBox, int nIndex, GameObject item)
    {
        UpdateFamilyChatCell(item, nIndex);
    }

    private void UpdateFamilyChatCell(GameObject item, int index)
    {
        if (_familyChatCellList.Count <= index)
        {
            return;
        }
        FamilySystem.FamilyChatCellData cellData    = _familyChatCellList[index];
        if (cellData == null)
        {
            return;
        }
        Transform tsItem                            = item.transform;

        GameObject cellObject                       = null;
        float fX                                    = 0;
        float fY                                    = 0;

        // Every child layer is hidden first, then only the layer for this row's type is shown; a
        // row without "msg" stays blank.
        for (int i = 0; i < tsItem.childCount; i++)
        {
            Transform tsLayer   = tsItem.GetChild(i);
            tsLayer.gameObject.SetActive(false);
        }

        if (!cellData.chatData.HasField("msg"))
        {
            return;
        }
        JSONObject msgData      = cellData.chatData.GetField("msg");
        switch (cellData.type)
        {
            case FamilySystem.eFamilyChatType.normal:
                cellObject      = tsItem.Find("chatCell").gameObject;
                // A normal chat row is the player's own when its pid equals the local PlayerId;
                // own rows sit at x 250 and others at -250.
                bool isSelf     = msgData.GetField("pid").GetString()
                                    .Equals(GameDataMgr.PLAYER_DATA.PlayerId);
                setChatCell(
                    cellObject,
                    msgData.HasField("icon") ? msgData.GetField("icon").GetString() : GameDataMgr.PLAYER_DATA.Icon,
                    TextUtils.DeUnicode(msgData.GetField("name").GetString()),
                    TextUtils.DeUnicode(msgData.GetField("speak").GetString()),
                    cellData.time,
                    isSelf
                    );
                if (isSelf)
                {
                    fX = 250;
                }
                else
                {
                    fX = -250;
                }
                break;
            case FamilySystem.eFamilyChatType.visit:
                cellObject      = tsItem.Find("HomeCell").gameObject;
                setVisitCell(cellObject, cellData, index);
                break;
            case FamilySystem.eFamilyChatType.gift:
                cellObject      = tsItem.Find("GiftCell").gameObject;
                setGiftCell(cellObject, cellData);
                break;
            case FamilySystem.eFamilyChatType.join:
                cellObject      = tsItem.Find("JoinCell").gameObject;
                setJoinCell(cellObject, cellData);
                break;
            case FamilySystem.eFamilyChatType.letOut:
                cellObject      = tsItem.Find("OutCell").gameObject;
                setLetOutCell(cellObject, cellData);
                break;
        }
        // The chosen layer is re-parented to the cell and reset to scale 1 at the computed
        // position.
        cellObject.SetActive(true);
        cellObject.transform.parent             = item.transform;
        cellObject.transform.localScale         = new Vector3(1, 1);
        cellObject.transform.localPosition      = new Vector3(fX, fY);
    }

    //设置赠送卡牌信息
    private void setGiftCell(GameObject go, FamilySystem.FamilyChatCellData cellData)
    {
        // Reads the request's item id, requester name and the two counts; hasNum is this player's
        // own piece count for 200000 + item id.
        string needID                           = cellData.chatData.GetField("msg").GetField("data").GetField("item_id").GetString();
        string playerName                       = cellData.chatData.GetField("msg").GetField("name").GetString();
        string lastNum                          = cellData.chatData.GetField("msg").GetField("lastnum").GetString();
        string totalNum                         = cellData.chatData.GetField("msg").GetField("num").GetString();
        string hasNum                           = GameDataMgr.BOX_SHOP.PrieceNum(200000 + System.Int32.Parse(needID)).ToString();
        Transform tsItem                        = go.transform;

        UILabel lbTitle                         = tsItem.Find("bg/bar/Label").GetComponent<UILabel>();
        UILabel lbContent                       = tsItem.Find("infoLayer/bg/familyInfo/name").GetComponent<UILabel>();
        UILabel lbHave                          = tsItem.Find("visitLayer/num").GetComponent<UILabel>();
        UISlider sdExp                          = tsItem.Find("infoLayer/bg/familyInfo/exp/slider").GetComponent<UISlider>();
        UISprite spPiece                        = tsItem.Find("infoLayer/bg/piece/icon").GetComponent<UISprite>();
        GameObject sendBtn                      = tsItem.Find("visitLayer/visit").gameObject;

        // The requester's own row hides the send button. For others, the button carries the logid
        // in Text and the item id in Tag for onSendGiftButton.
        if (cellData.chatData.GetField("msg").GetField("pid").GetString().Equals(GameDataMgr.PLAYER_DATA.PlayerId))
        {
            sendBtn.SetActive(false);
        }
        else
        {
            sendBtn.SetActive(true);
            ComponentData.Get(sendBtn).Text  = cellData.chatData.GetField("msg").GetField("logid").GetString();
            ComponentData.Get(sendBtn).Tag   = System.Int32.Parse(needID);
            UIEventListener.Get(sendBtn).onClick        = onSendGiftButton;
        }

        // With no pieces to give, the button is grayed and its listener removed.
        if (System.Int32.Parse(hasNum) <= 0)
        {
            UtilTools.SetGray(sendBtn, true, true);
            UIEventListener.Remove(sendBtn);
        }
        else
        {
            UtilTools.RevertGray(sendBtn, true, true);
        }
        lbTitle.text                = GameText.Format("family_gift_name_tip", TextUtils.DeUnicode(playerName));
        lbContent.text              = GameText.Format("family_gift_get_tip", lastNum, totalNum);
        lbHave.text                 = GameText.Format("family_gift_has_tip", hasNum);
        // The slider shows lastnum divided by num; for example, 3 of 10 gives 0.3.
        sdExp.value                 = System.Int32.Parse(lastNum) / System.Single.Parse(totalNum);
        spPiece.spriteName          = UtilTools.GetPieceIcon(200000 + System.Int32.Parse(needID));
    }

    private void onSendGiftButton(GameObject go)
    {
        // Passes the stored logid and item id, so the card goes to the request shown on this row.
        SendGiftToOtherMsg(ComponentData.Get(go).Text, ComponentData.Get(go).Tag.ToString());
    }

    private void onReceiveFormationSelectEvent(EventManager.EventMultiArgs args) 
    {
        string dictID = args.GetArg<string>("dictID");

        Debug.LogError(dictID);
        // The chosen hero's dictID becomes a card request; the event is then removed, so later
        // selections in that window are not handled here.
        SendGiftMsg(dictID);
        EventManager.EventSystem.RemoveEvent(EventManager.EventID.HERO_FORMATION_SELECT, onReceiveFormationSelectEvent);
        
    }

    /// <summary>
    /// 设置家园拜访信息
    /// </summary>
    /// <param name="go"></param>
    /// <param name="cellData"></param>
    private void setVisitCell(GameObject go, FamilySystem.FamilyChatCellData cellData, int index)
    {
        // The visit button's Tag holds the row index for onClickVisitBtn, and the info button's
        // Text holds the sharer's realID for FormationLookController.
        JSONObject vGetJsonObject       = cellData.chatData.GetField("msg").GetField("data");
        Transform tsItem                = go.transform;
        GameObject visitBtn             = tsItem.Find("visitLayer/visit").gameObject;
        ComponentData.Get(visitBtn).Tag  = index;
        UIEventListener.Get(visitBtn).onClick       = onClickVisitBtn;
        GameObject infoBtn             = tsItem.Find("visitLayer/set").gameObject;
        ComponentData.Get(infoBtn).Text  = vGetJsonObject.GetField("realID").GetString();
        UIEventListener.Get(infoBtn).onClick        = onClickPlayerInfo;

        UILabel lbTitle                 = tsItem.Find("bg/bar/Label").GetComponent<UILabel>();
        UILabel lbFlagName              = tsItem.Find("infoLayer/bg/familyInfo/name").GetComponent<UILabel>();
        UILabel lbHeroName              = tsItem.Find("infoLayer/bg/familyInfo/username").GetComponent<UILabel>();
        UILabel lbLevel                 = tsItem.Find("infoLayer/bg/familyInfo/level").GetComponent<UILabel>();
        UILabel lbFight                 = tsItem.Find("infoLayer/bg/familyInfo/fight/value").GetComponent<UILabel>();
        UILabel lbCharm                 = tsItem.Find("infoLayer/bg/familyInfo/charm/value").GetComponent<UILabel>();
        UILabel lbHave                  = tsItem.Find("visitLayer/num").GetComponent<UILabel>();
        UISprite spHeroIcon             = tsItem.Find("infoLayer/bg/head_bg/head").GetComponent<UISprite>();
        UISprite spFlagIcon             = tsItem.Find("infoLayer/bg/head_bg/flag").GetComponent<UISprite>();
        
        lbTitle.text                    = GameText.Format("family_visit_title", TextUtils.DeUnicode(vGetJsonObject.GetField("name").GetString()));
        lbFlagName.text                 = TextUtils.DeUnicode(vGetJsonObject.GetField("familyName").GetString());
        lbHeroName.text                 = TextUtils.DeUnicode(vGetJsonObject.GetField("heroName").GetString());
        lbLevel.text                    = "Lv." + vGetJsonObject.GetField("heroLv").GetString();
        lbFight.text                    = vGetJsonObject.GetField("heroFight").GetString();
        lbCharm.text                    = vGetJsonObject.GetField("heroCharm").GetString();
        lbHave.text                     = GameText.Format("family_visit_like", vGetJsonObject.GetField("visitCnt").GetString());
        spHeroIcon.spriteName           = vGetJsonObject.GetField("heroIcon").GetString();
        spFlagIcon.spriteName           = vGetJsonObject.GetField("familyFlag").GetString();
    }

    private void setJoinCell(GameObject go, FamilySystem.FamilyChatCellData cellData)
    {
        Transform tsItem                = go.transform;

        UILabel lbTitle                 = tsItem.Find("bg/Label").GetComponent<UILabel>();
        lbTitle.text                    = GameText.Format("family_join_tip", 
                                            TextUtils.DeUnicode(cellData.chatData.GetField("msg").GetField("name").GetString()));
    }

    private void setLetOutCell(GameObject go, FamilySystem.FamilyChatCellData cellData)
    {
        Transform tsItem = go.transform;
        UILabel lbTitle = tsItem.Find("bg/Label").GetComponent<UILabel>();
        // data.type 1 means the named sender left; any other value means a player named in data
        // was removed, with the sender named second.
        int iType = System.Int32.Parse(cellData.chatData.GetField("msg").GetField("data").GetField("type").GetString());
        if (iType == 1)
        {
            lbTitle.text = GameText.Format("family_out_tip",
                                            TextUtils.DeUnicode(cellData.chatData.GetField("msg").GetField("name").GetString()));
        }
        else
        {
            lbTitle.text = GameText.Format("family_letout_tip",
                                            TextUtils.DeUnicode(cellData.chatData.GetField("msg").GetField("data").GetField("name").GetString()),
                                            TextUtils.DeUnicode(cellData.chatData.GetField("msg").GetField("name").GetString()));
            // When the removed id is this player's Pid, FamilyID is cleared and the player is
            // deleted from the member list; this runs each time the row is drawn.
            if (cellData.chatData.GetField("msg").GetField("data").GetField("out").GetString().Equals(GameDataMgr.PLAYER_DATA.Pid.ToString()))
            { //移除自己
                GameDataMgr.PLAYER_DATA.FamilyID = 0;
                GameDataMgr.FAMILY_DATA.DelOneMemberByPlayerId(GameDataMgr.PLAYER_DATA.Pid, true);
            }
        }
    }

    private void onClickPlayerInfo(GameObject sender)
    {
        // Opens the formation view for the stored realID, which must parse as an int.
        FormationLookController.OpenByPlayerId(System.Int32.Parse(ComponentData.Get(sender).Text));
    }

    private void onClickVisitBtn(GameObject sender)
    {
        // The row index is bounds-checked, because the list may have changed since the row was
        // drawn.
        int index                       = ComponentData.Get(sender).Tag;
        if (_familyChatCellList.Count <= index)
        {
            return;
        }
        FamilySystem.FamilyChatCellData cellData    = _familyChatCellList[index];
        if (cellData == null)
        {
            return;
        }
        JSONObject msgData              = cellData.chatData.GetField("msg").GetField("data");
        JSONObject json_zl              = msgData.GetField("zl");
        List<HeroData.HeroCell> list    = new List<HeroData.HeroCell>();

        // Rebuilds the shared heroes from uuid, dicid, lv and phas, each with the fixed value
        // 50.0f.
        for(int i=0; i<json_zl.Count; ++i){
            JSONObject obj              = json_zl[i];
            HeroData.HeroCell cell      = new HeroData.HeroCell(
                                            HttpUtil.GetString(obj, "uuid"),
                                            HttpUtil.GetInt(obj, "dicid"),
                                            HttpUtil.GetInt(obj, "lv"),
                                            HttpUtil.GetInt(obj, "phas"),
                                            50.0f
                                            );
            list.Add(cell);
        }

        // A row shared by this player opens the player's own home. Otherwise the friend's home
        // opens with the hero list, the visit count and the sharer's id.
        if (HttpUtil.GetInt(msgData, "realID") == GameDataMgr.PLAYER_DATA.Pid){
            GameFightMgr.GetLevelMgr().EnterHomeLevel(GameDataMgr.PLAYER_DATA.HomeID.ToString());
        }else{
            GameFightMgr.GetLevelMgr().EnterFriendLevel(msgData.GetField("homeID").GetString(), 
                        list,
                        System.Int32.Parse(msgData.GetField("visitCnt").GetString()),
                        HttpUtil.GetInt(msgData, "realID")
                        );
        }
        
    }

}
