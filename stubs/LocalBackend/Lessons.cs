// Lessons: timetables, teachers' free periods, booking and cancelling (which change the timetable and the
// student's lesson balance), and the classroom entry check/token that the classroom core then joins with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using static LocalBackend.HttpServer;

namespace LocalBackend
{
    public static class Lessons
    {
        public static void Register()
        {
            Map("GET", "/v2/lessons/timetable", Auth.Session, Timetable);
            Map("GET", "/v3/lessons/timetable", Auth.Session, Timetable);
            Map("GET", "/v1/teachers/{id}/timetable", Auth.Session, r =>
            {
                JsonObject t = Store.User(r.P[0]);
                if (t == null) return Err(1006, "no such teacher");
                long start = r.AL("startTime"), end = r.AL("endTime");
                lock (Store.Lock)
                {
                    return Ok(J.ToArray(Store.Lessons.Where(l => J.S(l, "teacherId") == J.S(t, "id") && InRange(l, start, end))
                        .OrderBy(l => J.L(l, "startTime")).Select(l => (JsonNode)new JsonObject
                        {
                            ["key"] = J.S(l, "key"), ["lessonType"] = J.I(l, "lessonType", 2), ["studentId"] = J.S(l, "studentId"),
                            ["startTime"] = J.L(l, "startTime"), ["endTime"] = J.L(l, "endTime"),
                        })));
                }
            });
            Map("GET", "/v1/teachers/{id}/free-period/exact", Auth.Session, r =>
            {
                JsonObject t = Store.User(r.P[0]);
                return t == null ? Err(1006, "no such teacher") : Ok(FreePeriods(t, DateTime.Today, 14));
            });
            Map("GET", "/v1/teachers/{id}/available-periods", Auth.Session, r =>
            {
                JsonObject st = Api.StudentOf(r.S);
                JsonArray bal = st["periods"] as JsonArray ?? new JsonArray();
                return Ok(J.ToArray(bal.OfType<JsonObject>().Where(p => J.S(p, "teacherId", r.P[0]) == r.P[0])
                    .Select(p => (JsonNode)new JsonObject { ["type"] = J.S(p, "type"), ["class_length"] = J.I(p, "class_length", 45), ["count"] = J.I(p, "count") })));
            });
            Map("POST", "/v1/formal-lessons", Auth.Session, Book);
            Map("DELETE", "/v1/formal-lessons", Auth.Session, Cancel);
            Map("GET", "/v1/appointments/info", Auth.Session, r =>
            {
                string owner = Api.LessonOwner(r.S);
                long now = J.NowMs();
                return Ok(new JsonObject { ["isReserved"] = Store.Lessons.Any(l => J.S(l, "studentId") == owner && J.L(l, "startTime") > now) });
            });
            Map("POST", "/v1/appointments/light-weight", Auth.Session, r =>
            {
                JsonObject a = J.Clone(r.Json).AsObject();
                a["studentId"] = Api.LessonOwner(r.S);
                a["time"] = J.NowMs();
                lock (Store.Lock) Store.Arr("appointmentRequests").Add(a);
                Store.Save();
                return Ok(new JsonObject());
            });
            Map("POST", "/v1/classroom/check", Auth.Session, r =>
            {
                JsonObject l = FindLesson(r);
                if (l == null) return Err(1006, "NOT_FOUND: no such lesson");
                JsonObject ecr = Api.Config("appointmentLesson")["ecrConfig"] as JsonObject;
                long now = J.NowMs();
                long from = J.L(l, "startTime") - J.L(ecr, "before", 30) * 60000, to = J.L(l, "endTime") + J.L(ecr, "after", 30) * 60000;
                if (now < from || now > to) return Err(1003, "NO_RIGHTS: the classroom opens " + J.L(ecr, "before", 30) + " minutes before the lesson");
                return Ok(new JsonObject());
            });
            Map("GET", "/v1/classroom/token", Auth.Session, r =>
            {
                JsonObject l = FindLesson(r);
                if (l == null) return Err(1006, "NOT_FOUND: no such lesson");
                JsonObject t = Store.UserById(J.S(l, "teacherId"));
                return Ok(new JsonObject
                {
                    ["token"] = LessonToken(l), ["lessonName"] = J.S(l, "lessonName", J.S(t, "subjectText") + "课"),
                    ["lessonSubject"] = J.I(t, "subject"), ["teacherFamilyName"] = J.S(t, "familyName"),
                });
            });
            Map("DELETE", "/v1/classroom", Auth.Session, r =>
            {
                JsonObject l = LessonOfToken(r.Q["token"]);
                if (l == null) return Err(1006, "NOT_FOUND: no such classroom");
                lock (Store.Lock) l["closedTime"] = J.NowMs();
                Store.Save();
                return Ok(new JsonObject());
            });
        }

