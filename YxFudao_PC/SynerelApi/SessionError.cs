using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 课堂报错信息
    /// </summary>
    public enum SessionError
    {
        /// <summary>
        /// 上课中断线
        /// </summary>
        [Description("上课中断线")]
        ERROR_ONE = 1,

        /// <summary>
        /// 听不见学生声音
        /// </summary>
        [Description("听不见学生声音")]
        ERROR_TWO = 2,

        /// <summary>
        /// 听不见老师声音
        /// </summary>
        [Description("听不见老师声音")]
        ERROR_THREE = 3,

        /// <summary>
        /// 学生看不到课件
        /// </summary>
        [Description("学生看不到课件")]
        ERROR_FOUR = 4,

        /// <summary>
        /// 老师看不到课件
        /// </summary>
        [Description("老师看不到课件")]
        ERROR_FIVE = 5,

        /// <summary>
        /// 看不到书写痕迹
        /// </summary>
        [Description("看不到书写痕迹")]
        ERROR_SIX = 6,

        /// <summary>
        /// 课件加载不出来
        /// </summary>
        [Description("课件加载不出来")]
        ERROR_SEVEN = 7,

        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他问题")]
        ERROR_EIGHT = 8
    }
}
