/*
 * Turns incoming rich-media packets back into WhiteBoardDll commands. Each body is
 * protobuf-decoded into a Liveroom message and then converted with ObjectConvert.
 */
using WhiteBoardDll;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    class RichMediaDecoder
    {
        //打赏gif
        public SyncSendReward DecodeGif(Packet packet)
        {
            byte[] body = packet.body;
            // A missing or empty body returns null before any decoding, so callers must check for
            // null.
            if (body == null || body.Length <= 0)
            {
                return null;
            }
            Liveroom.SendGif sendgif = ProtobufHelper.bytesToObject<Liveroom.SendGif>(body);
            SyncSendReward rewardcmd = ObjectConvert.ConvertNewToOldRewardObject(sendgif);
            return rewardcmd;
        }

        //问题
        public SyncSendQuestion DecodeQuesion(Packet packet)
        {
            byte[] body = packet.body;
            if (body == null || body.Length <= 0)
            {
                return null;
            }
            Liveroom.SendQuestion question = ProtobufHelper.bytesToObject<Liveroom.SendQuestion>(body);
            SyncSendQuestion questioncmd = ObjectConvert.ConvertNewToOldQuestionObject(question);
            return questioncmd;
        }
    }
}
