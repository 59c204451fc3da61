/*
 * Builds outgoing classroom control packets. Each method fills a Liveroom protobuf message from
 * its arguments, serializes it with ProtobufHelper.objectToBytes, and wraps the bytes in a Packet.
 * Every packet has 2 and 1 as its first two arguments and its own third argument. The class holds
 * no state, so the methods can be called in any order.
 */
using System;
using Liveroom;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    class ControlEncoder
    {
        public Packet EncodeNotifyClientStatus(ClientStatus status)
        {
            byte[] body = ProtobufHelper.objectToBytes(status);
            // If serialization fails, objectToBytes returns an empty array and the packet is still
            // built with that empty body.
            return new Packet(2, 1, 100, body);
        }

        public Packet EncodeJoinRoomNotify(string uid)
        {
            // The uid string itself goes to the serializer; it is not wrapped in a message object
            // first.
            byte[] body = ProtobufHelper.objectToBytes(uid);
            return new Packet(2, 1, 103, body);
        }

        public Packet EncodeServerQos(int lost)
        {
            ServerQoS serverQoS = new ServerQoS();
            serverQoS.otherUDPLoss = lost;

            byte[] body = ProtobufHelper.objectToBytes(serverQoS);
            return new Packet(2, 1, 102, body);
        }

        public Packet EncodeOpenVideo()
        {
            // No fields are set, so the body is just the serialized default OpenVideo message.
            OpenVideo openVideo = new OpenVideo();
            
            byte[] body = ProtobufHelper.objectToBytes(openVideo);
            return new Packet(2, 1, 106, body);
        }

        public Packet EncodeNotifyJoinRtc(int rtcUid)
        {
            NotifyJoinRTC notifyJoinRTC = new NotifyJoinRTC();
            notifyJoinRTC.rtcUid = rtcUid;
            byte[] body = ProtobufHelper.objectToBytes(notifyJoinRTC);
            return new Packet(2, 1, 107, body);
        }

        public Packet EncodeSellerUpMic(String username,String fromname,long sessionid)
        {
            // The invite, its cancel and the down-mic message carry the same three fields. Only
            // the message class and the third Packet argument (108, 109, 112) tell them apart.
            McInviteUp mcInviteUp = new McInviteUp();
            mcInviteUp.userName = username;
            mcInviteUp.fromName = fromname;
            mcInviteUp.sessionId = sessionid;
            byte[] body = ProtobufHelper.objectToBytes(mcInviteUp);
            return new Packet(2, 1, 108, body);
        }

        public Packet EncodeSellerUpMicCancel(String username, String fromname, long sessionid)
        {
            McInviteCancel mcInviteCancel = new McInviteCancel();
            mcInviteCancel.userName = username;
            mcInviteCancel.fromName = fromname;
            mcInviteCancel.sessionId = sessionid;
            byte[] body = ProtobufHelper.objectToBytes(mcInviteCancel);
            return new Packet(2, 1, 109, body);
        }

        public Packet EncodeSellerDownMic(String username, String fromname, long sessionid)
        {
            McDown mcDown = new McDown();
            mcDown.userName = username;
            mcDown.fromName = fromname;
            mcDown.sessionId = sessionid;
            byte[] body = ProtobufHelper.objectToBytes(mcDown);
            return new Packet(2, 1, 112, body);
        }
    }
}
