/*
 * Builds polygons, triangles and straight or dashed lines from one class, choosing the shape by
 * ChartStyle. The constructor fills originChartFixedPoints with that style's vertices around the
 * given centre. It pads their bounding box by 20 on each side for SetOriginRect, then turns on the
 * transform handles: three for the two line styles, five for the rest. DrawChart draws the edit
 * decorations when isEdit is set. It then connects each fixed point to the next, wrapping the last
 * back to the first, so the same loop closes every polygon. Any style without a case adds no
 * points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using sellaVio.ClientService;
using sellaVio.Manager;
using sellaVio.UtilityHelper;

namespace sellaVio.View.DrawBoard.Chart
{
    public class MultiSidesChartMeta : ChartMeta
    {
        public MultiSidesChartMeta(ChartStyle cs, PointF centerpoint)
        {
            mChatStyle = cs;
            // The base width is 100 for every style; the height varies per style, and integer
            // halving gives exact offsets here (100/2 = 50, 68/2 = 34, 70/2 = 35).
            int MaxBottom = 100;
            centerPoint = centerpoint;
            rotateAndchorPoint = centerpoint;
            chartFixedPoints = new List<PointF>();
            originChartFixedPoints = new List<PointF>();

            switch (cs)
            {
                // Vertices run left, top, right, bottom, giving a diamond 100 wide and 68 tall.
                case ChartStyle.Diamond:
                    int shuziangxian = 68;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - shuziangxian / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y + shuziangxian / 2));
                    break;
                case ChartStyle.DYTX:
                    int Min = 60;
                    int hyihnag = 70;

                    // The bottom edge is 100 wide and the top edge is 60 wide, centred, with a
                    // height of 70, so both sides slope in by 20.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + hyihnag / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - Min / 2, centerpoint.Y - hyihnag / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + Min / 2, centerpoint.Y - hyihnag / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + hyihnag / 2));
                    break;
                case ChartStyle.Parallelogram:
                    int ydfuwe = 62;
                    int zpyewe = 10;
                    // The top edge is the bottom edge moved 10 to the right, with a height of 62,
                    // so the two sides stay parallel.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + ydfuwe / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2 + zpyewe, centerpoint.Y - ydfuwe / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2 + zpyewe, centerpoint.Y - ydfuwe / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + ydfuwe / 2));
                    break;
                case ChartStyle.Rect:
                    // The quad corners run bottom-left, top-left, top-right, bottom-right, making
                    // a 100 by 100 square.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + MaxBottom / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y - MaxBottom / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y - MaxBottom / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + MaxBottom / 2));
                    break;
                case ChartStyle.ZJTX:
                    int duishar = 62;
                    int xdyew = 10;
                    // Only the top-right corner is pulled in by 10, so the left side stays
                    // vertical while the right side slopes, over a height of 62.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + duishar / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y - duishar / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2 - xdyew, centerpoint.Y - duishar / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + duishar / 2));
                    break;
                case ChartStyle.RaTriangle:
                    // The points run bottom-left, top-left, bottom-right, which puts the right
                    // angle at the bottom-left; both legs are 100 long.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + MaxBottom / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y - MaxBottom / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + MaxBottom / 2));
                    break;
                case ChartStyle.RegularTriangle:
                    // The height of an equilateral triangle with a side of 100 is sin(60°)·100 ≈
                    // 86.6, split evenly above and below the centre so that all three sides come
                    // out equal.
                    float ySpace = (float)Math.Sin(Math.PI / 3) * MaxBottom;
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y + ySpace / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X, centerpoint.Y - ySpace / 2));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y + ySpace / 2));
                    break;
                case ChartStyle.Line:
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y));
                    break;
                case ChartStyle.Dashed:
                    // The dashed line uses the same two endpoints as the plain line; it differs
                    // only in penDs, which DrawChart applies to the pen.
                    originChartFixedPoints.Add(new PointF(centerpoint.X - MaxBottom / 2, centerpoint.Y));
                    originChartFixedPoints.Add(new PointF(centerpoint.X + MaxBottom / 2, centerpoint.Y));
                    penDs = DashStyle.Dash;
                    break;
            }

            RectangleF originChartRect = sellaVio.UtilityHelper.PointAndRectHelper.getPointsRect(originChartFixedPoints);
            originChartRect.Inflate(new Size(20, 20));
            SetOriginRect(originChartRect);

            if (cs == ChartStyle.Line || cs == ChartStyle.Dashed)
            {
                // Only three handles are turned on for the two line styles, against five for the
                // closed shapes.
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

        public override void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            if (isEdit)
            {
                DrawBorder(g);
                DrawOpImg(g, opTypeImageDic);
                if (isShowAngle) DrawAngle(g);
            }

            Pen pen = new Pen(lineColor, lineWidth);
            pen.DashStyle = penDs;
            // A GDI+ dash pattern is scaled by the pen width, so {3, 6} gives dashes 3 widths long
            // with gaps of 6 widths.
            if (pen.DashStyle == DashStyle.Dash) pen.DashPattern = new float[] { 3, 6 };
            Pen rectPen = new Pen(Color.FromArgb(29, 173, 246), 1);
            // The modulo joins the last point back to index 0, closing the shape. With two points
            // the same segment is drawn twice, once in each direction, and with no points nothing
            // is drawn.
            for (int i = 0; i < chartFixedPoints.Count; i++)
            {
                g.DrawLine(pen, chartFixedPoints[i], chartFixedPoints[(i + 1) % chartFixedPoints.Count]);
                if(isEdit)
                {
                    // In edit mode each vertex also gets a small 1-pixel outline box, placed by
                    // GetOperateSmallRectFromFixedPointF.
                    RectangleF rect = GetOperateSmallRectFromFixedPointF(chartFixedPoints[i]);
                    g.DrawRectangle(rectPen, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
        }
    }
}
