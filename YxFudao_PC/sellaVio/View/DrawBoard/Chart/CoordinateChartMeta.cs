/*
 * Defines a pair of crossing axes with arrowheads. The constructor places four points 50 from the
 * centre, in the order left, top, right, bottom, pads their bounds by 20 for SetOriginRect, and
 * enables five transform handles. DrawChart draws the edit border, handles and optional angle
 * first, and then draws the two axes only when exactly four fixed points are present.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using sellaVio.UtilityHelper;

namespace sellaVio.View.DrawBoard.Chart
{
    /// <summary>
    /// 坐标
    /// </summary>
    public class CoordinateChartMeta:ChartMeta
    {
        public CoordinateChartMeta(PointF centerpoint)
        {
            isShowFixedPointOp = false;
            int MaxBottom = 100; //底边
            centerPoint = centerpoint;
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();

            originChartFixedPoints = new List<PointF>();
            originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y));
            originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - MaxBottom / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y));
            originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y + MaxBottom / 2));

            RectangleF originChartRect = sellaVio.UtilityHelper.PointAndRectHelper.getPointsRect(originChartFixedPoints);
            originChartRect.Inflate(new Size(20, 20));
            SetOriginRect(originChartRect);

            transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.RightAndBottom].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.MidAndBottom].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;
        }

        public override void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            if (isEdit)
            {
                DrawBorder(g);
                DrawOpImg(g, opTypeImageDic);
                if (isShowAngle) DrawAngle(g);
            }

            Pen pen = new Pen(lineColor, lineWidth);
            // A filled 6 by 6 arrow cap on the end of the pen puts an arrowhead at the second
            // point of each DrawLine call.
            AdjustableArrowCap arrowPathPoints = new AdjustableArrowCap(6, 6, true);
            pen.CustomEndCap = arrowPathPoints;
            // Any other point count skips the axes, so an empty or partly filled list draws
            // nothing beyond the edit decorations.
            if (chartFixedPoints.Count == 4)
            {
                // Drawing from index 0 to 2 runs left to right, so the arrow sits at the right
                // end; drawing from 3 to 1 runs bottom to top, so the arrow points up.
                g.DrawLine(pen, chartFixedPoints[0], chartFixedPoints[2]);
                g.DrawLine(pen, chartFixedPoints[3], chartFixedPoints[1]);
            }
        }
    }
}
