/*
 * Builds outgoing control packets. Each method fills one Liveroom protobuf message, serializes it
 * with ProtobufHelper.objectToBytes and wraps the bytes in a Packet with three leading numbers.
 * The first two numbers are always 2 and 1 here; the third differs per method (100, 102, 103, 106,
 * 107, 108, 109, 112). Where ClassPakcetKey has a key for the same triple, the numbers concatenate
 * into that key: (2, 1, 100) and ControlClientStatus both give "21100". The class holds no state,
 * so its methods can be called in any order.
 */
using DorvoTia.Core.RTM;
using DorvoTia.Core.Classroom;

namespace DorvoTia.Core.Classroom
{
    class ControlEncoder
    {
        /// <summary>
        /// 编码发送客户端状态
        /// </summary>
        public Packet EncodeNotifyClientStatus(Liveroom.ClientStatus status)
        {
            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.ClientStatus>(status);
            return new Packet(2, 1, 100, bts);
        }

        /// <summary>
        /// 编码发送加入房间通知
        /// </summary>
        public Packet EncodeJoinRoomNotify(string uid)
        {
            // The uid is carried as the user name of a JoinRoomNotify message.
            Liveroom.JoinRoomNotify notify = new Liveroom.JoinRoomNotify
            {
                Username = uid
            };
            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.JoinRoomNotify>(notify);
            return new Packet(2, 1, 103, bts);
        }

        /// <summary>
        /// 编码发送qos通知
        /// </summary>
        public Packet EncodeServerQos(int lost)
        {
            Liveroom.ServerQoS serverQoS = new Liveroom.ServerQoS
            {
                otherUDPLoss = lost
            };
            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.ServerQoS>(serverQoS);
            return new Packet(2, 1, 102, bts);
        }

        /// <summary>
        /// 编码发送打开RTC
        /// </summary>
        public Packet EncodeOpenVideo()
        {
            // OpenVideo goes out with no fields set, so the body is an empty message and only the
            // number 106 sets this packet apart.
            Liveroom.OpenVideo openVideo = new Liveroom.OpenVideo();

            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.OpenVideo>(openVideo);

            return new Packet(2, 1, 106, bts);
        }

        /// <summary>
        /// 编码加入RTC通知
        /// </summary>
        public Packet EncodeNotifyJoinRtc(int rtcUid)
        {
           Liveroom.NotifyJoinRTC notify = new Liveroom.NotifyJoinRTC
            {
                rtcUid = rtcUid,
            };

            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.NotifyJoinRTC>(notify);

            return new Packet(2, 1, 107, bts);
        }

        /// <summary>
        /// 编码老师发起上麦
        /// </summary>
        public Packet EncodeSellerUpMic(string username,string fromname,long sessionid)
        {
            // The invite, cancel and down methods fill the same userName, fromName and sessionId
            // fields and differ only in message type and packet number (108, 109, 112), so the
            // caller's choice of method alone decides which step is sent.
            Liveroom.McInviteUp inviteup = new Liveroom.McInviteUp
            {
                userName = username,
                fromName = fromname,
                sessionId = sessionid
            };

            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.McInviteUp>(inviteup);
            return new Packet(2, 1, 108, bts);
        }


        /// <summary>
        /// 编码老师取消上麦
        /// </summary>
        public Packet EncodeSellerUpMicCancel(string username, string fromname, long sessionid)
        {
            Liveroom.McInviteCancel cancel = new Liveroom.McInviteCancel
            {
                userName = username,
                fromName = fromname,
                sessionId = sessionid
            };

            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.McInviteCancel>(cancel);

            return new Packet(2, 1, 109, bts);
        }


        /// <summary>
        /// 老师发起下麦
        /// </summary>
        public Packet EncodeSellerDownMic(string username, string fromname, long sessionid)
        {
            Liveroom.McDown down = new Liveroom.McDown
            {
                userName = username,
                fromName = fromname,
                sessionId = sessionid
            };

            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.McDown>(down);

            return new Packet(2, 1, 112, bts);

        }
    }
}
