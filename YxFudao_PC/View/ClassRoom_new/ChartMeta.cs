/*
 * Holds the geometry and editing behaviour shared by whiteboard shapes. The shape's state is an
 * unrotated list of vertices (originChartFixedPoints), their bounding rectangle padded on each
 * side (originChartRect), a rotation angle and a rotation anchor. The rotated handle positions and
 * vertices that drawing and hit testing use are derived from that state. SetOriginRect must run
 * once after the vertices are filled in, because it creates the eight handle entries that every
 * later method reads. Each transform (vertex drag, X, Y or uniform scale, move, rotate) edits the
 * unrotated state, re-anchoring first where needed, then calls UpdateTransformKeyPoints to rebuild
 * the rotated copies. GetOpType maps a pointer position to an operation and records which vertex
 * was hit, which DoFixedPointTransform then moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WhiteBoardDll;

namespace YxFudao_PC.View.ClassRoom_new
{
    public abstract class ChartMeta
    {
        /// <summary>
        /// Padding added on the left and on the right of the vertex bounds to form originChartRect.
        /// The scale math subtracts 2*Horithr (40) from the width to get back the vertex span.
        /// </summary>
        protected const int Horithr = 20;               //Left-Right最小间距
        /// <summary>
        /// Vertical counterpart of Horithr. originChartRect.Height minus 40 is the vertical vertex
        /// span used by CalculatYscale and PerformYscale.
        /// </summary>
        protected const int Verticalthr = 20;           //Top-Bottom最小间距
        protected const int alternalthr = 2;            //操作样式的描边线间距
        /// <summary>
        /// Side length in pixels of each handle icon's square, centred on its handle point. It is
        /// used both for drawing and for hit testing, and GetOutSizeRectArea inflates by it.
        /// </summary>
        protected const int opImgRectWid = 15;          //图标大小

        public ChartStyle mChatStyle;                   //本图形的样式
        public PointF centerPoint;                      //默认绘制的png的中心凸
        public PointF rotateAndchorPoint;               //旋转锚点(初始化就是中心凸)
        public RectangleF originChartRect;              //$不包含锚点的图形的最小外切矩形
        /// <summary>
        /// SetOriginRect fills this with one entry per handle position. The stored pointVal values
        /// are already rotated, and UpdateTransformKeyPoints rewrites them after every change.
        /// </summary>
        protected Dictionary<ChartButtonPointType, ChartButtonPoint> transformKeyPointsDic;          //变换用的关键点
        /// <summary>
        /// Kept in unrotated coordinates. Transforms change these points, and chartFixedPoints is
        /// only ever rebuilt from them.
        /// </summary>
        protected List<PointF> originChartFixedPoints;                                               //$原始不包含锚点的图形的主要绘制定点
        /// <summary>
        /// Degrees. DoRotate stores whole degrees and replaces 0 or less with 360. The label shows
        /// 360 minus this value, so a stored 360 displays as 0°.
        /// </summary>
        protected double curRotateAngle = 0;                               //$当前旋转角度
        /// <summary>
        /// Rebuilt by UpdateTransformKeyPoints from the unrotated vertices by rotating them about
        /// the anchor. Drawing and vertex hit tests read this list.
        /// </summary>
        public List<PointF> chartFixedPoints;                            //包含锚点的图形的绘制定点
        /// <summary>
        /// Set by GetOpType to the index of the vertex under the pointer, or -1 when none is hit.
        /// DoFixedPointTransform moves that vertex.
        /// </summary>
        protected int opFixedpointIndex;
        public bool isEdit = true;                                               //$是否处于编辑状态(显示操作按钮+定点)
        private Font AngleFont = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Pixel);   //绘制角度的字体
        private Color AngleFontDefaultColor = Color.FromArgb(255, 29, 173, 246);                                 //绘制角度的字体颜色
        public bool isShowAngle = false;                                   //$是否显示角度
        public bool isShowFixedPointOp = true;                             //$是否需要定点操作
        public Color borderColor = Color.FromArgb(230, 230, 230);          //$边框颜色
        public Color lineColor = Color.FromArgb(127, 132, 142);            //$图形线条颜色           
        public int lineWidth = 2;                                          //$图形线条宽度
        public DashStyle penDs = DashStyle.Solid;                          //$线条样式

        /// <summary>
        /// Displayed angles in degrees that DoRotate snaps to when the displayed angle is within
        /// 1.5 of one of them. The 0 entry also catches values near 360. Entries are more than 3
        /// apart, so at most one can match.
        /// </summary>
        public static List<double> AbsorptionAngleList = new List<double> {
            0, 30, 45, 60, 90,
            120, 135, 180, 225,
            270, 315
        };

        /// <summary>
        /// A subclass must set centerPoint, rotateAndchorPoint and the vertices before calling
        /// SetOriginRect, since the key points are rotated about the anchor.
        /// </summary>
        protected ChartMeta()
        {

        }
        /// <summary>
        /// Implementations draw the shape. opTypeImageDic supplies handle icons keyed by handle
        /// position, and DrawOpImg consumes it.
        /// </summary>
        public abstract void DrawChart(Graphics g, Dictionary<ChartButtonPointType,Image> opTypeImageDic);
        /// <summary>
        /// 设置图形原始的rect范围(包含线条的宽度)
        /// 初始化的所有的关键点
        /// </summary>
        /// <param name="originrect"></param>
        public void SetOriginRect(RectangleF originrect)
        {
            originChartRect = originrect;
            // A new dictionary with new entries is created here, so any isNeedToDrawOpImg flags
            // set before this call are discarded. Flags must be set afterwards.
            transformKeyPointsDic = new Dictionary<ChartButtonPointType, ChartButtonPoint>();
            transformKeyPointsDic.Add(ChartButtonPointType.LeftAndBottom,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.LeftAndTop,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndBottom,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndLeft,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndRight,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.MidAndTop,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.RightAndBottom,new ChartButtonPoint());
            transformKeyPointsDic.Add(ChartButtonPointType.RightAndTop,new ChartButtonPoint());
            // Fills the position and type of every entry from the rect and the current angle, and
            // rebuilds chartFixedPoints.
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 基于原始的rect 和 旋转角度 更新关键点
        /// 默认图形的锚点是图形中心凸
        /// </summary>
        protected void UpdateTransformKeyPoints()
        {
            // Each handle starts as a corner or edge midpoint of the unrotated rect and is then
            // rotated about the anchor. Example: rect (0,0,100,60) gives MidAndLeft (0,30),
            // MidAndTop (50,0) and RightAndBottom (100,60) before rotation.
            RectangleF rotatetempRect = originChartRect;
            // Indexes the dictionary with every enum value, so it relies on SetOriginRect having
            // added an entry for each one.
            foreach (ChartButtonPointType type in Enum.GetValues(typeof(ChartButtonPointType)))
            {
                ChartButtonPoint cbp = transformKeyPointsDic[type];
                cbp.pointType = type;
                switch (type) {
                    case ChartButtonPointType.LeftAndTop:
                        cbp.pointVal = new PointF(rotatetempRect.Left,rotatetempRect.Top) ;
                        break;
                    case ChartButtonPointType.MidAndLeft:
                        cbp.pointVal = new PointF(rotatetempRect.Left, (rotatetempRect.Top+rotatetempRect.Bottom)/2);
                        break;
                    case ChartButtonPointType.LeftAndBottom:
                        cbp.pointVal = new PointF(rotatetempRect.Left, rotatetempRect.Bottom);
                        break;
                    case ChartButtonPointType.MidAndTop:
                        cbp.pointVal = new PointF((rotatetempRect.Left + rotatetempRect.Right) / 2,rotatetempRect.Top);
                        break;
                    case ChartButtonPointType.MidAndBottom:
                        cbp.pointVal = new PointF((rotatetempRect.Left + rotatetempRect.Right) / 2, rotatetempRect.Bottom);
                        break;
                    case ChartButtonPointType.RightAndTop:
                        cbp.pointVal = new PointF(rotatetempRect.Right, rotatetempRect.Top);
                        break;
                    case ChartButtonPointType.RightAndBottom:
                        cbp.pointVal = new PointF(originChartRect.Right, rotatetempRect.Bottom);
                        break;
                    case ChartButtonPointType.MidAndRight:
                        cbp.pointVal = new PointF(rotatetempRect.Right, (rotatetempRect.Top + rotatetempRect.Bottom) / 2);
                        break;
                    default:
                        break;
                }
                // The rotation call is skipped only when the angle is exactly 0. A stored 360
                // still goes through PointRotate.
                if (curRotateAngle != 0)
                {
                    cbp.pointVal = PointAndRectHelper.PointRotate(rotateAndchorPoint, cbp.pointVal, curRotateAngle);
                }
            }
            // Vertices are rebuilt only when some exist; with none, chartFixedPoints keeps
            // whatever list it already had.
            if (originChartFixedPoints != null && originChartFixedPoints.Count > 0) {
                chartFixedPoints = new List<PointF>();
                for (int i = 0; i < originChartFixedPoints.Count; i++)
                {
                    // Unlike the handles, vertices go through PointRotate even when the angle is
                    // 0.
                    chartFixedPoints.Add(PointAndRectHelper.PointRotate(rotateAndchorPoint,originChartFixedPoints[i], curRotateAngle));
                }
            }
        }
       /// <summary>
       /// 移动图形内部操作点
       /// </summary>
       /// <param name="startpoint"></param>
       /// <param name="targetpoint"></param>
        public void DoFixedPointTransform(PointF startpoint, PointF targetpoint)
        {
            // Does nothing when GetOpType found no vertex (index -1) or when the index lies beyond
            // the vertex list.
            if (opFixedpointIndex < 0) return;
            if (opFixedpointIndex >= originChartFixedPoints.Count) return;

            // Both drag ends are rotated back by 360 - angle into unrotated space, so the offset
            // applies along the shape's own axes. With a 90° rotation, for example, a vertical
            // screen drag becomes a horizontal offset of the stored vertex.
            PointF rotatepoint1 = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF rotatepoint2 = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            // Offsets are truncated toward zero to whole pixels, so a drag that maps to 0.8 px
            // moves nothing.
            float xOffset = (int)(rotatepoint2.X - rotatepoint1.X);
            float yOffset = (int)(rotatepoint2.Y - rotatepoint1.Y);
            originChartFixedPoints[opFixedpointIndex] =new PointF(originChartFixedPoints[opFixedpointIndex].X + xOffset, originChartFixedPoints[opFixedpointIndex].Y + yOffset);
            // The rect is recomputed from all vertices and padded by 20 on each side, keeping
            // originChartRect 40 wider and taller than the vertex span. The anchor and centre are
            // not moved here.
            RectangleF rect = PointAndRectHelper.getPointsRect(originChartFixedPoints);
            rect.Inflate(new Size(Horithr, Verticalthr));
            originChartRect = rect;
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 图形横向缩放
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoXscale(PointF startpoint, PointF targetpoint)
        {
            // The drag is measured in unrotated coordinates, and only its X part is used.
            PointF rotatepoint1 = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF rotatepoint2 = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float minusx = rotatepoint2.X - rotatepoint1.X;

            // Before scaling, everything is shifted so the unrotated left-edge midpoint lands on
            // the rotated MidAndLeft handle, and the anchor is put there. Rotating about that
            // anchor leaves the left edge where it was on screen while the width changes toward
            // the right.
            PointF curpoint = new PointF(originChartRect.Left, originChartRect.Top + originChartRect.Height / 2);
            PointF targetpoint1 = GetCbpValue(ChartButtonPointType.MidAndLeft).pointVal;
            float xOffset = targetpoint1.X - curpoint.X;
            float yOffset = targetpoint1.Y - curpoint.Y;
            OffsetOfAllPoint(new PointF(xOffset, yOffset));
            rotateAndchorPoint = targetpoint1;

          
            // Turns the X delta into a ratio of old and new vertex span. PerformXscale then
            // resizes the rect and stretches the vertices from the leftmost one.
            float changexval = CalculatXscale(minusx);
            PerformXscale(changexval);
            // centerPoint follows the new rect centre, while the anchor stays on the left-edge
            // midpoint until the next re-anchoring.
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2,originChartRect.Y + originChartRect.Height / 2);
            UpdateTransformKeyPoints();
       }
         /// <summary>
        /// 图形纵向缩放
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoYscale(PointF startpoint, PointF targetpoint)
        {
            // Only the Y part of the unrotated drag is used.
            PointF rotatepoint1 = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF rotatepoint2 = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float minusy = rotatepoint2.Y - rotatepoint1.Y;

            // Same anchoring as DoXscale but on the top-edge midpoint, so the top edge keeps its
            // screen position while the height changes.
            PointF curpoint = new PointF(originChartRect.Left + originChartRect.Width / 2, originChartRect.Top);
            PointF targetpoint1 = GetCbpValue(ChartButtonPointType.MidAndTop).pointVal;
            float xOffset = targetpoint1.X - curpoint.X;
            float yOffset = targetpoint1.Y - curpoint.Y;
            OffsetOfAllPoint(new PointF(xOffset, yOffset));
            rotateAndchorPoint = targetpoint1;           

            float changeyval = CalculatYscale(minusy);
            PerformYscale(changeyval);

            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2,originChartRect.Y + originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 整体等比例缩放
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoXYscale(PointF startpoint, PointF targetpoint)
        {
            // Both components of the unrotated drag are used. They are converted separately into
            // ratios below.
            PointF rotatepoint1 = PointAndRectHelper.PointRotate(rotateAndchorPoint, startpoint, 360 - curRotateAngle);
            PointF rotatepoint2 = PointAndRectHelper.PointRotate(rotateAndchorPoint, targetpoint, 360 - curRotateAngle);
            float minusx = rotatepoint2.X - rotatepoint1.X;
            float minusy = rotatepoint2.Y - rotatepoint1.Y;

            // Anchors on the top-left corner, so that corner keeps its screen position while the
            // shape grows toward the opposite corner.
            PointF curpoint = new PointF(originChartRect.Left, originChartRect.Top);
            PointF targetpoint1 = GetCbpValue(ChartButtonPointType.LeftAndTop).pointVal;
            float xOffset = targetpoint1.X - curpoint.X;
            float yOffset = targetpoint1.Y - curpoint.Y;
            OffsetOfAllPoint(new PointF(xOffset, yOffset));
            rotateAndchorPoint = targetpoint1;

            float changeyval = CalculatYscale(minusy);
            float changexval = CalculatXscale(minusx);
            // The smaller of the two ratios is applied to both axes, keeping the aspect ratio.
            // Example: ratios 1.5 for X and 1.2 for Y give 1.2 for each.
            float changeval = changexval < changeyval ? changexval : changeyval;
            PerformXscale(changeval);
            PerformYscale(changeval);

            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2, originChartRect.Y + originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 图形整体移动
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        public void DoShiftTransformTo(Point startpoint, Point targetpoint)
        {
            // Moves the anchor to the centre without the picture jumping. The shift added to
            // everything is the centre's rotated position minus its unrotated position, so
            // rotating about the new anchor puts every point back where it was on screen.
            PointF rotatepoint1 = centerPoint;
            PointF rotatepoint2 = PointAndRectHelper.PointRotate(rotateAndchorPoint, centerPoint, curRotateAngle);
            float xOffset = rotatepoint2.X - rotatepoint1.X;
            float yOffset = rotatepoint2.Y - rotatepoint1.Y;
            rotateAndchorPoint = centerPoint;
            OffsetOfAllPoint(new PointF(xOffset,yOffset));

            // Translating points and anchor together moves the rotated image by the same amount,
            // so the screen drag delta is applied directly.
            Point forshiftp = new Point(targetpoint.X - startpoint.X,targetpoint.Y - startpoint.Y);
            OffsetOfAllPoint(forshiftp);

            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2,originChartRect.Y + originChartRect.Height / 2);
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 图形整体旋转
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="targetpoint"></param>
        /// <param name="rotateanchorpoint"></param>
        public void DoRotate(PointF startpoint, PointF targetpoint, PointF rotateanchorpoint)
        {
            // Turns on the angle label that DrawChart shows while editing.
            isShowAngle = true;
            //针对不同的锚点
            PointF rotatepoint1 = rotateanchorpoint;
            // Same re-anchoring as DoShiftTransformTo, but to the caller's pivot, so changing the
            // pivot doesn't move the picture.
            PointF rotatepoint2 = PointAndRectHelper.PointRotate(rotateAndchorPoint, rotateanchorpoint, curRotateAngle);
            float xOffset = rotatepoint2.X - rotatepoint1.X;
            float yOffset = rotatepoint2.Y - rotatepoint1.Y;
            rotateAndchorPoint = rotateanchorpoint;
            OffsetOfAllPoint(new PointF(xOffset, yOffset));

            // The angle is computed from the anchor, the drag start and the drag end, truncated to
            // whole degrees, and mirrored to 360 minus the angle when LeftOfLine holds. It
            // replaces the previous angle rather than adding to it.
            curRotateAngle = PointAndRectHelper.AmBAngle(rotateAndchorPoint,startpoint, targetpoint);
            curRotateAngle = (int)curRotateAngle;
            if (PointAndRectHelper.LeftOfLine(startpoint, rotateAndchorPoint, targetpoint))
            {
                curRotateAngle = 360 - curRotateAngle;
            }
            // 0 or below becomes 360, the value that stands for no rotation in the snapping below.
            if (curRotateAngle <= 0) {
                curRotateAngle = 360;
            }

            // Snapping works on the displayed angle (360 - stored). Example: stored 223 gives 137,
            // which is within 1.5 of 135, so the stored angle becomes 225 and the label reads
            // 135°.
            double rotateStandardValue = 360 - curRotateAngle;
            double checkscale = 1.5;
            foreach (double item in AbsorptionAngleList)
            {
                double check = (double)item;
                if (check == 0)
                {
                    // 0 is matched on both sides of the wrap: displayed values of 358.5 and up, or
                    // 1.5 and down, snap to stored 360.
                    if (rotateStandardValue >= 360 - checkscale || rotateStandardValue <= checkscale)
                    {
                        curRotateAngle = 360;
                        break;
                    }
                }
                else
                {
                    if (rotateStandardValue >= check - checkscale && rotateStandardValue <= check + checkscale)
                    {
                        curRotateAngle = 360 - check;
                        break;
                    }
                }
            }
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 气泡(根据传入的点去确定是什么操作类型)
        /// </summary>
        /// <param name="targetpoint"></param>
        /// <returns></returns>
        public ChartOperateType GetOpType(Point targetpoint)
        {
            // Outside edit mode no handle or vertex responds.
            if (!isEdit) return ChartOperateType.None;
            ChartOperateType retCOT = ChartOperateType.None;
            // Only handles flagged for drawing are tested. The loop doesn't stop on a hit, so
            // where icon squares overlap a later entry overrides an earlier one.
            foreach (ChartButtonPoint cbp in transformKeyPointsDic.Values)
            {
                if (cbp.isNeedToDrawOpImg) {
                    RectangleF opImgRect =  GetOpImgRectFromFixedPointF(cbp.pointVal);
                    if (opImgRect.Contains(targetpoint)) {
                        // Flagged handles of a type not listed here, such as LeftAndTop, produce
                        // no operation.
                        switch (cbp.pointType)
                        {
                            case ChartButtonPointType.RightAndTop:
                                retCOT = ChartOperateType.Closed;
                                break;
                            case ChartButtonPointType.MidAndRight:
                                retCOT = ChartOperateType.XScale;
                                break;
                            case ChartButtonPointType.RightAndBottom:
                                retCOT = ChartOperateType.XYScale;
                                break;
                            case ChartButtonPointType.MidAndBottom:
                                retCOT = ChartOperateType.YScale;
                                break;
                            case ChartButtonPointType.LeftAndBottom:
                                retCOT = ChartOperateType.Rotate;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // Reset before the vertex test so DoFixedPointTransform never acts on an index left
            // from an earlier call. It stays -1 when vertex editing is off.
            opFixedpointIndex = -1;
            if (!isShowFixedPointOp) {
                return retCOT;
            }
            // A vertex hit overrides any handle result. Each vertex is tested on the 6x6 square
            // around its rotated position, and the last matching vertex wins.
            for (int i = 0; i < chartFixedPoints.Count; i++)
            {
                RectangleF smallrec = GetOperateSmallRectFromFixedPointF(chartFixedPoints[i]);
                if (smallrec.Contains(targetpoint))
                {
                    retCOT = ChartOperateType.FixedPointOp;
                    opFixedpointIndex = i;
                }                
            }
            return retCOT;
        }
        /// <summary>
        /// 获得指定类型的关键点
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public ChartButtonPoint GetCbpValue(ChartButtonPointType type)
        {
            // Returns null for a type with no entry. Callers in this class read .pointVal straight
            // away, so they depend on SetOriginRect having run.
            if (transformKeyPointsDic.ContainsKey(type))
            {
                return transformKeyPointsDic[type];
            }
            return null;
        }
        public bool IsInChartArea(Point targetpoint)
        {
            // The polygon runs through the four rotated corner handles in order around the rect,
            // so the test turns with the shape. The 20 px padding also counts points just outside
            // the drawn lines as inside.
            GraphicsPath graphicsPath = new GraphicsPath();
            Region reg = new Region();
            graphicsPath.Reset();
            List<ChartButtonPointType> typelist = new List<ChartButtonPointType>();
            typelist.Add(ChartButtonPointType.LeftAndTop);
            typelist.Add(ChartButtonPointType.RightAndTop);
            typelist.Add(ChartButtonPointType.RightAndBottom);
            typelist.Add(ChartButtonPointType.LeftAndBottom);
            graphicsPath.AddPolygon(GetPoints(typelist).ToArray());
            reg.MakeEmpty();
            reg.Union(graphicsPath);
            return reg.IsVisible(targetpoint);
        }
        /// <summary>
        /// 获得外接矩形范围
        /// </summary>
        /// <returns></returns>
        public RectangleF GetOutSizeRectArea()
        {
            // Bounds all eight rotated handles, then grows by 15 on each side so the icon squares,
            // which reach 8 px past their centres, are covered.
            List<PointF> plist = GetPoints();
            RectangleF rect = PointAndRectHelper.getPointsRect(plist);
            rect.Inflate(new Size(opImgRectWid, opImgRectWid));
            return rect;
        }
        /// <summary>
        /// 编辑图形的尺寸(高度设置)
        /// </summary>
        /// <param name="targetsz"></param>
        public void SetToTargetSize(SizeF targetsz) {
            // Only the target height is used, and its ratio is applied to both axes. Example:
            // height 140 (span 100) to target 190 gives (190-40)/(140-40) = 1.5, so width follows
            // by the same factor.
            float changeyval = CalculatYscale(targetsz.Height-originChartRect.Height);
            PerformXscale(changeyval);
            PerformYscale(changeyval);
           
            // Scaling keeps the rect's top-left and the minimum vertices fixed. The shape is then
            // shifted by the old centre minus the new one, so its centre ends where it was.
            var oldcenter = centerPoint;
            centerPoint = new PointF(originChartRect.X + originChartRect.Width / 2,originChartRect.Y + originChartRect.Height / 2);
            var changeCenter = new PointF(oldcenter.X-centerPoint.X,oldcenter.Y-centerPoint.Y);
            OffsetOfAllPoint(changeCenter);
            UpdateTransformKeyPoints();
        }
        /// <summary>
        /// 纵向的幅度到占比的例如纵向100差值后的就是差值在当前高度占比h约为1.09f左右
        /// 由差值获得缩放比例h
        /// </summary>
        /// <param name="minusy"></param>
        /// <returns></returns>
        protected float CalculatYscale(float minusy) {
            // Ratio of new to old vertex span, where span is height minus 2*20 padding. Example:
            // height 140 and drag +50 give (190-40)/(140-40) = 1.5. The new height is clamped to
            // at least 42, so the new span never drops below 2.
            float temph = 1;
            float sourceH = originChartRect.Height + minusy;
            float minH = Verticalthr * 2 + 2;
            if (sourceH <= minH) {
                sourceH = minH;
            }
            temph = (sourceH - Verticalthr*2) / (originChartRect.Height - Verticalthr * 2);
            return temph;
        }
        /// <summary>
        /// 通过缩放比例纵向缩放
        /// </summary>
        /// <param name="scale"></param>
        protected void PerformYscale(float scale)
        {
            // The height is rebuilt as scaled span plus padding with the top kept. Vertices
            // stretch about the topmost vertex, which stays put, so rect top and top vertex remain
            // 20 apart. Example: scale 1.5 turns vertex ys 10, 50, 110 into 10, 70, 160.
            float newchangeH = scale * (originChartRect.Height - Verticalthr*2) + Verticalthr*2;
            originChartRect = new RectangleF(originChartRect.Location, new SizeF(originChartRect.Width, newchangeH));
            float minYval = float.MaxValue;int miniIndex = -1;
            float maxYval = float.MinValue; int maxIndex = -1;
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                if (originChartFixedPoints[i].Y < minYval) {
                    minYval = originChartFixedPoints[i].Y;
                    miniIndex = i;
                }
                if (originChartFixedPoints[i].Y > maxYval) {
                    maxYval = originChartFixedPoints[i].Y;
                    maxIndex = i;
                }
            }
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                float newy = originChartFixedPoints[miniIndex].Y + (originChartFixedPoints[i].Y - originChartFixedPoints[miniIndex].Y) * scale;
                originChartFixedPoints[i] = new PointF(originChartFixedPoints[i].X,newy);
            }
        }
        /// <summary>
        /// 横向的幅度到占比的例如差值后的就是差值在当前高度占比h约为1.09f左右
        /// 由差值获得缩放比例h
        /// </summary>
        /// <param name="minusx"></param>
        /// <returns></returns>
        protected float CalculatXscale(float minusx)
        {
            // Same as CalculatYscale along the width. Example: width 140 and drag -120 give a
            // width of 20, which is clamped to 42, so the ratio is (42-40)/(140-40) = 0.02.
            float temph = 1;
            float sourceH = originChartRect.Width + minusx;
            float minH = Horithr * 2 + 2;
            if (sourceH <= minH)
            {
                sourceH = minH;
            }
            temph = (sourceH - Horithr * 2) / (originChartRect.Width - Horithr * 2);
            return temph;
        }
        /// <summary>
        /// 通过缩放比例横向缩放
        /// </summary>
        /// <param name="scale"></param>
        protected void PerformXscale(float scale)
        {
            // Mirrors PerformYscale on X: the rect's left edge and the leftmost vertex stay fixed,
            // and the other x values scale by their distance from that vertex.
            float newchangeH = scale * (originChartRect.Width - Horithr*2) + Horithr*2;
            originChartRect = new RectangleF(originChartRect.Location, new SizeF(newchangeH,originChartRect.Height));
            float minXval = float.MaxValue; int miniIndex = -1;
            float maxXval = float.MinValue; int maxIndex = -1;
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                if (originChartFixedPoints[i].X < minXval)
                {
                    minXval = originChartFixedPoints[i].X;
                    miniIndex = i;
                }
                if (originChartFixedPoints[i].X > maxXval)
                {
                    maxXval = originChartFixedPoints[i].X;
                    maxIndex = i;
                }
            }
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                float newx = originChartFixedPoints[miniIndex].X + (originChartFixedPoints[i].X - originChartFixedPoints[miniIndex].X) * scale;
                originChartFixedPoints[i] = new PointF(newx, originChartFixedPoints[i].Y);
            }
        }
        /// <summary>
        /// 根据传入的点绘制操作点的RECT
        /// </summary>
        /// <param name="targetpoint"></param>
        /// <returns></returns>
        protected RectangleF GetOpImgRectFromFixedPointF(PointF targetpoint) {
            // Square of side 15 whose top-left is 7 px left of and above the point (integer
            // division), so it reaches 8 px past the point on the far sides. checkoffset is 0 and
            // adds nothing.
            int checkoffset = 0;
            RectangleF opImgRect = new RectangleF(targetpoint.X - opImgRectWid / 2 - checkoffset, targetpoint.Y - opImgRectWid / 2 - checkoffset, opImgRectWid, opImgRectWid);
            return opImgRect;
        }
        /// <summary>
        /// 点坐标到图形内部操作点的矩形
        /// </summary>
        /// <param name="targetpoint"></param>
        /// <returns></returns>
        protected RectangleF GetOperateSmallRectFromFixedPointF(PointF targetpoint) {
            // 6x6 square from point-3 to point+3. The same square is drawn as a vertex marker and
            // hit-tested by GetOpType.
            int widlen = 6;
            RectangleF smallrect = new RectangleF(targetpoint.X - widlen / 2, targetpoint.Y - widlen / 2, widlen, widlen);
            return smallrect;
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        protected void DrawBorder(Graphics g) {
            // Outlines the padded rect through the rotated corner handles with a 1 px pen, so the
            // border turns with the shape.
            if (g == null) return;
            Pen borderpen = new Pen(borderColor, 1f);
            g.DrawLine(borderpen,transformKeyPointsDic[ChartButtonPointType.LeftAndTop].pointVal, transformKeyPointsDic[ChartButtonPointType.RightAndTop].pointVal);
            g.DrawLine(borderpen,transformKeyPointsDic[ChartButtonPointType.RightAndTop].pointVal, transformKeyPointsDic[ChartButtonPointType.RightAndBottom].pointVal);
            g.DrawLine(borderpen,transformKeyPointsDic[ChartButtonPointType.RightAndBottom].pointVal, transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].pointVal);
            g.DrawLine(borderpen,transformKeyPointsDic[ChartButtonPointType.LeftAndBottom].pointVal, transformKeyPointsDic[ChartButtonPointType.LeftAndTop].pointVal);
        }
        /// <summary>
        /// 绘制操作点
        /// </summary>
        /// <param name="g"></param>
        /// <param name="opTypeImageDic"></param>
        protected void DrawOpImg(Graphics g,Dictionary<ChartButtonPointType,Image> opTypeImageDic) {
            // Draws only flagged handles that have an icon. Each icon is rotated by 180 -
            // curRotateAngle to follow the shape, drawn one pixel larger than its hit square, and
            // the rotated image is disposed right after drawing.
            if (opTypeImageDic == null || g == null) return;
            foreach (ChartButtonPoint cbp in transformKeyPointsDic.Values) {
                if (cbp.isNeedToDrawOpImg && opTypeImageDic.ContainsKey(cbp.pointType)){
                    RectangleF opImgRect = GetOpImgRectFromFixedPointF(cbp.pointVal);
                    Image handleImg =  ImageHelper.rotateImage(opTypeImageDic[cbp.pointType], 180 - curRotateAngle);
                    g.DrawImage(handleImg,opImgRect.X,opImgRect.Y,opImgRect.Width+1,opImgRect.Height+1);
                    handleImg.Dispose();
                }
            }
        }
        /// <summary>
        /// 绘制角度
        /// </summary>
        /// <param name="g"></param>
        protected void DrawAngle(Graphics g) {
            // Shows the displayed angle next to the rotated LeftAndBottom handle, vertically
            // centred on it. The label goes 20 px to its left, or to its right when the handle
            // lies right of the centre. Example: stored 315 shows 45°.
            String v = string.Format("{0}°", 360 - curRotateAngle);
            var szf = g.MeasureString(v, AngleFont);
            float inteval = 20;

            PointF targetcenterpoint = GetCbpValue( ChartButtonPointType.LeftAndBottom).pointVal;
            PointF offsetpoint = new PointF(targetcenterpoint.X - szf.Width-inteval, targetcenterpoint.Y-szf.Height/2);
            if (targetcenterpoint.X > centerPoint.X) {
                offsetpoint = new PointF(targetcenterpoint.X + inteval, targetcenterpoint.Y - szf.Height / 2);
            }

            g.DrawString(v,AngleFont,new SolidBrush(AngleFontDefaultColor),offsetpoint);
        }
        /// <summary>
        /// With no list, returns every handle position in dictionary order. With a list, returns
        /// positions in the list's order and skips missing types, which lets IsInChartArea build an
        /// ordered polygon.
        /// </summary>
        public List<PointF> GetPoints(List<ChartButtonPointType> typelist = null) {
            List<PointF> plist = new List<PointF>();
            if (typelist == null)
            {
                foreach (ChartButtonPoint cbp in transformKeyPointsDic.Values)
                {
                    plist.Add(cbp.pointVal);
                }
            }
            else {
                foreach (ChartButtonPointType cbptype in typelist)
                {
                    if (transformKeyPointsDic.ContainsKey(cbptype))
                    {
                        plist.Add(transformKeyPointsDic[cbptype].pointVal);
                    }
                }
            }
            return plist;
        }                                             
        /// <summary>
        /// 偏移缩放平移旋转的图形
        /// </summary>
        /// <param name="offsetval"></param>
        protected void OffsetOfAllPoint(PointF offsetval) {
            // Moves centre, anchor, rect and unrotated vertices by one offset and leaves the angle
            // alone, so the rotated image moves by exactly that offset. Handles aren't rebuilt
            // here, so callers follow up with UpdateTransformKeyPoints.
            centerPoint = new PointF(centerPoint.X + offsetval.X, centerPoint.Y + offsetval.Y);
            rotateAndchorPoint = new PointF(rotateAndchorPoint.X + offsetval.X,rotateAndchorPoint.Y + offsetval.Y);
            originChartRect.Offset(offsetval);
            for (int i = 0; i < originChartFixedPoints.Count; i++)
            {
                originChartFixedPoints[i] = new PointF(originChartFixedPoints[i].X + offsetval.X, originChartFixedPoints[i].Y + offsetval.Y);
            }
        }
        /// <summary>
        /// 根据相关参数绘制一个弧线
        /// </summary>
        /// <param name="rectcenter"></param>
        /// <param name="widlen"></param>
        /// <param name="heightlen"></param>
        /// <returns></returns>
        protected PointF[] GetCirclePoints(PointF rectcenter, Int32 widlen,Int32 heightlen) {
            // Samples widlen+1 points at x steps of 2 from rectcenter.X - widlen, taking the upper
            // half of an ellipse with half-axes widlen and heightlen. Example: widlen 50 and
            // heightlen 20 give y = rectcenter.Y at both ends and rectcenter.Y - 20 at
            // rectcenter.X.
            PointF[] plist = new PointF[widlen+1];
            PointF plsttemp = new PointF();
            PointF drawStartpoint = new PointF(rectcenter.X - widlen, rectcenter.Y - heightlen);//左上方的坐标
            float per = 2;
            float tempXval = 0;
            float YYval = 0;
            for(int t= 0;t < plist.Length;t++){
                plsttemp.X =  t*per+drawStartpoint.X;
                tempXval = rectcenter.X - plsttemp.X;
                if (Math.Abs(tempXval) > widlen) {
                    tempXval = widlen;
                }
                YYval = (float)Math.Sqrt((1 - tempXval * tempXval / (widlen * widlen))*(heightlen*heightlen));
                if (YYval >= 0 && YYval <= heightlen) {
                    plsttemp.Y = heightlen - YYval + drawStartpoint.Y;
                }
                plist[t] = plsttemp;
            }
            return plist;
        }
    }
}
