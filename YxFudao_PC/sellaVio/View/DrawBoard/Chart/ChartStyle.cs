/*
 * Shapes available for drawing, each carrying a Description with its Chinese label. Values are
 * implicit and run 0–11 in listed order, so inserting a member shifts every later value and
 * changes any stored number. Line = 0 is the default.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace sellaVio.View.DrawBoard.Chart
{
    public enum ChartStyle
    {
        [Description("直线")]
        Line,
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
