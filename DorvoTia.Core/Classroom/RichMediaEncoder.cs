/*
 * Works the reverse way from RichMediaDecoder. ObjectConvert maps a SyncSendQuestion or
 * SyncSendReward onto its Liveroom message, which is serialized into a Packet numbered 2, 3, 301
 * for questions or 2, 3, 300 for rewards. These are the triples behind
 * ClassPakcetKey.RichMediaQuestion and RichMediaGif.
 */
using DorvoTia.Core.RTM;
using DorvoTia.Core.Classroom;

namespace DorvoTia.Core.Classroom
{
    class RichMediaEncoder
    {
        public Packet EncodeQuestion(SyncSendQuestion questioncmd)
        {
            Liveroom.SendQuestion question = ObjectConvert.ConvertOldToNewQuestionObject(questioncmd);
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.SendQuestion>(question);

            return new Packet(2, 3, 301, data);
        }

        public Packet EncodeGif(SyncSendReward rewardcmd)
        {
            Liveroom.SendGif gif = ObjectConvert.ConvertOldToNewRewardGifObject(rewardcmd);
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.SendGif>(gif);
            return new Packet(2, 3, 300, data);
        }
    }
}
