/*
 * Builds and draws whiteboard shapes defined by a list of corner points. The MultiSidesChartMeta
 * constructor places a preset outline for one of several styles around a given center. It then
 * records that outline's padded bounding rectangle with the base class and marks which transform
 * handles to show. DrawChart strokes the polygon through chartFixedPoints and closes it back to
 * the first point; in edit mode it also adds the border, the handles, optional angle drawing and a
 * small square at each vertex. The constructor fills only originChartFixedPoints, so the shape
 * appears once chartFixedPoints is populated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WhiteBoardDll_old;
using YxFudao_PC.View.ClassRoom_new;
namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// Holds no state or behaviour; its only member is an empty constructor.
    /// </summary>
    class ChartMode
    {
        public ChartMode() { }
    }
    /// <summary>
    /// 多边形图形元数据
    /// </summary>
    public class MultiSidesChartMeta : ChartMeta
    {
        /// <summary>
        /// Points are listed in drawing order, which is usually bottom-left, top-left, top-right,
        /// bottom-right. A style not handled by the switch adds no points, and chartFixedPoints
        /// starts empty.
        /// </summary>
        public MultiSidesChartMeta(ChartStyle cs, PointF centerpoint)
        {
            this.mChatStyle = cs;
            // Halves use integer division, so len / 2 is 50 and all offsets below are whole
            // pixels, except for the regular triangle's height.
            int len = 100;//默认长度
            centerPoint = centerpoint;
            rotateAndchorPoint = centerpoint;
            this.chartFixedPoints = new List<PointF>();
            this.originChartFixedPoints = new List<PointF>();
            switch (cs)
            {
                case ChartStyle.Diamond:
                    // The diamond is 100 wide and 68 tall, with its vertices at center ±50
                    // horizontally and ±34 vertically.
                    int len2 = 68;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - (len2 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y + (len2 / 2)));
                    break;
                case ChartStyle.DYTX:
                    // Isosceles trapezoid: the bottom edge spans ±50 and the top edge spans ±30,
                    // with the two edges 70 apart (±35).
                    int w = 60;//宽
                    int h = 70;//高
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y + (h / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (w / 2), centerpoint.Y - (h / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (w / 2), centerpoint.Y - (h / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y + (h / 2)));
                    break;
                case ChartStyle.Parallelogram://平行四边形 
                    // Both top corners shift right by 10. For a center at (0,0) the corners are
                    // (-50,31), (-40,-31), (60,-31) and (50,31), so the shape is 110 wide.
                    int h2 = 62;
                    int offset = 10;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y + (h2 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2) + offset, centerpoint.Y - (h2 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2) + offset, centerpoint.Y - (h2 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y + (h2 / 2)));
                    break;
                case ChartStyle.Rect://"矩形":
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y + (len / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y - (len / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y - (len / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y + (len / 2)));
                    break;
                case ChartStyle.ZJTX://"直角梯形":
                    // Only the top-right corner is pulled in by 10, which leaves the left side
                    // vertical and gives the right angle.
                    int h3 = 62;//高
                    int offset2 = 10;//斜边部份的水平偏移量
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y + (h3 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y - (h3 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2) - offset2, centerpoint.Y - (h3 / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y + (h3 / 2)));
                    break;
                // The right angle sits at the top-left corner (-50,-50); the hypotenuse runs from
                // there to the bottom-right (50,50).
                case ChartStyle.RaTriangle://"直角三角形":
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y + (len / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y - (len / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y + (len / 2)));
                    break;
                case ChartStyle.RegularTriangle://"正三角形"
                    // Height = sin(60°) × 100 ≈ 86.6, so the apex is about 43.3 above the center
                    // and the base is 43.3 below it.
                    double angleA = 60.0 / 180 * Math.PI;//角A
                    float height = (float)Math.Sin(angleA) * len;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y + (height / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - (height / 2)));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y + (height / 2)));
                    break;
                // Line styles have just two points, so the closing segment in DrawChart retraces
                // the same line.
                case ChartStyle.Line:
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y));
                    break;
                case ChartStyle.Dashed:
                    originChartFixedPoints.Add(new PointF(centerpoint.X - (len / 2), centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + (len / 2), centerpoint.Y));
                    // Only this style sets a dash; DrawChart reads penDs to choose the dash
                    // pattern.
                    this.penDs = DashStyle.Dash;
                    break;
            }
            var rect = PointAndRectHelper.getPointsRect(originChartFixedPoints);
            // Inflate grows every side by 20. The parallelogram's 110 × 62 box therefore becomes
            // 150 × 102, which leaves room around the outline.
            rect.Inflate(new SizeF(20, 20));
            SetOriginRect(rect);//设置最原始的区域
            //设置需要绘制的四角与四边支点
            if (cs == ChartStyle.Line || cs == ChartStyle.Dashed)
            {
                // Two-point line styles show three handles; the other shapes show five.
                this.transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
                this.transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
                this.transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;
            }
            else
            {
                this.transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
                this.transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
                this.transformKeyPointsDic[ChartButtonPointType.RightAndBottom].isNeedToDrawOpImg = true;
                this.transformKeyPointsDic[ChartButtonPointType.MidAndBottom].isNeedToDrawOpImg = true;
                this.transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;
            }
        }

        public override void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            // Editing chrome is drawn before the outline, so the shape's strokes are painted on
            // top of it.
            if (isEdit)
            {
                this.DrawBorder(g);//绘制框
                this.DrawOpImg(g, opTypeImageDic);//绘制需要的显示支点
                if (isShowAngle)
                {
                    DrawAngle(g);
                }
            }
            //绘制图形
            Pen pen = new Pen(this.lineColor, this.lineWidth);
            // penDs carries the dash choice made in the constructor.
            pen.DashStyle = penDs;
            if (pen.DashStyle == DashStyle.Dash)
            {
                // The pattern is measured in multiples of the pen width: a dash of 3 widths, then
                // a gap of 6.
                pen.DashPattern = new float[] { 3, 6 };

            }
            Pen pensmall = new Pen(Color.FromArgb(29, 173, 246), 1);
            // When the list is empty the loop never runs, so the modulo below never divides by
            // zero.
            for (int i = 0; i < chartFixedPoints.Count; i++)
            {
                // Wrapping with (i + 1) % Count joins the last point back to the first. With four
                // points, i = 3 draws the edge from point 3 to point 0.
                g.DrawLine(pen, chartFixedPoints[i], chartFixedPoints[(i + 1) % chartFixedPoints.Count]);

                if (isEdit)
                {
                    // The vertex squares take their size and position from the base helper, and
                    // they are drawn only while the shape is being edited.
                    var smallRect = this.GetOperateSmallRectFromFixedPointF(chartFixedPoints[i]);
                    g.DrawRectangle(pensmall, smallRect.X, smallRect.Y, smallRect.Width, smallRect.Height);
                }
            }
        }
    }
}
