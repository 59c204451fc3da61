/*
 * Handles the answering side of a call invitation. Accept and Refuse Base64-encode a response
 * string and pass it to the agoraRtm object. The constructor attaches four remote-invitation
 * handlers to that same object. Canceled, failure and accepted events go to the most recently
 * added listener that is still registered. The refused event is only written to the debug log.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvaTix.Core.RTM
{
    public class RTMAcceptCallManagerImpl : RTMAcceptCallManager
    {
        private rtmDll.AgoraRtm agoraRtm;
        private UserInfo userInfo;
        /// <summary>
        /// Kept in insertion order without duplicates. Every handler reads only the last element,
        /// so when several listeners are registered, earlier ones receive nothing until the later
        /// ones are removed.
        /// </summary>
        private LinkedList<RTMAcceptCallListener> rtmAcceptCallListeners = new LinkedList<RTMAcceptCallListener>();

        /// <summary>
        /// Both arguments are stored as given. The handlers are attached here, so invitation events
        /// raised by agoraRtm reach this instance from construction on.
        /// </summary>
        public RTMAcceptCallManagerImpl(rtmDll.AgoraRtm agoraRtm, UserInfo userInfo)
        {
            this.agoraRtm = agoraRtm;
            this.userInfo = userInfo;

            this.agoraRtm.onRemoteInvitationCanceled += doOnRemoteInvitationCanceled;
            this.agoraRtm.onRemoteInvitationFailure += doOnRemoteInvitationFailure;
            this.agoraRtm.onRemoteInvitationAccepted += doOnRemoteInvitationAccepted;
            this.agoraRtm.onRemoteInvitationRefused += doOnRemoteInvitationRefused;
        }

        /// <summary>
        /// The response is passed through PacketBase64.EncodeString before it is sent. On the
        /// calling side, RTMCallManagerImpl decodes the accepted response with
        /// PacketBase64.DecodeString, so the two must stay paired.
        /// </summary>
        public void Accept(string response)
        {
            string resposneNew = PacketBase64.EncodeString(response);
            this.agoraRtm.acceptRemoteInvitation(resposneNew);
        }

        public void Refuse(string response)
        {
            string response_new = PacketBase64.EncodeString(response);
            this.agoraRtm.refuseRemoteInvitation(response_new);
        }

        private void doOnRemoteInvitationCanceled(string callerId, string channelId, string content)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationCanceled:callerId={0},channelId={1},content={2}", callerId, channelId, content));

            // LastOrDefault yields null when no listener is registered, and the null check turns
            // the event into a log line only.
            RTMAcceptCallListener listener = this.rtmAcceptCallListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMAcceptCallRemoteCanceled();
            }
        }

        private void doOnRemoteInvitationFailure(string calleeId, string channelId, rtmDll.T_REMOTE_INVITATION_ERR_CODE errorCode)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationFailure:callerId={0},channelId={1},content={2}", calleeId, channelId, errorCode));

            RTMAcceptCallListener listener = this.rtmAcceptCallListeners.LastOrDefault();
            if (listener != null)
            {
                // The invitation error enum is cast to int, so listeners receive the raw numeric
                // code.
                listener.OnRTMAcceptCallFailure((int)errorCode);
            }
        }

        private void doOnRemoteInvitationAccepted(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationAccepted:callerId={0},channelId={1},content={2}", calleeId, channelId, response));

            RTMAcceptCallListener listener = this.rtmAcceptCallListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMAcceptCallRemoteAccepted();
            }
        }

        /// <summary>
        /// Only logged. No listener method is called for a refusal.
        /// </summary>
        private void doOnRemoteInvitationRefused(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationRefused:callerId={0},channelId={1},content={2}", calleeId, channelId, response));

        }

        public void AddRTMAcceptCallListener(RTMAcceptCallListener listener)
        {
            // Contains uses the listener's equality, so adding the same listener twice is ignored
            // and it cannot take two places in the list.
            if (!this.rtmAcceptCallListeners.Contains(listener))
            {
                this.rtmAcceptCallListeners.AddLast(listener);
            }
        }

        public void RemoveRTMAcceptCallListener(RTMAcceptCallListener listener)
        {
            // LinkedList.Remove does nothing, apart from returning false, when the listener is not
            // in the list.
            this.rtmAcceptCallListeners.Remove(listener);
        }
    }
}
