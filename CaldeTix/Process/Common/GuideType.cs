/*
 * Names three onboarding guides with Chinese Description labels: general, student answer-click and
 * teacher next-page.
 */
using System.ComponentModel;

namespace CaldeTix.Process.Common
{
    /// <summary>
    /// 引导类型
    /// </summary>
    public enum GuideType
    {
        [Description("通用引导")]
        GeneralGuide_new,
        [Description("学生答题器引导")]
        StudentAnswerClickGuide,
        [Description("老师资源下一页引导")]
        TeacherNextPageGuide,
    }
}
