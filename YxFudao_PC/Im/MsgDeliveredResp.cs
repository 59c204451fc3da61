/*
 * Server reply to a delivery acknowledgement: a ResultResp plus the repeated server message IDs it
 * refers to.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class MsgDeliveredResp : IExtensible
    {
        [ProtoMember(1, Name = "res")]
        public ResultResp Res { get; set; }
        [ProtoMember(2, Name = "serverMsgID")]
        public List<string> serverMsgIDs { get; private set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list must exist before decoding because its setter is private; decoded entries are
        /// appended to it.
        /// </summary>
        public MsgDeliveredResp()
        {
            serverMsgIDs = new List<string>();
        }
    }
}
