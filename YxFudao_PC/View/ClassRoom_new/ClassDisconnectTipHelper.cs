/*
 * Maps a class session's connection state to a disconnect kind and a tip description. Callers pass
 * whether the other party or this side dropped, and whether the RTC link is down.
 * GetDisconnectType's result can be passed to GetDisconnectDescriptionType.
 * GetConnectionStateChangeErrorDescriptionType goes straight to a description and also weighs a
 * timeout.
 */
namespace YxFudao_PC.View.ClassRoom_new
{
    class ClassDisconnectTipHelper
    {
        /// <summary>
        /// Only isOtherSide true with isRtcDisconnected false matches no branch and falls to the
        /// final RTC_Disconnected; for example, (false, false) gives RTM_Disconnected.
        /// </summary>
        public static DisconnectType GetDisconnectType(bool isOtherSide, bool isRtcDisconnected)
        {
            if (isRtcDisconnected && !isOtherSide)
            {
                return DisconnectType.RTC_Disconnected;
            }
            else if (!isRtcDisconnected && !isOtherSide)
            {
                return DisconnectType.RTM_Disconnected;
            }
            else if (isRtcDisconnected && isOtherSide)
            {
                return DisconnectType.RTC_OtherDisconnected;
            }

            return DisconnectType.RTC_Disconnected;
        }

        /// <summary>
        /// Any value not matched first, including RTC_OtherDisconnected, yields
        /// RTC_OtherDisconnectedDescription.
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

        public static DisconnectDiscription GetConnectionStateChangeErrorDescriptionType(bool isOtherSide, bool isRtcDisconnect, bool isTimeOut)
        {
            // RTC_DisconnectedDescription stays whenever isOtherSide is true with a timeout or
            // without an RTC drop; for example, (true, false, false) matches no branch.
            DisconnectDiscription description = DisconnectDiscription.RTC_DisconnectedDescription;
            if (isOtherSide && isRtcDisconnect && !isTimeOut)
            {
                description = DisconnectDiscription.RTC_OtherDisconnectedDescription;
            }
            else if (!isOtherSide && isRtcDisconnect && !isTimeOut)
            {
                description = DisconnectDiscription.RTC_DisconnectedDescription;
            }
            else if (!isOtherSide && isRtcDisconnect && isTimeOut)
            {
                description = DisconnectDiscription.RTC_ConnectionLostDescription;
            }
            else if (!isOtherSide && !isRtcDisconnect && !isTimeOut) 
            {
                description = DisconnectDiscription.RTM_DisconnectedDescription;
            }
            else if (!isOtherSide && !isRtcDisconnect && isTimeOut) 
            {
                description = DisconnectDiscription.RTM_ConnectionLostDescription;
            }
            return description;
        }
    }
}
