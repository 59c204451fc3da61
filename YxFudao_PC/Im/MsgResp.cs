/*
 * Server reply to a sent message, giving the result, the server-side message ID, the client
 * message ID and a server timestamp.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Im
{
    [ProtoContract]
    public class MsgResp : IExtensible
    {
        [ProtoMember(1, Name = "res")]
        public ResultResp Res { get; set; }

        [DefaultValue("")]
        [ProtoMember(2)]
        public string serverMsgID { get; set; }

        [DefaultValue("")]
        [ProtoMember(3)]
        public string clientMsgID { get; set; }

        [ProtoMember(4)]
        public int serverTimestamp { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Both IDs start as "" to match DefaultValue, so a missing field decodes as "" and not as
        /// null.
        /// </summary>
        public MsgResp()
        {
            serverMsgID = "";
            clientMsgID = "";
        }
    }
}
