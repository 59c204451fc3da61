namespace TalveLix.Models
{
    /// <summary>
    /// 绘图面板上按钮点击位置类型
    /// </summary>
    public enum ChartButtonPointType
    {
        /// <summary>
        /// The eight values name the handle positions on a shape's bounding box: four corners
        /// first, then four edge midpoints.
        /// </summary>
        LeftAndTop = 0,     //左上
        LeftAndBottom = 1,  //左下
        RightAndTop = 2,    //右上
        RightAndBottom = 3, //右下
        MidAndTop = 4,      //中间顶部
        MidAndBottom = 5,   //中间底部
        MidAndLeft = 6,     //中间左部
        MidAndRight = 7     //中间右部
    }

    /// <summary>
    /// 绘图面板上按钮被点击的枚举类
    /// </summary>
    public enum ChartOperateType
    {
        /// <summary>
        /// No value is assigned, so None is 0 and is the default when no handle is active.
        /// </summary>
        None,
        Moving,
        Rotate,
        Closed,
        XScale,//X轴缩放
        YScale,//Y轴缩放
        XYScale,//XY轴缩放
        FixedPointOp//碰撞
    }
}
