// HTTP side of the backend: one listener on 127.0.0.1 for every service the program calls (they all point here
// through the program's settings); a route table maps method + path to a handler. API answers use the envelope
// {code, msg, data}. Calls that need a logged-in user carry the session cookie "sid" (teacher/student services),
// or come from a user whose login token went through /user/online (core service, identified by its RTHeaderValue
// header); without it the answer is code 1101 (INVALID_COOKIE), which makes the client log in again.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace LocalBackend
{
    public enum Auth { None, Session, Core }

    public class Session
    {
        public string Sid;
        public string Token;
        public string UserId;
        public string Username;
        public string Role;
        public DateTime Created = DateTime.Now;
        public JsonObject User { get { return Store.UserById(UserId); } }
    }

    public class Req
    {
        public HttpListenerRequest R;
        public string Method;
        public string Path;
        public NameValueCollection Q = new NameValueCollection();
        public byte[] Raw = new byte[0];
        public string Body = "";
        public string[] P = new string[0];
        public Session S;
        public JsonObject CoreHeader;

        public string Host { get { return R.Url.Host + ":" + R.Url.Port; } }
        public string Base { get { return "http://" + Host; } }

        private JsonNode json;
        public JsonNode Json
        {
            get
            {
                string t = Body.TrimStart();
                if (json == null && (t.StartsWith("{") || t.StartsWith("[")))
                {
                    try { json = JsonNode.Parse(Body); } catch (JsonException) { }
                }
                return json ?? new JsonObject();
            }
        }

        public string A(string key) { return J.S(Json, key, Q[key] ?? ""); }
        public long AL(string key) { long v; return long.TryParse(Q[key], out v) ? v : J.L(Json, key); }
        public int AI(string key, int dflt = 0) { int v; return int.TryParse(Q[key], out v) ? v : J.I(Json, key, dflt); }
    }

    /// <summary>A raw (non-envelope) answer.</summary>
    public class Raw
    {
        public int Status = 200;
        public string ContentType = "application/octet-stream";
        public byte[] Bytes = new byte[0];
        public Raw(int status, string contentType, byte[] bytes) { Status = status; ContentType = contentType; Bytes = bytes; }
        public static Raw Json(JsonNode n) { return new Raw(200, "application/json;charset=UTF-8", Encoding.UTF8.GetBytes(n.ToJsonString(HttpServer.JsonOut))); }
    }

    public static class HttpServer
    {
        public static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        private class Route
        {
            public string Method;
            public Regex Pattern;
            public Auth Auth;
            public Func<Req, object> Handler;
        }

        private static readonly List<Route> routes = new List<Route>();
        public static readonly Dictionary<string, Session> SessionsBySid = new Dictionary<string, Session>();
        public static readonly Dictionary<string, Session> SessionsByToken = new Dictionary<string, Session>();
        /// <summary>Usernames whose core login (/user/online) carried a valid token.</summary>
        public static readonly Dictionary<string, Session> CoreOnline = new Dictionary<string, Session>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Adds a route; "{x}" in the pattern matches one path segment, "{*x}" the rest of the path.</summary>
        public static void Map(string method, string pattern, Auth auth, Func<Req, object> handler)
        {
            string rx = "^" + string.Concat(Regex.Split(pattern, @"(\{\*?\w+\})").Select(part =>
                part.StartsWith("{*") ? "(.+)" : part.StartsWith("{") ? "([^/]+)" : Regex.Escape(part))) + "$";
            routes.Add(new Route { Method = method, Pattern = new Regex(rx, RegexOptions.IgnoreCase), Auth = auth, Handler = handler });
        }

        public static JsonObject Ok(JsonNode data)
        {
            return new JsonObject { ["code"] = 0, ["msg"] = "", ["data"] = data ?? new JsonObject() };
        }

        public static JsonObject Err(int code, string msg)
        {
            return new JsonObject { ["code"] = code, ["msg"] = msg, ["data"] = new JsonObject() };
        }

        public static Session SessionOfToken(string token)
        {
            if (string.IsNullOrEmpty(token)) return null;
            lock (SessionsBySid)
            {
                Session s;
                return SessionsByToken.TryGetValue(token, out s) ? s : null;
            }
        }

        public static void Start(int port)
        {
            Api.Register();
            Files.Register();
            Core.Register();
            Rtm.Register();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Start();
            Thread t = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }) { IsBackground = true, Name = "http" };
            t.Start();
        }

        private static void Serve(HttpListenerContext ctx)
        {
            Req req = new Req { R = ctx.Request, Method = ctx.Request.HttpMethod.ToUpperInvariant() };
            object answer;
            try
            {
                req.Path = "/" + ctx.Request.Url.AbsolutePath.Trim('/');
                req.Q.Add(HttpUtility.ParseQueryString(ctx.Request.Url.Query));
                using (MemoryStream ms = new MemoryStream())
                {
                    Stream body = ctx.Request.InputStream;
                    if (string.Equals(ctx.Request.Headers["Content-Encoding"], "gzip", StringComparison.OrdinalIgnoreCase))
                        body = new GZipStream(body, CompressionMode.Decompress);
                    body.CopyTo(ms);
                    req.Raw = ms.ToArray();
                }
                string ct = ctx.Request.ContentType ?? "";
                if (!ct.StartsWith("multipart/") && !ct.StartsWith("application/octet-stream"))
                {
                    req.Body = Encoding.UTF8.GetString(req.Raw);
                    // A form body ("a=1&b=2", sent with an empty or form content type) adds to the query values.
                    if (!ct.Contains("json") && req.Body.Length > 0 && !req.Body.TrimStart().StartsWith("{") && !req.Body.TrimStart().StartsWith("["))
                        req.Q.Add(HttpUtility.ParseQueryString(req.Body));
                }
                answer = Dispatch(req);
            }
            catch (Exception ex)
            {
                Program.Log("ERROR {0} {1}: {2}", req.Method, req.Path, ex);
                answer = Err(1000, "internal error: " + ex.Message);
            }
            Raw raw = answer as Raw ?? Raw.Json((JsonNode)answer);
            try
            {
                ctx.Response.StatusCode = raw.Status;
                ctx.Response.ContentType = raw.ContentType;
                ctx.Response.ContentLength64 = raw.Bytes.Length;
                if (req.S != null && req.Path.EndsWith("/users/sessions"))
                    ctx.Response.AppendCookie(new Cookie("sid", req.S.Sid, "/"));
                ctx.Response.OutputStream.Write(raw.Bytes, 0, raw.Bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Program.Log("write failed {0}: {1}", req.Path, ex.Message);
            }
            if (!req.Path.StartsWith("/rtm/poll") && !req.Path.EndsWith("/heartbeat"))
            {
                string code = raw.ContentType.StartsWith("application/json") && raw.Bytes.Length < 100000 ? J.S(JsonNode.Parse(raw.Bytes), "code", "") : "";
                Program.Log("{0} {1}{2} -> {3} {4}{5}", req.Method, req.Path, req.R.Url.Query, raw.Status, code.Length > 0 ? "code " + code : raw.Bytes.Length + " bytes",
                    req.S != null ? " [" + req.S.Username + "]" : "");
            }
        }

        private static object Dispatch(Req req)
        {
            bool pathKnown = false;
            foreach (Route r in routes)
            {
                Match m = r.Pattern.Match(req.Path);
                if (!m.Success) continue;
                pathKnown = true;
                if (r.Method != req.Method && r.Method != "*") continue;
                req.P = m.Groups.Cast<Group>().Skip(1).Select(g => Uri.UnescapeDataString(g.Value)).ToArray();
                string sid = req.R.Cookies["sid"] != null ? req.R.Cookies["sid"].Value : null;
                if (sid != null)
                {
                    lock (SessionsBySid) { Session s; if (SessionsBySid.TryGetValue(sid, out s)) req.S = s; }
                }
                string header = req.R.Headers["RTHeaderValue"];
                if (!string.IsNullOrEmpty(header))
                {
                    try { req.CoreHeader = JsonNode.Parse(HttpUtility.UrlDecode(header)) as JsonObject; } catch (JsonException) { }
                }
                if (r.Auth == Auth.Session && req.S == null)
                    return Err(1101, "INVALID_COOKIE: no valid session cookie (sid), log in first");
                if (r.Auth == Auth.Core)
                {
                    string user = J.S(req.CoreHeader, "userId");
                    Session s = null;
                    lock (SessionsBySid) { if (!string.IsNullOrEmpty(user)) CoreOnline.TryGetValue(user, out s); }
                    if (s == null || !SessionsByToken.ContainsKey(s.Token))
                        return Err(1101, "INVALID_COOKIE: user not online (/user/online with the login token first)");
                    req.S = s;
                }
                return r.Handler(req);
            }
            if (pathKnown) return new Raw(405, "text/plain", Encoding.UTF8.GetBytes("method not allowed"));
            // A path this backend does not know: logged so that a missing endpoint shows up, answered as empty.
            Program.Log("UNROUTED {0} {1}", req.Method, req.Path);
            return Err(1006, "unknown endpoint " + req.Path);
        }
    }
}
