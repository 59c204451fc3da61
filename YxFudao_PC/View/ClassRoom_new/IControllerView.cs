/*
 * Enumerates the quick-shape tool's handle positions, drag operations and shape styles.
 */
using System.ComponentModel;

namespace YxFudao_PC.View.ClassRoom_new
{
    //快捷图形按钮位置类型
    public enum ChartButtonPointType
    {
        /// <summary>
        /// Eight handle spots numbered 0 to 7: four corners, then top, bottom, left and right
        /// midpoints.
        /// </summary>
        LeftAndTop = 0,
        LeftAndBottom,
        RightAndTop,
        RightAndBottom,
        MidAndTop,
        MidAndBottom,
        MidAndLeft,
        MidAndRight
    }

    //快捷图形操作类型
    public enum ChartOperateType
    {
        /// <summary>
        /// None is 0, the default operation.
        /// </summary>
        None = 0,
        Moving,
        Rotate,
        Closed,
        XScale,
        YScale,
        XYScale,
        FixedPointOp
    }

    //快捷图形样式
    public enum ChartStyle
    {
        /// <summary>
        /// Twelve styles numbered 0 to 11 from Line, each with a Chinese Description name.
        /// </summary>
        [Description("直线")]
        Line = 0,
        [Description("虚线")]
        Dashed,
        [Description("矩形")]
        Rect,
        [Description("圆形")]
        Round,
        [Description("坐标系")]
        Coodinate,
        [Description("半圆")]
        SemiCircle,
        [Description("等边三角形")]
        RegularTriangle,
        [Description("直角三角形")]
        RaTriangle,
        [Description("平行四边形")]
        Parallelogram,
        [Description("菱形")]
        Diamond,
        [Description("等腰梯形")]
        DYTX,
        [Description("直角梯形")]
        ZJTX
    }
}
