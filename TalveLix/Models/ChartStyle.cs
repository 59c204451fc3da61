/*
 * Names the drawable shape kinds, numbered 0 to 11, each carrying a Chinese Description label.
 */
using System.ComponentModel;
using TalveLix.Models;

namespace TalveLix.Models
{
    #region 图形枚举
    /// <summary>
    /// Zero is Line, so an uninitialised ChartStyle field reads as a line.
    /// </summary>
    public enum ChartStyle
    {
        [Description("直线")]
        Line = 0,
        [Description("虚线")]
        Dashed = 1,
        [Description("矩形")]
        Rect = 2,
        [Description("圆形")]
        Round = 3,
        [Description("等边三角形")]
        RegularTriangle = 4,
        [Description("直角三角形")]
        RaTriangle = 5,
        [Description("坐标系")]
        Coodinate = 6,
        [Description("半圆")]
        SemiCircle = 7,
        [Description("平行四边形")]
        Parallelogram = 8,
        [Description("菱形")]
        Diamond = 9,
        [Description("等腰梯形")]
        DYTX = 10,
        [Description("直角梯形")]
        ZJTX = 11,
    }
    #endregion
}
