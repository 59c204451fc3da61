/*
 * Login request carrying a protocol version, the DeviceInfo and UserInfo sub-messages and a
 * session string. deviceInfo and userInfo stay null until the caller assigns them, and
 * protobuf-net writes nothing for a null sub-message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Im
{
    [ProtoContract]
    public class LoginReq : IExtensible
    {
        [ProtoMember(1, Name = "version")]
        public int Version { get; set; }

        [ProtoMember(2)]
        public DeviceInfo deviceInfo { get; set; }

        [DefaultValue("")]
        [ProtoMember(3)]
        public string bpSid
        {
            get;
            set;
        }

        [ProtoMember(4)]
        public UserInfo userInfo { get; set; }
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public LoginReq()
        {
            bpSid = "";
        }
    }
}
