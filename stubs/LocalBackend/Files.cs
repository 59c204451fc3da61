// The file store (KS3 stand-in): signed upload policies, form uploads (POST {host} with key/KSSAccessKeyId/Policy/
// Signature/file), SDK uploads (PUT /ks3/{bucket}/{key}), downloads (GET, the same address), and key -> URL;
// plus the teacher's resources and online coursewares, which point at uploaded files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using static LocalBackend.HttpServer;

namespace LocalBackend
{
    public static class Files
    {
        /// <summary>
        /// The signing key is drawn at random on each start and never stored, so a policy issued
        /// before a restart fails the "bad signature" check. KS3 signs with the account's fixed
        /// secret key, so its policies stay valid across a restart until they expire.
        /// </summary>
        private static readonly byte[] secret = RandomNumberGenerator.GetBytes(32);
        public const string DefaultBucket = "fudao";

        private static string Sign(string policy)
        {
            using (HMACSHA1 h = new HMACSHA1(secret)) return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(policy)));
        }

        private static string PathOf(string bucket, string key)
        {
            string p = Path.GetFullPath(Path.Combine(Store.FilesDir, "ks3", bucket, key));
            if (!p.StartsWith(Path.GetFullPath(Path.Combine(Store.FilesDir, "ks3")) + Path.DirectorySeparatorChar)) throw new ArgumentException("bad key");
            return p;
        }

        public static string UrlOf(Req r, string bucket, string key)
        {
            return r.Base + "/ks3/" + Uri.EscapeDataString(bucket) + "/" + string.Join("/", key.Split('/').Select(Uri.EscapeDataString));
        }

        private static void Save(string bucket, string key, byte[] bytes)
        {
            string p = PathOf(bucket, key);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllBytes(p, bytes);
            Program.Log("file stored: {0}/{1} ({2} bytes)", bucket, key, bytes.Length);
        }

        public static void Register()
        {
            // An upload policy for the logged-in user: uploads under keyPrefix into the bucket, valid one hour.
            Map("GET", "/v1/config/ks3/authorization/post-policy", Auth.None, r =>
            {
                string prefix = r.Q["keyPrefix"] ?? "";
                string user = r.S != null ? r.S.Username : "anonymous";
                if (prefix.Length == 0) prefix = "uploads/" + user + "/";
                string policy = Convert.ToBase64String(Encoding.UTF8.GetBytes(new JsonObject
                {
                    ["bucket"] = DefaultBucket, ["keyPrefix"] = prefix, ["user"] = user, ["expiration"] = J.NowMs() + 3600000,
                }.ToJsonString()));
                return Ok(new JsonObject
                {
                    ["ak"] = "local-" + user, ["policy"] = policy, ["signature"] = Sign(policy), ["bucket"] = DefaultBucket,
                    ["host"] = r.Base + "/ks3/" + DefaultBucket, ["keyPrefix"] = prefix, ["refreshTime"] = DateTime.Now.ToString("s"),
                });
            });
            // "/bucket/key" -> download URL, for keys whose file is stored.
            Map("POST", "/v1/config/ks3/authorization/urls", Auth.Session, r =>
            {
                JsonArray keys = r.Json["keys"] as JsonArray ?? new JsonArray();
                JsonArray urls = new JsonArray();
                foreach (string k in keys.Select(J.T))
                {
                    string[] parts = (k ?? "").TrimStart('/').Split(new[] { '/' }, 2);
                    if (parts.Length < 2 || !File.Exists(PathOf(parts[0], parts[1]))) return Err(1006, "NOT_FOUND: no file " + k);
                    urls.Add(UrlOf(r, parts[0], parts[1]));
                }
                return Ok(new JsonObject { ["urls"] = urls });
            });
            // Form upload to the policy's host.
            Map("POST", "/ks3/{bucket}", Auth.None, r =>
            {
                Dictionary<string, byte[]> form = Multipart(r);
                string Field(string n) { byte[] b; return form.TryGetValue(n, out b) ? Encoding.UTF8.GetString(b) : ""; }
                string policy = Field("Policy"), key = Field("key");
                if (policy.Length == 0 || Field("Signature") != Sign(policy)) return new Raw(403, "text/plain", Encoding.UTF8.GetBytes("bad signature"));
                JsonNode p = JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(policy)));
                if (J.L(p, "expiration") < J.NowMs()) return new Raw(403, "text/plain", Encoding.UTF8.GetBytes("policy expired"));
                if (J.S(p, "bucket") != r.P[0] || !key.StartsWith(J.S(p, "keyPrefix"))) return new Raw(403, "text/plain", Encoding.UTF8.GetBytes("key outside the policy"));
                if (!form.ContainsKey("file")) return new Raw(400, "text/plain", Encoding.UTF8.GetBytes("no file"));
                Save(r.P[0], key, form["file"]);
                return new Raw(200, "text/plain", Encoding.UTF8.GetBytes(UrlOf(r, r.P[0], key)));
            });
            // This stub stores any PUT body under the given bucket and key without checking a
            // signature, a policy or the key prefix. KS3, like S3, refuses an unsigned write to a
            // private bucket.
            Map("PUT", "/ks3/{bucket}/{*key}", Auth.None, r =>
            {
                Save(r.P[0], r.P[1], r.Raw);
                return new Raw(200, "text/plain", new byte[0]);
            });
            Map("GET", "/ks3/{bucket}/{*key}", Auth.None, r =>
            {
                string p = PathOf(r.P[0], r.P[1]);
                if (!File.Exists(p)) return new Raw(404, "text/plain", Encoding.UTF8.GetBytes("no such file"));
                return new Raw(200, ContentType(p), File.ReadAllBytes(p));
            });
            // Files the program downloads by key (formula fonts, update packages): stored under files/ks3/static/.
            Map("GET", "/static/{*key}", Auth.None, r =>
            {
                string p = PathOf("static", r.P[0]);
                if (!File.Exists(p)) return new Raw(404, "text/plain", Encoding.UTF8.GetBytes("no such file"));
                return new Raw(200, ContentType(p), File.ReadAllBytes(p));
            });

            // ---- teacher resources
            Map("GET", "/v1/resources/list", Auth.Session, r => ResourceList(r));
            Map("GET", "/v2/resources/list", Auth.Session, r => ResourceList(r, true));
            Map("GET", "/v1/resources/search-list", Auth.Session, r =>
            {
                string search = r.Q["search"] ?? "";
                var items = MyResources(r.S).Where(x => J.S(x, "title").Contains(search)).ToList();
                return Ok(new JsonObject
                {
                    ["total"] = items.Count,
                    ["resources"] = J.ToArray(items.Skip(r.AI("start")).Take(r.AI("limit", 20)).Select(x => WithUrl(r, x))),
                    ["coursewares"] = J.ToArray(MyCoursewares(r.S).Where(c => J.S(c, "name").Contains(search)).Select(J.Clone)),
                });
            });
            Map("GET", "/v1/resources/{id}", Auth.Session, r =>
            {
                JsonObject res = MyResources(r.S).FirstOrDefault(x => J.S(x, "id") == r.P[0]);
                return res == null ? Err(1006, "NOT_FOUND") : Ok(WithUrl(r, res));
            });
            Map("PUT", "/v1/resources/{id}/favorite-status", Auth.Session, r => SetFlag(r, MyResources(r.S), "isFavorite", "isFavorite"));
            Map("PUT", "/v1/resources/{id}/topping-status", Auth.Session, r => SetFlag(r, MyResources(r.S), "isTop", "isTop"));
            Map("PUT", "/v1/resources/{id}/status", Auth.Session, r =>
            {
                lock (Store.Lock)
                {
                    JsonObject res = MyResources(r.S).FirstOrDefault(x => J.S(x, "id") == r.P[0]);
                    if (res == null) return Err(1006, "NOT_FOUND");
                    if (r.A("status") == "2") Store.Arr("resources").Remove(res);
                    else res["status"] = r.AI("status");
                }
                Store.Save();
                return Ok(new JsonObject());
            });
            // A new resource from an uploaded file {type, fileType, url, title[, subject][, grade]}.
            Map("POST", "/v1/resources/resource", Auth.Session, r =>
            {
                if (!Api.IsTeacher(r.S)) return Err(1003, "NO_RIGHTS");
                if (r.A("url").Length == 0 || r.A("title").Length == 0) return Err(1001, "PARAM_ERR: url and title are required");
                JsonObject res = new JsonObject
                {
                    ["id"] = Store.NewId("R"), ["owner"] = r.S.UserId, ["type"] = r.AI("type"), ["fileType"] = r.A("fileType"), ["url"] = r.A("url"),
                    ["title"] = r.A("title"), ["subject"] = r.AI("subject"), ["grade"] = r.AI("grade"), ["isFavorite"] = false,
                    ["createTime"] = J.NowMs(), ["isTop"] = false, ["status"] = 3, ["knInfos"] = new JsonArray(),
                };
                lock (Store.Lock) Store.Arr("resources").Add(res);
                Store.Save();
                return Ok(J.Clone(res));
            });

            // ---- online coursewares
            Map("GET", "/v1/online-coursewares/list", Auth.Session, r =>
            {
                string name = r.Q["coursewareName"] ?? "", stu = r.Q["studentUsername"] ?? "";
                var list = MyCoursewares(r.S).Where(c => J.S(c, "name").Contains(name) && (stu.Length == 0 || J.S(c, "studentUsername") == stu))
                    .OrderByDescending(c => J.B(c, "isTop")).ThenByDescending(c => J.L(c, "time")).ToList();
                return Ok(new JsonObject
                {
                    ["total"] = list.Count, ["studentName"] = J.S(Store.User(stu), "name"), ["studentId"] = J.S(Store.User(stu), "id"),
                    ["coursewares"] = J.ToArray(list.Skip(r.AI("start")).Take(r.AI("limit", 20)).Select(CoursewareSummary)),
                });
            });
            Map("GET", "/v1/online-coursewares/timetable/{id}", Auth.Session, r =>
            {
                JsonObject l = Store.Lessons.FirstOrDefault(x => J.S(x, "id") == r.P[0] || J.S(x, "key") == r.P[0]);
                return Ok(J.ToArray(MyCoursewares(r.S).Where(c => l != null && J.S(c, "id") == J.S(l, "courseware")).Select(CoursewareSummary)));
            });
            foreach (string v in new[] { "v1", "v2", "v3" })
            {
                Map("GET", "/" + v + "/online-coursewares/{id}", Auth.Session, r =>
                {
                    JsonObject c = Store.Arr("coursewares").OfType<JsonObject>().FirstOrDefault(x => J.S(x, "id") == r.P[0]);
                    return c == null ? Err(1006, "NOT_FOUND") : Ok(Absolute(r, J.Clone(c)));
                });
            }
            Map("PUT", "/v1/online-coursewares/{id}/favorite", Auth.Session, r => SetFlag(r, MyCoursewares(r.S), "isFavorite", "isFavorite"));
            Map("PUT", "/v1/online-coursewares/{id}/topping", Auth.Session, r => SetFlag(r, MyCoursewares(r.S), "isTop", "isTop"));
            Map("DELETE", "/v1/online-coursewares/{id}", Auth.Session, r =>
            {
                lock (Store.Lock)
                {
                    JsonObject c = MyCoursewares(r.S).FirstOrDefault(x => J.S(x, "id") == r.P[0]);
                    if (c == null) return Err(1006, "NOT_FOUND");
                    Store.Arr("coursewares").Remove(c);
                }
                Store.Save();
                return Ok(new JsonObject());
            });
            Map("POST", "/v1/online-coursewares/questions", Auth.Session, r =>
            {
                // {questions: [{id, type, examId, paperId}], fields, device}
                JsonArray ids = r.Json["questions"] as JsonArray ?? new JsonArray();
                var wanted = new HashSet<string>(ids.Select(n => J.S(n, "id")));
                return Ok(J.ToArray(Store.Arr("questions").OfType<JsonObject>().Where(q => wanted.Count == 0 || wanted.Contains(J.S(q, "id"))).Select(J.Clone)));
            });
        }

        /// <summary>Page images stored as a path on this host ("/ks3/...") become full URLs.</summary>
        private static JsonNode Absolute(Req r, JsonNode n)
        {
            foreach (JsonNode c in n is JsonObject o ? o.Select(p => p.Value) : n is JsonArray a ? a : Enumerable.Empty<JsonNode>())
                if (c is JsonObject co && J.S(co, "image").StartsWith("/")) co["image"] = r.Base + J.S(co, "image");
                else if (c != null) Absolute(r, c);
            return n;
        }

        private static IEnumerable<JsonObject> MyResources(Session s)
        {
            return Store.Arr("resources").OfType<JsonObject>().Where(x => J.S(x, "owner") == s.UserId || J.S(x, "owner") == "*");
        }

        private static IEnumerable<JsonObject> MyCoursewares(Session s)
        {
            return Store.Arr("coursewares").OfType<JsonObject>().Where(x => J.S(x, "owner") == s.UserId || J.S(x, "owner") == "*"
                || J.S(x, "studentId") == Api.LessonOwner(s));
        }

        private static JsonNode CoursewareSummary(JsonObject c)
        {
            JsonObject o = new JsonObject();
            foreach (string f in new[] { "id", "name", "studyPhase", "subject", "time", "studentId", "studentUsername", "points", "isFavorite", "isTop", "genImageStage" })
                if (c[f] != null) o[f] = J.Clone(c[f]);
            return o;
        }

        /// <summary>A copy of a resource whose file is stored on this host ("/ks3/..." in the seed) with its full URL.</summary>
        private static JsonObject WithUrl(Req r, JsonObject res)
        {
            JsonObject o = J.Clone(res).AsObject();
            if (J.S(o, "url").StartsWith("/")) o["url"] = r.Base + J.S(o, "url");
            return o;
        }

        /// <summary>The size of a file stored on this host, given by its path ("/ks3/bucket/key"); 0 when there is none.</summary>
        public static long StoredSize(string path)
        {
            string[] parts = (path ?? "").Split(new[] { '/' }, 4);
            if (parts.Length < 4 || parts[1] != "ks3") return 0;
            string p = PathOf(parts[2], parts[3]);
            return File.Exists(p) ? new FileInfo(p).Length : 0;
        }

        /// <summary>The resource list; v2 (withCoursewares) also lists the user's own online coursewares, as type 3 items (a
        /// student's courseware carries its teacher's favourite and pin).</summary>
        private static object ResourceList(Req r, bool withCoursewares = false)
        {
            int type = r.AI("type", -1);
            bool fav = r.Q["isFavorite"] == "true";
            string search = r.Q["searchContent"] ?? "";
            lock (Store.Lock)
            {
                var coursewares = !withCoursewares ? Enumerable.Empty<JsonObject>() : MyCoursewares(r.S).Where(c => J.S(c, "owner") == r.S.UserId || J.S(c, "owner") == "*").Select(c => new JsonObject
                {
                    ["id"] = J.S(c, "id"), ["type"] = 3, ["fileType"] = "courseware", ["url"] = "", ["title"] = J.S(c, "name"),
                    ["subject"] = J.I(c, "subject"), ["grade"] = J.I(c, "grade"), ["isFavorite"] = J.B(c, "isFavorite"),
                    ["createTime"] = J.L(c, "time"), ["isTop"] = J.B(c, "isTop"), ["status"] = 3, ["knInfos"] = J.Clone(c["points"]) ?? new JsonArray(),
                });
                var list = MyResources(r.S).Concat(coursewares).Where(x => (type < 0 || J.I(x, "type") == type) && (!fav || J.B(x, "isFavorite")) && J.S(x, "title").Contains(search))
                    .OrderByDescending(x => J.B(x, "isTop")).ThenByDescending(x => J.L(x, "createTime"));
                return Ok(J.ToArray(list.Skip(r.AI("start")).Take(r.AI("limit", 20)).Select(x =>
                {
                    JsonObject o = WithUrl(r, x);
                    if (o["knInfos"] == null) o["knInfos"] = new JsonArray();
                    return (JsonNode)o;
                })));
            }
        }

        private static object SetFlag(Req r, IEnumerable<JsonObject> items, string bodyField, string field)
        {
            lock (Store.Lock)
            {
                JsonObject x = items.FirstOrDefault(i => J.S(i, "id") == r.P[0]);
                if (x == null) return Err(1006, "NOT_FOUND");
                x[field] = J.B(r.Json, bodyField);
            }
            Store.Save();
            return Ok(new JsonObject());
        }

        private static string ContentType(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".json": return "application/json";
                case ".txt": case ".log": return "text/plain";
                case ".pdf": return "application/pdf";
                case ".mp4": return "video/mp4";
                default: return "application/octet-stream";
            }
        }

        /// <summary>Fields of a multipart/form-data body. The parts' data end before the next boundary line, after one line break
        /// ("\r\n", or "\r\n\n" as the uploader writes it after the file).</summary>
        private static Dictionary<string, byte[]> Multipart(Req r)
        {
            var res = new Dictionary<string, byte[]>();
            string ct = r.R.ContentType ?? "";
            int bi = ct.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (bi < 0) return res;
            byte[] boundary = Encoding.ASCII.GetBytes("--" + ct.Substring(bi + 9).Trim('"', ' '));
            byte[] body = r.Raw;
            List<int> marks = new List<int>();
            for (int i = 0; i + boundary.Length <= body.Length; i++)
            {
                int k = 0;
                while (k < boundary.Length && body[i + k] == boundary[k]) k++;
                if (k == boundary.Length) { marks.Add(i); i += boundary.Length - 1; }
            }
            for (int m = 0; m + 1 < marks.Count; m++)
            {
                int start = marks[m] + boundary.Length, end = marks[m + 1];
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start, end);
                int sep = 4;
                if (headerEnd < 0) { headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\n\n"), start, end); sep = 2; }
                if (headerEnd < 0) continue;
                string headers = Encoding.UTF8.GetString(body, start, headerEnd - start);
                int ni = headers.IndexOf("name=\"", StringComparison.Ordinal);
                if (ni < 0) continue;
                string name = headers.Substring(ni + 6, headers.IndexOf('"', ni + 6) - ni - 6);
                int dataStart = headerEnd + sep, dataEnd = end;
                if (dataEnd - 3 >= dataStart && body[dataEnd - 3] == '\r' && body[dataEnd - 2] == '\n' && body[dataEnd - 1] == '\n') dataEnd -= 3;
                else if (dataEnd - 2 >= dataStart && body[dataEnd - 2] == '\r' && body[dataEnd - 1] == '\n') dataEnd -= 2;
                else if (dataEnd - 1 >= dataStart && body[dataEnd - 1] == '\n') dataEnd -= 1;
                res[name] = body.Skip(dataStart).Take(dataEnd - dataStart).ToArray();
            }
            return res;
        }

        private static int IndexOf(byte[] hay, byte[] needle, int from, int to)
        {
            for (int i = from; i + needle.Length <= to; i++)
            {
                int k = 0;
                while (k < needle.Length && hay[i + k] == needle[k]) k++;
                if (k == needle.Length) return i;
            }
            return -1;
        }
    }
}
