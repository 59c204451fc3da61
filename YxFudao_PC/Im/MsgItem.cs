/*
 * One chat message as a protobuf-net contract: sender, receiver, content with its content kind, a
 * server timestamp, server-assigned and client-assigned IDs, and a read flag. MsgList carries
 * these in batches, and MsgResp has the same two ID fields alongside a server timestamp.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class MsgItem : IExtensible
    {

        [ProtoContract]
        public enum ContentType
        {
            [ProtoEnum(Name = "UNKNOWN")] Unknown = 0,
            [ProtoEnum(Name = "TEXT")] Text = 1,
            [ProtoEnum(Name = "IMAGE")] Image = 2,
            [ProtoEnum(Name = "DOCUMENT")] Document = 3,
        }

        [DefaultValue("")]
        [ProtoMember(1, Name = "sender")]
        public string Sender { get; set; }
        [DefaultValue("")]
        [ProtoMember(2, Name = "receiver")]
        public string Receiver { get; set; }
        [DefaultValue("")]
        [ProtoMember(3, Name = "content")]
        public string Content { get; set; }
        [ProtoMember(4, Name = "type")]
        public MsgItem.ContentType Type { get; set; }
        /// <summary>
        /// Stored as a 32-bit int, so the field cannot hold values above int.MaxValue.
        /// </summary>
        [ProtoMember(5)]
        public int serverTimestamp { get; set; }
        [DefaultValue("")]
        [ProtoMember(6)]
        public string serverMsgID
        {
            get;
            set;
        }
        [DefaultValue("")]
        [ProtoMember(7)]
        public string clientMsgID
        {
            get;
            set;
        }
        [ProtoMember(8)]
        public bool isRead
        {
            get;
            set;
        }


        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Strings start as "" to match DefaultValue, so missing fields never decode to null. Type
        /// and isRead have no initializer and start as Unknown and false.
        /// </summary>
        public MsgItem()
        {
            Sender = "";
            Receiver = "";
            Content = "";
            serverMsgID = "";
            clientMsgID = "";
        }
    }
}
