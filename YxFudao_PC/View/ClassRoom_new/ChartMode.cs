/*
 * Declares an empty ChartMode class and ChartButtonPoint, one handle entry of a chart.
 */
using System.Drawing;

namespace YxFudao_PC.View.ClassRoom_new
{
    class ChartMode
    {
        
    }

    public class ChartButtonPoint
    {
        public ChartButtonPointType pointType;
        public PointF pointVal;
        public bool isNeedToDrawOpImg = false;
    }
}
