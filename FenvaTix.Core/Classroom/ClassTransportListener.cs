/*
 * Inbound side of the classroom transport: callbacks for board sync progress, received board
 * operations, questions, gifts, peer status, join notices, server loss figures and mic replies.
 */
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    public interface ClassTransportListener
    {
        void OnClassTransportSyncStart();
        void OnClassTransportSyncProgress(int curr, int total);
        void OnClassTransportSyncCompleted();
        void OnClassTransportSyncError();
        void OnClassTransportRecvBoardOps(WhiteboardData data);
        void OnClassTransportReceiveQuestion(SyncSendQuestion question);
        void OnClassTransportReceiveGif(SyncSendReward gifInfo);
        void OnClassTransportRecvOtherStateChanged(Liveroom.ClientStatus status);
        void OnClassTransportRecvJoinRoomNotify(string uid);
        /// <summary>
        /// RecvServerQos gets a single int lost value; ClassTransport.SendOtherAudioLost sends an
        /// int of the same name.
        /// </summary>
        void OnClassTransportRecvServerQos(int lost);
        void OnClassTransportRecvNotifyJoinRtc(int rtcUid);
        void OnClassTransportSendNotifyJoinRtcFail(int notifyJoinRtcTimes);
        /// <summary>
        /// Mic callbacks pair a real name with a success or agree flag.
        /// </summary>
        void OnClassTransportSellerUpMicSucess(string realname, bool isMicUpSuccess);
        void OnClassTransportSellerUpMicReply(string realname, bool agree);
        void OnClassTransportSellerDownMicSucess(string realname, bool isMicDownSuccess);
    }
}
