/*
 * Drives the calling side of an invitation. Call Base64-encodes the content and sends a local
 * invitation to uid with a fixed channel string. Cancel withdraws the invitation to uid. The
 * return codes of both are only logged, so outcomes reach callers through listener callbacks. The
 * constructor attaches five local-invitation handlers: accepted, refused and failure go to the
 * last registered listener, with the accepted response Base64-decoded first, while
 * received-by-peer and canceled are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvaTix.Core.RTM
{
    public class RTMCallManagerImpl : RTMCallManager
    {
        private rtmDll.AgoraRtm agoraRtm;
        private UserInfo userInfo;
        /// <summary>
        /// Same rules as the accept manager's list: no duplicates, and only the last entry is
        /// notified.
        /// </summary>
        private LinkedList<RTMCallListener> rtmCallListeners = new LinkedList<RTMCallListener>();

        public RTMCallManagerImpl(rtmDll.AgoraRtm agoraRtm, UserInfo userInfo)
        {
            this.agoraRtm = agoraRtm;
            this.userInfo = userInfo;
            this.agoraRtm.onLocalInvitationAccepted += doOnLocalInvitationAccepted;
            this.agoraRtm.onLocalInvitationRefused += doOnLocalInvitationRefused;
            this.agoraRtm.onLocalInvitationReceivedByPeer += doOnLocalInvitationReceivedByPeer;
            this.agoraRtm.onLocalInvitationFailure += doOnLocalInvitationFailure;
            this.agoraRtm.onLocalInvitationCanceled += doOnLocalInvitationCanceled;
        }

        /// <summary>
        /// Returns nothing. The caller learns the result only through OnRemoteAccepted,
        /// OnRemoteRefused or OnFailure on the last registered listener.
        /// </summary>
        public void Call(string uid, string content)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】RTMCallManager.Call:{0},{1}", uid, content));

            string contentNew = PacketBase64.EncodeString(content);
            // Every call uses the same literal channel argument. The int return code is logged and
            // otherwise discarded.
            int ret = this.agoraRtm.sendLocalInvitation(uid, "666", contentNew);

            FenvaTixLogger.Debug(string.Format("【RTM】sendLocalInvitation:ret={0}", ret));
        }

        public void Cancel(string uid)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】RTMCallManager.Cancel:{0}", uid));
            // The cancel result code is only logged. A confirmed cancellation comes back through
            // doOnLocalInvitationCanceled, which notifies no listener.
            int ret = this.agoraRtm.cancelLocalInvitation(uid);

            FenvaTixLogger.Debug(string.Format("【RTM】cancelLocalInvitation:ret={0}", ret));
        }

        private void doOnLocalInvitationAccepted(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(String.Format("【RTM】doOnLocalInvitationAccepted:calleeId:{0},channelId:{1},response:{2}", calleeId, channelId, response));

            RTMCallListener listener = this.rtmCallListeners.LastOrDefault();
            if (listener != null)
            {
                // Decoding runs only when a listener exists. It reverses the
                // PacketBase64.EncodeString that RTMAcceptCallManagerImpl.Accept applies to its
                // response.
                string json = PacketBase64.DecodeString(response);
                listener.OnRemoteAccepted(json);
            }

        }

        private void doOnLocalInvitationRefused(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(String.Format("【RTM】doOnLocalInvitationRefused:calleeId:{0},channelId:{1},response:{2}", calleeId, channelId, response));

            RTMCallListener listener = this.rtmCallListeners.LastOrDefault();
            if (listener != null)
            {
                // The refusal response text is logged above but not passed to the listener.
                listener.OnRemoteRefused();
            }
        }

        private void doOnLocalInvitationReceivedByPeer(string calleeId, string channelId)
        {
            FenvaTixLogger.Debug(String.Format("【RTM】doOnLocalInvitationReceivedByPeer:calleeId:{0},channelId:{1}", calleeId, channelId));
        }

        private void doOnLocalInvitationFailure(string calleeId, string channelId, rtmDll.T_LOCAL_INVITATION_ERR_CODE errorCode)
        {
            FenvaTixLogger.Debug(String.Format("【RTM】doOnLocalInvitationFailure:calleeId:{0},channelId:{1},response:{2}", calleeId, channelId, errorCode));

            RTMCallListener listener = this.rtmCallListeners.LastOrDefault();
            if (listener != null)
            {
                // The local-invitation error enum is passed on as its int value.
                listener.OnFailure((int)errorCode);
            }
        }

        /// <summary>
        /// Only logs. Listeners are not told that a cancellation completed.
        /// </summary>
        private void doOnLocalInvitationCanceled(string calleeId, string channelId)
        {
            FenvaTixLogger.Debug(String.Format("【RTM】doOnLocalInvitationReceivedByPeer:calleeId:{0},channelId:{1}", calleeId, channelId));
        }

        public void AddRTMCallListener(RTMCallListener listener)
        {
            // A listener that is already present is not added again.
            if (!this.rtmCallListeners.Contains(listener))
            {
                this.rtmCallListeners.AddLast(listener);
            }
        }

        public void RemoveRTMCallListener(RTMCallListener listener)
        {
            this.rtmCallListeners.Remove(listener);
        }
    }
}
