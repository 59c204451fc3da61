// The new-classroom (WhiteBoardDll) SemicircleChartMeta, missing from ClassRoom_new where ChartDrawBoard creates
// it; written from its ClassRoom_old counterpart, whose code the new ChartMeta base supports unchanged.
using System.Collections.Generic;
using System.Drawing;
using WhiteBoardDll;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 半圆
    /// </summary>
    public class SemicircleChartMeta:ChartMeta
    {
        /// <summary>
        /// Outline points from the last DrawChart call, recomputed and rotated on every draw.
        /// </summary>
        private PointF[] pointFs;
      
      

        /// <summary>
        /// 初始化一个半圆
        /// </summary>
        /// <param name="centerpoint"></param>
        public SemicircleChartMeta(PointF centerpoint)
        {
            isShowFixedPointOp = false;
            int fixedlen = 100;//固定点 矩形边长
            centerPoint = centerpoint; //中心点
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();
            originChartFixedPoints = new List<PointF>();
            // A quarter of fixedlen is 25, so the first four points are the corners of a 100 by 50
            // box around the center: bottom left, top left, top right, bottom right. The fifth is
            // the middle of the box's bottom edge, where DrawChart puts the filled dot.
            originChartFixedPoints.Add(new PointF(centerpoint.X - fixedlen / 2, centerpoint.Y + fixedlen / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X - fixedlen / 2, centerpoint.Y - fixedlen / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X + fixedlen / 2, centerpoint.Y - fixedlen / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X + fixedlen / 2, centerpoint.Y + fixedlen / 4));
            originChartFixedPoints.Add(new PointF(centerpoint.X , centerpoint.Y + fixedlen / 4));
            // The 100 by 50 box grows by 20 on each side, to 140 by 90, for the origin rectangle.
            RectangleF r1 = PointAndRectHelper.getPointsRect(originChartFixedPoints);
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
            if (isEdit)
            {
                DrawBorder(g);
                DrawOpImg(g, opTypeImageDic);
                if (isShowAngle)
                {
                    DrawAngle(g);
                }
            }

          
            

            //专业偏移bug
            Pen p = new Pen(lineColor, lineWidth);
            // Taking off the 20-pixel margin gives back the shape's own box, 100 by 50 at the
            // default size.
            RectangleF rectangleF = new RectangleF(originChartRect.Location, originChartRect.Size);
            rectangleF.Inflate(new SizeF(-20, -20));
            //偏移问题，我们让其永远为偶数
            int w = (int)(rectangleF.Width+1) / 2;
            int h = (int)rectangleF.Height;
           
            // An odd w is bumped to even. A width of 102 gives 51, then 52, and when the width is
            // exactly twice the height (51), h also becomes 52.
            if (w % 2 == 1)
            {
                w++;
                if (rectangleF.Width==rectangleF.Height*2)
                {
                    h++;
                }
            }
            int mh = h / 2;
            // point1 sits mh below the origin rectangle's center. At the default size that is 25
            // below, the fifth fixed point.
            PointF point1 = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2+mh);
            pointFs = GetCirclePoints(point1, w, h);
            // Points are computed unrotated, then each is turned by curRotateAngle about
            // rotateAndchorPoint.
            for (int i = 0; i < pointFs.Length; i++)
            {
                pointFs[i]=PointAndRectHelper.PointRotate(rotateAndchorPoint, pointFs[i], curRotateAngle);;
            }
            g.DrawLines(p, pointFs);
            // The dot's 4 by 4 square has its top-left corner at the fifth point, not centered on
            // it.
            if (chartFixedPoints.Count >= 5)
            {
                g.FillEllipse(new SolidBrush(lineColor), new Rectangle(new Point((int)(chartFixedPoints[4].X), (int)chartFixedPoints[4].Y), new Size(4, 4)));
            }
            // A straight segment from the last outline point back to the first closes the shape.
            g.DrawLine(p, pointFs[0], pointFs[pointFs.Length - 1]);
        }


    }
}
