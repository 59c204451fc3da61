// Stand-in for the enums, result class and event delegates of rtmDll (the RTM messaging wrapper), as its callers use them.
namespace rtmDll
{
    public enum T_CONNECTION_STATE
    {
        CONNECTION_STATE_DISCONNECTED = 1,
        CONNECTION_STATE_CONNECTING = 2,
        CONNECTION_STATE_CONNECTED = 3,
        CONNECTION_STATE_RECONNECTING = 4,
        CONNECTION_STATE_ABORTED = 5
    }

    public enum T_CONNECTION_CHANGE_REASON
    {
        CONNECTION_CHANGE_REASON_LOGIN = 1,
        CONNECTION_CHANGE_REASON_LOGIN_SUCCESS = 2,
        CONNECTION_CHANGE_REASON_LOGIN_FAILURE = 3,
        CONNECTION_CHANGE_REASON_LOGIN_TIMEOUT = 4,
        CONNECTION_CHANGE_REASON_INTERRUPTED = 5,
        CONNECTION_CHANGE_REASON_LOGOUT = 6,
        CONNECTION_CHANGE_REASON_BANNED_BY_SERVER = 7,
        CONNECTION_CHANGE_REASON_REMOTE_LOGIN = 8
    }

    public enum T_LOGIN_ERR_CODE
    {
        LOGIN_ERR_OK = 0,
        LOGIN_ERR_UNKNOWN = 1,
        LOGIN_ERR_REJECTED = 2,
        LOGIN_ERR_INVALID_ARGUMENT = 3,
        LOGIN_ERR_INVALID_APP_ID = 4,
        LOGIN_ERR_INVALID_TOKEN = 5,
        LOGIN_ERR_TOKEN_EXPIRED = 6,
        LOGIN_ERR_NOT_AUTHORIZED = 7,
        LOGIN_ERR_ALREADY_LOGIN = 8,
        LOGIN_ERR_TIMEOUT = 9,
        LOGIN_ERR_TOO_OFTEN = 10,
        LOGIN_ERR_NOT_INITIALIZED = 101
    }

    public enum T_LOGOUT_ERR_CODE
    {
        LOGOUT_ERR_OK = 0,
        LOGOUT_ERR_REJECTED = 1,
        LOGOUT_ERR_NOT_INITIALIZED = 101,
        LOGOUT_ERR_USER_NOT_LOGGED_IN = 102
    }

    public enum T_JOIN_CHANNEL_ERR
    {
        JOIN_CHANNEL_ERR_OK = 0,
        JOIN_CHANNEL_ERR_FAILURE = 1,
        JOIN_CHANNEL_ERR_REJECTED = 2,
        JOIN_CHANNEL_ERR_INVALID_ARGUMENT = 3,
        JOIN_CHANNEL_TIMEOUT = 4,
        JOIN_CHANNEL_ERR_EXCEED_LIMIT = 5,
        JOIN_CHANNEL_ERR_ALREADY_JOINED = 6,
        JOIN_CHANNEL_ERR_TOO_OFTEN = 7,
        JOIN_CHANNEL_ERR_NOT_INITIALIZED = 101,
        JOIN_CHANNEL_ERR_USER_NOT_LOGGED_IN = 102
    }

    public enum T_LEAVE_CHANNEL_ERR
    {
        LEAVE_CHANNEL_ERR_OK = 0,
        LEAVE_CHANNEL_ERR_FAILURE = 1,
        LEAVE_CHANNEL_ERR_REJECTED = 2,
        LEAVE_CHANNEL_ERR_NOT_IN_CHANNEL = 3,
        LEAVE_CHANNEL_ERR_NOT_INITIALIZED = 101,
        LEAVE_CHANNEL_ERR_USER_NOT_LOGGED_IN = 102
    }

    public enum T_CHANNEL_MESSAGE_ERR_CODE
    {
        CHANNEL_MESSAGE_ERR_OK = 0,
        CHANNEL_MESSAGE_ERR_FAILURE = 1,
        CHANNEL_MESSAGE_ERR_SENT_TIMEOUT = 2,
        CHANNEL_MESSAGE_ERR_TOO_OFTEN = 3,
        CHANNEL_MESSAGE_ERR_INVALID_MESSAGE = 4,
        CHANNEL_MESSAGE_ERR_NOT_INITIALIZED = 101,
        CHANNEL_MESSAGE_ERR_USER_NOT_LOGGED_IN = 102
    }

