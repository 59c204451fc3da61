/*
 * Outbound side of the classroom transport: it sends whiteboard strokes, images and rotations,
 * plus questions, gifts, status and mic messages, and as an RTM.OnRTMSendChannelMessageListener it
 * also takes that listener's callbacks.
 */
using System.Collections.Generic;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    public interface ClassTransport : RTM.OnRTMSendChannelMessageListener
    {
        Dictionary<string, RTM.Parser> GetParsers();
        void RetrySyncbord();
        void StartSyncBoard();
        void StopSyncBoard();
        void SendDockAction(SyncDockViewCmd cmd);
        /// <summary>
        /// Each board send carries a topY and bottomY float pair alongside its payload.
        /// </summary>
        void SendLine(DrawMeta meta, float topY, float bottomY);
        void SendImage(SyncCompressImage imageMate, float topY, float bottomY);
        void SendImageURL(SyncCompressImage imageMate, string url, float topY, float bottomY);
        void SendRotate(SyncRotateCmd rotate, float topY, float bottomY);
        void SendQuestion(SyncSendQuestion question);
        void SendGif(SyncSendReward gif);
        void SendClientStatus(Liveroom.ClientStatus status);
        void SendJoinRoomNotify(string uid);
        void SendOtherAudioLost(int lost);
        /// <summary>
        /// ClassTransportListener's OnClassTransportSendNotifyJoinRtcFail takes an int of this same
        /// name.
        /// </summary>
        void SendNotifyJoinRtc(int rtcUid, int notifyJoinRtcTimes);
        void SendSellerMicUp(string sellername, string techername, long sessionid);
        void SendSellerMicUpCancel(string sellername, string techername, long sessionid);
        void SendSellerDownMic(string sellername, string techername, long sessionid);
    }
}
