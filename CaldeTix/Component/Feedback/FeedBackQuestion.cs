/*
 * Lists feedback problem categories, each carrying a Chinese Description label. Values are set
 * explicitly from 1 to 7, so the default value 0 matches no member.
 */
using System.ComponentModel;

namespace CaldeTix.Component.Feedback
{
    public enum FeedBackQuestion
    {
        [Description("上课中断线")]
        ClassOffline = 1,
        [Description("听不见声音")]
        HearNoSound = 2,
        [Description("看不到课件")]
        CoursewareInvisible = 3,
        [Description("课件加载不出来")]
        CoursewareLoadFail = 4,
        [Description("收不到消息/不同步")]
        ImReceiveMessageFail = 5,
        [Description("看不到书写痕迹")]
        WritingTracesInvisible = 6,
        [Description("其他问题")]
        OtherQuestion = 7,
    }
}
