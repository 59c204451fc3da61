/*
 * Defines the wire forms of a drawn stroke and an image rotation. SyncDrawLinesCmd holds one
 * stroke's points, colour index, width and bounding box. SyncRotateCmd holds a pivot, a rotation
 * direction and a rectangle whose coordinate kind is tracked by pointType.
 */
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.Drawing
{
    /// <summary>
    /// 画图数据同步单位
    /// </summary>
    public class SyncDrawLinesCmd
    {
        /// <summary>
        /// 动作发生时间
        /// </summary>
        public long actionTime;
        public int color;
        public Rectangle bound;
        public float width;
        public CoordinateType pointType; //坐标类型
        public string version = "5.0";
        public List<PointF> points = new List<PointF>();
        public DrawOpType drawtype = DrawOpType.Line;

        /// <summary>
        /// Rebuilds bound from points. An empty list gives a zero-size rectangle at the origin, and
        /// a single point gives a zero-size rectangle at that point.
        /// </summary>
        public void setboundAccordingPoints()
        {
            BoundAreaF area = new BoundAreaF();
            for (int i = 0; i < points.Count(); i++)
            {
                area.compareWithPoint( points[i]);
            }
            bound = area.GetBoundRectangle();
        }
    }
    



    /// <summary>
    /// 图像旋转
    /// </summary>
    public class SyncRotateCmd
    {
        /// <summary>
        /// 中心点
        /// </summary>
        public Point PivotPoint;
        public Rectangle rect;
        /// <summary>
        /// 顺时针还是逆时针旋转
        /// </summary>
        public ImageRotateType RotateType;
        public CoordinateType pointType;

        public void ConvertToServerRect(Size localsz, Size serversz)
        {
            // Only a local rectangle is scaled, and it is then marked as server, so a second call
            // changes nothing. ConvertToLocalRect mirrors this.
            if (pointType == CoordinateType.Local)
            {
                this.rect = PointAndRectHelper.ConvertRectToServerPoint(localsz, serversz, this.rect);
                pointType = CoordinateType.Server;
            }

        }

        public void ConvertToLocalRect(Size localsz, Size serversz)
        {
            if (pointType == CoordinateType.Server)
            {
                this.rect = PointAndRectHelper.ConvertRectToLocalPoint(localsz, serversz, this.rect);
                pointType = CoordinateType.Local;
            }
        }
    }
}
