// The chat gate (TCP): frames of an 8-byte header [service 1][group 1][type 2, big-endian][body length 4, big-endian]
// and a protobuf body. Service 4 (gate): Auth{1 token} -> AuthAck, Heartbeat -> HeartbeatAck, Logout; a second login of
// the same account elsewhere gets the older connection a KickoutNoti. Service 3 (IM): Auth{1 version, 2 token,
// 3 deviceInfo, 4 userInfo} -> AuthAck{1 result} and then the messages kept while the user was offline (a MsgList per sender);
// MsgItem{1 sender, 2 receiver, 3 content, 4 type, 5 serverTimestamp, 6 serverMsgID, 7 clientMsgID, 8 isRead} is stored,
// answered with MsgResp{1 res, 2 serverMsgID, 3 clientMsgID, 4 serverTimestamp} and passed to the receiver's
// connections; MsgDelivered/MsgRead{1 serverMsgIDs} mark the records and are answered (MsgRead also reaches the sender).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace LocalBackend
{
    public static class Gate
    {
        private const byte ServiceIm = 3, ServiceGate = 4;
        private const int GateAuth = 101, GateAuthAck = 102, GateHeartbeat = 104, GateKickout = 107, GateHeartbeatAck = 108, GateLogout = 109;
        private const int ImMsg = 1, ImMsgResp = 2, ImDelivered = 3, ImDeliveredResp = 4, ImRead = 5, ImReadResp = 6, ImMsgList = 7;
        private const int ImAuthAck = 101, ImAuth = 102, ImCancelAuthAck = 103, ImPurge = 104, ImCancelAuth = 105;

        private class Conn
        {
            public TcpClient Client;
            public NetworkStream Stream;
            public Session Session;
            public bool ImAuthed;
            public string Peer;
            public readonly object WriteLock = new object();
        }

        private static readonly List<Conn> conns = new List<Conn>();

        public static void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = listener.AcceptTcpClient(); } catch (Exception) { return; }
                    Conn conn = new Conn { Client = c, Stream = c.GetStream(), Peer = c.Client.RemoteEndPoint.ToString() };
                    lock (conns) conns.Add(conn);
                    new Thread(() => Serve(conn)) { IsBackground = true, Name = "gate " + conn.Peer }.Start();
                }
            }) { IsBackground = true, Name = "gate-accept" }.Start();
            // The gate's own heartbeat (type 104, both directions): the client's receive thread drops a link that
            // stays silent for 7 s once it is past its first few frames, and the client itself beats only every 10 s.
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(5000);
                    List<Conn> authed;
                    lock (conns) authed = conns.Where(x => x.Session != null).ToList();
                    foreach (Conn c in authed) Send(c, ServiceGate, 1, GateHeartbeat, new byte[0]);
                }
            }) { IsBackground = true, Name = "gate-heartbeat" }.Start();
        }

        private static bool ReadFully(Stream s, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = s.Read(buf, got, buf.Length - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        private static void Serve(Conn c)
        {
            Program.Log("gate: connected {0}", c.Peer);
            try
            {
                byte[] head = new byte[8];
                while (ReadFully(c.Stream, head))
                {
                    int type = head[2] << 8 | head[3];
                    int len = head[4] << 24 | head[5] << 16 | head[6] << 8 | head[7];
                    if (len < 0 || len > 4 * 1024 * 1024) break;
                    byte[] body = new byte[len];
                    if (!ReadFully(c.Stream, body)) break;
                    if (!Handle(c, head[0], head[1], type, body)) break;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
            }
            Close(c);
            Program.Log("gate: closed {0}{1}", c.Peer, c.Session != null ? " [" + c.Session.Username + "]" : "");
        }

        private static void Close(Conn c)
        {
            lock (conns) conns.Remove(c);
            try { c.Client.Close(); } catch (Exception) { }
        }

        private static void Send(Conn c, byte service, byte group, int type, byte[] body)
        {
            byte[] frame = new byte[8 + body.Length];
            frame[0] = service; frame[1] = group; frame[2] = (byte)(type >> 8); frame[3] = (byte)type;
            frame[4] = (byte)(body.Length >> 24); frame[5] = (byte)(body.Length >> 16); frame[6] = (byte)(body.Length >> 8); frame[7] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 8, body.Length);
            try
            {
                lock (c.WriteLock) c.Stream.Write(frame, 0, frame.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
        }

        private static List<Conn> ImConnsOf(string username)
        {
            lock (conns) return conns.Where(x => x.ImAuthed && x.Session != null && string.Equals(x.Session.Username, username, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private static bool Handle(Conn c, byte service, byte group, int type, byte[] body)
        {
            Dictionary<int, List<object>> f = Proto.Parse(body);
            if (f == null) { Program.Log("gate: bad body from {0}", c.Peer); return true; }
            if (service == ServiceGate)
            {
                switch (type)
                {
                    case GateAuth:
                        {
                            Session s = HttpServer.SessionOfToken(Proto.Str(f, 1));
                            if (s == null) { Program.Log("gate: auth with an unknown token from {0}, closing", c.Peer); return false; }
                            c.Session = s;
                            List<Conn> older;
                            lock (conns) older = conns.Where(x => x != c && x.Session != null && x.Session.UserId == s.UserId).ToList();
                            foreach (Conn o in older)
                            {
                                if (o.Session.Token != s.Token)
                                {
                                    // The account logged in on another client: the older one is told, then dropped.
                                    Send(o, ServiceIm, 1, ImPurge, new Proto.W().Varint(1, 1).ToArray());
                                    Send(o, ServiceGate, 1, GateKickout, new byte[0]);
                                    Program.Log("gate: kicked out an older connection of {0}", s.Username);
                                }
                                ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(500); Close(o); });
                            }
                            Send(c, ServiceGate, 1, GateAuthAck, new byte[0]);
                            Program.Log("gate: auth ok {0} [{1}]", c.Peer, s.Username);
                            return true;
                        }
                    case GateHeartbeat:
                        Send(c, ServiceGate, 1, GateHeartbeatAck, new byte[0]);
                        return true;
                    case GateLogout:
                        return false;
                    default:
                        return true;
                }
            }
            if (service != ServiceIm) return true;
            if (c.Session == null) { Program.Log("gate: IM frame before gate auth from {0}, closing", c.Peer); return false; }
            switch (type)
            {
                case ImAuth:
                    {
                        Session s = HttpServer.SessionOfToken(Proto.Str(f, 2));
                        if (s == null || s.UserId != c.Session.UserId)
                        {
                            Send(c, ServiceIm, 1, ImAuthAck, new Proto.W().Varint(1, 2).Str(2, "invalid token").ToArray());
                            return true;
                        }
                        c.ImAuthed = true;
                        Send(c, ServiceIm, 1, ImAuthAck, new byte[0]);
                        SendPending(c);
                        return true;
                    }
                case ImCancelAuth:
                    c.ImAuthed = false;
                    Send(c, ServiceIm, 1, ImCancelAuthAck, new byte[0]);
                    return true;
            }
            if (!c.ImAuthed) { Program.Log("gate: IM message before IM auth from {0}", c.Peer); return true; }
            switch (type)
            {
                case ImMsg: OnMessage(c, f); break;
                case ImDelivered:
                    {
                        List<string> ids = Mark(c, Proto.Strs(f, 1), "delivered", true);
                        Proto.W w = new Proto.W().Msg(1, new Proto.W().Varint(1, 1));
                        foreach (string id in ids) w.Str(2, id);
                        Send(c, ServiceIm, 2, ImDeliveredResp, w.ToArray());
                        break;
                    }
                case ImRead:
                    {
                        List<string> ids = Mark(c, Proto.Strs(f, 1), "read", true);
                        Proto.W w = new Proto.W().Msg(1, new Proto.W().Varint(1, 1));
                        foreach (string id in ids) w.Str(2, id);
                        Send(c, ServiceIm, 2, ImReadResp, w.ToArray());
                        // The senders see that their messages were read.
                        List<JsonObject> read;
                        lock (Store.Lock) read = Store.Arr("messages").OfType<JsonObject>().Where(m => ids.Contains(J.S(m, "msgId"))).ToList();
                        foreach (var bySender in read.GroupBy(m => J.S(m, "sender")))
                        {
                            Proto.W n = new Proto.W();
                            foreach (JsonObject m in bySender) n.Str(1, J.S(m, "msgId"));
                            n.Varint(2, J.NowMs() / 1000).Str(3, bySender.Key).Str(4, c.Session.Username);
                            List<Conn> senders = ImConnsOf(bySender.Key);
                            foreach (Conn o in senders) Send(o, ServiceIm, 2, ImRead, n.ToArray());
                            Program.Log("im: {0} read {1} of {2} (told {3} connection(s))", c.Session.Username, bySender.Count(), bySender.Key, senders.Count);
                        }
                        break;
                    }
            }
            return true;
        }

        private static byte[] MsgItem(JsonObject m)
        {
            return new Proto.W().Str(1, J.S(m, "sender")).Str(2, J.S(m, "receiver")).Str(3, J.S(m, "content")).Varint(4, J.I(m, "type", 1))
                .Varint(5, J.L(m, "time") / 1000).Str(6, J.S(m, "msgId")).Str(7, J.S(m, "clientMsgID")).Varint(8, J.B(m, "read") ? 1 : 0).ToArray();
        }

        private static void OnMessage(Conn c, Dictionary<int, List<object>> f)
        {
            string receiver = Proto.Str(f, 2), clientMsgId = Proto.Str(f, 7);
            JsonObject to = Store.UserByName(receiver);
            if (to == null || Proto.Str(f, 3).Length == 0)
            {
                Send(c, ServiceIm, 2, ImMsgResp, new Proto.W().Msg(1, new Proto.W().Varint(1, 2).Str(2, to == null ? "no such user " + receiver : "empty message"))
                    .Str(3, clientMsgId).ToArray());
                return;
            }
            long now = J.NowMs();
            JsonObject m = new JsonObject
            {
                ["msgId"] = Store.NewId("m"), ["sender"] = c.Session.Username, ["receiver"] = J.S(to, "username"), ["content"] = Proto.Str(f, 3),
                ["type"] = (int)Proto.Long(f, 4, 1), ["time"] = now, ["clientMsgID"] = clientMsgId, ["delivered"] = false, ["read"] = false,
            };
            lock (Store.Lock) Store.Arr("messages").Add(m);
            Store.Save();
            Send(c, ServiceIm, 2, ImMsgResp, new Proto.W().Msg(1, new Proto.W().Varint(1, 1)).Str(2, J.S(m, "msgId")).Str(3, clientMsgId).Varint(4, now / 1000).ToArray());
            List<Conn> targets = ImConnsOf(J.S(to, "username"));
            foreach (Conn o in targets) Send(o, ServiceIm, 2, ImMsg, MsgItem(m));
            // The sender's other clients see the message too.
            foreach (Conn o in ImConnsOf(c.Session.Username).Where(x => x != c)) Send(o, ServiceIm, 2, ImMsg, MsgItem(m));
            Program.Log("im: {0} -> {1} ({2} online connection(s)): {3}", c.Session.Username, J.S(to, "username"), targets.Count, J.S(m, "msgId"));
        }

        /// <summary>The messages to the user that no client of theirs has confirmed yet, one MsgList per sender (the client
        /// files a list under the conversation of its last message).</summary>
        private static void SendPending(Conn c)
        {
            List<JsonObject> pending;
            lock (Store.Lock)
                pending = Store.Arr("messages").OfType<JsonObject>().Where(m => string.Equals(J.S(m, "receiver"), c.Session.Username, StringComparison.OrdinalIgnoreCase) && !J.B(m, "delivered"))
                    .OrderBy(m => J.L(m, "time")).ToList();
            if (pending.Count == 0) return;
            foreach (var bySender in pending.GroupBy(m => J.S(m, "sender"), StringComparer.OrdinalIgnoreCase))
            {
                Proto.W list = new Proto.W();
                foreach (JsonObject m in bySender) list.Bytes(1, MsgItem(m));
                Send(c, ServiceIm, 2, ImMsgList, list.ToArray());
            }
            // The client confirms single messages (MsgDelivered), not lists: a list sent counts as delivered.
            lock (Store.Lock) foreach (JsonObject m in pending) m["delivered"] = true;
            Store.Save();
        }

        private static List<string> Mark(Conn c, List<string> ids, string field, bool value)
        {
            List<string> done = new List<string>();
            lock (Store.Lock)
            {
                foreach (JsonObject m in Store.Arr("messages").OfType<JsonObject>().Where(m => ids.Contains(J.S(m, "msgId"))
                    && string.Equals(J.S(m, "receiver"), c.Session.Username, StringComparison.OrdinalIgnoreCase)))
                {
                    m[field] = value;
                    if (field == "read") m["delivered"] = true;
                    done.Add(J.S(m, "msgId"));
                }
            }
            Store.Save();
            return done;
        }
    }

    /// <summary>The few protobuf wire rules the gate and the relay need: varints, length-delimited fields.</summary>
    public static class Proto
    {
        /// <summary>Field number -> values (long for varint/fixed, byte[] for length-delimited); null when the bytes are no message.</summary>
        public static Dictionary<int, List<object>> Parse(byte[] b)
        {
            var res = new Dictionary<int, List<object>>();
            int i = 0;
            try
            {
                while (i < b.Length)
                {
                    long key = ReadVarint(b, ref i);
                    // A key whose field number is 0 is kept here under field 0; protobuf parsers
                    // treat tag 0 as invalid input.
                    int field = (int)(key >> 3), wire = (int)(key & 7);
                    object v;
                    // Wire types 3 and 4 mark the start and end of a group; protobuf parsers
                    // accept or skip groups, but here they make Parse give null for the whole
                    // body.
                    switch (wire)
                    {
                        case 0: v = ReadVarint(b, ref i); break;
                        case 1: v = BitConverter.ToInt64(b, i); i += 8; break;
                        case 2:
                            int len = (int)ReadVarint(b, ref i);
                            if (len < 0 || i + len > b.Length) return null;
                            byte[] d = new byte[len]; Buffer.BlockCopy(b, i, d, 0, len); i += len; v = d; break;
                        case 5: v = (long)BitConverter.ToInt32(b, i); i += 4; break;
                        default: return null;
                    }
                    List<object> l;
                    if (!res.TryGetValue(field, out l)) res[field] = l = new List<object>();
                    l.Add(v);
                }
            }
            catch (IndexOutOfRangeException) { return null; }
            catch (ArgumentException) { return null; }
            return res;
        }

        private static long ReadVarint(byte[] b, ref int i)
        {
            long v = 0;
            // This loop has no ten-byte limit: protobuf parsers reject a longer varint, but here
            // it reads on until a byte without the high bit. A varint cut off by the end of the
            // buffer throws IndexOutOfRangeException, which Parse turns into null.
            for (int shift = 0; ; shift += 7)
            {
                byte x = b[i++];
                v |= (long)(x & 0x7f) << shift;
                if ((x & 0x80) == 0) return v;
            }
        }

        public static long Long(Dictionary<int, List<object>> f, int n, long dflt = 0)
        {
            List<object> l;
            return f.TryGetValue(n, out l) && l[l.Count - 1] is long v ? v : dflt;
        }

        public static string Str(Dictionary<int, List<object>> f, int n)
        {
            List<object> l;
            return f.TryGetValue(n, out l) && l[l.Count - 1] is byte[] d ? Encoding.UTF8.GetString(d) : "";
        }

        public static List<string> Strs(Dictionary<int, List<object>> f, int n)
        {
            List<object> l;
            return f.TryGetValue(n, out l) ? l.OfType<byte[]>().Select(d => Encoding.UTF8.GetString(d)).ToList() : new List<string>();
        }

        public class W
        {
            private readonly MemoryStream ms = new MemoryStream();

            private void Raw(ulong v)
            {
                while (v >= 0x80) { ms.WriteByte((byte)(v | 0x80)); v >>= 7; }
                ms.WriteByte((byte)v);
            }

            /// <summary>Writes a varint field (left out when 0, as protobuf-net does).</summary>
            public W Varint(int field, long v)
            {
                if (v == 0) return this;
                Raw((ulong)(field << 3));
                Raw((ulong)v);
                return this;
            }

            public W Bytes(int field, byte[] d)
            {
                Raw((ulong)(field << 3 | 2));
                Raw((ulong)d.Length);
                ms.Write(d, 0, d.Length);
                return this;
            }

            /// <summary>Writes a string field (left out when empty).</summary>
            public W Str(int field, string s)
            {
                return string.IsNullOrEmpty(s) ? this : Bytes(field, Encoding.UTF8.GetBytes(s));
            }

            public W Msg(int field, W m) { return Bytes(field, m.ToArray()); }

            public byte[] ToArray() { return ms.ToArray(); }
        }
    }
}
