// The RTM relay that stubs/rtmDll speaks (POST {RtmRelayUrl}rtm/<path>, JSON in and out, code 0 = ok): login with
// the RTM token the core service issued (/user/rtm-token), long-poll for events, peer invitations, channels with
// members and messages. Whiteboard operations sent on a room's channel (packets with port/group/type 2/2/200) are
// kept per channel for the core's /whiteboard/sync.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using static LocalBackend.HttpServer;

namespace LocalBackend
{
    public static class Rtm
    {
        public class Op { public int Id; public string Text; }

        private class RtmSession
        {
            public string Id;
            public string User;
            public int EndCode; // 0 while alive; 8 when a newer login replaced it, 102 when logged out
            public readonly Queue<JsonObject> Events = new Queue<JsonObject>();
            public readonly HashSet<string> Channels = new HashSet<string>();
            public DateTime LastPoll = DateTime.Now;
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<string, RtmSession> sessions = new Dictionary<string, RtmSession>();
        private static readonly Dictionary<string, RtmSession> byUser = new Dictionary<string, RtmSession>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, HashSet<string>> channels = new Dictionary<string, HashSet<string>>();
        private static readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private static readonly Dictionary<string, List<Op>> boardOps = new Dictionary<string, List<Op>>();

        /// <summary>A token for user (an RTM login name, or "user@session" for RTC), checked at RTM login.</summary>
        public static string IssueToken(string user)
        {
            string t = "rt" + Api.Random(12);
            lock (sync) tokens[t] = user;
            return t;
        }

        public static List<Op> BoardOps(string channel)
        {
            lock (sync)
            {
                List<Op> ops;
                return boardOps.TryGetValue(channel, out ops) ? ops.ToList() : new List<Op>();
            }
        }

        private static void Push(RtmSession s, JsonObject ev)
        {
            s.Events.Enqueue(ev);
            Monitor.PulseAll(sync);
        }

        private static RtmSession Live(Req r, out JsonObject error)
        {
            error = null;
            RtmSession s;
            lock (sync)
            {
                if (!sessions.TryGetValue(r.A("session"), out s)) { error = new JsonObject { ["code"] = 102 }; return null; }
                if (s.EndCode != 0) { error = new JsonObject { ["code"] = s.EndCode }; return null; }
            }
            return s;
        }

        private static void Leave(RtmSession s, string ch)
        {
            HashSet<string> members;
            if (!channels.TryGetValue(ch, out members) || !members.Remove(s.User)) return;
            s.Channels.Remove(ch);
            foreach (string m in members)
            {
                RtmSession o;
                if (!byUser.TryGetValue(m, out o)) continue;
                Push(o, new JsonObject { ["type"] = "member_left", ["from"] = s.User, ["channelId"] = ch });
                Push(o, new JsonObject { ["type"] = "member_count", ["channelId"] = ch, ["count"] = members.Count });
            }
            if (members.Count == 0) channels.Remove(ch);
        }

        private static void End(RtmSession s, int code)
        {
            s.EndCode = code;
            foreach (string ch in s.Channels.ToList()) Leave(s, ch);
            RtmSession cur;
            if (byUser.TryGetValue(s.User, out cur) && cur == s) byUser.Remove(s.User);
            Monitor.PulseAll(sync);
        }

