/*
 * Drives the chat, family, ranking and member screens end to end. Each test builds its own
 * GameServer.Server, may edit its State before it starts, boots the game to the main screen with
 * Start, and then taps through the UI with Host commands. Assertions compare what the client shows
 * or keeps in GameDataMgr with the server State, which the tests read and change directly. Other
 * adds Chat clients, each a separate WebSocket on the chat port, so a test can see what the game
 * broadcasts and speak back. Dispose aborts those clients and stops the server after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Player;
using UnityEngine;
using Xunit;

// Chat, family, ranking and profiles from the main screen: the game through the Player's host, the server
// stand-in in this process on its loopback ports, and a second chat client speaking the Socket.IO protocol.
public class FamilyTests : IDisposable
{
    /// <summary>
    /// Assigned by Start, so Dispose uses a null-conditional stop for a test that never reached
    /// Start.
    /// </summary>
    GameServer.Server _server;
    /// <summary>
    /// Every Chat made by Other, kept so Dispose can abort its socket and end its receive thread.
    /// </summary>
    readonly List<Chat> _chats = new List<Chat>();

    // The windows are closed by the next boot (TestGame.BootToLogin).
    public void Dispose()
    {
        foreach (var c in _chats) c.Dispose();
        _server?.Stop();
    }

    /// <summary>Starts the server (setup changes its state first), boots and taps into the main screen.</summary>
    GameServer.State Start(Action<GameServer.State> setup = null)
    {
        // The last port is the one Chat dials for the Socket.IO chat.
        _server = new GameServer.Server(9500, 9503, 3999);
        // Setup edits the State before the server starts, so the data the client loads at login
        // already carries those values.
        setup?.Invoke(_server.State);
        _server.Start();
        TestGame.BootToLogin();
        Host.Execute("click LoginWin/Container");
        // Both windows must exist before a test taps, and the boot gets 10 s instead of the
        // default 5.
        WaitFor(() => Host.Find("MainBottomWin") != null && Host.Find("ChatMainWin") != null, 10f);
        return _server.State;
    }

    /// <summary>Opens the chat panel (bottom slot 4) on tab (0 family, 1 world), logged in to the chat server.</summary>
    void OpenChat(int tab)
    {
        Host.Execute("click MainBottomWin/Container/menu/icon5");
        // Clicks the other tab first and then the wanted one, so the wanted tab's handler runs
        // even if that tab was already selected. For tab 0 this taps tab_1 and then tab_0, and the
        // one-second wait gives the chat login time to finish.
        Click("ChatMainWin/Container/tab/Container/tab_" + (1 - tab));
        Click("ChatMainWin/Container/tab/Container/tab_" + tab);
        Host.Execute("wait 1");
    }

    /// <summary>
    /// Joins the chat under that player's server-side name. It waits until a received frame
    /// contains "login", which only the server can supply because Saw looks at received frames
    /// alone.
    /// </summary>
    Chat Other(int pid)
    {
        var c = new Chat(pid, _server.State.Player(pid).Name);
        _chats.Add(c);
        WaitFor(() => c.Saw("\"login\""));
        return c;
    }

    static void WaitFor(Func<bool> done, float seconds = 5f)
    {
        // Polls in 0.1 s game steps until done holds or the budget runs out. Done is checked once
        // more afterwards, so a timeout fails as an assertion; if done already holds, no frame
        // runs at all.
        for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Execute("wait 0.1");
        Assert.True(done());
    }

    static void Click(string path)
    {
        // The test fails here if the host returns any text for the click, such as for a missing
        // object. The 0.2 s wait lets the tap's effects settle.
        Assert.Equal("", Host.Execute("click " + path));
        Host.Execute("wait 0.2");
    }

    /// <summary>
    /// Yields an empty string when the object is missing, so a comparison fails instead of
    /// throwing.
    /// </summary>
    static string Label(string path) => Host.Find(path)?.GetComponent<UILabel>().text ?? "";
    /// <summary>
    /// Searches the whole dump from the show command, so it matches text in any open window, not
    /// just the one under test.
    /// </summary>
    static bool Shows(string text) => Host.Execute("show").Contains(text);

    /// <summary>Taps the nearest tappable object at or above the active label under win that reads text.</summary>
    static void ClickRow(string win, string text)
    {
        GameObject root = Host.Find(win);
        Assert.NotNull(root);
        // Only labels active in the hierarchy count, and the first one in child order whose text
        // contains the given text wins; this is a substring match.
        UILabel label = root.GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.gameObject.activeInHierarchy && l.text.Contains(text));
        Assert.True(label != null, "no row " + text);
        Transform t = label.transform;
        while (t != null && (t.GetComponent<UIEventListener>() == null || t.GetComponent<UIEventListener>().onClick == null)) t = t.parent;
        Assert.NotNull(t);
        // Sends OnClick to that object directly; DontRequireReceiver keeps a missing handler from
        // raising a Unity error.
        t.gameObject.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Host.Execute("wait 0.3");
    }

    /// <summary>Opens FamilyDetailWin from the family chat and a member's window from its list.</summary>
    void OpenMember(string name)
    {
        OpenChat(0);
        // The set button in the family info header opens FamilyDetailWin. Seeing the member's name
        // in the dump means the member list has arrived.
        Click("ChatMainWin/Container/FamilyList/HasFamily/FamilyInfo/bg/setInfo/bg/set");
        WaitFor(() => Shows(name));
        ClickRow("FamilyDetailWin", name);
        WaitFor(() => Host.Find("FamilyMemberWin") != null);
    }

    // ---- ranking and profiles ----

    [Fact]
    public void RankWin_CharmTabListsByCharmWithMyRank()
    {
        var s = Start();
        Click("MainWin/Container/rank");
        WaitFor(() => Shows("小明"));
        Assert.Contains("魅力榜", Label("RankWin/Container/tabBg/tab0/Label"));
        Assert.Contains("战力榜", Label("RankWin/Container/tabBg/tab1/Label"));
        // The expected rank is the player's one-based position among server players sorted by
        // descending Glamour. OrderByDescending keeps ties in list order, so for Glamour 30, 50,
        // 50 with the player second in the list, the sort gives player, third, first and the rank
        // is 1.
        int where = s.Players.OrderByDescending(p => p.Glamour).ToList().IndexOf(s.Me) + 1;
        Assert.Equal(GameDataMgr.RANK_DATA.CharmInfo.rank, where);
        // Every server player is listed, and the top entry's charm equals the largest Glamour.
        Assert.Equal(s.Players.Count, GameDataMgr.RANK_DATA.CharmRankList.Count);
        Assert.Equal(s.Players.Max(p => p.Glamour), (int)GameDataMgr.RANK_DATA.CharmRankList[0].charm);
    }

    [Fact]
    public void RankWin_PowerTabListsByPower()
    {
        var s = Start();
        Click("MainWin/Container/rank");
        Click("RankWin/Container/tabBg/tab1");
        // The test waits on the list size because the power list fills only after the tab's
        // request returns.
        WaitFor(() => GameDataMgr.RANK_DATA.FightRankList.Count == s.Players.Count);
        // Power ranking uses the server's Hp as the fighting value, both for the top entry and for
        // the player's own rank.
        Assert.Equal(s.Players.Max(p => p.Hp), (int)GameDataMgr.RANK_DATA.FightRankList[0].fighting);
        Assert.Equal(s.Players.OrderByDescending(p => p.Hp).ToList().IndexOf(s.Me) + 1, GameDataMgr.RANK_DATA.FightInfo.rank);
    }

    [Fact]
    public void RankRow_OpensThePlayersProfileAndTeam()
    {
        Start();
        Click("MainWin/Container/rank");
        WaitFor(() => Shows("阿强"));
        ClickRow("RankWin", "阿强");
        WaitFor(() => Host.Find("FormationLookWin") != null);
        // Searches only the dump after FormationLookWin, so the name must appear in that window
        // and not merely in the rank row that was tapped.
        Assert.Contains("阿强", Host.Execute("show").Substring(Host.Execute("show").IndexOf("FormationLookWin")));
    }

    // ---- chat ----

    [Fact]
    public void WorldChat_ReachesTheOtherPlayerAndBack()
    {
        Start();
        var other = Other(10004);
        OpenChat(1);
        Host.Execute("type ChatMainWin/Container/Operate/input 大家好");
        Click("ChatMainWin/Container/Operate/send");
        // Both checks run on the unescaped text Chat stores, so the Chinese message can be found
        // in the server's broadcast.
        WaitFor(() => other.Saw("worldspeak") && other.Saw("大家好"));
        // The game must render the other client's world message in its open chat panel.
        other.Emit("worldspeak", "你好新人");
        WaitFor(() => Shows("你好新人"));
    }

    [Fact]
    public void FamilyChat_ReachesTheFamilyOnly()
    {
        Start();
        var mate = Other(10002);
        var stranger = Other(10004);
        OpenChat(0);
        Host.Execute("type ChatMainWin/Container/Operate/input 家族集合");
        Click("ChatMainWin/Container/Operate/send");
        WaitFor(() => mate.Saw("家族集合"));
        // The extra half second gives a wrongly routed copy time to reach the stranger before the
        // negative check.
        Host.Execute("wait 0.5");
        Assert.False(stranger.Saw("家族集合"));
        mate.Emit("speak", "收到");
        WaitFor(() => Shows("收到"));
    }

    // ---- families ----

    [Fact]
    public void NoFamily_ListsAndSearchesFamilies()
    {
        // Family 0 starts the player outside any family, so the family tab shows the family list
        // and its search instead of HasFamily.
        Start(s => { s.Me.Family = 0; s.Me.Job = 1000; });
        OpenChat(0);
        WaitFor(() => Shows("星光家族") && Shows("月影家族"));
        Host.Execute("type ChatMainWin/Container/FamilyList/CreateFamily/SearchLayer/search_input 月影");
        Click("ChatMainWin/Container/FamilyList/CreateFamily/SearchLayer/SearchBtn");
        // Waiting for the other family to vanish proves the search replaced the list; the family
        // that was searched for must remain.
        WaitFor(() => !Shows("星光家族"));
        Assert.True(Shows("月影家族"));
    }

    [Fact]
    public void JoinFamily_AfterConfirm_TellsTheFamily()
    {
        var s = Start(st => { st.Me.Family = 0; st.Me.Job = 1000; });
        var mate = Other(10002);
        OpenChat(0);
        WaitFor(() => Shows("星光家族"));
        // Tapping the family row asks for confirmation in MessageDialog, and only the sure button
        // sends the join.
        ClickRow("ChatMainWin/Container/FamilyList/CreateFamily", "星光家族");
        Click("MessageDialog/Container/sure_btn");
        WaitFor(() => s.Me.Family == 1 && GameDataMgr.PLAYER_DATA.FamilyID == 1);
        // A family member's chat client receives the join notice, recognised here by msgtype 4;
        // both server and client must already record family 1.
        WaitFor(() => mate.Saw("\"msgtype\":\"4\""));
    }

    [Fact]
    public void CreateFamily_RefusedWithoutName_ThenCreated()
    {
        var s = Start(st => { st.Me.Family = 0; st.Me.Job = 1000; });
        OpenChat(0);
        Click("ChatMainWin/Container/FamilyList/CreateFamily/SearchLayer/CreateBtn");
        Host.Execute("type FamilyCreateWin/Container/noticeInput 欢迎");
        Click("FamilyCreateWin/Container/createBtn");
        // Without a name, the create button shows the family_create_msg0 text, and the server
        // still holds only its two starting families.
        Assert.True(Shows(GameText.GetStr("family_create_msg0")));
        Assert.Equal(2, s.Families.Count);

        Click("FamilyCreateWin/Container/lookIconBtn");
        // The picker shows icons as sprites named head whose sprite name is the icon id. The
        // listener sits on the sprite's parent, so OnClick goes there, and choosing 5 must update
        // the preview icon in FamilyCreateWin.
        UISprite icon = Host.Find("FamilyChangeIconWin").GetComponentsInChildren<UISprite>().First(sp => sp.name == "head" && sp.spriteName == "5");
        icon.transform.parent.gameObject.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Host.Execute("wait 0.2");
        Assert.Equal("5", Host.Find("FamilyCreateWin/Container/icon").GetComponent<UISprite>().spriteName);
        Host.Execute("type FamilyCreateWin/Container/nameContainer/nameInput 新家族");
        Click("FamilyCreateWin/Container/createBtn");
        WaitFor(() => Host.Find("FamilyDetailWin") != null);
        var fam = s.Families.Values.Single(f => f.Name == "新家族");
        Assert.Equal(5, fam.Icon);
        Assert.Equal(fam.Id, s.Me.Family);
        // Creation must leave the server's Diamond at 0, with the new family carrying icon 5 and
        // the player as a member.
        Assert.Equal(0L, s.Diamond);
    }

    [Fact]
    public void EditFamily_SavesOnClose()
    {
        var s = Start();
        OpenChat(0);
        Click("ChatMainWin/Container/FamilyList/HasFamily/FamilyInfo/bg/setInfo/bg/set");
        Click("FamilyDetailWin/Container/head/settingBtn");
        Host.Execute("type FamilyCreateWin/Container/noticeInput 周末一起打boss");
        // The next arrow in the type selector changes the family type, checked as 2 below. Nothing
        // reaches the server until closeBtn, which saves the edits.
        Click("FamilyCreateWin/Container/typeContainer/next");
        Click("FamilyCreateWin/Container/closeBtn");
        WaitFor(() => s.Families[1].Notice == "周末一起打boss");
        Assert.Equal(2, s.Families[1].Type);
        Assert.Equal("周末一起打boss", GameDataMgr.FAMILY_DATA.Notice);
    }

    [Fact]
    public void FamilyDetail_ShowsFamilyAndMembers()
    {
        var s = Start();
        OpenChat(0);
        Click("ChatMainWin/Container/FamilyList/HasFamily/FamilyInfo/bg/setInfo/bg/set");
        WaitFor(() => Shows("小红"));
        Assert.Equal("星光家族", Label("FamilyDetailWin/Container/head/name"));
        // The label must read the number of server players in family 1 over a cap of 50. Total
        // charm must equal the sum of their Glamour.
        Assert.Equal(s.Players.Count(p => p.Family == 1) + "/50", Label("FamilyDetailWin/Container/head/memberNum"));
        Assert.Equal(s.Players.Where(p => p.Family == 1).Sum(p => p.Glamour).ToString(), Label("FamilyDetailWin/Container/head/totalCharm"));
    }

    [Fact]
    public void LeaveFamily_TellsTheFamilyAndShowsTheList()
    {
        // Jobs are set before boot, so the player leaves holding job 1000 while 10002 holds 1002.
        var s = Start(st => { st.Me.Job = 1000; st.Player(10002).Job = 1002; });
        var mate = Other(10002);
        OpenChat(0);
        Click("ChatMainWin/Container/FamilyList/HasFamily/FamilyInfo/bg/setInfo/bg/set");
        Click("FamilyDetailWin/Container/head/exitBtn");
        WaitFor(() => s.Me.Family == 0 && GameDataMgr.PLAYER_DATA.FamilyID == 0);
        // The mate's client receives the leave notice with msgtype 5, and FamilyDetailWin must
        // have closed.
        WaitFor(() => mate.Saw("\"msgtype\":\"5\""));
        Assert.Null(Host.Find("FamilyDetailWin"));
    }

    // ---- members ----

    [Fact]
    public void Member_ShowsProfile()
    {
        Start();
        OpenMember("小红");
        Assert.Equal("小红", Label("FamilyMemberWin/Container/msgBg/name"));
        Assert.Equal("星光家族", Label("FamilyMemberWin/Container/msgBg/familyIcon/name"));
    }

    [Fact]
    public void Member_Promoted()
    {
        var s = Start();
        OpenMember("小红");
        Click("FamilyMemberWin/Container/btnGrid/upBtn");
        // The up button raises 10003 to job 1001, and the member window must show that job's text.
        WaitFor(() => s.Player(10003).Job == 1001);
        Assert.Equal(GameText.GetStr("family_job1001"), Label("FamilyMemberWin/Container/msgBg/familyIcon/job"));
    }

    [Fact]
    public void Member_LeadershipTransferred()
    {
        var s = Start();
        OpenMember("小明");
        Click("FamilyMemberWin/Container/btnGrid/turnBtn");
        // After the turn button, 10002 holds job 1002 and the player holds 1000. The client then
        // no longer counts the player as leader, and the down button is gone from the member
        // window.
        WaitFor(() => s.Player(10002).Job == 1002);
        Assert.Equal(1000, s.Me.Job);
        Assert.False(GameDataMgr.FAMILY_DATA.IsLeader());
        Assert.Null(Host.Find("FamilyMemberWin/Container/btnGrid/downBtn"));
    }

    [Fact]
    public void Member_Demoted()
    {
        var s = Start();
        OpenMember("小明");
        Click("FamilyMemberWin/Container/btnGrid/downBtn");
        WaitFor(() => s.Player(10002).Job == 1000);
        // Demotion brings 10002 down to 1000, both on the server and in the client's member list.
        Assert.Equal(1000, GameDataMgr.FAMILY_DATA.GetJobByPlayerID(10002));
    }

    [Fact]
    public void Member_KickedAndTold()
    {
        var s = Start();
        var kicked = Other(10003);
        OpenMember("小红");
        Click("FamilyMemberWin/Container/btnGrid/tiBtn");
        // The kick takes 10003 out of the family on the server and closes the member window. The
        // kicked player's own client then receives a message carrying "out":"10003", and the
        // client drops that player from MemberList.
        WaitFor(() => s.Player(10003).Family == 0 && Host.Find("FamilyMemberWin") == null);
        WaitFor(() => kicked.Saw("\"out\":\"10003\""));
        Assert.DoesNotContain(GameDataMgr.FAMILY_DATA.MemberList, m => m.playerId == 10003);
    }

    // ---- fragments: the seeded 小明's request; 小红's home share is in HomeTests ----

    // The family chat lists the newest first: 小红's home share, then 小明's request.
    const string GiftCard = "ChatMainWin/Container/FamilyList/HasFamily/scrollview/Container/box1/cell/GiftCell/";

    [Fact]
    public void GiftFragment_ToAMembersRequest_SeenAgainAfterGoingHomeAndBack()
    {
        var s = Start();
        OpenChat(0);
        // The request card's bar names the requesting member, which confirms box1 holds that card
        // before anything is given.
        WaitFor(() => Label(GiftCard + "bg/bar/Label") == GameText.Format("family_gift_name_tip", "小明"));
        // Patch holds fragment counts keyed by id; giving one to the request must lower 230001 by
        // exactly one.
        int before = s.Patch[230001];
        Click(GiftCard + "visitLayer/visit");
        WaitFor(() => s.Patch[230001] == before - 1);

        // Goes to the home screen and back, so the chat is rebuilt after the trip rather than
        // showing the card just tapped.
        Click("MainBottomWin/Container/menu/icon3");
        Click("MainWin/Container/leftBtnGrid/right1");
        WaitFor(() => Host.Find("HomeHallWin/Container/content/func_sign/battle_btn") != null, 10f);
        Click("HomeHallWin/Container/content/func_sign/battle_btn");
        WaitFor(() => Host.Find("MainWin") != null && Host.Find("ChatMainWin") != null, 10f);
        OpenChat(0);
        // After the trip, the card must still show the gift in its info line and the count left
        // after giving.
        WaitFor(() => Label(GiftCard + "infoLayer/bg/familyInfo/name") == GameText.Format("family_gift_get_tip", 1, 10));
        Assert.Equal(GameText.Format("family_gift_has_tip", before - 1), Label(GiftCard + "visitLayer/num"));
    }

    /// <summary>A second chat client: the Socket.IO v2 text protocol over a raw WebSocket.</summary>
    sealed class Chat : IDisposable
    {
        /// <summary>
        /// One socket per Chat: Receive reads it on its own thread while Emit writes from the test
        /// thread.
        /// </summary>
        readonly ClientWebSocket _ws = new ClientWebSocket();
        /// <summary>
        /// Every received text frame, unescaped. Access is locked because Receive adds while Saw
        /// reads.
        /// </summary>
        readonly List<string> _got = new List<string>();
        readonly int _pid;

        readonly string _name;

        public Chat(int pid, string name)
        {
            _pid = pid;
            _name = name;
            // EIO=3 selects the Engine.IO revision that Socket.IO v2 speaks, and
            // transport=websocket skips the polling handshake. The connect is waited on for at
            // most 5 s.
            _ws.ConnectAsync(new Uri("ws://127.0.0.1:3999/socket.io/?EIO=3&transport=websocket"), CancellationToken.None).Wait(5000);
            // A background thread, so a receive that is still blocked does not keep the test
            // process alive.
            new Thread(Receive) { IsBackground = true }.Start();
            // Announces this player to the server at once; Other waits for the reply.
            Emit("login");
        }

        void Receive()
        {
            var buf = new byte[65536];
            try
            {
                while (_ws.State == WebSocketState.Open)
                {
                    // Blocks until a frame arrives. The loop ends on a close frame, when the
                    // socket leaves Open, or when Abort makes the receive throw, which the catch
                    // swallows.
                    var r = _ws.ReceiveAsync(buf, CancellationToken.None).Result;
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    // The server escapes non-ASCII text as \uXXXX (the game decodes it with TextUtils.DeUnicode).
                    string text = Regex.Replace(Encoding.UTF8.GetString(buf, 0, r.Count), @"\\u([0-9a-fA-F]{4})", u => ((char)Convert.ToInt32(u.Groups[1].Value, 16)).ToString());
                    lock (_got) _got.Add(text);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A substring test over every frame received so far, so a match may come from any earlier
        /// frame, including the login reply.
        /// </summary>
        public bool Saw(string text) { lock (_got) return _got.Any(g => g.Contains(text)); }

        public void Emit(string type, string speak = "", string msgtype = "1", string data = null)
        {
            // Builds the message object by concatenation. Name and speak are inserted as given,
            // and data goes in as raw JSON rather than as a string.
            string msg = "{\"type\":\"" + type + "\",\"msg\":{\"name\":\"" + _name + "\",\"speak\":\"" + speak + "\",\"pid\":\"" + _pid +
                "\",\"icon\":\"T10000\",\"msgtype\":\"" + msgtype + "\"" + (data != null ? ",\"data\":" + data : "") + "}}";
            // The whole object is JSON-encoded once more as a string and travels as the sole
            // element of the array. The 42 prefix marks an Engine.IO message that carries a
            // Socket.IO event.
            string frame = "42[" + new LitJson.JsonData(msg).ToJson() + "]";
            _ws.SendAsync(Encoding.UTF8.GetBytes(frame), WebSocketMessageType.Text, true, CancellationToken.None).Wait(5000);
        }

        /// <summary>
        /// Abort closes the socket at once, which ends Receive; an exception from a socket that is
        /// already closed is ignored.
        /// </summary>
        public void Dispose() { try { _ws.Abort(); } catch (Exception) { } }
    }
}
