/*
 * Builds polygons and line segments for ChartMeta from a style and a centre point, and draws them.
 * The constructor places the unrotated vertices for the chosen style around the centre and pads
 * their bounds by 20 on each side. It then calls SetOriginRect to create the handles. Only after
 * that does it flag which handles show icons, because SetOriginRect creates new handle entries.
 * DrawChart draws the editing border, handle icons and optional angle label when isEdit is set,
 * then joins the rotated vertices in order, closing the figure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WhiteBoardDll;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class MultiSidesChartMeta : ChartMeta
    {
        public MultiSidesChartMeta(ChartStyle cs,PointF centerpoint)
        {
            // Centre and anchor are both set to the given point before any vertices are added,
            // since SetOriginRect rotates about the anchor. Base width 100 is the horizontal
            // extent of every listed style except Parallelogram, whose span is 110.
            mChatStyle = cs;
            Int32 Basewid = 100;
            centerPoint = centerpoint;                    //默认绘制的png的中心凸
            rotateAndchorPoint = centerpoint;             //旋转锚点(初始化就是中心凸)
            chartFixedPoints = new List<PointF>();
            originChartFixedPoints = new List<PointF>();
            // Vertices are listed in drawing order; DrawChart joins each to the next and the last
            // back to the first.
            switch (cs) {
                case ChartStyle.Diamond:
                    // Left, top, right and bottom points of a shape 100 wide and 68 tall.
                    Int32 Baseheight = 68;//菱形的高度小一些
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - Baseheight / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y + Baseheight / 2));
                    break;
                case ChartStyle.DYTX:
                    // Bottom edge 100 wide, top edge 60 wide, 70 tall, symmetric about the centre.
                    // Listed bottom-left, top-left, top-right, bottom-right.
                    Int32 BasewidT = 60, height = 70;//梯形的上底，高
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y + height / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - BasewidT / 2, centerpoint.Y - height / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + BasewidT / 2, centerpoint.Y - height / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y + height / 2));
                    break;
                case ChartStyle.Parallelogram:
                    // 62 tall, with the top edge shifted 10 px right of the bottom edge, so the
                    // vertex bounds are 110 wide.
                    Int32 Baseheight2 = 60 + 2;
                    Int32 offsetx = 10;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y + Baseheight2 / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2 + offsetx, centerpoint.Y - Baseheight2 / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2 + offsetx, centerpoint.Y - Baseheight2 / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y + Baseheight2 / 2));
                    break;
                case ChartStyle.Rect:
                    // 100x100 square, listed bottom-left, top-left, top-right, bottom-right.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y + Basewid / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y - Basewid / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y - Basewid / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y + Basewid / 2));
                    break;
                case ChartStyle.ZJTX:
                    // Like the rect but 62 tall, with the top-right corner pulled 10 px left, so
                    // only the right edge slants.
                    Int32 Baseheight3 = 60 + 2;
                    Int32 offsetf = 10;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y + Baseheight3 / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y - Baseheight3 / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2 - offsetf, centerpoint.Y - Baseheight3 / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y + Baseheight3 / 2));
                    break;
                case ChartStyle.RaTriangle:
                    // The right angle sits at the first, bottom-left vertex, with both legs 100
                    // long.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y + Basewid / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y - Basewid / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y + Basewid / 2));
                    break;
                case ChartStyle.RegularTriangle:
                    // Height is sin(60°)*100, about 86.6. The base and apex are half that above
                    // and below the centre, so the centre is the midpoint of the height.
                    float triHeight = (float)Math.Sin(Math.PI / 3) * Basewid;//正三角形的高度
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y + triHeight / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - triHeight / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y + triHeight / 2));
                    break;
                case ChartStyle.Line:
                    // Two endpoints 100 apart on a horizontal line. After padding the rect is
                    // 140x40, so the vertical vertex span is 0.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y));
                    break;
                case ChartStyle.Dashed:
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Basewid / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Basewid / 2, centerpoint.Y));
                    // DrawChart turns this dash style into a 3-on, 6-off pattern.
                    this.penDs = DashStyle.Dash;
                    break; 
                default:
                    break;
            }
            // Pads by 20 on each side. For example, Rect gets a 140x140 originChartRect around its
            // 100x100 square.
            RectangleF rect = PointAndRectHelper.getPointsRect(originChartFixedPoints);
            rect.Inflate(new Size(ChartMeta.Horithr, ChartMeta.Verticalthr));
            this.SetOriginRect(rect);
            // Lines get the handles that GetOpType maps to Closed, XScale and Rotate. Closed
            // shapes also get the XYScale and YScale handles.
            if (cs == ChartStyle.Line || cs == ChartStyle.Dashed)
            {
                transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
                transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
                transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;
            }
            else
            {
                transformKeyPointsDic[ChartButtonPointType.RightAndTop].isNeedToDrawOpImg = true;
                transformKeyPointsDic[ChartButtonPointType.MidAndRight].isNeedToDrawOpImg = true;
                transformKeyPointsDic[ChartButtonPointType.RightAndBottom].isNeedToDrawOpImg = true;
                transformKeyPointsDic[ChartButtonPointType.MidAndBottom].isNeedToDrawOpImg = true;
                transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].isNeedToDrawOpImg = true;
            }
        }
        /// <summary>
        /// g:绘制用的Graphics
        /// opTypeImageDic:各种操作用的图
        /// </summary>
        /// <param name="g"></param>
        /// <param name="opTypeImageDic"></param>
        public override void DrawChart(Graphics g, Dictionary<ChartButtonPointType,Image> opTypeImageDic)
        {
            // Editing decorations are drawn first so the shape's lines paint over the border and
            // icons.
            if (isEdit)
            {
                DrawBorder(g);
                DrawOpImg(g,opTypeImageDic);
                if (isShowAngle) {
                    DrawAngle(g);
                }
            }
            Pen gPen = new Pen(lineColor, lineWidth);
            gPen.DashStyle = penDs;
            Pen smallpen = new Pen(Color.FromArgb(29, 173, 246), 1);
            // The 3-on, 6-off pattern is in units of pen width and applies only to dashed pens.
            if (gPen.DashStyle == DashStyle.Dash)
            {
                gPen.DashPattern = new float[] { 3f, 6f };//虚线种类
            }
            // Joins vertex i to i+1, wrapping the last to the first. With two vertices the same
            // segment is drawn once each way. Markers use the same 6x6 squares that GetOpType
            // hit-tests.
            for (int i = 0; i < chartFixedPoints.Count; i++) {
                g.DrawLine(gPen, chartFixedPoints[i], chartFixedPoints[(i + 1) % chartFixedPoints.Count]);
                if (isEdit) {
                    RectangleF smallrect = base.GetOperateSmallRectFromFixedPointF(chartFixedPoints[i]);
                    g.DrawRectangle(smallpen,smallrect.X,smallrect.Y,smallrect.Width,smallrect.Height);
                }

            }
        }
    }
}
