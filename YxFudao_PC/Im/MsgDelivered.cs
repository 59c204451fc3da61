/*
 * Acknowledgement listing the server message IDs that reached the client, sent as repeated field
 * 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Im
{
    [ProtoContract]
    public class MsgDelivered : IExtensible
    {
        [ProtoMember(1, Name = "serverMsgID")]
        public List<string> serverMsgIDs { get; private set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is created here because its setter is private, and protobuf-net appends decoded
        /// IDs into it.
        /// </summary>
        public MsgDelivered()
        {
            serverMsgIDs = new List<string>();
        }
    }
}