        private static bool InRange(JsonObject l, long start, long end)
        {
            long s = J.L(l, "startTime");
            return (start <= 0 || J.L(l, "endTime") >= start) && (end <= 0 || s <= end);
        }

        /// <summary>A lesson as TimeTableMeta: the other side's fields (a teacher sees the student, a student the teacher).</summary>
        public static JsonObject Meta(JsonObject l, bool forTeacher)
        {
            JsonObject t = Store.UserById(J.S(l, "teacherId")), st = Store.UserById(J.S(l, "studentId"));
            JsonObject m = new JsonObject
            {
                ["id"] = J.S(l, "id"), ["key"] = J.S(l, "key"), ["lessonType"] = J.I(l, "lessonType", 2),
                ["startTime"] = J.L(l, "startTime"), ["endTime"] = J.L(l, "endTime"),
                ["followers"] = J.Clone(st?["follower"]) is JsonObject f ? new JsonArray(f) : new JsonArray(),
                ["courseware"] = J.S(l, "courseware"), ["coursewareName"] = J.S(l, "coursewareName"),
                ["amount"] = J.I(l, "amount", 1), ["classLength"] = ClassLength(l),
            };
            if (forTeacher)
            {
                m["studentId"] = J.S(st, "id"); m["studentUsername"] = J.S(st, "username"); m["studentName"] = J.S(st, "name"); m["avatar"] = J.S(st, "avatar");
            }
            else
            {
                m["teacherId"] = J.S(t, "id"); m["staffId"] = J.S(l, "staffId"); m["teacherAvatar"] = J.S(t, "avatar"); m["teacherUsername"] = J.S(t, "username");
                m["teacherFamilyName"] = J.S(t, "familyName"); m["teacherOnlineStatus"] = Core.TeacherOnlineStatus(t);
            }
            return m;
        }

        /// <summary>The lesson's length from its start and end, as the number of 45-minute periods it spans ({scp45: n}),
        /// or of 40-minute ones where it is a whole number of those only.</summary>
        private static JsonObject ClassLength(JsonObject l)
        {
            long minutes = (J.L(l, "endTime") - J.L(l, "startTime")) / 60000;
            if (minutes > 0 && minutes % 45 != 0 && minutes % 40 == 0) return new JsonObject { ["scp40"] = minutes / 40 };
            return new JsonObject { ["scp45"] = Math.Max(1, (minutes + 22) / 45) };
        }

        private static object Timetable(Req r)
        {
            long start = r.AL("startTime"), end = r.AL("endTime");
            string owner = Api.LessonOwner(r.S);
            bool teacher = Api.IsTeacher(r.S);
            lock (Store.Lock)
            {
                return Ok(J.ToArray(Store.Lessons.Where(l => J.S(l, teacher ? "teacherId" : "studentId") == owner && InRange(l, start, end))
                    .OrderBy(l => J.L(l, "startTime")).Select(l => (JsonNode)Meta(l, teacher))));
            }
        }

        /// <summary>The teacher's weekly free periods ("freePeriods": [{weekday 1..7, from "HH:mm", to "HH:mm"}]) laid on the next days, by "yyyy_MM_dd".</summary>
        private static JsonObject FreePeriods(JsonObject t, DateTime from, int days)
        {
            JsonObject res = new JsonObject();
            JsonArray weekly = t["freePeriods"] as JsonArray ?? new JsonArray();
            for (int d = 0; d < days; d++)
            {
                DateTime day = from.AddDays(d);
                int weekday = day.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)day.DayOfWeek;
                JsonArray list = new JsonArray();
                foreach (JsonObject p in weekly.OfType<JsonObject>().Where(p => J.I(p, "weekday") == weekday))
                {
                    list.Add(new JsonObject
                    {
                        ["key"] = J.S(t, "id") + "_" + day.ToString("yyyyMMdd") + "_" + J.S(p, "from"), ["dayOfWeek"] = weekday.ToString(),
                        ["startOfDay"] = J.ToMs(day), ["startOfDayText"] = day.ToString("yyyy-MM-dd"),
                        ["startOffsetMilliseconds"] = (long)Clock(J.S(p, "from")).TotalMilliseconds,
                        ["endOffsetMilliseconds"] = (long)Clock(J.S(p, "to")).TotalMilliseconds,
                    });
                }
                if (list.Count > 0) res[day.ToString("yyyy_MM_dd")] = list;
            }
            return res;
        }

