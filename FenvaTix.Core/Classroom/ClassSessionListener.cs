/*
 * Callback contract through which a class session reports whiteboard sync progress, errors and
 * warnings, connection loss and recovery, the other side's status, audio and video state, room
 * state, received questions and gifts, and mic events.
 */
using FenvaTix.Core.CoreApi;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    public interface ClassSessionListener
    {
        void OnClassSessionSyncStart();
        /// <summary>
        /// Progress arrives as two ints, curr out of total.
        /// </summary>
        void OnClassSessionSyncProgress(int curr, int total);
        void OnClassSessionSyncCompleted();
        void OnClassSessionSyncError();
        void OnClassSessionClassFinished();
        /// <summary>
        /// Errors and warnings each carry an enum code from ErrorCodes.cs plus an extra int reason.
        /// </summary>
        void OnClassSessionError(ClassSessionErrorCode errorCode, int reason);
        void OnClassSessionWarning(ClassSessionWarningCode warningCode, int reason);
        /// <summary>
        /// Disconnected and Reconnected each have a no-argument form and a two-flag form, and an
        /// implementer must provide both.
        /// </summary>
        void OnClassSessionDisconnected();
        void OnClassSessionReconnected();
        void OnClassSessionOtherStateChanged(Liveroom.ClientStatus state);
        void OnClassSessionOtherJoinRoom(bool before);
        void OnClassSessionOtherLeaveRoom();
        void OnClassSessionReceiveQuestion(SyncSendQuestion question);
        void OnClassSessionReceiveGif(SyncSendReward gifInfo);
        void OnClassSessionRemoteEnableVideo(bool enable);
        void OnClassSessionRemoteEnableCamera(bool enable);
        void OnClassSessionOtherEnableVideo(bool enable);
        void OnClassSessionOtherEnableCamera(bool enable);
        /// <summary>
        /// Local, remote and other audio quality each arrive as the AudioQuality enum: Good, Bad or
        /// Unconnected.
        /// </summary>
        void OnClassSessionLocalAudioQuality(AudioQuality quality);
        void OnClassSessionRemoteAudioQuality(AudioQuality quality);
        void OnClassSessionOtherAudioQuality(AudioQuality quality);
        void OnClassSessionRefreshRoomState(RoomStatusResult roomState);
        void OnClassSessionWillExpire();
        void OnClassSessionDisconnected(bool isOtherSide, bool isRtcDisconnect);
        void OnClassSessionConnectLost(bool isOtherSide, bool isRtcDisconnect);
        void OnClassSessionReconnected(bool isOtherSide, bool isRtcDisconnect);
        void OnClassSessionNotifyJoinRtcFail();
        void OnClassSessionUpMic(string realname, bool isUpMicSuccess);
        void OnClassSessionDownMic(string realname, bool isDownMicSuccess);
        void OnClassSessionInviteMicResult(string realname, bool isAgree);
        void OnClassSessionJoinRtc();
        void OnClassSessionLeaveRtc();
    }
}
