/*
 * Decodes reward and question packets in two steps. The protobuf bytes first become
 * Liveroom.SendGif or Liveroom.SendQuestion. ObjectConvert then maps these onto the SyncSendReward
 * and SyncSendQuestion command types.
 */
using DorvoTia.Core.RTM;
using DorvoTia.Core.Classroom;

namespace DorvoTia.Core.Classroom
{
    class RichMediaDecoder
    {
        /// <summary>
        /// 解码单个奖杯数据,失败返回null
        /// </summary>
        public SyncSendReward DecodeGif(Packet packet)
        {
            byte[] buf = packet.body;
            // A null or empty body returns null before parsing, so ObjectConvert is never called
            // for empty input.
            if (buf == null || buf.Length <= 0)
            {
                return null;
            }

            Liveroom.SendGif gif = ProtobufHelper.bytesToObject<Liveroom.SendGif>(buf);
            SyncSendReward rewardGifCmd = ObjectConvert.ConvertNewToOldRewardObject(gif);
            return rewardGifCmd;
        }

        /// <summary>
        /// 解码单个奖杯题数据,失败返回null
        /// </summary>
        public SyncSendQuestion DecodeQuesion(Packet packet)
        {
            byte[] buf = packet.body;
            if (buf == null || buf.Length <= 0)
            {
                return null;
            }

            Liveroom.SendQuestion question = ProtobufHelper.bytesToObject<Liveroom.SendQuestion>(buf);

            SyncSendQuestion questionCmd = ObjectConvert.ConvertNewToOldQuestionObject(question);

            return questionCmd;
        }
    }
}
