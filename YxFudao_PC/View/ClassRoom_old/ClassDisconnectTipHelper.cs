/*
 * Pure static lookups that turn connection flags into DisconnectType and DisconnectDiscription
 * values: GetDisconnectType maps two flags to a type, GetDisconnectDescriptionType maps that type
 * to a description, and GetConnectionStateChangeErrorDescriptionType maps three flags straight to
 * a description, adding the timeout cases.
 */
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View.ClassRoom_new;


namespace YxFudao_PC.View.ClassRoom_old
{
    class ClassDisconnectTipHelper
    {
        /// <summary>
        /// Three of the four flag combinations have their own type; isOtherSide true with
        /// isRtcDisconnected false matches none of them and falls back to RTC_Disconnected.
        /// </summary>
        public static DisconnectType GetDisconnectType(bool isOtherSide, bool isRtcDisconnected)
        {
            //自己断开
            if (isRtcDisconnected && !isOtherSide)
            {
                return DisconnectType.RTC_Disconnected;
            }
            //自己断网
            else if (!isRtcDisconnected && !isOtherSide)
            {
                return DisconnectType.RTM_Disconnected;
            }
            //所有人人断开
            else if (isRtcDisconnected && isOtherSide)
            {
                return DisconnectType.RTC_OtherDisconnected;
            }
            //错误类型，返自己断开
            return DisconnectType.RTC_Disconnected;
        }

        /// <summary>
        /// RTC_OtherDisconnected, and any other value not matched above, yields the other-side
        /// description.
        /// </summary>
        public static DisconnectDiscription GetDisconnectDescriptionType(DisconnectType type)
        {
            if (type == DisconnectType.RTC_Disconnected)
            {
                return DisconnectDiscription.RTC_DisconnectedDescription;
            }
            else if (type == DisconnectType.RTM_Disconnected)
            {
                return DisconnectDiscription.RTM_DisconnectedDescription;
            }
            else
            {
                return DisconnectDiscription.RTC_OtherDisconnectedDescription;
            }
        }


        /// <summary>
        /// Starts from RTC_DisconnectedDescription and overwrites it for five of the eight flag
        /// combinations; the other three, where isOtherSide is true with either isTimeOut true or
        /// isRtcDisconnect false, keep the default, so (true, true, true) returns
        /// RTC_DisconnectedDescription.
        /// </summary>
        public static DisconnectDiscription GetConnectionStateChangeErrorDescriptionType(bool isOtherSide, bool isRtcDisconnect, bool isTimeOut)
        {
            //B端断开
            DisconnectDiscription disconnectState = DisconnectDiscription.RTC_DisconnectedDescription;
            if (isOtherSide && isRtcDisconnect && !isTimeOut)
            {
                disconnectState = DisconnectDiscription.RTC_OtherDisconnectedDescription;
            }
            //A端断开
            else if (!isOtherSide && isRtcDisconnect && !isTimeOut)
            {
                disconnectState = DisconnectDiscription.RTC_DisconnectedDescription;
            }
            else if (!isOtherSide && isRtcDisconnect && isTimeOut)
            {
                disconnectState = DisconnectDiscription.RTC_ConnectionLostDescription;
            }
            //A端断网
            else if (!isOtherSide && !isRtcDisconnect && !isTimeOut)
            {
                disconnectState = DisconnectDiscription.RTM_DisconnectedDescription;
            }
            //A端断网并且网络未重连成功
            else if (!isOtherSide && !isRtcDisconnect && isTimeOut)
            {
                disconnectState = DisconnectDiscription.RTM_ConnectionLostDescription;
            }
            return disconnectState;
        }

    }
}
