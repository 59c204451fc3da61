// The IM service's contracts as carried over the gate (IMCommand frames with service 0x03):
// header group/type ids and the auth, cancel-auth and kick-out messages. The message bodies
// (MsgItem, MsgResp, MsgList, MsgRead..., DeviceInfo, UserInfo) are in the Im folder. Written
// from IMCommand, IMServiceCommand and SocketChannelManager (type numbers as its handler notes
// them).
using System.ComponentModel;
using ProtoBuf;

namespace Im
{
    [ProtoContract(EnumPassthru = true)]
    public enum Group
    {
        [ProtoEnum(Name = "GROUP_NIL")]
        GROUP_NIL = 0,
        /// <summary>Connection: auth and cancel-auth.</summary>
        [ProtoEnum(Name = "GROUP_CONN")]
        Im_GROUP_CONN = 1,
        /// <summary>Messages: send, delivered, read, lists.</summary>
        [ProtoEnum(Name = "GROUP_MSG")]
        IM_GROUP_MSG = 2,
    }

    [ProtoContract(EnumPassthru = true)]
    public enum Type
    {
        [ProtoEnum(Name = "TYPE_NIL")]
        TYPE_NIL = 0,
        /// <summary>A message (MsgItem), both directions.</summary>
        [ProtoEnum(Name = "MSG")]
        IMCmdService_Msg = 1,
        eSend = 1,
        /// <summary>Server's answer to a sent message (MsgResp).</summary>
        [ProtoEnum(Name = "MSG_RESP")]
        markIMCmdService_MsgResp = 2,
        [ProtoEnum(Name = "MSG_DELIVERED")]
        IMCmdService_MsgDelivered = 3,
        eDelivered = 3,
        [ProtoEnum(Name = "MSG_DELIVERED_RESP")]
        IMCmdService_MsgDeliveredResp = 4,
        [ProtoEnum(Name = "MSG_READ")]
        IMCmdService_MsgRead = 5,
        eRead = 5,
        [ProtoEnum(Name = "MSG_READ_RESP")]
        IMCmdService_MsgReadResp = 6,
        /// <summary>Messages kept for the user while offline (MsgList).</summary>
        [ProtoEnum(Name = "MSG_LIST")]
        IMCmdService_MsgList = 7,
        [ProtoEnum(Name = "AUTH_ACK")]
        IMCmdService_IMIAuthAck = 101,
        /// <summary>Client -> IM: Auth.</summary>
        [ProtoEnum(Name = "AUTH")]
        IMCmdService_IMIAuth = 102,
        eAuth = 102,
        [ProtoEnum(Name = "CANCEL_AUTH_ACK")]
        IMCmdService_IMICancelAuthAck = 103,
        /// <summary>IM -> client: the server drops this client (Kickout).</summary>
        [ProtoEnum(Name = "PURGE_REQ")]
        IMCmdService_IMIPurgeReq = 104,
        /// <summary>Client -> IM: CancelAuth.</summary>
        [ProtoEnum(Name = "CANCEL_AUTH")]
        eCancelAuth = 105,
    }

    /// <summary>Client -> IM after the gate accepted the token.</summary>
    [ProtoContract]
    public class Auth : IExtensible
    {
        [ProtoMember(1, Name = "version")]
        public int Version { get; set; }

        [DefaultValue("")]
        [ProtoMember(2, Name = "token")]
        public string Token { get; set; }

        [ProtoMember(3)]
        public DeviceInfo deviceInfo { get; set; }

        [ProtoMember(4)]
        public UserInfo userInfo { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public Auth()
        {
            Token = "";
        }
    }

    [ProtoContract]
    public class AuthAck : IExtensible
    {
        [ProtoContract]
        public enum Result
        {
            [ProtoEnum(Name = "RE_OK")]
            RE_OK = 0,
            [ProtoEnum(Name = "RE_FAILED")]
            RE_FAILED = 1,
            [ProtoEnum(Name = "RE_INVALID_TOKEN")]
            RE_INVALID_TOKEN = 2,
        }

        [ProtoMember(1)]
        public Result result { get; set; }

        /// <summary>Why the auth failed.</summary>
        [DefaultValue("")]
        [ProtoMember(2, Name = "text")]
        public string Text { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public AuthAck()
        {
            Text = "";
        }
    }

    [ProtoContract]
    public class CancelAuth : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class CancelAuthAck : IExtensible
    {
        [ProtoMember(1)]
        public AuthAck.Result result { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>IM -> client: this client is dropped.</summary>
    [ProtoContract]
    public class Kickout : IExtensible
    {
        [ProtoContract]
        public enum Reason
        {
            [ProtoEnum(Name = "UNKNOWN")]
            Unknown = 0,
            /// <summary>The same account logged in on another device.</summary>
            [ProtoEnum(Name = "LOGIN_ELSEWHERE")]
            LoginElsewhere = 1,
        }

        [ProtoMember(1)]
        public Reason reason { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
