// The backend's store: one JSON document (users, lessons, free periods, messages, playbacks, resources,
// coursewares, versions, configuration). The seed file is its plainest form; on the first start it is copied into
// the data folder (lesson times given as "day"/"at" relative to today become absolute times) and every change is
// written back there. Uploaded files live beside it under files/, where the seed's own files (seedfiles/) are copied.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LocalBackend
{
    public static class Store
    {
        public static readonly object Lock = new object();
        public static JsonObject Root;
        private static string dataFile;

        public static void Load(string seedFile, string dataDir)
        {
            dataFile = Path.Combine(dataDir, "data.json");
            if (File.Exists(dataFile))
            {
                Root = JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
                Program.Log("store: {0}", dataFile);
                return;
            }
            Root = JsonNode.Parse(File.ReadAllText(seedFile), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).AsObject();
            foreach (JsonObject lesson in Arr("lessons").OfType<JsonObject>())
            {
                MaterializeTime(lesson);
            }
            foreach (JsonObject pb in Arr("playbacks").OfType<JsonObject>())
            {
                MaterializeTime(pb);
            }
            // The files the seed names by their path on this host ("/ks3/bucket/key"): seedfiles/ beside the seed holds
            // them as they lie under files/.
            string seedFiles = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(seedFile)), "seedfiles");
            if (Directory.Exists(seedFiles))
            {
                foreach (string f in Directory.GetFiles(seedFiles, "*", SearchOption.AllDirectories))
                {
                    string to = Path.Combine(FilesDir, Path.GetRelativePath(seedFiles, f));
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    File.Copy(f, to, true);
                }
            }
            int n = 0;
            foreach (JsonObject m in Arr("messages").OfType<JsonObject>())
            {
                if (m["time"] == null) m["time"] = J.NowMs() - (Arr("messages").Count - n) * 60000L;
                if (m["msgId"] == null) m["msgId"] = "m" + (++n);
                if (m["delivered"] == null) m["delivered"] = true;
            }
            Save();
            Program.Log("store: seeded {0} from {1}", dataFile, seedFile);
        }

        /// <summary>"day" (days from today) and "at" ("HH:mm", local time) and "minutes" become startTime/endTime (ms).</summary>
        private static void MaterializeTime(JsonObject o)
        {
            if (o["startTime"] != null || (o["day"] == null && o["inMinutes"] == null)) return;
            long start;
            if (o["inMinutes"] != null)
            {
                DateTime now = DateTime.Now;
                start = J.ToMs(new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddMinutes((int)o["inMinutes"]));
            }
            else
            {
                DateTime day = DateTime.Today.AddDays((int)o["day"]);
                start = J.ToMs(day + TimeSpan.ParseExact((string)o["at"] ?? "19:00", @"hh\:mm", CultureInfo.InvariantCulture));
            }
            o["startTime"] = start;
            o["endTime"] = start + ((int?)o["minutes"] ?? 45) * 60000L;
            o.Remove("day"); o.Remove("at"); o.Remove("minutes"); o.Remove("inMinutes");
        }

        public static void Save()
        {
            lock (Lock)
            {
                if (Root == null || dataFile == null) return;
                string tmp = dataFile + ".tmp";
                File.WriteAllText(tmp, Root.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
                File.Move(tmp, dataFile, true);
            }
        }

        public static string FilesDir
        {
            get { return Path.Combine(Path.GetDirectoryName(dataFile), "files"); }
        }

        public static JsonArray Arr(string name)
        {
            JsonArray a = Root[name] as JsonArray;
            if (a == null) { a = new JsonArray(); Root[name] = a; }
            return a;
        }

        public static JsonObject Obj(string name)
        {
            JsonObject o = Root[name] as JsonObject;
            if (o == null) { o = new JsonObject(); Root[name] = o; }
            return o;
        }

        public static IEnumerable<JsonObject> Users { get { return Arr("users").OfType<JsonObject>(); } }

        public static JsonObject UserById(string id)
        {
            return Users.FirstOrDefault(u => (string)u["id"] == id);
        }

        public static JsonObject UserByName(string username)
        {
            return Users.FirstOrDefault(u => string.Equals((string)u["username"], username, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A user given by id or username.</summary>
        public static JsonObject User(string idOrName)
        {
            if (string.IsNullOrEmpty(idOrName)) return null;
            return UserById(idOrName) ?? UserByName(idOrName);
        }

        public static IEnumerable<JsonObject> Lessons { get { return Arr("lessons").OfType<JsonObject>(); } }

        public static string NewId(string prefix)
        {
            JsonObject seq = Obj("sequences");
            long next = ((long?)seq[prefix] ?? 1000) + 1;
            seq[prefix] = next;
            return prefix + next;
        }
    }

    /// <summary>Small helpers for JSON nodes and times.</summary>
    public static class J
    {
        public static string S(JsonNode n, string key, string dflt = "")
        {
            JsonNode v = n == null ? null : n[key];
            if (v == null) return dflt;
            return v.GetValueKind() == JsonValueKind.String ? (string)v : v.ToJsonString();
        }

        /// <summary>A node's text (a string's value, else its JSON).</summary>
        public static string T(JsonNode n)
        {
            return n == null ? "" : n.GetValueKind() == JsonValueKind.String ? (string)n : n.ToJsonString();
        }

        public static long L(JsonNode n, string key, long dflt = 0)
        {
            JsonNode v = n == null ? null : n[key];
            if (v == null) return dflt;
            JsonValue jv = v as JsonValue;
            if (jv == null) return dflt;
            long l; int i; double d; string str;
            if (jv.TryGetValue(out l)) return l;
            if (jv.TryGetValue(out i)) return i;
            if (jv.TryGetValue(out d)) return (long)d;
            if (jv.TryGetValue(out str)) return long.TryParse(str, out l) ? l : double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : dflt;
            return double.TryParse(jv.ToJsonString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : dflt;
        }

        public static int I(JsonNode n, string key, int dflt = 0)
        {
            return (int)L(n, key, dflt);
        }

        public static bool B(JsonNode n, string key)
        {
            JsonNode v = n == null ? null : n[key];
            if (v == null) return false;
            if (v.GetValueKind() == JsonValueKind.True) return true;
            if (v.GetValueKind() == JsonValueKind.String) return (string)v == "true" || (string)v == "1";
            return false;
        }

        public static JsonNode Clone(JsonNode n)
        {
            return n == null ? null : JsonNode.Parse(n.ToJsonString());
        }

        public static JsonArray ToArray(IEnumerable<JsonNode> items)
        {
            JsonArray a = new JsonArray();
            foreach (JsonNode n in items) a.Add(n);
            return a;
        }

        public static long NowMs()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public static long ToMs(DateTime local)
        {
            return new DateTimeOffset(local).ToUnixTimeMilliseconds();
        }

        public static DateTime FromMs(long ms)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(ms).LocalDateTime;
        }

        /// <summary>A timestamp that may be in seconds (10 digits) or milliseconds, as milliseconds.</summary>
        public static long AsMs(long t)
        {
            return t > 0 && t < 100000000000L ? t * 1000 : t;
        }
    }
}
