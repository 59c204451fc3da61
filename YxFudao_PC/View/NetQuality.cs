/*
 * Same members, values and Description texts as DetectFrmNetQuality, including the jump from
 * QUALITY_DOWN = 6 to QUALITY_DETECTING = 8.
 */
using System.ComponentModel;

namespace YxFudao_PC.View
{
    enum NetQuality
    {
        [Description("检测失败，建议重新检测")]
        QUALITY_UNKNOW = 0,
        [Description("很好")]
        QUALITY_EXCELLENT,
        [Description("很好")]
        QUALITY_GOOD,
        [Description("一般")]
        QUALITY_POOR,
        [Description("较差，建议优化后上课")]
        QUALITY_BAD,
        [Description("很差，建议优化后上课")]
        QUALITY_VBAD,
        [Description("检测失败，建议重新检测")]
        QUALITY_DOWN,
        [Description("检测失败，建议重新检测")]
        QUALITY_DETECTING = 8,
    }
}
