// Stand-in for AgoraRtm of rtmDll (the RTM messaging wrapper): logs in to the local backend's relay, long-polls it
// for the events addressed to this client, and delivers peer invitations (send, cancel, accept, refuse) and channel
// messages, members and counts between logged-in clients. Calls return at once; outcomes come through the events
// on worker threads, as the SDK does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace rtmDll
{
    public class AgoraRtm : IDisposable
    {
        public event OnLoginSuccess onLoginSuccess;
        public event OnLoginFailure onLoginFailure;
        public event OnLogout onLogout;
        public event OnConnectionStateChanged onConnectionStateChanged;
        public event OnChannelJoinSuccess onChannelJoinSuccess;
        public event OnChannelJoinFailure onChannelJoinFailure;
        public event OnChannelLeave onChannelLeave;
        public event OnGetMembers onGetMembers;
        public event OnMemberJoined onMemberJoined;
        public event OnMemberLeft onMemberLeft;
        public event OnMemberCountUpdated onMemberCountUpdated;
        public event OnMessageReceived onMessageReceived;
        public event OnSendMessageResult onSendMessageResult;
        public event OnLocalInvitationAccepted onLocalInvitationAccepted;
        public event OnLocalInvitationRefused onLocalInvitationRefused;
        public event OnLocalInvitationCanceled onLocalInvitationCanceled;
        public event OnLocalInvitationReceivedByPeer onLocalInvitationReceivedByPeer;
        public event OnLocalInvitationFailure onLocalInvitationFailure;
        public event OnRemoteInvitationReceived onRemoteInvitationReceived;
        public event OnRemoteInvitationCanceled onRemoteInvitationCanceled;
        public event OnRemoteInvitationAccepted onRemoteInvitationAccepted;
        public event OnRemoteInvitationRefused onRemoteInvitationRefused;
        public event OnRemoteInvitationFailure onRemoteInvitationFailure;

        private const int RequestTimeoutMs = 10000;
        private const int PollTimeoutMs = 25000;
        private const int InvitationExpireMs = 60000;

        private readonly RelayClient relay = new RelayClient();
        private readonly BlockingCollection<Action> outbox = new BlockingCollection<Action>();
        private readonly Dictionary<string, Timer> pendingInvitations = new Dictionary<string, Timer>();
        private readonly object sync = new object();
        private Thread sender;
        private Thread poller;
        private string appId;
        private string userId;
        private volatile string session;
        private string channelId;
        private bool inChannel;
        private long nextMsgId;
        private string remoteCaller;
        private string remoteChannel;
        private Timer remoteExpire;
        private volatile bool disposed;

        public int init(string appId)
        {
            if (string.IsNullOrEmpty(appId)) return -1;
            this.appId = appId;
            return 0;
        }

        public int login(string token, string userId)
        {
            if (appId == null) return (int)T_LOGIN_ERR_CODE.LOGIN_ERR_NOT_INITIALIZED;
            // Only a null or empty user ID is refused here. The Agora RTM SDK also refuses a user
            // ID longer than 64 bytes, or one with characters outside its allowed set, as an
            // invalid argument.
            if (string.IsNullOrEmpty(userId)) return (int)T_LOGIN_ERR_CODE.LOGIN_ERR_INVALID_ARGUMENT;
            if (session != null) return (int)T_LOGIN_ERR_CODE.LOGIN_ERR_ALREADY_LOGIN;
            this.userId = userId;
            RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_CONNECTING, T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN);
            Queue(() =>
            {
                Dictionary<string, object> answer = relay.Post("login", new Dictionary<string, object> { { "appId", appId }, { "userId", userId }, { "token", token } }, RequestTimeoutMs);
                int code = RelayClient.Code(answer);
                if (code == 0 && RelayClient.Str(answer, "session") != null)
                {
                    session = RelayClient.Str(answer, "session");
                    StartPolling();
                    RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_CONNECTED, T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_SUCCESS);
                    if (onLoginSuccess != null) onLoginSuccess();
                }
                else
                {
                    T_LOGIN_ERR_CODE err = answer == null ? T_LOGIN_ERR_CODE.LOGIN_ERR_TIMEOUT : (T_LOGIN_ERR_CODE)(code > 0 ? code : 1);
                    RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_ABORTED, answer == null ? T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_TIMEOUT : T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_FAILURE);
                    if (onLoginFailure != null) onLoginFailure(err);
                }
            });
            return 0;
        }

        public int logout()
        {
            if (appId == null) return (int)T_LOGOUT_ERR_CODE.LOGOUT_ERR_NOT_INITIALIZED;
            string s = session;
            if (s == null) return (int)T_LOGOUT_ERR_CODE.LOGOUT_ERR_USER_NOT_LOGGED_IN;
            Queue(() =>
            {
                relay.Post("logout", new Dictionary<string, object> { { "session", s } }, RequestTimeoutMs);
                session = null;
                inChannel = false;
                RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_DISCONNECTED, T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGOUT);
                if (onLogout != null) onLogout(T_LOGOUT_ERR_CODE.LOGOUT_ERR_OK);
            });
            return 0;
        }

        // ---- channel ----------------------------------------------------------------------------------

        public int creatChannel(string channelId)
        {
            // Any non-empty ID is stored as given and no channel object is made. The Agora RTM SDK
            // also refuses a channel ID longer than 64 bytes.
            if (string.IsNullOrEmpty(channelId)) return -1;
            this.channelId = channelId;
            return 0;
        }

        public int joinChannel()
        {
            string ch = channelId;
            if (ch == null) return (int)T_JOIN_CHANNEL_ERR.JOIN_CHANNEL_ERR_INVALID_ARGUMENT;
            if (session == null) return (int)T_JOIN_CHANNEL_ERR.JOIN_CHANNEL_ERR_USER_NOT_LOGGED_IN;
            Queue(() =>
            {
                Dictionary<string, object> answer = relay.Post("channel/join", new Dictionary<string, object> { { "session", session }, { "channelId", ch } }, RequestTimeoutMs);
                int code = RelayClient.Code(answer);
                if (code == 0)
                {
                    inChannel = true;
                    if (onChannelJoinSuccess != null) onChannelJoinSuccess();
                    if (onMemberCountUpdated != null) onMemberCountUpdated(RelayClient.Members(answer).Length);
                }
                else if (onChannelJoinFailure != null)
                {
                    onChannelJoinFailure(answer == null ? T_JOIN_CHANNEL_ERR.JOIN_CHANNEL_TIMEOUT : (T_JOIN_CHANNEL_ERR)code);
                }
            });
            return 0;
        }

        public int leaveChannel()
        {
            string ch = channelId;
            if (ch == null || !inChannel) return (int)T_LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_NOT_IN_CHANNEL;
            Queue(() =>
            {
                Dictionary<string, object> answer = relay.Post("channel/leave", new Dictionary<string, object> { { "session", session }, { "channelId", ch } }, RequestTimeoutMs);
                int code = RelayClient.Code(answer);
                inChannel = false;
                if (onChannelLeave != null) onChannelLeave(code == 0 ? T_LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_OK : T_LEAVE_CHANNEL_ERR.LEAVE_CHANNEL_ERR_FAILURE);
            });
            return 0;
        }

        public T_GET_MEMBERS_ERR getMembers()
        {
            if (session == null) return T_GET_MEMBERS_ERR.GET_MEMBERS_ERR_USER_NOT_LOGGED_IN;
            string ch = channelId;
            if (ch == null || !inChannel) return T_GET_MEMBERS_ERR.GET_MEMBERS_ERR_NOT_IN_CHANNEL;
            Queue(() =>
            {
                Dictionary<string, object> answer = relay.Post("channel/members", new Dictionary<string, object> { { "session", session }, { "channelId", ch } }, RequestTimeoutMs);
                int code = RelayClient.Code(answer);
                string[] members = RelayClient.Members(answer);
                if (onGetMembers != null)
                    onGetMembers(members, members.Length, answer == null ? T_GET_MEMBERS_ERR.GET_MEMBERS_ERR_TIMEOUT : code == 0 ? T_GET_MEMBERS_ERR.GET_MEMBERS_ERR_OK : T_GET_MEMBERS_ERR.GET_MEMBERS_ERR_FAILURE);
            });
            return T_GET_MEMBERS_ERR.GET_MEMBERS_ERR_OK;
        }

        public SendMsgResult sendMsg(string msg)
        {
            return sendMsg(msg, false, false);
        }

        /// <summary>Sends a message to the joined channel; its outcome comes through onSendMessageResult with the
        /// returned id. offline and historical are accepted; the relay keeps no history.</summary>
        public SendMsgResult sendMsg(string msg, bool enableOfflineMessaging, bool enableHistoricalMessaging)
        {
            SendMsgResult result = new SendMsgResult { msgId = Interlocked.Increment(ref nextMsgId) };
            if (session == null) { result.msgErrCode = T_CHANNEL_MESSAGE_ERR_CODE.CHANNEL_MESSAGE_ERR_USER_NOT_LOGGED_IN; return result; }
            // Only a null or empty message is refused here. The Agora RTM SDK also refuses a
            // channel message larger than its 32 KB limit as an invalid message.
            if (string.IsNullOrEmpty(msg)) { result.msgErrCode = T_CHANNEL_MESSAGE_ERR_CODE.CHANNEL_MESSAGE_ERR_INVALID_MESSAGE; return result; }
            string ch = channelId;
            long id = result.msgId;
            Queue(() =>
            {
                Dictionary<string, object> answer = relay.Post("channel/send", new Dictionary<string, object> { { "session", session }, { "channelId", ch }, { "text", msg } }, RequestTimeoutMs);
                T_CHANNEL_MESSAGE_ERR_CODE state = answer == null ? T_CHANNEL_MESSAGE_ERR_CODE.CHANNEL_MESSAGE_ERR_SENT_TIMEOUT
                    : RelayClient.Code(answer) == 0 ? T_CHANNEL_MESSAGE_ERR_CODE.CHANNEL_MESSAGE_ERR_OK : T_CHANNEL_MESSAGE_ERR_CODE.CHANNEL_MESSAGE_ERR_FAILURE;
                if (onSendMessageResult != null) onSendMessageResult(id, state);
            });
            return result;
        }

        // ---- invitations (calls) ----------------------------------------------------------------------

        public int sendLocalInvitation(string calleeId, string channelId, string content)
        {
            if (session == null) return (int)T_LOCAL_INVITATION_ERR_CODE.LOCAL_INVITATION_ERR_NOT_LOGGEDIN;
            if (string.IsNullOrEmpty(calleeId)) return -1;
            Queue(() =>
            {
                int code = Peer(calleeId, "invitation", channelId, content);
                if (code == 0)
                {
                    ExpireLater(calleeId, channelId);
                    if (onLocalInvitationReceivedByPeer != null) onLocalInvitationReceivedByPeer(calleeId, channelId);
                }
                else if (onLocalInvitationFailure != null)
                {
                    onLocalInvitationFailure(calleeId, channelId, T_LOCAL_INVITATION_ERR_CODE.LOCAL_INVITATION_ERR_PEER_OFFLINE);
                }
            });
            return 0;
        }

        public int cancelLocalInvitation(string calleeId)
        {
            if (session == null) return (int)T_LOCAL_INVITATION_ERR_CODE.LOCAL_INVITATION_ERR_NOT_LOGGEDIN;
            string ch = StopExpire(calleeId);
            if (ch == null) return -1;
            Queue(() =>
            {
                Peer(calleeId, "invitation_cancel", ch, string.Empty);
                if (onLocalInvitationCanceled != null) onLocalInvitationCanceled(calleeId, ch);
            });
            return 0;
        }

        public int acceptRemoteInvitation(string response)
        {
            string caller, ch;
            if (!TakeRemote(out caller, out ch)) return -1;
            Queue(() =>
            {
                if (Peer(caller, "invitation_accept", ch, response) == 0) { if (onRemoteInvitationAccepted != null) onRemoteInvitationAccepted(caller, ch, response); }
                else if (onRemoteInvitationFailure != null) onRemoteInvitationFailure(caller, ch, T_REMOTE_INVITATION_ERR_CODE.REMOTE_INVITATION_ERR_ACCEPT_FAILURE);
            });
            return 0;
        }

        public int refuseRemoteInvitation(string response)
        {
            string caller, ch;
            if (!TakeRemote(out caller, out ch)) return -1;
            Queue(() =>
            {
                if (Peer(caller, "invitation_refuse", ch, response) == 0) { if (onRemoteInvitationRefused != null) onRemoteInvitationRefused(caller, ch, response); }
                else if (onRemoteInvitationFailure != null) onRemoteInvitationFailure(caller, ch, T_REMOTE_INVITATION_ERR_CODE.REMOTE_INVITATION_ERR_PEER_OFFLINE);
            });
            return 0;
        }

        private int Peer(string to, string kind, string ch, string content)
        {
            Dictionary<string, object> answer = relay.Post("peer", new Dictionary<string, object>
            {
                { "session", session }, { "to", to }, { "kind", kind }, { "channelId", ch ?? string.Empty }, { "content", content ?? string.Empty }
            }, RequestTimeoutMs);
            return answer == null ? -1 : RelayClient.Code(answer);
        }

        private bool TakeRemote(out string caller, out string ch)
        {
            lock (sync)
            {
                caller = remoteCaller;
                ch = remoteChannel;
                remoteCaller = null;
                remoteChannel = null;
            }
            return caller != null && session != null;
        }

        private void ExpireLater(string calleeId, string ch)
        {
            lock (sync)
            {
                StopExpireLocked(calleeId);
                Timer t = null;
                t = new Timer(delegate
                {
                    bool expired;
                    lock (sync) expired = pendingInvitations.Remove(calleeId);
                    t.Dispose();
                    if (expired && onLocalInvitationFailure != null) onLocalInvitationFailure(calleeId, ch, T_LOCAL_INVITATION_ERR_CODE.LOCAL_INVITATION_ERR_INVITATION_EXPIRE);
                }, null, InvitationExpireMs, Timeout.Infinite);
                pendingInvitations[calleeId] = t;
                pendingChannels[calleeId] = ch;
            }
        }

        private readonly Dictionary<string, string> pendingChannels = new Dictionary<string, string>();

        private string StopExpire(string calleeId)
        {
            lock (sync)
            {
                string ch;
                pendingChannels.TryGetValue(calleeId ?? string.Empty, out ch);
                StopExpireLocked(calleeId);
                return ch;
            }
        }

        private void StopExpireLocked(string calleeId)
        {
            Timer t;
            if (calleeId != null && pendingInvitations.TryGetValue(calleeId, out t))
            {
                t.Dispose();
                pendingInvitations.Remove(calleeId);
            }
            if (calleeId != null) pendingChannels.Remove(calleeId);
        }

        // ---- receiving --------------------------------------------------------------------------------

        private void StartPolling()
        {
            lock (sync)
            {
                if (poller != null && poller.IsAlive) return;
                poller = new Thread(PollLoop) { IsBackground = true, Name = "rtm-relay-poll" };
                poller.Start();
            }
        }

        private void PollLoop()
        {
            int failures = 0;
            while (!disposed)
            {
                string s = session;
                if (s == null) return;
                Dictionary<string, object> answer = relay.Post("poll", new Dictionary<string, object> { { "session", s }, { "timeoutMs", PollTimeoutMs } }, PollTimeoutMs + RequestTimeoutMs);
                if (session != s) return;
                int code = RelayClient.Code(answer);
                if (answer == null)
                {
                    if (failures++ == 0) RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_RECONNECTING, T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_INTERRUPTED);
                    Thread.Sleep(Math.Min(10000, 1000 * failures));
                    continue;
                }
                if (code != 0)
                {
                    session = null;
                    inChannel = false;
                    RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_ABORTED, code == 8 ? T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_REMOTE_LOGIN : T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_BANNED_BY_SERVER);
                    return;
                }
                if (failures > 0)
                {
                    failures = 0;
                    RaiseState(T_CONNECTION_STATE.CONNECTION_STATE_CONNECTED, T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_SUCCESS);
                }
                object events;
                if (answer.TryGetValue("events", out events) && events is System.Collections.IEnumerable)
                    foreach (object e in (System.Collections.IEnumerable)events)
                    {
                        Dictionary<string, object> ev = e as Dictionary<string, object>;
                        if (ev == null) continue;
                        try { Dispatch(ev); } catch (Exception) { }
                    }
            }
        }

        private void Dispatch(Dictionary<string, object> ev)
        {
            string type = RelayClient.Str(ev, "type");
            string from = RelayClient.Str(ev, "from");
            string ch = RelayClient.Str(ev, "channelId");
            string content = RelayClient.Str(ev, "content") ?? string.Empty;
            switch (type)
            {
                case "invitation":
                    // The callee's side of the expiry: the invitation nobody answered fails here too.
                    Timer expire = null;
                    expire = new Timer(delegate
                    {
                        bool expired;
                        lock (sync) { expired = remoteExpire == expire && remoteCaller == from; if (expired) { remoteCaller = null; remoteChannel = null; } }
                        expire.Dispose();
                        if (expired && onRemoteInvitationFailure != null) onRemoteInvitationFailure(from, ch, T_REMOTE_INVITATION_ERR_CODE.REMOTE_INVITATION_ERR_INVITATION_EXPIRE);
                    }, null, Timeout.Infinite, Timeout.Infinite);
                    lock (sync) { remoteCaller = from; remoteChannel = ch; remoteExpire = expire; }
                    expire.Change(InvitationExpireMs, Timeout.Infinite);
                    if (onRemoteInvitationReceived != null) onRemoteInvitationReceived(from, ch, content);
                    break;
                case "invitation_cancel":
                    lock (sync) { if (remoteCaller == from) { remoteCaller = null; remoteChannel = null; } }
                    if (onRemoteInvitationCanceled != null) onRemoteInvitationCanceled(from, ch, content);
                    break;
                case "invitation_accept":
                    StopExpire(from);
                    if (onLocalInvitationAccepted != null) onLocalInvitationAccepted(from, ch, content);
                    break;
                case "invitation_refuse":
                    StopExpire(from);
                    if (onLocalInvitationRefused != null) onLocalInvitationRefused(from, ch, content);
                    break;
                case "channel_message":
                    if (ch == channelId && onMessageReceived != null) onMessageReceived(from, RelayClient.Str(ev, "text") ?? string.Empty);
                    break;
                case "member_joined":
                    if (ch == channelId && onMemberJoined != null) onMemberJoined(from);
                    break;
                case "member_left":
                    if (ch == channelId && onMemberLeft != null) onMemberLeft(from);
                    break;
                case "member_count":
                    object count;
                    if (ch == channelId && onMemberCountUpdated != null && ev.TryGetValue("count", out count)) onMemberCountUpdated(Convert.ToInt32(count));
                    break;
            }
        }

        // ---- plumbing ---------------------------------------------------------------------------------

        private void Queue(Action action)
        {
            if (disposed) return;
            lock (sync)
            {
                if (sender == null)
                {
                    sender = new Thread(SendLoop) { IsBackground = true, Name = "rtm-relay-send" };
                    sender.Start();
                }
            }
            outbox.Add(action);
        }

        private void SendLoop()
        {
            foreach (Action action in outbox.GetConsumingEnumerable())
            {
                try { action(); } catch (Exception) { }
            }
        }

        private void RaiseState(T_CONNECTION_STATE state, T_CONNECTION_CHANGE_REASON reason)
        {
            if (onConnectionStateChanged != null) onConnectionStateChanged(state, reason);
        }

        public void Dispose()
        {
            if (disposed) return;
            string s = session;
            if (s != null) relay.Post("logout", new Dictionary<string, object> { { "session", s } }, 2000);
            session = null;
            disposed = true;
            outbox.CompleteAdding();
            lock (sync)
            {
                foreach (Timer t in pendingInvitations.Values) t.Dispose();
                pendingInvitations.Clear();
            }
        }
    }
}
