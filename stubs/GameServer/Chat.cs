// Stand-in for the game's Socket.IO chat server (Engine.IO v3 / Socket.IO v2 text frames over a
// WebSocket at /socket.io/?EIO=3&transport=websocket). The client emits {type, msg:{name, speak, pid,
// icon, msgtype, data?}}; the server answers with events login/speak/worldspeak/gcard/cardtime/cardnum,
// each carrying {msg:{...}, time}. It keeps each room's messages (a family's, the world's) and sends them
// to a client that logs in; the seeded members' own (小明's fragment request, the others' home shares) among them.
using System.Net;
using System.Net.WebSockets;
using System.Text;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        class Conn { public WebSocket Ws; public int Pid, Fam; public bool Login; public readonly SemaphoreSlim Lock = new SemaphoreSlim(1); }
        readonly List<Conn> _conns = new List<Conn>();
        readonly Dictionary<string, JsonData> _gifts = new Dictionary<string, JsonData>();
        readonly Dictionary<int, long> _cardEnd = new Dictionary<int, long>();
        /// <summary>Each room's messages in order: a family's by its id, the world's under 0.</summary>
        readonly Dictionary<int, List<(string ev, JsonData msg, string time)>> _rooms = new();
        int _logId;
        const int CardCooldown = 3600, CardWanted = 10, MaxGiftEach = 5, RoomKeeps = 50;

        /// <summary>The seeded members' messages, as their clients would send them: the other 星光家族 members share their
        /// homes (ChatMainWinMono.SendVisitHomeMsg from their /guild/playerinfo), then 小明 asks for fragments of a hero whose
        /// fragments the player holds, and 小红 shares her home last.</summary>
        void ChatSeed()
        {
            void Share(Member m)
            {
                var info = _handlers["/guild/playerinfo"](new Dictionary<string, string> { ["pid"] = m.Id.ToString() });
                string F(string part, string k) => info[part][k].ToString();
                Keep(m.Family, "speak", Json.O("name", m.Name, "speak", "", "pid", m.Id.ToString(), "icon", m.Icon, "msgtype", "2",
                    "data", Json.O("realID", m.Id.ToString(), "name", m.Name, "heroIcon", F("info", "head"), "familyFlag", F("guild", "face"),
                        "heroName", F("info", "nickname"), "familyName", F("guild", "name"), "heroLv", F("info", "lv"), "heroFight", F("player", "hp"),
                        "heroCharm", F("player", "glamour"), "visitCnt", F("house", "like"), "heroID", F("player", "pid"), "homeID", F("house", "house_id"),
                        "zl", info["player"]["zl"])));
            }
            foreach (var m in State.Players.Where(p => p.Family == 1 && p.Id > 10003)) Share(m);
            var ming = State.Player(10002);
            Request(ming.Id, ming.Family, Json.O("name", ming.Name, "speak", "", "pid", ming.Id.ToString(), "icon", ming.Icon, "msgtype", "3",
                "data", Json.O("item_id", (State.Patch.Keys.First() - 200000).ToString())));
            Share(State.Player(10003));
        }

        void Keep(int room, string ev, JsonData msg)
        {
            if (!_rooms.TryGetValue(room, out var list)) _rooms[room] = list = new();
            list.Add((ev, msg, DateTime.Now.ToString("HH:mm")));
            if (list.Count > RoomKeeps) list.RemoveAt(0);
        }

        /// <summary>A fragment request of pid for the hero data.item_id of m: kept in the family's room, tracked by its logid.</summary>
        JsonData Request(int pid, int fam, JsonData m)
        {
            int hero = int.Parse(Str(m["data"], "item_id"));
            _cardEnd[pid] = State.Now + CardCooldown;
            var g = JsonMapper.ToObject(m.ToJson());
            g["pid"] = pid.ToString(); g["msgtype"] = "3"; g["logid"] = (++_logId).ToString(); g["item_id"] = (200000 + hero).ToString();
            g["num"] = CardWanted.ToString(); g["lastnum"] = "0"; g["ids"] = Json.O();
            g["cardnum"] = (pid == State.Me.Id ? State.Patch.GetValueOrDefault(200000 + hero) : 0).ToString();
            _gifts[Str(g, "logid")] = g;
            Keep(fam, "gcard", g);
            return g;
        }

        void ChatAccept(HttpListenerContext ctx)
        {
            if (!ctx.Request.IsWebSocketRequest) { ctx.Response.StatusCode = 400; ctx.Response.Close(); return; }
            var conn = new Conn { Ws = ctx.AcceptWebSocketAsync(null).Result.WebSocket };
            lock (_conns) _conns.Add(conn);
            Task.Run(() => ChatLoop(conn));
        }

        void ChatStop()
        {
            lock (_conns) { foreach (var c in _conns) c.Ws.Abort(); _conns.Clear(); }
        }

        async Task ChatLoop(Conn c)
        {
            // The advertised pingInterval and pingTimeout are never enforced in this stub. A
            // client that stops pinging stays connected until its socket closes, whereas an
            // Engine.IO v3 server drops a client that sends no ping within pingInterval plus
            // pingTimeout.
            Send(c, "0" + Json.O("sid", Guid.NewGuid().ToString("N"), "upgrades", new JsonData[0], "pingInterval", 25000, "pingTimeout", 60000).ToJson());
            Send(c, "40");
            var buf = new byte[8192];
            var msg = new MemoryStream();
            try
            {
                while (c.Ws.State == WebSocketState.Open)
                {
                    var r = await c.Ws.ReceiveAsync(buf, CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    msg.Write(buf, 0, r.Count);
                    if (!r.EndOfMessage) continue;
                    string text = Encoding.UTF8.GetString(msg.ToArray());
                    msg.SetLength(0);
                    if (text == "2") Send(c, "3");
                    else if (text == "1" || text == "41") break;
                    else if (text.StartsWith("42")) lock (State) OnEvent(c, text.Substring(2).TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9'));
                }
            }
            catch (Exception) { }
            lock (_conns) _conns.Remove(c);
            try { c.Ws.Abort(); } catch { }
        }

        void Send(Conn c, string text)
        {
            c.Lock.Wait();
            try { c.Ws.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None).Wait(); }
            catch (Exception) { }
            finally { c.Lock.Release(); }
        }

        void Emit(Conn c, string ev, JsonData msg, string time = null) => Send(c, "42[" + new JsonData(ev).ToJson() + "," + Json.O("msg", msg, "time", time ?? DateTime.Now.ToString("HH:mm")).ToJson() + "]");

        static string Str(JsonData d, string k) => d != null && d.IsObject && d.Keys.Contains(k) && d[k] != null ? d[k].ToString() : "";

        /// <summary>The emitted object, whether sent as ["{json}"], ["type", {..}] or ["type", "{json}"].</summary>
        static JsonData ParseEmit(string p)
        {
            JsonData arr;
            try { arr = JsonMapper.ToObject(p); }
            catch (Exception)
            {
                try { return p.StartsWith("[\"{") && p.EndsWith("}\"]") ? JsonMapper.ToObject(p.Substring(2, p.Length - 4)) : null; } catch (Exception) { return null; }
            }
            if (!arr.IsArray || arr.Count == 0) return null;
            if (arr[0].IsString && arr[0].ToString().TrimStart().StartsWith("{")) return JsonMapper.ToObject(arr[0].ToString());
            var data = arr.Count < 2 ? Json.O() : arr[1].IsString ? JsonMapper.ToObject(arr[1].ToString()) : arr[1];
            if (!data.IsObject) return null;
            if (!data.Keys.Contains("type")) data["type"] = arr[0].ToString();
            return data;
        }

        int FamOf(Conn o) { var p = State.Player(o.Pid); return p != null ? p.Family : o.Fam; }

        void OnEvent(Conn c, string payload)
        {
            var e = ParseEmit(payload);
            if (e == null) return;
            var m = e.Keys.Contains("msg") && e["msg"].IsObject ? e["msg"] : Json.O();
            if (int.TryParse(Str(m, "pid"), out var pid)) c.Pid = pid;
            var me = State.Player(c.Pid);
            if (me != null && me.Family > 0) c.Fam = me.Family; else if (me == null && c.Fam == 0) c.Fam = State.Me.Family;
            List<Conn> all;
            lock (_conns) all = _conns.Where(o => o.Login || o == c).ToList();
            IEnumerable<Conn> Family(int fam) => all.Where(o => o == c || (fam != 0 && FamOf(o) == fam));
            void Error(string text) => Emit(c, "gcard", Json.O("error", text));

            switch (Str(e, "type"))
            {
                case "login":
                    c.Login = true;
                    Emit(c, "login", m);
                    Emit(c, "cardtime", Json.O("cardtime", Math.Max(0, _cardEnd.GetValueOrDefault(c.Pid) - State.Now).ToString()));
                    // The family's room, then the world's (room 0 holds only the world's).
                    foreach (var room in new[] { c.Fam, 0 }.Distinct())
                        foreach (var k in _rooms.GetValueOrDefault(room) ?? new())
                        {
                            // The player's own request carries their count of its fragment, which may have changed since.
                            if (k.ev == "gcard" && Str(k.msg, "pid") == State.Me.Id.ToString()) k.msg["cardnum"] = State.Patch.GetValueOrDefault(int.Parse(Str(k.msg, "item_id"))).ToString();
                            Emit(c, k.ev, k.msg, k.time);
                        }
                    break;
                case "speak":
                {
                    // A letOut naming a removed member reaches that member too, whose client then drops the family.
                    string outPid = Str(m.Keys.Contains("data") ? m["data"] : null, "out");
                    foreach (var o in all.Where(o => Family(c.Fam).Contains(o) || (outPid != "" && o.Pid.ToString() == outPid))) Emit(o, "speak", m);
                    if (c.Fam != 0) Keep(c.Fam, "speak", m);
                    break;
                }
                case "worldspeak":
                    foreach (var o in all) Emit(o, "worldspeak", m);
                    Keep(0, "worldspeak", m);
                    break;
                case "gcard":
                {
                    if (_cardEnd.GetValueOrDefault(c.Pid) > State.Now) { Error("请求冷却中"); break; }
                    if (!int.TryParse(Str(m.Keys.Contains("data") ? m["data"] : null, "item_id"), out _)) { Error("请选择英雄"); break; }
                    var g = Request(c.Pid, c.Fam, m);
                    foreach (var o in Family(c.Fam)) Emit(o, "gcard", g);
                    Emit(c, "cardtime", Json.O("cardtime", CardCooldown.ToString()));
                    break;
                }
                case "scard":
                {
                    var d = m.Keys.Contains("data") ? m["data"] : null;
                    if (!_gifts.TryGetValue(Str(d, "logid"), out var g)) { Error("请求已失效"); break; }
                    int to = int.Parse(Str(g, "pid")), frag = int.Parse(Str(g, "item_id")), last = int.Parse(Str(g, "lastnum"));
                    string key = c.Pid.ToString();
                    int given = g["ids"].Keys.Contains(key) ? int.Parse(g["ids"][key].ToString()) : 0;
                    if (to == c.Pid) { Error("不能赠送给自己"); break; }
                    if (given >= MaxGiftEach) { Error("赠送次数已达上限"); break; }
                    if (last >= CardWanted) { Error("对方已收满"); break; }
                    if (c.Pid == State.Me.Id)
                    {
                        if (State.Patch.GetValueOrDefault(frag) < 1) { Error("碎片不足"); break; }
                        State.AddPatch(frag, -1);
                    }
                    if (to == State.Me.Id) State.AddPatch(frag, 1);
                    g["ids"][key] = (given + 1).ToString(); g["lastnum"] = (last + 1).ToString();
                    g["cardnum"] = (to == State.Me.Id ? State.Patch[frag] : last + 1).ToString();
                    var owner = all.FirstOrDefault(o => o.Pid == to);
                    foreach (var o in Family(owner != null ? FamOf(owner) : c.Fam)) Emit(o, "gcard", g);
                    foreach (var o in all.Where(o => o.Pid == to)) Emit(o, "cardnum", Json.O("item_id", frag.ToString(), "cardnum", Str(g, "cardnum")));
                    break;
                }
                case "close":
                    c.Ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                    break;
            }
        }
    }
}
