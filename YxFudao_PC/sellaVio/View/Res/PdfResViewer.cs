/*
 * Shows a PDF teaching resource page by page inside a host ResourceMain, with zoom, drag, page
 * navigation, a crop tool and a confirm action. The constructor starts DownloadResourceWorker. On
 * a background thread it reads the cached copy or downloads the file into a stream, saves it,
 * opens it as a PDFFile and renders page 0 at 96 dpi. The completion handler then shows that image
 * and enables the toolbar. All button handlers share curPage, _pdf and the host's
 * CurOpResourceFormType, and branch on that form type to record statistics events and choose what
 * goes back to the host. Closing, confirming or cropping removes the control from the host and
 * disposes it, and Dispose releases the image and stream through ClearAll.
 */
using sellaVio.Class;
using sellaVio.Class.Statics;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.TeacherFlat;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace sellaVio.View.Res
{

    /// <summary>
    /// Every handler except the constructor and bt_ok_Click uses curResourceMain without a null
    /// check, so the control must be created with a host.
    /// </summary>
    public class PdfResViewer : UserControl
    {
        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE_CAPTION, sent by p_topBar_MouseDown, lets the user drag the
        /// title bar to move the parent window.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE_CAPTION = 0xF012;

        /// <summary>
        /// 服务端下载资源worker
        /// </summary>
        public System.ComponentModel.BackgroundWorker DownloadResourceWorker = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.IContainer components;
        private Button bt_cut;
        private Button bt_ok;
        private Button bt_toRight;
        private Button bt_magnify;
        private Button bt_shrink;
        private Button bt_toLeft;
        private Button bt_close;
        private PictureBox pB_page;
        private FlowLayoutPanel flp_tool;
        /// <summary>
        /// Loading overlay on panel_pic. ParentChanged and bt_fresh_Click show it, and the
        /// completion handler either hides it or switches it to a failure message.
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// Resource being viewed. DoWork fills its localSaveFullPath, and the confirm handlers may
        /// set showMode before passing it to the host.
        /// </summary>
        private TeacherResource _trRes;
        private ResourceMain curResourceMain;
        /// <summary>
        /// _pdf and _fstPdfImg are written by DoWork on the worker thread and read by the
        /// completion handler back on the UI thread.
        /// </summary>
        private PDFFile _pdf;
        private Image _fstPdfImg;
        /// <summary>
        /// Stream the PDFFile was opened from, so it stays open while the document is in use and is
        /// disposed only in ClearAll.
        /// </summary>
        private Stream _curstream;
        /// <summary>
        /// Zero-based index of the page on screen; the label shows curPage + 1.
        /// </summary>
        private int curPage;
        private Label lbl_pageindex;
        private FrmImgSelector _frmImgSelector;
        private Panel panel_pic;
        private Panel p_topBar;
        private Label label2;
        private Button Btn_close;
        private Button bt_fresh;


        /// <summary>
        /// Cursor position inside pB_page at the last left-button press, used as the anchor while
        /// dragging.
        /// </summary>
        private Point MouseDownLocation;
        public PdfResViewer(TeacherResource res, ResourceMain resmain)
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();
            _trRes = res;
            curResourceMain = resmain;
            // Zoom layout keeps the page's aspect ratio while Scale changes the PictureBox size,
            // so resizing the box zooms the page.
            pB_page.BackgroundImageLayout = ImageLayout.Zoom;
            // The wheel handler is attached here because the designer code wires only MouseDown
            // and MouseMove.
            pB_page.MouseWheel += new MouseEventHandler(pB_page_MouseWheel);
            if (curResourceMain != null)
            {
                switch (curResourceMain.CurOpResourceFormType)
                {
                    case ResourceMain.OpResourceForm.DrawBoard:
                        break;

                    case ResourceMain.OpResourceForm.Chat:
                        // In Chat mode the crop button is hidden from the start; the completion
                        // handler hides it again after loading.
                        bt_cut.Visible = false;
                        break;

                    default:
                        break;
                }
            }
            // Every action starts disabled until the completion handler enables the ones valid for
            // the loaded document.
            bt_toLeft.Enabled = false;
            bt_toRight.Enabled = false;
            bt_cut.Enabled = false;
            bt_ok.Enabled = false;
            bt_magnify.Enabled = false;
            bt_shrink.Enabled = false;

            DownloadResourceWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(DownloadResourceWorker_DoWork);
            DownloadResourceWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(DownloadResourceWorker_RunWorkCompleted);
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so the
            // call is guarded.
            if (!DownloadResourceWorker.IsBusy)
            {
                DownloadResourceWorker.RunWorkerAsync();
            }

        }
        /// <summary>
        /// Releases the first rendered page and the stream. Cancellation is requested only if the
        /// worker was set to support it.
        /// </summary>
        private void ClearAll()
        {


            if (DownloadResourceWorker.IsBusy && DownloadResourceWorker.WorkerSupportsCancellation)
            {
                DownloadResourceWorker.CancelAsync();
            }
            if (_fstPdfImg != null)
            {
                _fstPdfImg.Dispose();
                _fstPdfImg = null;
            }


            if (_curstream != null)
            {
                _curstream.Dispose();
                _curstream = null;
            }
            if (_pdf != null)
            {
                _pdf = null;
            }
        }
        /// <summary>
        /// Runs on a pool thread and touches no controls. It only fills fields that the completion
        /// handler later reads.
        /// </summary>
        private void DownloadResourceWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // With no resource or URL it returns early, leaving _pdf null, so the completion
            // handler shows the failure message.
            if (_trRes == null || string.IsNullOrEmpty(_trRes.url))
            {
                return;
            }
            // The cache name is the id and title joined with no separator; for example, id "12"
            // and title "a.pdf" give "12a.pdf" under the resource save path.
            _trRes.localSaveFullPath = Path.Combine(SysSettingBll.g_ResourceFileSavePath, (_trRes.id + _trRes.title));
            if (File.Exists(_trRes.localSaveFullPath))
            {
                _curstream = FileHelper.ReadTargetFileToStream(_trRes.localSaveFullPath);
            }
            // Downloads only when there is no cached file or reading it gave null.
            if (_curstream == null)
            {
                _curstream = Utility.DownLoadFileToMemoryStream(_trRes.url);
            }


            if (_curstream != null)
            {
                // The cast needs both helpers to return a MemoryStream. The stream is saved back
                // even when it came from the cache.
                FileHelper.SafetySaveFile((MemoryStream)_curstream, _trRes.localSaveFullPath);
                _pdf = PDFFile.Open(_curstream);
                if (_pdf != null)
                {

                    // Page 0 is rendered here, off the UI thread, so the completion handler only
                    // has to assign the image.
                    _fstPdfImg = _pdf.GetPageImage(0, 96);
                }
            }
            else
            {
                e.Result = false;
            }


        }
        private void DownloadResourceWorker_RunWorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure the overlay stays up with an error text, and close is the only action
            // left enabled.
            if (_pdf == null || _fstPdfImg == null)
            {
                opcmd.SetLoadingVisible(false);
                opcmd.UpdateShowText("加载PDF失败，请关闭重试");
                bt_close.Enabled = true;
                bt_ok.Enabled = false;
                bt_cut.Enabled = false;
                return;
            }
            // Reset to the first page, because a refresh can load the document again after the
            // user has paged forward.
            curPage = 0;
            pB_page.BackgroundImage = _fstPdfImg;
            opcmd.HideOpaqueLayer();

            UpdatePageindex();
            bt_toRight.Enabled = true;
            bt_ok.Enabled = true;

            bt_magnify.Enabled = true;
            bt_shrink.Enabled = true;

            // Crop is enabled only for DrawBoard; Chat keeps it hidden and other modes leave it
            // disabled.
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.Chat:
                    bt_cut.Visible = false;
                    break;

                case ResourceMain.OpResourceForm.DrawBoard:
                    bt_cut.Enabled = true;
                    break;

                default:
                    break;
            }

            bt_toLeft.Enabled = false;
            // A single-page document starts with both previous and next disabled; with PageCount
            // 5, only next is enabled.
            if (_pdf.PageCount == 1)//只有一页的资源，上一页、下一页、剪切都不需要操作
            {
                bt_toRight.Enabled = false;
            }


        }
        private void UpdatePageindex()
        {
            if (_pdf != null)
            {
                // For example, curPage 2 in a 5-page document shows "3/5".
                lbl_pageindex.Text = string.Format("{0}/{1}", curPage + 1, _pdf.PageCount);
            }

        }


        /// <summary>
        /// 设置控件居中
        /// </summary>
        /// <param name="control"></param>
        private void SetCenterScreen(Control control)
        {
            int top;
            int left;
            int containerWidth;
            int containerHeight;
            int controlWidth;
            int controlHeight;
            // Uses the parent's outer Width and Height. Integer division can give a negative
            // offset: a 682-wide box in a 620-wide parent gets left -31, so it overflows both
            // edges equally.
            if (control.Parent != null)
            {
                containerWidth = control.Parent.Width;
                containerHeight = control.Parent.Height;
                controlWidth = control.Width;
                controlHeight = control.Height;
                left = (containerWidth - controlWidth) / 2;
                top = (containerHeight - controlHeight) / 2;
            }
            else
            {
                containerWidth = Screen.PrimaryScreen.WorkingArea.Width;
                containerHeight = Screen.PrimaryScreen.WorkingArea.Height;
                controlWidth = control.Width;
                controlHeight = control.Height;
                left = (containerWidth - controlWidth) / 2;
                top = (containerHeight - controlHeight) / 2;
            }
            control.Location = new Point(left, top);

        }
        #region 关闭
        /// <summary>
        /// Also bound to Btn_close in the title bar. Removing the control from the host before
        /// Dispose detaches it, and Dispose then runs ClearAll.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            // A null sender makes the call do nothing, so the handler acts only on real clicks.
            if (sender == null)
            {
                return;
            }
            // Only Chat mode records a statistics event for closing.
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:

                    break;

                case ResourceMain.OpResourceForm.Chat:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bqx.ToString());
                    break;

                default:
                    break;
            }
            curResourceMain.Controls.Remove(this);
            this.Hide();
            this.Dispose();


        }
        #endregion

        #region pB_page事件
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, matching the check in MouseMove.
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.X is relative to pB_page, which moves with the pointer, so the box shifts by
                // the offset from the anchor. With anchor (100,50) and the pointer at (110,55), it
                // moves 10 right and 5 down, and the pointer is back at (100,50) inside it.
                pB_page.Left = e.X + pB_page.Left - MouseDownLocation.X;
                pB_page.Top = e.Y + pB_page.Top - MouseDownLocation.Y;
            }
        }
        /// <summary>
        /// 鼠标滚轮缩放图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive delta zooms in by 10% and any other delta, including zero, zooms out by
            // 10%. For example, 620x451 becomes 682x496 after one notch up; the box is then
            // re-centred in panel_pic.
            if (e.Delta > 0)
            {
                pB_page.SuspendLayout();
                pB_page.Scale(new SizeF(1.1f, 1.1f));
                SetCenterScreen(pB_page);
                pB_page.ResumeLayout();
            }
            else
            {
                pB_page.SuspendLayout();
                pB_page.Scale(new SizeF(0.9f, 0.9f));
                SetCenterScreen(pB_page);
                pB_page.ResumeLayout();
            }
        }
        private void pB_page_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 下一页
        private void bt_toRight_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:

                    break;

                case ResourceMain.OpResourceForm.Chat:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bxyy.ToString());
                    break;

                default:
                    break;
            }
            // Reaching the last page just disables next and keeps the current image.
            if (curPage + 1 >= _pdf.PageCount) //当前页数是否为最后一页
            {
                bt_toRight.Enabled = false;
                return;
            }
            curPage = curPage + 1;

            bt_toRight.Enabled = true;
            try
            {
                // Renders on the UI thread at the same 96 dpi as the first page. The old
                // background image is disposed before it is replaced.
                Image img = _pdf.GetPageImage(curPage, 96);
                if (img != null)
                {

                    if (pB_page.BackgroundImage != null)
                    {
                        pB_page.BackgroundImage.Dispose();
                    }
                    pB_page.BackgroundImage = img;
                }
                UpdatePageindex();
                // With PageCount 3, moving to curPage 2 disables next; any page after the first
                // enables previous.
                if (curPage + 1 == _pdf.PageCount)
                {
                    bt_toRight.Enabled = false;
                }

                if (curPage >= 1)
                {
                    bt_toLeft.Enabled = true;
                }

            }
            catch (ArgumentException ex)
            {
                // Rendering errors of type ArgumentException are printed and logged together with
                // the page index.
                string error = (ex.ToString() + " page number is :" + curPage);
                Utility.PrintInfo(error);
                LogManager.WriteError(error);
            }
        }
        #endregion

        #region 上一页
        private void bt_toLeft_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:

                    break;

                case ResourceMain.OpResourceForm.Chat:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bsyy.ToString());
                    break;

                default:
                    break;
            }
            // On the first page previous is just disabled.
            if (curPage - 1 < 0)
            {
                bt_toLeft.Enabled = false;
                return;
            }
            curPage = curPage - 1;

            try
            {
                Image img = _pdf.GetPageImage(curPage, 96);
                if (img != null)
                {
                    if (pB_page.BackgroundImage != null)
                    {
                        pB_page.BackgroundImage.Dispose();
                    }
                    pB_page.BackgroundImage = img;
                }
                UpdatePageindex();

                // Going back always leaves a later page, so next is re-enabled; reaching page 0
                // disables previous.
                if (curPage + 1 < _pdf.PageCount)
                {
                    bt_toRight.Enabled = true;
                }
                if (curPage == 0)
                {
                    bt_toLeft.Enabled = false;
                }

            }
            catch (ArgumentException ex)
            {
                string error = (ex.ToString() + " page number is :" + curPage);
                Utility.PrintInfo(error);
                LogManager.WriteError(error);
            }
        }
        #endregion

        /// <summary>
        /// Hands the resource to the host and closes. DrawBoard first sets showMode to Grayimg, and
        /// Chat also records an event. In any other mode nothing happens and the viewer stays open.
        /// </summary>
        private void bt_ok_Click(object sender, EventArgs e)
        {
            if (curResourceMain == null)
            {
                return;
            }
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:
                    _trRes.showMode = ResShowMode.Grayimg;
                    curResourceMain.SetSelectedResource(_trRes);
                    curResourceMain.Controls.Remove(this);
                    // The host is sent behind its siblings once the choice is made, then this
                    // control is hidden and disposed.
                    curResourceMain.SendToBack();
                    this.Hide();
                    this.Dispose();
                    break;

                case ResourceMain.OpResourceForm.Chat:
                    curResourceMain.SetSelectedResource(_trRes);
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bfs.ToString());
                    curResourceMain.Controls.Remove(this);
                    curResourceMain.SendToBack();
                    this.Hide();
                    this.Dispose();
                    break;

                default:
                    break;
            }

        }

        #region 剪切
        /// <summary>
        /// Opens a maximized crop dialog on the current page. The selection goes back through the
        /// host method chosen for the form type; other modes set no delegate.
        /// </summary>
        private void bt_cut_Click(object sender, EventArgs e)
        {
            _frmImgSelector = new FrmImgSelector(ImgSelectorMode.Cut);
            _frmImgSelector.StartPosition = FormStartPosition.CenterScreen;
            _frmImgSelector.WindowState = FormWindowState.Maximized;
            if (this.pB_page.BackgroundImage != null)
            {
                // Copies the shown page into a new Bitmap, so the dialog's image does not depend
                // on pB_page's image, which a page change disposes.
                _frmImgSelector.OrignalImg = new Bitmap(this.pB_page.BackgroundImage);
            }
            else
            {
                // With no page shown, a black-and-white rendering of the current page is used
                // instead.
                _frmImgSelector.OrignalImg = _pdf.GetBWPageImage(curPage, 96);
            }

            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:
                    _frmImgSelector.selectDelegate = new FrmImgSelector.SelectDone(curResourceMain.SetCutAreaImage);
                    break;

                case ResourceMain.OpResourceForm.Chat:
                    _frmImgSelector.selectDelegate = new FrmImgSelector.SelectDone(curResourceMain.SetChatCurAreaImage);
                    break;

                default:
                    break;
            }

            // Only an OK result closes the viewer; here the host is hidden rather than sent to
            // back.
            if (_frmImgSelector.ShowDialog() == DialogResult.OK)
            {
                curResourceMain.Controls.Remove(this);
                curResourceMain.Visible = false;
                this.Visible = false;
                this.Dispose();
            }

        }
        #endregion

        private void btn_SendDirectly_Click(object sender, EventArgs e)
        {
            // Does the same as the DrawBoard branch of bt_ok_Click: it marks the resource Grayimg,
            // hands it over, and removes and disposes this control.
            _trRes.showMode = ResShowMode.Grayimg;
            curResourceMain.SetSelectedResource(_trRes);
            curResourceMain.Controls.Remove(this);
            curResourceMain.SendToBack();
            this.Hide();
            this.Dispose();
        }

        private void btn_SplitToPage_Click(object sender, EventArgs e)
        {
            // Identical to btn_SendDirectly_Click.
            _trRes.showMode = ResShowMode.Grayimg;
            curResourceMain.SetSelectedResource(_trRes);
            curResourceMain.Controls.Remove(this);
            curResourceMain.SendToBack();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// 放大功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_magnify_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bfd.ToString());
                    break;

                case ResourceMain.OpResourceForm.Chat:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bfd.ToString());
                    break;

                case ResourceMain.OpResourceForm.Preview:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_tpwjyl_Bfd.ToString());
                    break;

                default:
                    break;

            }


            // Grows by 10% per click with no upper limit, then re-centres in panel_pic.
            pB_page.SuspendLayout();
            pB_page.Scale(new SizeF(1.1f, 1.1f));
            SetCenterScreen(pB_page);
            pB_page.ResumeLayout();
        }


        /// <summary>
        /// 缩小功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_shrink_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bsx.ToString());
                    break;

                case ResourceMain.OpResourceForm.Chat:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bsx1.ToString());
                    break;

                case ResourceMain.OpResourceForm.Preview:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_tpwjyl_Bsx.ToString());
                    break;

                default:
                    break;

            }

            // Shrinking stops once either side is under 50 px. The event is still recorded when
            // the click is refused.
            if (pB_page.Width < 50 || pB_page.Height < 50)
            {
                return;
            }
            pB_page.SuspendLayout();
            pB_page.Scale(new SizeF(0.9f, 0.9f));
            SetCenterScreen(pB_page);
            pB_page.ResumeLayout();
        }

        /// <summary>
        /// 随父容器调整大小，居中工具栏并显示加载提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PdfResViewer_ParentChanged(object sender, EventArgs e)
        {
            // ParentChanged also fires on removal. Parent is then null, so the size is kept and
            // only the centring runs.
            if (this.Parent != null)
            {
                this.Height = this.Parent.Height;
                this.Width = this.Parent.Width;
            }
            // Centres the toolbar horizontally; with Width 620 and a 283-wide toolbar, left is
            // 168.
            int left = (this.Width - flp_tool.Width) / 2;
            flp_tool.Location = new Point(left, flp_tool.Location.Y);
            SetCenterScreen(this);
            // The overlay is shown on every parent change, so it covers the page until the first
            // load finishes.
            opcmd.ShowOpaqueLayer(panel_pic, loadingText: "正在加载文件...");
        }

        #region 顶部工具栏
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Parent != null)
                {
                    // Releasing the mouse capture before sending the move command lets Windows
                    // take over the drag of the parent window.
                    Win32.ReleaseCapture();
                    Win32.SendMessage(this.Parent.Handle, WM_SYSCOMMAND, SC_MOVE_CAPTION, 0);
                }
            }
        }

        private void bt_fresh_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            switch (curResourceMain.CurOpResourceFormType)
            {
                case ResourceMain.OpResourceForm.DrawBoard:

                    break;

                case ResourceMain.OpResourceForm.Chat:
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_pdfwjyl_Bsx2.ToString());
                    break;

                default:
                    break;
            }


            // A refresh is ignored while a load is running. DoWork prefers the cached file, so a
            // refresh normally reloads the local copy.
            if (!DownloadResourceWorker.IsBusy)
            {
                opcmd.ShowOpaqueLayer(panel_pic, loadingText: "正在加载文件...");
                DownloadResourceWorker.RunWorkerAsync();
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // ClearAll runs on every Dispose call, whatever the value of disposing.
            ClearAll();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 620x530 layout: a title bar docked at the top, panel_pic holding
        /// pB_page, and the bottom toolbar flp_tool, whose buttons flow in the order they are
        /// added. Both close buttons share bt_close_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_cut = new Button();
            this.bt_ok = new Button();
            this.bt_toRight = new Button();
            this.bt_magnify = new Button();
            this.bt_shrink = new Button();
            this.bt_toLeft = new Button();
            this.bt_close = new Button();
            this.pB_page = new PictureBox();
            this.flp_tool = new FlowLayoutPanel();
            this.lbl_pageindex = new Label();
            this.panel_pic = new Panel();
            this.p_topBar = new Panel();
            this.label2 = new Label();
            this.Btn_close = new Button();
            this.bt_fresh = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).BeginInit();
            this.flp_tool.SuspendLayout();
            this.panel_pic.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_cut
            // 
            this.bt_cut.Anchor = AnchorStyles.Bottom;
            this.bt_cut.BackColor = Color.Transparent;
            this.bt_cut.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_cut.FlatStyle = FlatStyle.Flat;
            this.bt_cut.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_cut.ForeColor = Color.Black;
            this.bt_cut.Location = new Point(191, 3);
            this.bt_cut.Name = "bt_cut";
            this.bt_cut.Size = new Size(25, 25);
            this.bt_cut.TabIndex = 4;
            this.bt_cut.Text = "□";
            this.bt_cut.UseVisualStyleBackColor = false;
            this.bt_cut.Click += new EventHandler(this.bt_cut_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = AnchorStyles.Bottom;
            this.bt_ok.BackColor = Color.Transparent;
            this.bt_ok.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_ok.FlatStyle = FlatStyle.Flat;
            this.bt_ok.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_ok.ForeColor = Color.Black;
            this.bt_ok.Location = new Point(222, 3);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(25, 25);
            this.bt_ok.TabIndex = 5;
            this.bt_ok.Text = "√";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            // 
            // bt_toRight
            // 
            this.bt_toRight.Anchor = AnchorStyles.Bottom;
            this.bt_toRight.BackColor = Color.Transparent;
            this.bt_toRight.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_toRight.FlatStyle = FlatStyle.Flat;
            this.bt_toRight.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_toRight.ForeColor = Color.Black;
            this.bt_toRight.Location = new Point(160, 3);
            this.bt_toRight.Name = "bt_toRight";
            this.bt_toRight.Size = new Size(25, 25);
            this.bt_toRight.TabIndex = 6;
            this.bt_toRight.Text = ">";
            this.bt_toRight.UseVisualStyleBackColor = false;
            this.bt_toRight.Click += new EventHandler(this.bt_toRight_Click);
            // 
            // bt_magnify
            // 
            this.bt_magnify.Anchor = AnchorStyles.Bottom;
            this.bt_magnify.BackColor = Color.Transparent;
            this.bt_magnify.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_magnify.FlatStyle = FlatStyle.Flat;
            this.bt_magnify.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_magnify.ForeColor = Color.Black;
            this.bt_magnify.Location = new Point(3, 3);
            this.bt_magnify.Name = "bt_magnify";
            this.bt_magnify.Size = new Size(25, 25);
            this.bt_magnify.TabIndex = 7;
            this.bt_magnify.Text = "+";
            this.bt_magnify.UseVisualStyleBackColor = false;
            this.bt_magnify.Click += new EventHandler(this.bt_magnify_Click);
            // 
            // bt_shrink
            // 
            this.bt_shrink.Anchor = AnchorStyles.Bottom;
            this.bt_shrink.BackColor = Color.Transparent;
            this.bt_shrink.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_shrink.FlatStyle = FlatStyle.Flat;
            this.bt_shrink.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_shrink.ForeColor = Color.Black;
            this.bt_shrink.Location = new Point(34, 3);
            this.bt_shrink.Name = "bt_shrink";
            this.bt_shrink.Size = new Size(25, 25);
            this.bt_shrink.TabIndex = 8;
            this.bt_shrink.Text = "-";
            this.bt_shrink.UseVisualStyleBackColor = false;
            this.bt_shrink.Click += new EventHandler(this.bt_shrink_Click);
            // 
            // bt_toLeft
            // 
            this.bt_toLeft.Anchor = AnchorStyles.Bottom;
            this.bt_toLeft.BackColor = Color.Transparent;
            this.bt_toLeft.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_toLeft.FlatStyle = FlatStyle.Flat;
            this.bt_toLeft.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_toLeft.ForeColor = Color.Black;
            this.bt_toLeft.Location = new Point(65, 3);
            this.bt_toLeft.Name = "bt_toLeft";
            this.bt_toLeft.Size = new Size(25, 25);
            this.bt_toLeft.TabIndex = 9;
            this.bt_toLeft.Text = "<";
            this.bt_toLeft.UseVisualStyleBackColor = false;
            this.bt_toLeft.Click += new EventHandler(this.bt_toLeft_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bt_close.BackColor = Color.Transparent;
            this.bt_close.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_close.ForeColor = Color.Black;
            this.bt_close.Location = new Point(253, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(25, 25);
            this.bt_close.TabIndex = 10;
            this.bt_close.Text = "×";
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            // 
            // pB_page
            // 
            this.pB_page.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pB_page.BackColor = Color.WhiteSmoke;
            this.pB_page.Location = new Point(0, 3);
            this.pB_page.Name = "pB_page";
            this.pB_page.Size = new Size(620, 451);
            this.pB_page.TabIndex = 11;
            this.pB_page.TabStop = false;
            this.pB_page.MouseDown += new MouseEventHandler(this.pB_page_MouseDown);
            this.pB_page.MouseMove += new MouseEventHandler(this.pB_page_MouseMove);
            // 
            // flp_tool
            // 
            this.flp_tool.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.flp_tool.BackColor = Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.flp_tool.Controls.Add(this.bt_magnify);
            this.flp_tool.Controls.Add(this.bt_shrink);
            this.flp_tool.Controls.Add(this.bt_toLeft);
            this.flp_tool.Controls.Add(this.lbl_pageindex);
            this.flp_tool.Controls.Add(this.bt_toRight);
            this.flp_tool.Controls.Add(this.bt_cut);
            this.flp_tool.Controls.Add(this.bt_ok);
            this.flp_tool.Controls.Add(this.bt_close);
            this.flp_tool.Location = new Point(171, 499);
            this.flp_tool.Name = "flp_tool";
            this.flp_tool.Size = new Size(283, 30);
            this.flp_tool.TabIndex = 13;
            // 
            // lbl_pageindex
            // 
            this.lbl_pageindex.BackColor = Color.DeepSkyBlue;
            this.lbl_pageindex.Location = new Point(96, 3);
            this.lbl_pageindex.Margin = new Padding(3);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new Size(58, 25);
            this.lbl_pageindex.TabIndex = 15;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_pic
            // 
            this.panel_pic.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel_pic.Controls.Add(this.pB_page);
            this.panel_pic.Location = new Point(0, 40);
            this.panel_pic.Name = "panel_pic";
            this.panel_pic.Size = new Size(620, 454);
            this.panel_pic.TabIndex = 15;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label2);
            this.p_topBar.Controls.Add(this.Btn_close);
            this.p_topBar.Controls.Add(this.bt_fresh);
            this.p_topBar.Dock = DockStyle.Top;
            this.p_topBar.Location = new Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new Size(620, 40);
            this.p_topBar.TabIndex = 56;
            this.p_topBar.MouseDown += new MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label2.FlatStyle = FlatStyle.Flat;
            this.label2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "文件预览";
            // 
            // Btn_close
            // 
            this.Btn_close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Btn_close.BackColor = Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Btn_close.BackgroundImage = global::sellaVio.Properties.Resources.close;
            this.Btn_close.BackgroundImageLayout = ImageLayout.Center;
            this.Btn_close.Cursor = Cursors.Hand;
            this.Btn_close.FlatAppearance.BorderSize = 0;
            this.Btn_close.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.Btn_close.FlatStyle = FlatStyle.Flat;
            this.Btn_close.Location = new Point(597, 8);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new Size(20, 20);
            this.Btn_close.TabIndex = 11;
            this.Btn_close.TabStop = false;
            this.Btn_close.UseVisualStyleBackColor = false;
            this.Btn_close.Click += new EventHandler(this.bt_close_Click);
            // 
            // bt_fresh
            // 
            this.bt_fresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bt_fresh.BackColor = Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_fresh.BackgroundImage = global::sellaVio.Properties.Resources.bt_fresh;
            this.bt_fresh.BackgroundImageLayout = ImageLayout.Center;
            this.bt_fresh.Cursor = Cursors.Hand;
            this.bt_fresh.FlatAppearance.BorderSize = 0;
            this.bt_fresh.FlatAppearance.MouseOverBackColor = Color.DodgerBlue;
            this.bt_fresh.FlatStyle = FlatStyle.Flat;
            this.bt_fresh.Location = new Point(571, 8);
            this.bt_fresh.Name = "bt_fresh";
            this.bt_fresh.Size = new Size(20, 20);
            this.bt_fresh.TabIndex = 10;
            this.bt_fresh.TabStop = false;
            this.bt_fresh.UseVisualStyleBackColor = false;
            this.bt_fresh.Click += new EventHandler(this.bt_fresh_Click);
            // 
            // PdfResViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.panel_pic);
            this.Controls.Add(this.flp_tool);
            this.Name = "PdfResViewer";
            this.Size = new Size(620, 530);
            this.ParentChanged += new EventHandler(this.PdfResViewer_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).EndInit();
            this.flp_tool.ResumeLayout(false);
            this.panel_pic.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
