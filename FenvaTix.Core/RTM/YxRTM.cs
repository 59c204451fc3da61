/*
 * Declares the contracts of a real-time messaging layer. YxRTM sends Packet objects, joins and
 * leaves a channel, asks for its members, and exposes a login manager, an outgoing-call manager,
 * an incoming-call manager and a PacketDispatcher. Most events come back through listener
 * interfaces registered with Add and Remove pairs. The incoming-call hook and the packet parser
 * are plain delegates. Login and logout belong to RTMLoginManager, not to YxRTM itself.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMChannelMemberChangeListener
    {
        /// <summary>
        /// Member ids are strings here, while the RTC side uses int uids.
        /// </summary>
        void OnRTMChannelMemberJoined(string uid);
        void OnRTMChennelMemberLeft(string uid);
    }

    public interface OnRTMGetChannelMembersListener
    {
        /// <summary>
        /// Success gives the member ids together with a separate count.
        /// </summary>
        void OnRTMGetChannelMembersSuccess(string[] membersUid, int userCount);
        void OnRTMGetChannelMembersFailure(int errorCode);
    }

    public interface OnRTMJoinChannelListener
    {
        void OnRTMJoinChannelSuccess();
        void OnRTMJoinChannelFail(int code);
    }

    public interface OnRTMLeaveChannelListener
    {
        void OnRTMLeaveChannel(int code);
    }

    public interface OnRTMLoginListener
    {
        void OnRTMLoginSuccess();
        /// <summary>
        /// Failure gives a LoginErrorCode together with an int reason.
        /// </summary>
        void OnRTMLoginFail(LoginErrorCode errorCode, int reason);
    }

    public interface OnRTMLogoutListener
    {
        void OnRTMLogout(int code);
    }

    /// <summary>
    /// Registered through SetOnRTMReceiveCallListener, the only Set-style registration on YxRTM;
    /// every other listener uses an Add and Remove pair.
    /// </summary>
    public delegate void OnRTMReceiveCallListener(string callerId, string content);

    public interface OnRTMSendChannelMessageListener
    {
        /// <summary>
        /// Both outcomes hand back the Packet that was sent, so a caller can match the result to
        /// its message. Failure also adds an int state.
        /// </summary>
        void OnRTMSendChannelMessageSuccess(Packet packet);
        void OnRTMSendChannelMessageFail(Packet packet, int state);
    }

    /// <summary>
    /// Connection-state events, kept apart from the OnRTMLoginListener results.
    /// </summary>
    public interface OnRTMStateChangedListener
    {
        void OnRTMStateLoginSuccess();
        void OnRTMStateLoginFailure();
        void OnRTMStateLoginTimeout();
        void OnRTMStateDisconnectd();
        void OnRTMStateBanned();
        void OnRTMStateKickout();
    }

    public interface OnRTMTransportListener
    {
        /// <summary>
        /// Messages appear here as raw strings, alongside the Packet-based send path.
        /// </summary>
        void OnRTMSended(string msg);
        void OnRTMRecved(string msg);
    }

    /// <summary>
    /// Handler shape for a single Packet, with no return value.
    /// </summary>
    public delegate void Parser(Packet packet);

    public interface RTMAcceptCallListener
    {
        void OnRTMAcceptCallRemoteAccepted();
        void OnRTMAcceptCallRemoteCanceled();
        void OnRTMAcceptCallFailure(int code);
    }

    /// <summary>
    /// Incoming-call side: Accept and Refuse each take a response string. Its listener reports
    /// remote acceptance, remote cancellation, or a failure code.
    /// </summary>
    public interface RTMAcceptCallManager
    {
        void Accept(string response);
        void Refuse(string response);
        void AddRTMAcceptCallListener(RTMAcceptCallListener listener);
        void RemoveRTMAcceptCallListener(RTMAcceptCallListener listener);
    }

    public interface RTMCallListener
    {
        void OnRemoteAccepted(string data);
        void OnRemoteRefused();
        void OnFailure(int code);
    }

    /// <summary>
    /// Outgoing-call side: Call addresses a uid with content, and Cancel takes a uid.
    /// OnRemoteAccepted carries a data string back; OnRemoteRefused carries nothing.
    /// </summary>
    public interface RTMCallManager
    {
        void Call(string uid, string content);
        void Cancel(string uid);
        void AddRTMCallListener(RTMCallListener listener);
        void RemoveRTMCallListener(RTMCallListener listener);
    }

    public interface RTMLoginManager
    {
        void Login();
        void Logout();
        /// <summary>
        /// Reports login state as a bool; YxRTM has its own IsOnline check.
        /// </summary>
        bool HasLogged();
        void AddOnRTMLoginListener(OnRTMLoginListener listener);
        void RemoveOnRTMLoginListener(OnRTMLoginListener listener);
        void AddOnRTMLogoutListener(OnRTMLogoutListener listener);
        void RemoveOnRTMLogoutListener(OnRTMLogoutListener listener);
    }

    public interface YxRTM
    {
        void Send(Packet packet);
        void Join(string channelId);
        void Leave();
        /// <summary>
        /// Returns nothing; the member list arrives through OnRTMGetChannelMembersListener.
        /// </summary>
        void GetMembers();
        bool IsOnline();
        RTMLoginManager LoginManager();
        RTMCallManager CallManager();
        RTMAcceptCallManager AcceptCallManager();
        PacketDispatcher GetPacketDispatcher();
        void Release();
        void AddOnRTMStateChangedListener(OnRTMStateChangedListener listener);
        void RemoveOnRTMStateChangedListener(OnRTMStateChangedListener listener);
        void AddOnRTMJoinChannelListener(OnRTMJoinChannelListener listener);
        void RemoveOnRTMJoinChannelListener(OnRTMJoinChannelListener listener);
        void AddOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener);
        void RemoveOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener);
        void SetOnRTMReceiveCallListener(OnRTMReceiveCallListener listener);
        void AddOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener);
        void RemoveOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener);
        void AddOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener);
        void RemoveOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener);
        void AddOnRTMTransportListener(OnRTMTransportListener listener);
        void RemoveOnRTMTransportListener(OnRTMTransportListener listener);
        void AddOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener);
        void RemoveOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener);
    }
}
