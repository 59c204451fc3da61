/*
 * Lets the user preview an image, then send either the whole picture or a cropped part of it to a
 * caller-supplied callback, along with a scale factor chosen on a track bar. The caller sets the
 * image through OrignalImg or ImgName and assigns selectDelegate; ShowDialog then runs the
 * interaction. picBoxImg is zoomed with the buttons or the wheel, dragged with the mouse, and
 * re-centred whenever the form resizes. The cut button snapshots panel1 into the ipb_cut overlay,
 * and a later OK maps the selected rectangle back onto source pixels. Each toolbar click also
 * records a statistics event keyed by the form type passed to SetOpResourceFormType.
 */
using CCWin.SkinControl;
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using YxFudao_PC.SynerelApi;
using System.Reflection;

namespace YxFudao_PC.Component
{
    public partial class FrmImgSelector : GuiMain
    {
        /// <summary>
        /// Receives the chosen image and the current Scalex; it is invoked at most once, just
        /// before DialogResult is set to OK.
        /// </summary>
        public delegate void SelectDone(Image selectImg, double scalex);
        public SelectDone selectDelegate;

        /// <summary>
        /// Last cursor position in screen coordinates, refreshed on every drag step so each move
        /// applies only the delta since the previous event.
        /// </summary>
        private Point mouseDownPoint = new Point();
        //判断哪里发生移动
        private Boolean isMove = false;

        /// <summary>
        /// In Cut mode the Shown handler enters crop mode at once, without a click on btnCut.
        /// </summary>
        private ImgSelectorMode selectorMode = ImgSelectorMode.Show;

        public const int MaxDrawImgWidth = 800;

        /// <summary>
        /// Stays -1 until SetOpResourceFormType is called; while -1, none of the statistics
        /// branches match and no click events are recorded.
        /// </summary>
        private int curOpResourceForm = -1;

        private bool isFromResource = true;

        /// <summary>
        /// The image that is rotated in place and shown in picBoxImg; it must be set through
        /// OrignalImg or ImgName before the rotate button is used.
        /// </summary>
        private Image orignalImg;

        /// <summary>
        /// 缩放系数
        /// </summary>
        double _scalex = 0.8;

        public string imgName;

        /// <summary>
        /// The computed Size replaces the designer's 820x530 client size with one derived from the
        /// primary screen's working area.
        /// </summary>
        public FrmImgSelector(ImgSelectorMode sel = ImgSelectorMode.Show)
        {
            InitializeComponent();
            selectorMode = sel;
            Size = GetWinDefaultSizeByScreen();
            StartPosition = FormStartPosition.CenterScreen;

            ColorChange();
        }

        /// <summary>
        /// 设置为那个界面打开
        /// </summary>
        /// <param name="opResourceFormType"></param>
        /// <param name="isFromResource">是否是从资源库内打开</param>
        public void SetOpResourceFormType(ResourceMain.OpResourceForm opResourceFormType,bool isFromResource=true)
        {
            // Stored as an int so the click handlers can compare it against the enum cast to int.
            this.curOpResourceForm = (int)opResourceFormType;
            this.isFromResource = isFromResource;
        }

        /// <summary>
        /// Teachers keep the designer's blue buttons; any other user type gets orange-red on the
        /// send and cut buttons.
        /// </summary>
        private void ColorChange()
        {
            //如果不是老师身份登录，则按钮使用淡橘红色背景
             if (Global.utype != UserType.teacher)
            {
                btnOk.BackColor = Color.FromArgb(244, 102, 75);
                btnOk.BaseColor = Color.FromArgb(244, 102, 75);
                btnOk.InnerBorderColor = Color.FromArgb(244, 102, 75);
                btnOk.MouseBaseColor = Color.FromArgb(244, 102, 75);

                btnCut.BackColor = Color.FromArgb(244, 102, 75);
                btnCut.BaseColor = Color.FromArgb(244, 102, 75);
                btnCut.InnerBorderColor = Color.FromArgb(244, 102, 75);
                btnCut.MouseBaseColor = Color.FromArgb(244, 102, 75);

            }
        }

