/*
 * Turns courseware, resource PDFs and screen captures into images and hands them to the host one
 * at a time through the HandleLoadNextImgItemCallBack event. Items enter through AddResource,
 * which renders PDF pages to JPEG files on a worker thread, or AddImgShowItem, which takes
 * prepared items and prefetches PPT images in the background; both go through
 * AddLessonImgShowItemToList, which marshals to the UI thread and selects the item in the
 * drop-down form CwSelectedFrm. That selection is the shared state: NextPage_Click, UpdateIndex
 * and the preview button all read CwSelectedFrm.SelectedItem, and each item's curShowIndex records
 * how far paging has gone. Preview viewers are created once per item, cached in cwviewerList or
 * pdfViewList by guid, and disposed by ClearAll.
 */
using sellaVio.Class.Drawing;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using sellaVio.View.CommonContrls;
using sellaVio.View.Res;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace sellaVio.View.DrawBoard
{
    using sellaVio.View;

    public partial class LoadCwComponent : UserControl
    {
        /* 保存的图片格式 */

        public const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// Every item added to the drop-down; AddImgShowItem checks membership here to decide
        /// between adding a new item and reselecting an existing one.
        /// </summary>
        private List<LessonImgShowItem> lessonImgShowItemList = new List<LessonImgShowItem>();

        /// <summary>
        /// Receives a meta whose insertImgMeta holds the image and its placement; ShowNextPage and
        /// SelectDone raise it.
        /// </summary>
        public delegate void LoadNextImgItemHandle(LessonImgMeta meta);

        /// <summary>
        /// Backing field for the event below; ShowNextPage and SelectDone invoke it directly after
        /// a null check.
        /// </summary>
        private LoadNextImgItemHandle loadNextImgItemCallBack;
        /// <summary>
        /// Subscriptions use a lock-free retry loop, so adds and removes from different threads do
        /// not overwrite each other.
        /// </summary>
        public event LoadNextImgItemHandle HandleLoadNextImgItemCallBack
        {
            add
            {
                // Combine the snapshot with the new handler and publish it only if the field still
                // holds that snapshot; if another thread changed it meanwhile, CompareExchange
                // returns the newer value and the loop retries with it.
                LoadNextImgItemHandle handle;
                LoadNextImgItemHandle handle2 = loadNextImgItemCallBack;
                do
                {
                    handle = handle2;
                    LoadNextImgItemHandle value2 = (LoadNextImgItemHandle)Delegate.Combine(handle, value);
                    handle2 = System.Threading.Interlocked.CompareExchange<LoadNextImgItemHandle>(ref loadNextImgItemCallBack, value2, handle);
                }
                while ((object)handle2 != (object)handle);
            }
            remove
            {
                // Same retry pattern as add, using Delegate.Remove on the latest snapshot.
                LoadNextImgItemHandle handle;
                LoadNextImgItemHandle handle2 = loadNextImgItemCallBack;
                do
                {
                    handle = handle2;
                    LoadNextImgItemHandle value2 = (LoadNextImgItemHandle)Delegate.Remove(handle, value);
                    handle2 = System.Threading.Interlocked.CompareExchange<LoadNextImgItemHandle>(ref loadNextImgItemCallBack, value2, handle);
                }
                while ((object)handle2 != (object)handle);
            }
        }

        /// <summary>
        /// 目标课件图片存放的磁盘路径
        /// </summary>
        public string CoursewareImageSaveRootPath
        {
            // Root folder under which AddResource creates one subfolder per resource for its
            // rendered page images.
            get { return SysSettingBll.g_PelrozoCoursewareImgPath; }
        }

        /// <summary>
        /// 加载选择的课件的弹框
        /// </summary>
        private ItemSelectedFrm CwSelectedFrm;

        /// <summary>
        /// Preview viewers for non-PDF items, one per item guid, reused by tsb_ViewAllImg_Click and
        /// disposed in ClearAll.
        /// </summary>
        private List<CourseWareViewer> cwviewerList;

        /// <summary>
        /// Preview viewers for PDF items, matched by guid in the same way; ShowNextPage also looks
        /// here to call PreLoad.
        /// </summary>
        private List<PDFViewer> pdfViewList;

        /// <summary>
        /// 打开老师课件时 加载图片的缩放倍数
        /// </summary>
        private double _imgXShowScale = 0.8;

        /// <summary>
        /// Only builds the designer controls; the drop-down form and viewer lists are created later
        /// in the Load handler.
        /// </summary>
        public LoadCwComponent()
        {
            InitializeComponent();
        }

        private void LoadCwComponent_Load(object sender, EventArgs e)
        {
            // The drop-down is a non-top-level form configured to match panel_cb's width and font,
            // so it reads as a list hanging under the title label.
            CwSelectedFrm = new ItemSelectedFrm();
            CwSelectedFrm.ItemForeColor = System.Drawing.Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemOverForeColor = System.Drawing.Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemHeight = 50;
            CwSelectedFrm.Size = new System.Drawing.Size(panel_cb.Width, 50);
            CwSelectedFrm.HideAfterClickItem = true;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = System.Drawing.Color.FromArgb(230, 230, 230);
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            // Picking an item runs the same handler used after adding one, which refreshes the
            // page counter and title.
            CwSelectedFrm.ItemClickHandler += CwSelectedFrm_SelectedItem;
            CwSelectedFrm.VisibleChanged += CwSelectedFrm_VisibleChanged;

            // The drop-down is hosted by this control's parent rather than by the control itself,
            // so it can extend below the control's own 78-pixel height; pic_arrow_Click positions
            // it in parent coordinates.
            if (Parent != null)
            {
                Parent.Controls.Add(CwSelectedFrm);
            }
            // The viewer lists exist only after Load, which is why ClearAll checks them for null.
            cwviewerList = new List<CourseWareViewer>();
            pdfViewList = new List<PDFViewer>();
        }

        /// <summary>
        /// 清除掉所有的课件文件
        /// </summary>
        public void ClearAll()
        {
            // Raising this flag makes the PPT prefetch threads started by AddImgShowItem stop at
            // their next image.
            _isStopAllDownLoadTask = true;
            CwSelectedFrm.ClearItems();
            if (cwviewerList != null)
            {
                // Each viewer is cleared and disposed before the lists are emptied, so no cached
                // preview keeps its images after a reset.
                foreach (CourseWareViewer viewer in cwviewerList)
                {
                    if (viewer != null)
                    {
                        viewer.ClearAll();
                        viewer.Dispose();
                    }
                }
                cwviewerList.Clear();
            }
            if (pdfViewList != null && pdfViewList.Count > 0)
            {
                foreach (var viewer in pdfViewList)
                {
                    if (viewer != null)
                    {
                        viewer.ClearAll();
                        viewer.Dispose();
                    }
                }
                pdfViewList.Clear();
            }
        }

        /// <summary>
        /// 课件列表弹框显示状态改变时
        /// </summary>
        private void CwSelectedFrm_VisibleChanged(object sender, EventArgs e)
        {
            // The arrow image follows the drop-down state, and the z-order change keeps the open
            // list above sibling controls in the parent.
            if (CwSelectedFrm.Visible)
            {
                pic_arrow.Image = Properties.Resources.向上;

                CwSelectedFrm.BringToFront();
            }
            else
            {
                pic_arrow.Image = Properties.Resources.向下;

                CwSelectedFrm.SendToBack();
            }
        }

        /// <summary>
        /// 添加其他资源到备课, 比如 试卷等 内容全部用PDF来显示
        /// </summary>
        /// <param name="curres"></param>
        public void AddResource(TeacherResource curres)
        {
            // PDF rendering and saving run on a separate thread; UI updates inside it go through
            // AddLessonImgShowItemToList and UpdateIndex, which both marshal themselves with
            // Invoke.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                LessonImgShowItem item = new LessonImgShowItem();
                // The "res_" prefix plus the resource id names both the item and its image
                // subfolder, e.g. id 12 gives folder "res_12".
                item.id = string.Format("res_{0}", curres.id);

                item.showTitle = curres.title;
                item.imgMetaList = new List<LessonImgMeta>();

                // The item is added and selected before any page exists, so the drop-down shows it
                // at once with a count of 0 that grows as pages are saved.
                AddLessonImgShowItemToList(item);

                string filefullsavepath = System.IO.Path.Combine(CoursewareImageSaveRootPath, item.id);
                // The folder is prepared here before any page image is written into it.
                FileHelper.CreateDir(filefullsavepath);
                FileHelper.DeleteDir(filefullsavepath, false);

                System.IO.Stream pdfstream = null;
                /* 判断本地是否存在该文件 */
                if (!string.IsNullOrEmpty(curres.localSaveFullPath) && System.IO.File.Exists(curres.localSaveFullPath))
                {
                    pdfstream = FileHelper.ReadTargetFileToStream(curres.localSaveFullPath);
                }
                else
                {
                    pdfstream = Utility.DownLoadFileToMemoryStream(curres.url, 300000);
                }
                // When no stream is obtained, no pages are produced and the item stays in the list
                // with zero images.
                if (pdfstream != null)
                {
                    PDFFile pDFFile = null;
                    int minindex = 0;
                    // maxindex starts at -1 so that, if opening the PDF throws, the loop below
                    // runs zero times and pDFFile is never used.
                    int maxindex = -1;
                    try
                    {
                        pDFFile = PDFFile.Open(pdfstream);
                        maxindex = pDFFile.PageCount - 1;
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError(ex.Message, ex);
                    }
                    int maximgWidht = 3092;
                    // Pages are rendered in order; stopping when the control is disposing avoids
                    // touching a control that is being torn down.
                    for (int i = minindex; i <= maxindex; i++)
                    {
                        if (this.Disposing)
                        {
                            break;
                        }
                        try
                        {
                            // Each page is rendered at 96 dpi.
                            System.Drawing.Image pageimg = pDFFile.GetPageImage(i, 96);
                            /* 判断图片如果大于指定宽高值 则进行压缩 */
                            if (pageimg.Width > maximgWidht)
                            {
                                // The height is scaled by the same ratio as the width, multiplying
                                // before dividing to keep integer precision; a 4000x3000 page
                                // becomes 3092 x (3000*3092/4000) = 3092x2319.
                                int maximgheight = pageimg.Height * maximgWidht / pageimg.Width;
                                Image resizeimage = ImageHelper.ResizeImage(pageimg, new System.Drawing.Size(maximgWidht, maximgheight));
                                pageimg.Dispose();
                                pageimg = resizeimage;
                            }
                            LessonImgMeta meta = new LessonImgMeta();
                            // Meta ids follow "{item id}_{page index}", so page 0 of res_12 is
                            // saved as res_12_0.jpg in the item's folder.
                            meta.id = string.Format("{0}_{1}", item.id, i);
                            meta.m_eImgType = LessonImgType.PdfImg;
                            meta.m_sUrl = "";
                            meta.m_sLocalSaveFullPath = System.IO.Path.Combine(filefullsavepath, meta.id + IMG_SAVE_EXTENSION);

                            // Only pages that saved successfully enter imgMetaList, so the list
                            // and the page counter skip failed pages and stay contiguous.
                            if (FileHelper.SafetySaveImg(pageimg, meta.m_sLocalSaveFullPath, true))
                            {
                                item.imgMetaList.Add(meta);
                                UpdateIndex();
                            }
                            pageimg.Dispose();
                        }
                        catch (Exception ee)
                        {
                            // A failing page is logged, inner exception first, and the loop goes
                            // on with the next page.
                            if (ee.InnerException != null)
                            {
                                LogManager.WriteError(ee.InnerException.Message, ee.InnerException);
                            }
                            LogManager.WriteError(ee.Message, ee);
                        }
                    }
                }
                GC.Collect();
            });

            // The thread is built unconditionally but started only for a non-null resource, so its
            // body never sees a null curres.
            if (curres != null)
            {
                thread.Start();
            }
        }

        /// <summary>
        /// 添加事件
        /// 默认切换到当前显示的课件中
        /// </summary>
        /// <param name="imgshowitem"></param>
        public void AddImgShowItem(LessonImgShowItem imgshowitem, object otherinfo)
        {
            // A new item is added and selected; an item already in the list is just reselected,
            // and either way one page is then advanced.
            if (!lessonImgShowItemList.Contains(imgshowitem))
            {
                AddLessonImgShowItemToList(imgshowitem);

                if (imgshowitem.type == LessonImgShowItem.ShowItemType.PPT)
                {
                    // For PPT items, images not yet on disk are fetched in the background so later
                    // paging finds them locally; the loop ends early once ClearAll raises the stop
                    // flag.
                    Thread thread1 = new Thread(() =>
                        {
                            foreach (LessonImgMeta meta in imgshowitem.imgMetaList)
                            {
                                if (_isStopAllDownLoadTask)
                                {
                                    break;
                                }
                                if (!System.IO.File.Exists(meta.m_sLocalSaveFullPath))
                                {
                                    meta.GetImage(true);
                                }
                            }
                        });
                    thread1.Start();
                }

                // The viewer that produced the item is matched by exact runtime type and cached
                // once, so tsb_ViewAllImg_Click reuses it instead of building a new one.
                if (otherinfo != null && otherinfo.GetType() == typeof(CourseWareViewer))
                {
                    CourseWareViewer cwviewer = (CourseWareViewer)otherinfo;
                    if (!cwviewerList.Contains(cwviewer))
                    {
                        cwviewerList.Add((CourseWareViewer)otherinfo);
                    }
                }
                else if (otherinfo != null && otherinfo.GetType() == typeof(PDFViewer))
                {
                    PDFViewer pdfviewer = (PDFViewer)otherinfo;
                    if (!pdfViewList.Contains(pdfviewer))
                    {
                        pdfViewList.Add(pdfviewer);
                    }
                    // The PDF viewer is told to hide as the item is taken over by this control.
                    pdfviewer.ShowAndHidePDF(false);
                }
            }
            else
            {
                CwSelectedFrm.SetSelectedItem(imgshowitem);
                CwSelectedFrm_SelectedItem(imgshowitem, null);
            }
            // Goes through the click handler, so the 800 ms throttle applies here too; a null
            // sender keeps the toolbar from collapsing.
            NextPage_Click(null, null);
        }

        /// <summary>
        /// 记录上次点击下一页的时间
        /// </summary>
        private DateTime lastClickNextPageTime = DateTime.Now;
        /// <summary>
        /// 添加 imgshowitemsw
        /// </summary>
        /// <param name="item"></param>
        public void AddLessonImgShowItemToList(LessonImgShowItem item)
        {
            // Called from worker threads such as AddResource's; Invoke runs the body synchronously
            // on the UI thread, so the caller waits until the item is listed.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    AddLessonImgShowItemToList(item);
                }));
                return;
            }

            if (item == null)
            {
                return;
            }
            // Adding an item makes a hidden or disabled control usable again.
            if (!this.Visible)
            {
                this.Visible = true;
            }
            if (!this.Enabled)
            {
                this.Enabled = true;
            }
            lessonImgShowItemList.Add(item);

            CwSelectedFrm.AddItems(new List<object>() { item });
            CwSelectedFrm.SetSelectedItem(item);
            // Selection is set on the drop-down and then the handler is called directly, so the
            // title and counter update without waiting for a click.
            CwSelectedFrm_SelectedItem(item, null);
            // Pumps pending messages so the new entry paints while a long PDF load continues.
            Application.DoEvents();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void NextPage_Click(object sender, EventArgs e)
        {
            // Clicks closer than 800 ms to the last accepted one show an alert and are ignored;
            // the time is recorded only for accepted clicks.
            double ts = TimeHelper.GetTwoTimeDiffMS(lastClickNextPageTime, DateTime.Now);
            if (ts < 800)
            {
                FrmAlert alert = new FrmAlert(AlertType.Yes, "操作提示", "操作太频繁了，预览功能可快速找到页面");
                alert.ShowDialog();
                return;
            }
            lastClickNextPageTime = DateTime.Now;
            // The current item is whatever the drop-down has selected; with nothing selected the
            // click does nothing.
            LessonImgShowItem curitem = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
            if (curitem == null)
            {
                return;
            }
            ShowNextPage(curitem);
            // A real click while the toolbar is expanded collapses it after the page is sent.
            if (sender != null && this.Panel_percent.Visible)
            {
                btn_HideAndShow_Click(null, null);
            }
        }

        /// <summary>
        /// Sends the image at curShowIndex to the host and advances the index by one; the counter
        /// then reads "shown/total".
        /// </summary>
        private void ShowNextPage(LessonImgShowItem item)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowNextPage(item);
                }));
                return;
            }
            // Once every image has been sent, curShowIndex equals the count and further calls
            // return without change; e.g. with 5 images the sixth call stops here.
            if (item.curShowIndex >= item.imgMetaList.Count || item.curShowIndex < 0)
            {
                return;
            }
            LessonImgMeta meta = item.imgMetaList[item.curShowIndex++];
            if (item.type == LessonImgShowItem.ShowItemType.PPT)
            {
                // For PPT items only question, practice and knowledge-point images are forwarded;
                // other pages just advance the index.
                if (meta.m_eImgType == LessonImgType.Question
                    || meta.m_eImgType == LessonImgType.Practice
                    || meta.m_eImgType == LessonImgType.KnowledgePoint)
                {
                    // GetImage(true) loads the image, and the current percent setting becomes its
                    // horizontal scale.
                    meta.insertImgMeta = GenereateImageMeta(meta.GetImage(true), ImageXShowScale, meta.m_eImgType);
                    if (loadNextImgItemCallBack != null)
                    {
                        loadNextImgItemCallBack(meta);
                    }
                }
            }
            else if (item.type == LessonImgShowItem.ShowItemType.PDF)
            {
                // The matching PDF viewer, if one exists, is asked to PreLoad before the page is
                // sent.
                PDFViewer viewer = pdfViewList.Find(p => p.imgShowItem.guid == item.guid);
                if (viewer != null)
                {
                    viewer.PreLoad();
                }

                // For PDF items every page is forwarded regardless of image type.
                meta.insertImgMeta = GenereateImageMeta(meta.GetImage(true), ImageXShowScale, meta.m_eImgType);
                if (loadNextImgItemCallBack != null)
                {
                    loadNextImgItemCallBack(meta);
                }
            }
            UpdateIndex(item);
        }

        /// <summary>
        /// Values outside 0.6 to 1.0 are reset to 0.8 on read, so callers always get a scale in
        /// that range.
        /// </summary>
        public double ImageXShowScale
        {
            get
            {
                if (_imgXShowScale < 0.6 || _imgXShowScale > 1.0)
                {
                    _imgXShowScale = 0.8;
                }
                return _imgXShowScale;
            }
        }

        /// <summary>
        /// 更新标号信息
        /// </summary>
        private void UpdateIndex(LessonImgShowItem item = null)
        {
            // Called from the PDF worker thread and from the UI thread, hence the Invoke guard.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    UpdateIndex(item);
                }));
                return;
            }
            // Without an argument the drop-down's selected item is used; with neither, the label
            // stays as it is.
            if (item == null)
            {
                item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
                if (item == null)
                {
                    return;
                }
            }
            lbl_pageindex.Text = string.Format("{0}/{1}", item.curShowIndex, item.imgMetaList.Count);
        }

        /// <summary>
        /// 鼠标 选中课件中的某一个
        /// </summary>
        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            // sender here is the selected item itself, not a control; a sender of another type
            // throws on the cast and is swallowed by the empty catch.
            try
            {
                LessonImgShowItem item = (LessonImgShowItem)sender;
                if (item == null)
                {
                    return;
                }

                UpdateIndex(item);

                // The title label shows the item's ToString value.
                lbl_SeletedItemName.Text = item.ToString();
            }
            catch
            { }
        }

        /// <summary>
        /// 隐藏和展开当前的控件
        /// </summary>
        private void btn_HideAndShow_Click(object sender, EventArgs e)
        {
            // Designer widths give 94 + 20 = 114 collapsed and 114 + 276 = 390 expanded, the
            // control's designed width.
            int originalWidth = panel_NextPage.Width + panel_HideAndShow.Width;
            int newwidth = originalWidth + 276;
            int incHeight = 0;
            if (Panel_percent.Visible)
            {
                Panel_percent.Visible = false;
                panel_cb.Visible = false;
                btn_HideAndShow.Image = Properties.Resources.展开;
                // Collapsing moves the control right by 276 while narrowing it to 114, so its
                // right edge stays put and only the next-page button and toggle remain; expanding
                // reverses this.
                this.Location = new Point(this.Location.X + newwidth - originalWidth, this.Location.Y);
                Width = originalWidth;
                Height -= incHeight;
                // The drop-down hides along with the title it belongs under.
                CwSelectedFrm.Visible = false;
            }
            else
            {
                Panel_percent.Visible = true;
                panel_cb.Visible = true;
                btn_HideAndShow.Image = Properties.Resources.收起;
                this.Location = new Point(this.Location.X - newwidth + originalWidth, this.Location.Y);
                Width = newwidth;
                Height += incHeight;
            }
        }

        /// <summary>
        /// 工具条的移动事件
        /// </summary>
        private void panel_tool_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released before the message is sent to the control's handle, so
                // the toolbar and top bar move the control when dragged with the left button.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
        }

        private void tsb_CutCurrentImg_Click(object sender, EventArgs e)
        {
            // The screen is captured first, then shown full-screen in a modal selector in Cut
            // mode; SelectDone receives the chosen region and its scale.
            Image img = ImageHelper.GetScreenSnapshot();
            FrmImgSelector f = new FrmImgSelector(ImgSelectorMode.Cut);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.selectDelegate = this.SelectDone;
            f.OrignalImg = img;
            f.Location = new Point(0, 0);
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        /// <summary>
        /// Builds a fresh meta with no id or file path; typing the insert as Question makes it
        /// append at the given scale rather than start a new page.
        /// </summary>
        private void SelectDone(Image selectImg, double scalex)
        {
            LessonImgMeta meta = new LessonImgMeta();
            meta.m_eImgType = LessonImgType.PdfImg;
            meta.insertImgMeta = GenereateImageMeta(selectImg, scalex, LessonImgType.Question);
            if (loadNextImgItemCallBack != null)
            {
                loadNextImgItemCallBack(meta);
            }
        }

        /// <summary>
        /// Question-and-answer and first pages go on a new page at full scale; everything else is
        /// appended with scaleX from the caller and a fixed scaleY of 0.6.
        /// </summary>
        private InsertImageMeta GenereateImageMeta(Image targetimg, double scalex, LessonImgType lssimgtype)
        {
            InsertImageMeta meta = new InsertImageMeta();
            meta.srcImg = targetimg;
            meta.imgType = InsertImageType.RGB;
            meta.pointyType = PointYType.AllPage;
            if (lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage)
            {
                meta.positionType = InsertImagePositionType.NextPage;
                meta.scaleX = 1.0;
                meta.scaleY = 1.0;
            }
            else
            {
                meta.positionType = InsertImagePositionType.Append;
                meta.scaleX = scalex;
                meta.scaleY = 0.6;
            }
            return meta;
        }

        #region 私有变量

        /// <summary>
        /// 是否停止 所有的下载任务
        /// </summary>
        private bool _isStopAllDownLoadTask = false;
        #endregion
        private void tsb_ViewAllImg_Click(object sender, EventArgs e)
        {
            // Preview works on the drop-down's selected item; PDF items open a PDFViewer and all
            // others a CourseWareViewer.
            LessonImgShowItem item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
            if (item == null)
            {
                return;
            }
            if (item.type == LessonImgShowItem.ShowItemType.PDF)
            {
                // An existing viewer for the same item guid is reused rather than rebuilt.
                PDFViewer pdfviwer = pdfViewList.Find(p => p.imgShowItem.guid == item.guid);
                if (pdfviwer == null)
                {
                    pdfviwer = new PDFViewer(item);
                    pdfviwer.TopLevel = false;
                    pdfviwer.StartPosition = FormStartPosition.CenterParent;
                    pdfViewList.Add(pdfviwer);
                    // Choosing an item in the viewer feeds it back through AddImgShowItem with the
                    // viewer as otherinfo, then hides the viewer.
                    pdfviwer.LessonImgShowItemSelectedCallBack += (im) =>
                    {
                        this.AddImgShowItem(im, pdfviwer);
                        pdfviwer.Visible = false;
                    };
                    // Sending a captured region goes straight to SelectDone at the current percent
                    // scale.
                    pdfviwer.ImgSendCallBack += (img, s) =>
                    {
                        SelectDone(img, this.ImageXShowScale);
                        pdfviwer.Visible = false;
                    };
                    // Viewers are hosted by this control's grandparent, giving them a larger area
                    // than the control's own parent.
                    if (this.Parent.Parent != null)
                    {
                        this.Parent.Parent.Controls.Add(pdfviwer);
                    }
                    // Sizing happens after the viewer is added, since AdjustCtrlSize only resizes
                    // controls that have a parent.
                    AdjustCtrlSize(pdfviwer);
                }
                else
                {
                    // A cached viewer with no parent gets its selection callback subscribed again
                    // and is re-hosted, centered and resized.
                    if (pdfviwer.Parent == null)
                    {
                        pdfviwer.LessonImgShowItemSelectedCallBack += (im) =>
                        {
                            this.AddImgShowItem(im, pdfviwer);
                            pdfviwer.Visible = false;
                        };
                        pdfviwer.TopLevel = false;
                        this.Parent.Parent.Controls.Add(pdfviwer);
                        FrmManangerHelper.SetCenterScreen(pdfviwer);
                        AdjustCtrlSize(pdfviwer);
                    }
                    pdfviwer.StartPosition = FormStartPosition.CenterParent;
                    pdfviwer.ShowAndHidePDF(true);
                }

                // Every path ends by showing the viewer above its siblings.
                pdfviwer.IsShowSkin = false;
                pdfviwer.Visible = true;
                pdfviwer.BringToFront();
                pdfviwer.Show();
            }
            else
            {

                // Same reuse-by-guid logic as the PDF branch, using the courseware viewer list.
                CourseWareViewer cwviewer = cwviewerList.Find(p => p.imgShowItem.guid == item.guid);
                if (cwviewer == null)
                {
                    cwviewer = new CourseWareViewer(item);
                    cwviewer.TopLevel = false;

                    cwviewer.StartPosition = FormStartPosition.CenterParent;

                    cwviewerList.Add(cwviewer);
                    cwviewer.LessonImgShowItemSelectedCallBack += (im) =>
                    {
                        this.AddImgShowItem(im, cwviewer);
                        cwviewer.Visible = false;
                    };
                    cwviewer.ImgSendCallBack += (img, s) =>
                    {
                        SelectDone(img, this.ImageXShowScale);
                        cwviewer.Visible = false;
                    };
                    if (this.Parent.Parent != null)
                    {
                        this.Parent.Parent.Controls.Add(cwviewer);
                    }
                    AdjustCtrlSize(cwviewer);
                }
                else
                {
                    if (cwviewer.Parent == null)
                    {
                        cwviewer.LessonImgShowItemSelectedCallBack += (im) =>
                        {
                            this.AddImgShowItem(im, cwviewer);
                            cwviewer.Visible = false;
                        };
                        cwviewer.TopLevel = false;
                        this.Parent.Parent.Controls.Add(cwviewer);
                        FrmManangerHelper.SetCenterScreen(cwviewer);
                        AdjustCtrlSize(cwviewer);
                    }
                    cwviewer.StartPosition = FormStartPosition.CenterParent;
                    cwviewer.ShowAndHideCw(true);
                }
                cwviewer.IsShowSkin = false;
                cwviewer.Visible = true;
                cwviewer.BringToFront();
                cwviewer.Show();
            }

        }

        /// <summary>
        /// 调整指定窗口的Size
        /// </summary>
        /// <param name="targetctrl"></param>
        private void AdjustCtrlSize(Control targetctrl)
        {
            if (targetctrl.Parent != null)
            {
                // The control takes 25/32 of its parent's width and 4/5 of its height; a 1280x800
                // parent gives 1000x640.
                int width = targetctrl.Parent.Width * 25 / 32;
                int height = targetctrl.Parent.Height * 4 / 5;
                targetctrl.Size = new Size(width, height);
            }
            FrmManangerHelper.SetCenterScreen(targetctrl);
        }

        private void btn_Percent_Click(object sender, EventArgs e)
        {
            // One handler serves all five percent buttons: every button is reset to grey and only
            // the clicked one is highlighted.
            Button btn = sender as Button;
            Button temp;
            foreach (Control ctrl in Panel_percent.Controls)
            {
                if (ctrl.GetType() == typeof(Button))
                {
                    temp = (Button)ctrl;
                    temp.ForeColor = Color.FromArgb(102, 102, 102);
                    if (btn != null && btn.Name == temp.Name)
                    {
                        temp.ForeColor = Color.FromArgb(29, 174, 248);
                        // The percent comes from the button name, e.g. "btn_80" gives 80 and a
                        // scale of 0.8, with 60 passed to the helper as the fallback.
                        int percent = StringUtility.ToInt32Default(btn.Name.Replace("btn_", ""), 60);
                        _imgXShowScale = percent * 1.0 / 100.0;
                        // 100% is stored as 0.99 instead of 1.0.
                        if (_imgXShowScale == 1.0)
                        {
                            _imgXShowScale = 0.99;
                        }
                    }
                }
            }
        }

        private void pic_arrow_Click(object sender, EventArgs e)
        {
            CwSelectedFrm.Visible = !CwSelectedFrm.Visible;
            if (CwSelectedFrm.Visible)
            {
                // The drop-down lives in the parent, so panel_cw's position is offset by this
                // control's own; with panel_cw at (20,0) and 48 high, the list opens at (Left+20,
                // Top+48).
                CwSelectedFrm.Location = new Point(this.panel_cw.Left + this.Left, this.panel_cw.Bottom + this.Top);
            }
        }
    }
}
