// Stand-in for the Socket.IO for Unity asset (namespace SocketIO): Packet and its types, SocketIOEvent,
// SocketIOException and SocketIOComponent, which speaks Engine.IO v3 / Socket.IO v2 text frames over
// WebSocketSharp with src/SocketIO's Encoder and Decoder, and hands the events to their handlers on
// the frame loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using WebSocketSharp;

namespace SocketIO
{
    public enum EnginePacketType { UNKNOWN = -1, OPEN = 0, PING = 2, PONG = 3, MESSAGE = 4 }

    public enum SocketPacketType { UNKNOWN = -1, EVENT = 2, BINARY_EVENT = 5, BINARY_ACK = 6 }

    public class Packet
    {
        public EnginePacketType enginePacketType { get; set; } = EnginePacketType.UNKNOWN;
        public SocketPacketType socketPacketType { get; set; } = SocketPacketType.UNKNOWN;
        public int attachments;
        public string nsp { get; set; } = "/";
        public int id { get; set; } = -1;   // -1: no id
        public JSONObject json { get; set; }

        public override string ToString()
        {
            return string.Format("[Packet: enginePacketType={0}, socketPacketType={1}, attachments={2}, nsp={3}, id={4}, json={5}]",
                enginePacketType, socketPacketType, attachments, nsp, id, json);
        }
    }

    public class SocketIOException : Exception
    {
        public SocketIOException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class SocketIOEvent
    {
        public string name;
        public JSONObject data;

        public SocketIOEvent(string name, JSONObject data = null) { this.name = name; this.data = data; }

        public override string ToString() { return string.Format("[SocketIOEvent: name={0}, data={1}]", name, data); }
    }

    /// <summary>
    /// Connects to url (HttpConfigMgr.GetSocketServer() with the Socket.IO path "/socket.io/?EIO=3&amp;transport=websocket").
    /// Raises "open" when the socket opens, "close" when it closes, "error" on a socket error, and each
    /// server event ("42[name,data]") under its name. Sends a ping every pingInterval of the open packet.
    /// </summary>
    public class SocketIOComponent : MonoBehaviour
    {
        public string url;

        static readonly FieldInfo stalledFlag = typeof(WebSocket).GetField("_inMessage", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly MethodInfo deliver = typeof(WebSocket).GetMethod("message", BindingFlags.Instance | BindingFlags.NonPublic);

        WebSocket ws;
        readonly Encoder encoder = new Encoder();
        readonly Decoder decoder = new Decoder();
        readonly Dictionary<string, List<Action<SocketIOEvent>>> handlers = new Dictionary<string, List<Action<SocketIOEvent>>>();
        readonly ConcurrentQueue<SocketIOEvent> events = new ConcurrentQueue<SocketIOEvent>();
        volatile bool connected;
        volatile float pingInterval = 25f;
        float pingTimer;

        public bool IsConnected { get { return connected; } }

        void Awake()
        {
            if (string.IsNullOrEmpty(url)) url = HttpConfigMgr.GetSocketServer() + "/socket.io/?EIO=3&transport=websocket";
        }

        public void On(string ev, Action<SocketIOEvent> callback)
        {
            List<Action<SocketIOEvent>> list;
            if (!handlers.TryGetValue(ev, out list)) handlers[ev] = list = new List<Action<SocketIOEvent>>();
            list.Add(callback);
        }

        public void Connect()
        {
            if (ws != null) Close();
            WebSocket socket = new WebSocket(url);
            socket.OnOpen += (s, e) => { connected = true; pingTimer = 0f; events.Enqueue(new SocketIOEvent("open")); };
            socket.OnMessage += (s, e) => OnMessage(socket, e);
            socket.OnError += (s, e) => events.Enqueue(new SocketIOEvent("error", JSONObject.CreateStringObject(e.Message)));
            socket.OnClose += (s, e) => { if (ws != socket) return; connected = false; events.Enqueue(new SocketIOEvent("close")); };
            ws = socket;
            // WebSocketSharp's own ConnectAsync/CloseAsync use delegate BeginInvoke, which .NET lacks.
            Task.Run(() =>
            {
                try { socket.Connect(); }
                catch (PlatformNotSupportedException)
                {
                    // So does its open step when a frame came in during OnOpen: that frame (the Engine.IO
                    // open packet, so pingInterval stays 25 s) is lost and delivery stalls; restart it.
                    stalledFlag.SetValue(socket, false);
                    deliver.Invoke(socket, null);
                }
            });
        }

        public void Close()
        {
            WebSocket socket = ws;
            ws = null;
            connected = false;
            if (socket == null) return;
            events.Enqueue(new SocketIOEvent("close"));
            Task.Run(() => socket.Close());
        }

        /// <summary>Sends the event "ev" with no data: 42["ev"].</summary>
        public void Emit(string ev)
        {
            JSONObject json = new JSONObject();
            json.Add(JSONObject.CreateStringObject(ev));
            Send(new Packet { enginePacketType = EnginePacketType.MESSAGE, socketPacketType = SocketPacketType.EVENT, json = json });
        }

        void Send(Packet packet)
        {
            WebSocket socket = ws;
            if (socket == null || !connected) return;
            // A socket the server closed before its close event came refuses the send: nothing is sent.
            try { socket.Send(encoder.Encode(packet)); }
            catch (InvalidOperationException) { }
        }

        // On the socket's thread: answers pings, takes the ping interval, queues the events.
        void OnMessage(WebSocket socket, MessageEventArgs e)
        {
            Packet packet = decoder.Decode(e);
            switch (packet.enginePacketType)
            {
                case EnginePacketType.OPEN:
                    if (packet.json != null && packet.json.HasField("pingInterval"))
                        pingInterval = float.Parse(packet.json.GetField("pingInterval").GetString(), System.Globalization.CultureInfo.InvariantCulture) / 1000f;
                    break;
                case EnginePacketType.PING:
                    socket.Send(encoder.Encode(new Packet { enginePacketType = EnginePacketType.PONG }));
                    break;
                case EnginePacketType.MESSAGE:
                    if (packet.socketPacketType == SocketPacketType.EVENT && packet.json != null && packet.json.Count > 0)
                        events.Enqueue(new SocketIOEvent(packet.json[0].GetString(), packet.json[1]));
                    break;
            }
        }

        void Update()
        {
            SocketIOEvent ev;
            while (events.TryDequeue(out ev))
            {
                List<Action<SocketIOEvent>> list;
                if (!handlers.TryGetValue(ev.name, out list)) continue;
                foreach (Action<SocketIOEvent> handler in list.ToArray()) handler(ev);
            }
            if (!connected) return;
            pingTimer += Time.deltaTime;
            if (pingTimer < pingInterval) return;
            pingTimer = 0f;
            Send(new Packet { enginePacketType = EnginePacketType.PING });
        }

        void OnDestroy() { Close(); }
    }
}
