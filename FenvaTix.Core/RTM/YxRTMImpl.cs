/*
 * Wraps one agoraRtm object for the real-time messaging channel. The constructor takes the object
 * from RtmInstanceManager, initializes it with appId, builds the login, call and accept-call
 * managers on that same object, and subscribes the channel events. Send encodes a Packet, sends
 * it, and records the returned message id in sendingPackets. doOnSendMessageResult later looks up
 * that id to report success or failure to the last send listener. Received messages are decoded
 * and handed to channelPacketDispatcher, then mirrored raw to the last transport listener. Each
 * listener kind is kept in a list, and only its last entry is notified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using TalveLix.RTM;

namespace FenvaTix.Core.RTM
{
    public class YxRTMImpl : YxRTM
    {

        /// <summary>
        /// A single slot rather than a list. SetOnRTMReceiveCallListener replaces it, and a null
        /// value makes incoming invitations do nothing.
        /// </summary>
        private OnRTMReceiveCallListener onReceiveCallListener;
        private rtmDll.AgoraRtm agoraRtm;

        private RTMLoginManager rtmLogin;
        private RTMCallManager rtmCall;
        private RTMAcceptCallManager rtmAcceptCall;
        private UserInfo userInfo;

        /// <summary>
        /// 频道成员变更监听器
        /// </summary>
        private LinkedList<OnRTMChannelMemberChangeListener> onRTMChannelMemberChangeListeners = new LinkedList<OnRTMChannelMemberChangeListener>();

        /// <summary>
        /// 加入频道监听器
        /// </summary>
        private LinkedList<OnRTMJoinChannelListener> onRTMJoinChannelListeners = new LinkedList<OnRTMJoinChannelListener>();

        /// <summary>
        /// 离开频道监听器
        /// </summary>
        private LinkedList<OnRTMLeaveChannelListener> onRTMLeaveChannelListeners = new LinkedList<OnRTMLeaveChannelListener>();

        /// <summary>
        /// 状态变更监听器
        /// </summary>
        private LinkedList<OnRTMStateChangedListener> onRTMStateChangedListeners = new LinkedList<OnRTMStateChangedListener>();

        /// <summary>
        /// 获取频道成员监听器
        /// </summary>
        private LinkedList<OnRTMGetChannelMembersListener> onRTMGetMembersListeners = new LinkedList<OnRTMGetChannelMembersListener>();

        /// <summary>
        /// RTM传送通道
        /// </summary>
        private LinkedList<OnRTMTransportListener> onRTMTransportListeners = new LinkedList<OnRTMTransportListener>();

        /// <summary>
        /// 发送频道消息监听
        /// </summary>
        private LinkedList<OnRTMSendChannelMessageListener> onRTMSendMessageListeners = new LinkedList<OnRTMSendChannelMessageListener>();


        /// <summary>
        /// Maps each message id returned by sendMsg to its packet until the send-result callback
        /// arrives. It is accessed under a lock on itself in Send, Leave and doOnSendMessageResult.
        /// </summary>
        private Dictionary<long, Packet> sendingPackets = new Dictionary<long, Packet>();

        /// <summary>
        /// Receives every inbound message that decodes to a Packet, and GetPacketDispatcher exposes
        /// it to other code.
        /// </summary>
        private PacketDispatcher channelPacketDispatcher = new PacketDispatcher();

        public YxRTMImpl(string appId, UserInfo userInfo)
        {
            this.userInfo = userInfo;
            // The object comes from a shared instance manager. init runs before any manager is
            // built, so the managers attach their handlers to an already initialized object.
            this.agoraRtm = TalveLix.RTM.RtmInstanceManager.GetInstance().GetRtm();
            this.agoraRtm.init(appId);

            // The login manager is given the state-changed list object itself. Listeners added
            // later through AddOnRTMStateChangedListener are therefore visible to it without
            // further wiring.
            this.rtmLogin = new RTMLoginManagerImpl(this.agoraRtm, userInfo, this.onRTMStateChangedListeners);
            this.rtmCall = new RTMCallManagerImpl(agoraRtm, userInfo);
            this.rtmAcceptCall = new RTMAcceptCallManagerImpl(agoraRtm, userInfo);

            this.agoraRtm.onChannelJoinSuccess += doOnJoinChannelSuccess;
            // The failure enum is cast to int, so doOnJoinChannelFail serves both this event and a
            // nonzero return from joinChannel in Join.
            this.agoraRtm.onChannelJoinFailure += code => doOnJoinChannelFail((int)code);
            this.agoraRtm.onChannelLeave += doOnLeavedChannel;
            this.agoraRtm.onMessageReceived += doOnRecvMessage;
            this.agoraRtm.onSendMessageResult += doOnSendMessageResult;
            this.agoraRtm.onRemoteInvitationReceived += doOnRemoteInvitationReceived;

            agoraRtm.onGetMembers += doOnGetMembers;
            agoraRtm.onMemberJoined += doOnMemberJoined;
            agoraRtm.onMemberLeft += doOnMemberLeft;
            agoraRtm.onMemberCountUpdated += doOnMemberCountUpdated;
        }

        public void Release()
        {
            // Disposes the agoraRtm object from the constructor, which the three managers also
            // hold.
            this.agoraRtm.Dispose();
        }

        public bool IsOnline()
        {
            // Online state is delegated entirely to the login manager.
            return this.rtmLogin.HasLogged();
        }

        public void Send(Packet packet)
        {
            string json = PacketBase64.Encode(packet);

            rtmDll.SendMsgResult result;

            // A null from PacketBase64.Encode counts as an encoding failure. It is only logged in
            // the else branch, and no send listener is told.
            if (json != null)
            {
                FenvaTixLogger.Debug(string.Format("sendMsg:{0}", packet));

                // Packets with group 2 and type 200 use the three-argument sendMsg overload with
                // false and true. Every other packet uses the default overload.
                if (packet.group == 2 && packet.type == 200)
                {
                    result = agoraRtm.sendMsg(json, false, true);
                }
                else
                {
                    result = agoraRtm.sendMsg(json);
                }

                // Without a result there is no message id to track. The last send listener is told
                // of failure at once with code 1, and the method returns before anything is
                // recorded.
                if (result == null)
                {
                    FenvaTixLogger.Error("sendMsg方法发送rtm数据异常,result==null");

                    OnRTMSendChannelMessageListener listener = this.onRTMSendMessageListeners.LastOrDefault();
                    if (listener != null && packet != null)
                    {
                        FenvaTixLogger.Debug(string.Format("【RTM】send message fail:packet={0},reason:send result is null", packet));
                        listener.OnRTMSendChannelMessageFail(packet, 1);
                    }

                    return;
                }

                FenvaTixLogger.Debug(string.Format("agoraRtm.sendMsg:id={0},ERR_CODE:{1}", result.msgId, result.msgErrCode));

                // The transport listener receives the encoded string, not the Packet. Type 102
                // packets are not mirrored.
                OnRTMTransportListener transportListener = onRTMTransportListeners.LastOrDefault();
                if (transportListener != null)
                {
                    if (packet.type == 102)
                    {
                        // This return also skips recording in sendingPackets. A type-102 packet
                        // sent while a transport listener is registered therefore never gets a
                        // success or failure callback. With no transport listener it is recorded
                        // as usual.
                        return;
                    }

                    transportListener.OnRTMSended(json);
                }

                lock (this.sendingPackets)
                {
                    // Dictionary.Add throws ArgumentException if this msgId is already present.
                    this.sendingPackets.Add(result.msgId, packet);
                }
            }
            else
            {
                FenvaTixLogger.Error(String.Format("PacketBase64.Encode fail:packet={0}", packet));
            }
        }

        public void Join(string channelId)
        {
            FenvaTixLogger.Info(String.Format("YxRTM.Join:{0}", channelId));

            // Runs on the thread pool, so Join returns before the channel is created. The
            // creatChannel result is ignored. A nonzero joinChannel return is reported through
            // doOnJoinChannelFail on that pool thread, while success arrives through the
            // onChannelJoinSuccess event.
            Task.Run(() =>
            {
                this.agoraRtm.creatChannel(channelId);

                int ret = this.agoraRtm.joinChannel();
                if (ret != 0)
                {
                    doOnJoinChannelFail(ret);
                }
            });
        }

        public void Leave()
        {
            FenvaTixLogger.Info("YxRTM.Leave");
            this.agoraRtm.leaveChannel();

            // Dropping pending packets means send results that arrive after leaving find no entry
            // and notify no listener.
            lock (this.sendingPackets)
            {
                this.sendingPackets.Clear();
            }
        }

        public void GetMembers()
        {
            rtmDll.T_GET_MEMBERS_ERR ret = this.agoraRtm.getMembers();

            // Zero means the request was accepted. The member list itself arrives later through
            // doOnGetMembers.
            if (ret != 0)
            {
                FenvaTixStaticLog.Log(string.Format("rtm getMembers API is error,error={0}", ret));
            }
            else
            {
                FenvaTixStaticLog.Log(string.Format("rtm getMembers API is OK"));
            }
        }


        private void doOnSendMessageResult(long messageId, rtmDll.T_CHANNEL_MESSAGE_ERR_CODE state)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】doOnSendMessageResult,messageId;{0},state;{1}", messageId, state));

            Packet sendedPacket = null;
            lock (this.sendingPackets)
            {
                // TryGetValue leaves sendedPacket null for an unknown id, such as one cleared by
                // Leave or a type-102 packet that was never recorded. Both branches below then
                // skip the listener.
                this.sendingPackets.TryGetValue(messageId, out sendedPacket);
                if (sendedPacket != null)
                {
                    this.sendingPackets.Remove(messageId);
                }
            }

            // State 0 is success. Any other state is passed to OnRTMSendChannelMessageFail as its
            // int value.
            if (state == 0)
            {
                OnRTMSendChannelMessageListener listener = this.onRTMSendMessageListeners.LastOrDefault();
                if (listener != null && sendedPacket != null)
                {
                    FenvaTixLogger.Debug(string.Format("【RTM】send message success:packet={0}", sendedPacket));
                    listener.OnRTMSendChannelMessageSuccess(sendedPacket);
                }
            }
            else
            {
                OnRTMSendChannelMessageListener listener = this.onRTMSendMessageListeners.LastOrDefault();
                if (listener != null && sendedPacket != null)
                {
                    FenvaTixLogger.Debug(string.Format("【RTM】send message fail:packet={0},reason:{1}", sendedPacket, state));
                    listener.OnRTMSendChannelMessageFail(sendedPacket, (int)state);
                }
            }
        }


        private void doOnRecvMessage(string uid, string msg)
        {
            // A null result means msg could not be decoded. It is only logged, and neither the
            // dispatcher nor any listener sees it.
            Packet packet = PacketBase64.Decode(msg);

            if (packet != null)
            {
                FenvaTixLogger.Debug(string.Format("recvMsg:uid={0},packet={1}", uid, packet));

                // Dispatch runs before the type check below, so type 102 packets still reach the
                // dispatcher; only their raw mirror to the transport listener is skipped.
                this.channelPacketDispatcher.Dispatch(packet);

                OnRTMTransportListener listener = this.onRTMTransportListeners.LastOrDefault();
                if (listener != null)
                {
                    if (packet.type == 102)
                    {
                        return;
                    }

                    // The listener gets the original encoded msg, not the decoded packet.
                    listener.OnRTMRecved(msg);
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("PacketBase64.Decode fail:uid={0},msg={1}", uid, msg));
            }
        }

        private void doOnJoinChannelSuccess()
        {
            FenvaTixStaticLog.Log("agora_rtm_join", "rtm join channel success");

            OnRTMJoinChannelListener listener = this.onRTMJoinChannelListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMJoinChannelSuccess();
            }
        }

        private void doOnJoinChannelFail(int code)
        {
            FenvaTixStaticLog.Log("agora_rtm_join", string.Format("rtm join channel failure,reason={0}", code));

            OnRTMJoinChannelListener listener = this.onRTMJoinChannelListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMJoinChannelFail(code);
            }
        }

        private void doOnLeavedChannel(rtmDll.T_LEAVE_CHANNEL_ERR code)
        {
            if (code == 0)
            {
                FenvaTixStaticLog.Log("rtm leave channel success");
            }
            else
            {
                FenvaTixStaticLog.Log(string.Format("rtm leave channel fail,reason={0}", code));
            }

            // The listener is called for both outcomes and receives the leave code, with 0 meaning
            // success.
            OnRTMLeaveChannelListener listener = this.onRTMLeaveChannelListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMLeaveChannel((int)code);
            }
        }

        private void doOnRemoteInvitationReceived(string calleeId, string channelId, string content)
        {
            OnRTMReceiveCallListener listener = this.onReceiveCallListener;
            if (listener != null)
            {
                // The content is decoded only when a listener is set. The sender's id is passed to
                // Invoke as its first argument.
                string json = PacketBase64.DecodeString(content);

                listener.Invoke(calleeId, json);
            }
        }

        private void doOnGetMembers(string[] membersUid, int userCount, rtmDll.T_GET_MEMBERS_ERR errorCode)
        {
            OnRTMGetChannelMembersListener listener = this.onRTMGetMembersListeners.LastOrDefault();

            if (listener != null)
            {
                // Zero is success. The uid array is joined with commas only for the log, and the
                // array and count are passed on unchanged.
                if (errorCode == 0)
                {
                    string members = string.Join(",", membersUid);
                    FenvaTixStaticLog.Log(string.Format("rtm get channel members success [{0}]", members));

                    listener.OnRTMGetChannelMembersSuccess(membersUid, userCount);
                }
                else
                {
                    FenvaTixStaticLog.Log(string.Format("rtm get channel members failure,reason={0}", errorCode));
                    listener.OnRTMGetChannelMembersFailure((int)errorCode);
                }
            }
        }

        private void doOnMemberJoined(string uid)
        {
            FenvaTixLogger.Debug(string.Format("YxRTC.doOnMemberJoined:{0}", uid));

            FenvaTixStaticLog.Log(string.Format("rtm channel member joined,uid={0}", uid));

            OnRTMChannelMemberChangeListener listener = this.onRTMChannelMemberChangeListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMChannelMemberJoined(uid);
            }
        }

        private void doOnMemberLeft(string uid)
        {
            FenvaTixLogger.Debug(string.Format("YxRTC.doOnMemberLeft:{0}", uid));

            FenvaTixStaticLog.Log(string.Format("rtm channel member left,uid={0}", uid));

            OnRTMChannelMemberChangeListener listener = this.onRTMChannelMemberChangeListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMChennelMemberLeft(uid);
            }
        }

        private void doOnMemberCountUpdated(int memberCount)
        {
            // Count updates are only logged and reach no listener.
            FenvaTixStaticLog.Log(string.Format("rtm channel member count updated = {0}", memberCount));
        }

        public RTMLoginManager LoginManager()
        {
            return this.rtmLogin;
        }

        public RTMCallManager CallManager()
        {
            return this.rtmCall;
        }

        public RTMAcceptCallManager AcceptCallManager()
        {
            return this.rtmAcceptCall;
        }

        public PacketDispatcher GetPacketDispatcher()
        {
            return this.channelPacketDispatcher;
        }

        public void AddOnRTMStateChangedListener(OnRTMStateChangedListener listener)
        {
            // No duplicate check here. A listener added twice is still registered after one
            // Remove, because LinkedList.Remove takes out only the first occurrence.
            this.onRTMStateChangedListeners.AddLast(listener);
        }

        public void RemoveOnRTMStateChangedListener(OnRTMStateChangedListener listener)
        {
            this.onRTMStateChangedListeners.Remove(listener);
        }

        public void AddOnRTMJoinChannelListener(OnRTMJoinChannelListener listener)
        {
            this.onRTMJoinChannelListeners.AddLast(listener);
        }

        public void RemoveOnRTMJoinChannelListener(OnRTMJoinChannelListener listener)
        {
            this.onRTMJoinChannelListeners.Remove(listener);
        }

        public void AddOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener)
        {
            // Unlike the state, join and transport lists, add and remove here lock on the list and
            // skip duplicates.
            lock (this.onRTMLeaveChannelListeners)
            {
                if (!this.onRTMLeaveChannelListeners.Contains(listener))
                {
                    this.onRTMLeaveChannelListeners.AddLast(listener);
                }
            }
        }

        public void RemoveOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener)
        {
            lock (this.onRTMLeaveChannelListeners)
            {
                this.onRTMLeaveChannelListeners.Remove(listener);
            }
        }

        public void SetOnRTMReceiveCallListener(OnRTMReceiveCallListener listener)
        {
            // Overwrites any previous listener. There is only ever one receiver of incoming
            // invitations.
            this.onReceiveCallListener = listener;
        }

        public void AddOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener)
        {
            lock (this.onRTMChannelMemberChangeListeners)
            {
                if (!this.onRTMChannelMemberChangeListeners.Contains(listener))
                {
                    this.onRTMChannelMemberChangeListeners.AddLast(listener);
                }
            }
        }

        public void RemoveOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener)
        {
            lock (this.onRTMChannelMemberChangeListeners)
            {
                this.onRTMChannelMemberChangeListeners.Remove(listener);
            }
        }

        public void AddOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener)
        {
            lock (this.onRTMGetMembersListeners)
            {
                // Locked, but with no duplicate check, so repeated adds create repeated entries.
                this.onRTMGetMembersListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener)
        {
            lock (this.onRTMGetMembersListeners)
            {
                this.onRTMGetMembersListeners.Remove(listener);
            }
        }

        public void AddOnRTMTransportListener(OnRTMTransportListener listener)
        {
            // Unsynchronized and without a duplicate check. The last entry is the one that Send
            // and doOnRecvMessage mirror traffic to.
            onRTMTransportListeners.AddLast(listener);
        }

        public void RemoveOnRTMTransportListener(OnRTMTransportListener listener)
        {
            onRTMTransportListeners.Remove(listener);
        }

        public void AddOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener)
        {
            // The last entry receives every send success and failure, including the immediate
            // failure with code 1 raised in Send.
            this.onRTMSendMessageListeners.AddLast(listener);
        }

        public void RemoveOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener)
        {
            this.onRTMSendMessageListeners.Remove(listener);
        }

    }
}