        private static TimeSpan Clock(string hhmm)
        {
            if (hhmm == "24:00") return TimeSpan.FromHours(24);
            return TimeSpan.ParseExact(hhmm, @"hh\:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>The slot lies in free time that runs on without a gap (a day's period ending at 24:00 goes on into the next
        /// day's period from 00:00, as the client joins them).</summary>
        private static bool InFreePeriod(JsonObject t, long start, long end)
        {
            DateTime s = J.FromMs(start);
            JsonObject periods = FreePeriods(t, s.Date, 2);
            long reach = start;
            foreach (JsonObject p in periods.Select(kv => kv.Value).OfType<JsonArray>().SelectMany(a => a.OfType<JsonObject>())
                .OrderBy(p => J.L(p, "startOfDay") + J.L(p, "startOffsetMilliseconds")))
                if (J.L(p, "startOfDay") + J.L(p, "startOffsetMilliseconds") <= reach && J.L(p, "startOfDay") + J.L(p, "endOffsetMilliseconds") > reach)
                    reach = J.L(p, "startOfDay") + J.L(p, "endOffsetMilliseconds");
            return reach >= end;
        }

        private static bool Overlaps(JsonObject l, long start, long end)
        {
            return J.L(l, "startTime") < end && J.L(l, "endTime") > start;
        }

        /// <summary>Books lessons {teacherId, classes:[{begin (ms), period (lessons in a row)}]}: each slot must lie in the teacher's
        /// free time, clash with no lesson of the teacher or the student, start after the booking lead time, and the student's
        /// balance with the teacher must cover it. All or nothing.</summary>
        private static object Book(Req r)
        {
            if (Api.IsTeacher(r.S)) return Err(1003, "NO_RIGHTS: only students book lessons");
            JsonObject st = Api.StudentOf(r.S);
            JsonObject t = Store.User(r.A("teacherId"));
            if (t == null || J.S(t, "role") != "teacher") return Err(1001, "PARAM_ERR: no such teacher");
            JsonArray classes = r.Json["classes"] as JsonArray;
            if (classes == null || classes.Count == 0) return Err(1001, "PARAM_ERR: no classes");
            long lead = J.L(Api.Config("appointmentLesson")["alConfig"], "after", 60) * 60000;
            lock (Store.Lock)
            {
                JsonObject balance = (st["periods"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                    .FirstOrDefault(p => J.S(p, "teacherId", J.S(t, "id")) == J.S(t, "id") && J.I(p, "count") > 0);
                int minutes = J.I(balance, "class_length", 45);
                int needed = classes.Sum(c => Math.Max(1, J.I(c, "period", 1)));
                if (balance == null || J.I(balance, "count") < needed) return Err(3409, "剩余课时不足（剩" + J.I(balance, "count") + "节）");
                List<JsonObject> created = new List<JsonObject>();
                foreach (JsonNode c in classes)
                {
                    long begin = J.AsMs(J.L(c, "begin"));
                    long end = begin + Math.Max(1, J.I(c, "period", 1)) * minutes * 60000L;
                    if (begin < J.NowMs() + lead) return Err(3411, "需提前" + lead / 60000 + "分钟约课");
                    if (!InFreePeriod(t, begin, end)) return Err(3408, "老师空闲时间不够");
                    if (Store.Lessons.Concat(created).Any(l => J.S(l, "teacherId") == J.S(t, "id") && Overlaps(l, begin, end)))
                        return Err(3406, "当前教师课时冲突");
                    if (Store.Lessons.Concat(created).Any(l => J.S(l, "studentId") == J.S(st, "id") && Overlaps(l, begin, end)))
                        return Err(3407, "当前学生课时冲突");
                    string id = Store.NewId("L");
                    created.Add(new JsonObject
                    {
                        ["id"] = id, ["key"] = "k" + id, ["teacherId"] = J.S(t, "id"), ["studentId"] = J.S(st, "id"),
                        ["lessonType"] = J.I(balance, "lessonType", 2), ["startTime"] = begin, ["endTime"] = end,
                        ["amount"] = Math.Max(1, J.I(c, "period", 1)), ["bookedBy"] = r.S.Username, ["bookedTime"] = J.NowMs(),
                    });
                }
                foreach (JsonObject l in created) Store.Arr("lessons").Add(l);
                balance["count"] = J.I(balance, "count") - needed;
                Store.Save();
                return Ok(J.ToArray(created.Select(l => (JsonNode)new JsonObject { ["key"] = J.S(l, "key"), ["startTime"] = J.L(l, "startTime"), ["endTime"] = J.L(l, "endTime") })));
            }
        }

        /// <summary>Cancels a booked lesson (?teacherId=&key=) of the student, up to clConfig.after minutes before it starts, and gives the lessons back.</summary>
        private static object Cancel(Req r)
        {
            string owner = Api.LessonOwner(r.S);
            string key = r.Q["key"] ?? "", teacherId = r.Q["teacherId"] ?? "";
            lock (Store.Lock)
            {
                JsonObject l = Store.Lessons.FirstOrDefault(x => J.S(x, "key") == key && (teacherId.Length == 0 || J.S(x, "teacherId") == teacherId)
                    && (J.S(x, "studentId") == owner || J.S(x, "teacherId") == owner));
                if (l == null) return Err(1006, "NOT_FOUND: no such lesson");
                long limit = J.L(Api.Config("appointmentLesson")["clConfig"], "after", 120) * 60000;
                if (J.L(l, "startTime") - J.NowMs() < limit) return Err(3416, "距离课程上课时间已经很近了，无法请假");
                Store.Arr("lessons").Remove(l);
                JsonObject st = Store.UserById(J.S(l, "studentId"));
                JsonObject balance = (st?["periods"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                    .FirstOrDefault(p => J.S(p, "teacherId", J.S(l, "teacherId")) == J.S(l, "teacherId"));
                if (balance != null) balance["count"] = J.I(balance, "count") + J.I(l, "amount", 1);
                Store.Save();
                return Ok(new JsonObject());
            }
        }

        /// <summary>The lesson given by the other side (studentId, or teacherId/staffId) and its startTime, of the session's user.</summary>
        private static JsonObject FindLesson(Req r)
        {
            string owner = Api.LessonOwner(r.S);
            long start = r.AL("startTime");
            string peer = r.Q["studentId"] ?? r.Q["teacherId"] ?? r.Q["staffId"] ?? "";
            lock (Store.Lock)
            {
                return Store.Lessons.FirstOrDefault(l => (J.S(l, "teacherId") == owner || J.S(l, "studentId") == owner)
                    && (peer.Length == 0 || J.S(l, "studentId") == peer || J.S(l, "teacherId") == peer || J.S(l, "staffId") == peer)
                    && Math.Abs(J.L(l, "startTime") - start) < 1000);
            }
        }

        /// <summary>The lesson's classroom token (one per lesson, made on first use), which the core's /room/join takes.</summary>
        public static string LessonToken(JsonObject l)
        {
            lock (Store.Lock)
            {
                if (string.IsNullOrEmpty(J.S(l, "lessonToken")))
                {
                    l["lessonToken"] = "LT" + Api.Random(12);
                    // past the last one given and every session id the store holds (the seed's playbacks)
                    long last = Store.Arr("playbacks").Concat(Store.Arr("lessons")).Select(n => J.L(n, "sessionId"))
                        .Append(J.L(Store.Obj("sequences"), "session", 5000)).Max();
                    l["sessionId"] = (int)(last + 1);
                    Store.Obj("sequences")["session"] = J.I(l, "sessionId");
                    Store.Save();
                }
                return J.S(l, "lessonToken");
            }
        }

        public static JsonObject LessonOfToken(string token)
        {
            if (string.IsNullOrEmpty(token)) return null;
            lock (Store.Lock) return Store.Lessons.FirstOrDefault(l => J.S(l, "lessonToken") == token);
        }
    }
}
