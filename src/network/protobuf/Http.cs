/*
 * Sends HTTP requests to a server whose address comes from BaseConfig. A lazily created single
 * instance builds the POST target URL, and PostInThread posts a UTF-8 body with retries. The
 * static HttpGet reads a whole response as text. PostParam bundles a URL and body so that
 * PostInThread can take them as one object argument.
 */
using System;
using System.Threading;
using System.Text;
using System.Net;
using System.IO;

namespace network.protobuf
{
    public class Http
    {
        private Http()
        {
            URL = "http://" + BaseConfig.IP + ":" + BaseConfig.HttpPort
            + "/cgi-bin/log_client:process_recording";
        }

        public static Http GetInstance()
        {
            // The instance is created on the first call and reused afterwards.
            if (_instance == null)
            {
                _instance = new Http();
            }
            return _instance;
        }

        public void Post(int flag, bool withUuid = false)
        {

        }

        protected void PostInThread(object param)
        {
            int count = 0;
            // At most five attempts are made; each exception, including a param that is not a
            // PostParam, waits five seconds, so a post that always fails blocks its thread about
            // 25 seconds.
            while(count < 5)
            {
                try
                {
                    string url = (param as PostParam).Url;
                    string postData = (param as PostParam).PostData;
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                    req.Method = "POST";
                    byte[] data = Encoding.UTF8.GetBytes(postData);
                    req.ContentLength = data.Length;
                    using (Stream stream = req.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    // The response is only fetched and closed; getting it without an exception
                    // counts as success, and the break below ends the loop.
                    using (WebResponse resp = req.GetResponse())
                    {
                    }
                }
                catch (System.Exception)
                {
                    System.Threading.Thread.Sleep(5000);
                    ++count;
                    continue;
                }
                break;
            }
        }

        public static string HttpGet(string url)
        {
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Method = "GET";
            httpRequest.ContentType = "text/html;charset=UTF-8";
            // GetResponse throws a WebException on network failures and error status codes;
            // HttpGet does not catch it, so the exception reaches the caller.
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpRequest.GetResponse();
            Stream steam = httpWebResponse.GetResponseStream();
            StreamReader reader = new StreamReader(steam, Encoding.GetEncoding("utf-8"));
            string content = reader.ReadToEnd();
            reader.Close();
            steam.Close();
            return content;
        }

        public class PostParam
        {
            public string Url;
            public string PostData;
            public PostParam(string url, string postData)
            {
                Url = url;
                PostData = postData;
            }
        }

        private static Http _instance = null;
        private static string URL = string.Empty;
    }
}
