/*
 * Rates a connection as good, mid or bad from audio notification counts and maps the rating to a
 * drawing color. One of the two constructors sets status, and DrawColor then reads it. Muting
 * always yields Good.
 */
using sellaVio.View.LiveInteractive.Channel;
using System.Drawing;

namespace sellaVio.View.DrawBoard
{
    public class NetStatusDrawMeta
    {
        public static System.Drawing.Color badColor = System.Drawing.Color.FromArgb(255, 238, 107, 82);
        public static System.Drawing.Color midColor = System.Drawing.Color.FromArgb(255, 205, 133, 63);
        public static System.Drawing.Color goodColor = System.Drawing.Color.FromArgb(255, 118, 238, 0);

        public NetStatus status;
        ////音频每1.5s回来100个
        ////这个数字乘以2就是近似带宽kbit/s
        public int notifyAudioCout;

        /**
         * 法1：通过主客户端发过来的状态差异
         * */
        public NetStatusDrawMeta(
            int curnotifycout,
            int lastnotifycout,
            int goodthresh,
            int badthresh,
            bool mute)
        {
            // Invalid thresholds fall back to 80 and 30. Equal thresholds count as invalid here.
            if (goodthresh <= badthresh
                || badthresh < 1 || goodthresh > 99)
            {
                goodthresh = 80;
                badthresh = 30;
            }

            // If the count did not grow, status keeps its enum default and notifyAudioCout stays
            // 0.
            int value = curnotifycout - lastnotifycout;
            if(value > 0)
            {
                notifyAudioCout = curnotifycout;
                // Halves the count delta with integer division. For example, a delta of 180 gives
                // 90, which is above 80 and so Good, while a delta of 50 gives 25, which is Bad.
                int clientValue = value * 100 / 200;

                if (clientValue > goodthresh || mute)
                {
                    status = NetStatus.Good;
                }
                else if (clientValue < badthresh)
                {
                    status = NetStatus.Bad;
                }
                else
                {
                    status = NetStatus.Mid;
                }
            }
        }

        /**
         * 法2直接给好的阈值：用主客户端已经算好交给直播客户端
         * */
        public NetStatusDrawMeta(
            int curvalue,
            int goodvalue,
            int badvalue, bool mute)
        {
            // Unlike the other constructor, equal good and bad values are accepted, which leaves
            // no Mid range.
            if (goodvalue < badvalue || goodvalue > 99 || badvalue < 1)
            {
                goodvalue = 80;
                badvalue = 30;
            }

            if (curvalue > goodvalue || mute)
            {
                status = NetStatus.Good;
            }
            else if (curvalue < badvalue)
            {
                status = NetStatus.Bad;
            }
            else
            {
                status = NetStatus.Mid;
            }
        }

        public Color DrawColor
        {
            get
            {
                // Good and any unlisted status both fall through to goodColor.
                switch(status)
                {
                    case NetStatus.Bad: return badColor;
                    case NetStatus.Mid: return midColor;
                    default: return goodColor;
                }
            }
        }
    }
}
