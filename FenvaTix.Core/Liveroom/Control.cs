/*
 * Defines protobuf-net messages about room presence and the microphone handshake: client status,
 * server-measured loss, join notices, requests to join audio, and invitations to go up or down on
 * the microphone with their results. The ProtoMember numbers are what travels on the wire, so
 * renumbering or reusing one breaks decoding with peers, while property names can change freely.
 * Each class keeps fields it does not declare in its extension data, so unknown fields from a
 * sender survive a decode and re-encode.
 */
using ProtoBuf;

namespace Liveroom
{
    /// <summary>
    /// State a client reports about itself; the names after Offline are the other side's view of
    /// a peer (left, network trouble, removed by the backend).
    /// </summary>
    public enum ClientStatus
    {
        /// <summary>
        /// Values are fixed integers; changing a number changes the meaning of any status already
        /// stored or sent.
        /// </summary>
        Online = 0,
        Offline = 1,
        Background = 2,
        LossNetwork = 3,
        Low_Power = 4,
        Leave = 5,
        Local_Network_unusual = 6,
        Remote_Network_unusual = 7,
        KickOff_By_Backend = 8,
    }

    public enum Result
    {
        /// <summary>
        /// RES_OK is 0, the value a success message with no Result field decodes to, so a missing
        /// result reads as success.
        /// </summary>
        RES_OK = 0,
        RES_FAIL = 1,
    }

    /// <summary>
    /// Audio packet loss of the other side, as measured by the server.
    /// </summary>
    [ProtoContract]
    public class ServerQoS : IExtensible
    {
        /// <summary>
        /// A message without this field decodes to 0.
        /// </summary>
        [ProtoMember(1)]
        public int otherUDPLoss { get; set; }

        /// <summary>
        /// Holds undeclared fields for protobuf-net; GetExtensionObject creates it only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Someone joined the room. Username is field 1, the field a bare string body is read as.
    /// </summary>
    [ProtoContract]
    public class JoinRoomNotify : IExtensible
    {
        [ProtoMember(1)]
        public string Username { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Asks the other side to join the audio channel; rtcUid is the sender's audio uid.
    /// </summary>
    [ProtoContract]
    public class NotifyJoinRTC : IExtensible
    {
        /// <summary>
        /// A missing field decodes to 0.
        /// </summary>
        [ProtoMember(1)]
        public int rtcUid { get; set; }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Has no declared fields; the message type itself is the whole signal, and it encodes to zero
    /// bytes unless it carries unknown fields.
    /// </summary>
    [ProtoContract]
    public class OpenVideo : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// A seller invites userName to the microphone.
    /// </summary>
    [ProtoContract]
    public class McInviteUp : IExtensible
    {
        /// <summary>
        /// McInviteUp, McInviteCancel and McDown share the layout 1 sessionId, 2 fromName, 3
        /// userName, so the bytes of one decode cleanly as another; which one was sent must be
        /// known from outside the body.
        /// </summary>
        [ProtoMember(1)]
        public long sessionId { get; set; }

        [ProtoMember(2)]
        public string fromName { get; set; } = "";

        [ProtoMember(3)]
        public string userName { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class McInviteCancel : IExtensible
    {
        [ProtoMember(1)]
        public long sessionId { get; set; }

        [ProtoMember(2)]
        public string fromName { get; set; } = "";

        [ProtoMember(3)]
        public string userName { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class McDown : IExtensible
    {
        [ProtoMember(1)]
        public long sessionId { get; set; }

        [ProtoMember(2)]
        public string fromName { get; set; } = "";

        [ProtoMember(3)]
        public string userName { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class McUpSuccess : IExtensible
    {
        /// <summary>
        /// McUpSuccess and McDownSuccess also share one layout (1 Result, 2 userName), so only the
        /// surrounding context tells them apart.
        /// </summary>
        [ProtoMember(1)]
        public Result Result { get; set; }

        [ProtoMember(2)]
        public string userName { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class McDownSuccess : IExtensible
    {
        [ProtoMember(1)]
        public Result Result { get; set; }

        [ProtoMember(2)]
        public string userName { get; set; } = "";

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// userName's answer to a microphone invitation.
    /// </summary>
    [ProtoContract]
    public class McReplyInvite : IExtensible
    {
        /// <summary>
        /// ReplyResult_Agree is 0, so a reply with no Result field decodes as agreement.
        /// </summary>
        [ProtoMember(1)]
        public ReplyResult Result { get; set; }

        [ProtoMember(2)]
        public string userName { get; set; } = "";

        public enum ReplyResult
        {
            ReplyResult_Agree = 0,
            ReplyResult_Refuse = 1,
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
