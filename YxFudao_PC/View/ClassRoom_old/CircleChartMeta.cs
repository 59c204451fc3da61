/*
 * Draws an ellipse shape on the board. The constructor lays out five fixed points (the four
 * corners of a 100-unit square around the given centre, then the centre itself) and turns their
 * bounds, grown by 20 on each side, into the origin rectangle. It also flags five handle positions
 * for operation images. DrawChart later shrinks that rectangle back by 20, builds one arc with
 * GetCirclePoints, and mirrors it to get the opposite half. It then rotates both halves by the
 * current angle and draws them as two polylines.
 */
using System.Collections.Generic;
using System.Drawing;
using WhiteBoardDll_old;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// 椭圆
    /// </summary>
    public class CircleChartMeta:ChartMeta
    {
        /// <summary>
        /// Arc points from the most recent DrawChart call, already rotated; they are rebuilt on
        /// every draw.
        /// </summary>
        private PointF[] pointFs;
        private PointF[] pointFs1;//下面弧线


        /// <summary>
        /// 初始化一个椭圆
        /// </summary>
        /// <param name="centerpoint"></param>
        public CircleChartMeta(PointF centerpoint)
        {
            mChatStyle = ChartStyle.Round;
            isShowFixedPointOp = false;
            int fixedlen = 100;//固定点 矩形边长
            centerPoint = centerpoint; //中心点
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();
            originChartFixedPoints = new List<PointF>();
            // Corners run bottom-left, top-left, top-right, bottom-right: with centre (200,200)
            // they are (150,250), (150,150), (250,150), (250,250).
            originChartFixedPoints.Add(new PointF(centerpoint.X - fixedlen / 2, centerpoint.Y + fixedlen / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X - fixedlen / 2, centerpoint.Y - fixedlen / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X + fixedlen / 2, centerpoint.Y - fixedlen / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X + fixedlen / 2, centerpoint.Y + fixedlen / 2));
            // The centre goes last, at index 4, which DrawChart marks with a dot.
            originChartFixedPoints.Add(centerPoint);
            RectangleF r1 = PointAndRectHelper.getPointsRect(originChartFixedPoints);
            // Inflate grows each side by 20, so 100 by 100 bounds become 140 by 140; DrawChart
            // undoes this with Inflate(-20,-20).
            r1.Inflate(new SizeF(20, 20));
            SetOriginRect(r1);

            transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.RightAndBottom].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.MidAndBottom].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;

        }


        public override void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            // Border and handle images are drawn only while editing, and before the shape, so they
            // sit underneath it.
            if (isEdit)
            {
                DrawBorder(g);
                DrawOpImg(g, opTypeImageDic);
            }

            //专业偏移bug
            Pen p = new Pen(lineColor, lineWidth);
            RectangleF rectangleF = new RectangleF(originChartRect.Location,originChartRect.Size);
            rectangleF.Inflate(new SizeF(-20, -20));
            //偏移问题，我们让其永远为偶数
            int w = (int)(rectangleF.Width+1) / 2;
            int h = (int)(rectangleF.Height+1) / 2;
            // An odd half-width is made even; when the rectangle is square the half-height is
            // raised too, so the circle stays round.
            if (w % 2 == 1)
            {
                w++;
                if (rectangleF.Width==rectangleF.Height)
                {
                    h++;
                }
            }
           
            PointF point1 = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            pointFs = GetCirclePoints(point1, w, h);

            //椭圆下侧的弧线的点
            pointFs1 = new PointF[pointFs.Length];
            for (int i = 0; i < pointFs.Length; i++)
            {
                // Each point is reflected across the horizontal line through centerPoint to form
                // the opposite half. This happens before rotation, so both halves turn together
                // about rotateAndchorPoint.
                float y = centerPoint.Y - pointFs[i].Y;
                pointFs1[i].Y = centerPoint.Y + y;
                pointFs1[i].X = pointFs[i].X;
                pointFs[i]=PointAndRectHelper.PointRotate(rotateAndchorPoint, pointFs[i], curRotateAngle);;
                pointFs1[i] = PointAndRectHelper.PointRotate(rotateAndchorPoint, pointFs1[i], curRotateAngle);
            }
            g.DrawLines(p, pointFs);
            g.DrawLines(p, pointFs1);
            // The constructor leaves chartFixedPoints empty, so the dot is skipped until it holds
            // at least five points; the 4 by 4 dot has its top-left corner on the point.
            if (chartFixedPoints.Count>=5)
            {
                g.FillEllipse(new SolidBrush(lineColor), new Rectangle(new Point((int)(chartFixedPoints[4].X), (int)chartFixedPoints[4].Y), new Size(4, 4)));
            }
        }


    }
}
