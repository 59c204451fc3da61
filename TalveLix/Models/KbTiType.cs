using System.ComponentModel;

namespace TalveLix.Models
{
    /// <summary>
    /// Selected (4) stands beside single choice (5) and multiple choice (6), so a check for choice
    /// questions may need to match all three.
    /// </summary>
    public enum KbTiType
    {
        /// <summary>
        /// 0 未知类型
        /// </summary>
        [Description("未知类型")]
        Unknown = 0,       
        /// <summary>
        /// 1 解答题
        /// </summary>
        [Description("解答题")]
        Solution = 1,
        /// <summary>
        /// 2 填空题
        /// </summary>
        [Description("填空题")]
        Blanks = 2,
        /// <summary>
        /// 3 判断题
        /// </summary>
        [Description("判断题")]
        Judge = 3,
        /// <summary>
        /// 4 选择题
        /// </summary>
        [Description("选择题")]
        Selected = 4,
        /// <summary>
        /// 5 单选题
        /// </summary>
        [Description("单选题")]
        OneSelected = 5,
        /// <summary>
        /// 6 多选题
        /// </summary>
        [Description("多选题")]
        MultiWithSelected = 6,
    }
}
