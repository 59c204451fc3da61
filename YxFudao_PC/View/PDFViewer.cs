/*
 * Shows a PDF resource as a strip of page thumbnails on the left and one enlarged page in the
 * centre, rendering pages lazily into cached JPEG files. The constructor builds imgShowItem and
 * picks the bars and buttons from the ResourceMain mode. Load calls Initial, which, when the item
 * has no pages yet, starts the download worker. That worker reads the PDF from a cache file or
 * downloads it, opens it, creates a meta for every page and renders the first MaxLenthPerPage
 * pages. Scrolling near the end of the strip renders the next batch on ChangeToImgWorker, with
 * pdfChangeBegin as the shared cursor. Clicking a thumbnail loads its JPEG into pB_page, and Send,
 * Cut, Cancel, Back and Collection act on that selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using sellaVio.Class;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using TalveLix.Log;
using YxFudao_PC.Properties;
using sellaVio.View.DrawBoard;
using System.Linq;
using O2S.Components.PDFRender4NET;
using sellaVio.Gui;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    public partial class PDFViewer : GuiMain
    {
        /// <summary>
        /// Extension given to every cached page image, so the cache check in SaveOnePdfImgPage
        /// finds the same file name on the next opening.
        /// </summary>
        private const string IMG_SAVE_EXTENSION = ".jpg";
        /// <summary>
        /// Sent together with SC_MOVE_HTCAPTION in p_topBar_MouseDown so that Windows starts a
        /// window move drag while the mouse is held on the blue top bar.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE_HTCAPTION = 0xF012;
        /// <summary>
        /// Set only by the resource constructor; the download worker, refresh and collection code
        /// read its id, url, cache path and favourite flag.
        /// </summary>
        private TeacherResource _curRes;

        /// <summary>
        /// Host form; null when built from a LessonImgShowItem, which sends Send, Cancel, Back and
        /// the statistics calls into their stand-alone branches.
        /// </summary>
        private ResourceMain _resMain;
        /// <summary>
        /// Holds the page metas and the current index; the worker threads add to its list while the
        /// UI thread reads it.
        /// </summary>
        public LessonImgShowItem imgShowItem;
        /// <summary>
        /// Opened on the download worker, then rendered from by both workers and by
        /// SaveOnePdfImgPage.
        /// </summary>
        private PDFFile _curPdf;       
        /// <summary>
        /// Index of the next page to render. The download worker leaves it at 15, or at the page
        /// count if that is smaller, and each later batch recomputes it from the thumbnail count.
        /// For example, with 40 pages the first batch covers pages 0 to 14, and the next covers 15
        /// to 29.
        /// </summary>
        private int pdfChangeBegin = 0;
        /// <summary>
        /// Last thumbnail clicked; Send and Cut act on its meta and do nothing while it is null.
        /// </summary>
        private ImgPreviewItemCtrl curSelectedImgPreviewCtrl;
        public delegate void ImgSendHandle(System.Drawing.Image targetImage, double scale = 0.8);
        /// <summary>
        /// Raised by SelectDone with the region cut in FrmImgSelector and its scale.
        /// </summary>
        public event ImgSendHandle ImgSendCallBack;
        //这个是点击发送图片的实际行动
        public delegate void LessonImgShowItemSelectedHandle(YxFudao_PC.SynerelApi.LessonImgShowItem item);
        /// <summary>
        /// Raised by Send only when the viewer is not hosted inside _resMain.
        /// </summary>
        public event LessonImgShowItemSelectedHandle LessonImgShowItemSelectedCallBack;
        //每一页的图片数量
        private int MaxLenthPerPage = 15;
        //图片的宽度上限，超过则进行压缩
        private int MaxImgWidth = 3092;
        //图片ctrl的高度
        private int ItemCtrlHeight = 110;
        /// <summary>
        /// Overlay shown over the form while the document is being fetched, and hidden once it
        /// opens or the fetch fails.
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();
        private BackgroundWorker DownloadWorker = new BackgroundWorker();
        private BackgroundWorker ChangeToImgWorker = new BackgroundWorker();
        /// <summary>
        /// Builds a viewer for an existing show item, with no resource and no host form.
        /// </summary>
        public PDFViewer(LessonImgShowItem item)
        {
            InitializeComponent();
            this.imgShowItem = item;
            this._resMain = null;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// Builds a viewer for a teacher resource. The cache file name joins the resource id and
        /// title under the resource save folder.
        /// </summary>
        public PDFViewer(TeacherResource res, ResourceMain resmain)
        {
            InitializeComponent();
            this._curRes = res;
            this._resMain = resmain;
            this._curRes.localSaveFullPath = Path.Combine(SysSettingBll.g_ResourceFileSavePath, this._curRes.id + this._curRes.title);

            this.imgShowItem = new LessonImgShowItem();
            this.imgShowItem.imgMetaList = new List<LessonImgMeta>();
            // The "pdf_" id also names the folder the page images are saved in and prefixes every
            // page meta id.
            this.imgShowItem.id = string.Format("pdf_{0}", res.id);
            this.imgShowItem.showTitle = res.title;
            this.imgShowItem.type = LessonImgShowItem.ShowItemType.PDFimg;
            this.imgShowItem.curShowIndex = 0;
            var dataItem = new CSItem();
            dataItem.id = this._curRes.id;
            dataItem.type = (int)CSTreeNodeType.Resource_File;
            dataItem.name = this._curRes.title;
            dataItem.resourceUrl = this._curRes.url;
            this.imgShowItem.dataItem = dataItem;
            this.lbl_previewtitle.Text = res.title;
            // Preview mode hides the button bar and uses the preview top bar with Back and
            // Collection. DrawBoard shows Cut, and any other mode shows Send and Cancel without
            // Cut.
            if (resmain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                this.flp_BtnTool.Visible = false;
                this.p_topBar.Visible = false;
                this.p_topBarForPreview.Visible = true;
            }
            else if (resmain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                this.flp_BtnTool.Visible = true;
                this.btn_Cut.Visible = true;
                this.p_topBar.Visible = true;
                this.p_topBarForPreview.Visible = false;
            }
            else
            {
                this.flp_BtnTool.Visible = true;
                this.btn_Cut.Visible = false;
                this.p_topBar.Visible = true;
                this.p_topBarForPreview.Visible = false;
            }
        }
        private void PDFViewer_Load(object sender, EventArgs e)
        {
            lbl_Title.Text = imgShowItem.showTitle;
            pB_page.BackgroundImageLayout = ImageLayout.Zoom;
            // Wheel handlers are attached in code because the designer only wires Scroll and the
            // mouse button events.
            pB_page.MouseWheel += pB_page_MouseWheel;
            flp_ImgMataList.MouseWheel += flp_ImgMataList_MouseWheel;
            // Stays hidden until the download worker gets the favourite status from the server.
            btn_collection.Visible = false;       
            Initial();
        }
        void Initial()
        {
            // Loading starts only when the item has no pages yet. The render worker's handlers are
            // wired here as well, because it is first used only after the download has run.
            if (imgShowItem == null || imgShowItem.imgMetaList == null || imgShowItem.imgMetaList.Count == 0)
            {
                flp_ImgMataList.Controls.Clear();
                imgShowItem.imgMetaList = new List<LessonImgMeta>();
                imgShowItem.curShowIndex = 0;
                DownloadWorker.DoWork += DownloadCwWorker_DoWork;
                DownloadWorker.RunWorkerCompleted += DownloadCwWorker_RunWorkCompleted;
                DownloadWorker.WorkerSupportsCancellation = true;
                DownloadPdf();
                ChangeToImgWorker.DoWork += ChangeToImgWorker_DoWork;
                ChangeToImgWorker.RunWorkerCompleted += ChangeToImgWorker_RunWorkerCompleted;
            }
        }
        /// <summary>
        /// Disposes every page meta and empties the list; the thumbnail controls and the large page
        /// are left as they are.
        /// </summary>
        public void ClearAll()
        {
            if (imgShowItem != null && imgShowItem.imgMetaList != null)
            {
                foreach (var meta in imgShowItem.imgMetaList)
                {
                    meta.Dispose();
                }
                imgShowItem.imgMetaList.Clear();
            }
        }
        /// <summary>
        /// 展示或隐藏PDF
        /// </summary>
        /// <param name="show"></param>
        public void ShowAndHidePDF(bool show = true)
        {
            // Marshals onto the UI thread, because the download worker calls this for the first
            // page.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ShowAndHidePDF(show);
                }));
                return;
            }
            if (imgShowItem == null)
            {
                return;
            }
            if (show)
            {
                //加载显示指定的图片
                var index = 0;
                if (imgShowItem.curShowIndex > 0)
                {
                    index = imgShowItem.curShowIndex - 1;
                }
                // A page whose thumbnail hasn't been built yet is not selected, and no error is
                // raised.
                if (index < flp_ImgMataList.Controls.Count)
                {
                    var imgcontrol = flp_ImgMataList.Controls[index];
                    var pictrl = (ImgPreviewItemCtrl)imgcontrol;
                    pictrl.Select();
                    pictrl.SetSelected();
                }
            }
            else
            {
                // Hiding clears the large page and disposes its image.
                LoadPbImage(null);
            }
        }
        /// <summary>
        /// 预加载需要显示的图片
        /// </summary>
        public void PreLoad()
        {
            // Starts the next batch once the current index reaches the last two thumbnails. For
            // example, with 15 thumbnails an index of 14 or more triggers it.
            if (imgShowItem.curShowIndex > flp_ImgMataList.Controls.Count - 2)
            {
                TransformPdfToLocalImg();
            }
        }
        /// <summary>
        /// 将PDF转换为图片
        /// </summary>
        void TransformPdfToLocalImg()
        {
            // With no open document, the whole download is restarted instead, which clears the
            // strip and renders the first batch again.
            if (_curPdf == null)
            {
                DownloadPdf();
                return;
            }
            // Only one batch runs at a time, so a request made while the worker is busy is
            // dropped; the next scroll asks again.
            if (!ChangeToImgWorker.IsBusy)
            {
                // The cursor starts at the thumbnail count, so a page that failed to render
                // earlier is tried again in this batch.
                pdfChangeBegin = flp_ImgMataList.Controls.Count;
                // Layout stays suspended while the worker adds thumbnails, and the completion
                // handler resumes it.
                flp_ImgMataList.SuspendLayout();
                ChangeToImgWorker.RunWorkerAsync();
            }
        }
        void ChangeToImgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            flp_ImgMataList.ResumeLayout();
            pdfChangeBegin = flp_ImgMataList.Controls.Count;
        }
        /// <summary>
        /// Renders up to MaxLenthPerPage pages from the cursor on a worker thread. Only pages that
        /// already have a meta from the download worker are rendered, and each page saved adds a
        /// thumbnail through Invoke.
        /// </summary>
        void ChangeToImgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            for (var i = pdfChangeBegin; i < (pdfChangeBegin + MaxLenthPerPage) && i < _curPdf.PageCount; i++)
            {
                if (i < imgShowItem.imgMetaList.Count)
                {
                    var imgmeta = imgShowItem.imgMetaList[i];
                    var ret = SaveOnePdfImgPage(i, imgmeta.m_sLocalSaveFullPath);
                    if (ret)
                    {
                        AddImgPreviewItem(imgmeta);
                    }
                }
            }
        }
        /// <summary>
        /// Runs only when the download worker is idle. It disposes any previous document, clears
        /// the strip and the large page, and covers the form with the overlay. The completion
        /// handler resumes the layout.
        /// </summary>
        private void DownloadPdf()
        {
            if (!DownloadWorker.IsBusy)
            {
                if (this._curPdf != null)
                {
                    this._curPdf.Dispose();
                }
                this.flp_ImgMataList.Controls.Clear();
                this.LoadPbImage(null);
                this.flp_ImgMataList.SuspendLayout();
                this.opcmd.ShowOpaqueLayer(this, 150, true, "正在获取文档...");
                this.DownloadWorker.RunWorkerAsync();
            }
        }
        void DownloadCwWorker_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            flp_ImgMataList.ResumeLayout();
            // A failed download or open (the worker threw, or no document was opened) takes the
            // overlay down and is told to the user.
            if (e.Error != null || this._curPdf == null)
            {
                this.opcmd.HideOpaqueLayer(null);
                new FrmAlert(AlertType.Toast, "获取文档失败", "文档加载失败，请稍后重试!").ShowDialog();
            }
        }
        /// <summary>
        /// Runs on a worker thread, so each UI change goes through Invoke.
        /// </summary>
        void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The favourite status is fetched first. If it fails, the collection button stays
            // hidden but the pages still load.
            HttpResponseResult hrbetter = TeacherFlatApi.LookRepositories(this._curRes.id);
            if (hrbetter.CurrentErrorType == ErrorCode.SUCCESS)
            {
                TeacherResource TobjBase = (TeacherResource)hrbetter.finaleObj;
                this._curRes.isFavorite = TobjBase.isFavorite;
                this.Invoke(new MethodInvoker(() =>
                {
                    this.btn_collection.Visible = true;
                    if (this._curRes.isFavorite)
                    {
                        this.btn_collection.Text = "取消收藏";
                    }
                    else
                    {
                        this.btn_collection.Text = "收藏";
                    }
                }));
            }
            // Page images are stored in a folder named after the item id, under the courseware
            // image path.
            var savedir = Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, imgShowItem.id);
            FileHelper.CreateDir(savedir);
            MemoryStream ms = null;
            // A cached PDF from an earlier opening is read instead of being downloaded again.
            if (File.Exists(this._curRes.localSaveFullPath))  //判断是否已有缓存
            {
                ms = FileHelper.ReadTargetFileToStream(this._curRes.localSaveFullPath);
            }
            else
            {
                // The downloaded stream is also written to the cache path, so the next opening
                // takes the branch above.
                ms = Utility.DownLoadFileToMemoryStream(this._curRes.url, 300000);
                FileHelper.SafetySaveFile(ms, this._curRes.localSaveFullPath);
            }
            if (ms != null)
            {
                this._curPdf = PDFFile.Open(ms);
            }
            // The overlay comes down as soon as the document is open, before any page is rendered,
            // so thumbnails appear one by one.
            if (this.InvokeRequired && this.Disposing == false)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.opcmd.HideOpaqueLayer(null);
                }));
            }
            if (ms != null)
            {
                // A meta is made for every page, even pages past the first batch. The loop stops
                // early once the form starts being disposed.
                for (var i = 0; i <= this._curPdf.PageCount - 1 && this.Disposing == false; i++)
                {
                    var imgmeta = new LessonImgMeta();
                    imgmeta.id = string.Format("{0}_{1}", imgShowItem.id, i);
                    imgmeta.m_eImgType = LessonImgType.PdfImg;
                    // The title is numbered from the list count plus one, so it shows the 1-based
                    // page number.
                    imgmeta.ShowTitle = string.Format("第{0}页", imgShowItem.imgMetaList.Count + 1);
                    imgmeta.m_sUrl = "";
                    imgmeta.pageindex = i;
                    imgmeta.m_sLocalSaveFullPath = Path.Combine(savedir, imgmeta.id + IMG_SAVE_EXTENSION);

                    imgShowItem.imgMetaList.Add(imgmeta);
                    // Only pages below MaxLenthPerPage are rendered now; the rest wait for the
                    // scroll-driven batches.
                    if (i < MaxLenthPerPage)
                    {
                        // The cursor moves on even when the render fails, so a failed page is left
                        // to the next batch, which restarts from the thumbnail count.
                        pdfChangeBegin = i + 1;
                        var ret = SaveOnePdfImgPage(i, imgmeta.m_sLocalSaveFullPath);
                        if (ret)
                        {
                            AddImgPreviewItem(imgmeta);

                            //默认显示第一页
                            if (imgShowItem.imgMetaList.Count == 1)
                            {
                                ShowAndHidePDF(true);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true without rendering when the file already exists, so cached images are reused
        /// across openings and refreshes. It returns false for a missing document, an empty path or
        /// a failed render, and callers then skip the thumbnail.
        /// </summary>
        private bool SaveOnePdfImgPage(int pageindex, string savepath)
        {
            if (this._curPdf == null)
            {
                return false;
            }
            if (pageindex < 0 || pageindex > this._curPdf.PageCount)
            {
                return false;
            }
            if (string.IsNullOrEmpty(savepath))
            {
                return false;
            }
            if (File.Exists(savepath))
            {
                return true;
            }
            try
            {
                // Each page is rendered at 96 dpi.
                Image img = this._curPdf.GetPageImage(pageindex, 96f);
                // Wide pages are scaled down to MaxImgWidth while keeping the aspect ratio. For
                // example, 4000x3000 becomes 3092 wide and 3000*3092/4000 = 2319 high, using
                // integer division.
                if (img.Width > this.MaxImgWidth)
                {
                    int height = img.Height * this.MaxImgWidth / img.Width;
                    var temp_img = ImageHelper.ResizeImage(img, new Size(this.MaxImgWidth, height));
                    img.Dispose();
                    img = temp_img;
                }

                bool flag = FileHelper.SafetySaveImg(img, savepath, true);
                img.Dispose();
                return flag;
            }
            catch (Exception ex)
            {
                // Both the inner and the outer exception are logged, and the method then falls
                // through to return false.
                if (ex.InnerException != null)
                {
                    LogManager.WriteError(ex.InnerException.Message, ex.InnerException);
                }
                LogManager.WriteError(ex.Message, ex);
            }
            return false;
        }        
        /// <summary>
        /// Thumbnails are built on the UI thread, since both workers call this.
        /// </summary>
        void AddImgPreviewItem(LessonImgMeta imgmeta)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    AddImgPreviewItem(imgmeta);
                }));
                return;
            }
            var itemctrl = new ImgPreviewItemCtrl(imgmeta);
            // A click reads the page's cached JPEG and shows it in pB_page. It then removes the
            // highlight from the previously selected thumbnail and records this one as the
            // selection.
            itemctrl.ItemClickCallBack += (s) =>
            {
                itemctrl.SetBodyStyle(1);
                // The bitmap made from this stream is disposed inside LoadPbImage before the using
                // block closes the stream.
                using (var ms = FileHelper.ReadTargetFileToStream(s.m_sLocalSaveFullPath))
                {
                    if (ms == null)
                    {
                        LoadPbImage(null);
                    }
                    else
                    {
                        try
                        {
                            //图片占用 需要释放
                            var img = new Bitmap(ms);
                            LoadPbImage(img);
                        }
                        catch
                        {
                            // On a bad image the failure is only logged, and the previous large
                            // page stays on screen.
                            LogManager.WriteError("加载图片失败:" + s.m_sLocalSaveFullPath);
                        }
                    }
                }
                if (this.curSelectedImgPreviewCtrl != itemctrl && this.curSelectedImgPreviewCtrl != null)
                {
                    this.curSelectedImgPreviewCtrl.SetBodyStyle(0);
                }
                this.curSelectedImgPreviewCtrl = itemctrl;
            };
            // Width is fitted to the strip, minus its left padding and 25 pixels.
            itemctrl.Width = flp_ImgMataList.Width - flp_ImgMataList.Padding.Left - 25; //注意使用pdf的时尽量保证边界留白较少
            itemctrl.ShowImgOrHide(true); //加载图片
            itemctrl.SetBodyStyle(0);
            flp_ImgMataList.Controls.Add(itemctrl);
        }       
        /// <summary>
        /// Takes ownership of bi: it is disposed after resizing. Null only clears the current page.
        /// The copy is 1.2 times panel_body, so 644x275 gives 772x330; Zoom layout then keeps the
        /// page's aspect ratio inside it.
        /// </summary>
        void LoadPbImage(Image bi)
        {
            if (pB_page.BackgroundImage != null)
            {
                pB_page.BackgroundImage.Dispose();
                pB_page.BackgroundImage = null;
            }
            if (bi != null)
            {
                if (pB_page.BackgroundImage != null)
                {
                    pB_page.BackgroundImage.Dispose();
                    pB_page.BackgroundImage = null;
                }
                var ratio = 1.2f;
                var new_img = ImageHelper.ResizeImage(bi, new Size((int)(panel_body.Size.Width * ratio), (int)(panel_body.Size.Height * ratio)));
                bi.Dispose();
                pB_page.BackgroundImage = new_img;
            }
        }

        /// <summary>
        /// Pointer position inside pB_page at the moment the left button goes down.
        /// </summary>
        Point MouseDownLocation;   //记录鼠标拖动前的位置
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }
        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse coordinates are relative to pB_page, which moves with the drag, so the box
                // shifts by the pointer's offset from the press point. A press at x=100 followed
                // by a move to x=110 moves it 10 pixels right.
                this.pB_page.Left = e.X + this.pB_page.Left - MouseDownLocation.X;
                this.pB_page.Top = e.Y + this.pB_page.Top - MouseDownLocation.Y;
            }
        }

        /// <summary>
        /// Wheel up runs pic_ZoomOut_Click, which enlarges the page, and wheel down runs
        /// pic_ZoomIn_Click, which shrinks it.
        /// </summary>
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                this.pic_ZoomOut_Click(sender, e);
            }
            else
            {
                pic_ZoomIn_Click(sender, e);
            }
        }

        /// <summary>
        /// Enlarges the page by 10% per call and recentres it, so 644 wide becomes 708. It stops
        /// once the width is over 20 times the form's width or the height is over 20 times its
        /// height.
        /// </summary>
        private void pic_ZoomOut_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The statistics event depends on the mode; a viewer with no host form is counted as
            // DrawBoard.
            if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bfd.ToString());
            }
            else if (_resMain == null || _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bfd.ToString());
            }
            if (this.pB_page.Width > 20 * this.Width || this.pB_page.Height > 20 * this.Height)
            {
                return;
            }
            this.pB_page.SuspendLayout();
            this.pB_page.Width = (int)(1.1 * this.pB_page.Width);
            this.pB_page.Height = (int)(1.1 * this.pB_page.Height);
            FrmManangerHelper.SetCenterScreen(this.pB_page);
            this.pB_page.ResumeLayout();
        }

        /// <summary>
        /// Shrinks the page by 10% per call. It stops once both sides are under 80% of panel_body:
        /// for a 644x275 panel, width under 515.2 and height under 220.
        /// </summary>
        private void pic_ZoomIn_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (_resMain != null && _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bsx.ToString());
            }
            else if (_resMain == null || _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bsx.ToString());
            }
            if (this.pB_page.Width < this.panel_body.Width * 0.8 && this.pB_page.Height < this.panel_body.Height * 0.8)
            {
                return;
            }
            this.pB_page.SuspendLayout();
            this.pB_page.Width = (int)(0.9 * this.pB_page.Width);
            this.pB_page.Height = (int)(0.9 * this.pB_page.Height);
            FrmManangerHelper.SetCenterScreen(this.pB_page);
            this.pB_page.ResumeLayout();
        }

        /// <summary>
        /// Cancellation of the download is requested, then every thumbnail releases its image and
        /// is disposed before the forced collection.
        /// </summary>
        private void PDFViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DownloadWorker.IsBusy && DownloadWorker.WorkerSupportsCancellation)
            {
                DownloadWorker.CancelAsync();
            }
            // The list copy lets each disposed control leave the collection without breaking the
            // loop; only AddImgPreviewItem adds controls, so the cast holds.
            foreach (ImgPreviewItemCtrl item in flp_ImgMataList.Controls.Cast<ImgPreviewItemCtrl>().ToList())
            {
                item.ShowImgOrHide(false);
                item.Dispose();
            }
            flp_ImgMataList.Controls.Clear();
            GC.Collect();
            Application.DoEvents();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released so that the system move command can take over the
                // drag.
                Win32.ReleaseCapture();
                if (this.Parent == _resMain && _resMain != null)
                {
                    // When embedded, the host form is moved instead of the viewer.
                    Win32.SendMessage(_resMain.Handle, WM_SYSCOMMAND, SC_MOVE_HTCAPTION, 0);
                }
                else
                {
                    Win32.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE_HTCAPTION, 0);
                }
            }
        }
        /// <summary>
        /// When placed in _resMain, the viewer fills it and anchors to every side. Anywhere else it
        /// is sized down against its new parent.
        /// </summary>
        private void PDFViewer_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == _resMain && _resMain != null)
            {
                this.Height = _resMain.Height;
                this.Width = _resMain.Width;
                this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.Invalidate();
            }
            else
            {
                this.ChangeSizeAccordingToParent();
                this.StartPosition = FormStartPosition.CenterParent;
            }
        }
        /// <summary>
        /// Shrinks the viewer only when it reaches 80% of its parent on either side. The width is
        /// set to 90% of the parent and the height to 80%. With a parent 500 high, a height of 414
        /// is over 400, so the height becomes 400.
        /// </summary>
        void ChangeSizeAccordingToParent()
        {
            if (this.Parent == null)
            {
                return;
            }
            double x = 0.8;
            if (this.Parent.Height * x <= this.Height || this.Parent.Width * x <= this.Width)
            {
                if (this.Parent.Width * x < this.Width)
                {
                    this.Width = (int)(this.Parent.Width * 0.9);
                }
                if (this.Parent.Height * x < this.Height)
                {
                    this.Height = (int)(this.Parent.Height * x);
                }
            }
        }
        /// <summary>
        /// Restarts the download worker directly, without the overlay. The cached PDF and page
        /// images mean it usually reopens local files rather than fetching them again.
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            //刷新   
            if (!DownloadWorker.IsBusy)
            {
                flp_ImgMataList.Controls.Clear();
                imgShowItem.imgMetaList = new List<LessonImgMeta>();
                imgShowItem.curShowIndex = 0;
                DownloadWorker.RunWorkerAsync();
            }
        }
        //取消
        private void cbt_cancel_Click(object sender, EventArgs e)
        {
            // A null sender is ignored. The top bar's close button is wired to this same handler.
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_tpwjyl_Bqx.ToString());
            // The viewer is only hidden, not closed, so the FormClosing cleanup doesn't run here.
            if (this.Parent == _resMain && _resMain != null)
            {
                _resMain.Controls.Remove(this);
                this.Visible = false;
            }
            else
            {
                this.Visible = false;
            }
        }
        //发送
        private void btn_Send_Click(object sender, EventArgs e)
        {
            if (curSelectedImgPreviewCtrl == null)
            {
                return;
            }
            var curIndex = imgShowItem.curShowIndex;
            if (imgShowItem.imgMetaList != null && curSelectedImgPreviewCtrl != null && curSelectedImgPreviewCtrl.curMeta != null)
            {
                // Stores the selected meta's 0-based position in the list, or -1 if no meta has
                // its id.
                curIndex = imgShowItem.imgMetaList.FindIndex(p => p.id == curSelectedImgPreviewCtrl.curMeta.id);
            }
            imgShowItem.curShowIndex = curIndex;
            if (this.Parent == _resMain && _resMain != null)
            {
                this.Visible = false;
                // In DrawBoard mode the item and this viewer go to the host, which removes the
                // viewer and hides itself.
                if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                {
                    _resMain.SelectedLessonImgShowItem(imgShowItem,this);
                    _resMain.Controls.Remove(this);
                    _resMain.Visible = false;

                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bfs.ToString());
                }
                else
                {
                    // In other modes the host gets the resource, and the viewer is removed, hidden
                    // and disposed.
                    _resMain.SetSelectedResource(_curRes);
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_tpwjyl_Bfs.ToString());

                    _resMain.Controls.Remove(this);
                    _resMain.SendToBack();
                    this.Hide();
                    base.Dispose();
                }
            }
            else
            {
                // Stand-alone, the item goes to the subscriber. Setting DialogResult ends
                // ShowDialog when the viewer was shown modally.
                if (this.LessonImgShowItemSelectedCallBack != null)
                {
                    this.LessonImgShowItemSelectedCallBack(imgShowItem);
                }
                this.DialogResult = DialogResult.OK;
                this.Visible = false;
            }
        }
        //截图
        private void btn_Cut_Click(object sender, EventArgs e)
        {
            if (curSelectedImgPreviewCtrl == null)
            {
                return;
            }
            if (curSelectedImgPreviewCtrl.curMeta == null)
            {
                return;
            }
            // The dialog is created and positioned before the page image is read.
            var frm = new FrmImgSelector(ImgSelectorMode.Cut);
            frm.StartPosition = FormStartPosition.CenterScreen; //解决高DPI下的撑大问题

            // Cutting works on the cached full page image of the selected thumbnail; without it there
            // is nothing to cut.
            var ms = FileHelper.ReadTargetFileToStream(curSelectedImgPreviewCtrl.curMeta.m_sLocalSaveFullPath);
            if (ms == null)
            {
                return;
            }
            try
            {
                // An image that cannot be decoded leaves OrignalImg unset, and the dialog is still
                // shown.
                frm.OrignalImg = new Bitmap(ms);
            }
            catch { }
            // SelectDone forwards the cut region through ImgSendCallBack.
            frm.selectDelegate = SelectDone;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Both the confirm and the cancel statistics are sent only in DrawBoard mode or
                // with no host form.
                if (_resMain == null || _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bjt.ToString());
                }
            }
            else
            {
                if (_resMain == null || _resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_pdfwjyl_Bqx.ToString());
                }
            }
            // The dialog's image reads from the stream while it is shown (the dialog disposes the image on closing).
            ms.Dispose();
        }
        /// <summary>
        /// Does nothing when no one subscribes to ImgSendCallBack.
        /// </summary>
        void SelectDone(System.Drawing.Image selectImg, double scalex)
        {
            if (this.ImgSendCallBack != null)
            {
                this.ImgSendCallBack(selectImg, scalex);
            }
        }
        /// <summary>
        /// Treats each thumbnail as ItemCtrlHeight high and loads the next batch once the bottom of
        /// the visible area passes the fourth thumbnail from the end. With 15 thumbnails the limit
        /// is 11*110 = 1210, so it fires when the scroll value plus LargeChange goes over 1210.
        /// </summary>
        private void flp_ImgMataList_Scroll(object sender, ScrollEventArgs e)
        {
            //滚动到快显示完毕（倒数第4个时加载）
            if (flp_ImgMataList.VerticalScroll.Value + flp_ImgMataList.VerticalScroll.LargeChange > (flp_ImgMataList.Controls.Count - 4) * ItemCtrlHeight)
            {
                TransformPdfToLocalImg();
            }
        }
        void flp_ImgMataList_MouseWheel(object sender, MouseEventArgs e)
        {
            // Scrolling with the wheel does not raise Scroll, so the same check is run here; the
            // handler never reads the event arguments.
            flp_ImgMataList_Scroll(flp_ImgMataList, null);
        }
        //后退事件
        private void lable_back_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }//埋点
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bfh.ToString());
            // Only an embedded viewer leaves; stand-alone, Back records the statistic and nothing
            // else.
            if (this.Parent == _resMain && _resMain != null)
            {
                _resMain.Controls.Remove(this);
                this.Visible = false;
            }
        }
        //收藏
        private void btn_collection_Click_1(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The toggle request runs on the UI thread, and the local flag flips only after the
            // server reports success.
            var result = TeacherFlatApi.EditFavoriteStatus(this._curRes, !this._curRes.isFavorite);
            if (result != null && result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                this._curRes.isFavorite = !this._curRes.isFavorite;
                if (this._curRes.isFavorite)
                {
                    this.btn_collection.Text = "取消收藏";
                    // Favourite statistics are recorded only in Preview mode, where the collection
                    // button is shown.
                    if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                    {
                        StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bsc.ToString());
                    }
                }
                else
                {
                    this.btn_collection.Text = "收藏";
                    if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
                    {
                        StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_padwjyl_Bqxsc.ToString());
                    }
                }
            }
            else
            {
                // On failure the flag and the button text stay as they were.
                new FrmAlert(AlertType.Toast, "提交有误", "更改资源收藏状态失败，请稍后重试!").ShowDialog();
            }
        }
    }
}
