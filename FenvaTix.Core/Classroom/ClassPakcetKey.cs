/*
 * Provides lookup keys for incoming packet kinds, each a string formed by writing three numbers
 * one after another; these are the same triples the encoders pass to Packet. WhiteboardBoardOps
 * joins 2, 2 and 200 into "22200", and ControlClientStatus gives "21100". The keys have no
 * separators, so they stay distinct only because each triple listed here yields a different
 * string.
 */
namespace FenvaTix.Core.Classroom
{
    class ClassPakcetKey
    {

        //port=2, channelname=2,type=200反馈数据 and 弹板数据
        public static string WhiteboardBoardOps()
        {
            return string.Format("{0}{1}{2}", 2, 2, 200);
        }


        //port=2, channelname=3,type=301奖杯题数据
        public static string RichMediaQuestion()
        {
            return string.Format("{0}{1}{2}", 2, 3, 301);
        }

        //port=2, channelname=3,type=300奖杯数据
        public static string RichMediaGif()
        {
            return string.Format("{0}{1}{2}", 2, 3, 300);
        }


        //port=2, channelname=1,type=100客户端状态
        public static string ControlClientStatus()
        {
            return string.Format("{0}{1}{2}", 2, 1, 100);
        }

        //port=2, channelname=1,type=106打开视频下发
        public static string ControlOpenVideo()
        {
            return string.Format("{0}{1}{2}", 2, 1, 106);
        }
        //port=2, channelname=1,type=103加入房间通知下发
        public static string JoinRoomNotify()
        {
            return string.Format("{0}{1}{2}", 2, 1, 103);
        }
        //port=2, channelname=1,type=102durg udp丢包率下发
        public static string ServerQos()
        {
            return string.Format("{0}{1}{2}", 2, 1, 102);
        }

        /// <summary>
        /// 通知加入Rtc
        /// </summary>
        /// <returns></returns>
        public static string NotifyJoinRtc()
        {
            return string.Format("{0}{1}{2}", 2, 1, 107);
        }

        /// <summary>
        /// 通知上麦成功
        /// </summary>
        /// <returns></returns>
        public static string SellerUpMicSucess()
        {
            // The mic keys use 110, 111 and 113; none of these matches a number ControlEncoder
            // sends (108, 109, 112).
            return string.Format("{0}{1}{2}", 2, 1, 110);
        }


        /// <summary>
        ///  通知回应邀请
        /// </summary>
        /// <returns></returns>
        public static string SellerUpMicReply()
        {
            return string.Format("{0}{1}{2}", 2, 1, 111);
        }

        /// <summary>
        ///  通知下麦
        /// </summary>
        /// <returns></returns>
        public static string SellerDownMicSucess()
        {
            return string.Format("{0}{1}{2}", 2, 1, 113);
        }
    }
}
