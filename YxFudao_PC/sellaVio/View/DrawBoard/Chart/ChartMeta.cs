/*
 * Holds the geometry of an editable, rotatable chart shape on a drawing board and turns pointer
 * drags into moves, resizes, rotations and edits of single points. The shape is stored unrotated:
 * originChartRect and originChartFixedPoints describe it at angle zero, while curRotateAngle and
 * rotateAndchorPoint say how it is turned on screen. UpdateTransformKeyPoints rebuilds the eight
 * rotated handle positions and the rotated fixed points from that stored state, and the transform
 * methods end by calling it. SetOriginRect has to run first because it creates the handle
 * dictionary the other methods read. GetOpType picks an operation for a pointer position and
 * remembers which fixed point a later DoFixedPointTransform call will move; subclasses supply
 * DrawChart and can use the border, handle image and angle drawing helpers.
 */
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace sellaVio.View.DrawBoard.Chart
{
    /// <summary>
    /// One handle of the shape: which of the eight positions it is, its current rotated screen
    /// position, and whether a handle image is drawn there and can be hit by GetOpType.
    /// </summary>
    public class ChartButtonPoint
    {
        //类型
        public ChartButtonPointType pointType;

        //位置信息
        public PointF pointVal;

        // 绘制操作类图片到该点
        public bool isNeedToDrawOpImg;
    }

    public abstract class ChartMeta
    {
        /// <summary>
        /// Margin added on each side of the rect from getPointsRect when DoFixedPointTransform
        /// rebuilds originChartRect; RectangleF.Inflate grows each side by it, so width and height
        /// each grow by 40.
        /// </summary>
        protected const int Horithr = 20;
        protected const int Verticalthr = 20;
        protected const int alternalthr = 2;

        /// <summary>
        /// Side length in pixels of the square in which a handle image is drawn and hit-tested, and
        /// the margin GetOutSizeRectArea adds around the handles.
        /// </summary>
        protected const int opImgRectWid = 15;

        public ChartStyle mChatStyle;

        //展示角度
        public bool isShowAngle;

        //中心点
        public PointF centerPoint;

        //旋转中心点
        public PointF rotateAndchorPoint;

        // 原始矩形,之后计算的按其左下角开始
        public RectangleF originChartRect;

        // 变形点列表
        protected Dictionary<ChartButtonPointType, ChartButtonPoint> transformKeyPointsDic;

        //画笔類型
        public DashStyle penDs = DashStyle.Solid;

        // 当前的旋转角度
        protected double curRotateAngle;

        /// <summary>
        /// 未旋转的固定点
        /// </summary>
        protected List<PointF> originChartFixedPoints;

        /// <summary>
        /// 旋转后的固定点
        /// </summary>
        public List<PointF> chartFixedPoints;

        // 选择的固定点
        protected int opFixedpointIndex;



        /// <summary>
        /// 编辑状态
        /// </summary>
        public bool isEdit = true;

        // 是否显示可操作的固定点
        public bool isShowFixedPointOp = true;

        //绘制的border颜色
        public Color borderColor = Color.FromArgb(230, 230, 230);

        // 显示的角度值
        Font AngleFont = new Font("Microsoft Sans Serif", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        Color AngleFontDefaultColor = Color.FromArgb(255, 29, 173, 246);

        //绘制的line颜色
        public Color lineColor = Color.FromArgb(127, 132, 142);
        public int lineWidth = 2;

        /// <summary>
        /// 角度吸附到的圆度(0,360]
        /// </summary>
        public static List<double> AbsorptionAngleList = new List<double>() { 0, 30, 45, 60, 90, 120, 135, 180, 225, 270, 315 };
        /// <summary>
        /// 绘制操作
        /// </summary>
        public abstract void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic);

        /// <summary>
        /// Leaves all state unset; SetOriginRect must run before any method that reads
        /// transformKeyPointsDic.
        /// </summary>
        protected ChartMeta()
        {
        }

        /// <summary>
        /// 设置原始矩形
        /// </summary>
        public void SetOriginRect(RectangleF originrect)
        {
            originChartRect = originrect;
            // A new dictionary holds new ChartButtonPoint objects, so any isNeedToDrawOpImg flags
            // set earlier are back to false and need to be set again after this call.
            transformKeyPointsDic = new Dictionary<ChartButtonPointType, ChartButtonPoint>();
            // UpdateTransformKeyPoints looks up each value of ChartButtonPointType, so each one
            // needs an entry here.
            transformKeyPointsDic.Add(ChartButtonPointType.LeftAndBottom, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.LeftAndTop, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndBottom, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndLeft, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndRight, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndTop, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.RightAndBottom, new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.RightAndTop, new ChartButtonPoint());

            // 更新关键点信息
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// 更新关键的形状变化点坐标
        /// </summary>
        protected void UpdateTransformKeyPoints()
        {
            // 获取当前
            RectangleF showrect = originChartRect;
            // Each handle is placed on the unrotated rect first and rotated afterwards; for a rect
            // at (0,0) of size 100x60, MidAndLeft is (0,30) and RightAndBottom is (100,60) before
            // rotation.
            foreach (ChartButtonPointType buttonpoint in Enum.GetValues(typeof(ChartButtonPointType)))
            {
                //取值
                ChartButtonPoint chartpoint = transformKeyPointsDic[buttonpoint];
                // The type is rewritten from the key on every update, so it matches its dictionary
                // entry.
                chartpoint.pointType = buttonpoint;

                switch (buttonpoint)
                {
                    case ChartButtonPointType.LeftAndTop:
                        {
                            chartpoint.pointVal = new PointF(showrect.Left, showrect.Top);
                        }
                        break;
                    case ChartButtonPointType.MidAndLeft:
                        {
                            chartpoint.pointVal = new PointF(showrect.Left, (showrect.Top + showrect.Bottom) / 2);
                        }
                        break;
                    case ChartButtonPointType.LeftAndBottom:
                        {
                            chartpoint.pointVal = new PointF(showrect.Left, showrect.Bottom);
                        }
                        break;
                    case ChartButtonPointType.MidAndTop:
                        {
                            chartpoint.pointVal = new PointF((showrect.Left + showrect.Right) / 2, showrect.Top);
                        }
                        break;
                    case ChartButtonPointType.MidAndBottom:
                        {
                            chartpoint.pointVal = new PointF((showrect.Left + showrect.Right) / 2, showrect.Bottom);
                        }
                        break;
                    case ChartButtonPointType.RightAndTop:
                        {
                            chartpoint.pointVal = new PointF(showrect.Right, showrect.Top);
                        }
                        break;
                    case ChartButtonPointType.RightAndBottom:
                        {
                            chartpoint.pointVal = new PointF(originChartRect.Right, showrect.Bottom);
                        }
                        break;
                    case ChartButtonPointType.MidAndRight:
                        {
                            chartpoint.pointVal = new PointF(showrect.Right, (showrect.Top + showrect.Bottom) / 2);
                        }
                        break;
                    default:
                        break;
                }
                // 进行角度装换
                if (curRotateAngle != 0)
                {
                    // Turns the handle about rotateAndchorPoint into screen space; with a zero
                    // angle the unrotated position is kept as it is.
                    chartpoint.pointVal = PointAndRectHelper.PointRotate(rotateAndchorPoint, chartpoint.pointVal, curRotateAngle);
                }
            }

            // 计算固定点
            {
                // Fixed points are recomputed only when some exist; otherwise chartFixedPoints is
                // left as it was.
                if (originChartFixedPoints != null && originChartFixedPoints.Count > 0)
                {
                    // 清除之前
                    chartFixedPoints = new List<PointF>();

                    for (int i = 0; i < originChartFixedPoints.Count; i++)
                    {
                        // Unlike the handles, fixed points are rotated even at angle 0, and always
                        // from the unrotated originals, so repeated updates never compound a
                        // rotation.
                        chartFixedPoints.Add(PointAndRectHelper.PointRotate(rotateAndchorPoint, originChartFixedPoints[i], curRotateAngle));
                    }
                }
            }
        }



        #region 操作处理
        /// <summary>
        /// 处理固定点op
        /// </summary>
        public void DoFixedPointTransform(PointF startpoint, PointF targetpoint)
        {
            // GetOpType stores -1 when the pointer is not on a fixed point, so a drag then changes
            // nothing.
            if (opFixedpointIndex < 0)
            {
                // 判断固定点的
                return;
            }
            // An index past the end of the current list is ignored as well.
            if (opFixedpointIndex >= originChartFixedPoints.Count)
            {
                return;
            }
            // Rotating by 360 minus the angle undoes the shape's rotation, taking both drag points
            // into the unrotated frame where originChartFixedPoints live; a shape turned 30
            // degrees rotates them by 330.
            PointF sourpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF targetdistpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            // The delta is truncated toward zero to whole pixels, so 2.7 becomes 2 and -0.8
            // becomes 0.
            float offestx = (int)(targetdistpoint.X - sourpoint.X);
            float offesty = (int)(targetdistpoint.Y - sourpoint.Y);
            originChartFixedPoints[opFixedpointIndex] = new PointF(originChartFixedPoints[opFixedpointIndex].X + offestx, originChartFixedPoints[opFixedpointIndex].Y + offesty);

            // 还原出最新的图形信息
            RectangleF trectf = PointAndRectHelper.getPointsRect(originChartFixedPoints);
            // The rect is grown by 20 on every side, so a 100x50 rect becomes 140x90 with its
            // corner moved by (-20,-20); the rotation anchor is left unchanged.
            trectf.Inflate(new SizeF(Horithr, Verticalthr));
            originChartRect = trectf;

            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// X变形
        /// </summary>
        public void DoXscale(PointF startpoint, PointF targetpoint)
        {
            // 旋转点位信息
            PointF sourpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            // Undoing the rotation makes travelxlen the drag length along the shape's own X axis,
            // not the screen X axis.
            PointF targetdistpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float travelxlen = targetdistpoint.X - sourpoint.X;



            // 先对位
            // 对比的偏移对象
            PointF sourpofp = new PointF(originChartRect.Left, originChartRect.Top + originChartRect.Height / 2);
            // The stored rect's left-middle point is compared with the rotated MidAndLeft handle;
            // shifting all data by the difference and making that handle the new anchor keeps the
            // left edge where it is on screen while the width changes.
            PointF targetpofp = GetCbpValue(ChartButtonPointType.MidAndLeft).pointVal;
            float offestx = targetpofp.X - sourpofp.X;
            float offesty = targetpofp.Y - sourpofp.Y;
            // 进行偏移
            OffsetOfAllPoint(new PointF(offestx, offesty));
            // 改变旋转点
            rotateAndchorPoint = targetpofp;

            // 求取實際要变化的比例
            float xscale = CalculatXscale(travelxlen);
            // 进行X的变换
            PerformXscale(xscale);

            // 中心点也随之变化
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            // 关键更新
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// Y变形
        /// </summary>
        public void DoYscale(PointF startpoint, PointF targetpoint)
        {
            // 旋转点位信息
            PointF sourpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            // Undoing the rotation makes travelylen the drag length along the shape's own Y axis.
            PointF targetdistpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float travelylen = targetdistpoint.Y - sourpoint.Y;



            // 先对位
            // 对比的偏移对象
            PointF sourpofp = new PointF(originChartRect.Left + originChartRect.Width / 2, originChartRect.Top);
            // Same re-anchoring as in DoXscale, but at the top-middle, so the top edge stays where
            // it is on screen while the height changes.
            PointF targetpofp = GetCbpValue(ChartButtonPointType.MidAndTop).pointVal;
            float offestx = targetpofp.X - sourpofp.X;
            float offesty = targetpofp.Y - sourpofp.Y;
            // 进行偏移
            OffsetOfAllPoint(new PointF(offestx, offesty));
            // 改变旋转点
            rotateAndchorPoint = targetpofp;

            // 求取实际要变化的比例
            float yscale = CalculatYscale(travelylen);
            // 进行Y的变换
            PerformYscale(yscale);

            // 中心点也随之变化
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            // 关键更新
            UpdateTransformKeyPoints();
        }

        /// <summary>
        /// XY变形
        /// </summary>
        public void DoXYscale(PointF startpoint, PointF targetpoint)
        {
            // 旋转点位信息
            PointF sourpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            // Both axis lengths are measured in the unrotated frame, as in DoXscale and DoYscale.
            PointF targetdistpoint = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float travelxlen = targetdistpoint.X - sourpoint.X;
            float travelylen = targetdistpoint.Y - sourpoint.Y;
            // 先对位

            // 对比的偏移对象
            PointF sourpofp = new PointF(originChartRect.Left, originChartRect.Top);
            // Re-anchoring at the top-left corner keeps that corner fixed on screen while the
            // shape grows or shrinks toward the bottom-right.
            PointF targetpofp = GetCbpValue(ChartButtonPointType.LeftAndTop).pointVal;
            // 进行偏移
            float offestx = targetpofp.X - sourpofp.X;
            float offesty = targetpofp.Y - sourpofp.Y;
            OffsetOfAllPoint(new PointF(offestx, offesty));
            // 改变旋转点
            rotateAndchorPoint = targetpofp;

            // 求取实际要变化的比例
            float yscale = CalculatYscale(travelylen);
            float xscale = CalculatXscale(travelxlen);
            // The smaller ratio is applied to both axes, so the part beyond the fixed margin keeps
            // its proportions; ratios of 1.5 in X and 1.2 in Y scale both by 1.2.
            float scale = xscale < yscale ? xscale : yscale;
            // 进行XY的变换
            PerformXscale(scale);
            PerformYscale(scale);

            // 中心点也随之变化
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);

            // 关键更新
            UpdateTransformKeyPoints();
        }


        /// <summary>
        /// 平移变形
        /// </summary>
        public void DoShiftTransformTo(Point startpoint, Point targetpoint)
        {
            // 先进行一次整个图形的稳定性
            // 对比的偏移对象
            PointF sourpofp = centerPoint;
            // Moves the rotation anchor to the centre without a visible jump: the centre's screen
            // position under the old anchor is computed, and the unrotated data is shifted by the
            // difference.
            PointF targetpofp = PointAndRectHelper.PointRotate(rotateAndchorPoint, centerPoint, curRotateAngle);
            // 进行偏移
            float offestx = targetpofp.X - sourpofp.X;
            float offesty = targetpofp.Y - sourpofp.Y;
            // The anchor is set to the old centre first, and OffsetOfAllPoint then moves it by the
            // same offset, so it ends on the centre's screen position, equal to the new
            // centerPoint.
            rotateAndchorPoint = centerPoint;
            OffsetOfAllPoint(new PointF(offestx, offesty));

            // With the anchor on the centre, moving every stored point and the anchor by the same
            // screen delta moves the drawn shape by exactly that delta, so no rotation of the drag
            // is needed.
            Point travelpoint = new Point(targetpoint.X - startpoint.X, targetpoint.Y - startpoint.Y);
            OffsetOfAllPoint(travelpoint);

            // 中心点也随之变化
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            // 关键更新
            UpdateTransformKeyPoints();
        }


        /// <summary>
        /// 用于旋转变形
        /// </summary>
        public void DoRotate(PointF startpoint, PointF targetpoint, PointF rotateanchorpoint)
        {
            // 进行显示角度静止
            isShowAngle = true;
            // 先进行一次整个图形的稳定性
            // 对比的偏移对象
            PointF sourpofp = rotateanchorpoint;
            // Same re-anchoring as in DoShiftTransformTo, but about the anchor the caller passes
            // in, so the shape does not jump when rotation starts about a new point.
            PointF targetpofp = PointAndRectHelper.PointRotate(rotateAndchorPoint, rotateanchorpoint, curRotateAngle);
            // 进行偏移
            float offestx = targetpofp.X - sourpofp.X;
            float offesty = targetpofp.Y - sourpofp.Y;
            rotateAndchorPoint = rotateanchorpoint;
            OffsetOfAllPoint(new PointF(offestx, offesty));

            // 求取实际角度
            curRotateAngle = PointAndRectHelper.AmBAngle(rotateAndchorPoint, startpoint, targetpoint);
            // Truncated to whole degrees, so 44.9 becomes 44 and the snapping below compares
            // integers.
            curRotateAngle = (int)curRotateAngle;

            // 如果返回來的是逆时针角度，转换成顺时针
            if (PointAndRectHelper.LeftOfLine(startpoint, rotateAndchorPoint, targetpoint))
            {
                // Mirrors the angle when LeftOfLine is true, so a result of 30 becomes 330.
                curRotateAngle = 360 - curRotateAngle;
            }
            if (curRotateAngle <= 0)
            {
                // A zero result is stored as 360, so after a rotate drag the stored angle lies in
                // (0,360].
                curRotateAngle = 360;
            }

            // 考虑角度吸附
            double ideaangle = 360 - curRotateAngle;
            // 取值半径
            double absorthr = 1.5;
            // ideaangle is the angle shown to the user, as DrawAngle prints 360 minus the stored
            // angle; when it lies within 1.5 degrees of a list entry the stored angle becomes 360
            // minus that entry, and the first match in list order wins.
            foreach (double val in AbsorptionAngleList)
            {
                // 取出实际的匹配量
                double val2 = (double)val;
                if (val2 == 0)
                {
                    // 0 is matched at both ends of the range, so a shown angle of 359 or 1 snaps
                    // to 0 and is stored as 360.
                    if (ideaangle < 360 - absorthr && ideaangle > absorthr)
                    {
                        continue;
                    }

                    curRotateAngle = 360;
                    break;
                }


                // A shown angle of 44 lies within 45 plus or minus 1.5, so the stored angle
                // becomes 315 and 45 is displayed.
                if (ideaangle < val2 - absorthr || ideaangle > val2 + absorthr)
                {
                    continue;
                }
                curRotateAngle = 360 - val2;
                break;
            }


            // 关键更新
            UpdateTransformKeyPoints();
        }
        #endregion

        /// <summary>
        /// 根据传入的目标值判断当前的操作方式
        /// </summary>
        public ChartOperateType GetOpType(Point targetpoint)
        {
            // Nothing can be hit outside edit mode, and opFixedpointIndex keeps the value it had.
            if (!isEdit)
            {
                return ChartOperateType.None;
            }
            ChartOperateType currentoperate = ChartOperateType.None;

            // 若是任意点位在点上则直接返回操作
            foreach (ChartButtonPoint onepoint in transformKeyPointsDic.Values)
            {
                // Only handles flagged for an image are tested, in the same 15x15 square the image
                // is drawn in; the loop does not stop at a hit, so with overlapping squares the
                // last matching handle in enumeration order wins.
                if (onepoint.isNeedToDrawOpImg)
                {
                    RectangleF opTestRect = GetOpImgRectFromFixedPointF(onepoint.pointVal);
                    if (opTestRect.Contains(targetpoint))
                    {
                        // LeftAndTop, MidAndLeft and MidAndTop give no operation here even when
                        // flagged and hit.
                        switch (onepoint.pointType)
                        {
                            case ChartButtonPointType.RightAndTop:
                                {
                                    currentoperate = ChartOperateType.Closed;
                                }
                                break;

                            case ChartButtonPointType.MidAndRight:
                                {
                                    currentoperate = ChartOperateType.XScale;
                                }
                                break;

                            case ChartButtonPointType.RightAndBottom:
                                {
                                    currentoperate = ChartOperateType.XYScale;
                                }
                                break;
                            case ChartButtonPointType.MidAndBottom:
                                {
                                    currentoperate = ChartOperateType.YScale;
                                }
                                break;
                            case ChartButtonPointType.LeftAndBottom:
                                {
                                    currentoperate = ChartOperateType.Rotate;
                                }
                                break;
                        }
                    }
                }
            }

            // Reset before the fixed point test so DoFixedPointTransform never uses an index from
            // an earlier hit.
            opFixedpointIndex = -1;
            // With fixed point editing hidden, the handle result is returned as it is.
            if (!isShowFixedPointOp)
            {
                return currentoperate;
            }
            // 判断是否是固定点上
            for (int i = 0; i < chartFixedPoints.Count; i++)
            {
                // 扩展当前的点位
                RectangleF opTestRect = GetOperateSmallRectFromFixedPointF(chartFixedPoints[i]);
                // A 6x6 square around a fixed point overrides any handle hit, and when several
                // overlap the highest index wins.
                if (opTestRect.Contains(targetpoint))
                {
                    currentoperate = ChartOperateType.FixedPointOp;
                    opFixedpointIndex = i;
                }
            }

            return currentoperate;
        }

        /// <summary>
        /// 获取Button点位信息
        /// </summary>
        public ChartButtonPoint GetCbpValue(ChartButtonPointType type)
        {
            // SetOriginRect adds all eight types, so the lookups made in this class find an entry.
            if (transformKeyPointsDic.ContainsKey(type))
            {
                return transformKeyPointsDic[type];
            }
            return null;
        }


        /// <summary>
        /// 判断当前是否再图形显示内,如果不存在则对操作类别进行判断
        /// </summary>
        public bool IsInChartArea(Point targetpoint)
        {
            // The rotated corner handles, in order top-left, top-right, bottom-right, bottom-left,
            // form a closed polygon, so the test follows the shape's rotation rather than an
            // axis-aligned box.
            GraphicsPath gp = new GraphicsPath();
            Region rg = new Region();
            gp.Reset();

            // 去除角度点绘制区域
            List<ChartButtonPointType> typelist = new List<ChartButtonPointType>();
            typelist.Add(ChartButtonPointType.LeftAndTop);
            typelist.Add(ChartButtonPointType.RightAndTop);
            typelist.Add(ChartButtonPointType.RightAndBottom);
            typelist.Add(ChartButtonPointType.LeftAndBottom);
            gp.AddPolygon(GetPoints(typelist).ToArray());
            // A new Region covers an infinite area, so it is emptied before the union; otherwise
            // every point would test as inside.
            rg.MakeEmpty();
            rg.Union(gp);

            return rg.IsVisible(targetpoint);
        }

        /// <summary>
        /// 获取绘制区域
        /// </summary>
        public RectangleF GetOutSizeRectArea()
        {
            // Uses all eight rotated handles and grows the result by 15 on every side so handle
            // images centred on the handles fit; a 100x60 rect from getPointsRect becomes 130x90.
            List<PointF> pointlist = GetPoints();
            RectangleF orect = PointAndRectHelper.getPointsRect(pointlist);
            orect.Inflate(new SizeF(opImgRectWid, opImgRectWid));

            return orect;
        }


        /// <summary>
        /// 设置目标的size进行统一调整
        /// </summary>
        public void SetToTargetSize(SizeF targetsz)
        {
            // Only the target height is used: its ratio is applied to both axes, so targetsz.Width
            // has no effect and proportions are kept; height 100 to target 160 gives
            // (160-40)/(100-40) = 2.
            float yscale = CalculatYscale(targetsz.Height - originChartRect.Height);
            // 进行变換
            PerformXscale(yscale);
            PerformYscale(yscale);

            // 原中心点
            PointF ocenterp = centerPoint;
            // 中心重新计算
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            // 偏移数据
            PointF offsetp = new PointF(ocenterp.X - centerPoint.X, ocenterp.Y - centerPoint.Y);
            // The scale steps keep the rect's top-left, so shifting by old centre minus new centre
            // puts the shape back around the centre it had; the rotation anchor is not re-set
            // here.
            OffsetOfAllPoint(offsetp);

            // 关键更新
            UpdateTransformKeyPoints();
        }

        #region 工具
        /// <summary>
        /// Y变形的比例计算
        /// </summary>
        /// <param name="minusy">移动的Y坐标多少</param>
        protected float CalculatYscale(float minusy)
        {
            // 计算实际的偏移度
            float yscale = 1;
            // 实得的L和R之间的距离减去目标移动距离
            float yidealval = originChartRect.Height + minusy;
            // 42 is the smallest allowed height: the 40-pixel margin (20 per side) that is never
            // scaled, plus 2.
            int temporarythr = 20 * 2 + 2;
            // Height 100 dragged by -70 gives 30, clamped to 42, so the ratio is (42-40)/(100-40)
            // = 0.033; a drag of +20 gives (120-40)/60 = 1.33.
            if (yidealval <= temporarythr)
            {
                yidealval = temporarythr;
            }

            // 计算实际比例
            yscale = (yidealval - 20 * 2) / (originChartRect.Height - 20 * 2);
            return yscale;
        }

        /// <summary>
        /// 进行Y的数据变化
        /// </summary>
        protected void PerformYscale(float scale)
        {
            // 计算实际的偏移度
            float yidealval = scale * (originChartRect.Height - 20 * 2) + 20 * 2;
            // Only the part beyond the 40 margin is scaled and the rect's top stays put; scale 2
            // on height 100 gives 2*60+40 = 160.
            originChartRect = new RectangleF(originChartRect.Location, new SizeF(originChartRect.Width, yidealval));

            // 找出最上面的定位，上面的坐标不动
            float temporarY = float.MaxValue;
            // The topmost fixed point is the pivot that keeps its Y; with no fixed points both
            // loops do nothing and only the rect changes.
            int temporarIndex = -1;
            float maxtemporarY = float.MinValue;
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                if (originChartFixedPoints[i].Y < temporarY)
                {
                    temporarY = originChartFixedPoints[i].Y;
                    temporarIndex = i;
                }
                if (originChartFixedPoints[i].Y > maxtemporarY)
                {
                    maxtemporarY = originChartFixedPoints[i].Y;
                }
            }
            // 进行Y的变換处理
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                // Each point's distance from the pivot is multiplied by the scale; pivot Y 10 and
                // point Y 50 at scale 2 give 10 + 40*2 = 90.
                float destposy = originChartFixedPoints[temporarIndex].Y + (originChartFixedPoints[i].Y - originChartFixedPoints[temporarIndex].Y) * scale;
                originChartFixedPoints[i] = new PointF(originChartFixedPoints[i].X, destposy);
            }
        }

        /// <summary>
        /// X变形的比例计算
        /// </summary>
        /// <param name="minusx">移动的X坐标多少</param>
        protected float CalculatXscale(float minusx)
        {
            // 计算实际的偏移度
            float xscale = 1;
            // 实得的L和R之间的距离减去目标移动距离
            float xidealval = originChartRect.Width + minusx;
            // Same clamp as CalculatYscale on the width: width 100 dragged by +20 gives
            // (120-40)/(100-40) = 1.33, and anything up to 42 is clamped to 42.
            int temporarythr = 20 * 2 + 2;
            if (xidealval <= temporarythr)
            {
                xidealval = temporarythr;
            }

            // 计算实际比例
            xscale = (xidealval - 20 * 2) / (originChartRect.Width - 20 * 2);
            return xscale;
        }


        /// <summary>
        /// 进行X的数据变换
        /// </summary>
        protected void PerformXscale(float scale)
        {
            // 计算实际的偏移度
            float xidealval = scale * (originChartRect.Width - 20 * 2) + 20 * 2;
            // Only the part beyond the 40 margin is scaled and the rect's left stays put; scale
            // 0.5 on width 100 gives 0.5*60+40 = 70.
            originChartRect = new RectangleF(originChartRect.Location, new SizeF(xidealval, originChartRect.Height));

            // 找出最左面的定位，左面的坐标不动
            float temporarX = float.MaxValue;
            // The leftmost fixed point is the pivot that keeps its X.
            int temporarIndex = -1;
            float maxtemporarX = float.MinValue;
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                if (originChartFixedPoints[i].X < temporarX)
                {
                    temporarX = originChartFixedPoints[i].X;
                    temporarIndex = i;
                }
                if (originChartFixedPoints[i].X > maxtemporarX)
                {
                    maxtemporarX = originChartFixedPoints[i].X;
                }
            }
            // 进行X的变換处理
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                // Pivot X 20 and point X 80 at scale 0.5 give 20 + 60*0.5 = 50.
                float destposx = originChartFixedPoints[temporarIndex].X + (originChartFixedPoints[i].X - originChartFixedPoints[temporarIndex].X) * scale;
                originChartFixedPoints[i] = new PointF(destposx, originChartFixedPoints[i].Y);
            }
        }


        /// <summary>
        /// 生成固定点的操作矩形
        /// </summary>
        protected RectangleF GetOpImgRectFromFixedPointF(PointF targetpoint)
        {
            // 扩展
            int expanswid = 0;
            // 实际的操作矩形
            RectangleF operaterectf = new RectangleF(targetpoint.X - (opImgRectWid / 2) - expanswid, targetpoint.Y - (opImgRectWid / 2) - expanswid, opImgRectWid, opImgRectWid);
            return operaterectf;
        }

        /// <summary>
        /// 生成固定点的操作矩形
        /// </summary>
        protected RectangleF GetOperateSmallRectFromFixedPointF(PointF targetpoint)
        {
            int benchwid = 6;
            // benchwid / 2 is 3, so the 6x6 square is centred on the fixed point.
            RectangleF operaterectf = new RectangleF(targetpoint.X - benchwid / 2, targetpoint.Y - benchwid / 2, benchwid, benchwid);
            return operaterectf;
        }

        /// <summary>
        /// 绘制Border
        /// </summary>
        protected void DrawBorder(Graphics g)
        {
            if (g == null)
            {
                return;
            }

            // Draws the four edges between the rotated corner handles, so the border turns with
            // the shape.
            Pen p = new Pen(borderColor, 1);
            // 左上 右上
            g.DrawLine(p, transformKeyPointsDic[ChartButtonPointType.LeftAndTop].pointVal, transformKeyPointsDic[ChartButtonPointType.RightAndTop].pointVal);
            // 右上 右下
            g.DrawLine(p, transformKeyPointsDic[ChartButtonPointType.RightAndTop].pointVal, transformKeyPointsDic[ChartButtonPointType.RightAndBottom].pointVal);
            // 右下 左下
            g.DrawLine(p, transformKeyPointsDic[ChartButtonPointType.RightAndBottom].pointVal, transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].pointVal);
            // 左下 左上
            g.DrawLine(p, transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].pointVal, transformKeyPointsDic[ChartButtonPointType.LeftAndTop].pointVal);
        }

        /// <summary>
        /// 绘制操作
        /// </summary>
        protected void DrawOpImg(Graphics g, Dictionary<ChartButtonPointType, Image> opTypeImageDic)
        {
            if (opTypeImageDic == null || g == null)
            {
                return;
            }

            foreach (ChartButtonPoint onepoint in transformKeyPointsDic.Values)
            {
                // A handle image is drawn only when the handle is flagged and the dictionary holds
                // an image for its type.
                if (onepoint.isNeedToDrawOpImg && opTypeImageDic.ContainsKey(onepoint.pointType))
                {
                    RectangleF opRect = GetOpImgRectFromFixedPointF(onepoint.pointVal);

                    // Each image is turned by 180 minus the stored angle and drawn one pixel
                    // larger than its hit square; the image returned by ImageHelper.rotateImage is
                    // disposed right after drawing.
                    Image img = ImageHelper.rotateImage(opTypeImageDic[onepoint.pointType], 180 - curRotateAngle);
                    g.DrawImage(img, opRect.X, opRect.Y, opRect.Width + 1, opRect.Height + 1);
                    img.Dispose();
                }
            }
        }

        /// <summary>
        /// 绘制角度
        /// </summary>
        protected void DrawAngle(Graphics g)
        {
            // Shows 360 minus the stored angle, so a stored 315 displays 45° and a stored 360
            // displays 0°.
            string angle = string.Format("{0}°", 360 - curRotateAngle);

            SizeF strsz = g.MeasureString(angle, AngleFont);
            int dif = 20;
            // 绘制角度值
            PointF targetpoint = GetCbpValue(ChartButtonPointType.LeftAndBottom).pointVal;

            // The label is vertically centred on the LeftAndBottom handle and placed 20 pixels to
            // its left, or 20 pixels to its right when that handle lies right of centerPoint.
            PointF drawpoint = new PointF(targetpoint.X - strsz.Width - dif, targetpoint.Y - strsz.Height / 2);
            // 超过中线位置
            if (targetpoint.X > centerPoint.X)
            {
                drawpoint = new PointF(targetpoint.X + dif, targetpoint.Y - strsz.Height / 2);
            }
            g.DrawString(angle, AngleFont, new SolidBrush(AngleFontDefaultColor), drawpoint);
        }

        /// <summary>
        /// 获取当前的坐标值
        /// </summary>
        public List<PointF> GetPoints(List<ChartButtonPointType> typelist = null)
        {
            List<PointF> pointlist = new List<PointF>();
            // Without a list, all eight handle positions come back in dictionary order; with a
            // list, order follows the list and types with no entry are skipped.
            if (typelist == null)
            {
                foreach (ChartButtonPoint onepoint in transformKeyPointsDic.Values)
                {
                    pointlist.Add(onepoint.pointVal);
                }
            }
            else
            {
                foreach (ChartButtonPointType type in typelist)
                {
                    if (transformKeyPointsDic.ContainsKey(type))
                    {
                        pointlist.Add(transformKeyPointsDic[type].pointVal);
                    }
                }
            }
            return pointlist;
        }

        /// <summary>
        /// 所有的坐标点位均偏移指定的offsetval
        /// </summary>
        protected void OffsetOfAllPoint(PointF offsetval)
        {
            // 中心
            centerPoint = new PointF(centerPoint.X + offsetval.X, centerPoint.Y + offsetval.Y);
            // 旋转中心
            rotateAndchorPoint = new PointF(rotateAndchorPoint.X + offsetval.X, rotateAndchorPoint.Y + offsetval.Y);
            // 偏移基准矩形
            originChartRect.Offset(offsetval);
            // 偏移固定点
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                // Moves the unrotated data and both reference points together; the rotated handles
                // and chartFixedPoints are not changed here, so callers follow with
                // UpdateTransformKeyPoints.
                originChartFixedPoints[i] = new PointF(originChartFixedPoints[i].X + offsetval.X, originChartFixedPoints[i].Y + offsetval.Y);
            }
        }

        /// <summary>
        /// 获取圆上的坐标
        /// </summary>
        /// <param name="widlen">长</param>
        /// <param name="heightlen">宽</param>
        protected PointF[] GetCirclePoints(PointF rectcenter, int widlen, int heightlen)
        {
            // 坐标列表
            PointF[] pointlist = new PointF[widlen + 1];

            // 临时替代坐标
            PointF tempporaryp = new PointF();

            // 起始点
            PointF chartpoint = new PointF(rectcenter.X - widlen, rectcenter.Y - heightlen);
            // 间距
            float dis = 2;
            float x = 0;
            float y = 0;
            for (int i = 0; i < pointlist.Length; i++)
            {
                // Samples the upper half of an ellipse with semi-axes widlen and heightlen around
                // rectcenter, stepping X by 2 from the left end, so the widlen + 1 points span the
                // full width 2*widlen.
                tempporaryp.X = i * dis + chartpoint.X;
                x = rectcenter.X - tempporaryp.X;
                if (Math.Abs(x) > widlen)
                {
                    x = widlen;
                }

                // 条件为 X2/A2 + Y2/B2 = 1
                y = (float)Math.Sqrt((1 - (x * x) / (widlen * widlen)) * (heightlen * heightlen));
                if (y >= 0 && y <= heightlen)
                {
                    // Y is rectcenter.Y minus the ellipse height at that X; for widlen 4,
                    // heightlen 2 and centre (0,0) the points are X -4,-2,0,2,4 with Y 0 at the
                    // ends and -2 in the middle.
                    tempporaryp.Y = heightlen - y + chartpoint.Y;
                }

                pointlist[i] = tempporaryp;
            }
            return pointlist;
        }
        #endregion
    }
}
