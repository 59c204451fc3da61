/*
 * School subjects, numbered 1 to 12 with UNKNOWN at zero.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum Subject
    {
        [Description("未知科目")]
        UNKNOWN = 0,
        [Description("语文")]
        CHINESE = 1,
        [Description("数学")]
        MATHEMATICS = 2,
        [Description("英语")]
        ENGLISH = 3,
        [Description("物理")]
        PHYSICS = 4,
        [Description("化学")]
        CHEMISTRY = 5,
        [Description("生物")]
        BIOLOGY = 6,
        [Description("政治")]
        POLITICS = 7,
        [Description("历史")]
        HISTORY = 8,
        [Description("地理")]
        GEOGRAPHY = 9,
        [Description("奥数")]
        MATHEMATICAL_OLYMPIAD = 10,
        [Description("科学")]
        SCIENCE = 11,
        [Description("软测")]
        RUANCHE = 12,
        /// <summary>
        /// ALL at 100 lies outside the 0 to 12 subject codes, so it never matches a single subject
        /// and stands for every package at once.
        /// </summary>
        [Description("全部")]
        ALL = 100 // 新增显示所有课包
    }
}
