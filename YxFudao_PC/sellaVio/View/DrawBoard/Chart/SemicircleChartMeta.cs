/*
 * Defines a semicircle chart: an arc of points closed by a straight diameter, with a dot at the
 * middle of its base. The constructor lays out a box 100 wide and 50 tall and adds the base
 * midpoint as a fifth fixed point. It then pads the bounds by 20 for SetOriginRect and enables
 * five transform handles. DrawChart removes that padding from originChartRect and moves the curve
 * origin down to the bottom edge. It then gets the arc from GetCirclePoints, rotates it by
 * curRotateAngle, and draws the arc, the dot and the diameter.
 */
using System.Collections.Generic;
using System.Drawing;
using sellaVio.UtilityHelper;

namespace sellaVio.View.DrawBoard.Chart
{
    /// <summary>
    /// 半圆
    /// </summary>
    public class SemicircleChartMeta:ChartMeta
    {
        /// <summary>
        /// Holds the rotated arc points from the latest DrawChart call; they are rebuilt on every
        /// draw.
        /// </summary>
        PointF[] pointFs ;
        public SemicircleChartMeta(PointF centerpoint)
        {
            isShowFixedPointOp = false;
            int MaxBottom = 100; //底边
            centerPoint = centerpoint;
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();

            originChartFixedPoints = new List<PointF>();
            // The box extends 50 to each side of the centre and 25 above and below it, so its
            // width is twice its height.
            originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + MaxBottom / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y - MaxBottom / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y - MaxBottom / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + MaxBottom / 4));
            // The base midpoint is stored at index 4, and DrawChart reads it from that index to
            // place the dot.
            originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y + MaxBottom / 4));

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
            RectangleF rr = new RectangleF(originChartRect.Location, originChartRect.Size);
            rr.Inflate(new SizeF(-20, -20));
            // The width is halved and rounded up, while the height is taken whole: for a 100 by 50
            // box, MaxBottom is 50 and MaxHeight is 50.
            int MaxBottom = (int)(rr.Width + 1) / 2; //底边
            int MaxHeight = (int)(rr.Height); //高
            // An odd MaxBottom is bumped to even, for example a width of 102 gives 51, which
            // becomes 52. The height is bumped only when the width is exactly twice the height
            // (102 and 51 give 52), which keeps the 2:1 shape.
            if (MaxBottom % 2 == 1)
            {
                MaxBottom++;
                if (rr.Width == rr.Height * 2)
                {
                    MaxHeight++;
                }
            }
            int Mh = MaxHeight / 2;

            // Half the height is added to the centre Y to move the origin to the bottom edge of
            // the unpadded box. For a 140 by 90 padded rectangle, the centre sits 45 below its
            // top, and adding 25 gives 70, which is 20 of padding plus 50 of height.
            PointF cp = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2 + Mh);
            pointFs = GetCirclePoints(cp, MaxBottom, MaxHeight);
            for (int i = 0; i < pointFs.Length; i++)
            {
                pointFs[i] = PointAndRectHelper.PointRotate(rotateAndchorPoint, pointFs[i], curRotateAngle);
            }

            g.DrawLines(pen, pointFs);
            if (chartFixedPoints.Count >= 5)
            {
                // The 4 by 4 dot has its top-left corner at the base midpoint, not its centre, and
                // it is drawn only once at least five fixed points exist.
                g.FillEllipse(new SolidBrush(lineColor), new Rectangle(new Point((int)chartFixedPoints[4].X, (int)chartFixedPoints[4].Y), new Size(4, 4)));
            }
            //直径
            g.DrawLine(pen, pointFs[0], pointFs[pointFs.Length - 1]);
        }
    }
}
