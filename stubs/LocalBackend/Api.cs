// The teacher and student services (TeacherFlatApi/FudaoBeApi, TalveLix TeacherApi/StudentApi), the captcha,
// the update service and the log upload. The same path answers for the logged-in user's role (a teacher's
// timetable lists students, a student's lists teachers). Field names are those of the client's DTO classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using static LocalBackend.HttpServer;

namespace LocalBackend
{
    public static class Api
    {
        private static readonly Dictionary<string, int> loginFailures = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private const int FailuresBeforeCaptcha = 3;

        public static string Random(int bytes = 16)
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
        }

        public static bool IsTeacher(Session s) { return s != null && s.Role == "teacher"; }

        /// <summary>The student whose data a student or parent session sees.</summary>
        public static JsonObject StudentOf(Session s)
        {
            JsonObject u = s.User;
            if (s.Role == "parent") return Store.UserById(J.S(u, "childId")) ?? u;
            return u;
        }

        /// <summary>The user id whose lessons the session sees (teacher: own; student: own; parent: the child's).</summary>
        public static string LessonOwner(Session s) { return IsTeacher(s) ? s.UserId : J.S(StudentOf(s), "id"); }

        public static string TeacherDisplayName(JsonObject t) { return J.S(t, "familyName") + "老师"; }

        public static string DisplayName(JsonObject u)
        {
            return J.S(u, "role") == "teacher" ? TeacherDisplayName(u) : J.S(u, "name", J.S(u, "username"));
        }

        public static JsonObject Config(string name)
        {
            return Store.Obj("config")[name] as JsonObject ?? new JsonObject();
        }

        public static JsonNode ReadOnly(string key, JsonNode empty)
        {
            lock (Store.Lock) return J.Clone(Store.Obj("readonly")[key]) ?? empty;
        }

