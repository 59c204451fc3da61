/*
 * Turns the protobuf body of a received classroom Packet into the matching Liveroom message, or
 * into one field of it. Each method reads packet.body once through ProtobufHelper.bytesToObject,
 * and the class keeps no state between calls.
 */
using Liveroom;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    class ControlDecoder
    {
        /// <summary>
        /// Each decoder parses the body of the packet. Most return null when parsing fails.
        /// </summary>
        public ClientStatus DecodeNotifyClientStatus(Packet packet)
        {
            return ProtobufHelper.bytesToObject<ClientStatus>(packet.body);
        }

        public string DecodeJoinRoomNotify(Packet packet)
        {
            // An unparsable body gives "" here rather than null, so callers cannot tell a failed
            // parse from an empty username.
            string result = "";
            JoinRoomNotify notify = ProtobufHelper.bytesToObject<JoinRoomNotify>(packet.body);
            if(notify != null)
            {
                result = notify.Username;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when the body cannot be parsed.
        /// </summary>
        public int DecodeServerQos(Packet packet)
        {
            int result = 0;
            ServerQoS notify = ProtobufHelper.bytesToObject<ServerQoS>(packet.body);
            if (notify != null)
            {
                result = (int)notify.otherUDPLoss;
            }
            return result;
        }

        public void DecodeOpenVideo(Packet packet)
        {
            
        }

        public int DecodeNotifyJoinRtc(Packet packet)
        {
             
            // Returns 0 when the body cannot be parsed, as DecodeServerQos does.
            Liveroom.NotifyJoinRTC notify = ProtobufHelper.bytesToObject<Liveroom.NotifyJoinRTC>(packet.body);
            // A parsed message whose rtcUid is 0 gives the same result as a failed parse.
            return notify != null ? notify.rtcUid : 0;
        }

        /// <summary>
        /// The three mic methods differ only in the message type passed to bytesToObject, which
        /// decides how the same body bytes are read.
        /// </summary>
        public McUpSuccess DecodeSellerUpMicSucess(Packet packet)
        {
            return ProtobufHelper.bytesToObject<McUpSuccess>(packet.body);
        }

        public McDownSuccess DecodeSellerDownMicSucess(Packet packet)
        {
            return ProtobufHelper.bytesToObject<McDownSuccess>(packet.body);
        }

        public McReplyInvite DecodeSellerUpMicReply(Packet packet)
        {
            return ProtobufHelper.bytesToObject<McReplyInvite>(packet.body);
        }
    }
}
