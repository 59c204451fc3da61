/*
 * Reply to a read receipt: a ResultResp plus the repeated server message IDs it covers. The list
 * is built in the constructor because its setter is private.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class MsgReadResp : IExtensible
    {
        [ProtoMember(1, Name = "res")]
        public ResultResp Res { get; set; }
        [ProtoMember(2, Name = "serverMsgID")]
        public List<string> serverMsgIDs { get; private set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public MsgReadResp()
        {
            serverMsgIDs = new List<string>();
        }
    }
}
