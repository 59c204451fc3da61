// The new-classroom (WhiteBoardDll) CoordinateChartMeta, missing from ClassRoom_new where ChartDrawBoard creates
// it; written from its ClassRoom_old counterpart, whose code the new ChartMeta base supports unchanged.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WhiteBoardDll;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 坐标系
    /// </summary>
    public class CoordinateChartMeta:ChartMeta
    {

        /// <summary>
        /// 初始化一个坐标系
        /// </summary>
        /// <param name="centerpoint"></param>
        public CoordinateChartMeta(PointF centerpoint)
        {
            // The four starting fixed points lie 50 pixels (half of fixedlen) left of, above,
            // right of and below the center, in that order.
            isShowFixedPointOp = false;
            int fixedlen = 100;//固定点 矩形边长
            centerPoint = centerpoint; //中心点
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();
            originChartFixedPoints = new List<PointF>();
            originChartFixedPoints.Add(new PointF(centerpoint.X - fixedlen / 2, centerpoint.Y));
            originChartFixedPoints.Add(new PointF(centerpoint.X , centerpoint.Y - fixedlen / 2));
            originChartFixedPoints.Add(new PointF(centerpoint.X + fixedlen / 2, centerpoint.Y));
            originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y + fixedlen / 2));
            // The points' 100 by 100 box grows by 20 on each side. For a center at (200,200), the
            // box (150,150,100,100) becomes (130,130,140,140), which is then set as the origin
            // rectangle.
            RectangleF r1 = PointAndRectHelper.getPointsRect(originChartFixedPoints);
            r1.Inflate(new SizeF(20, 20));
            SetOriginRect(r1);

            // Five handles get an operation image: the three on the right side, plus bottom middle
            // and bottom left.
            transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.RightAndBottom].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.MidAndBottom].isNeedToDrawOpImg = true;
            transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;

        }


        public override void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            // The edit decorations are drawn before the axes, so the axes paint over them.
            if (isEdit)
            {
                DrawBorder(g);
                DrawOpImg(g, opTypeImageDic);
                if (isShowAngle)
                {
                    DrawAngle(g);
                }
            }

            Pen p = new Pen(lineColor, lineWidth);
            // The filled 6 by 6 arrow goes on each line's end point. With points in the
            // constructor's order (left, top, right, bottom), the heads land on the right and top
            // ends.
            AdjustableArrowCap arrow = new AdjustableArrowCap(6,6,true);
            p.CustomEndCap = arrow;
            // The constructor leaves chartFixedPoints empty, and any count other than four skips
            // the axes.
            if (chartFixedPoints.Count==4)
            {
                g.DrawLine(p, chartFixedPoints[0], chartFixedPoints[2]);
                g.DrawLine(p, chartFixedPoints[3], chartFixedPoints[1]);
            }

            
        }


    }
}