        public static void Register()
        {
            Map("POST", "/rtm/login", Auth.None, r =>
            {
                string user = r.A("userId"), token = r.A("token");
                lock (sync)
                {
                    string owner;
                    bool ok = tokens.TryGetValue(token, out owner) && string.Equals(owner, user, StringComparison.OrdinalIgnoreCase);
                    if (!ok) { Session s = SessionOfToken(token); ok = s != null && string.Equals(s.Username, user, StringComparison.OrdinalIgnoreCase); }
                    if (user.Length == 0) return new JsonObject { ["code"] = 3 };
                    if (!ok) return new JsonObject { ["code"] = 5 };
                    RtmSession old;
                    if (byUser.TryGetValue(user, out old)) End(old, 8);
                    RtmSession ns = new RtmSession { Id = "rs" + Api.Random(12), User = user };
                    sessions[ns.Id] = ns;
                    byUser[user] = ns;
                    return new JsonObject { ["code"] = 0, ["session"] = ns.Id };
                }
            });
            Map("POST", "/rtm/logout", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                lock (sync) End(s, 102);
                return new JsonObject { ["code"] = 0 };
            });
            Map("POST", "/rtm/poll", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                int timeout = Math.Min(Math.Max(r.AI("timeoutMs", 20000), 0), 60000);
                DateTime until = DateTime.Now.AddMilliseconds(timeout);
                lock (sync)
                {
                    s.LastPoll = DateTime.Now;
                    while (s.Events.Count == 0 && s.EndCode == 0)
                    {
                        int left = (int)(until - DateTime.Now).TotalMilliseconds;
                        if (left <= 0) break;
                        Monitor.Wait(sync, left);
                    }
                    if (s.EndCode != 0 && s.Events.Count == 0) return new JsonObject { ["code"] = s.EndCode };
                    JsonArray events = new JsonArray();
                    while (s.Events.Count > 0) events.Add(s.Events.Dequeue());
                    return new JsonObject { ["code"] = 0, ["events"] = events };
                }
            });
            Map("POST", "/rtm/peer", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                string kind = r.A("kind");
                if (kind != "invitation" && kind != "invitation_cancel" && kind != "invitation_accept" && kind != "invitation_refuse")
                    return new JsonObject { ["code"] = 3 };
                lock (sync)
                {
                    RtmSession to;
                    if (!byUser.TryGetValue(r.A("to"), out to) || to.EndCode != 0) return new JsonObject { ["code"] = 1 };
                    Push(to, new JsonObject { ["type"] = kind, ["from"] = s.User, ["channelId"] = r.A("channelId"), ["content"] = r.A("content") });
                }
                return new JsonObject { ["code"] = 0 };
            });
            Map("POST", "/rtm/channel/join", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                string ch = r.A("channelId");
                if (ch.Length == 0) return new JsonObject { ["code"] = 3 };
                lock (sync)
                {
                    HashSet<string> members;
                    if (!channels.TryGetValue(ch, out members)) channels[ch] = members = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    bool added = members.Add(s.User);
                    s.Channels.Add(ch);
                    foreach (string m in members)
                    {
                        RtmSession o;
                        if (!byUser.TryGetValue(m, out o)) continue;
                        if (added && o != s) Push(o, new JsonObject { ["type"] = "member_joined", ["from"] = s.User, ["channelId"] = ch });
                        Push(o, new JsonObject { ["type"] = "member_count", ["channelId"] = ch, ["count"] = members.Count });
                    }
                    return new JsonObject { ["code"] = 0, ["members"] = J.ToArray(members.Select(m => (JsonNode)m)) };
                }
            });
            Map("POST", "/rtm/channel/leave", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                lock (sync) Leave(s, r.A("channelId"));
                return new JsonObject { ["code"] = 0 };
            });
            Map("POST", "/rtm/channel/members", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                lock (sync)
                {
                    HashSet<string> members;
                    channels.TryGetValue(r.A("channelId"), out members);
                    return new JsonObject { ["code"] = 0, ["members"] = J.ToArray((members ?? new HashSet<string>()).Select(m => (JsonNode)m)) };
                }
            });
            Map("POST", "/rtm/channel/send", Auth.None, r =>
            {
                JsonObject err;
                RtmSession s = Live(r, out err);
                if (s == null) return err;
                string ch = r.A("channelId"), text = r.A("text");
                lock (sync)
                {
                    HashSet<string> members;
                    if (!channels.TryGetValue(ch, out members) || !members.Contains(s.User)) return new JsonObject { ["code"] = 5 };
                    RecordBoardOp(ch, text);
                    foreach (string m in members)
                    {
                        RtmSession o;
                        if (string.Equals(m, s.User, StringComparison.OrdinalIgnoreCase) || !byUser.TryGetValue(m, out o)) continue;
                        Push(o, new JsonObject { ["type"] = "channel_message", ["from"] = s.User, ["channelId"] = ch, ["text"] = text });
                    }
                }
                return new JsonObject { ["code"] = 0 };
            });
            // Sessions that stopped polling for two minutes are ended (their channels left).
            new Timer(_ =>
            {
                lock (sync)
                {
                    foreach (RtmSession s in sessions.Values.Where(x => x.EndCode == 0 && (DateTime.Now - x.LastPoll).TotalMinutes > 2).ToList()) End(s, 102);
                }
            }, null, 30000, 30000);
        }

        /// <summary>Keeps a whiteboard operation: base64 of a protobuf Packet {1 port, 2 group, 3 type, 4 id, 5 body} with 2/2/200.</summary>
        private static void RecordBoardOp(string ch, string text)
        {
            byte[] bytes;
            try { bytes = Convert.FromBase64String(text); } catch (FormatException) { return; }
            Dictionary<int, List<object>> f = Proto.Parse(bytes);
            if (f == null || Proto.Long(f, 1) != 2 || Proto.Long(f, 2) != 2 || Proto.Long(f, 3) != 200) return;
            List<Op> ops;
            if (!boardOps.TryGetValue(ch, out ops)) boardOps[ch] = ops = new List<Op>();
            ops.Add(new Op { Id = (int)Proto.Long(f, 4), Text = text });
        }
    }
}
