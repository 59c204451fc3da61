using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    ///课程类型
    /// </summary>
    public enum SchedulingLessonType
    {
        /// <summary>
        /// 未知课
        /// </summary>
        [Description("未知课")]
        UNDEFINELESSON = 0,

        /// <summary>
        /// 试听课
        /// </summary>
        [Description("试听课")]
        TRIALLESSON = 1,

        /// <summary>
        /// 常规课
        /// </summary>
        [Description("正式课")]
        NORMALLESSON = 2,

        /// <summary>
        /// 答疑课
        /// </summary>
        [Description("答疑课")]
        QALESSON = 3,

        /// <summary>
        /// 软测课
        /// </summary>
        [Description("软测课")]
        SOFTCHECKLESSON = 4
    }
}
