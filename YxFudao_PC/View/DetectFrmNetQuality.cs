/*
 * Grades network quality for the detection form, with display text for each grade.
 * QUALITY_DETECTING is set to 8, so no member has the value 7.
 */
using System.ComponentModel;

namespace YxFudao_PC.View
{
    //检测界面网络质量
    enum DetectFrmNetQuality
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
