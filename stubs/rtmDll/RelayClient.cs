// Part of the rtmDll stand-in: the small HTTP/JSON client for the local backend's message relay (base address
// from appSettings "RtmRelayUrl"). Every call is a POST of a JSON object to {base}rtm/<path> answered by a JSON
// object with an integer "code" (0 = ok).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace rtmDll
{
    internal class RelayClient
    {
        internal const string DefaultRelayUrl = "http://127.0.0.1:17080/";
        private readonly string baseUrl;
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();

        internal RelayClient()
        {
            string url = null;
            try { url = ConfigurationManager.AppSettings["RtmRelayUrl"]; } catch (ConfigurationErrorsException) { }
            if (string.IsNullOrEmpty(url)) url = DefaultRelayUrl;
            baseUrl = url.EndsWith("/") ? url : url + "/";
        }

        /// <summary>Posts body to rtm/path; returns the answer, or null when the relay cannot be reached.</summary>
        internal Dictionary<string, object> Post(string path, Dictionary<string, object> body, int timeoutMs)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUrl + "rtm/" + path);
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.Timeout = timeoutMs;
                request.ReadWriteTimeout = timeoutMs;
                request.Proxy = null;
                byte[] data = Encoding.UTF8.GetBytes(json.Serialize(body));
                request.ContentLength = data.Length;
                using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return json.Deserialize<Dictionary<string, object>>(reader.ReadToEnd());
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        internal static int Code(Dictionary<string, object> answer)
        {
            object v;
            if (answer == null || !answer.TryGetValue("code", out v) || v == null) return -1;
            return Convert.ToInt32(v);
        }

        internal static string Str(Dictionary<string, object> obj, string key)
        {
            object v;
            return obj != null && obj.TryGetValue(key, out v) && v != null ? Convert.ToString(v) : null;
        }

        internal static string[] Members(Dictionary<string, object> obj)
        {
            object v;
            List<string> list = new List<string>();
            if (obj != null && obj.TryGetValue("members", out v) && v is System.Collections.IEnumerable && !(v is string))
                foreach (object m in (System.Collections.IEnumerable)v) list.Add(Convert.ToString(m));
            return list.ToArray();
        }
    }
}
