using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 题目类型枚举
    /// </summary>
    public enum QuestionStyle
    {
        /// <summary>
        /// 默认（未指明）
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// 单选题
        /// </summary>
        [Description("单选")]
        SINGLE_CHOICE = 1,

        /// <summary>
        /// 多选题
        /// </summary>
        [Description("多选")]
        MULTI_CHOICE = 2,
        /// <summary>
        ///主观题
        /// </summary>
        [Description("主观题")]
        SUBJECTIVE = 3
    }
}
