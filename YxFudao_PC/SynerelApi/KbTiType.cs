/*
 * Question types with Chinese labels in Description attributes, numbered 0 to 6. Unknown is 0 and
 * is therefore the default for an unset field.
 */
using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 知识点题目的类型示意
    /// </summary>
    public enum KbTiType
    {
        [Description("未知类型")]
        Unknown = 0,
        [Description("解答题")]
        Solution = 1,
        [Description("填空题")]
        Blanks = 2,
        [Description("判断题")]
        Judge = 3,
        [Description("选择题")]
        Selected = 4,
        [Description("单选题")]
        OneSelected = 5,
        [Description("多选题")]
        MultiWithSelected = 6
    }

}
