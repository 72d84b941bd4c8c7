// Stand-in for the game's servers: the server list (GET /serverlist.php), the game's HTTP JSON server
// (POST form field "c" = JSON object of strings) and the Socket.IO chat server, all on 127.0.0.1.
using System.Net;
using System.Text;
using System.Web;
using LitJson;

namespace GameServer
{
    /// <summary>
    /// Runs three local HTTP listeners, each on its own background thread: a fixed server list
    /// whose two entries both point at the game port, a game endpoint, and a chat listener. The
    /// game endpoint reads field "c" from the POST body or the query string, flattens it to string
    /// values, and dispatches by URL path under a lock on the shared state. A Fail yields code "1"
    /// with empty data. Json.O builds an object from alternating key and value arguments.
    /// </summary>
    public static class Json
    {
        public static JsonData O(params object[] kv)
        {
            var j = new JsonData();
            j.SetJsonType(JsonType.Object);
            for (int i = 0; i < kv.Length; i += 2) j[(string)kv[i]] = V(kv[i + 1]);
            return j;
        }
        public static JsonData A(IEnumerable<JsonData> items)
        {
            var j = new JsonData();
            j.SetJsonType(JsonType.Array);
            foreach (var x in items) j.Add(x);
            return j;
        }
        static JsonData V(object v) => v switch
        {
            JsonData d => d, int i => new JsonData(i), long l => new JsonData(l), bool b => new JsonData(b),
            string s => new JsonData(s), IEnumerable<JsonData> e => A(e), _ => new JsonData(Convert.ToString(v))
        };
    }

    public partial class Server
    {
        public State State;
        readonly int _listPort, _gamePort, _chatPort;
        readonly List<HttpListener> _listeners = new List<HttpListener>();
        readonly Dictionary<string, Func<Dictionary<string, string>, JsonData>> _handlers;

        public Server(int listPort, int gamePort, int chatPort, string resources = null)
        {
            _listPort = listPort; _gamePort = gamePort; _chatPort = chatPort;
            State = new State(new Cfg(resources != null ? Path.Combine(resources, "export_xml") : Cfg.Find()));
            _handlers = Handlers();
            ChatSeed();
        }

        public void Start()
        {
            Listen(_listPort, ctx => Reply(ctx, Json.O("code", "0", "msg", "", "data", Json.O("server", new[] {
                Json.O("id", "1", "status", 1, "name", "一区 星辰", "port", _gamePort, "ip", "127.0.0.1"),
                Json.O("id", "2", "status", 0, "name", "二区 月光", "port", _gamePort, "ip", "127.0.0.1") }))));
            Listen(_gamePort, ctx => Reply(ctx, Handle(ctx.Request.Url.AbsolutePath, ReadFields(ctx.Request))));
            Listen(_chatPort, ChatAccept);
        }

        public void Stop()
        {
            foreach (var l in _listeners) { try { l.Close(); } catch { } }
            _listeners.Clear();
            ChatStop();
        }

        void Listen(int port, Action<HttpListenerContext> serve)
        {
            var l = new HttpListener();
            l.Prefixes.Add($"http://127.0.0.1:{port}/");
            l.Start();
            _listeners.Add(l);
            new Thread(() =>
            {
                while (l.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = l.GetContext(); } catch { return; }
                    try { serve(ctx); } catch (Exception e) { Console.Error.WriteLine(e); try { ctx.Response.Abort(); } catch { } }
                }
            }) { IsBackground = true }.Start();
        }

        static Dictionary<string, string> ReadFields(HttpListenerRequest req)
        {
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            var form = HttpUtility.ParseQueryString(req.HttpMethod == "POST" ? body : req.Url.Query);
            var fields = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(form["c"])) return fields;
            var c = JsonMapper.ToObject(form["c"]);
            foreach (var k in c.Keys) fields[k] = c[k]?.ToString() ?? "";
            return fields;
        }

        /// <summary>Runs one game request against the state: {"code","msg","data","player"}.</summary>
        public JsonData Handle(string path, Dictionary<string, string> q)
        {
            lock (State)
            {
                State.PatchChanged.Clear(); State.HeroChanged.Clear();
                string code = "0", msg = "";
                JsonData data;
                try
                {
                    if (!_handlers.TryGetValue(path, out var h)) throw new Fail("未知的请求");
                    if (path != "/main/init") State.Tick();
                    data = h(q);
                }
                catch (Fail f) { code = "1"; msg = f.Message; data = Json.O(); }
                State.LastSeen = State.Now;
                State.SyncMe();
                return Json.O("code", code, "msg", msg, "data", data, "player", State.Sync());
            }
        }

        static void Reply(HttpListenerContext ctx, JsonData json)
        {
            var bytes = Encoding.UTF8.GetBytes(json.ToJson());
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    public static class Program
    {
        /// <summary>GameServer [listPort gamePort chatPort]; else GAME_LIST_PORT, GAME_PORT, GAME_CHAT_PORT; else 9500 9503 3999. Runs until killed.</summary>
        public static void Main(string[] args)
        {
            int Port(int i, string env, int def) => args.Length > i ? int.Parse(args[i]) : int.TryParse(Environment.GetEnvironmentVariable(env), out var p) ? p : def;
            var server = new Server(Port(0, "GAME_LIST_PORT", 9500), Port(1, "GAME_PORT", 9503), Port(2, "GAME_CHAT_PORT", 3999));
            server.Start();
            Console.WriteLine("GameServer ready");
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => done.Set();
            done.Wait();
            server.Stop();
        }
    }
}
