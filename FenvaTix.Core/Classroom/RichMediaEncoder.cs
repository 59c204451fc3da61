/*
 * Builds outgoing rich-media packets as the counterpart of RichMediaDecoder. Each command is
 * converted by ObjectConvert, serialized, and wrapped in a Packet with first arguments 2 and 3 and
 * a third of 301 for questions or 300 for GIFs.
 */
using WhiteBoardDll;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    class RichMediaEncoder
    {
        //问题
        public Packet EncodeQuestion(SyncSendQuestion questioncmd)
        {
            Liveroom.SendQuestion question = ObjectConvert.ConvertOldToNewQuestionObject(questioncmd);
            byte[] body = ProtobufHelper.objectToBytes(question);
            return new Packet(2, 3, 301, body);
        }

        //打赏gif
        public Packet EncodeGif(SyncSendReward rewardcmd)
        {
            Liveroom.SendGif sendgif = ObjectConvert.ConvertOldToNewRewardGifObject(rewardcmd);
            byte[] body = ProtobufHelper.objectToBytes(sendgif);
            return new Packet(2, 3, 300, body);
        }
    }
}