        private void FrmImgSelector_Load(object sender, EventArgs e)
        {
            // Centres the toolbar horizontally within the form; SizeChanged repeats the same
            // calculation after each resize.
            flp_tool.Location = new Point((this.Width - flp_tool.Width) / 2, flp_tool.Location.Y);

            toolTipShowPercent.IsBalloon = true;
            // The designer has no wheel handler for picBoxImg; wheel events reach it only while it
            // has focus, which the mouse down and move handlers give it.
            picBoxImg.MouseWheel += new MouseEventHandler(picBoxImg_MouseWheel);
            FrmManangerHelper.SetCenterScreen(picBoxImg);

            panel2.BringToFront();
            panel2.Visible = true;
        }

        /// <summary>
        /// Scales the box by 1.1 or 0.9 per notch and truncates each time, so the two steps are not
        /// exact inverses: 800x450 grows to 880x495, then shrinks to 792x445.
        /// </summary>
        void picBoxImg_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                picBoxImg.Width = (int)(picBoxImg.Width * 1.1);
                picBoxImg.Height = (int)(picBoxImg.Height * 1.1);
            }
            else
            {
                // Shrinking stops once either side reaches 50 pixels or less, which keeps the box
                // from collapsing to zero.
                if (picBoxImg.Width > 50 && picBoxImg.Height > 50)
                {
                    picBoxImg.Width = (int)(picBoxImg.Width * 0.9);
                    picBoxImg.Height = (int)(picBoxImg.Height * 0.9);
                }
            }
            FrmManangerHelper.SetCenterScreen(picBoxImg);
        }

        /// <summary>
        /// Write-only. The image is displayed in Zoom mode inside the existing box and is not
        /// resized. The FormClosing handler disposes it, so the caller must not reuse it after the
        /// dialog closes.
        /// </summary>
        public Image OrignalImg
        {
            set
            {
                orignalImg = value;
                // The computed zoom value is not used; the Zoom size mode performs the
                // letterboxing.
                var zoomVal = getZoomValue(picBoxImg.Size, orignalImg.Size);
                picBoxImg.Image = orignalImg;
                picBoxImg.SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        /// <summary>
        /// 图像最终会按照当前选择的比例_scalex展示在画板上
        /// </summary>
        public double Scalex
        {
            // Ranges over the track bar's value divided by 100; the designer value 80 matches the
            // initial 0.8.
            get { return _scalex; }
        }

        public string ImgName
        {
            set
            {
                imgName = value;
                // Loads the bitmap from the given file path; a missing or unreadable file makes
                // the Bitmap constructor throw.
                orignalImg = new Bitmap(imgName);
                var zoomVal = getZoomValue(picBoxImg.Size, orignalImg.Size);
                picBoxImg.Image = orignalImg;
                picBoxImg.SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        /// <summary>
        /// Can be called from any thread; Invoke marshals the change to the UI thread that owns the
        /// form.
        /// </summary>
        public void SetCutImageEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    btnCut.Enabled = flag;
                });
            }
            else
            {
                btnCut.Enabled = flag;
            }
        }

        /// <summary>
        /// Uses the same thread marshalling as SetCutImageEnable, but for the send button.
        /// </summary>
        public void SetSendImageEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    btnOk.Enabled = flag;
                });
            }
            else
            {
                btnOk.Enabled = flag;
            }
        }

        #region 操作

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The same four-way statistics dispatch appears in each toolbar handler; only the
            // event name differs.
            if (curOpResourceForm == (int)ResourceMain.OpResourceForm.ChangeBackGround)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ChangeBg_Cancel.ToString());
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.MyResource)
            {
                if (isFromResource)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ResourceBtn_Cancel.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.OpFileMPBtn_Cancel.ToString());
                }
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.QuestionBox)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.QuestionBoxBtn_Cancel.ToString());
            }
           
            // While the crop overlay is showing, Cancel only leaves crop mode and re-enables zoom;
            // the dialog closes with Cancel only when no crop is in progress.
            if (ipb_cut.Visible)
            {
                selectDockCancelCallback();
                pic_ZoomOut.Enabled = true;
                pic_ZoomIn.Enabled = true;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            btnOk.Enabled = true;
        }

        private void btnBigger_Click(object sender, EventArgs e)
        {
            if (curOpResourceForm == (int)ResourceMain.OpResourceForm.ChangeBackGround)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ChangeBg_ShowBigger.ToString());
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.MyResource)
            {
                if (isFromResource)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ResourceBtn_ShowBigger.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.OpFileMPBtn_ShowBigger.ToString());
                }
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.QuestionBox)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.QuestionBoxBtn_ShowBigger.ToString());
            }
            // Grows the box around its current size and then re-centres it, so repeated clicks
            // keep the image centred rather than growing toward the bottom-right.
            picBoxImg.Width = (int)(picBoxImg.Width * 1.1);
            picBoxImg.Height = (int)(picBoxImg.Height * 1.1);
            FrmManangerHelper.SetCenterScreen(picBoxImg);
        }

        private void btnSmaller_Click(object sender, EventArgs e)
        {
            if (curOpResourceForm == (int)ResourceMain.OpResourceForm.ChangeBackGround)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ChangeBg_ShowSmaller.ToString());
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.MyResource)
            {
                if (isFromResource)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ResourceBtn_ShowSmaller.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.OpFileMPBtn_ShowSmaller.ToString());
                }
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.QuestionBox)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.QuestionBoxBtn_ShowSmaller.ToString());
            }
            // Uses the same 50-pixel floor as the wheel handler, and re-centres only when a shrink
            // actually happened.
            if (picBoxImg.Width > 50 && picBoxImg.Height > 50)
            {
                picBoxImg.Width = (int)(picBoxImg.Width * 0.9);
                picBoxImg.Height = (int)(picBoxImg.Height * 0.9);
                FrmManangerHelper.SetCenterScreen(picBoxImg);
            }
        }

        private void picBoxImg_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMove = true;
                // Focus is needed so that the MouseWheel handler attached in Load receives wheel
                // events.
                picBoxImg.Focus();
                // Screen coordinates are used because the box moves under the cursor, which would
                // make control-relative e.X and e.Y drift during a drag.
                mouseDownPoint.X = Cursor.Position.X;
                mouseDownPoint.Y = Cursor.Position.Y;
                Console.WriteLine("picBoxImg MouseEventArgs: x:" + e.X + ", y:" + e.Y);
            }
        }

        private void picBoxImg_MouseMove(object sender, MouseEventArgs e)
        {
            picBoxImg.Focus();
            if (isMove)
            {
                int newx, newy;
                // Example: the cursor moves from (500,300) to (510,295), so the box shifts by
                // (+10,-5) and the reference point becomes (510,295).
                var pianyix = Cursor.Position.X - mouseDownPoint.X;
                var pianyiy = Cursor.Position.Y - mouseDownPoint.Y;
                newx = picBoxImg.Location.X + pianyix;
                newy = picBoxImg.Location.Y + pianyiy;
                picBoxImg.Location = new Point(newx, newy);
                mouseDownPoint.X = Cursor.Position.X;
                mouseDownPoint.Y = Cursor.Position.Y;
            }
        }

        private void picBoxImg_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMove = false;
            }
        }

        /// <summary>
        /// 截图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCut_Click(object sender, EventArgs e)
        {
            if (curOpResourceForm == (int)ResourceMain.OpResourceForm.ChangeBackGround)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ChangeBg_CutPicture.ToString());
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.MyResource)
            {
                if (isFromResource)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ResourceBtn_CutPicture.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.OpFileMPBtn_CutPicture.ToString());
                }
            }
            
            // Snapshots panel1 exactly as displayed, including picBoxImg's current zoom and
            // position, so selections on the overlay share panel1's coordinate space with
            // picBoxImg.
            Bitmap tmpImg = new Bitmap(panel1.Width, panel1.Height);
            panel1.DrawToBitmap(tmpImg, new Rectangle(0, 0, panel1.Width, panel1.Height));
            ipb_cut.Visible = true;
            // The overlay is docked to fill panel1 and sits above picBoxImg, so the user draws the
            // selection over the frozen snapshot.
            ipb_cut.BaseImage = tmpImg;
            btnCut.Enabled = false;
            // The zoom buttons are disabled so picBoxImg's size cannot change while a selection is
            // pending; selectDockSureCallback relies on that geometry to map the selection.
            pic_ZoomIn.Enabled = false;
            pic_ZoomOut.Enabled = false;
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (curOpResourceForm == (int)ResourceMain.OpResourceForm.ChangeBackGround)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ChangeBg_Save.ToString());
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.MyResource)
            {
                if (isFromResource)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ResourceBtn_Save.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.OpFileMPBtn_Save.ToString());
                }
            }
            // With the overlay visible, OK crops the selection instead of sending the whole image.
            if (ipb_cut.Visible)
            {
                selectDockSureCallback();
            }
            else
            {
                // The target height is scaled to the unchanged width, so the output keeps the
                // source size: a 1200x900 image gives width 1200 and height 1200/1200*900 = 900.
                var width = picBoxImg.Image.Width;
                var height = width * 1d / picBoxImg.Image.Width * picBoxImg.Image.Height;
                // Works on a new Bitmap made from the displayed image, so the disposal below
                // leaves picBoxImg.Image intact.
                Image fulImg = new Bitmap(picBoxImg.Image);
                try
                {
                    Image img = WhiteBoardDll.ImageHelper.ResizeImage(fulImg, new Size(width, (int)height));
                    if (selectDelegate != null)
                    {
                        selectDelegate(img, Scalex);
                    }

                    // Nulling after disposal stops the finally block from disposing the same
                    // bitmap a second time; if ResizeImage throws, the finally block disposes it
                    // instead.
                    fulImg.Dispose();
                    fulImg = null;
                }
                catch (Exception ex)
                {
                    YxLogger.Error(string.Format("【ERROR】ResizeImage Err:{0}" + ex.Message, ex));
                }
                finally
                {
                    if (fulImg != null)
                    {
                        fulImg.Dispose();
                    }
                }
                // Reached even when resizing failed and was only logged, so the dialog can close
                // with OK without the delegate having run.
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region 截图
        /// <summary>
        /// Discards the drawn selection and restores every button the cut step disabled, except the
        /// zoom pictures, which btnCancel_Click re-enables.
        /// </summary>
        private void selectDockCancelCallback()
        {
            ipb_cut.ClearDraw();
            ipb_cut.Visible = false;
            btnCut.Enabled = true;
            btnOk.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void selectDockSureCallback()
        {
            ipb_cut.Visible = false;
            btnCancel.Enabled = true;
            btnOk.Enabled = true;
            btnCut.Enabled = true;
            // The selection is in overlay coordinates. bRect is the part of picBoxImg actually
            // covered by the letterboxed image, in the same panel1 space.
            var sRect = ipb_cut.SelectedRectangle;
            var bRect = getImageArea(picBoxImg.Image.Size, new Rectangle(picBoxImg.Location, picBoxImg.Size));
            // A selection that misses the image leaves the dialog open in normal mode, with the
            // overlay hidden and nothing sent.
            if (sRect.IntersectsWith(bRect))
            {
                var interRct = Rectangle.Intersect(sRect, bRect);
                // Maps the overlap to positions relative to bRect, then scales them by the source
                // pixel size. Example: bRect 800x450 at (10,95), overlap 400x225 at (210,95),
                // image 1600x900 gives the source rectangle (400,0,800,450).
                var pRect = WhiteBoardDll.PointAndRectHelper.getRectPercent(interRct, bRect);
                //源图上截图区 根据比例获取源图上的截取X,Y,宽高值 然后按照原来比例输出imgWidth，imgHeight
                var realRect = new Rectangle(
                     (int)(pRect.X * picBoxImg.Image.Width), (int)(pRect.Y * picBoxImg.Image.Height),
                    (int)(pRect.Width * picBoxImg.Image.Width), (int)(pRect.Height * picBoxImg.Image.Height));
                var imgWidth = interRct.Width * (sRect.Width * 1d / ipb_cut.BaseImage.Width);
                var imgHeight = imgWidth / interRct.Width * interRct.Height;

                // Crops from a copy so that disposing it leaves the displayed image untouched.
                Image fulImg = new Bitmap(picBoxImg.Image);
                Image img = WhiteBoardDll.ImageHelper.CaptureImage(fulImg, realRect);
                fulImg.Dispose();
                if (selectDelegate != null)
                {
                    selectDelegate(img, Scalex);
                }
            }
            else
            {
                return;
            }
            ipb_cut.ClearDraw();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 获取图片应该占据地大小
        /// </summary>
        /// <param name="picBoxSize"></param>
        /// <param name="imgSize"></param>
        /// <returns></returns>
        private double getZoomValue(Size picBoxSize, Size imgSize)
        {
            // Compares height-to-width ratios to find which side limits the fit. Example: a box of
            // 800x450 (0.5625) and an image of 1000x1000 (1.0) are limited by height, giving
            // 450/1000 = 0.45.
            var picboxRate = picBoxSize.Height * 1d / picBoxSize.Width;
            var imgRate = imgSize.Height * 1d / imgSize.Width;
            if (imgRate >= picboxRate)
            {
                if (imgSize.Height >= picBoxSize.Height)
                {
                    return picBoxSize.Height * 1d / imgSize.Height;
                }
            }
            else
            {
                if (imgSize.Width >= picBoxSize.Width)
                {
                    return picBoxSize.Width * 1d / imgSize.Width;
                }
            }

            // An image that already fits inside the box on its limiting side is left unscaled.
            return 1;
        }

        /// <summary>
        /// 获取picBox控件内图片真正地占据area
        /// </summary>
        /// <param name="picSize"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public Rectangle getImageArea(Size picSize, Rectangle rectangle)
        {
            // Reproduces PictureBox Zoom letterboxing to find where the image is drawn inside the
            // box.
            var posi = rectangle.Location;
            var picRate = picSize.Width * 1d / picSize.Height;
            var rectRate = rectangle.Width * 1d / rectangle.Height;
            // When the image is relatively narrower than the box, it fills the height and is
            // centred horizontally; otherwise it fills the width and is centred vertically.
            var isWidthFull = picRate <= rectRate;
            if (isWidthFull)
            {
                var zoomVal = rectangle.Height * 1d / picSize.Height;
                var imgWidth = picSize.Width * zoomVal;
                var jianshu = (int)((rectangle.Width - imgWidth) / 2);
                var location = new Point(posi.X + jianshu, posi.Y);
                var size = new Size((int)imgWidth, rectangle.Height);
                return new Rectangle(location, size);
            }
            else
            {
                // Example: a 1600x900 image in an 800x600 box at (10,20) gives zoom 0.5, height
                // 450 and offset 75, so the result is (10,95,800,450).
                var zoomVal = rectangle.Width * 1d / picSize.Width;
                var imgHeight = picSize.Height * zoomVal;
                var heightJianshu = (int)((rectangle.Height - imgHeight) / 2);
                var location = new Point(posi.X, posi.Y + heightJianshu);
                var size = new Size(rectangle.Width, (int)imgHeight);
                return new Rectangle(location, size);
            }
        }
        #endregion

        private void stb_scalex_Scroll(object sender, EventArgs e)
        {
            // Example: a track bar value of 65 gives a Scalex of 0.65, which is passed to
            // selectDelegate and shown in the balloon tooltip.
            _scalex = (stb_scalex.Value * 1d) / 100d;
            toolTipShowPercent.SetToolTip(stb_scalex, string.Format("图像最终会按照当前选择的比例={0}展示在画板上", Scalex));
        }

        private void FrmImgSelector_SizeChanged(object sender, EventArgs e)
        {
            // Skips zero sizes so the box is never set to zero dimensions.
            if (this.Width > 0 && this.Height > 0)
            {
                flp_tool.Location = new Point((this.Width - flp_tool.Width) / 2, flp_tool.Location.Y);
                var maxPercent = 0.9f;
                // Resets the box to 90% of the form and centres it, discarding any earlier zoom or
                // drag. Example: a 1000x600 form gives a 900x540 box at (50,30).
                picBoxImg.Width = (int)(this.Width * maxPercent);
                picBoxImg.Height = (int)(this.Height * maxPercent);
                picBoxImg.Location = new Point(
                    (int)((this.Width - picBoxImg.Width) * 0.5), (int)((this.Height - picBoxImg.Height) * 0.5));
            }
        }

        private void p_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture lets the system's window-move loop take over the
                // drag, so clicking blank panel areas moves this borderless form.
                Win32.ReleaseCapture();
                //WM_SYSCOMMAND, SC_MOVE + HTCAPTION
                Win32.SendMessage(Handle, 0x0112, 0xF012, 0);
            }
        }

        private void FrmImgSelector_Shown(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                var wrokingAreaWidth = PrimaryScreen.WorkingArea.Width;
                var wrokingAreaHeight = PrimaryScreen.WorkingArea.Height;
                // Growing the form by two pixels raises SizeChanged, which lays out the toolbar
                // and image box for the final window size before the form is centred.
                this.Size = new Size(Size.Width + 2, Size.Height + 2);
                FrmManangerHelper.SetCenterScreen(this);
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            if (selectorMode == ImgSelectorMode.Cut)
            {
                // Null event args are acceptable here because btnCut_Click does not read its
                // arguments.
                btnCut_Click(btnCut, null);
            }
        }

        public Size GetWinDefaultSizeByScreen()
        {
            Size size = new Size();

            var wrokingAreaWidth = PrimaryScreen.WorkingArea.Width;
            var wrokingAreaHeight = PrimaryScreen.WorkingArea.Height;
            // Height is 80% of the working-area height, and width follows a 16:9 ratio with
            // integer arithmetic. Example: 1920x1040 gives a height of 832 and a width of 13312/9
            // = 1479.
            size.Height = (int)(wrokingAreaHeight * 0.8);
            double width2 = size.Height * 16 / 9;
            if (width2 > wrokingAreaWidth)
            {
                // When 16:9 would exceed the screen width, the working area's own aspect ratio is
                // used instead. Example: 1024x1000 gives a height of 800, and 1422 > 1024, so the
                // width becomes 800*1024/1000 = 819.
                width2 = size.Height * wrokingAreaWidth / wrokingAreaHeight;
            }
            size.Width = (int)width2;
            return size;
        }

        private void leftRotate90_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (curOpResourceForm == (int)ResourceMain.OpResourceForm.ChangeBackGround)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ChangeBg_RotatePicture.ToString());
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.MyResource)
            {
                if (isFromResource)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.ResourceBtn_RotatePicture.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.OpFileMPBtn_RotatePicture.ToString());
                }
            }
            else if (curOpResourceForm == (int)ResourceMain.OpResourceForm.QuestionBox)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.clicked, StaticsEvent.QuestionBoxBtn_RotatePicture.ToString());
            }
            // Rotates the stored image in place by 270 degrees clockwise, which is a quarter turn
            // to the left; reassigning it makes the box redraw.
            orignalImg.RotateFlip(RotateFlipType.Rotate270FlipNone);
            picBoxImg.Image = orignalImg;
        }

        private void FrmImgSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes whichever image is displayed, including one supplied through OrignalImg.
            if (picBoxImg.Image != null)
            {
                picBoxImg.Image.Dispose();
            }
        }
    }
}