        public static void Register()
        {
            // ---- login, user centre
            Map("POST", "/v2/users/sessions", Auth.None, Login);
            Map("DELETE", "/v2/users/sessions", Auth.Session, r => { Logout(r.S); return Ok(new JsonObject()); });
            Map("GET", "/v1/user-center/basic-info", Auth.Session, r => Ok(BasicInfo(r.S)));
            Map("PUT", "/v1/user-center/online-status", Auth.Session, r =>
            {
                int status = r.AI("onlineStatus", 2);
                lock (Store.Lock) r.S.User["onlineStatus"] = status;
                Store.Save();
                return Ok(new JsonObject { ["onlineStatus"] = status });
            });
            Map("POST", "/v1/user-center/hi", Auth.Session, r =>
            {
                lock (Store.Lock) { r.S.User["lastAppVersion"] = r.A("appVersion"); r.S.User["lastHi"] = J.NowMs(); }
                return Ok(new JsonObject());
            });
            Map("GET", "/v1/user-center/follower-info", Auth.Session, r => Ok(J.Clone(StudentOf(r.S)["follower"]) ?? new JsonObject()));
            Map("PUT", "/v1/user-center/notify", Auth.Session, r =>
            {
                lock (Store.Lock) r.S.User["notifyRead"] = J.NowMs();
                return Ok(new JsonObject());
            });
            Map("GET", "/v1/user-center/today-credit-info", Auth.Session, r =>
            {
                var today = TodayTasks(r.S);
                var ops = (r.Q["operation"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => { int n; int.TryParse(o, out n); return n; })
                    .DefaultIfEmpty().Where(o => o != 0).ToList();
                if (ops.Count == 0) ops = today.Select(t => J.I(t, "operation")).Distinct().ToList();
                return Ok(J.ToArray(ops.Select(op => (JsonNode)new JsonObject
                {
                    ["taskId"] = "task" + op, ["operation"] = op, ["desc"] = J.S(Config("taskRewards")[op.ToString()], "desc"),
                    ["count"] = today.Count(t => J.I(t, "operation") == op), ["creditSum"] = today.Where(t => J.I(t, "operation") == op).Sum(t => J.I(t, "rewardNum")),
                })));
            });
            Map("POST", "/v1/user-center/learning-info", Auth.Session, r =>
            {
                JsonObject info = J.Clone(r.Json).AsObject();
                info["id"] = Store.NewId("learn");
                info["user"] = r.S.Username;
                info["time"] = J.NowMs();
                lock (Store.Lock) Store.Arr("learningInfo").Add(info);
                Store.Save();
                return Ok(new JsonObject { ["id"] = J.S(info, "id") });
            });
            Map("POST", "/v1/users/close-window", Auth.Session, r => Ok(new JsonObject()));
            Map("POST", "/v1/users/message-token", Auth.Session, r => Ok(new JsonObject { ["code"] = 0, ["msg"] = "", ["data"] = new JsonObject { ["token"] = r.S.Token } }));

            // ---- configuration
            Map("GET", "/v1/config/client", Auth.Session, r => Ok(new JsonObject
            {
                ["msgServer"] = new JsonArray(new JsonObject { ["ip"] = r.R.Url.Host, ["port"] = Program.GatePort }),
                ["netStateLevel"] = J.Clone(Config("netStateLevel")),
                ["audioEchoServer"] = new JsonObject { ["ip"] = r.R.Url.Host, ["port"] = Program.UdpPort },
            }));
            Map("GET", "/v1/config/gates", Auth.Session, r => Ok(new JsonArray(new JsonObject
            {
                ["gateId"] = "local",
                ["address"] = r.R.Url.Host + ":" + Program.GatePort,
                ["audioAddr"] = r.R.Url.Host + ":" + Program.UdpPort,
            })));
            Map("GET", "/v1/config/appointment-lesson", Auth.Session, r => Ok(J.Clone(Config("appointmentLesson"))));
            Map("GET", "/v1/config/configurations", Auth.Session, r => Ok(J.Clone(Config("configurations")[r.Q["key"] ?? ""]) ?? new JsonObject { ["status"] = false }));
            Map("GET", "/v1/config/class-rules", Auth.Session, r => Ok(J.Clone(Config("classRules"))));

            // ---- people
            Map("GET", "/v1/students/{id}/basic-info", Auth.Session, r =>
            {
                JsonObject u = Store.User(r.P[0]);
                if (u == null) return Err(1006, "no such student");
                return Ok(new JsonObject
                {
                    ["id"] = J.S(u, "id"), ["name"] = J.S(u, "name"), ["avatar"] = J.S(u, "avatar"), ["schoolName"] = J.S(u, "schoolName"),
                    ["grade"] = J.S(u, "grade"), ["paymentPhase"] = J.I(u, "paymentPhase"), ["managerType"] = J.I(u["follower"], "type"),
                    ["managerName"] = J.S(u["follower"], "name"), ["managerPhone"] = J.S(u["follower"], "phone"),
                });
            });
            Map("POST", "/v1/students/username-conversion", Auth.Session, r => UserInfo(r.A("username")));
            Map("GET", "/v1/students/{username}/user-info", Auth.Session, r => UserInfo(r.P[0]));
            Map("GET", "/v1/teachers/{username}/user-info", Auth.Session, r => UserInfo(r.P[0]));
            Map("GET", "/v1/teachers/filtered-list", Auth.Session, TeacherList);
            Map("GET", "/v1/teachers/searched-list", Auth.Session, TeacherList);
            Map("GET", "/v1/teachers/relationship/list", Auth.Session, r =>
            {
                JsonObject st = StudentOf(r.S);
                IEnumerable<string> ids = (st["teachers"] as JsonArray ?? new JsonArray()).Select(J.T)
                    .Concat(Store.Lessons.Where(l => J.S(l, "studentId") == J.S(st, "id")).Select(l => J.S(l, "teacherId"))).Distinct();
                return Ok(J.ToArray(ids.Select(Store.UserById).Where(t => t != null).Select(t => (JsonNode)new JsonObject
                {
                    ["id"] = J.S(t, "id"), ["username"] = J.S(t, "username"), ["familyName"] = J.S(t, "familyName"), ["subject"] = J.I(t, "subject"),
                })));
            });

            // ---- timetable and booking
            Lessons.Register();

            // ---- chat records (the messages themselves go over the gate)
            Map("GET", "/v1/messages/contacts-rpc", Auth.Session, Contacts);
            Map("GET", "/v1/messages/records-rpc/{username}", Auth.Session, Records);

            // ---- playbacks
            Map("GET", "/v2/playbacks/list", Auth.Session, PlaybackList);
            Map("GET", "/v2/playbacks/stat", Auth.Session, PlaybackStat);
            Map("POST", "/v1/playbacks/fetch-playbacks-info", Auth.Session, r =>
            {
                JsonArray ids = r.Json["sessionIds"] as JsonArray ?? new JsonArray();
                JsonArray res = new JsonArray();
                foreach (string id in ids.Select(J.T))
                {
                    JsonObject pb = Playback(id);
                    bool has = pb != null && !string.IsNullOrEmpty(J.S(pb, "url"));
                    // A video stored on this host ("/ks3/..." in the seed): its full URL and the stored file's size.
                    string url = J.S(pb, "url");
                    bool local = url.StartsWith("/");
                    res.Add(new JsonObject
                    {
                        ["expire"] = J.NowMs() + 3600000, ["sessionId"] = id,
                        ["status"] = pb == null ? 0 : has ? 4 : 5, ["videoSize"] = local ? Files.StoredSize(url) : J.L(pb, "videoSize"),
                        ["videoUrl"] = local ? r.Base + url : url, ["webUrl"] = J.S(pb, "webUrl"),
                    });
                }
                return Ok(res);
            });
            Map("POST", "/v1/playbacks/{id}/judgement", Auth.Session, r => PlaybackNote(r, IsTeacher(r.S) ? "teacherJudgement" : "studentJudgement"));
            Map("GET", "/v1/playbacks/{id}/judgement-already", Auth.Session, r =>
            {
                JsonObject pb = Playback(r.P[0]);
                bool done = pb != null && pb[IsTeacher(r.S) ? "teacherJudgement" : "studentJudgement"] != null;
                return Ok(new JsonObject { ["isJudged"] = done, ["judged"] = done, ["status"] = done });
            });
            Map("GET", "/v1/playbacks/{id}/recent-judgement", Auth.Session, r =>
            {
                JsonObject pb = Playback(r.P[0]);
                JsonNode note = pb == null ? null : pb[IsTeacher(r.S) ? "teacherJudgement" : "studentJudgement"];
                // RecentJudgement's shape.
                return Ok(note == null ? new JsonObject() : new JsonObject { ["judgementScore"] = J.I(note, "score"), ["judgementComment"] = J.S(note, "comment") });
            });
            foreach (string kind in new[] { "error-report", "feedback", "coursewares", "praise", "reward", "payoff" })
            {
                string k = kind;
                Map("POST", "/v1/playbacks/{id}/" + k, Auth.Session, r => PlaybackNote(r, k));
            }
            Map("POST", "/v1/playbacks/{id}/used-picture", Auth.Session, r =>
            {
                PlaybackNote(r, "usedPictures");
                JsonObject pic = J.Clone(r.Json).AsObject();
                // InfoModePicture's shape: the clients keep its id as the picture id of the later picture-info PATCH.
                pic["id"] = Store.NewId("pic");
                return Ok(pic);
            });
            Map("PATCH", "/v1/session-resource/{picId}/picture-info", Auth.Session, r =>
            {
                lock (Store.Lock)
                {
                    // A PATCH changes only the fields it sends: the teacher's time range and score come in separate requests.
                    JsonObject info = Store.Obj("pictureInfo")[r.P[0]] as JsonObject;
                    if (info == null) Store.Obj("pictureInfo")[r.P[0]] = info = new JsonObject();
                    foreach (var kv in J.Clone(r.Json).AsObject().ToList()) info[kv.Key] = J.Clone(kv.Value);
                }
                Store.Save();
                JsonObject res = J.Clone(r.Json).AsObject();
                res["picId"] = r.P[0];
                return Ok(res);
            });

            // ---- account, tasks, misc read-only data
            Map("GET", "/v1/payments/study-beans/records", Auth.Session, r => Records(r, "studyBeans"));
            Map("GET", "/v1/payments/credits/records", Auth.Session, r => Records(r, "credits"));
            Map("GET", "/v1/payments/fees/records", Auth.Session, r => Records(r, "fees"));
            Map("GET", "/v2/payments/periods/records", Auth.Session, r => Records(r, "periodRecords"));
            Map("GET", "/v1/payments/assets-brief", Auth.Session, r => { lock (Store.Lock) return Ok(AssetsBrief(StudentOf(r.S))); });
            // Tasks: each operation code earns the credits config.taskRewards gives it, once per session and code.
            Map("POST", "/v1/tasks/task-operation", Auth.Session, r =>
            {
                int op = r.AI("code");
                if (op == 0) return Err(1001, "PARAM_ERR: code");
                JsonObject st = StudentOf(r.S);
                string sessionId = r.A("sessionId");
                lock (Store.Lock)
                {
                    JsonArray log = st["taskLog"] as JsonArray;
                    if (log == null) { log = new JsonArray(); st["taskLog"] = log; }
                    if (sessionId.Length > 0 && log.Any(t => J.I(t, "operation") == op && J.S(t, "sessionId") == sessionId))
                        return Ok(new JsonArray());
                    JsonObject reward = Config("taskRewards")[op.ToString()] as JsonObject;
                    JsonObject entry = new JsonObject
                    {
                        ["taskId"] = "task" + op, ["operation"] = op, ["stageName"] = J.S(reward, "desc"), ["rewardNum"] = J.I(reward, "credits", 1),
                        ["sessionId"] = sessionId, ["time"] = J.NowMs(),
                    };
                    log.Add(entry);
                    JsonObject assets = st["assets"] as JsonObject;
                    if (assets == null) { assets = new JsonObject(); st["assets"] = assets; }
                    assets["credits"] = J.I(assets, "credits") + J.I(entry, "rewardNum");
                    Store.Save();
                    return Ok(new JsonArray(new JsonObject { ["taskId"] = J.S(entry, "taskId"), ["operation"] = op, ["stageName"] = J.S(entry, "stageName"), ["rewardNum"] = J.I(entry, "rewardNum") }));
                }
            });
            Map("POST", "/v1/tasks/class-task-operation", Auth.Session, r =>
            {
                string owner = LessonOwner(r.S);
                DateTime today = DateTime.Today;
                return Ok(new JsonObject
                {
                    ["dailyCredits"] = TodayTasks(r.S).Sum(t => J.I(t, "rewardNum")),
                    ["dailyPeriods"] = Store.Lessons.Count(l => J.S(l, "studentId") == owner && J.FromMs(J.L(l, "startTime")).Date == today),
                });
            });
            Map("GET", "/v1/formal-lessons/teacher/video-auth", Auth.Session, r => Ok(new JsonObject { ["isOpenVideo"] = J.B(r.S.User, "videoOpen") }));
            Map("GET", "/v1/lessons/students/video-auth", Auth.Session, r =>
            {
                JsonObject t = Store.User(r.Q["teacherId"]);
                return Ok(new JsonObject { ["isOpenVideo"] = J.B(t, "videoOpen") });
            });
            Map("GET", "/v1/lessons/historical-lessons", Auth.Session, r =>
            {
                string me = LessonOwner(r.S);
                long now = J.NowMs();
                var past = Store.Lessons.Where(l => (J.S(l, "teacherId") == me || J.S(l, "studentId") == me) && J.L(l, "endTime") < now)
                    .OrderByDescending(l => J.L(l, "startTime")).Select(l => (JsonNode)Lessons.Meta(l, IsTeacher(r.S))).ToList();
                return Ok(new JsonObject { ["total"] = past.Count, ["lessons"] = J.ToArray(past) });
            });
            Map("GET", "/v1/authentication/random-testing-questions", Auth.Session, r =>
            {
                // The questions' and their analyses' pictures, stored as a path on this host ("/ks3/..."), as full URLs.
                JsonNode set = ReadOnly("testingQuestions", new JsonObject());
                foreach (JsonObject q in (set["questions"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                    foreach (string k in new[] { "url", "analysis" })
                        if (J.S(q, k).StartsWith("/")) q[k] = r.Base + J.S(q, k);
                return Ok(set);
            });
            Map("POST", "/v1/authentication/testing-questions-status", Auth.Session, r =>
            {
                // Each answer sheet {accuracy, answers} is kept with its time, as one of the user's test records;
                // a sheet whose accuracy (right / total) reaches the client's pass mark 0.8 (已过关) passes the test.
                JsonObject sheet = J.Clone(r.Json).AsObject();
                sheet["time"] = J.NowMs();
                lock (Store.Lock)
                {
                    if (!(r.S.User["testingRecords"] is JsonArray records)) r.S.User["testingRecords"] = records = new JsonArray();
                    records.Add(sheet);
                    if ((double?)sheet["accuracy"] >= 0.8) (r.S.User["sectionStatus"] ??= new JsonObject())["examStatus"] = true;
                }
                Store.Save();
                return Ok(new JsonObject());
            });
            Map("GET", "/v1/authentication/testing-records", Auth.Session, r => Ok(new JsonObject { ["records"] = J.Clone(r.S.User["testingRecords"]) ?? new JsonArray() }));
            Map("GET", "/v1/authentication/section-status", Auth.Session, r => Ok(J.Clone(r.S.User["sectionStatus"]) ?? new JsonObject()));
            Map("GET", "/v1/courses/id", Auth.Session, r => Ok(new JsonObject { ["courseId"] = "c-" + r.S.UserId + "-" + r.Q["studentId"] }));
            Map("GET", "/v1/courses/{id}/knowledge-progresses/list", Auth.Session, r => Ok(J.Clone(Store.Obj("knowledge")[r.P[0]]) ?? new JsonArray()));
            Map("GET", "/v1/courses/{id}/knowledge-progresses/{key}", Auth.Session, r =>
            {
                JsonArray list = Store.Obj("knowledge")[r.P[0]] as JsonArray;
                JsonNode item = list == null ? null : list.FirstOrDefault(n => J.S(n, "key") == r.P[1]);
                return item == null ? Err(1006, "not found") : Ok(J.Clone(item));
            });
            Map("POST", "/v1/courses/{id}/knowledge-progress", Auth.Session, r =>
            {
                string key;
                lock (Store.Lock)
                {
                    JsonArray list = Store.Obj("knowledge")[r.P[0]] as JsonArray;
                    if (list == null) { list = new JsonArray(); Store.Obj("knowledge")[r.P[0]] = list; }
                    JsonNode item = J.Clone(r.Json);
                    item["key"] = key = "kp" + Guid.NewGuid().ToString("N");
                    list.Add(item);
                }
                Store.Save();
                return Ok(new JsonObject { ["key"] = key });
            });
            Map("DELETE", "/v1/courses/{id}/knowledge-progresses/{key}", Auth.Session, r =>
            {
                lock (Store.Lock)
                {
                    JsonArray list = Store.Obj("knowledge")[r.P[0]] as JsonArray;
                    JsonNode item = list == null ? null : list.FirstOrDefault(n => J.S(n, "key") == r.P[1]);
                    if (item == null) return Err(1006, "not found");
                    list.Remove(item);
                }
                Store.Save();
                return Ok(new JsonObject());
            });
            // The client's edit of a point's progress in a lesson carries no body; the point stays as it is.
            Map("PUT", "/v1/courses/{id}/lessons/{lesson}/knowledge-progresses/{key}", Auth.Session, r =>
            {
                JsonArray list = Store.Obj("knowledge")[r.P[0]] as JsonArray;
                return list != null && list.Any(n => J.S(n, "key") == r.P[2]) ? Ok(new JsonObject()) : Err(1006, "not found");
            });
            Map("GET", "/v1/students/{id}/free-periods", Auth.Session, r => Ok(J.Clone(Store.User(r.P[0])?["freePeriodBalance"]) ?? new JsonObject()));
            Map("POST", "/v1/students/{id}/free-periods", Auth.Session, r => Ok(J.Clone(Store.User(r.P[0])?["freePeriodBalance"]) ?? new JsonObject()));

            // ---- the web pages the login form opens (register, forgot password): {this}/web
            Map("GET", "/web/account/{page}", Auth.None, r => new Raw(200, "text/html;charset=UTF-8", System.Text.Encoding.UTF8.GetBytes(
                "<html><body><h3>" + (r.P[0] == "register" ? "注册" : "找回密码") + "</h3><p>本地服务：账号由 seed.json 提供（userType=" +
                System.Net.WebUtility.HtmlEncode(r.Q["userType"] ?? "") + "）。</p></body></html>")));

            // ---- captcha
            Map("POST", "/v3/slider-captcha", Auth.None, r => Ok(Captcha.New(r.AI("expire", 600))));

            // ---- log upload (the login token in the Token / Authorization header)
            // (addresses: HFSFD_RT_LOG_URL = {this}/rt-log, HFSFD_RT_QOS_URL = {this}/qos, the event log service = {this}/log-serv)
            Map("POST", "/rt-log/upload", Auth.None, r => LogUpload(r, r.R.Headers["Token"]));
            Map("POST", "/rt-log/fetch_upload", Auth.None, r => LogUpload(r, r.R.Headers["Token"]));
            Map("POST", "/qos", Auth.None, r => LogUpload(r, r.R.Headers["Authorization"]));
            Map("POST", "/log-serv/permission", Auth.None, r =>
            {
                string device = r.A("deviceId");
                if (device.Length == 0) return Err(1001, "PARAM_ERR: deviceId");
                string key;
                lock (Store.Lock)
                {
                    key = J.S(Store.Obj("eventLogKeys"), device);
                    if (key.Length == 0) { key = Random(8); Store.Obj("eventLogKeys")[device] = key; }
                }
                return Ok(new JsonObject { ["permission"] = 1, ["uploadKey"] = key, ["degradationTime"] = 0 });
            });
            Map("POST", "/log-serv/action", Auth.None, r =>
            {
                string id = Store.NewId("ev");
                string dir = System.IO.Path.Combine(Store.FilesDir, "events");
                System.IO.Directory.CreateDirectory(dir);
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(dir, id + ".json"), r.Raw);
                return Ok(new JsonObject { ["submitStatus"] = 1, ["msgId"] = id });
            });

            // ---- update service (address: {this}/fd-update for the client's update check and the publish tool)
            Map("GET", "/fd-update/release/releasePackageInfo", Auth.None, Release);
            Map("POST", "/fd-update/login", Auth.None, r =>
            {
                JsonObject u = Store.UserByName(r.A("userName").Length > 0 ? r.A("userName") : r.A("username"));
                if (u == null || J.S(u, "password") != r.A("password") || !J.B(u, "publisher")) return Err(1005, "AUTH_FAIL");
                return Ok(new JsonObject { ["userName"] = J.S(u, "username") });
            });
            Map("POST", "/fd-update/package", Auth.Session, r => { lock (Store.Lock) Store.Arr("packages").Add(J.Clone(r.Json)); Store.Save(); return Ok(new JsonObject()); });
            Map("POST", "/fd-update/release", Auth.Session, r => { lock (Store.Lock) Store.Obj("versions")["release"] = J.Clone(r.Json); Store.Save(); return Ok(new JsonObject()); });

            // ---- notification centre (address {this}/message-center; Token header = login token)
            Map("GET", "/message-center/message/inbox", Auth.None, r =>
            {
                Session s = SessionOfToken(r.R.Headers["Token"] ?? r.R.Headers["Authorization"]) ?? r.S;
                if (s == null) return Err(1101, "INVALID_COOKIE");
                return Ok(new JsonObject { ["list"] = J.Clone(s.User["inbox"]) ?? new JsonArray() });
            });
            Map("GET", "/message-center/message/{id}", Auth.None, r =>
            {
                Session s = SessionOfToken(r.R.Headers["Token"] ?? r.R.Headers["Authorization"]) ?? r.S;
                if (s == null) return Err(1101, "INVALID_COOKIE");
                JsonNode m = (s.User["inbox"] as JsonArray ?? new JsonArray()).FirstOrDefault(n => J.S(n, "id") == r.P[0]);
                return m == null ? Err(1006, "not found") : Ok(J.Clone(m));
            });
        }

        // ================================================================ login

        private static object Login(Req r)
        {
            string username = r.A("username");
            string password = r.A("password");
            int userType = r.AI("userType");
            string role = userType == 1 ? "teacher" : userType == 2 ? "student" : userType == 3 ? "parent" : "";
            if (username.Length == 0 || password.Length == 0) return Err(1001, "PARAM_ERR: username and password are required");
            JsonObject u = Store.UserByName(username);
            if (u == null || J.S(u, "role") != role) return Err(1006, "NOT_FOUND: no " + role + " account " + username);
            int failures;
            lock (loginFailures) loginFailures.TryGetValue(username, out failures);
            if (failures >= FailuresBeforeCaptcha && !Captcha.Check(r.A("captchaId"), r.AI("reCaptcha")))
                return Err(role == "teacher" ? 1011 : 1010, "captcha required");
            if (J.S(u, "password") != password)
            {
                lock (loginFailures) loginFailures[username] = failures + 1;
                return Err(1007, "NOT_MATCH: wrong password");
            }
            lock (loginFailures) loginFailures.Remove(username);
            Session s = new Session { Sid = Random(), Token = Random(24), UserId = J.S(u, "id"), Username = J.S(u, "username"), Role = role };
            lock (SessionsBySid) { SessionsBySid[s.Sid] = s; SessionsByToken[s.Token] = s; }
            r.S = s;
            return Ok(new JsonObject
            {
                ["id"] = s.UserId, ["sid"] = s.Sid, ["username"] = s.Username,
                ["type"] = J.S(u, "type"), ["subject"] = J.S(u, "subject"), ["token"] = s.Token,
            });
        }

        public static void Logout(Session s)
        {
            lock (SessionsBySid) { SessionsBySid.Remove(s.Sid); SessionsByToken.Remove(s.Token); }
        }

        private static JsonObject BasicInfo(Session s)
        {
            JsonObject u = s.User;
            if (IsTeacher(s))
            {
                return new JsonObject
                {
                    ["id"] = J.S(u, "id"), ["name"] = J.S(u, "name"), ["avatar"] = J.S(u, "avatar"), ["familyName"] = J.S(u, "familyName"),
                    ["givenName"] = J.S(u, "givenName"), ["sex"] = J.I(u, "sex"), ["QQ"] = J.S(u, "QQ"), ["birthday"] = J.S(u, "birthday"), ["locale"] = J.S(u, "locale"),
                };
            }
            return new JsonObject
            {
                ["avatar"] = J.S(u, "avatar"), ["name"] = J.S(u, "name"), ["sex"] = J.I(u, "sex"), ["grade"] = J.I(StudentOf(s), "grade"),
                ["locale"] = J.S(u, "locale"), ["schoolName"] = J.S(StudentOf(s), "schoolName"), ["notify"] = J.Clone(u["notify"]) ?? new JsonArray(),
            };
        }

        private static object UserInfo(string username)
        {
            JsonObject u = Store.User(username);
            if (u == null) return Err(1006, "no such user " + username);
            return Ok(new JsonObject
            {
                ["username"] = J.S(u, "username"), ["id"] = J.S(u, "id"), ["avatar"] = J.S(u, "avatar"), ["realname"] = J.S(u, "name"),
                ["displayName"] = DisplayName(u), ["name"] = J.S(u, "name"), ["familyName"] = J.S(u, "familyName"),
            });
        }

        private static object TeacherList(Req r)
        {
            int subject = r.AI("subject", -1), grade = r.AI("grade", -1), start = r.AI("start"), limit = r.AI("limit", 20);
            string search = r.Q["search"] ?? "";
            JsonObject st = StudentOf(r.S);
            var teachers = Store.Users.Where(u => J.S(u, "role") == "teacher")
                .Where(u => subject <= 0 || J.I(u, "subject") == subject)
                .Where(u => grade <= 0 || (u["gradeLevels"] as JsonArray ?? new JsonArray()).Any(g => J.T(g) == grade.ToString()))
                .Where(u => search.Length == 0 || J.S(u, "familyName").Contains(search) || J.S(u, "name").Contains(search) || J.S(u, "username").Contains(search))
                .Where(u => r.Q["isTYTeacher"] != "true" || Store.Lessons.Any(l => J.S(l, "teacherId") == J.S(u, "id") && J.S(l, "studentId") == J.S(st, "id") && J.I(l, "lessonType") == 1))
                .ToList();
            return Ok(J.ToArray(teachers.Skip(start).Take(limit).Select(t => (JsonNode)new JsonObject
            {
                ["id"] = J.S(t, "id"), ["username"] = J.S(t, "username"), ["familyName"] = J.S(t, "familyName"), ["avatar"] = J.S(t, "avatar"),
                ["onlineStatus"] = Core.TeacherOnlineStatus(t), ["teachingAge"] = J.S(t, "teachingAge"),
                ["subjects"] = new JsonArray(J.S(t, "subject")), ["subjectTexts"] = new JsonArray(J.S(t, "subjectText")),
                ["grades"] = J.Clone(t["grades"]) ?? new JsonArray(), ["periodTexts"] = J.Clone(t["periodTexts"]) ?? new JsonArray(),
                ["levelText"] = J.S(t, "levelText"), ["locale"] = J.S(t, "locale"), ["judgementScore"] = J.L(t, "judgementScore", 5),
                ["boundRelationship"] = (st["teachers"] as JsonArray ?? new JsonArray()).Any(n => J.T(n) == J.S(t, "id")) ? 1 : 3,
                ["isTyTeacher"] = Store.Lessons.Any(l => J.S(l, "teacherId") == J.S(t, "id") && J.S(l, "studentId") == J.S(st, "id") && J.I(l, "lessonType") == 1),
            })));
        }

        private static List<JsonNode> TodayTasks(Session s)
        {
            DateTime today = DateTime.Today;
            lock (Store.Lock)
                return (StudentOf(s)["taskLog"] as JsonArray ?? new JsonArray()).Where(t => J.FromMs(J.L(t, "time")).Date == today).ToList();
        }

        // ================================================================ chat records

        public static JsonObject MsgJson(JsonObject m)
        {
            int type = J.I(m, "type", 1);
            return new JsonObject
            {
                ["msgId"] = J.S(m, "msgId"), ["sender"] = J.S(m, "sender"), ["receiver"] = J.S(m, "receiver"), ["content"] = J.S(m, "content"),
                ["msgType"] = type == 1 ? "text" : type == 2 ? "image" : type == 3 ? "doc" : "unknow",
                ["msgTime"] = J.L(m, "time").ToString(), ["isRead"] = J.B(m, "read") ? "true" : "false",
            };
        }

        /// <summary>Usernames the user has talked with or has lessons with.</summary>
        private static IEnumerable<string> Peers(Session s)
        {
            string me = s.Username;
            string owner = LessonOwner(s);
            var fromMessages = Store.Arr("messages").OfType<JsonObject>()
                .Where(m => J.S(m, "sender") == me || J.S(m, "receiver") == me)
                .Select(m => J.S(m, "sender") == me ? J.S(m, "receiver") : J.S(m, "sender"));
            var fromLessons = Store.Lessons.Where(l => J.S(l, "teacherId") == owner || J.S(l, "studentId") == owner)
                .Select(l => J.S(Store.UserById(J.S(l, "teacherId") == owner ? J.S(l, "studentId") : J.S(l, "teacherId")), "username"));
            return fromMessages.Concat(fromLessons).Where(n => n.Length > 0 && !string.Equals(n, me, StringComparison.OrdinalIgnoreCase)).Distinct(StringComparer.OrdinalIgnoreCase);
        }

        private static object Contacts(Req r)
        {
            int size = r.AI("size", 20);
            long startTime = J.AsMs(r.AL("startTime"));
            string me = r.S.Username;
            var list = new List<Tuple<long, JsonObject>>();
            lock (Store.Lock)
            {
                foreach (string peer in Peers(r.S))
                {
                    JsonObject u = Store.UserByName(peer);
                    if (u == null) continue;
                    JsonObject last = Store.Arr("messages").OfType<JsonObject>()
                        .Where(m => (J.S(m, "sender") == me && J.S(m, "receiver") == peer) || (J.S(m, "sender") == peer && J.S(m, "receiver") == me))
                        .OrderBy(m => J.L(m, "time")).LastOrDefault();
                    long t = last == null ? 0 : J.L(last, "time");
                    if (startTime > 0 && t >= startTime) continue;
                    JsonObject c = new JsonObject
                    {
                        ["id"] = J.S(u, "id"), ["avatar"] = J.S(u, "avatar"), ["username"] = J.S(u, "username"), ["realname"] = J.S(u, "name"),
                        ["displayName"] = DisplayName(u),
                        ["lastMsg"] = last != null ? MsgJson(last) : new JsonObject { ["msgId"] = "", ["sender"] = "", ["receiver"] = "", ["content"] = "", ["msgType"] = "unknow", ["msgTime"] = "" },
                    };
                    if (!IsTeacher(r.S)) { c["startTime"] = t; c["size"] = size; }
                    list.Add(Tuple.Create(t, c));
                }
            }
            // Newest conversation last: the message tab reverses the list to show the newest first.
            return Ok(J.ToArray(list.OrderByDescending(x => x.Item1).Take(size).Reverse().Select(x => (JsonNode)x.Item2)));
        }

        private static object Records(Req r)
        {
            string me = r.S.Username, peer = r.P[0];
            long startTime = J.AsMs(r.AL("startTime"));
            int limit = r.AI("limit", 30);
            bool prev = (r.Q["order"] ?? "prev") == "prev";
            lock (Store.Lock)
            {
                var all = Store.Arr("messages").OfType<JsonObject>()
                    .Where(m => (J.S(m, "sender") == me && J.S(m, "receiver") == peer) || (J.S(m, "sender") == peer && J.S(m, "receiver") == me));
                if (startTime > 0) all = prev ? all.Where(m => J.L(m, "time") < startTime) : all.Where(m => J.L(m, "time") > startTime);
                // Newest first; the client reverses the page into time order.
                return Ok(J.ToArray(all.OrderByDescending(m => J.L(m, "time")).Take(limit).Select(m => (JsonNode)MsgJson(m))));
            }
        }

        /// <summary>
        /// The account summary as PaymentsAssetsBrief reads it: fee (fen), study beans, credits, the lesson balance left
        /// (periods) and, per package level (a balance's "level", 1 basic by default), what is left and what booked
        /// lessons still to come hold.
        /// </summary>
        private static JsonObject AssetsBrief(JsonObject st)
        {
            JsonObject assets = st["assets"] as JsonObject ?? new JsonObject();
            List<JsonObject> balances = (st["periods"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
            long now = J.NowMs();
            JsonArray levels = new JsonArray();
            foreach (var g in balances.GroupBy(p => J.I(p, "level", 1)).OrderBy(g => g.Key))
            {
                HashSet<string> teachers = new HashSet<string>(g.Select(p => J.S(p, "teacherId")));
                int booked = Store.Lessons.Count(l => J.S(l, "studentId") == J.S(st, "id") && teachers.Contains(J.S(l, "teacherId")) && J.L(l, "startTime") > now);
                levels.Add(new JsonObject { ["level"] = g.Key, ["value"] = g.Sum(p => J.I(p, "count")), ["freezeValue"] = booked });
            }
            return new JsonObject
            {
                ["fee"] = J.I(assets, "fee"), ["studyBean"] = J.I(assets, "studyBeans"), ["credit"] = J.I(assets, "credits"),
                ["usedCredit"] = J.I(assets, "usedCredits"), ["expiredCredit"] = J.I(assets, "expiredCredits"),
                ["remainValue"] = balances.Sum(p => J.I(p, "count")), ["standardClassPackagePeriod"] = levels,
                ["otherRemainPeriod"] = 0, ["freezeOtherRemainPeriod"] = 0,
            };
        }

        // ================================================================ playbacks and records

        private static JsonObject Playback(string sessionId)
        {
            return Store.Arr("playbacks").OfType<JsonObject>().FirstOrDefault(p => J.S(p, "sessionId") == sessionId);
        }

        private static IEnumerable<JsonObject> MyPlaybacks(Session s)
        {
            string owner = LessonOwner(s);
            return Store.Arr("playbacks").OfType<JsonObject>().Where(p => J.S(p, "studentId") == owner || J.S(p, "teacherId") == owner);
        }

        private static JsonObject PlaybackJson(JsonObject p)
        {
            JsonObject t = Store.UserById(J.S(p, "teacherId")), st = Store.UserById(J.S(p, "studentId"));
            JsonObject res = new JsonObject();
            foreach (string f in new[] { "sessionId", "type", "studentId", "teacherId", "startTime", "endTime", "url", "imageUrl", "lessonId", "lessonName", "subjectText", "reportGenerated" })
                res[f] = J.S(p, f);
            // Not yet judged: score 0 (the client parses both scores as numbers).
            res["studentJudgementScore"] = J.S(p["studentJudgement"], "score", "0");
            res["studentJudgementComment"] = J.S(p["studentJudgement"], "comment");
            res["teacherJudgementScore"] = J.S(p["teacherJudgement"], "score", "0");
            res["teacherJudgementComment"] = J.S(p["teacherJudgement"], "comment");
            res["studentName"] = J.S(st, "name");
            res["teacherFamilyName"] = J.S(t, "familyName");
            res["teacherAvatar"] = J.S(t, "avatar");
            return res;
        }

        private static object PlaybackList(Req r)
        {
            string types = r.Q["types"] ?? "";
            int subject = r.AI("subject", 100), start = r.AI("start"), limit = r.AI("limit", 20);
            lock (Store.Lock)
            {
                var list = MyPlaybacks(r.S)
                    .Where(p => types.Length == 0 || types.Split(',').Contains(J.S(p, "type")))
                    .Where(p => subject == 100 || subject <= 0 || J.I(p, "subject") == subject)
                    .OrderByDescending(p => J.L(p, "startTime")).ToList();
                return Ok(new JsonObject
                {
                    ["total"] = list.Count.ToString(),
                    ["playbacks"] = J.ToArray(list.Skip(start).Take(limit).Select(p => (JsonNode)PlaybackJson(p))),
                });
            }
        }

        private static object PlaybackStat(Req r)
        {
            lock (Store.Lock)
            {
                var byType = MyPlaybacks(r.S).GroupBy(p => J.I(p, "type")).OrderBy(g => g.Key);
                return Ok(new JsonObject
                {
                    ["lessons"] = J.ToArray(byType.Select(g => (JsonNode)new JsonObject
                    {
                        ["type"] = g.Key,
                        ["subjects"] = J.ToArray(g.GroupBy(p => J.I(p, "subject")).Select(s => (JsonNode)new JsonObject { ["type"] = s.Key, ["count"] = s.Count() })),
                    })),
                });
            }
        }

        /// <summary>Keeps what was posted about a playback (judgement, feedback, error report, ...) on it.</summary>
        private static object PlaybackNote(Req r, string field)
        {
            lock (Store.Lock)
            {
                JsonObject pb = Playback(r.P[0]);
                if (pb == null)
                {
                    pb = new JsonObject { ["sessionId"] = r.P[0] };
                    // A lesson held here: its playback names the lesson's people, name, type, subject and times, which the lists select by.
                    JsonObject l = Store.Lessons.FirstOrDefault(x => J.S(x, "sessionId") == r.P[0]);
                    if (l != null)
                    {
                        JsonObject t = Store.UserById(J.S(l, "teacherId"));
                        foreach (string f in new[] { "teacherId", "studentId", "lessonName", "startTime", "endTime" }) pb[f] = J.Clone(l[f]);
                        pb["lessonId"] = J.S(l, "id"); pb["type"] = J.S(l, "lessonType"); pb["subject"] = J.I(t, "subject"); pb["subjectText"] = J.S(t, "subjectText");
                    }
                    Store.Arr("playbacks").Add(pb);
                }
                JsonNode note = J.Clone(r.Json);
                note["by"] = r.S.Username;
                note["time"] = J.NowMs();
                // A judgement is posted as {teacher|student}JudgementScore/Comment and kept as score/comment (the seed's form).
                if (field.EndsWith("Judgement"))
                {
                    note["score"] = J.S(note, field + "Score", J.S(note, "score"));
                    note["comment"] = J.S(note, field + "Comment", J.S(note, "comment"));
                }
                if (field.EndsWith("Judgement") || field == "payoff") pb[field] = note;
                else
                {
                    JsonArray a = pb[field] as JsonArray;
                    if (a == null) { a = new JsonArray(); pb[field] = a; }
                    a.Add(note);
                }
            }
            Store.Save();
            return Ok(new JsonObject());
        }

        private static object Records(Req r, string kind)
        {
            int start = r.AI("start"), limit = r.AI("limit", 20);
            JsonArray all = StudentOf(r.S)[kind] as JsonArray ?? new JsonArray();
            return Ok(new JsonObject
            {
                ["start"] = start, ["limit"] = limit, ["total"] = all.Count,
                ["records"] = J.ToArray(all.Skip(start).Take(limit).Select(J.Clone)),
            });
        }

        // ================================================================ logs, update

        private static object LogUpload(Req r, string token)
        {
            // Before a login the client sends its left-over logs with an empty token: kept under "_nologin".
            Session s = SessionOfToken(token);
            if (s == null && !string.IsNullOrEmpty(token)) return Err(1101, "INVALID_COOKIE: the login token has expired");
            string dir = System.IO.Path.Combine(Store.FilesDir, "logs", s != null ? s.Username : "_nologin");
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + r.Path.Replace('/', '_') + ".json"), r.Raw);
            return Ok(new JsonObject());
        }

        /// <summary>The client's version number: ((a*2^16 + b*2^8 + c) * 10 + d) for "a.b.c.d" (Utility.CalcuteVersionNumber).</summary>
        private static long VersionNumber(string v)
        {
            int[] p = new int[4];
            string[] parts = System.Text.RegularExpressions.Regex.Replace(v ?? "", "[a-zA-Z]", "").Split('.');
            for (int i = 0; i < 4 && i < parts.Length; i++) int.TryParse(parts[i], out p[i]);
            return ((long)p[0] * 65536 + p[1] * 256 + p[2]) * 10 + p[3];
        }

        /// <summary>The latest release, and whether the version the client sent must install it.</summary>
        private static object Release(Req r)
        {
            JsonObject rel = Store.Obj("versions")["release"] as JsonObject ?? new JsonObject();
            string latest = J.S(rel, "versionName", "0.0.0.0");
            string mine = r.Q["versionName"] ?? "";
            bool newer = VersionNumber(latest) > VersionNumber(mine);
            return Ok(new JsonObject
            {
                ["versionName"] = newer ? latest : mine, ["versionNum"] = VersionNumber(newer ? latest : mine).ToString(),
                ["zipPath"] = J.S(rel, "zipPath"), ["zipurl"] = newer ? J.S(rel, "zipurl") : "", ["exePath"] = J.S(rel, "exePath"), ["zipMD5"] = J.S(rel, "zipMD5"),
                ["isForce"] = newer && J.B(rel, "isForce"), ["isWindowPopup"] = newer && J.B(rel, "isWindowPopup"), ["Remark"] = newer ? J.S(rel, "Remark") : "",
                ["env"] = r.Q["env"] ?? "production", ["publishType"] = J.I(rel, "publishType"), ["updateType"] = J.I(rel, "updateType"),
                ["bInstall"] = newer, ["rollback"] = J.S(rel, "rollback", "0"),
            });
        }
    }
}
