using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ProtoBuf;

namespace FenvaTix.Core.RTM
{
    /// <summary>
    /// One message on the classroom channel: port, group and type say what the body holds (for
    /// example 2/2/200 is a whiteboard operation), id carries the whiteboard opsId (or an attempt
    /// counter), body holds the serialized Liveroom message. ExtraType is local bookkeeping for
    /// send logging and is not sent.
    /// </summary>
    [ProtoContract]
    public class Packet
    {
        [ProtoMember(1)]
        public int port;

        [ProtoMember(2)]
        public int group;

        [ProtoMember(3)]
        public int type;

        [ProtoMember(4)]
        public int id;

        [ProtoMember(5)]
        public byte[] body;

        public int ExtraType;

        public Packet()
        {
        }

        public Packet(int port, int group, int type, byte[] body)
        {
            this.port = port;
            this.group = group;
            this.type = type;
            this.body = body;
        }

        /// <summary>
        /// Dispatch key: port, group and type written one after another, e.g. "22200"; the keys of
        /// ClassPakcetKey are built the same way.
        /// </summary>
        public string Head()
        {
            return string.Format("{0}{1}{2}", port, group, type);
        }

        public override string ToString()
        {
            return string.Format("[head={0},id={1},body={2}]", Head(), id, body == null ? 0 : body.Length);
        }
    }

    /// <summary>
    /// Text form of packets and call contents on the RTM channel: a packet is protobuf-serialized and
    /// then Base64-encoded; a call content is UTF-8 text Base64-encoded. Decoding failures give null.
    /// </summary>
    public static class PacketBase64
    {
        public static string Encode(Packet packet)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    Serializer.Serialize(stream, packet);
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
            catch (Exception ex)
            {
                FenvaTixLogger.Error("PacketBase64.Encode", ex);
                return null;
            }
        }

        public static Packet Decode(string text)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(text);
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    return Serializer.Deserialize<Packet>(stream);
                }
            }
            catch (Exception ex)
            {
                FenvaTixLogger.Error("PacketBase64.Decode", ex);
                return null;
            }
        }

        public static string EncodeString(string content)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(content ?? ""));
        }

        public static string DecodeString(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
            }
            catch (Exception ex)
            {
                FenvaTixLogger.Error("PacketBase64.DecodeString", ex);
                return null;
            }
        }
    }

    /// <summary>
    /// Routes received packets to the parser registered for their Head(). A class session turns its
    /// transport's parsers on when it opens and off when it closes.
    /// </summary>
    public class PacketDispatcher
    {
        private Dictionary<string, Parser> parsers = new Dictionary<string, Parser>();

        public void MultiOn(Dictionary<string, Parser> newParsers)
        {
            lock (parsers)
            {
                foreach (KeyValuePair<string, Parser> item in newParsers)
                {
                    parsers[item.Key] = item.Value;
                }
            }
        }

        public void MultiOff(ICollection<string> keys)
        {
            lock (parsers)
            {
                foreach (string key in keys)
                {
                    parsers.Remove(key);
                }
            }
        }

        public void Dispatch(Packet packet)
        {
            Parser parser = null;
            lock (parsers)
            {
                parsers.TryGetValue(packet.Head(), out parser);
            }
            if (parser == null)
            {
                FenvaTixLogger.Debug(string.Format("no parser for packet {0}", packet));
                return;
            }
            parser(packet);
        }
    }
}
