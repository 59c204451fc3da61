/*
 * Maps five disconnect cases to Chinese user messages held in Description attributes. Each message
 * ends in a distinct numeric code, and the RTC and RTM variants are listed separately.
 */
using System.ComponentModel;

namespace CaldeTix.Process.Media
{
    public enum DisconnectDiscription
    {
        [Description("当前网络质量比较差，服务可能不稳定(100001)")]
        RTC_DisconnectedDescription,
        [Description("当前网络质量比较差，服务可能不稳定(100004)")]
        RTM_DisconnectedDescription,
        /// <summary>
        /// Unlike the other entries, this message refers to the other party's network rather than
        /// the local one.
        /// </summary>
        [Description("对方网络质量比较差，服务可能不稳定(100003)")]
        RTC_OtherDisconnectedDescription,
        [Description("网络异常，链接中断(100002)")]
        RTC_ConnectionLostDescription,
        [Description("网络异常，链接中断(100005)")]
        RTM_ConnectionLostDescription,
    }
}
