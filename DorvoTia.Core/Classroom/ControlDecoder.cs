/*
 * Turns the body bytes of a received control packet into Liveroom protobuf messages through
 * ProtobufHelper.bytesToObject. Each method reads only packet.body and shares no state with the
 * others. Some methods return the whole message. Others pull out one field and fall back to a
 * default when decoding yields null: an empty string for the user name, and 0 for the loss value
 * and the RTC uid. The message types mirror those that ControlEncoder writes, such as ServerQoS
 * and NotifyJoinRTC.
 */
using DorvoTia.Core.RTM;
using DorvoTia.Core.Classroom;

namespace DorvoTia.Core.Classroom
{
    class ControlDecoder
    {
        /// <summary>
        /// 解码客户端状态
        /// </summary>
        public Liveroom.ClientStatus DecodeNotifyClientStatus(Packet packet)
        {
            // No null check is made here, so callers get whatever bytesToObject yields for a body
            // that does not decode.
            Liveroom.ClientStatus clientStatus = ProtobufHelper.bytesToObject<Liveroom.ClientStatus>(packet.body);
            return clientStatus;
        }

        /// <summary>
        /// 解码加入房间通知
        /// </summary>
        public string DecodeJoinRoomNotify(Packet packet)
        {
            string uid = "";
            Liveroom.JoinRoomNotify joinRoomNotify = ProtobufHelper.bytesToObject<Liveroom.JoinRoomNotify>(packet.body);
            if (joinRoomNotify != null)
            {
                // Username is passed through as decoded; the empty default only shows up when the
                // whole message failed to decode.
                uid = joinRoomNotify.Username;
            }
            return uid;
        }

        /// <summary>
        /// 解码Qos
        /// </summary>
        public int DecodeServerQos(Packet packet)
        {
            int lost = 0;

            Liveroom.ServerQoS serverQoS = ProtobufHelper.bytesToObject<Liveroom.ServerQoS>(packet.body);

            if (serverQoS != null)
            {
                // The value is cast to int so callers get the same type that
                // ControlEncoder.EncodeServerQos accepts.
                lost = (int)serverQoS.otherUDPLoss;
            }
            return lost;
        }

        /// <summary>
        /// 解码开启RTC
        /// </summary>
        public void DecodeOpenVideo(Packet packet)
        {

        }

        /// <summary>
        /// 解码加入通知
        /// </summary>
        public int DecodeNotifyJoinRtc(Packet packet)
        {
            Liveroom.NotifyJoinRTC notify = ProtobufHelper.bytesToObject<Liveroom.NotifyJoinRTC>(packet.body);
            // Zero is returned when the body does not decode, as in DecodeServerQos.
            return notify != null ? notify.rtcUid : 0;
        }

        /// <summary>
        /// 解码老师上麦
        /// </summary>
        public Liveroom.McUpSuccess DecodeSellerUpMicSucess(Packet packet)
        {
            Liveroom.McUpSuccess mcUpSuccess = ProtobufHelper.bytesToObject<Liveroom.McUpSuccess>(packet.body);
            return mcUpSuccess;
        }

        /// <summary>
        /// 解码老师下麦
        /// </summary>
        public Liveroom.McDownSuccess DecodeSellerDownMicSucess(Packet packet)
        {
            Liveroom.McDownSuccess mcDownSuccess = ProtobufHelper.bytesToObject<Liveroom.McDownSuccess>(packet.body);
            return mcDownSuccess;
        }

        /// <summary>
        /// 解码老师回应
        /// </summary>
        public Liveroom.McReplyInvite DecodeSellerUpMicReply(Packet packet)
        {
            // Like the other whole-message decoders in this class, this one hands the
            // bytesToObject result straight to the caller without checking it.
            Liveroom.McReplyInvite replyInvate = ProtobufHelper.bytesToObject<Liveroom.McReplyInvite>(packet.body);
            return replyInvate;
        }
    }
}
