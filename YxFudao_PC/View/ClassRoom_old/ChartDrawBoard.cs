/*
 * Hosts an overlay where shapes are added from a toolbar, then picked, moved, rotated, scaled and
 * deleted with the mouse over a background image. On send, the shapes are committed into an image,
 * cropped to their bounds and passed out as an InsertImageMeta. metaList is the shared state: its
 * order drives painting, hit-testing and where the next shape is placed, and the single entry
 * flagged isEdit receives mouse operations. The hover cursor set in MouseMove decides whether
 * MouseDown starts a drag or changes the selection, and opType, isClickAndMove and startClickPoint
 * carry a drag across MouseMove events until MouseUp. Callers set the background with ResetBckImg
 * and the drawing target with ResetCutImg before sending; send raises ChartFinishedCallBack and
 * then calls LeaveEdit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using Ionic.Zlib;

using WhiteBoardDll_old;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// The board's own Paint draws the shapes above BackgroundImage. The designer lays that image
    /// out with ImageLayout.None, so image pixels line up with board coordinates from the top-left,
    /// which the crop in send relies on.
    /// </summary>
    public class ChartDrawBoard : UserControl
    {
        /// <summary>
        /// This is a public delegate field rather than an event, so assigning it replaces any
        /// earlier handler instead of adding another.
        /// </summary>
        public EventHandler LeaveEditStatusHandler;


        /// <summary>
        /// Receives the meta built at send, whose targetRect is already in whiteboard coordinates.
        /// </summary>
        public delegate void ChartFinishedHandle(InsertImageMeta meta);

        /// <summary>
        /// Raised only from the send button handler, once per click that reaches the end of it.
        /// </summary>
        public event ChartFinishedHandle ChartFinishedCallBack;
                
        /// <summary>
        /// InitializeComponent must run first because toastSend, which is hidden further down, is
        /// created there.
        /// </summary>
        public ChartDrawBoard()
        {
            InitializeComponent();
            // Double buffering with painting only in WM_PAINT keeps the shapes from flickering
            // while they are redrawn on every drag event.
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer |
            ControlStyles.OptimizedDoubleBuffer,
            true);

            // The list starts empty, so GetNextMetaCenter places the first shape at the board
            // centre.
            metaList = new List<ChartMeta>();

            // Each handle position maps to the icon DrawChart draws at that handle.
            opTypeImageDic = new Dictionary<ChartButtonPointType, Image>();
            opTypeImageDic.Add(ChartButtonPointType.RightAndBottom, YxFudao_PC.Properties.Resources.connectclass_icon_db);
            opTypeImageDic.Add(ChartButtonPointType.RightAndTop, YxFudao_PC.Properties.Resources.connectclass_icon_delete);
            opTypeImageDic.Add(ChartButtonPointType.LeftAndBottom, YxFudao_PC.Properties.Resources.connectclass_icon_xz);
            opTypeImageDic.Add(ChartButtonPointType.MidAndBottom, YxFudao_PC.Properties.Resources.connectclass_icon_zx);
            // Dictionary.Add throws on a repeated key, so each handle type can be registered only
            // once.
            opTypeImageDic.Add(ChartButtonPointType.MidAndRight, YxFudao_PC.Properties.Resources.connectclass_icon_hx);

            // The toast stays hidden until AddNewMeta decides the send tip is due.
            toastSend.Visible = false;
            // This starts true so that the first shape added checks whether the send tip should be
            // shown.
            IsFirstAddMeta = true;
        }

        /// <summary>
        /// Painting, hit-testing, send and placement of new shapes all read this list. ResetBckImg
        /// with clearall replaces it with a new list rather than clearing it.
        /// </summary>
        List<ChartMeta> metaList;
        /// <summary>
        /// Only the constructor fills this map; every DrawChart call receives it to draw the handle
        /// icons.
        /// </summary>
        Dictionary<ChartButtonPointType, Image> opTypeImageDic;
        /// <summary>
        /// The board takes ownership of imgmeta and disposes the previous meta and background
        /// first. imgmeta must not be null. Its targetRect location becomes the offset used when
        /// sending.
        /// </summary>
        public void ResetBckImg(InsertImageMeta imgmeta,bool clearall=false)
        {
            // The board owns the previous meta, so it is disposed before the reference is
            // overwritten.
            if (curImageMeta != null)
            {
                curImageMeta.Dispose();
            }

            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            

            curImageMeta = imgmeta;
            // Only the location of targetRect is kept; the board reads nothing else from it.
            curOffset = curImageMeta.targetRect.Location;
            // The meta's own image is shown, and LeaveEdit later disposes whatever BackgroundImage
            // holds, so the meta and the board share one bitmap.
            this.BackgroundImage = imgmeta.srcImg;

            //是否清空记录
            if (clearall)
            {
                // A fresh list drops every shape, and resetting IsFirstAddMeta lets the next add
                // check the send tip again. Without clearall, the existing shapes stay on top of
                // the new background.
                metaList = new List<ChartMeta>();
                IsFirstAddMeta = true;

            }
        }

        /// <summary>
        /// Owned by the board; the next ResetBckImg call disposes it.
        /// </summary>
        InsertImageMeta curImageMeta;
        /// <summary>
        /// This is the image that send draws the shapes into and crops from. It is owned like
        /// curImageMeta and disposed by the next ResetCutImg call.
        /// </summary>
        InsertImageMeta curCutImageMeta;

        /// <summary>
        /// Callers must pass a non-null meta. Its image becomes the target that shapes are
        /// committed to on send, separate from the displayed background.
        /// </summary>
        public void ResetCutImg(InsertImageMeta imgmeta)
        {
            if (curCutImageMeta != null)
            {
                curCutImageMeta.Dispose();
            }

            if (imgmeta != null)
            {
                curCutImageMeta = imgmeta;
            }

            // Every commit in send goes through this Graphics until it is replaced. AntiAlias
            // applies only to the committed drawing, not to on-screen painting.
            drawGraphics = Graphics.FromImage(imgmeta.srcImg);
            drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
        }
        
        /// <summary>
        /// This is the programmatic counterpart of the toolbar buttons. Coodinate, SemiCircle and
        /// Round get their own meta types, and every other style goes to MultiSidesChartMeta. A
        /// Line added here is placed by GetNextMetaCenter, unlike btnLine, which always centres it.
        /// </summary>
        public void AddMetaAccordingToChartStyle(ChartStyle cs, Color chartcolor)
        {
            ChartMeta meta = null;
            switch (cs)
            {
                case ChartStyle.Coodinate:
                    meta = new CoordinateChartMeta(GetNextMetaCenter());
                    break;
                case ChartStyle.SemiCircle:
                    meta = new SemicircleChartMeta(GetNextMetaCenter());
                    break;
                case ChartStyle.Round:
                    meta = new CircleChartMeta(GetNextMetaCenter());
                    break;
                default:
                    meta = new MultiSidesChartMeta(cs, GetNextMetaCenter());
                    break;
            }
            if (meta != null)
            {
                // The style is set before AddNewMeta because AddNewMeta reads it to decide whether
                // to resize the shape.
                meta.mChatStyle = cs;
                AddNewMeta(meta);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Asks for confirmation and then leaves edit mode; the shapes are neither committed nor
        /// sent.
        /// </summary>
        private void cbt_cancel_Click(object sender, EventArgs e)
        {
            // A null sender returns at once, so calling any of these handlers with null does
            // nothing.
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击退出...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_QuickExit.ToString());

            // ShowDialog blocks until the dialog closes, so LeaveEdit runs only after the user has
            // answered.
            FrmAlert frmAlert = new FrmAlert(AlertType.YesOrNo, "提示", "退出发送图形?", "退出", "取消");
            // Only a confirmed dialog leaves editing; any other result keeps the shapes.
            if (frmAlert.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
                LeaveEdit();
        }

        /// <summary>
        /// Commits all shapes, crops the result to their bounds, builds an InsertImageMeta and
        /// hands it to ChartFinishedCallBack.
        /// </summary>
        private void cbt_ok_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击发送...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_QuickOk.ToString());

            // srcImg is assigned and used only when there is no background.
            Image srcImg;
            if (this.BackgroundImage == null)
            {
                // With no background, a white bitmap the size of the board becomes both the
                // background and the drawing target. Its offset is zero, so the crop maps straight
                // onto the board.
                srcImg = new Bitmap(this.Width, this.Height);

                drawGraphics = Graphics.FromImage(srcImg);
                drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                drawGraphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, this.Width, this.Height));
                this.BackgroundImage = srcImg;
                curOffset = new Point(0, 0);
            }

            // Gathers every point of every shape so that the crop covers all of them.
            List<PointF> ptlist = new List<PointF>();
            // Shapes are committed onto drawGraphics, which targets the cut image set by
            // ResetCutImg, or the white bitmap made above. isEdit is cleared first so each shape
            // is drawn in its non-edit state.
            foreach (ChartMeta cm in metaList)
            {
                cm.isEdit = false;
                cm.DrawChart(drawGraphics, opTypeImageDic);
                ptlist.AddRange(cm.GetPoints(null));
            }

            // The crop is the bounding box of every shape's points, clamped next to the background
            // image's bounds so the capture stays inside the bitmap.
            RectangleF rect = YxFudao_PC.UtilityHelper.PointAndRectHelper.getPointsRect(ptlist);
            // Rectangle.Round rounds each component on its own; (10.4, 20.6, 99.7, 50.2) becomes
            // (10, 21, 100, 50).
            Rectangle rt = Rectangle.Round(rect);

            YxFudao_PC.UtilityHelper.ImageHelper.setRectInsideImage(ref rt, this.BackgroundImage);

            Bitmap bm;
            // The cut image set by ResetCutImg is the one the shapes were drawn into. When no cut
            // image is set, the background is cropped and an error is logged. This also happens in
            // the no-background case, where the shapes were drawn onto that white background.
            if (curCutImageMeta!=null && curCutImageMeta.srcImg!= null)
            {
                bm = YxFudao_PC.UtilityHelper.ImageHelper.CaptureImage(curCutImageMeta.srcImg, rt);
            }
            else
            {
                bm = YxFudao_PC.UtilityHelper.ImageHelper.CaptureImage(this.BackgroundImage, rt);
                YxLogger.Error("【ERROR】:快捷图形发送异常");
            }

            // Apart from the image and targetRect, every field here is the same for each chart
            // send: default position, Up orientation, zero scale and a single image.
            InsertImageMeta meta = new InsertImageMeta();
            meta.srcImg = bm;
            meta.positionType = InsertImagePositionType.Default;
            meta.pointyType = PointYType.Up;
            meta.scaleX = 0f;
            meta.scaleY = 0f;
            meta.imgType = InsertImageType.SingleImg;
            // The crop rectangle is in board coordinates; adding curOffset maps it back to the
            // whiteboard. With curOffset (100,40) and rt (20,30,200,150), the target is
            // (120,70,200,150).
            meta.targetRect = new Rectangle(curOffset.X + rt.X, curOffset.Y + rt.Y, rt.Width, rt.Height);
            meta.imgShowType = SyncImageShowType.Normal;

            if (ChartFinishedCallBack != null)
            {
                ChartFinishedCallBack(meta);

                // The bitmap is disposed as soon as the handler returns, so a handler that keeps
                // the image must copy it first. Without a subscriber nothing is sent and the board
                // stays in edit.
                bm.Dispose();

                LeaveEdit();
            }
        }

        /// <summary>
        /// Nothing happens unless LeaveEditStatusHandler is set. The handler runs before the
        /// background is disposed. Hiding only happens when a background exists.
        /// </summary>
        public void LeaveEdit()
        {
            if (LeaveEditStatusHandler != null)
            {
                // Both the sender and the arguments are null, so the handler cannot tell which
                // board raised it.
                LeaveEditStatusHandler(null, null);

                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                    // The shapes in metaList are kept and the board is only hidden. Showing it
                    // again would paint them again unless ResetBckImg is called with clearall.
                    this.Visible = false;
                }
            }
        }

        /// <summary>
        /// List order is paint order, so the last shape in metaList is drawn on top.
        /// </summary>
        private void ChartDrawBoard_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            foreach (ChartMeta cm in metaList)
            {
                cm.DrawChart(e.Graphics, opTypeImageDic);
            }
        }

        /// <summary>
        /// This holds the last mouse position seen during a drag; incremental moves measure from
        /// it.
        /// </summary>
        Point startClickPoint = new Point(0, 0);

        /// <summary>
        /// Chosen from the press position in MouseDown and read on every drag MouseMove. MouseUp,
        /// or leaving the client area, resets it to None.
        /// </summary>
        ChartOperateType opType = ChartOperateType.None;
        /// <summary>
        /// True from a left press with a non-default cursor until release or until the pointer
        /// leaves the board. MouseMove uses it to choose between hover feedback and dragging.
        /// </summary>
        bool isClickAndMove = false;

        /// <summary>
        /// A left press over the edited shape starts an operation. A right press, or any press
        /// while the cursor is Default, tries to change the selection instead.
        /// </summary>
        private void ChartDrawBoard_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press starts a drag only while hovering set a non-default cursor over the
            // edited shape. Other presses go to the else branch and may switch which shape is
            // edited.
            if (e.Button == MouseButtons.Left
                && this.Cursor != Cursors.Default)
            {
                isClickAndMove = true;
                // Seeds the reference point that fixed-point and body moves measure their first
                // step from.
                startClickPoint = e.Location;

                ChartMeta cm = CurEditMeta;

                if (cm == null) return;
                // A press on the body rather than a handle gives None, which MouseMove treats as a
                // move while the cursor is SizeAll.
                opType = cm.GetOpType(e.Location);

                // Pressing the delete handle removes the shape at once, with no drag.
                if (opType == ChartOperateType.Closed)
                {
                    RemoveMeta(cm);
                    this.Invalidate();

                    // The drag flag stays set until release. However, with opType Closed and the
                    // cursor no longer SizeAll, MouseMove changes no shape.
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                //改变编辑的图
                int curindex = -1;
                int newindex = -1;
                // The last hit index wins because Paint draws in list order, so later shapes lie
                // on top. The switch only happens when some shape is already being edited.
                for (int i = 0; i < metaList.Count; i++)
                {
                    if (metaList[i].isEdit)
                    {
                        curindex = i;
                    }
                    if (metaList[i].IsInChartArea(e.Location))
                    {
                        newindex = i;
                    }
                }
                // Example: with shapes 0 to 2, shape 1 edited and the press inside both 0 and 2,
                // newindex is 2, so editing moves from shape 1 to shape 2.
                if (curindex != newindex
                    && newindex >= 0 && curindex >= 0)
                {
                    metaList[curindex].isEdit = false;
                    metaList[newindex].isEdit = true;

                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Derived from the isEdit flags on each read rather than stored, so it cannot fall out of
        /// step with the list.
        /// </summary>
        ChartMeta CurEditMeta
        {
            get
            {
                // AddNewMeta and RemoveMeta keep at most one shape with isEdit set; this returns
                // the first one, or null when none is edited.
                if (metaList != null && metaList.Count > 0)
                {
                    // List.Find returns null when no entry matches.
                    return metaList.Find(p => p.isEdit == true);
                }
                return null;
            }
        }

        /// <summary>
        /// Works in two modes: hover feedback while no drag is active, and otherwise applying the
        /// operation chosen at MouseDown to the edited shape.
        /// </summary>
        private void ChartDrawBoard_MouseMove(object sender, MouseEventArgs e)
        {
            // With no edited shape, the cursor is left as it was.
            ChartMeta cm = CurEditMeta;

            if (cm == null) return;

            // The angle display is switched off on every move and on mouse-up.
            cm.isShowAngle = false;

            Point pt = new Point(e.X, e.Y);
            // The cursor set while hovering is the state MouseDown reads. Handle gives Hand, body
            // gives SizeAll, and empty space gives Default, which starts no drag.
            if (!isClickAndMove)
            {
                // Handles are tested before the body, so a handle that lies inside the shape area
                // shows Hand.
                if (cm.GetOpType(pt) != ChartOperateType.None)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                if (cm.IsInChartArea(pt))
                {
                    this.Cursor = Cursors.SizeAll;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Leaving the client area ends the drag as a mouse-up would, so a release outside
                // the board does not leave a drag active.
                if (!this.ClientRectangle.Contains(pt))
                {
                    isClickAndMove = false;
                    opType = ChartOperateType.None;
                    startClickPoint = e.Location;
                }
                else
                {

                    if (opType == ChartOperateType.Rotate)
                    {
                        // Rotation uses the bottom-left of originChartRect as the reference point
                        // and centerPoint as the pivot.
                        PointF originp = new PointF(cm.originChartRect.Left, cm.originChartRect.Bottom);
                        PointF center = cm.centerPoint;
                        cm.DoRotate(originp, e.Location, center);
                    }
                    else if (opType == ChartOperateType.XScale)
                    {
                        ChartButtonPoint cbp = cm.GetCbpValue(ChartButtonPointType.MidAndRight);
                        // XScale passes the mid-right handle's current position together with the
                        // mouse position. YScale and XYScale do the same with the mid-bottom and
                        // bottom-right handles.
                        cm.DoXscale(cbp.pointVal, e.Location);
                    }
                    else if (opType == ChartOperateType.YScale)
                    {
                        ChartButtonPoint cbp = cm.GetCbpValue(ChartButtonPointType.MidAndBottom);
                        cm.DoYscale(cbp.pointVal, e.Location);
                    }
                    else if (opType == ChartOperateType.XYScale)
                    {
                        ChartButtonPoint cbp = cm.GetCbpValue(ChartButtonPointType.RightAndBottom);
                        cm.DoXYscale(cbp.pointVal, e.Location);
                    }
                    else if (opType == ChartOperateType.FixedPointOp)
                    {
                        // Fixed-point and move operations are incremental. startClickPoint
                        // advances on every event, so each call gets only the movement since the
                        // last one. Rotate and the scales instead pass the handle's current
                        // position and the mouse.
                        cm.DoFixedPointTransform(startClickPoint, pt);
                        startClickPoint=  pt;
                    }
                    else if (this.Cursor == Cursors.SizeAll)
                    {
                        cm.DoShiftTransformTo(startClickPoint, pt);
                        startClickPoint = pt;
                    }

                    // Repaints after each drag step, including steps in which no branch changed
                    // the shape.
                    this.Invalidate();
                }
            }

        }

        private void ChartDrawBoard_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left release ends the drag, matching the left-only start in MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                isClickAndMove = false;
                opType = ChartOperateType.None;
                startClickPoint = e.Location;

                ChartMeta cm = CurEditMeta;

                if (cm == null) return;

                cm.isShowAngle = false;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Makes the new shape the only edited one, sizes it, and appends it on top. On the first
        /// add since construction or a clearing reset, it also decides whether to show the send
        /// tip.
        /// </summary>
        private void AddNewMeta(ChartMeta meta)
        {
            // isEdit is set before clearing the others; this only works because the new shape is
            // not in the list yet. Adding it first would clear its flag too.
            meta.isEdit = true;
            metaList.ForEach(p => { p.isEdit = false; });

            // Shapes other than axes and dashed lines start as a square of one third of the board
            // height, e.g. 383 * 0.33 = 126.39 px.
            if (meta.mChatStyle != ChartStyle.Coodinate && meta.mChatStyle != ChartStyle.Dashed)
            {
                meta.SetToTargetSize(new SizeF(this.Height * 0.33f, this.Height * 0.33f));
            }

            // Appending it last puts it on top for painting and hit-tests, and makes it the
            // reference shape for the next GetNextMetaCenter call.
            metaList.Add(meta);

            //提示图片
            if (IsFirstAddMeta)
            {
                //判断是否需要提示
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ChartSend))
                {
                    // A fresh toast replaces the current one and is then shown at its own computed
                    // location.
                    CreateQuickToastShow();
                    toastSend.StartShow(toastSend.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ChartSend, 2);
                }
                else
                {
                    // When the tip is not due, the current toast stays hidden.
                    toastSend.Visible = false;
                }
            }
            //非第一次添加
            IsFirstAddMeta = false;
        }

        /// <summary>
        /// Removing a shape can change which shape is edited and can end editing altogether.
        /// </summary>
        private void RemoveMeta(ChartMeta meta)
        {
            // If the removed shape was the edited one, the last remaining shape takes over
            // editing. Removing the last shape leaves edit mode.
            metaList.Remove(meta);

            if (meta.isEdit && metaList.Count > 0)
            {
                // Example: removing edited shape 1 from shapes 0 to 2 leaves two shapes, and the
                // former shape 2, now last, becomes the edited one.
                metaList[metaList.Count - 1].isEdit = true;
            }
            if (metaList.Count == 0)
            {
                LeaveEdit();
            }
        }

        private void btnLine_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击直线...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Line.ToString());

            // Lines are always placed at the board centre, not stacked. Integer division gives 363
            // for a width of 726.
            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Line, new PointF(this.Width / 2, this.Height / 2));
            AddNewMeta(meta);
            this.Invalidate();
        }

        /// <summary>
        /// Every shape button follows the same steps: log the click, record a click statistic,
        /// create the meta at the next stacked centre, make it the edited shape through AddNewMeta,
        /// and repaint.
        /// </summary>
        private void btnRect_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击矩形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Rect.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Rect, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnDYTX_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击梯形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_DYTX.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.DYTX, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        /// <summary>
        /// Dashed, like Coodinate, keeps the size its meta was built with, because AddNewMeta skips
        /// resizing for both.
        /// </summary>
        private void btnDashed_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击虚线...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Dashed.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Dashed, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnRegularTriangle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击等边三角形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_RegularTriangle.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.RegularTriangle, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnRaTriangle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击直角三角形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_RaTriangle.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.RaTriangle, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnParallelogram_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击平行四边形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Parallelogram.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Parallelogram, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnDiamond_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击棱形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Diamond.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.Diamond, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnZJTX_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击直角梯形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_ZJTX.ToString());

            ChartMeta meta = new MultiSidesChartMeta(ChartStyle.ZJTX, GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        /// <summary>
        /// Circles use their own meta type rather than MultiSidesChartMeta.
        /// </summary>
        private void btnRound_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击圆形...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Circle.ToString());

            ChartMeta meta = new CircleChartMeta(GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnSemiCircle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击半圆...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_SemiCircle.ToString());

            ChartMeta meta = new SemicircleChartMeta(GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        private void btnCoodinate_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:快捷图形，点击坐标轴...");
            StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Classroom_ChatDraw_Coodinate.ToString());

            ChartMeta meta = new CoordinateChartMeta(GetNextMetaCenter());
            AddNewMeta(meta);
            this.Invalidate();
        }

        /// <summary>
        /// Each new shape is stacked 50 px below the previous shape's outer rectangle, or else 50
        /// px above it, or else at the board centre. For example, the previous area
        /// (100,50,120,120) gives (160,220). Only the centre point is tested, so the shape itself
        /// may overhang the board.
        /// </summary>
        private PointF GetNextMetaCenter()
        {
            if (metaList.Count == 0)
            {
                // Width and Height use integer division, so an odd size rounds the centre down.
                return new PointF(this.Width / 2, this.Height / 2);
            }

            // Placement follows the last shape in the list, not the edited one.
            RectangleF preR = metaList[metaList.Count - 1].GetOutSizeRectArea();

            // Casting to int truncates, so a previous area of (100.7, 50, 120, 120) gives X = 160
            // and Y = 220.
            Point cp1 = new Point((int)(preR.Left + preR.Width / 2), (int)(preR.Bottom + 50));
            Point cp2 = new Point((int)(preR.Left + preR.Width / 2), (int)(preR.Top - 50));
            // Rectangle.Contains excludes the right and bottom edges, so a point with y equal to
            // Height falls through to the next option.
            if (this.ClientRectangle.Contains(cp1))
            {
                return cp1;
            }
            else if (this.ClientRectangle.Contains(cp2))
            {
                return cp2;
            }
            else
            {
                return new PointF(this.Width / 2, this.Height / 2);
            }
        }

        private void ChartDrawBoard_VisibleChanged(object sender, EventArgs e)
        {
        }



        #region 提示框

        /// <summary>
        ///  创建提示框
        /// </summary>
        private void CreateQuickToastShow()
        {
            // The existing toast is detached and disposed before a new one is made, so repeated
            // calls do not pile up controls.
            if (toastSend != null)
            {
                if (toastSend.Parent != null)
                {
                    toastSend.Parent.Controls.Remove(toastSend);
                }
                toastSend.Dispose();
                toastSend = null;
            }

            // The replacement reuses the designer toast's image, size, anchor and tab index, but
            // takes its location from cbt_ok instead.
            this.toastSend = new ToastShowImgInfoControl(Properties.Resources.connectclass_tost_fs, 2, new Size(195, 60));
            this.toastSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.toastSend.BackColor = Color.Transparent;
            // The toast is right-aligned under the send button, 5 px below it. With the button at
            // 636 and width 67 and toast width 195, X is 508. Y is 13 + 30 + 5 = 48.
            this.toastSend.Location = new Point(this.cbt_ok.Right - toastSend.Width, this.cbt_ok.Bottom + 5);
            this.toastSend.ShowImg = Properties.Resources.connectclass_tost_fs;
            this.toastSend.TabIndex = 43;
            this.toastSend.Visible = false;

            // Added as a child of the board, so the next CreateQuickToastShow call can detach it
            // through Parent.
            this.Controls.Add(this.toastSend);
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_ChartTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLine = new System.Windows.Forms.Button();
            this.btnDashed = new System.Windows.Forms.Button();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.btnRect = new System.Windows.Forms.Button();
            this.btnRound = new System.Windows.Forms.Button();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.btnCoodinate = new System.Windows.Forms.Button();
            this.btnSemiCircle = new System.Windows.Forms.Button();
            this.skinLine3 = new CCWin.SkinControl.SkinLine();
            this.btnRegularTriangle = new System.Windows.Forms.Button();
            this.btnRaTriangle = new System.Windows.Forms.Button();
            this.skinLine4 = new CCWin.SkinControl.SkinLine();
            this.btnParallelogram = new System.Windows.Forms.Button();
            this.btnDiamond = new System.Windows.Forms.Button();
            this.skinLine5 = new CCWin.SkinControl.SkinLine();
            this.btnDYTX = new System.Windows.Forms.Button();
            this.btnZJTX = new System.Windows.Forms.Button();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.cbt_ok = new CCWin.SkinControl.SkinButton();
            this.toastSend = new ToastShowImgInfoControl();
            this.flp_ChartTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_ChartTool
            // 
            this.flp_ChartTool.BackColor = System.Drawing.Color.White;
            this.flp_ChartTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flp_ChartTool.Controls.Add(this.btnLine);
            this.flp_ChartTool.Controls.Add(this.btnDashed);
            this.flp_ChartTool.Controls.Add(this.skinLine1);
            this.flp_ChartTool.Controls.Add(this.btnRect);
            this.flp_ChartTool.Controls.Add(this.btnRound);
            this.flp_ChartTool.Controls.Add(this.skinLine2);
            this.flp_ChartTool.Controls.Add(this.btnCoodinate);
            this.flp_ChartTool.Controls.Add(this.btnSemiCircle);
            this.flp_ChartTool.Controls.Add(this.skinLine3);
            this.flp_ChartTool.Controls.Add(this.btnRegularTriangle);
            this.flp_ChartTool.Controls.Add(this.btnRaTriangle);
            this.flp_ChartTool.Controls.Add(this.skinLine4);
            this.flp_ChartTool.Controls.Add(this.btnParallelogram);
            this.flp_ChartTool.Controls.Add(this.btnDiamond);
            this.flp_ChartTool.Controls.Add(this.skinLine5);
            this.flp_ChartTool.Controls.Add(this.btnDYTX);
            this.flp_ChartTool.Controls.Add(this.btnZJTX);
            this.flp_ChartTool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.flp_ChartTool.Location = new System.Drawing.Point(26, 104);
            this.flp_ChartTool.Name = "flp_ChartTool";
            this.flp_ChartTool.Size = new System.Drawing.Size(65, 195);
            this.flp_ChartTool.TabIndex = 0;
            this.flp_ChartTool.Visible = false;
            // 
            // btnLine
            // 
            this.btnLine.BackColor = System.Drawing.Color.White;
            this.btnLine.FlatAppearance.BorderSize = 0;
            this.btnLine.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLine.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_line;
            this.btnLine.Location = new System.Drawing.Point(3, 3);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(25, 19);
            this.btnLine.TabIndex = 10;
            this.btnLine.Tag = "black";
            this.btnLine.UseVisualStyleBackColor = false;
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnDashed
            // 
            this.btnDashed.FlatAppearance.BorderSize = 0;
            this.btnDashed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDashed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashed.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_xx;
            this.btnDashed.Location = new System.Drawing.Point(34, 3);
            this.btnDashed.Name = "btnDashed";
            this.btnDashed.Size = new System.Drawing.Size(25, 19);
            this.btnDashed.TabIndex = 12;
            this.btnDashed.Tag = "black";
            this.btnDashed.UseVisualStyleBackColor = true;
            this.btnDashed.Click += new System.EventHandler(this.btnDashed_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(3, 28);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(56, 2);
            this.skinLine1.TabIndex = 13;
            this.skinLine1.Text = "skinLine1";
            // 
            // btnRect
            // 
            this.btnRect.FlatAppearance.BorderSize = 0;
            this.btnRect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRect.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zfx;
            this.btnRect.Location = new System.Drawing.Point(3, 36);
            this.btnRect.Name = "btnRect";
            this.btnRect.Size = new System.Drawing.Size(25, 19);
            this.btnRect.TabIndex = 14;
            this.btnRect.Tag = "black";
            this.btnRect.UseVisualStyleBackColor = true;
            this.btnRect.Click += new System.EventHandler(this.btnRect_Click);
            // 
            // btnRound
            // 
            this.btnRound.FlatAppearance.BorderSize = 0;
            this.btnRound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRound.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_yx;
            this.btnRound.Location = new System.Drawing.Point(34, 36);
            this.btnRound.Name = "btnRound";
            this.btnRound.Size = new System.Drawing.Size(25, 19);
            this.btnRound.TabIndex = 15;
            this.btnRound.Tag = "black";
            this.btnRound.UseVisualStyleBackColor = true;
            this.btnRound.Click += new System.EventHandler(this.btnRound_Click);
            // 
            // skinLine2
            // 
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(3, 61);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(56, 2);
            this.skinLine2.TabIndex = 16;
            this.skinLine2.Text = "skinLine2";
            // 
            // btnCoodinate
            // 
            this.btnCoodinate.FlatAppearance.BorderSize = 0;
            this.btnCoodinate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCoodinate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoodinate.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zjzbx;
            this.btnCoodinate.Location = new System.Drawing.Point(3, 69);
            this.btnCoodinate.Name = "btnCoodinate";
            this.btnCoodinate.Size = new System.Drawing.Size(25, 19);
            this.btnCoodinate.TabIndex = 17;
            this.btnCoodinate.Tag = "black";
            this.btnCoodinate.UseVisualStyleBackColor = true;
            this.btnCoodinate.Click += new System.EventHandler(this.btnCoodinate_Click);
            // 
            // btnSemiCircle
            // 
            this.btnSemiCircle.FlatAppearance.BorderSize = 0;
            this.btnSemiCircle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSemiCircle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSemiCircle.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_by;
            this.btnSemiCircle.Location = new System.Drawing.Point(34, 69);
            this.btnSemiCircle.Name = "btnSemiCircle";
            this.btnSemiCircle.Size = new System.Drawing.Size(25, 19);
            this.btnSemiCircle.TabIndex = 18;
            this.btnSemiCircle.Tag = "black";
            this.btnSemiCircle.UseVisualStyleBackColor = true;
            this.btnSemiCircle.Click += new System.EventHandler(this.btnSemiCircle_Click);
            // 
            // skinLine3
            // 
            this.skinLine3.BackColor = System.Drawing.Color.Transparent;
            this.skinLine3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine3.LineHeight = 1;
            this.skinLine3.Location = new System.Drawing.Point(3, 94);
            this.skinLine3.Name = "skinLine3";
            this.skinLine3.Size = new System.Drawing.Size(56, 2);
            this.skinLine3.TabIndex = 19;
            this.skinLine3.Text = "skinLine3";
            // 
            // btnRegularTriangle
            // 
            this.btnRegularTriangle.FlatAppearance.BorderSize = 0;
            this.btnRegularTriangle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRegularTriangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegularTriangle.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_dbsj;
            this.btnRegularTriangle.Location = new System.Drawing.Point(3, 102);
            this.btnRegularTriangle.Name = "btnRegularTriangle";
            this.btnRegularTriangle.Size = new System.Drawing.Size(25, 19);
            this.btnRegularTriangle.TabIndex = 20;
            this.btnRegularTriangle.Tag = "black";
            this.btnRegularTriangle.UseVisualStyleBackColor = true;
            this.btnRegularTriangle.Click += new System.EventHandler(this.btnRegularTriangle_Click);
            // 
            // btnRaTriangle
            // 
            this.btnRaTriangle.FlatAppearance.BorderSize = 0;
            this.btnRaTriangle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRaTriangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRaTriangle.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zjsj;
            this.btnRaTriangle.Location = new System.Drawing.Point(34, 102);
            this.btnRaTriangle.Name = "btnRaTriangle";
            this.btnRaTriangle.Size = new System.Drawing.Size(25, 19);
            this.btnRaTriangle.TabIndex = 21;
            this.btnRaTriangle.Tag = "black";
            this.btnRaTriangle.UseVisualStyleBackColor = true;
            this.btnRaTriangle.Click += new System.EventHandler(this.btnRaTriangle_Click);
            // 
            // skinLine4
            // 
            this.skinLine4.BackColor = System.Drawing.Color.Transparent;
            this.skinLine4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine4.LineHeight = 1;
            this.skinLine4.Location = new System.Drawing.Point(3, 127);
            this.skinLine4.Name = "skinLine4";
            this.skinLine4.Size = new System.Drawing.Size(56, 2);
            this.skinLine4.TabIndex = 22;
            this.skinLine4.Text = "skinLine4";
            // 
            // btnParallelogram
            // 
            this.btnParallelogram.FlatAppearance.BorderSize = 0;
            this.btnParallelogram.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnParallelogram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParallelogram.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_px;
            this.btnParallelogram.Location = new System.Drawing.Point(3, 135);
            this.btnParallelogram.Name = "btnParallelogram";
            this.btnParallelogram.Size = new System.Drawing.Size(25, 19);
            this.btnParallelogram.TabIndex = 23;
            this.btnParallelogram.Tag = "black";
            this.btnParallelogram.UseVisualStyleBackColor = true;
            this.btnParallelogram.Click += new System.EventHandler(this.btnParallelogram_Click);
            // 
            // btnDiamond
            // 
            this.btnDiamond.FlatAppearance.BorderSize = 0;
            this.btnDiamond.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDiamond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiamond.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_lx;
            this.btnDiamond.Location = new System.Drawing.Point(34, 135);
            this.btnDiamond.Name = "btnDiamond";
            this.btnDiamond.Size = new System.Drawing.Size(25, 19);
            this.btnDiamond.TabIndex = 24;
            this.btnDiamond.Tag = "black";
            this.btnDiamond.UseVisualStyleBackColor = true;
            this.btnDiamond.Click += new System.EventHandler(this.btnDiamond_Click);
            // 
            // skinLine5
            // 
            this.skinLine5.BackColor = System.Drawing.Color.Transparent;
            this.skinLine5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine5.LineHeight = 1;
            this.skinLine5.Location = new System.Drawing.Point(3, 160);
            this.skinLine5.Name = "skinLine5";
            this.skinLine5.Size = new System.Drawing.Size(56, 2);
            this.skinLine5.TabIndex = 25;
            this.skinLine5.Text = "skinLine5";
            // 
            // btnDYTX
            // 
            this.btnDYTX.FlatAppearance.BorderSize = 0;
            this.btnDYTX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDYTX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDYTX.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_dbtx;
            this.btnDYTX.Location = new System.Drawing.Point(3, 168);
            this.btnDYTX.Name = "btnDYTX";
            this.btnDYTX.Size = new System.Drawing.Size(25, 19);
            this.btnDYTX.TabIndex = 26;
            this.btnDYTX.Tag = "black";
            this.btnDYTX.UseVisualStyleBackColor = true;
            this.btnDYTX.Click += new System.EventHandler(this.btnDYTX_Click);
            // 
            // btnZJTX
            // 
            this.btnZJTX.FlatAppearance.BorderSize = 0;
            this.btnZJTX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnZJTX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZJTX.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zjtx;
            this.btnZJTX.Location = new System.Drawing.Point(34, 168);
            this.btnZJTX.Name = "btnZJTX";
            this.btnZJTX.Size = new System.Drawing.Size(25, 19);
            this.btnZJTX.TabIndex = 27;
            this.btnZJTX.Tag = "black";
            this.btnZJTX.UseVisualStyleBackColor = true;
            this.btnZJTX.Click += new System.EventHandler(this.btnZJTX_Click);
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_cancel.BackColor = System.Drawing.Color.White;
            this.cbt_cancel.BaseColor = System.Drawing.Color.White;
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(546, 13);
            this.cbt_cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.Radius = 4;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(72, 30);
            this.cbt_cancel.TabIndex = 42;
            this.cbt_cancel.Text = "退出";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // cbt_ok
            // 
            this.cbt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_ok.BackColor = System.Drawing.Color.Transparent;
            this.cbt_ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_ok.DownBack = null;
            this.cbt_ok.FadeGlow = false;
            this.cbt_ok.ForeColor = System.Drawing.Color.White;
            this.cbt_ok.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_ok.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.IsDrawGlass = false;
            this.cbt_ok.Location = new System.Drawing.Point(636, 13);
            this.cbt_ok.MouseBack = null;
            this.cbt_ok.Name = "cbt_ok";
            this.cbt_ok.NormlBack = null;
            this.cbt_ok.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_ok.Size = new System.Drawing.Size(67, 30);
            this.cbt_ok.TabIndex = 41;
            this.cbt_ok.Text = "发送";
            this.cbt_ok.UseVisualStyleBackColor = false;
            this.cbt_ok.Click += new System.EventHandler(this.cbt_ok_Click);
            // 
            // toastSend
            // 
            this.toastSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toastSend.BackColor = System.Drawing.Color.Transparent;
            this.toastSend.Location = new System.Drawing.Point(508, 49);
            this.toastSend.Name = "toastSend";
            this.toastSend.ShowImg = global::YxFudao_PC.Properties.Resources.connectclass_tost_fs;
            this.toastSend.Size = new System.Drawing.Size(195, 60);
            this.toastSend.TabIndex = 43;
            this.toastSend.Visible = false;
            // 
            // ChartDrawBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.toastSend);
            this.Controls.Add(this.cbt_cancel);
            this.Controls.Add(this.cbt_ok);
            this.Controls.Add(this.flp_ChartTool);
            this.Name = "ChartDrawBoard";
            this.Size = new System.Drawing.Size(726, 383);
            this.VisibleChanged += new System.EventHandler(this.ChartDrawBoard_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChartDrawBoard_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChartDrawBoard_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartDrawBoard_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChartDrawBoard_MouseUp);
            this.flp_ChartTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flp_ChartTool;
        private System.Windows.Forms.Button btnLine;
        private System.Windows.Forms.Button btnDashed;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Button btnRect;
        private System.Windows.Forms.Button btnRound;
        private CCWin.SkinControl.SkinLine skinLine2;
        private System.Windows.Forms.Button btnCoodinate;
        private System.Windows.Forms.Button btnSemiCircle;
        private CCWin.SkinControl.SkinLine skinLine3;
        private System.Windows.Forms.Button btnRegularTriangle;
        private System.Windows.Forms.Button btnRaTriangle;
        private CCWin.SkinControl.SkinLine skinLine4;
        private System.Windows.Forms.Button btnParallelogram;
        private System.Windows.Forms.Button btnDiamond;
        private CCWin.SkinControl.SkinLine skinLine5;
        private System.Windows.Forms.Button btnDYTX;
        private System.Windows.Forms.Button btnZJTX;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private CCWin.SkinControl.SkinButton cbt_ok;
        /// <summary>
        /// CreateQuickToastShow can replace this at runtime, so code should read the field each
        /// time rather than keep an older instance.
        /// </summary>
        private ToastShowImgInfoControl toastSend;

        /// <summary>
        /// Set by ResetCutImg, or by send when there is no background; it is used only to commit
        /// shapes in send.
        /// </summary>
        Graphics drawGraphics = null;

        /// <summary>
        /// This is the board origin's position on the whiteboard. Send adds it to the crop
        /// rectangle.
        /// </summary>
        Point curOffset = new Point();

        
        #region 提示图片
        
        /// <summary>
        ///  是否第一次添加
        /// </summary>
        bool IsFirstAddMeta = false;

        #endregion
    }
}
