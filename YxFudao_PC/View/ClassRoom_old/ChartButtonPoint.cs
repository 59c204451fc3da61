/*
 * Holds one chart handle: its position kind, its current screen position, and whether its
 * operation image is drawn.
 */
using System.Drawing;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// 图表操作点
    /// </summary>
    public class ChartButtonPoint
    {
        public ChartButtonPointType pointType;
        public PointF pointVal;
        public bool isNeedToDrawOpImg = false;
    }
}
