// The classroom core's service (HfsfdRtcApi): presence (/user/online with the login token, heartbeat, RTM token,
// offline), rooms (join with the lesson token, RTC token, heartbeat with the other participants, leave, user info),
// online Q&A (check a teacher, create a Q&A lesson), class version dispatch, whiteboard sync (the board operations
// that went through the RTM relay on the room's channel), feedback, and the client version service.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using static LocalBackend.HttpServer;

namespace LocalBackend
{
    /// <summary>
    /// Serves the classroom routes that Register maps, sharing in-memory presence by username and
    /// rooms by session id, each under its own lock, while lesson, feedback and version changes go
    /// to Store under Store.Lock and are then saved. /user/online with a login token starts
    /// presence, and a teacher shows offline once the last heartbeat is over three minutes old.
    /// /room/join creates the room for the lesson's session id, which join-rtc, heartbeat,
    /// whiteboard sync and leave then find by the request's sessionId. Room heartbeats list the
    /// others seen within 60 seconds, and the last client to leave removes the room.
    /// </summary>
    public static class Core
    {
        private class Presence
        {
            public int Uid;
            public bool RtmOnline;
            public DateTime Seen = DateTime.Now;
        }

        private class Room
        {
            public int SessionId;
            public string LessonId;
            public DateTime Opened = DateTime.Now;
            public readonly Dictionary<string, JsonObject> Clients = new Dictionary<string, JsonObject>(StringComparer.OrdinalIgnoreCase);
            public readonly HashSet<string> RtcJoined = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }

        private static readonly Dictionary<string, Presence> presence = new Dictionary<string, Presence>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<int, Room> rooms = new Dictionary<int, Room>();
        public const string AppId = "local-rtc-app";

        /// <summary>The teacher's online status as the lists show it: 0 offline, 2 online, 3 in a lesson.</summary>
        public static int TeacherOnlineStatus(JsonObject t)
        {
            string name = J.S(t, "username");
            lock (presence)
            {
                Presence p;
                if (!presence.TryGetValue(name, out p) || (DateTime.Now - p.Seen).TotalMinutes > 3) return 0;
                if (rooms.Values.Any(r => r.Clients.ContainsKey(name))) return 3;
                return J.I(t, "onlineStatus", 2) == 0 ? 0 : 2;
            }
        }

        public static int UidOf(string username)
        {
            JsonObject u = Store.UserByName(username);
            int uid;
            return int.TryParse(new string(J.S(u, "id").Where(char.IsDigit).ToArray()), out uid) ? uid : Math.Abs(username.GetHashCode() % 100000);
        }

        private static JsonObject ClientInfo(Req r)
        {
            JsonObject h = r.CoreHeader ?? new JsonObject();
            return new JsonObject
            {
                ["role"] = J.I(h, "role"), ["device"] = J.I(h, "device"), ["model"] = J.S(h, "model"), ["appVersion"] = J.S(h, "appVersion"),
                ["systemVersion"] = J.S(h, "systemVersion"), ["hardwareID"] = J.S(h, "hardwareID"), ["network"] = J.S(h, "network"),
                ["appName"] = J.S(h, "appName"), ["extraInfo"] = J.S(h, "extraInfo"), ["username"] = r.S.Username,
            };
        }

        private static Room RoomOf(Req r, out JsonObject lesson)
        {
            lesson = null;
            int sid = r.AI("sessionId");
            lock (rooms)
            {
                Room room;
                if (!rooms.TryGetValue(sid, out room)) return null;
                lesson = Store.Lessons.FirstOrDefault(l => J.S(l, "id") == room.LessonId);
                return room;
            }
        }

        private static bool Member(Session s, JsonObject lesson)
        {
            return lesson != null && (J.S(lesson, "teacherId") == s.UserId || J.S(lesson, "studentId") == s.UserId
                || J.S(Store.UserById(J.S(lesson, "studentId")), "parentId") == s.UserId || J.S(s.User, "childId") == J.S(lesson, "studentId"));
        }

