/*
 * End-of-class reminders for teachers, in pairs for a student with no class hours left and for the
 * usual case, plus one reminder for a question session.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    /// <summary>
    /// 倒计时到0,5分钟,0分钟，10分钟，15分钟，20分钟
    /// </summary>
    public enum TeacherEndClassTip
    {
        /// <summary>
        /// 已到下课时间，学生账户已无课时，请及时下课
        /// </summary>
        [Description("已到下课时间，学生账户已无课时，请及时下课")]
        TimeToClassOver = 0,
        /// <summary>
        /// The Description begins with a space where a minute count is meant to be put in front
        /// when the text is shown.
        /// </summary>
        [Description(" 分钟后即将到下课时间，学生账户已无课时，请及时下课")]
        TimeToClassOverAfterMinutes = 1,
        /// <summary>
        /// 已到下课时间，请及时下课
        /// </summary>
        [Description("已到下课时间，请及时下课")]
        TimeToClassOver2 = 2,
        [Description(" 分钟后即将到下课时间，请及时下课")]
        TimeToClassOver2AfterMinutes = 3,
        /// <summary>
        /// 已答疑15分钟，记得下课
        /// </summary>
        [Description("已答疑15分钟，记得下课哦")]
        TextQA15miniutes = 4
    }
}
