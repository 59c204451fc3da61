/*
 * Read receipt naming the server message IDs that were marked read, with a server timestamp and
 * the sender and receiver of those messages.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Im
{
    [ProtoContract]
    public class MsgRead : IExtensible
    {
        [ProtoMember(1, Name = "serverMsgID")]
        public List<string> serverMsgIDs { get; private set; }

        [ProtoMember(2)]
        public int serverTimestamp { get; set; }

        [DefaultValue("")]
        [ProtoMember(3)]
        public string msgItemSender
        {
            get;
            set;
        }

        [DefaultValue("")]
        [ProtoMember(4)]
        public string msgItemReceiver
        {
            get;
            set;
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The ID list is created here because its setter is private and decoding appends into it.
        /// The two strings start as "" to match DefaultValue, so absent fields read back as ""
        /// rather than null.
        /// </summary>
        public MsgRead()
        {
            serverMsgIDs = new List<string>();
            msgItemSender = "";
            msgItemReceiver = "";
        }
    }
}
