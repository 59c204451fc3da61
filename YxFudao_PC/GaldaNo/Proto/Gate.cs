// The gate service's protobuf contracts (group/type ids of the frame header and the message
// bodies). Written from GateCommand, GateServiceCommand and SocketChannelManager: the client
// authenticates with the login token, sends a heartbeat every 10 s and handles the gate's
// auth ack, heartbeat, exception and kick-out notices (type numbers as the handler notes them).
using System.ComponentModel;
using ProtoBuf;

namespace Gate
{
    [ProtoContract(EnumPassthru = true)]
    public enum Group
    {
        /// <summary>Frames that carry no gate command.</summary>
        [ProtoEnum(Name = "GROUP_NIL")]
        IMCmdService_NIL = 0,
        /// <summary>Gate commands, both directions.</summary>
        [ProtoEnum(Name = "GROUP_SERVER")]
        GROUP_SERVER = 1,
        GateCmdService = 1,
    }

    [ProtoContract(EnumPassthru = true)]
    public enum Type
    {
        [ProtoEnum(Name = "TYPE_NIL")]
        GateCmdService_NIL = 0,
        /// <summary>Client -> gate: Auth.</summary>
        [ProtoEnum(Name = "SERVER_TYPE_AUTH")]
        SERVER_TYPE_AUTH = 101,
        /// <summary>Gate -> client: the token was accepted.</summary>
        [ProtoEnum(Name = "SERVER_TYPE_AUTH_ACK")]
        GateCmdService_GateAuthAck = 102,
        [ProtoEnum(Name = "SERVER_TYPE_CONN_TIMEOUT")]
        GateCmdService_GateConnTimeout = 103,
        /// <summary>Heartbeat, both directions.</summary>
        [ProtoEnum(Name = "SERVER_TYPE_HEARTBEAT")]
        SERVER_TYPE_HEARTBEAT = 104,
        GateCmdService_Heartbeat = 104,
        [ProtoEnum(Name = "SERVER_TYPE_NOTI_CONN_SEE")]
        GateCmdService_GateNotiConnSee = 105,
        /// <summary>Exception notice (body Exception).</summary>
        [ProtoEnum(Name = "SERVER_TYPE_EXCEPTION")]
        SERVER_TYPE_EXCEPTION = 106,
        GateCmdService_GateExceptionRsp = 106,
        /// <summary>Gate -> client: the account was kicked out (logged in elsewhere).</summary>
        [ProtoEnum(Name = "SERVER_TYPE_KICKOUT")]
        GateCmdService_KickoutNoti = 107,
        [ProtoEnum(Name = "SERVER_TYPE_HEARTBEAT_ACK")]
        SERVER_TYPE_HEARTBEAT_ACK = 108,
        [ProtoEnum(Name = "SERVER_TYPE_LOGOUT")]
        SERVER_TYPE_LOGOUT = 109,
    }

    /// <summary>Client -> gate, right after connecting: the login token.</summary>
    [ProtoContract]
    public class Auth : IExtensible
    {
        [DefaultValue("")]
        [ProtoMember(1, Name = "token")]
        public string Token { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public Auth()
        {
            Token = "";
        }
    }

    [ProtoContract]
    public class Heartbeat : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class HeartbeatAck : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class Logout : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>Gate -> client: a service behind the gate failed.</summary>
    [ProtoContract]
    public class Exception : IExtensible
    {
        [ProtoContract]
        public enum Code
        {
            [ProtoEnum(Name = "UNKNOWN")]
            UNKNOWN = 0,
            /// <summary>The IM service cannot be used now.</summary>
            [ProtoEnum(Name = "IM_ERROR")]
            IM_ERROR = 1,
        }

        /// <summary>The service the exception comes from.</summary>
        [ProtoMember(1, Name = "service")]
        public Gen.Service Service { get; set; }

        [ProtoMember(2)]
        public Code code { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
