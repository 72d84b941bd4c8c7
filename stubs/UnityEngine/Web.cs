// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through HttpClient, finished on a worker thread; a coroutine
// that yields a WWW resumes on the frame loop once isDone.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
    }

    public sealed class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        static readonly object gate = new object();
        static int pending;
        readonly CancellationTokenSource cts = new CancellationTokenSource();
        volatile bool done;
        byte[] body;
        string err;

        public bool isDone => done;
        public string error { get { lock (gate) return err; } }
        public byte[] bytes { get { lock (gate) return body ?? new byte[0]; } }
        public string text => Encoding.UTF8.GetString(bytes);
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();

        public WWW(string url) : this(url, (HttpContent)null) { }
        public WWW(string url, WWWForm form) : this(url, new FormUrlEncodedContent(form.fields)) { }
        WWW(string url, HttpContent content)
        {
            // As in Unity, a malformed address ends the request with an error instead of throwing.
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri)) { err = "Malformed URL: " + url; done = true; return; }
            lock (gate) pending++;
            client.SendAsync(new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, uri) { Content = content }, cts.Token)
                .ContinueWith(async t =>
                {
                    string e = null; byte[] b = null;
                    try
                    {
                        var r = t.Result;
                        b = await r.Content.ReadAsByteArrayAsync();
                        foreach (var h in r.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                        if (!r.IsSuccessStatusCode) e = $"{(int)r.StatusCode} {r.ReasonPhrase}";
                    }
                    catch (Exception ex) { e = (ex.InnerException ?? ex).Message; }
                    Finish(b, e);
                });
        }

        void Finish(byte[] b, string e)
        {
            lock (gate)
            {
                if (done) return;
                body = b; err = e; done = true; pending--;
                Monitor.PulseAll(gate);
            }
        }

        public void Dispose()
        {
            if (done) return;
            cts.Cancel();
            Finish(null, "aborted");
        }

        // Lets the frame loop wait (up to the frame time, in real time) while a request is on its way.
        internal static void WaitForPending(float seconds)
        {
            lock (gate) if (pending > 0) Monitor.Wait(gate, TimeSpan.FromSeconds(seconds));
        }

    }
}
