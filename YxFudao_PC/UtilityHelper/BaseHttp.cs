// Stands in for the missing static HTTP transport BaseHttp of UtilityHelper (written from its
// callers: TeacherFlatApi, FudaoBeApi, LogUploadApi, HtmlLabelMatchHelper, CheckAutoUpdateBll,
// FrmUpdate, LoginProcessManager).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Synchronous HTTP calls of the API layer. All calls share one CookieContainer, so the "sid"
    /// session cookie of the login goes with every later request (and the container is handed on
    /// to the TalveLix APIs after login). Each call returns the response body as text, or "" when
    /// the request fails; the callers treat "" as a failed attempt.
    /// </summary>
    public class BaseHttp
    {
        private static readonly object lockObj = new object();
        private static CookieContainer cookies = new CookieContainer();
        /// <summary>Cookies set by AddCookie, re-applied to every host a request goes to.</summary>
        private static readonly Dictionary<string, string> sessionCookies = new Dictionary<string, string>();
        private static readonly HashSet<string> cookieHosts = new HashSet<string>();

        /// <summary>Milliseconds.</summary>
        public static int DefaultTimeOut = 30000;

        public static CookieContainer Cookies
        {
            get { return cookies; }
        }

        /// <summary>
        /// Adds (or replaces) a cookie that goes with every request from now on, whatever the host.
        /// It is stored like a server's Set-Cookie without Domain, so the next login's Set-Cookie of
        /// the same name replaces it rather than going beside it.
        /// </summary>
        public static void AddCookie(string name, string value)
        {
            lock (lockObj)
            {
                sessionCookies[name] = value ?? "";
                foreach (string host in cookieHosts)
                {
                    cookies.Add(new Uri("http://" + host + "/"), new Cookie(name, value ?? "", "/"));
                }
            }
        }

        private static void ApplyCookies(Uri uri)
        {
            lock (lockObj)
            {
                if (cookieHosts.Add(uri.Host))
                {
                    foreach (KeyValuePair<string, string> kv in sessionCookies)
                    {
                        cookies.Add(new Uri("http://" + uri.Host + "/"), new Cookie(kv.Key, kv.Value, "/"));
                    }
                }
            }
        }

        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return true;
        }

        /// <summary>Appends data (a query string, with or without a leading "&amp;") to url.</summary>
        private static string JoinUrl(string url, string data)
        {
            if (string.IsNullOrEmpty(data))
                return url;
            data = data.TrimStart('&', '?');
            if (data.Length == 0)
                return url;
            return url + (url.Contains("?") ? "&" : "?") + data;
        }

        private static HttpWebRequest CreateRequest(string url, string method, List<KeyValue<string, string>> headers)
        {
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = DefaultTimeOut;
            request.ReadWriteTimeout = DefaultTimeOut;
            ApplyCookies(request.RequestUri);
            request.CookieContainer = cookies;
            if (headers != null)
            {
                foreach (KeyValue<string, string> kv in headers)
                {
                    if (kv == null || string.IsNullOrEmpty(kv.Key)) continue;
                    request.Headers[kv.Key] = kv.Value;
                }
            }
            return request;
        }

        private static string ReadResponse(HttpWebResponse response)
        {
            using (Stream stream = response.GetResponseStream())
            {
                Stream body = stream;
                if (string.Equals(response.ContentEncoding, "gzip", StringComparison.OrdinalIgnoreCase))
                    body = new GZipStream(stream, CompressionMode.Decompress);
                using (StreamReader reader = new StreamReader(body, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Sends the request and returns the body. An HTTP error status still returns its body
        /// (the API reports errors in the JSON envelope); a network failure returns "".
        /// </summary>
        private static string Send(HttpWebRequest request, byte[] body)
        {
            try
            {
                if (body != null)
                {
                    request.ContentLength = body.Length;
                    using (Stream reqStream = request.GetRequestStream())
                    {
                        reqStream.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return ReadResponse(response);
                }
            }
            catch (WebException ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp {0} {1} failed: {2}", request.Method, request.RequestUri, ex.Message));
                HttpWebResponse errResponse = ex.Response as HttpWebResponse;
                if (errResponse != null)
                {
                    try
                    {
                        using (errResponse)
                        {
                            return ReadResponse(errResponse);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp {0} {1} failed: {2}", request.Method, request.RequestUri, ex.Message));
                return "";
            }
        }

        private static string SendWithBody(string method, string url, string data, string contentType, List<KeyValue<string, string>> headers)
        {
            HttpWebRequest request;
            try
            {
                request = CreateRequest(url, method, headers);
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp {0} {1} failed: {2}", method, url, ex.Message));
                return "";
            }
            // An empty content type means a form body ("a=1&b=2").
            request.ContentType = string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded" : contentType;
            return Send(request, Encoding.UTF8.GetBytes(data ?? ""));
        }

        /// <summary>GET url?data.</summary>
        public static string SyncGet(string url, string data)
        {
            HttpWebRequest request;
            try
            {
                request = CreateRequest(JoinUrl(url, data), "GET", null);
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp GET {0} failed: {1}", url, ex.Message));
                return "";
            }
            return Send(request, null);
        }

        public static string SyncPost(string url, string data, string contentType, List<KeyValue<string, string>> headers = null)
        {
            return SendWithBody("POST", url, data, contentType, headers);
        }

        public static string SyncPut(string url, string data, string contentType)
        {
            return SendWithBody("PUT", url, data, contentType, null);
        }

        public static string syncPatch(string url, string data, string contentType)
        {
            return SendWithBody("PATCH", url, data, contentType, null);
        }

        public static string SyncDelete(string url, string data, string contentType)
        {
            return SendWithBody("DELETE", url, data, contentType, null);
        }

        /// <summary>
        /// POSTs data compressed with gzip. The headers (e.g. Content-Encoding, Token) are sent as
        /// given.
        /// </summary>
        public static string SyncPostGzip(string url, string data, string contentType, Dictionary<string, string> headers)
        {
            HttpWebRequest request;
            try
            {
                request = CreateRequest(url, "POST", null);
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp POST {0} failed: {1}", url, ex.Message));
                return "";
            }
            request.ContentType = string.IsNullOrEmpty(contentType) ? "application/json;charset=UTF-8" : contentType;
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> kv in headers)
                {
                    request.Headers[kv.Key] = kv.Value;
                }
            }
            byte[] raw = Encoding.UTF8.GetBytes(data ?? "");
            byte[] zipped;
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    gz.Write(raw, 0, raw.Length);
                }
                zipped = ms.ToArray();
            }
            return Send(request, zipped);
        }

        /// <summary>
        /// Starts a GET of url?data; callback receives the IAsyncResult to pass to
        /// GetHttpGetResponse.
        /// </summary>
        public static void AsyncGet(AsyncCallback callback, string url, string data)
        {
            try
            {
                HttpWebRequest request = CreateRequest(JoinUrl(url, data), "GET", null);
                request.BeginGetResponse(callback, request);
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp AsyncGet {0} failed: {1}", url, ex.Message));
            }
        }

        /// <summary>Ends a request started by AsyncGet and returns its body ("" on failure).</summary>
        public static string GetHttpGetResponse(IAsyncResult asyncRes)
        {
            HttpWebRequest request = asyncRes == null ? null : asyncRes.AsyncState as HttpWebRequest;
            if (request == null)
                return "";
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asyncRes))
                {
                    return ReadResponse(response);
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("BaseHttp GetHttpGetResponse {0} failed: {1}", request.RequestUri, ex.Message));
                return "";
            }
        }
    }
}
