/*
 * Implements one page of a drawing board as a user control with two bitmaps inside a PictureBox: a
 * background layer (page label, background images) and a strokes layer on top of it. The mouse
 * handlers draw nothing themselves. They turn presses and drags into DrawMeta records, shift the
 * points by offsetPoint into whole-document coordinates, and raise events. DrawLine, DrawImage,
 * EraseTargetArea and CaptureTargetArea later take metas back, subtract the offset again, and
 * render, clear or crop on the matching layer. SetPageState moves both layers between live
 * Graphics objects, in-memory image streams and files. The DrawGraphic and BgDrawGraphic getters
 * rebuild a released layer from its stream or file the next time it is asked for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using sellaVio.Class.Drawing;
using sellaVio.UtilityHelper;
using System.Linq;
using PdfScanTool.Utility.core;
using System.IO;
using System.Drawing.Drawing2D;

namespace sellaVio.View.DrawBoard
{
    /// <summary>
    /// Each instance renders one page; the page's place in the whole document is kept in
    /// offsetPoint, and the shared drawing settings (current tool, pens, isDrawing, rectangle list)
    /// are read from the DrawBoard passed to the constructor.
    /// </summary>
    public class DrawPage : UserControl
    {
        /// <summary>
        /// 图形writeBitmap的锁
        /// </summary>
        public static object GraphicsLockObj = new object();

        /// <summary>
        /// 背景图形writeBitmap的锁
        /// </summary>
        public static object BgGraphicsLockObj = new object();

        //保存本页笔记的图片路径
        private string _localSavePath = "";

        /// <summary>
        /// 本地背景图保存地址
        /// </summary>
        private string _localBackgroundImgSavePath = "";

        /// <summary>
        /// 擦除区域顶点列表
        /// </summary>
        private List<PointF> eraserPointsList = new List<PointF>();

        #region 事件

        #region 聚合结点绘制事件

        /// <summary>
        /// 绘制橡皮擦区域
        /// </summary>
        /// <param name="rectmeta"></param>
        public delegate void DrawEraserAreaHandle(DrawMeta rectmeta);
        /// <summary>
        /// 绘制橡皮擦区域事件
        /// </summary>
        public event DrawEraserAreaHandle LocalDrawEraserAreaEvent;

        /// <summary>
        /// 画线事件处理句柄
        /// </summary>
        /// <param name="pointmeta"></param>
        public delegate void DrawLineHandle(DrawMeta pointmeta);
        /// <summary>
        /// 画线事件
        /// </summary>
        public event DrawLineHandle LocalDrawLineEvent;

        /// <summary>
        /// 绘制矩形
        /// </summary>
        /// <param name="pointmeta"></param>
        public delegate void DrawRectHandle(DrawMeta pointmeta, bool isfinished = false);
        /// <summary>
        /// 绘制矩形事件
        /// </summary>
        public event DrawRectHandle LocalDrawRectEvent;
        #endregion

        /// <summary>
        /// 鼠标左键单击处理
        /// </summary>
        /// <param name="lpt"></param>
        public delegate void LeftMouseClickHandle(Point lpt);
        /// <summary>
        /// Raised from picDrawBox_MouseClick with the click location in this page's own
        /// coordinates, with no offset added, and only while DrawBoardMainForm.bTxtFontSel is set.
        /// </summary>
        public event LeftMouseClickHandle leftMouseClickHandle;

        /// <summary>
        /// 右键被按下
        /// </summary>
        public delegate void RightMouseDownHandle();

        /// <summary>
        /// 右键按下事件
        /// </summary>
        public event RightMouseDownHandle rightMouseDownEvent;

        /// <summary>
        /// 点击右键的处理
        /// </summary>
        public delegate void RightMouseDownEraserFinishHandle();

        /// <summary>
        /// 右键按下擦完成事件
        /// </summary>
        public event RightMouseDownEraserFinishHandle rightMouseDownEraserFinishCallBack;
        #endregion

        #region 变量

        /// <summary>
        /// 记录鼠标右键按下的时间
        /// </summary>
        private DateTime mouseRightDownTime = DateTime.Now;

        /// <summary>
        /// 右键拖动的笔画是否已开始
        /// </summary>
        private bool rightStrokeStarted = false;

        /// <summary>
        /// 判断是单击还是移动的时间
        /// </summary>
        private double cliclToMoveSlash = 1;

        /// <summary>
        /// 上一个鼠标点的位置
        /// </summary>
        private Point lastPoint = new Point(0, 0);

        /// <summary>
        /// 当前笔记偏移量，用于坐标适应
        /// </summary>
        private Point offsetPoint = new Point(0, 0);

        /// <summary>
        /// 鼠标左键被按下时，鼠标的位置
        /// </summary>
        private Point lMouseDownPt = new Point(0, 0);

        /// <summary>
        /// Graphics over the bitmap in picDrawBox.Image (strokes and foreground images); null while
        /// the page is released by SetPageState, and recreated by the DrawGraphic getter.
        /// </summary>
        Graphics _drawGraphics;
        /// <summary>
        /// Graphics over the bitmap in picDrawBox.BackgroundImage; null while released, and
        /// recreated by the BgDrawGraphic getter.
        /// </summary>
        Graphics _bgDrawGraphic;

        /// <summary>
        /// 当前画线Id
        /// </summary>
        string drawLineMetaId = "";

        /// <summary>
        /// Encoded copy of the strokes layer that SetPageState(Memory) loads from _localSavePath;
        /// the DrawGraphic getter reads it before trying the file and disposes it once the bitmap
        /// is copied.
        /// </summary>
        MemoryStream _imgFileMs;
        /// <summary>
        /// Encoded copy of the background layer. Unlike _imgFileMs it stays referenced after
        /// BgDrawGraphic builds its image from it, because an image made by Image.FromStream needs
        /// its stream for as long as it lives.
        /// </summary>
        MemoryStream _bgImgFileMs;

        /// <summary>
        /// 当前画板的页码
        /// 对应DrawBClass对象的
        /// 
        /// DictDrawRecord
        /// DictWebPageSaveName
        /// </summary>
        int _curPageIndex;

        /// <summary>
        /// 签章书写的数据类型
        /// </summary>
        sellaVio.Class.Drawing.DataFrom pageIdentity;

        /// <summary>
        /// 当前页对应的MetaBll，用于获取全局绘制内容等
        /// </summary>
        DrawBoard CurDrawManangerBll;
        /// <summary>
        /// 开始绘制点
        /// </summary>
        Point _startPoint;
        /// <summary>
        /// 开始绘制文字时更改鼠标
        /// </summary>
        bool bfontSel = false;

        /// <summary>
        /// Designer container, released in Dispose; InitializeComponent adds nothing to it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The PictureBox that shows both layers and receives every mouse and paint event of the
        /// page; it fills the control.
        /// </summary>
        private PictureBox picDrawBox;
        #endregion

        #region 公开属性
        /// <summary>
        /// 当前画图偏移值
        /// 相对于最初的左上角原点
        /// </summary>
        public int OffsetY
        {
            // Only the vertical part of the page's offset is exposed, as the Y at which this page
            // starts in the whole-document coordinates.
            get 
            {
                return offsetPoint.Y;
            }
        }

        /// <summary>
        /// Returns the strokes-layer Graphics, creating it on first use after a release. An
        /// existing _drawGraphics is returned as is; otherwise a held memory stream is used first,
        /// then the file at _localSavePath. Null comes back when neither exists, for example for a
        /// Dock page made without images, and every caller checks for that.
        /// </summary>
        public Graphics DrawGraphic
        {
            get
            {
                // The lock is static and shared by all pages, so two threads can never build the
                // strokes layer of any page at the same moment.
                lock (GraphicsLockObj)
                {
                    if (_drawGraphics == null)
                    {
                        Image bitImg = null;
                        if (_imgFileMs != null)
                        {
                            // The decoded image is copied into a new Bitmap so that the stream can
                            // be disposed right away; drawing on an image still bound to a
                            // disposed stream would fail in GDI+.
                            using (Image srcImg = Image.FromStream(_imgFileMs))
                                bitImg = new Bitmap(srcImg);
                            _imgFileMs.Dispose();
                            _imgFileMs = null;
                        }
                        else if (File.Exists(_localSavePath))
                        {
                            // The file is read into memory first instead of opening the image
                            // straight from the path, so no open image holds a lock on the file
                            // that SetPageState overwrites later.
                            _imgFileMs = FileHelper.ReadTargetFileToStream(_localSavePath);
                            if (_imgFileMs != null)
                            {
                                using (Image srcImg = Image.FromStream(_imgFileMs))
                                    bitImg = new Bitmap(srcImg);
                                _imgFileMs.Dispose();
                                _imgFileMs = null;
                            }
                        }

                        if (bitImg != null)
                        {
                            _drawGraphics = Graphics.FromImage(bitImg);
                            _drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                            // The rebuilt bitmap becomes the visible foreground again; without
                            // this, strokes would be drawn into an image the PictureBox no longer
                            // shows.
                            picDrawBox.Image = bitImg;
                        }
                    }
                    return _drawGraphics;
                }
            }
        }

        /// <summary>
        /// Same lazy rebuild as DrawGraphic, but for the background layer, under its own static
        /// lock, and from _bgImgFileMs or _localBackgroundImgSavePath.
        /// </summary>
        public Graphics BgDrawGraphic
        {
            get
            {
                lock (BgGraphicsLockObj)
                {
                    if (_bgDrawGraphic == null)
                    {
                        Image bitImg = null;
                        if (_bgImgFileMs != null)
                        {
                            // No copy is made here, so _bgImgFileMs must stay open while this
                            // image is in use; SetPageState disposes the stream only after it has
                            // disposed the image.
                            bitImg = Image.FromStream(_bgImgFileMs);
                        }
                        else if (File.Exists(_localBackgroundImgSavePath))
                        {
                            _bgImgFileMs = FileHelper.ReadTargetFileToStream(_localBackgroundImgSavePath);
                            if (_bgImgFileMs != null)
                            {
                                bitImg = Image.FromStream(_bgImgFileMs);
                            }
                        }
                        if (bitImg != null)
                        {
                            // With the background bitmap in place, the PictureBox's own back
                            // colour is made transparent so that only the bitmap shows.
                            picDrawBox.BackColor = Color.Transparent;
                            _bgDrawGraphic = Graphics.FromImage(bitImg);
                            _bgDrawGraphic.SmoothingMode = SmoothingMode.AntiAlias;
                            picDrawBox.BackgroundImage = bitImg;
                            picDrawBox.Invalidate();
                        }
                    }

                    return _bgDrawGraphic;
                }
            }
        }

        /// <summary>
        /// 绘图板对应的页面索引
        /// </summary>
        public int PageIndex { get { return _curPageIndex; } }
        #endregion

        /// <summary>
        /// 构造函数
        /// 根据页面背景色和页面索引
        /// </summary>
        /// <param name="pageBackGroundColor"></param>
        /// <param name="pageindex"></param>
        public DrawPage(Color pageBackGroundColor, DrawBoard parentbll, int pageindex, Rectangle rect, sellaVio.Class.Drawing.DataFrom pageidentity, Image bckimg = null, Image bgsrcimg = null)
        {
            // The control styles are set before any bitmaps are created, so the first paint
            // already uses double buffering and user painting.
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); //禁止擦除背景
            this.SetStyle(ControlStyles.DoubleBuffer, true); ///双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();

            pageIdentity = pageidentity;
            _curPageIndex = pageindex;

            this.Width = rect.Width;
            this.Height = rect.Height;
            // Sizes of 0 or less, or above 10000, are replaced: a height of 0 becomes 600 and a
            // width of 12000 becomes 800, so the bitmaps below are never made empty or huge.
            if (this.Height <= 0 || this.Height > 10000) this.Height = 600;
            if (this.Width <= 0 || this.Width > 10000) this.Width = 800;
            // rect.X and rect.Y mark where this page lies in the whole-document space;
            // GernerateDrawMeta adds this offset and the drawing methods subtract it again.
            offsetPoint = new Point(rect.X, rect.Y);

            CurDrawManangerBll = parentbll;
            picDrawBox.BackColor = pageBackGroundColor;
            this.BackColor = pageBackGroundColor;

            // A Local page creates blank layers sized to the control; a Dock page uses the images
            // it is given.
            if (pageidentity == DataFrom.Local)
            {
                // The brush is stored on the shared DrawBoard and is used later by
                // CaptureTargetArea as the fill for LineAndImageWithLocalBg captures.
                parentbll.pageSoliBrush = new SolidBrush(pageBackGroundColor);
                Image bitImg = new Bitmap(this.Width, this.Height);
                _drawGraphics = Graphics.FromImage(bitImg);
                _drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                picDrawBox.Image = bitImg;

                //背景，比如页码等等
                Image bgImg = new Bitmap(this.Width, this.Height);
                _bgDrawGraphic = Graphics.FromImage(bgImg);

                using (Pen bgpen = new Pen(Color.LightGray, 1f))
                {
                    Brush sobrush = new SolidBrush(Color.LightGray);
                    Font sofont = new System.Drawing.Font("宋体", 10, System.Drawing.FontStyle.Bold);
                    string txt = string.Format("-{0}-", _curPageIndex);
                    // The label is measured with the strokes Graphics; both layers have the same
                    // size, so the size fits the background layer too.
                    SizeF szf = _drawGraphics.MeasureString(txt, sofont);
                    _bgDrawGraphic.DrawLine(bgpen, new Point(0, Height - 1), new Point(Width, this.Height - 1));
                    _bgDrawGraphic.DrawString(txt, sofont, sobrush, new Point((int)(this.Width - szf.Width), (int)(Height - szf.Height)));
                    sobrush.Dispose();
                    sofont.Dispose();
                }

                this.picDrawBox.BackgroundImage = bgImg;

                // Save paths are built from the page index, so a page of the same index always
                // writes to the same two files under DrawPageImageSaveRootPath.
                _localSavePath = Path.Combine(parentbll.DrawPageImageSaveRootPath, "board_" + pageindex + ".png");
                _localBackgroundImgSavePath = Path.Combine(parentbll.DrawPageImageSaveRootPath, "board_BG_" + pageindex + ".png");
            }
            else if (pageidentity == DataFrom.Dock)
            {
                if (bckimg != null)
                {
                    // The Graphics draws straight onto the caller's bckimg object, so later
                    // strokes change that same image.
                    _drawGraphics = Graphics.FromImage(bckimg);
                    _drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    picDrawBox.Image = bckimg;
                    // When bgsrcimg is null, the background layer is left unset, and
                    // CaptureTargetArea and EraseTargetArea return early for this page.
                    if (bgsrcimg != null)
                    {
                        picDrawBox.BackgroundImage = bgsrcimg;
                        _bgDrawGraphic = Graphics.FromImage(bgsrcimg);
                        _bgDrawGraphic.SmoothingMode = SmoothingMode.AntiAlias;
                    }
                    // Each Dock page gets two new random file names, so one Dock page never writes
                    // over another's files. When bckimg is null both paths stay empty and nothing
                    // can be loaded for the page.
                    _localSavePath = Path.Combine(parentbll.DrawPageImageSaveRootPath, "Dock_" + Guid.NewGuid().ToString() + ".png");
                    _localBackgroundImgSavePath = Path.Combine(parentbll.DrawPageImageSaveRootPath, "Dock_" + Guid.NewGuid().ToString() + ".png");
                }
            }
        }

        /// <summary>
        /// Moves the page between three states. File saves both layers to disk and frees all
        /// memory. Memory saves them and keeps an encoded copy in memory. Image makes the layers
        /// drawable again through the lazy getters. Any exception is only printed, so a failure
        /// part-way can leave one layer released and the other still live.
        /// </summary>
        public void SetPageState(ImgPageKeepState targetState)
        {
            try
            {
                switch (targetState)
                {
                    case ImgPageKeepState.File:
                        //1.存储背景图片信息
                        //1.1
                        if (_bgDrawGraphic != null)
                        {
                            // Each Graphics is disposed before the image under it, because a
                            // Graphics must not outlive its image.
                            _bgDrawGraphic.Dispose();
                            _bgDrawGraphic = null;
                        }
                        //1.2
                        if (picDrawBox.BackgroundImage != null)
                        {
                            // The image is written out before it is disposed; SafetySaveImg gets
                            // true for its last argument in every call here.
                            FileHelper.SafetySaveImg(picDrawBox.BackgroundImage, _localBackgroundImgSavePath, true);
                            picDrawBox.BackgroundImage.Dispose();
                            picDrawBox.BackgroundImage = null;
                        }
                        //1.3
                        if (_bgImgFileMs != null)
                        {
                            // Any stream left from an earlier Memory state is dropped, so the next
                            // getter call reads the file just written rather than old content.
                            _bgImgFileMs.Dispose();
                            _bgImgFileMs = null;
                        }

                        //2.存储当前图片及签章
                        //2.1
                        if (_drawGraphics != null)
                        {
                            _drawGraphics.Dispose();
                            _drawGraphics = null;
                        }
                        //2.2
                        if (picDrawBox.Image != null)
                        {
                            FileHelper.SafetySaveImg(picDrawBox.Image, _localSavePath, true);
                            picDrawBox.Image.Dispose();
                            picDrawBox.Image = null;
                        }
                        //2.3
                        if (_imgFileMs != null)
                        {
                            _imgFileMs.Dispose();
                            _imgFileMs = null;
                        }
                        break;
                    case ImgPageKeepState.Memory:
                        if (_bgDrawGraphic != null)
                        {
                            _bgDrawGraphic.Dispose();
                            _bgDrawGraphic = null;
                        }

                        if (picDrawBox.BackgroundImage != null)
                        {
                            FileHelper.SafetySaveImg(picDrawBox.BackgroundImage, _localBackgroundImgSavePath, true);
                            picDrawBox.BackgroundImage.Dispose();
                            picDrawBox.BackgroundImage = null;
                        }

                        // The file just saved is read back into memory, so the getters can rebuild
                        // this layer without touching the disk. If the read gives null, the getter
                        // falls back to the file.
                        _bgImgFileMs = FileHelper.ReadTargetFileToStream(_localBackgroundImgSavePath);

                        if (_drawGraphics != null)
                        {
                            _drawGraphics.Dispose();
                            _drawGraphics = null;
                        }
                        if (picDrawBox.Image != null)
                        {
                            FileHelper.SafetySaveImg(picDrawBox.Image, _localSavePath, true);
                            picDrawBox.Image.Dispose();
                            picDrawBox.Image = null;
                        }
                        _imgFileMs = FileHelper.ReadTargetFileToStream(_localSavePath);
                        break;
                    case ImgPageKeepState.Image:
                        // A background image still in place is taken to mean the layers were never
                        // released, and the call does nothing.
                        if (picDrawBox.BackgroundImage != null) return;
                        // Reading the properties does the work: each getter rebuilds its layer
                        // from the stream or file when its Graphics is null.
                        _bgDrawGraphic = this.BgDrawGraphic;
                        _drawGraphics = this.DrawGraphic;
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #region 画线操作

        /// <summary>
        /// 根据图形元数据图片线条数据
        /// </summary>
        public void DrawLine(DrawMeta linemeta)
        {
            // Calls from other threads are passed to the UI thread with Invoke, which waits for
            // the drawing to finish before returning.
            if (this.InvokeRequired)
            {
                var method = new MethodInvoker(() => { this.DrawLine(linemeta); });
                this.Invoke(method);
                return;
            }

            if (linemeta == null) return;
            if (DrawGraphic == null) return;
            // The eraser uses SourceCopy, so the pen's pixels, alpha included, replace what is
            // under them; SourceOver would blend them and leave old strokes showing through
            // transparent paint.
            if (linemeta.drawType == DrawOpType.Eraser)
            {
                DrawGraphic.CompositingMode = CompositingMode.SourceCopy;
                DrawGraphic.CompositingQuality = CompositingQuality.HighQuality;
            }
            else
            {
                DrawGraphic.CompositingMode = CompositingMode.SourceOver;
                DrawGraphic.CompositingQuality = CompositingQuality.Default;
            }

            try
            {
                //兼容历史数据
                if (linemeta.pointLsit == null || linemeta.pointLsit.Count == 0)
                {
                    if (linemeta.pointyType == PointYType.AllPage)
                    {
                        linemeta.startPoint = PointAndRectHelper.GetPointMinusOffset(linemeta.startPoint, offsetPoint);
                        linemeta.endPoint = PointAndRectHelper.GetPointMinusOffset(linemeta.endPoint, offsetPoint);
                    }

                    // Coordinates are dropped when they reach 100 times the page size. For an 800
                    // by 600 page, an X of 80000 or a Y of 60000 or more stops the line from being
                    // drawn.
                    int num10w = 100;
                    if (linemeta.startPoint.X >= (Math.Abs(this.Width * num10w)) ||
                        linemeta.startPoint.Y >= (Math.Abs(this.Height * num10w)) ||
                        linemeta.endPoint.X >= (Math.Abs(this.Width * num10w)) ||
                        linemeta.endPoint.Y >= (Math.Abs(this.Height * num10w)))
                    {
                        return;
                    }
                    DrawGraphic.DrawLine(linemeta.drawPen, linemeta.startPoint, linemeta.endPoint);
                    Rectangle rct = Rectangle.Round(PointAndRectHelper.getPointsRect(linemeta.startPoint, linemeta.endPoint));
                    // Only the area around the line is repainted, grown by 10 pixels on every side
                    // so the pen's width and round caps are included. A rectangle at X 100 with
                    // width 20 becomes X 90 with width 40.
                    int offset = 10;
                    rct.X -= offset;
                    rct.Y -= offset;
                    rct.Width += 2 * offset;
                    rct.Height += 2 * offset;
                    picDrawBox.Invalidate(rct);
                }
                else
                {
                    List<PointF> plist = new List<PointF>();
                    // Only AllPage lists are converted into plist. Points with an X or a Y of
                    // exactly 0 are skipped before the offset is subtracted, so a list in any
                    // other coordinate type leaves plist empty.
                    if (linemeta.pointyType == PointYType.AllPage)
                    {
                        linemeta.pointLsit.ForEach(p => {
                            if (p.X == 0 || p.Y == 0) return;
                            PointF newpt = PointAndRectHelper.GetPointMinusOffset(p, offsetPoint);
                            plist.Add(newpt);
                        });
                    }
                    // A single point is drawn as a 1 by 1 ellipse so a click without a drag still
                    // leaves a dot; two points make one straight segment.
                    if (plist.Count == 1)
                    {
                        DrawGraphic.DrawEllipse(linemeta.drawPen, plist[0].X, plist[0].Y, 1, 1);
                    }
                    else if (plist.Count == 2)
                    {
                        DrawGraphic.DrawLine(linemeta.drawPen, plist[0], plist[1]);
                    }
                    else
                    {
                        // All three blend colours are the pen's own colour, so the gradient brush
                        // paints one solid colour. The pen made from it always has width 2, with
                        // round joins and end caps, whatever width linemeta.drawPen has.
                        LinearGradientBrush LGBrush = new LinearGradientBrush(this.ClientRectangle, Color.Empty, Color.Empty, 30f);
                        ColorBlend cb = new ColorBlend();
                        cb.Colors = new Color[] { linemeta.drawPen.Color, linemeta.drawPen.Color, linemeta.drawPen.Color };
                        cb.Positions = new float[] { 0f, 0.5f, 1f };
                        LGBrush.InterpolationColors = cb;
                        Pen pen = new Pen(LGBrush, 2) { LineJoin = LineJoin.Round, EndCap = LineCap.Round, MiterLimit = 10 };

                        if (linemeta.dataSrc == DataFrom.Remote)
                        {
                            pen.Width = 2;
                        }

                        // Eraser strokes keep the meta's own pen and width, so under SourceCopy
                        // they clear a band as wide as that pen.
                        if (linemeta.drawType == DrawOpType.Eraser)
                        {
                            DrawGraphic.DrawLines(linemeta.drawPen, plist.ToArray());
                        }
                        else
                        {
                            DrawGraphic.DrawLines(pen, plist.ToArray());
                        }
                    }

                    // The repainted area is the bounding box of the drawn points, grown by 10
                    // pixels on each side just like the older single-segment path above.
                    BoundAreaF bArea = new BoundAreaF();
                    for (int i = 0; i < plist.Count(); i++)
                    {
                        bArea.compareWithPoint(plist[i]);
                    }

                    Rectangle lineRect = bArea.GetBoundRectangle();
                    int offsetnum = 10;
                    lineRect.X -= offsetnum;
                    lineRect.Y -= offsetnum;
                    lineRect.Width += 2 * offsetnum;
                    lineRect.Height += 2 * offsetnum;

                    picDrawBox.Invalidate(lineRect);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("画线出错：" + err.Message);
            }
        }

        /// <summary>
        /// 刷新当前页
        /// </summary>
        public void RefreshPic()
        {
            // Repaints the whole PictureBox, which also redraws the rectangle overlay in
            // picDrawBox_Paint.
            picDrawBox.Invalidate();
        }
        #endregion

        #region 图像操作

        /// <summary>
        /// Draws an inserted image onto one of the two layers. Background images go to the
        /// background layer; all others go to the strokes layer. The whole picture is then
        /// repainted.
        /// </summary>
        public void DrawImage(InsertImageMeta imgmeta)
        {
            if (this.InvokeRequired)
            {
                var method = new MethodInvoker(() => { this.DrawImage(imgmeta); });
                this.Invoke(method);
                return;
            }

            if (DrawGraphic == null) return;
            // Modes left by an eraser stroke are reset to normal blending, so the image is drawn
            // over the strokes instead of copied over them.
            DrawGraphic.CompositingMode = CompositingMode.SourceOver;
            DrawGraphic.CompositingQuality = CompositingQuality.Default;

            if (imgmeta == null || imgmeta.srcImg == null) return;

            if (imgmeta.pointyType == PointYType.AllPage && imgmeta.positionType == InsertImgPosition.AbsolutePosition)
            {
                // Absolute whole-document rectangles are moved into page coordinates. A page at
                // offset (0, 1200) draws a targetRect at Y 1250 at Y 50.
                imgmeta.targetRect.Offset(new Point(-offsetPoint.X, -offsetPoint.Y));
            }

            if (imgmeta.imgShowType == ImgShowType.Backgound)
            {
                if (BgDrawGraphic != null) BgDrawGraphic.DrawImage(imgmeta.srcImg, imgmeta.targetRect);
            }
            else
            {
                DrawGraphic.DrawImage(imgmeta.srcImg, imgmeta.targetRect);
            }

            picDrawBox.Invalidate();
        }
        #endregion

        /// <summary>
        /// 采取当前选中容器需要添加进的截图信息
        /// 根据截图级别CaptureCanvasLevel
        /// LineLevel是只截当前签章层,背景为空
        /// LineAndImageWithLocalBg是截取签章层和背景图片，背景为自定义的与聊天笔记同步更新的背景
        /// LineAndImageWithWhiteBg是截取签章层和背景图片，背景为统一的纯白色
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="canvaslevel"></param>
        public Image CaptureTargetArea(DrawMeta meta, CaptureCanvasLevel canvaslevel)
        {
            // Metas for other pages are ignored. An AllPage meta is changed to page coordinates
            // and marked OnePage, so a second call with the same meta does not subtract the offset
            // twice.
            if (meta.pageIndex != _curPageIndex) return null;
            if (meta.pointyType == PointYType.AllPage)
            {
                meta.startPoint = PointAndRectHelper.GetPointMinusOffset(meta.startPoint, offsetPoint);
                meta.endPoint = PointAndRectHelper.GetPointMinusOffset(meta.endPoint, offsetPoint);
                meta.pointyType = PointYType.OnePage;
            }

            if (picDrawBox.Image == null) return null;
            if (picDrawBox.BackgroundImage == null) return null;

            // Both layers are cropped with the same rectangle, so the two crops line up pixel for
            // pixel when they are combined.
            Rectangle destrect = Rectangle.Round(PointAndRectHelper.getPointsRect(meta.startPoint, meta.endPoint));

            Image result = null;
            Image bkimg = ImageHelper.CaptureImage(picDrawBox.BackgroundImage, destrect);
            Image fgimg = ImageHelper.CaptureImage(picDrawBox.Image, destrect);

            // ImageLevel returns the background crop itself, so the caller owns that image.
            if (canvaslevel == CaptureCanvasLevel.ImageLevel)
            {
                return bkimg;
            }

            switch (canvaslevel)
            {
                case CaptureCanvasLevel.ImageLevel:
                    result = new Bitmap(bkimg);
                    break;
                case CaptureCanvasLevel.LineLevel:
                    result = new Bitmap(fgimg);
                    break;
                case CaptureCanvasLevel.LineAndImageWithLocalBg:
                    // The crops are layered from the bottom up: the page colour stored by the
                    // constructor, then the background crop, then the strokes crop. This keeps the
                    // transparent parts of both layers from staying transparent in the result.
                    Image bmlocalbg = new Bitmap(bkimg.Width, bkimg.Height);
                    Graphics gplocalbg = Graphics.FromImage(bmlocalbg);
                    gplocalbg.FillRectangle(CurDrawManangerBll.pageSoliBrush, new Rectangle(0, 0, bmlocalbg.Width, bmlocalbg.Height));
                    gplocalbg.DrawImage(bkimg, 0, 0);
                    gplocalbg.DrawImage(fgimg, 0, 0);
                    result = bmlocalbg;
                    gplocalbg.Dispose();
                    break;
                case CaptureCanvasLevel.LineAndImageWithWhiteBg:
                    Image bmwhitebg = new Bitmap(bkimg.Width, bkimg.Height);
                    Graphics gpwhitebg = Graphics.FromImage(bmwhitebg);
                    // Same layering as above, except the bottom fill is always white, whatever the
                    // page colour is.
                    gpwhitebg.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, bmwhitebg.Width, bmwhitebg.Height));
                    gpwhitebg.DrawImage(bkimg, 0, 0);
                    gpwhitebg.DrawImage(fgimg, 0, 0);
                    result = bmwhitebg;
                    gpwhitebg.Dispose();
                    break;
            }

            // The two crops are disposed once the result has been built from them; every case
            // returns a new bitmap the caller must dispose.
            bkimg.Dispose();
            fgimg.Dispose();
            return result;
        }

        /// <summary>
        /// 执行橡皮擦
        /// </summary>
        public void EraseTargetArea(DrawMeta meta)
        {
            // Clears one rectangle on both layers. Coordinates are converted the same way as in
            // CaptureTargetArea, and the call does nothing unless both images exist.
            if (meta.pageIndex != _curPageIndex) return;
            if (meta.pointyType == PointYType.AllPage)
            {
                meta.startPoint = PointAndRectHelper.GetPointMinusOffset(meta.startPoint, offsetPoint);
                meta.endPoint = PointAndRectHelper.GetPointMinusOffset(meta.endPoint, offsetPoint);
                meta.pointyType = PointYType.OnePage;
            }

            if (picDrawBox.Image == null) return;
            if (picDrawBox.BackgroundImage == null) return;

            Rectangle destrect = Rectangle.Round(PointAndRectHelper.getPointsRect(meta.startPoint, meta.endPoint));

            //1.擦除背景层
            BgDrawGraphic.CompositingMode = CompositingMode.SourceCopy;
            BgDrawGraphic.CompositingQuality = CompositingQuality.HighQuality;
            BgDrawGraphic.FillRectangle(new SolidBrush(Color.Transparent), destrect);
            BgDrawGraphic.CompositingMode = CompositingMode.SourceOver;
            BgDrawGraphic.CompositingQuality = CompositingQuality.Default;

            //2.在画布上进行擦除
            DrawGraphic.CompositingMode = CompositingMode.SourceCopy;
            DrawGraphic.CompositingQuality = CompositingQuality.HighQuality;
            DrawGraphic.FillRectangle(new SolidBrush(Color.Transparent), destrect);
            DrawGraphic.CompositingMode = CompositingMode.SourceOver;
            DrawGraphic.CompositingQuality = CompositingQuality.Default;
        }

        private void DrawPage_Load(object sender, EventArgs e)
        {

        }

        private void picDrawBox_MouseEnter(object sender, EventArgs e)
        {

        }

        private void picDrawBox_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns drag movement into stroke, eraser and rectangle metas. The cursor is copied from
        /// the shared board on every move, even when no drawing is going on.
        /// </summary>
        private void picDrawBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (CurDrawManangerBll == null) return;
            this.Cursor = CurDrawManangerBll.Cursor;
            // isDrawing is set by picDrawBox_MouseDown, so a drag that started on another page, or
            // no drag at all, produces nothing here.
            if (CurDrawManangerBll.isDrawing == false) return;

            #region 左键移动
            var ptNow = new Point(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                switch (CurDrawManangerBll.CurrentDrawType)
                {
                    case DrawOpType.RectDock:
                    case DrawOpType.RectRotate:
                        // Rectangle tools send the whole rectangle from _startPoint to the cursor
                        // on every move, so listeners can redraw a live outline.
                        var drawRectMetaData = GetDrawRectMetaData(ptNow);
                        if (LocalDrawRectEvent != null)
                        {
                            LocalDrawRectEvent(drawRectMetaData);
                        }
                        break;
                    case DrawOpType.Line:
                        // Each move sends only the segment from the previous point to the current
                        // one, and lastPoint then moves forward. This is why picDrawBox_MouseDown
                        // must set lastPoint and drawLineMetaId first.
                        var drawMetaSimple = GernerateDrawMeta(lastPoint, ptNow, DrawStatusType.Move);
                        if (LocalDrawLineEvent != null)
                            LocalDrawLineEvent(drawMetaSimple);
                        lastPoint = ptNow;
                        break;
                    case DrawOpType.Eraser:
                        var eraserMeta = GernerateDrawMeta(lastPoint, ptNow, DrawStatusType.Move, DrawOpType.Eraser);
                        if (LocalDrawLineEvent != null)
                            LocalDrawLineEvent(eraserMeta);
                        lastPoint = ptNow;
                        // The end point of each eraser segment, already shifted by the offset, is
                        // stored so picDrawBox_MouseUp can build the bounding box of the whole
                        // erased path.
                        eraserPointsList.Add(eraserMeta.endPoint);
                        break;
                }
            }
            #endregion

            #region 右键移动
            // Right-button moves count only once more than cliclToMoveSlash has passed since the
            // press, going by TimeHelper.GetTwoTimeDiffMS, so a quick right click does not start a
            // drag.
            if (e.Button == MouseButtons.Right && TimeHelper.GetTwoTimeDiffMS(mouseRightDownTime, DateTime.Now) > cliclToMoveSlash)
            {
                switch (CurDrawManangerBll.CurrentDrawType)
                {
                    case DrawOpType.Eraser:
                        var eraserMeta = GernerateDrawMeta(lastPoint, ptNow, DrawStatusType.Move, DrawOpType.Eraser);
                        if (LocalDrawLineEvent != null)
                            LocalDrawLineEvent(eraserMeta);
                        lastPoint = ptNow;
                        eraserPointsList.Add(eraserMeta.endPoint);
                        break;
                }

                if (rightMouseDownEvent != null)
                {
                    // rightMouseDownEvent is raised on a new BackgroundWorker for each right-drag
                    // move, so its handlers run off the UI thread and may overlap.
                    BackgroundWorker bw_NetDrawErase = new BackgroundWorker();
                    bw_NetDrawErase.DoWork += (s, r) =>
                    {
                        rightMouseDownEvent();
                    };
                    bw_NetDrawErase.RunWorkerAsync();
                }

                if (CurDrawManangerBll == null) return;
                if (CurDrawManangerBll.CurrentDrawType == DrawOpType.None) return;
                // rightStrokeStarted is cleared on each right press, so the Begin meta below is
                // sent only once per press.
                if (rightStrokeStarted) return;
                rightStrokeStarted = true;
                // The first right-drag move then starts a fresh stroke: a new id, a Begin meta at the
                // cursor and, for the eraser, eraserPointsList restarted with this point.
                lastPoint = new Point(e.X, e.Y);
                drawLineMetaId = Guid.NewGuid().ToString();
                var drawMeta = GernerateDrawMeta(lastPoint, lastPoint, DrawStatusType.Begin, CurDrawManangerBll.CurrentDrawType);
                if (CurDrawManangerBll.CurrentDrawType == DrawOpType.Eraser)
                {
                    eraserPointsList.Clear();
                    eraserPointsList.Add(drawMeta.endPoint);
                }

                if (LocalDrawLineEvent != null)
                    LocalDrawLineEvent(drawMeta);
            }
            #endregion
        }

        /// <summary>
        /// 设置输入状态
        /// </summary>
        /// <param name="bselected"></param>
        public void SetFontStatus(bool bselected)
        {
            // Only stores the flag in bfontSel; picDrawBox_MouseClick checks
            // DrawBoardMainForm.bTxtFontSel instead.
            this.bfontSel = bselected;
        }

        /// <summary>
        /// Starts a left-button stroke or rectangle, or prepares a right-button drag. With no board
        /// or no tool selected, a left press sets nothing, not even isDrawing.
        /// </summary>
        private void picDrawBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //单击和移动操作都要执行记录初始点
                if (CurDrawManangerBll == null) return;
                if (CurDrawManangerBll.CurrentDrawType == DrawOpType.None) return;
                if (CurDrawManangerBll.CurrentDrawType == DrawOpType.Line || CurDrawManangerBll.CurrentDrawType == DrawOpType.Eraser)
                {
                    lastPoint = new Point(e.X, e.Y);
                    // A new id is made for each stroke; every Move and End meta built afterwards
                    // in GernerateDrawMeta carries it, which ties the segments of one stroke
                    // together.
                    drawLineMetaId = Guid.NewGuid().ToString();
                    var drawMeta = GernerateDrawMeta(lastPoint, lastPoint, DrawStatusType.Begin, CurDrawManangerBll.CurrentDrawType);
                    if (LocalDrawLineEvent != null)
                        LocalDrawLineEvent(drawMeta);
                }
                else
                {
                    // Any other tool starts a rectangle: earlier rectangles are cleared from the
                    // shared list and the press point becomes the fixed corner used by
                    // GetDrawRectMetaData.
                    CurDrawManangerBll.ClearDrawRectList();
                    _startPoint = new Point();
                    this.Cursor = Cursors.Cross;
                    _startPoint = new Point(e.X, e.Y);
                }

                CurDrawManangerBll.isDrawing = true;
            }

            if (e.Button == MouseButtons.Right)
            {
                // The press time starts the click-or-drag timer checked in picDrawBox_MouseMove
                // and picDrawBox_MouseUp.
                mouseRightDownTime = DateTime.Now;
                rightStrokeStarted = false;
                CurDrawManangerBll.isDrawing = true;
            }
        }

        /// <summary>
        /// Ends the current gesture. A rectangle is sent once more with isfinished true. A stroke
        /// gets an End meta. An eraser stroke also sends the padded bounding box of its whole path
        /// through LocalDrawEraserAreaEvent.
        /// </summary>
        private void picDrawBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //恢复显示指针
                this.Cursor = Cursors.Default;
                // isDrawing is cleared before the final metas are sent, so no further move events
                // reach this page's handlers during that time.
                CurDrawManangerBll.isDrawing = false;

                var ptNow = new Point(e.X, e.Y);
                if (CurDrawManangerBll.CurrentDrawType == DrawOpType.RectDock || CurDrawManangerBll.CurrentDrawType == DrawOpType.RectRotate)
                {
                    var drawRectMetaData = GetDrawRectMetaData(ptNow);
                    if (LocalDrawRectEvent != null)
                    {
                        LocalDrawRectEvent(drawRectMetaData, true);
                    }
                }
                else if (CurDrawManangerBll.CurrentDrawType == DrawOpType.Line || CurDrawManangerBll.CurrentDrawType == DrawOpType.Eraser)
                {
                    var drawMeta = GernerateDrawMeta(ptNow, ptNow, DrawStatusType.End, CurDrawManangerBll.CurrentDrawType);
                    if (LocalDrawLineEvent != null)
                        LocalDrawLineEvent(drawMeta);

                    if (CurDrawManangerBll.CurrentDrawType == DrawOpType.Eraser)
                    {
                        eraserPointsList.Add(drawMeta.endPoint);
                        if (LocalDrawEraserAreaEvent != null)
                        {
                            DrawMeta meta = new DrawMeta();
                            meta.dataSrc = pageIdentity;
                            meta.drawPen = CurDrawManangerBll.CurLocalDrawRectPen;
                            meta.pageIndex = _curPageIndex;
                            meta.drawType = CurDrawManangerBll.CurrentDrawType;
                            meta.pointyType = PointYType.AllPage;
                            // The box covers every recorded eraser point, which are already in
                            // offset coordinates, hence AllPage, and is grown by the line pen's
                            // width plus 1. With width 4 and points from (100,200) to (140,260)
                            // the area becomes (95,195) to (145,265).
                            BoundAreaF bArea = new BoundAreaF();
                            for (int i = 0; i < eraserPointsList.Count(); i++)
                            {
                                bArea.compareWithPoint(eraserPointsList[i]);
                            }
                            RectangleF erasureRect = bArea.GetBoundRectangleF();
                            float offsetnum = CurDrawManangerBll.CurLocalDrawLinePen.Width + 1;
                            erasureRect.X -= offsetnum;
                            erasureRect.Y -= offsetnum;
                            erasureRect.Width += 2 * offsetnum;
                            erasureRect.Height += 2 * offsetnum;
                            meta.startPoint = new PointF(erasureRect.Left, erasureRect.Top);
                            meta.endPoint = new PointF(erasureRect.Right, erasureRect.Bottom);
                            LocalDrawEraserAreaEvent(meta);
                        }
                    }
                }
            }

            // A right release only counts after the same time limit as right-drag moves, so a
            // plain right click sends no eraser area and does not call the finish callback.
            if (e.Button == MouseButtons.Right && TimeHelper.GetTwoTimeDiffMS(mouseRightDownTime, DateTime.Now) > cliclToMoveSlash)
            {
                //恢复显示指针
                this.Cursor = Cursors.Default;

                CurDrawManangerBll.isDrawing = true;
                var ptNow = new Point(e.X, e.Y);
                if (CurDrawManangerBll.CurrentDrawType == DrawOpType.Eraser)
                {
                    // Unlike the left-button path, this End meta is not sent through
                    // LocalDrawLineEvent; only its point is added to the eraser path.
                    var eraserMeta = GernerateDrawMeta(ptNow, ptNow, DrawStatusType.End, CurDrawManangerBll.CurrentDrawType);
                    eraserPointsList.Add(eraserMeta.endPoint);
                    if (LocalDrawEraserAreaEvent != null)
                    {
                        DrawMeta meta = new DrawMeta();
                        meta.dataSrc = pageIdentity;
                        meta.drawPen = CurDrawManangerBll.CurLocalDrawRectPen;
                        meta.pageIndex = _curPageIndex;
                        meta.drawType = CurDrawManangerBll.CurrentDrawType;
                        meta.pointyType = PointYType.AllPage;
                        BoundAreaF bArea = new BoundAreaF();
                        for (int i = 0; i < eraserPointsList.Count(); i++)
                        {
                            bArea.compareWithPoint(eraserPointsList[i]);
                        }
                        RectangleF erasureRect = bArea.GetBoundRectangleF();
                        float offsetnum = CurDrawManangerBll.CurLocalDrawLinePen.Width + 1;
                        erasureRect.X -= offsetnum;
                        erasureRect.Y -= offsetnum;
                        erasureRect.Width += 2 * offsetnum;
                        erasureRect.Height += 2 * offsetnum;
                        meta.startPoint = new PointF(erasureRect.Left, erasureRect.Top);
                        meta.endPoint = new PointF(erasureRect.Right, erasureRect.Bottom);
                        LocalDrawEraserAreaEvent(meta);
                    }
                }

                // The finish callback runs on the UI thread, after the eraser area event.
                if (rightMouseDownEraserFinishCallBack != null)
                {
                    rightMouseDownEraserFinishCallBack();
                }
            }
        }

        /// <summary>
        /// 画矩形框（截屏时使用）
        /// </summary>
        private void picDrawBox_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint calls the shared board's SetScrollBar, and then draws the first
            // rectangle in the shared list that belongs to this page.
            CurDrawManangerBll.SetScrollBar();
            if (CurDrawManangerBll.CurDrawRectDataList != null && CurDrawManangerBll.CurDrawRectDataList.Count > 0)
            {
                var meta = CurDrawManangerBll.CurDrawRectDataList.Find(p => p.pageIndex == _curPageIndex);
                if (meta != null)
                {
                    if (meta.pointyType == PointYType.AllPage)
                    {
                        // The stored meta is converted once and marked OnePage, so later repaints
                        // draw it where it is without subtracting the offset again.
                        meta.startPoint = PointAndRectHelper.GetPointMinusOffset(meta.startPoint, offsetPoint);
                        meta.endPoint = PointAndRectHelper.GetPointMinusOffset(meta.endPoint, offsetPoint);
                        meta.pointyType = PointYType.OnePage;
                    }
                    // The rectangle goes onto the paint surface, not into a layer bitmap, so it
                    // never becomes part of the saved or captured page.
                    DrawRect(meta.startPoint, meta.endPoint, meta.drawPen, e.Graphics);
                }
            }
        }

        /// <summary>
        /// 在指定图片上画矩形
        /// </summary>
        /// <param name="startpoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private void DrawRect(PointF startpoint, PointF endPoint, Pen targetPen, Graphics g)
        {
            // DrawRect takes startpoint as the top-left corner and uses only the size between the
            // two points. Sizes are cut to whole pixels, so a width of 0.6 becomes 0 and nothing
            // is drawn.
            if (startpoint.X == endPoint.X && startpoint.Y == endPoint.Y)
            {
                return;
            }

            int offset_x = (int)Math.Abs(endPoint.X - startpoint.X);
            int offset_y = (int)Math.Abs(endPoint.Y - startpoint.Y);
            if (offset_x == 0 || offset_y == 0)
            {
                return;
            }

            g.DrawRectangle(targetPen, startpoint.X, startpoint.Y, offset_x, offset_y);
        }

        /// <summary>
        /// 生成画线元数据
        /// </summary>
        /// <param name="startp"></param>
        /// <param name="endp"></param>
        /// <param name="statustype"></param>
        /// <returns></returns>
        private DrawMeta GernerateDrawMeta(PointF startp, PointF endp, DrawStatusType statustype, DrawOpType linetype = DrawOpType.Line)
        {
            // Builds one line or eraser meta in whole-document coordinates. The current line pen's
            // colour and width are copied into a new Pen, so later pen changes do not alter metas
            // already sent.
            DrawMeta result = new DrawMeta();
            result.drawTime = DateTime.Now;
            // The id comes from the shared drawLineMetaId field, so it belongs to whichever stroke
            // was started last.
            result.metaId = drawLineMetaId;
            result.dataSrc = pageIdentity;
            result.drawPen = new Pen(CurDrawManangerBll.CurLocalDrawLinePen.Color, CurDrawManangerBll.CurLocalDrawLinePen.Width);
            result.pageIndex = _curPageIndex;
            result.drawType = linetype;
            result.drawStatus = statustype;
            result.startPoint = PointAndRectHelper.GetPointAddOffset(startp, offsetPoint);
            result.endPoint = PointAndRectHelper.GetPointAddOffset(endp, offsetPoint);
            // The point list repeats start and end, so DrawLine takes its point-list path and
            // draws this meta as a single segment.
            result.pointLsit = new List<PointF>();
            result.pointLsit.Add(result.startPoint);
            result.pointLsit.Add(result.endPoint);
            result.pointyType = PointYType.AllPage;
            return result;
        }

        /// <summary>
        /// 获取矩形的样式数据
        /// </summary>
        /// <param name="curPoint"></param>
        /// <returns></returns>
        private DrawMeta GetDrawRectMetaData(Point curPoint)
        {
            // Builds a rectangle meta between _startPoint and the cursor, with startPoint always
            // at the top-left whichever way the drag went. The rectangle pen itself is shared, not
            // copied.
            DrawMeta result = new DrawMeta();
            result.dataSrc = pageIdentity;
            result.drawPen = CurDrawManangerBll.CurLocalDrawRectPen;
            result.pageIndex = _curPageIndex;
            result.drawType = CurDrawManangerBll.CurrentDrawType;
            result.pointyType = PointYType.AllPage;
            //矩形trt
            if (curPoint.X - _startPoint.X > 0 && curPoint.Y - _startPoint.Y > 0)
                result.startPoint = new PointF(_startPoint.X, _startPoint.Y);
            // Dragging from (50,40) to (20,70) takes this case: the start becomes (20,40), the
            // size is 30 by 30, and the end is (50,70) after the offset is added.
            if (curPoint.X - _startPoint.X < 0 && curPoint.Y - _startPoint.Y > 0)
                result.startPoint = new PointF(curPoint.X, _startPoint.Y);
            if (curPoint.X - _startPoint.X > 0 && curPoint.Y - _startPoint.Y < 0)
                result.startPoint = new PointF(_startPoint.X, curPoint.Y);
            if (curPoint.X - _startPoint.X < 0 && curPoint.Y - _startPoint.Y < 0)
                result.startPoint = new PointF(curPoint.X, curPoint.Y);
            // If the drag has not moved on one axis, no case above matches and startPoint stays at
            // (0,0) before the offset is added. One of abs_x or abs_y is then 0, so DrawRect skips
            // the rectangle.
            int abs_x = Math.Abs(curPoint.X - _startPoint.X);
            int abs_y = Math.Abs(curPoint.Y - _startPoint.Y);
            result.startPoint = PointAndRectHelper.GetPointAddOffset(result.startPoint, offsetPoint);
            result.endPoint = new PointF(result.startPoint.X + abs_x, result.startPoint.Y + abs_y);

            return result;
        }

        #region 单击和文本框操作

        /// <summary>
        /// Sends left or right clicks to text input while the shared text flag is set; other clicks
        /// are ignored here.
        /// </summary>
        private void picDrawBox_MouseClick(object sender, MouseEventArgs e)
        {
            #region 输入
            if (sender == null) return;
            var ptNow = e.Location;
            if (DrawBoardMainForm.bTxtFontSel && leftMouseClickHandle != null)
            {
                leftMouseClickHandle(ptNow);
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the layer bitmaps, their Graphics
            // objects and the streams are released through SetPageState.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that creates the docked PictureBox and wires all of its mouse and
        /// paint events to this page's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.picDrawBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDrawBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picDrawBox
            // 
            this.picDrawBox.BackColor = System.Drawing.Color.White;
            this.picDrawBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDrawBox.Location = new System.Drawing.Point(0, 0);
            this.picDrawBox.Margin = new System.Windows.Forms.Padding(0);
            this.picDrawBox.Name = "picDrawBox";
            this.picDrawBox.Size = new System.Drawing.Size(1192, 875);
            this.picDrawBox.TabIndex = 0;
            this.picDrawBox.TabStop = false;
            this.picDrawBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picDrawBox_Paint);
            this.picDrawBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picDrawBox_MouseClick);
            this.picDrawBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDrawBox_MouseDown);
            this.picDrawBox.MouseEnter += new System.EventHandler(this.picDrawBox_MouseEnter);
            this.picDrawBox.MouseLeave += new System.EventHandler(this.picDrawBox_MouseLeave);
            this.picDrawBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picDrawBox_MouseMove);
            this.picDrawBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picDrawBox_MouseUp);
            // 
            // DrawPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picDrawBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DrawPage";
            this.Size = new System.Drawing.Size(1192, 875);
            this.Load += new System.EventHandler(this.DrawPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picDrawBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
