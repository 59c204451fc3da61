/*
 * Lets the user place, select, move, scale and rotate geometric shapes over a background image,
 * then bakes them into a cropped picture. ResetBckImg sets the background and the offset, and
 * ResetCutImg sets the bitmap that drawGraphics paints into; both are expected before sending.
 * Toolbar clicks and AddMetaAccordingToChartStyle create shapes through AddNewMeta, which keeps
 * exactly one shape in edit mode. The mouse handlers share isClickAndMove, opType and
 * startClickPoint to turn a press-drag-release into transforms on that shape. On send, every shape
 * is drawn into the cut bitmap, the area around all their points is cropped and passed to
 * ChartFinishedCallBack, and LeaveEdit ends the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using WhiteBoardDll;
using YxFudao_PC.UtilityHelper;
using PointAndRectHelper = YxFudao_PC.UtilityHelper.PointAndRectHelper;
using ImageHelper = YxFudao_PC.UtilityHelper.ImageHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class ChartDrawBoard : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Carries the cropped picture of all shapes, with targetRect already shifted into the
        /// coordinate space given by the background meta's targetRect.
        /// </summary>
        public delegate void ChartFinishedHandle(InsertImageMeta meta);

        /// <summary>
        /// Raised once per send by cbt_ok_Click; when nothing is subscribed, the send crops the
        /// image but neither raises it nor leaves edit mode.
        /// </summary>
        public event ChartFinishedHandle ChartFinishedCallBack;
        /// <summary>
        /// Invoked by LeaveEdit with null sender and args; when it is unset, LeaveEdit does
        /// nothing, not even hiding the control.
        /// </summary>
        public System.EventHandler LeaveEditStatusHandler;
        /// <summary>
        /// Returns the first shape in metaList whose isEdit is true, or null when the list is empty
        /// or no shape is being edited; AddNewMeta and RemoveMeta keep at most one shape flagged.
        /// </summary>
        private ChartMeta CurEditMeta
        {
            get
            {
                // Guards against an empty list so the mouse handlers simply get null and return
                // early.
                if (metaList != null && metaList.Count > 0)
                {
                    return metaList.Find(p => p.isEdit);

                }
                return null;
            }
        }//得到当前正在编辑的对象
        /// <summary>
        /// Shapes in insertion order; Paint draws them in this order, so later shapes appear on
        /// top, and GetNextMetaCenter positions new shapes relative to the last one.
        /// </summary>
        private List<ChartMeta> metaList;//控件中存储的具体对象列表
        /// <summary>
        /// Passed to every DrawChart call so the edited shape can draw its corner and edge handle
        /// icons.
        /// </summary>
        private Dictionary<ChartButtonPointType, Image> opTypeImageDic;//按钮点的类型与对应图片的字典
        /// <summary>
        /// Chosen on MouseDown from the handle under the cursor and read on each MouseMove to pick
        /// the transform; reset to None on MouseUp or when the drag leaves the control.
        /// </summary>
        private ChartOperateType opType = ChartOperateType.None;//当前点的操作类型
        /// <summary>
        /// True only between a left press with a non-default cursor and the matching MouseUp, or
        /// until the pointer leaves the client area.
        /// </summary>
        private bool isClickAndMove = false;//当前是否真处于左键按下并移动状态
        /// <summary>
        /// Anchor of the drag; shift and fixed-point moves update it after every step, so each
        /// MouseMove applies only the delta since the last event.
        /// </summary>
        private Point startClickPoint = new Point(0, 0);//开始左击并移动点
        //客户端内容变量
        private InsertImageMeta curImageMeta;//当前框完全盖住图片的矩形配置信息
        /// <summary>
        /// Its srcImg is the bitmap drawGraphics paints into; cbt_ok_Click crops from it when
        /// present.
        /// </summary>
        private InsertImageMeta curCutImageMeta;//当前剪裁后发给对方的图片
        /// <summary>
        /// Created in ResetCutImg over the cut image, or in cbt_ok_Click over a new white bitmap
        /// when there is no background; shapes are only burned into it on send.
        /// </summary>
        private Graphics drawGraphics = null;//画图对象
        /// <summary>
        /// Top-left of the background's targetRect, added to the crop area so the result lands at
        /// the matching place, e.g. offset (40,30) and area (100,80,120,90) give targetRect
        /// (140,110,120,90).
        /// </summary>
        private Point curOffset;//当前偏移位置原点信息
        /// <summary>
        /// True until the first shape is added after construction or after ResetBckImg with
        /// clearall; only that first add may show the send hint toast.
        /// </summary>
        private bool IsFirstAddMeta = false;

        public ChartDrawBoard()
        {
            // Designer controls must exist before toastSend is touched below.
            InitializeComponent();

            // Double buffering with all painting in WM_PAINT keeps the board from flickering while
            // MouseMove invalidates on every step of a drag.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            metaList = new List<ChartMeta>();
            opTypeImageDic = new Dictionary<ChartButtonPointType, Image>();
            //初始化操作按钮的类型对应的字典
            opTypeImageDic.Add(ChartButtonPointType.RightAndBottom, YxFudao_PC.Properties.Resources.connectclass_icon_db);
            // Handle positions map to icons: the right-top corner shows the delete icon, which
            // matches the Closed operation handled in MouseDown.
            opTypeImageDic.Add(ChartButtonPointType.RightAndTop, YxFudao_PC.Properties.Resources.connectclass_icon_delete);
            opTypeImageDic.Add(ChartButtonPointType.LeftAndBottom, YxFudao_PC.Properties.Resources.connectclass_icon_xz);
            opTypeImageDic.Add(ChartButtonPointType.MidAndBottom, YxFudao_PC.Properties.Resources.connectclass_icon_zx);
            opTypeImageDic.Add(ChartButtonPointType.MidAndRight, YxFudao_PC.Properties.Resources.connectclass_icon_hx);

            // Starts hidden; AddNewMeta decides whether to show it.
            toastSend.Visible = false;
            IsFirstAddMeta = true;
        }

   

        //重置背景图片给出的矩形信息
        public void ResetBckImg(InsertImageMeta imgmeta, bool clearall = false)
        {
            // The previous meta and background are disposed before being replaced, so callers must
            // not keep using an image they handed in earlier.
            if (curImageMeta != null)
                curImageMeta.Dispose();

            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            curImageMeta = imgmeta;
            // imgmeta must not be null, because its targetRect and srcImg are read here.
            curOffset = curImageMeta.targetRect.Location;
            this.BackgroundImage = imgmeta.srcImg;
            // Without clearall, existing shapes stay on the new background; with it, the list is
            // replaced and the next add is treated as the first again.
            if (clearall)
            {
                this.metaList = new List<ChartMeta>();
                IsFirstAddMeta = true;
            }
        }

        //重置截取图片的句型
        public void ResetCutImg(InsertImageMeta imgmeta)
        {
            // The previous cut image is disposed even when the new imgmeta is null.
            if (curCutImageMeta != null)
                curCutImageMeta.Dispose();

            if (imgmeta != null)
                curCutImageMeta = imgmeta;

            // imgmeta and its srcImg are required here; all later sends draw shapes onto this
            // image.
            drawGraphics = Graphics.FromImage(imgmeta.srcImg);
            drawGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Public entry for creating a shape by style and colour; chartcolor is not read here, and
        /// every shape is placed by GetNextMetaCenter.
        /// </summary>
        public void AddMetaAccordingToChartStyle(ChartStyle cs, Color chartcolor)
        {
            ChartMeta newmeta = null;
            // Coordinate, semicircle and circle have their own classes; every other style,
            // including Line and Dashed, becomes a MultiSidesChartMeta built from the style.
            switch (cs)
            {
                case ChartStyle.Coodinate:
                    newmeta = new CoordinateChartMeta(GetNextMetaCenter());
                    break;
                case ChartStyle.SemiCircle:
                    newmeta = new SemicircleChartMeta(GetNextMetaCenter());
                    break;
                case ChartStyle.Round:
                    newmeta = new CircleChartMeta(GetNextMetaCenter());
                    break;
                default:
                    newmeta = new MultiSidesChartMeta(cs, GetNextMetaCenter());
                    break;
            }

            if (newmeta != null)
            {
                // Set before AddNewMeta because AddNewMeta reads mChatStyle to decide whether to
                // resize the shape.
                newmeta.mChatStyle = cs;
                AddNewMeta(newmeta);
                this.Invalidate();
            }


        }

        #region  按钮状态改变操作
        private void cbt_cancel_Click(object sender, EventArgs e)
        {
            // Click handlers return on a null sender, so calling them in code with null has no
            // effect.
            if (sender == null) return;
            LogManager.WriteInfo("【课堂Info】:快捷图形，点击退出...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operate, StaticsEvent.QuickGraghExit.ToString());
            FrmAlert alert = new FrmAlert(AlertType.YesOrNo, "提示", "退出发送图形?", "退出", "取消");
            // LeaveEdit runs only when the confirmation dialog returns OK; otherwise the shapes
            // remain editable.
            if (alert.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LeaveEdit();
            }

        }

        private void cbt_ok_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            LogManager.WriteInfo("【课堂Info】:快捷图形，点击发送...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operate, StaticsEvent.QuickGraghSend.ToString());
            // With no background, a white bitmap the size of the control becomes both the drawing
            // target and the crop source, and the offset is zeroed.
            if (this.BackgroundImage == null)
            {
                Image cwmp = new Bitmap(this.Width, this.Height);
                drawGraphics = Graphics.FromImage(cwmp);
                drawGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                drawGraphics.FillRectangle(new SolidBrush(Color.White), new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
                this.BackgroundImage = cwmp;
                curOffset = new Point();
            }

            List<PointF> pointList = new List<PointF>();
            foreach (ChartMeta meta in this.metaList)
            {
                // Edit mode is cleared before drawing so each shape is drawn onto the image in its
                // non-edit state, not with its editing handles.
                meta.isEdit = false;
                meta.DrawChart(drawGraphics, opTypeImageDic);
                // All shape points are gathered so the crop covers every shape.
                pointList.AddRange(meta.GetPoints(null));
            }

            //得到所有点的矩形区域
            RectangleF rectRange = PointAndRectHelper.getPointsRect(pointList);
            // Rounds the float bounds to whole pixels before cropping.
            System.Drawing.Rectangle area = Rectangle.Round(rectRange);
            //从背景图片上剪裁区域
            ImageHelper.setRectInsideImage(ref area, this.BackgroundImage);
            Bitmap resultImg;
            // Cropping normally uses the cut image, which has just received the shapes; falling
            // back to the background image is logged as an error.
            if (curCutImageMeta != null && curCutImageMeta.srcImg != null)
                resultImg = ImageHelper.CaptureImage(curCutImageMeta.srcImg, area);
            else
            {
                resultImg = ImageHelper.CaptureImage(this.BackgroundImage, area);
                TalveLix.Log.YxLogger.Error("【ERROR】:快捷图形发送异常");
            }
            InsertImageMeta cropMeta = new InsertImageMeta();

            cropMeta.srcImg = resultImg;
            cropMeta.positionType = InsertImagePositionType.LeftTop;
            cropMeta.pointyType = PointYType.Down;
            // The crop is placed by its top-left corner with zero scale factors.
            cropMeta.scaleX = 0;
            cropMeta.scaleY = 0;

            cropMeta.imgType = InsertImageType.ClientShow;

            // Maps the crop from control coordinates back to the background's coordinates using
            // curOffset.
            cropMeta.targetRect = new Rectangle(curOffset.X + area.X, curOffset.Y + area.Y, area.Width, area.Height);
            cropMeta.imgShowType = SyncImageShowType.OnlyClient;
            if (ChartFinishedCallBack != null)
            {
                ChartFinishedCallBack(cropMeta);
                // The result bitmap is disposed right after the callback returns, so subscribers
                // must copy or finish with it synchronously.
                resultImg.Dispose();
                LeaveEdit();
            }
        }


        /// <summary>
        /// Notifies the owner, then disposes and clears the background and hides the board; the
        /// hide happens only when a background image exists.
        /// </summary>
        public void LeaveEdit()
        {
            if (LeaveEditStatusHandler != null)
            {
                LeaveEditStatusHandler(null, null);
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                    this.Visible = false;
                }
            }
        }


        #endregion

        #region 鼠标事件处理函数

        private void ChartDrawBoard_Paint(object sender, PaintEventArgs e)
        {
            // Paints the live shapes only; they reach the bitmap only on send.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            foreach (ChartMeta meta in this.metaList)
            {
                meta.DrawChart(e.Graphics, opTypeImageDic);
            }
        }

        private void ChartDrawBoard_MouseDown(object sender, MouseEventArgs e)
        {
            // A non-default cursor means MouseMove found the pointer over the edited shape or one
            // of its handles, so a left press starts a drag.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && this.Cursor != Cursors.Default)
            {
                // The drag flag is set before the null check, so a press with no edited shape
                // still counts as a drag until MouseUp.
                isClickAndMove = true;
                startClickPoint = e.Location;
                ChartMeta meta = CurEditMeta;
                if (meta == null) return;
                // A press inside the shape but away from a handle yields None here; MouseMove then
                // moves the shape because the cursor is SizeAll.
                opType = meta.GetOpType(e.Location);
                if (opType == ChartOperateType.Closed)//如果点击的是关闭按键
                {
                    // Deleting may pass edit mode to the last shape or, if none remain, leave edit
                    // mode altogether.
                    RemoveMeta(meta);
                    this.Invalidate();
                    this.Cursor = Cursors.Default;
                }
            }
            else//判断区域是否需要修改正在编辑的对象
            {
                // Other presses, including non-left buttons, select a shape: oldIndex is the
                // edited shape and newIndex the last shape containing the point, so later shapes
                // win when they overlap.
                int oldIndex = -1;
                int newIndex = -1;
                for (int i = 0; i < metaList.Count; i++)
                {
                    if (metaList[i].isEdit)
                    {
                        oldIndex = i;
                    }

                    if (metaList[i].IsInChartArea(e.Location))
                    {
                        newIndex = i;
                    }
                }

                if (oldIndex != newIndex)
                {
                    // Switches only when a shape is being edited and one was hit, e.g. shapes 0..2
                    // with 2 edited and a click inside only 0 moves editing to 0; a click on empty
                    // space keeps the current selection.
                    if (newIndex >= 0 && oldIndex >= 0)
                    {
                        metaList[oldIndex].isEdit = false;
                        metaList[newIndex].isEdit = true;
                        this.Invalidate();
                    }
                }
            }

        }

        private void ChartDrawBoard_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the edited shape reacts to the mouse; with none, moves are ignored.
            ChartMeta sheetMeta = CurEditMeta;
            if (sheetMeta == null) return;

            sheetMeta.isShowAngle = false;
            Point curpoint = new Point(e.X, e.Y);
            // While not dragging, the cursor is set from what lies under the pointer; MouseDown
            // depends on that cursor to decide whether to start a drag.
            if (isClickAndMove == false)//如果当前处于非单击移动状态
            {
                if (sheetMeta.GetOpType(curpoint) != ChartOperateType.None)
                {
                    this.Cursor = Cursors.Hand;
                }
                else if (sheetMeta.IsInChartArea(curpoint))
                {
                    this.Cursor = Cursors.SizeAll;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else//如果处于单击移动状态
            {
                // Leaving the client area ends the drag at once, so the shape keeps its last
                // in-bounds transform.
                if (ClientRectangle.Contains(curpoint) == false)
                {
                    isClickAndMove = false;
                    opType = ChartOperateType.None;
                    startClickPoint = e.Location;
                    return;
                }

                if (opType == ChartOperateType.Rotate)
                {
                    // Rotation passes the bottom-left corner of originChartRect, the current
                    // pointer and the shape's center to DoRotate.
                    PointF leftCenter = new PointF(sheetMeta.originChartRect.Left, sheetMeta.originChartRect.Bottom);
                    PointF centerPoint = sheetMeta.centerPoint;
                    sheetMeta.DoRotate(leftCenter, e.Location, centerPoint);
                }
                else if (opType == ChartOperateType.XScale)
                {
                    // Scaling gives the method the current position of the dragged edge or corner
                    // handle and the pointer, so the change follows that handle rather than the
                    // drag start.
                    ChartButtonPoint myrb = sheetMeta.GetCbpValue(ChartButtonPointType.MidAndRight);
                    sheetMeta.DoXscale(myrb.pointVal, e.Location);

                }
                else if (opType == ChartOperateType.YScale)
                {
                    ChartButtonPoint myrb = sheetMeta.GetCbpValue(ChartButtonPointType.MidAndBottom);
                    sheetMeta.DoYscale(myrb.pointVal, e.Location);

                }
                else if (opType == ChartOperateType.XYScale)
                {
                    ChartButtonPoint xyp = sheetMeta.GetCbpValue(ChartButtonPointType.RightAndBottom);
                    sheetMeta.DoXYscale(xyp.pointVal, e.Location);

                }
                else if (opType == ChartOperateType.FixedPointOp)
                {
                    // Fixed-point and shift moves are incremental, so the anchor advances after
                    // each step to avoid applying the same delta twice.
                    sheetMeta.DoFixedPointTransform(startClickPoint, e.Location);
                    startClickPoint = e.Location;
                }
                else if (this.Cursor == Cursors.SizeAll)
                {
                    sheetMeta.DoShiftTransformTo(startClickPoint, e.Location);
                    startClickPoint = e.Location;
                }

                // Repaints after every drag step, including steps where no transform matched.
                this.Invalidate();
            }
        }

        private void ChartDrawBoard_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button ends a drag; other buttons leave the drag state as it is.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isClickAndMove = false;
                opType = ChartOperateType.None;
                startClickPoint = e.Location; ;

                ChartMeta sheetMeta = CurEditMeta;
                if (sheetMeta == null) return;
                sheetMeta.isShowAngle = false;


                this.Invalidate();
            }
        }


        #endregion

        #region 具体控件操作函数

        /// <summary>
        /// The new shape becomes the only edited one: it is flagged before the others are cleared,
        /// which is safe because it is not yet in the list.
        /// </summary>
        private void AddNewMeta(ChartMeta meta)
        {
            //闭环操作
            meta.isEdit = true;
            metaList.ForEach(p => p.isEdit = false);

            // Lines and dashed lines keep their own size; other shapes are fitted to a square one
            // third of the control height, e.g. 383 * 0.33 = 126.39 for the designer height.
            if (meta.mChatStyle != ChartStyle.Line && meta.mChatStyle != ChartStyle.Dashed)//如果不是直线
            {
                meta.SetToTargetSize(new SizeF(this.Height * 0.33f, this.Height * 0.33f));
            }

            metaList.Add(meta);

            // The hint toast is considered only on the first add; the static check decides whether
            // it is still due, and if so the toast is rebuilt and shown.
            if (IsFirstAddMeta)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ChartSend))
                {
                    CreateQuickToastShow();
                    toastSend.StartShow(toastSend.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ChartSend, 2);
                }
                else
                {
                    toastSend.Visible = false;
                }
            }
            IsFirstAddMeta = false;
        }

        /// <summary>
        /// If the removed shape was being edited, editing passes to the last remaining shape; an
        /// empty list ends the whole session through LeaveEdit.
        /// </summary>
        private void RemoveMeta(ChartMeta meta)
        {
            metaList.Remove(meta);
            if (meta.isEdit)
            {
                if (metaList.Count > 0)
                {
                    metaList[metaList.Count - 1].isEdit = true;
                }
            }
            if (metaList.Count == 0)
            {
                LeaveEdit();
            }
        }

        #endregion

        #region 快捷图形选择片子
        private void btnLine_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击直线...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphPnt.ToString());
            // Lines always start at the control center, e.g. (363, 191) for 726x383, since integer
            // division drops the half pixel; other buttons use GetNextMetaCenter.
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Line, new PointF(this.Width / 2, this.Height / 2));
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnRect_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击矩形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphRct.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Rect, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }
        private void btnDYTX_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击梯形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphTPE.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.DYTX, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnDashed_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击虚线...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphfPnt.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Dashed, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnRegularTriangle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击等边三角形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphLTN.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.RegularTriangle, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnRaTriangle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击直角三角形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphSANJIAO.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.RaTriangle, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }


        private void btnParallelogram_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击平行四边形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphPARA.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Parallelogram, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }
        private void btnDiamond_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击棱形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphRHOMBUS.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Diamond, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();

        }

        private void btnZJTX_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击直角梯形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphLTPE.ToString());
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.ZJTX, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnRound_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击圆形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphCircle.ToString());
            ChartMeta meta = new CircleChartMeta(GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnSemiCircle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击半圆...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphSEMICIRCLE.ToString());
            ChartMeta meta = new SemicircleChartMeta(GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnCoodinate_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击坐标轴...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.QuickGraphCoordinate.ToString());
            ChartMeta meta = new CoordinateChartMeta(GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }
        #endregion

        #region 其他事件操作
        //得到下一个对象应该放置的位置
        private PointF GetNextMetaCenter()
        {
            // The first shape goes to the control center; later ones go 50 pixels below, else 50
            // above, the outer area of the last shape, and fall back to the center.
            if (metaList.Count == 0)
            {
                return new PointF(this.Width / 2, this.Height / 2);
            }
            else
            {
                RectangleF rangeRect = metaList[metaList.Count - 1].GetOutSizeRectArea();
                // For a last shape with outer area Left 100, Width 80, Top 50, Bottom 150 this
                // gives (140, 200) below and (140, 0) above; the first one inside ClientRectangle
                // is used.
                Point downCenter = new Point((int)(rangeRect.Left + rangeRect.Width / 2), (int)(rangeRect.Bottom + 50));
                Point upCenter = new Point((int)(rangeRect.Left + rangeRect.Width / 2), (int)(rangeRect.Top - 50));
                if (ClientRectangle.Contains(downCenter))
                {
                    return downCenter;
                }
                else if (ClientRectangle.Contains(upCenter))
                {
                    return upCenter;
                }
                else
                {
                    return new PointF(this.Width / 2, this.Height / 2);
                }
            }
        }

        private void ChartDrawBoard_VisibleChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Replaces the current toast with a fresh one, removing and disposing the old instance so
        /// only one stays in Controls.
        /// </summary>
        private void CreateQuickToastShow()
        {
            if (toastSend != null)
            {
                if (toastSend.Parent != null)
                {
                    toastSend.Parent.Controls.Remove(toastSend);
                }
                toastSend.Dispose();
                toastSend = null;
            }
            toastSend = new ToastShowImgInfoControl(YxFudao_PC.Properties.Resources.connectclass_tost_fs, 2, new Size(195, 60));
            this.toastSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toastSend.BackColor = System.Drawing.Color.Transparent;
            // Right-aligns the toast under the send button with a 5-pixel gap; with cbt_ok at its
            // designer bounds (Right 703, Bottom 43) and a 195-wide toast this gives (508, 48).
            this.toastSend.Location = new System.Drawing.Point(cbt_ok.Right - toastSend.Width, this.cbt_ok.Bottom + 5);
            this.toastSend.ShowImg = YxFudao_PC.Properties.Resources.connectclass_tost_fs;
            this.toastSend.TabIndex = 43;
            // Added hidden; AddNewMeta shows it through StartShow.
            this.toastSend.Visible = false;
            this.Controls.Add(this.toastSend);
        }
        #endregion


    }
}