    public enum T_GET_MEMBERS_ERR
    {
        GET_MEMBERS_ERR_OK = 0,
        GET_MEMBERS_ERR_FAILURE = 1,
        GET_MEMBERS_ERR_REJECTED = 2,
        GET_MEMBERS_ERR_TIMEOUT = 3,
        GET_MEMBERS_ERR_TOO_OFTEN = 4,
        GET_MEMBERS_ERR_NOT_IN_CHANNEL = 5,
        GET_MEMBERS_ERR_NOT_INITIALIZED = 101,
        GET_MEMBERS_ERR_USER_NOT_LOGGED_IN = 102
    }

    public enum T_LOCAL_INVITATION_ERR_CODE
    {
        LOCAL_INVITATION_ERR_OK = 0,
        LOCAL_INVITATION_ERR_PEER_OFFLINE = 1,
        LOCAL_INVITATION_ERR_PEER_NO_RESPONSE = 2,
        LOCAL_INVITATION_ERR_INVITATION_EXPIRE = 3,
        LOCAL_INVITATION_ERR_NOT_LOGGEDIN = 4
    }

    public enum T_REMOTE_INVITATION_ERR_CODE
    {
        REMOTE_INVITATION_ERR_OK = 0,
        REMOTE_INVITATION_ERR_PEER_OFFLINE = 1,
        REMOTE_INVITATION_ERR_ACCEPT_FAILURE = 2,
        REMOTE_INVITATION_ERR_INVITATION_EXPIRE = 3
    }

    /// <summary>What sendMsg returns: the id of the message; its outcome comes later through onSendMessageResult.</summary>
    public class SendMsgResult
    {
        public long msgId;
        public T_CHANNEL_MESSAGE_ERR_CODE msgErrCode;
    }

    public delegate void OnLoginSuccess();
    public delegate void OnLoginFailure(T_LOGIN_ERR_CODE code);
    public delegate void OnLogout(T_LOGOUT_ERR_CODE code);
    public delegate void OnConnectionStateChanged(T_CONNECTION_STATE state, T_CONNECTION_CHANGE_REASON reason);
    public delegate void OnChannelJoinSuccess();
    public delegate void OnChannelJoinFailure(T_JOIN_CHANNEL_ERR code);
    public delegate void OnChannelLeave(T_LEAVE_CHANNEL_ERR code);
    public delegate void OnGetMembers(string[] membersUid, int userCount, T_GET_MEMBERS_ERR errorCode);
    public delegate void OnMemberJoined(string uid);
    public delegate void OnMemberLeft(string uid);
    public delegate void OnMemberCountUpdated(int memberCount);
    public delegate void OnMessageReceived(string uid, string msg);
    public delegate void OnSendMessageResult(long messageId, T_CHANNEL_MESSAGE_ERR_CODE state);
    public delegate void OnLocalInvitationAccepted(string calleeId, string channelId, string response);
    public delegate void OnLocalInvitationRefused(string calleeId, string channelId, string response);
    public delegate void OnLocalInvitationCanceled(string calleeId, string channelId);
    public delegate void OnLocalInvitationReceivedByPeer(string calleeId, string channelId);
    public delegate void OnLocalInvitationFailure(string calleeId, string channelId, T_LOCAL_INVITATION_ERR_CODE errorCode);
    public delegate void OnRemoteInvitationReceived(string callerId, string channelId, string content);
    public delegate void OnRemoteInvitationCanceled(string callerId, string channelId, string content);
    public delegate void OnRemoteInvitationAccepted(string callerId, string channelId, string response);
    public delegate void OnRemoteInvitationRefused(string callerId, string channelId, string response);
    public delegate void OnRemoteInvitationFailure(string callerId, string channelId, T_REMOTE_INVITATION_ERR_CODE errorCode);
}
