using sellaVio.View.DrawBoard.Chart;
using DSAPI;
using System.Security.Cryptography;

namespace sellaVio.View.DrawBoard.Chart
{
    /// <summary>
    /// 图表操作状态（平移，旋转，缩放，xy缩放，关闭）
    /// </summary>
    public enum ChartOperateType
    {
        /// <summary>
        /// 空
        /// </summary>
        None,
        /// <summary>
        /// 平移
        /// </summary>
        Moving,
        /// <summary>
        /// 旋转
        /// </summary>
        Rotate,
        /// <summary>
        /// 关闭
        /// </summary>
        Closed,
        /// <summary>
        /// X轴缩放
        /// </summary>
        XScale,
        /// <summary>
        /// Y轴缩放
        /// </summary>
        YScale,
        /// <summary>
        /// XY轴缩放
        /// </summary>
        XYScale,
        /// <summary>
        /// 固定点操作
        /// </summary>
        FixedPointOp
    }

    /// <summary>
    /// 图表控件操作类型
    /// </summary>
    public enum ChartButtonPointType
    {
        /// <summary>
        /// The four corners come first (0–3), then the four edge midpoints (4–7), so any value of 4
        /// or more is a midpoint handle.
        /// </summary>
        LeftAndTop,
        LeftAndBottom,
        RightAndTop,
        RightAndBottom,
        MidAndTop,
        MidAndBottom,
        MidAndLeft,
        MidAndRight
    }
}
