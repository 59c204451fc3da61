/*
 * Names four question steps of a courseware lesson, each with Chinese display text held in a
 * Description attribute.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum CoursewareQuestionLink
    {
        [Description("确认预判")]
        judge = 0,
        [Description("例题讲解")]
        within = 1,
        [Description("应用练习")]
        practice = 2,
        [Description("原题证明")]
        original = 3
    }
}