        public static void Register()
        {
            Map("POST", "/user/online", Auth.None, r =>
            {
                Session s = SessionOfToken(r.A("fudaotoken"));
                if (s == null) return Err(1101, "INVALID_COOKIE: unknown login token");
                lock (SessionsBySid) CoreOnline[s.Username] = s;
                lock (presence) presence[s.Username] = new Presence { Uid = UidOf(s.Username), RtmOnline = true };
                return Ok(new JsonObject { ["appId"] = AppId, ["uid"] = UidOf(s.Username) });
            });
            Map("POST", "/user/heartbeat", Auth.Core, r =>
            {
                lock (presence)
                {
                    Presence p;
                    if (!presence.TryGetValue(r.S.Username, out p)) presence[r.S.Username] = p = new Presence { Uid = UidOf(r.S.Username) };
                    p.Seen = DateTime.Now;
                    p.RtmOnline = r.AI("rtmState") == 1;
                }
                return Ok(new JsonObject());
            });
            Map("GET", "/user/rtm-token", Auth.Core, r => Ok(new JsonObject { ["rtmToken"] = Rtm.IssueToken(r.S.Username), ["rtcToken"] = "" }));
            Map("POST", "/user/offline", Auth.Core, r =>
            {
                lock (presence) presence.Remove(r.S.Username);
                lock (SessionsBySid) CoreOnline.Remove(r.S.Username);
                return Ok(new JsonObject());
            });

            Map("POST", "/room/join", Auth.Core, r =>
            {
                JsonObject l = Lessons.LessonOfToken(r.A("lessonToken"));
                if (l == null) return Err(1006, "NOT_FOUND: unknown lesson token");
                if (!Member(r.S, l)) return Err(1003, "NO_RIGHTS: not in this lesson");
                if (J.L(l, "closedTime") > 0) return Err(2003, "ROOM_CLOSED: the class is over");
                int sid = J.I(l, "sessionId");
                lock (rooms)
                {
                    Room room;
                    if (!rooms.TryGetValue(sid, out room)) rooms[sid] = room = new Room { SessionId = sid, LessonId = J.S(l, "id") };
                    room.Clients[r.S.Username] = ClientInfo(r);
                }
                JsonObject t = Store.UserById(J.S(l, "teacherId")), st = Store.UserById(J.S(l, "studentId"));
                bool observer = r.S.UserId != J.S(t, "id") && r.S.UserId != J.S(st, "id");
                JsonObject desk = Api.Config("desktop");
                return Ok(new JsonObject
                {
                    ["sessionId"] = sid, ["uid"] = UidOf(r.S.Username), ["rtcToken"] = Rtm.IssueToken(r.S.Username + "@" + sid),
                    ["desktop"] = new JsonObject { ["maxWidth"] = J.I(desk, "maxWidth", 1920), ["maxHeight"] = J.I(desk, "maxHeight", 1080), ["maxPage"] = J.I(desk, "maxPage", 50) },
                    ["lessonInfo"] = new JsonObject
                    {
                        ["lessonId"] = J.S(l, "id"), ["teacherUsername"] = J.S(t, "username"), ["studentUsername"] = J.S(st, "username"),
                        ["lessonType"] = J.I(l, "lessonType", 2), ["observerUserType"] = observer ? 3 : 0, ["observerUserName"] = observer ? r.S.Username : "",
                    },
                    ["startTime"] = J.L(l, "startTime"), ["lessonToken"] = J.S(l, "lessonToken"), ["businessMcStatus"] = 0,
                });
            });
            Map("POST", "/room/rtc-token", Auth.Core, r =>
            {
                JsonObject l = Lessons.LessonOfToken(r.A("lessonToken"));
                if (l == null || !Member(r.S, l) || J.I(l, "sessionId") != r.AI("sessionId")) return Err(1003, "NO_RIGHTS");
                return Ok(new JsonObject { ["rtmToken"] = "", ["rtcToken"] = Rtm.IssueToken(r.S.Username + "@" + r.AI("sessionId")) });
            });
            Map("POST", "/room/join-rtc", Auth.Core, r =>
            {
                JsonObject l;
                Room room = RoomOf(r, out l);
                if (room == null || !Member(r.S, l)) return Err(1006, "NOT_FOUND: not in this room");
                lock (rooms) room.RtcJoined.Add(r.S.Username);
                return Ok(new JsonObject());
            });
            Map("POST", "/room/heartbeat", Auth.Core, r =>
            {
                JsonObject l;
                Room room = RoomOf(r, out l);
                if (room == null || !Member(r.S, l)) return Err(1006, "NOT_FOUND: not in this room");
                if (J.L(l, "closedTime") > 0) return Err(2003, "ROOM_CLOSED: the class is over");
                lock (rooms)
                {
                    if (!room.Clients.ContainsKey(r.S.Username)) room.Clients[r.S.Username] = ClientInfo(r);
                    room.Clients[r.S.Username]["seen"] = J.NowMs();
                    List<JsonObject> others = room.Clients.Where(kv => !string.Equals(kv.Key, r.S.Username, StringComparison.OrdinalIgnoreCase)
                        && J.NowMs() - J.L(kv.Value, "seen", J.NowMs()) < 60000).Select(kv => kv.Value).ToList();
                    return Ok(new JsonObject
                    {
                        ["duration"] = (int)(DateTime.Now - room.Opened).TotalSeconds, ["businessMcStatus"] = 0,
                        ["clientInfo"] = Strip(room.Clients[r.S.Username]), ["otherClientInfo"] = others.Count > 0 ? Strip(others[0]) : NoClient(),
                        ["othersClientInfo"] = J.ToArray(others.Select(o => (JsonNode)Strip(o))),
                    });
                }
            });
            Map("POST", "/room/leave", Auth.Core, r =>
            {
                JsonObject l;
                Room room = RoomOf(r, out l);
                if (room == null) return Err(1006, "NOT_FOUND: not in this room");
                lock (rooms)
                {
                    room.Clients.Remove(r.S.Username);
                    room.RtcJoined.Remove(r.S.Username);
                    if (room.Clients.Count == 0) rooms.Remove(room.SessionId);
                }
                if (l != null)
                {
                    lock (Store.Lock)
                    {
                        l["lastLeave"] = new JsonObject { ["user"] = r.S.Username, ["reason"] = r.AI("reason"), ["time"] = J.NowMs() };
                        // A Q&A lesson ends when either side ends it (leave reason 1001, the user's own exit).
                        if (J.I(l, "lessonType") == 3 && r.AI("reason") == 1001) l["closedTime"] = J.NowMs();
                    }
                    Store.Save();
                }
                return Ok(new JsonObject());
            });
            Map("POST", "/room/user-info", Auth.Core, r =>
            {
                int uid = r.AI("rtc_uid");
                JsonObject l = Store.Lessons.FirstOrDefault(x => J.S(x, "id") == r.A("lesson_id") || J.I(x, "sessionId") == r.AI("session_id"));
                if (l == null) return Err(1006, "NOT_FOUND");
                JsonObject t = Store.UserById(J.S(l, "teacherId")), st = Store.UserById(J.S(l, "studentId"));
                string role = UidOf(J.S(t, "username")) == uid ? "teacher" : UidOf(J.S(st, "username")) == uid ? "student" : null;
                return role == null ? Err(1006, "NOT_FOUND: no such user in the lesson") : Ok(new JsonObject { ["role"] = role });
            });

            Map("POST", "/qa/check", Auth.Core, r =>
            {
                JsonObject t = Store.User(r.A("teacher"));
                if (t == null || J.S(t, "role") != "teacher") return Err(1006, "NOT_FOUND: no such teacher");
                // An offline teacher is the RTM invitation's to tell (peer offline); a teacher in a lesson clashes (3005).
                if (TeacherOnlineStatus(t) == 3) return Err(3005, "QA_SESSION_CONFLICT: the teacher is in a lesson");
                return Ok(new JsonObject());
            });
            Map("POST", "/qa/create-lesson", Auth.Core, r =>
            {
                if (!Api.IsTeacher(r.S)) return Err(1003, "NO_RIGHTS: only teachers create Q&A lessons");
                JsonObject st = Store.User(r.A("student"));
                if (st == null) return Err(1006, "NOT_FOUND: no such student");
                string id = Store.NewId("QA");
                long now = J.NowMs();
                JsonObject l = new JsonObject
                {
                    ["id"] = id, ["key"] = "k" + id, ["teacherId"] = r.S.UserId, ["studentId"] = J.S(st, "id"), ["lessonType"] = 3,
                    ["startTime"] = now, ["endTime"] = now + 30 * 60000L, ["lessonName"] = "答疑",
                };
                lock (Store.Lock) Store.Arr("lessons").Add(l);
                return Ok(new JsonObject { ["lessonToken"] = Lessons.LessonToken(l) });
            });
            Map("POST", "/version/dispatch", Auth.Core, r => Ok(new JsonObject { ["version"] = J.I(Api.Config("classVersion"), "dispatch", 2) }));
            Map("POST", "/version/v2/dispatch", Auth.Core, r => Ok(new JsonObject { ["version"] = J.I(Api.Config("classVersion"), "dispatchV2", 1) }));

            Map("POST", "/whiteboard/sync", Auth.Core, r =>
            {
                JsonObject l;
                Room room = RoomOf(r, out l);
                if (room == null || !Member(r.S, l)) return Err(1006, "NOT_FOUND: not in this room");
                int after = r.AI("opsId"), limit = Math.Max(1, r.AI("limit", 100));
                List<Rtm.Op> ops = Rtm.BoardOps(room.SessionId.ToString());
                int from = after == 0 ? 0 : ops.FindIndex(o => o.Id == after) + 1;
                var page = ops.Skip(from).Take(limit).ToList();
                int remain = Math.Max(0, ops.Count - from - page.Count);
                return Ok(new JsonObject { ["last"] = remain == 0, ["remainCount"] = remain, ["ops"] = J.ToArray(page.Select(o => (JsonNode)o.Text)) });
            });
            Map("POST", "/whiteboard/front-cover", Auth.Core, r => RoomNote(r, "frontCover"));
            Map("POST", "/whiteboard/channel", Auth.Core, r => RoomNote(r, "boardChannel"));
            Map("POST", "/feedback", Auth.Core, r =>
            {
                JsonObject f = J.Clone(r.Json).AsObject();
                f["user"] = r.S.Username;
                f["time"] = J.NowMs();
                lock (Store.Lock) Store.Arr("feedback").Add(f);
                Store.Save();
                return Ok(new JsonObject());
            });

            // The client version service: asks nothing of the caller but its header's appVersion.
            Map("GET", "/v1/client/version", Auth.None, r =>
            {
                JsonObject v = Store.Obj("versions")["client"] as JsonObject ?? new JsonObject();
                string mine = J.S(r.CoreHeader, "appVersion");
                bool ignored = r.CoreHeader != null && J.S(Store.Obj("versions")["ignored"], J.S(r.CoreHeader, "hardwareID")) == J.S(v, "appVersion");
                bool newer = mine.Length > 0 && Compare(J.S(v, "appVersion"), mine) > 0 && !ignored;
                return Ok(new JsonObject
                {
                    ["version"] = J.I(v, "version", 1), ["upgrade"] = newer ? 1 : 0, ["ignore"] = J.I(v, "ignore"),
                    ["downloadUrl"] = newer ? J.S(v, "downloadUrl") : "", ["appVersion"] = J.S(v, "appVersion"), ["upgradeDesc"] = newer ? J.S(v, "upgradeDesc") : "",
                });
            });
            Map("POST", "/v1/client/version/ignore", Auth.None, r =>
            {
                JsonObject v = Store.Obj("versions")["client"] as JsonObject ?? new JsonObject();
                if (J.I(v, "ignore") != 0) return Err(1003, "NO_RIGHTS: this upgrade cannot be ignored");
                lock (Store.Lock) Store.Obj("versions")["ignored"] = new JsonObject { [J.S(r.CoreHeader, "hardwareID", "unknown")] = J.S(v, "appVersion") };
                Store.Save();
                return Ok(new JsonObject());
            });
        }

