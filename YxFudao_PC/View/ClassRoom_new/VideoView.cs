/*
 * Holds classroom connection enums: disconnect message texts with codes, disconnect sources,
 * connection status, net quality and feedback question types.
 */
using System.ComponentModel;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// Each Description ends with a numeric code in parentheses, 100001 to 100005, which separates
    /// RTC and RTM cases whose wording is otherwise the same.
    /// </summary>
    public enum DisconnectDiscription
    {
        [Description("当前网络质量比较差，服务可能不稳定(100001)")]
        RTC_DisconnectedDescription,
        [Description("当前网络质量比较差，服务可能不稳定(100004)")]
        RTM_DisconnectedDescription,
        [Description("对方网络质量比较差，服务可能不稳定(100003)")]
        RTC_OtherDisconnectedDescription,
        [Description("网络异常，链接中断(100002)")]
        RTC_ConnectionLostDescription,
        [Description("网络异常，链接中断(100005)")]
        RTM_ConnectionLostDescription
    }
    public enum DisconnectType
    {
        RTC_Disconnected,
        RTM_Disconnected,
        RTC_OtherDisconnected
    }
    public enum DisconnectStatus
    {
        Normal,
        Disconnect,
        ReconnectTimeout,
    }
    public enum NetStatus
    {
        Good,
        Mid,
        Bad
    }

    //意见反馈问题类型
    public enum FeedBackQuestion
    {
        /// <summary>
        /// Starts at 1, so OtherQuestion is 7 and 0 has no name.
        /// </summary>
        [Description("上课中断线")]
        ClassOffline=1,
        [Description("听不见声音")]
        HearNoSound,
        [Description("看不到课件")]
        CoursewareInvisible,
        [Description("课件加载不出来")]
        CoursewareLoadFail,
        [Description("收不到消息/不同步")]
        ImReceiveMessageFail,
        [Description("看不到书写痕迹")]
        WritingTracesInvisible,
        [Description("其他问题")]
        OtherQuestion
    }
}
