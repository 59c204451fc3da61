/*
 * Maps a measurement onto three quality levels (Good, Mid, Bad) and a draw colour. Either
 * constructor first swaps invalid thresholds for 80 and 30, then sets status; DrawColor reads that
 * status and returns one of three colours shared by every instance.
 */
namespace YxFudao_PC.View.ClassRoom_new
{
    public class NetStatusDrawMeta
    {
        /// <summary>
        /// 构造，带音频噪声通知
        /// </summary>
        /// <param name="curnotifycout">当前通知数</param>
        /// <param name="lastnotifycout">上次通知数</param>
        /// <param name="goodthresh">优秀阈值(绿色)</param>
        /// <param name="badthresh">较差阈值(红色)</param>
        /// <param name="mute">是否静音</param>
        public NetStatusDrawMeta(int curnotifycout, int lastnotifycout, int goodthresh, int badthresh, bool mute)
        {
            if (goodthresh <= badthresh || badthresh < 1 || goodthresh > 99) //非法输入默认使用的阈值
            {
                goodthresh = 80;
                badthresh = 30;
            }
            // Only a rise in the count is classified. If n is zero or negative, status keeps its
            // default value and notifyAudioCout stays 0.
            int n = curnotifycout - lastnotifycout;
            if (n > 0)
            {
                notifyAudioCout = curnotifycout;//记录当前值
                // Integer halving: with n = 170, v = 85, which is above 80, so status is Good;
                // with n = 50, v = 25, so status is Bad.
                int v = n * 100 / 200;//音量
                if (v > goodthresh || mute)//静音也不需要显示callstat.resultStat.network_quality
                {
                    status = NetStatus.Good;
                }
                else if (v < badthresh)
                {
                    status = NetStatus.Bad;
                }
                else
                {
                    status = NetStatus.Mid;
                }
            }
        }

        /// <summary>
        /// 构造，不带音频噪声通知
        /// </summary>
        public NetStatusDrawMeta(int curvalue,  int goodvalue, int badvalue, bool mute)
        {
            // Unlike the first constructor, equal thresholds pass this check.
            if (goodvalue < badvalue || goodvalue > 99 || badvalue < 1) //非法输入默认使用的阈值
            {
                goodvalue = 80;
                badvalue = 30;
            }
            // Both comparisons are strict, so with thresholds 80 and 30 a value of exactly 80 or
            // 30 gives Mid.
            if (curvalue > goodvalue)
            {
                status = NetStatus.Good;
            }
            else if(curvalue< badvalue)
            {
                status = NetStatus.Bad;
            }
            else
            {
                status = NetStatus.Mid;
            }
        }

        public System.Drawing.Color DrawColor
        {
            get
            {
                switch (status)
                {
                    case NetStatus.Bad:
                        return badColor;
                    case NetStatus.Mid:
                        return midColor;
                    // Good and any other status value fall through to goodColor.
                    default:
                        return goodColor;
                }
            }
        }


        /// <summary>
        /// Static, so reassigning a colour changes DrawColor for every instance.
        /// </summary>
        public static System.Drawing.Color midColor = System.Drawing.Color.FromArgb(248,64,64);
        public static System.Drawing.Color badColor = System.Drawing.Color.FromArgb(216, 216, 216);
        public static System.Drawing.Color goodColor = System.Drawing.Color.FromArgb(123,213,0);

        public NetStatus status;

        /// <summary>
        /// Holds curnotifycout only when the first constructor saw a rise; otherwise it stays 0.
        /// </summary>
        public int notifyAudioCout = 0;
    }

}