        /// <summary>The other side's client info while nobody else is in the room: the same fields, empty (the client
        /// reads them every heartbeat).</summary>
        private static JsonObject NoClient()
        {
            return new JsonObject
            {
                ["role"] = 0, ["device"] = 0, ["model"] = "", ["appVersion"] = "", ["systemVersion"] = "", ["hardwareID"] = "",
                ["network"] = "", ["appName"] = "", ["extraInfo"] = "", ["username"] = "",
            };
        }

        private static JsonObject Strip(JsonObject c)
        {
            JsonObject o = J.Clone(c).AsObject();
            o.Remove("seen");
            return o;
        }

        private static object RoomNote(Req r, string field)
        {
            JsonObject l;
            RoomOf(r, out l);
            // The teacher's board upload comes as the session closes, possibly after the last one left the room:
            // the lesson is found by its session then.
            int sid = r.AI("sessionId");
            if (l == null) lock (Store.Lock) l = Store.Lessons.FirstOrDefault(x => J.I(x, "sessionId") == sid && sid != 0);
            if (l == null || !Member(r.S, l)) return Err(1006, "NOT_FOUND: not in this room");
            lock (Store.Lock) l[field] = r.A("url");
            Store.Save();
            return Ok(new JsonObject());
        }

        private static int Compare(string a, string b)
        {
            int[] pa = (a ?? "").Split('.').Select(x => { int n; int.TryParse(x, out n); return n; }).ToArray();
            int[] pb = (b ?? "").Split('.').Select(x => { int n; int.TryParse(x, out n); return n; }).ToArray();
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                int x = i < pa.Length ? pa[i] : 0, y = i < pb.Length ? pb[i] : 0;
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }
    }
}
