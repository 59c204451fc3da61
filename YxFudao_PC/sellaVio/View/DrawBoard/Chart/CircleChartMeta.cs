/*
 * Defines a chart shape drawn as two mirrored point runs around a centre dot. The constructor lays
 * out a 100 by 100 box around the given centre, adds the centre itself as a fifth fixed point,
 * pads the bounds by 20 on each side for SetOriginRect, and enables five transform handles.
 * DrawChart takes the padding back off originChartRect to get the drawing size and asks
 * GetCirclePoints for one run of points. It mirrors that run across the horizontal line through
 * centerPoint, rotates both runs by curRotateAngle, and draws them. The point arrays are rebuilt
 * on every call.
 */
using System.Collections.Generic;
using System.Drawing;
using sellaVio.UtilityHelper;

namespace sellaVio.View.DrawBoard.Chart
{
    public class CircleChartMeta:ChartMeta
    {
        /// <summary>
        /// Holds the points from the most recent DrawChart call, already rotated; they are rebuilt
        /// on each draw.
        /// </summary>
        PointF[] pointFs ;
        /// <summary>
        /// Mirror of pointFs across the horizontal line through centerPoint.Y, also rotated;
        /// rebuilt on each draw.
        /// </summary>
        PointF[] pointFs1 ;

        public CircleChartMeta(PointF centerpoint)
        {
            mChatStyle = ChartStyle.Round;
            isShowFixedPointOp = false;
            int MaxBottom = 100; //底边
            int MaxHeight = 100; //高
            centerPoint = centerpoint;
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();


            originChartFixedPoints = new List<PointF>();
            // The first four points are the box corners, in the order bottom-left, top-left,
            // top-right, bottom-right (screen Y grows downward); each lies 50 from the centre on
            // both axes.
            originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + MaxHeight / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y - MaxHeight / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y - MaxHeight / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + MaxHeight / 2));

            // The centre is stored at index 4, and DrawChart reads it from that index to place the
            // dot, so the order of these Add calls matters.
            originChartFixedPoints.Add(centerPoint);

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
            }
            Pen pen = new Pen(lineColor, lineWidth);
            RectangleF rr = new RectangleF(originChartRect.Location, originChartRect.Size);
            rr.Inflate(new SizeF(-20, -20));
            // The cast applies before the division, so this is an integer half-width rounded up: a
            // width of 100 gives 50, and 101 gives 51.
            int MaxBottom = (int)(rr.Width + 1) / 2; //底边
            int MaxHeight = (int)(rr.Height + 1) / 2; //高
            // An odd half-width is bumped to even, for example 51 becomes 52; the height is bumped
            // too only when the box is square, which keeps a square box square.
            if (MaxBottom % 2 == 1)
            {
                MaxBottom++;
                if (rr.Width == rr.Height)
                {
                    MaxHeight++;
                }
            }

            PointF cp = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            pointFs = GetCirclePoints(cp, MaxBottom, MaxHeight);
            pointFs1 = new PointF[pointFs.Length];
            // Each point is reflected first (y' = 2·centerPoint.Y − y) and rotated second, so the
            // mirror is taken in the unrotated frame and both runs turn together about the same
            // anchor.
            for (int i = 0; i < pointFs.Length; i++)
            {
                float SP = centerPoint.Y - pointFs[i].Y;
                pointFs1[i].Y = centerPoint.Y + SP;
                pointFs1[i].X = pointFs[i].X;
                pointFs[i] = PointAndRectHelper.PointRotate(rotateAndchorPoint, pointFs[i], curRotateAngle);
                pointFs1[i] = PointAndRectHelper.PointRotate(rotateAndchorPoint, pointFs1[i], curRotateAngle);
            }

            g.DrawLines(pen, pointFs);
            g.DrawLines(pen, pointFs1);
            if (chartFixedPoints.Count >= 5)
            {
                // The 4 by 4 dot has its top-left corner at the centre point, not its middle, and
                // it is drawn only once at least five fixed points exist.
                g.FillEllipse(new SolidBrush(lineColor), new Rectangle(new Point((int)chartFixedPoints[4].X, (int)chartFixedPoints[4].Y), new Size(4, 4)));
            }
           
        }
    }
}
