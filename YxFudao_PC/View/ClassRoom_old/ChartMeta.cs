/*
 * Base for an editable whiteboard figure that is stored unrotated, in originChartRect and
 * originChartFixedPoints, together with a rotation angle and an anchor. UpdateTransformKeyPoints
 * derives the eight screen handles and the rotated fixed points from that state. SetOriginRect
 * must run first, because it creates the handle dictionary. A mouse-down goes to GetOpType, which
 * hit-tests handles and fixed points and records opFixedpointIndex. The drag then calls the
 * matching Do method, which turns screen points back by 360 minus the angle, changes the unrotated
 * state through OffsetOfAllPoint and the Perform scale methods, and refreshes the handles;
 * subclasses draw with the protected helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using WhiteBoardDll_old;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// 图表的公共元素
    /// </summary>
    public abstract class ChartMeta
    {
        /// <summary>
        /// 是否编辑状态
        /// 编辑状态才显示操作的dot和操作框
        /// </summary>
        public bool isEdit = true;
        
        public ChartStyle mChatStyle;//图表数据

        /// <summary>
        /// 图表中心，平移时会重新计算中心
        /// </summary>
        public PointF centerPoint;
        /// <summary>
        /// DoRotate sets this to true; nothing in this class sets it back to false.
        /// </summary>
        public bool isShowAngle = false;
        private Font AngleFont = new Font("Microsoft Sans Serif", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        private Color AngleFontDefaultColor = Color.FromArgb(255, 29, 173, 246);

        /// <summary>
        /// 图表以锚点（可以是中心，也可以是拉伸固定的默认为中心）进行旋转
        /// </summary>
        public PointF rotateAndchorPoint;

        /// <summary>
        /// 原始图表矩形尺寸
        /// 矩形尺寸不再发生变化
        /// 只以图表最左上角为矩形坐标
        /// </summary>
        public RectangleF originChartRect;

        /// <summary>
        /// 图表固定点
        /// </summary>  
        protected Dictionary<ChartButtonPointType, ChartButtonPoint> transformKeyPointsDic;

        /// <summary>
        /// Fixed points in the unrotated frame, which every transform edits; chartFixedPoints is
        /// their rotated copy, rebuilt by UpdateTransformKeyPoints. The scale, shift and
        /// fixed-point methods read Count, so the list must be assigned before they run.
        /// </summary>
        protected List<PointF> originChartFixedPoints;
        public List<PointF> chartFixedPoints;

        /// <summary>
        /// 当前操作的图表固定点下标
        /// 添加锚点使用的
        /// </summary>
        protected int opFixedpointIndex;

        /// <summary>
        /// 当前图表旋转角度
        /// </summary>
        protected double curRotateAngle = 0;
        /// <summary>
        /// When false, GetOpType skips the fixed-point hit tests.
        /// </summary>
        public bool isShowFixedPointOp = true;

        public Color borderColor = Color.FromArgb(230, 230, 230);
        public Color lineColor = Color.FromArgb(127, 132, 142);
        public int lineWidth = 2;
        public DashStyle penDs = DashStyle.Solid;
        /// <summary>
        /// Snap targets in degrees, measured as displayed (360 minus curRotateAngle); DoRotate
        /// snaps to one when the angle is within 1.5 degrees of it.
        /// </summary>
        public static List<double> AbsorptionAngleList = new List<double>()
        {
            0,
            30,45,60,90,
            120,135,180,
            225,270,315
        };

        /// <summary>
        /// Padding of 20 on each side, used when DoFixedPointTransform rebuilds the rectangle, so
        /// width and height grow by 40 in total; this is the same 40 the scale formulas hold back.
        /// </summary>
        protected const int Horithr = 20;
        protected const int Verticalthr = 20;
        protected const int alternalthr = 2;
        /// <summary>
        /// Side of the square hit-and-image box around each handle, and also the padding added by
        /// GetOutSizeRectArea.
        /// </summary>
        protected const int opImgRectWid = 15;

        /// <summary>
        /// 在给定图形中绘制本图表
        /// </summary>
        /// <param name="g"></param>
        /// <param name="opTypeImageDic"></param>
        public abstract void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic);

        /// <summary>
        /// Stores the unrotated rectangle, creates one handle object for each corner and each edge
        /// midpoint, and positions them. The dictionary does not exist until this runs, so members
        /// that read handles need it called first.
        /// </summary>
        public void SetOriginRect(RectangleF originrect)
        {
            this.originChartRect = originrect;
            this.transformKeyPointsDic = new Dictionary<ChartButtonPointType, ChartButtonPoint>();
            this.transformKeyPointsDic.Add(ChartButtonPointType.LeftAndBottom, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.LeftAndTop, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.MidAndBottom, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.MidAndLeft, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.MidAndRight, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.MidAndTop, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.RightAndBottom, new ChartButtonPoint());
            this.transformKeyPointsDic.Add(ChartButtonPointType.RightAndTop, new ChartButtonPoint());
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// 刷新所有的操作点
        /// </summary>
        protected void UpdateTransformKeyPoints()
        {
            // Places each handle on the unrotated rectangle, then turns it by curRotateAngle about
            // rotateAndchorPoint. Enum.GetValues drives the loop, so the dictionary must hold
            // every ChartButtonPointType value, or its indexer throws.
            RectangleF curchartrect = originChartRect;

            ChartButtonPoint curpoint;

            foreach (ChartButtonPointType cbpt in Enum.GetValues(typeof(ChartButtonPointType)))
            {
                curpoint = transformKeyPointsDic[cbpt];
                curpoint.pointType = cbpt;
                switch (cbpt)
                {
                    case ChartButtonPointType.LeftAndTop:
                        curpoint.pointVal = new PointF(curchartrect.Left, curchartrect.Top);
                        break;
                    case ChartButtonPointType.MidAndLeft:
                        curpoint.pointVal = new PointF(curchartrect.Left, (curchartrect.Top + curchartrect.Bottom) / 2);
                        break;
                    case ChartButtonPointType.LeftAndBottom:
                        curpoint.pointVal = new PointF(curchartrect.Left, curchartrect.Bottom);
                        break;
                    case ChartButtonPointType.MidAndTop:
                        curpoint.pointVal = new PointF((curchartrect.Left + curchartrect.Right) / 2, curchartrect.Top);
                        break;
                    case ChartButtonPointType.MidAndBottom:
                        curpoint.pointVal = new PointF((curchartrect.Left + curchartrect.Right) / 2, curchartrect.Bottom);
                        break;
                    case ChartButtonPointType.RightAndTop:
                        curpoint.pointVal = new PointF(curchartrect.Right, curchartrect.Top);
                        break;
                    case ChartButtonPointType.RightAndBottom:
                        curpoint.pointVal = new PointF(originChartRect.Right, curchartrect.Bottom);
                        break;
                    case ChartButtonPointType.MidAndRight:
                        curpoint.pointVal = new PointF(curchartrect.Right, (curchartrect.Top + curchartrect.Bottom) / 2);
                        break;
                }
                // A zero angle skips the turn. DoRotate never stores zero, so after any rotate the
                // turn always runs, even at 360.
                if (curRotateAngle != 0)
                {
                    curpoint.pointVal = PointAndRectHelper.PointRotate(rotateAndchorPoint, curpoint.pointVal, curRotateAngle);
                }
            }

            // chartFixedPoints is rebuilt only when fixed points exist; with an empty or null
            // source list it keeps its previous value.
            if (originChartFixedPoints != null && originChartFixedPoints.Count > 0)
            {
                chartFixedPoints = new List<PointF>();
                for (int i = 0; i < originChartFixedPoints.Count; i++)
                {
                    chartFixedPoints.Add(PointAndRectHelper.PointRotate(rotateAndchorPoint, originChartFixedPoints[i], curRotateAngle));
                }
            }
        }

        /// <summary>
        /// 如果是拉伸固定点的话
        /// 则平移对应的点
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoFixedPointTransform(PointF startpoint, PointF targetpoint)
        {
            // opFixedpointIndex comes from the most recent GetOpType call; -1 means no fixed point
            // was hit, so nothing moves.
            if (opFixedpointIndex < 0)
                return;
            if (opFixedpointIndex >= originChartFixedPoints.Count)
                return;

            // Both points are turned back by 360 minus the angle into the unrotated frame, so the
            // drag offset applies directly to the stored points.
            PointF curstartpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF curtarget = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);

            // Offsets are truncated to whole pixels, so a drag of 0.8 px moves nothing.
            float xoffset = (int)(curtarget.X - curstartpoint.X);
            float yoffset = (int)(curtarget.Y - curstartpoint.Y);

            originChartFixedPoints[opFixedpointIndex] = new PointF(originChartFixedPoints[opFixedpointIndex].X + xoffset, originChartFixedPoints[opFixedpointIndex].Y + yoffset);

            // The rectangle becomes the box getPointsRect returns for the fixed points, grown by
            // 20 on each side; for example, a 100 by 50 box becomes 140 by 90.
            RectangleF offsetrect = PointAndRectHelper.getPointsRect(originChartFixedPoints);

            offsetrect.Inflate(new SizeF(Horithr, Verticalthr));

            this.originChartRect = offsetrect;

            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// 图表进行x轴缩放
        /// 以overstartpoint基准，计算平移后
        /// 中心点需要加上的偏移
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoXscale(PointF startpoint, PointF targetpoint)
        {
            // The drag distance is measured along the figure's own X axis after undoing the
            // rotation. The unrotated left-edge midpoint is then moved onto the screen position of
            // the rotated left-mid handle and made the anchor, so rotating about it keeps the left
            // edge still while the right side stretches.
            PointF curstartpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF curtargetpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);

            float pointdis = curtargetpoint.X - curstartpoint.X;
            PointF oriCenterPoint = new PointF(originChartRect.Left, originChartRect.Top + originChartRect.Height / 2);//重新拉伸时，考虑缩放方向
            PointF curCenterPoint = GetCbpValue(ChartButtonPointType.MidAndLeft).pointVal;
            float xoffset = curCenterPoint.X - oriCenterPoint.X;
            float yoffset = curCenterPoint.Y - oriCenterPoint.Y;

            OffsetOfAllPoint(new PointF(xoffset, yoffset));
            rotateAndchorPoint = curCenterPoint;

            // For example, width 140 and a 60 px drag give a factor of 1.6, and the width becomes
            // 200.
            float scale = CalculatXscale(pointdis);

            PerformXscale(scale);

            // The center is recomputed from the scaled rectangle before the handles refresh.
            this.centerPoint = new PointF(this.originChartRect.X + this.originChartRect.Width / 2, this.originChartRect.Y + this.originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// 图表进行yzhou方向上的缩放，考虑缩放方向
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoYscale(PointF startpoint, PointF targetpoint)
        {
            // Same as DoXscale but on the Y axis, pinned at the top-edge midpoint, so the bottom
            // edge follows the drag.
            PointF curstartpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF curtargetpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float pointdis = curtargetpoint.Y - curstartpoint.Y;
            PointF oriCenterPoint = new PointF(originChartRect.Left + originChartRect.Width / 2, originChartRect.Top);
            PointF curCenterPoint = GetCbpValue(ChartButtonPointType.MidAndTop).pointVal;
            float xoffset = curCenterPoint.X - oriCenterPoint.X;
            float yoffset = curCenterPoint.Y - oriCenterPoint.Y;

            OffsetOfAllPoint(new PointF(xoffset, yoffset));
            rotateAndchorPoint = curCenterPoint;

            float scale = CalculatYscale(pointdis);

            PerformYscale(scale);

            this.centerPoint = new PointF(this.originChartRect.X + this.originChartRect.Width / 2, this.originChartRect.Y + this.originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// xy等比拉伸
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoXYscale(PointF startpoint, PointF targetpoint)
        {
            // Pins the top-left corner in the same way, then measures the drag on both axes.
            PointF curstartpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF curtargetpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);

            float xpointdis = curtargetpoint.X - curstartpoint.X;
            float ypointdis = curtargetpoint.Y - curstartpoint.Y;

            PointF oriCenterPoint = new PointF(originChartRect.Left, originChartRect.Top);//重新拉伸时，考虑缩放方向
            PointF curCenterPoint = GetCbpValue(ChartButtonPointType.LeftAndTop).pointVal;
            float xoffset = curCenterPoint.X - oriCenterPoint.X;
            float yoffset = curCenterPoint.Y - oriCenterPoint.Y;

            OffsetOfAllPoint(new PointF(xoffset, yoffset));
            rotateAndchorPoint = curCenterPoint;

            float yscale = CalculatYscale(ypointdis);
            float xscale = CalculatXscale(xpointdis);
            // The smaller of the two factors is applied to both axes; for example, 1.5 and 1.2
            // give 1.2 for each.
            float scale = xscale < yscale ? xscale : yscale;

            PerformXscale(scale);
            PerformYscale(scale);

            this.centerPoint = new PointF(this.originChartRect.X + this.originChartRect.Width / 2, this.originChartRect.Y + this.originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// 图表平移
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoShiftTransformTo(Point startpoint, Point targetpoint)
        {
            // Before moving, the anchor is switched to the center. All state is shifted by the
            // center's screen position minus its stored position, so the figure stays put on
            // screen while its pivot becomes its center.
            PointF curcenter = centerPoint;

            PointF curCenterPointChange = PointAndRectHelper.PointRotate(rotateAndchorPoint, curcenter, curRotateAngle);
            PointF innerOffset = new PointF(curCenterPointChange.X - curcenter.X, curCenterPointChange.Y - curcenter.Y);
            rotateAndchorPoint = curcenter;
            OffsetOfAllPoint(innerOffset);

            // The drag offset in whole pixels then moves the stored points, the rectangle and the
            // anchor alike.
            Point offset = new Point(targetpoint.X - startpoint.X, targetpoint.Y - startpoint.Y);


            OffsetOfAllPoint(offset);
            this.centerPoint = new PointF(this.originChartRect.X + this.originChartRect.Width / 2, this.originChartRect.Y + this.originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// 绕中心点旋转，旋转的锚点循环进行上述处理
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        /// <param name="rotateanchorpoint"></param>
        public void DoRotate(PointF startpoint, PointF targetpoint,
            PointF rotateanchorpoint)
        {
            // The angle label is shown from the first rotate onward.
            isShowAngle = true;
            PointF curCenterPoint = rotateanchorpoint;

            // Switching to a new anchor would move the drawn figure. So all state is first shifted
            // by the new anchor's screen position minus its stored position, and rotating about it
            // then gives the same picture.
            PointF curCenterPointChange = PointAndRectHelper.PointRotate(rotateAndchorPoint, rotateanchorpoint, curRotateAngle);

            float innerxOffset = curCenterPointChange.X - curCenterPoint.X;
            float innerYOffset = curCenterPointChange.Y - curCenterPoint.Y;

            this.rotateAndchorPoint = rotateanchorpoint;

            OffsetOfAllPoint(new PointF(innerxOffset, innerYOffset));

            // The angle AmBAngle returns for start and target about the anchor is truncated to
            // whole degrees. It becomes 360 minus itself when LeftOfLine holds, and zero or less
            // is stored as 360.
            this.curRotateAngle = PointAndRectHelper.AmBAngle(this.rotateAndchorPoint, startpoint, targetpoint);

            this.curRotateAngle = (int)this.curRotateAngle;

            if (PointAndRectHelper.LeftOfLine(startpoint, this.rotateAndchorPoint, targetpoint))
            {
                this.curRotateAngle = 360 - curRotateAngle;
            }
            if (this.curRotateAngle <= 0)
            {
                this.curRotateAngle = 360;
            }

            // passloning is the displayed angle. For example, a stored 316 gives 44, which lies
            // within 45 plus or minus 1.5, so 315 is stored and 45 is shown. Near 0 or 360 the
            // stored value becomes 360.
            double passloning = 360 - this.curRotateAngle;
            double threadHols = 1.5;
            double curValueOnIterator;
            foreach (double item in ChartMeta.AbsorptionAngleList)
            {
                curValueOnIterator = (double)item;
                if (curValueOnIterator == 0)
                {
                    if (passloning >= 360 - threadHols
                        || passloning <= threadHols)
                    {
                        this.curRotateAngle = 360;
                        break;
                    }
                }
                else
                {
                    if (passloning >= curValueOnIterator - threadHols
                        && passloning <= curValueOnIterator + threadHols)
                    {
                        this.curRotateAngle = 360 - item;
                        break;
                    }
                }
            }
            UpdateTransformKeyPoints();
        }


        /// <summary>
        /// 根据最终点击的目标点位获取操作的类型
        /// </summary>
        /// <param name="targetpoint"></param>
        /// <returns></returns>
        public ChartOperateType GetOpType(Point targetpoint)
        {
            // Outside edit mode nothing is hit.
            if (!isEdit)
                return ChartOperateType.None;

            ChartOperateType output = ChartOperateType.None;
            RectangleF curRect;
            // Only handles that draw an image count, tested against the 15 px box around them.
            // Handles with no case, such as top-left, leave the result unchanged, and where boxes
            // overlap the last handle in dictionary order wins.
            foreach (ChartButtonPoint item in this.transformKeyPointsDic.Values)
            {
                if (item.isNeedToDrawOpImg)
                {
                    curRect = GetOpImgRectFromFixedPointF(item.pointVal);
                    if (curRect.Contains(targetpoint))
                    {
                        switch (item.pointType)
                        {
                            case ChartButtonPointType.RightAndTop://关闭
                                output = ChartOperateType.Closed;
                                break;
                            case ChartButtonPointType.MidAndRight://拉伸
                                output = ChartOperateType.XScale;
                                break;
                            case ChartButtonPointType.RightAndBottom://等比拉伸
                                output = ChartOperateType.XYScale;
                                break;
                            case ChartButtonPointType.MidAndBottom://拉伸
                                output = ChartOperateType.YScale;
                                break;
                            case ChartButtonPointType.LeftAndBottom://转图
                                output = ChartOperateType.Rotate;
                                break;
                        }
                    }
                }
            }

            // Reset on every call, so a later DoFixedPointTransform does nothing unless this call
            // hit a fixed point.
            opFixedpointIndex = -1;
            if (!this.isShowFixedPointOp)
            {
                return output;
            }

            // A hit on the 6 by 6 box around a rotated fixed point overrides any handle hit and
            // records its index; the highest matching index wins. chartFixedPoints must already
            // exist here.
            for (int i = 0; i < chartFixedPoints.Count; i++)
            {
                curRect = GetOperateSmallRectFromFixedPointF(chartFixedPoints[i]);
                if (curRect.Contains(targetpoint))
                {
                    output = ChartOperateType.FixedPointOp;
                    opFixedpointIndex = i;
                }
            }
            return output;
        }

        /// <summary>
        /// Returns null for a type that was never added.
        /// </summary>
        public ChartButtonPoint GetCbpValue(ChartButtonPointType type)
        {
            if (transformKeyPointsDic.ContainsKey(type))
            {
                return transformKeyPointsDic[type];
            }
            return null;
        }

        /// <summary>
        /// Builds a polygon from the four corner handles in order around the edge, so the test
        /// follows the rotated shape rather than an upright box.
        /// </summary>
        public bool IsInChartArea(Point targetpoint)
        {
            GraphicsPath gp = new GraphicsPath();
            Region gpr = new Region();
            gp.Reset();

            List<ChartButtonPointType> tempts = new List<ChartButtonPointType>();
            tempts.Add(ChartButtonPointType.LeftAndTop);
            tempts.Add(ChartButtonPointType.RightAndTop);
            tempts.Add(ChartButtonPointType.RightAndBottom);
            tempts.Add(ChartButtonPointType.LeftAndBottom);

            gp.AddPolygon(this.GetPoints(tempts).ToArray());
            gpr.MakeEmpty();
            gpr.Union(gp);
            return gpr.IsVisible(targetpoint);
        }

        /// <summary>
        /// Bounding box of all eight handles, padded by 15 on every side so the handle images fall
        /// inside it.
        /// </summary>
        public RectangleF GetOutSizeRectArea()
        {
            List<PointF> outPointlist = GetPoints();

            RectangleF output = PointAndRectHelper.getPointsRect(outPointlist);
            output.Inflate(new SizeF(opImgRectWid, opImgRectWid));
            return output;
        }
        /// <summary>
        /// 实际测试中，这是一个与缩放系数相关的属性
        /// </summary>
        /// <param name="targetsz"></param>
        public void SetToTargetSize(SizeF targetsz)
        {
            // Only the target height sets the factor, and it is applied to both axes. For example,
            // height 140 and target 200 give 1.6, so a width of 240 becomes 40 + 1.6 × 200 = 360,
            // whatever the target width.
            float yscale = CalculatYscale(
                targetsz.Height - originChartRect.Height);

            PerformXscale(yscale);
            PerformYscale(yscale);


            // Scaling grows the rectangle from its top-left, so everything is then shifted by the
            // old center minus the new center to keep the figure centered where it was.
            PointF origncenterpoint = this.centerPoint;
            this.centerPoint = new PointF(this.originChartRect.X + this.originChartRect.Width / 2, this.originChartRect.Y + this.originChartRect.Height / 2);
            PointF movedpoint = new PointF(origncenterpoint.X - this.centerPoint.X, origncenterpoint.Y - this.centerPoint.Y);
            OffsetOfAllPoint(movedpoint);

            UpdateTransformKeyPoints();

        }
        #region 绘制一些辅助的点位，和操作点
        /// <summary>
        /// Returns the factor that maps height minus 40 to new height minus 40, with the new height
        /// held at 42 or more. For example, height 140 with a 60 px drag gives (200 − 40)/(140 −
        /// 40) = 1.6, and a −150 drag clamps to 42, giving 0.02.
        /// </summary>
        protected float CalculatYscale(float minusy)
        {
            float output = 1;
            float val = (this.originChartRect.Height + minusy);
            float minusval = 40 + 2;
            if (val <= minusval)
            {
                val = minusval;
            }
            output = (val - 40) / (this.originChartRect.Height - 40);
            return output;
        }

        /// <summary>
        /// 计算以y为基准的固定点拉伸
        /// 以缩放的系数，进行y轴所有固定点的偏移，保证y轴方向拉伸后的效果
        /// </summary>
        /// <param name="scale"></param>
        protected void PerformYscale(float scale)
        {
            // Inverse of CalculatYscale, so a factor from it yields the requested height, at least
            // 42.
            float height = scale * (this.originChartRect.Height - 40) + 40;
            this.originChartRect = new RectangleF(this.originChartRect.Location, new SizeF(this.originChartRect.Width, height));
            float ymin = Single.MaxValue;
            int minpoint = -1;
            float ymax = Single.MinValue;
            int maxpoint = -1;

            // Finds the topmost fixed point; it stays put while each other point's vertical
            // distance from it is multiplied by the factor. With no fixed points, only the
            // rectangle changes.
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                if (originChartFixedPoints[i].Y < ymin)
                {
                    ymin = originChartFixedPoints[i].Y;
                    minpoint = i;
                }
                if (originChartFixedPoints[i].Y > ymax)
                {
                    ymax = originChartFixedPoints[i].Y;
                    maxpoint = i;
                }
            }

            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                float curdiffy = originChartFixedPoints[minpoint].Y + (originChartFixedPoints[i].Y - originChartFixedPoints[minpoint].Y) * scale;
                originChartFixedPoints[i] = new PointF(originChartFixedPoints[i].X, curdiffy);
            }
        }


        /// <summary>
        /// Width counterpart of CalculatYscale, with the same 40 offset and 42 floor.
        /// </summary>
        protected float CalculatXscale(float minusx)
        {
            float output = 1;
            float val = (this.originChartRect.Width + minusx);
            float minusval = 40 + 2;
            if (val <= minusval)
            {
                val = minusval;
            }
            output = (val - 40) / (this.originChartRect.Width - 40);
            return output;
        }

        /// <summary>
        /// Width counterpart of PerformYscale: the leftmost fixed point stays, and horizontal
        /// distances from it are scaled.
        /// </summary>
        protected void PerformXscale(float scale)
        {
            float width = scale * (this.originChartRect.Width - 40) + 40;
            this.originChartRect = new RectangleF(this.originChartRect.Location, new SizeF(width, this.originChartRect.Height));

            float xmin = Single.MaxValue;
            int minpoint = -1;
            float xmax = Single.MinValue;
            int maxpoint = -1;

            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                if (originChartFixedPoints[i].X < xmin)
                {
                    xmin = originChartFixedPoints[i].X;
                    minpoint = i;
                }
                if (originChartFixedPoints[i].X > xmax)
                {
                    xmax = originChartFixedPoints[i].X;
                    maxpoint = i;
                }
            }

            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                float curdiffx = originChartFixedPoints[minpoint].X + (originChartFixedPoints[i].X - originChartFixedPoints[minpoint].X) * scale;
                originChartFixedPoints[i] = new PointF(curdiffx, originChartFixedPoints[i].Y);
            }
        }

        /// <summary>
        /// A 15 px square around the point; integer 15/2 is 7, so it spans 7 px before the point
        /// and 8 after.
        /// </summary>
        protected RectangleF GetOpImgRectFromFixedPointF(PointF targetpoint)
        {
            int offset = 0;
            RectangleF output = new RectangleF(targetpoint.X - opImgRectWid / 2 - offset, targetpoint.Y - opImgRectWid / 2 - offset, opImgRectWid, opImgRectWid);
            return output;
        }

        /// <summary>
        /// A 6 px hit box for a fixed point, 3 px on each side.
        /// </summary>
        protected RectangleF GetOperateSmallRectFromFixedPointF(PointF targetpoint)
        {
            int smallval = 6;

            RectangleF onearea = new RectangleF(targetpoint.X - smallval / 2, targetpoint.Y - smallval / 2, smallval, smallval);

            return onearea;
        }
        #endregion

        #region 绘制
        /// <summary>
        /// Draws the outline through the four corner handles, so it follows the rotation.
        /// </summary>
        protected void DrawBorder(Graphics g)
        {
            if (g == null)
                return;
            Pen borderPen = new Pen(borderColor, 1);
            g.DrawLine(borderPen, transformKeyPointsDic[ChartButtonPointType.LeftAndTop].pointVal, transformKeyPointsDic[ChartButtonPointType.RightAndTop].pointVal);
            g.DrawLine(borderPen, transformKeyPointsDic[ChartButtonPointType.RightAndTop].pointVal, transformKeyPointsDic[ChartButtonPointType.RightAndBottom].pointVal);
            g.DrawLine(borderPen, transformKeyPointsDic[ChartButtonPointType.RightAndBottom].pointVal, transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].pointVal);
            g.DrawLine(borderPen, transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].pointVal, transformKeyPointsDic[ChartButtonPointType.LeftAndTop].pointVal);
        }

        /// <summary>
        /// Each drawn handle image is turned by 180 minus the stored angle and drawn 1 px larger
        /// than its box. The turned copy is disposed right after, and types with no image in the
        /// dictionary are skipped.
        /// </summary>
        protected void DrawOpImg(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            if (opTypeImageDic == null || g == null)
                return;
            RectangleF showRect;
            Image curImg;
            foreach (ChartButtonPoint item in this.transformKeyPointsDic.Values)
            {
                if (item.isNeedToDrawOpImg && opTypeImageDic.ContainsKey(item.pointType))
                {
                    showRect = GetOpImgRectFromFixedPointF(item.pointVal);
                    curImg = ImageHelper.rotateImage(opTypeImageDic[item.pointType], 180 - curRotateAngle);
                    g.DrawImage(curImg, showRect.X, showRect.Y, showRect.Width + 1, showRect.Height + 1);
                    curImg.Dispose();
                }
            }
        }

        protected void DrawAngle(Graphics g)
        {
            // The label value is 360 minus the stored angle, so a stored 315 reads 45° and a
            // stored 360 reads 0°.
            string tempangle = String.Format("{0}°", 360 - curRotateAngle);

            SizeF csz = g.MeasureString(tempangle, AngleFont);

            float interval = 20;

            PointF leftBottompoint = GetCbpValue(ChartButtonPointType.LeftAndBottom).pointVal;

            //设置显示在左侧
            PointF angelLeftTop = new PointF(leftBottompoint.X - csz.Width - interval, leftBottompoint.Y - csz.Height / 2);
            // The label sits 20 px left of the bottom-left handle, vertically centered on it. It
            // moves to the right side once rotation has carried that handle right of the center.
            if (leftBottompoint.X > centerPoint.X)
            {
                //设置显示在右侧
                angelLeftTop = new PointF(leftBottompoint.X + interval, leftBottompoint.Y - csz.Height / 2);
            }
            g.DrawString(tempangle, AngleFont, new SolidBrush(AngleFontDefaultColor), angelLeftTop);
        }
        #endregion

        /// <summary>
        /// 获取目标点集合
        /// </summary>
        /// <param name="typelist">类型，如果类型不传的话，则获取所有值</param>
        /// <returns></returns>
        public List<PointF> GetPoints(List<ChartButtonPointType> typelist = null)
        {
            // With no list, returns all eight handle positions in dictionary order. With a list,
            // returns them in the list's order and skips types not present.
            List<PointF> output = new List<PointF>();
            if (typelist == null)
            {
                foreach (ChartButtonPoint item in transformKeyPointsDic.Values)
                {
                    output.Add(item.pointVal);
                }
            }
            else
            {
                foreach (ChartButtonPointType item in typelist)
                {
                    if (transformKeyPointsDic.ContainsKey(item))
                    {
                        output.Add(transformKeyPointsDic[item].pointVal);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Moves the center, anchor, rectangle and unrotated fixed points by the same offset but
        /// leaves the handles alone; callers refresh them with UpdateTransformKeyPoints.
        /// </summary>
        protected void OffsetOfAllPoint(PointF offsetval)
        {
            this.centerPoint = new PointF(this.centerPoint.X + offsetval.X, this.centerPoint.Y + offsetval.Y);
            this.rotateAndchorPoint = new PointF(this.rotateAndchorPoint.X + offsetval.X, this.rotateAndchorPoint.Y + offsetval.Y);
            this.originChartRect.Offset(offsetval);
            for (int i = 0; i < this.originChartFixedPoints.Count; i++)
            {
                originChartFixedPoints[i] = new PointF(originChartFixedPoints[i].X + offsetval.X, originChartFixedPoints[i].Y + offsetval.Y);
            }
        }
        /// <summary>
        /// Returns the upper half of an ellipse with half-width widlen and half-height heightlen
        /// around rectcenter, as widlen + 1 points stepped 2 px apart from the left end to the
        /// right end. For example, widlen 3, heightlen 2 and center (10,10) give x 7, 9, 11, 13
        /// with y 10, about 8.11, 8.11, 10.
        /// </summary>
        protected PointF[] GetCirclePoints(PointF rectcenter, int widlen, int heightlen)
        {
            PointF[] output = new PointF[widlen + 1];
            System.Drawing.PointF tempc;
            tempc = new PointF();
            PointF rectcleft = new PointF(rectcenter.X - widlen, rectcenter.Y - heightlen);
            float stepx = 2f;
            float curlenthx = 0;
            float curvaly = 0;
            for (int i = 0; i < output.Length; i++)
            {
                tempc.X = (float)(i * stepx) + rectcleft.X;
                curlenthx = rectcenter.X - tempc.X;
                // The clamp keeps the square-root argument from going negative.
                if (Math.Abs(curlenthx) > widlen)
                {
                    curlenthx = widlen;
                }
                curvaly = (float)Math.Sqrt((1 - curlenthx * curlenthx / (widlen * widlen)) * (heightlen * heightlen));
                if (curvaly >= 0 && curvaly <= heightlen)
                {
                    // Screen y grows downward, so subtracting from the half-height puts the arc
                    // above the center.
                    tempc.Y = (float)(((float)heightlen) - curvaly) + rectcleft.Y;
                }
                output[i] = tempc;
            }
            return output;
        }
    }
}
