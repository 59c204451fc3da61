/*
 * Feeds courseware page images, one per next-page click, to whoever subscribes to
 * HandleLoadNextImgItemCallBack. Show items come from two places: AddResource renders PDF pages to
 * JPEG files on a background thread, and AddImgShowItem takes items that a viewer hands over.
 * Every added item goes into lessonImgShowItemList and the drop-down popup, and becomes the
 * selection. A next-page click takes the selected item's page at curShowIndex, wraps it in an
 * InsertImageMeta sized by ImageXShowScale, raises the event and advances the index. The preview
 * button opens one reused viewer per item, and the snip button captures the screen for a crop that
 * is sent the same way. Load must have run first, because it creates the popup and both viewer
 * lists.
 */
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using Newtonsoft.Json;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WhiteBoardDll;
using TalveLix.Log;
using Utility = YxFudao_PC.UtilityHelper.Utility;
using ImageHelper = YxFudao_PC.UtilityHelper.ImageHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 用于上传附件后 生成 预览项
    /// </summary>
    public class LoadCwComponent : UserControl
    {
        /// <summary>
        /// 保存图片文件名扩展
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// Raised with a meta whose insertImgMeta is already filled in, both for the next page and
        /// for an inserted snip.
        /// </summary>
        public delegate void LoadNextImgItemHandle(LessonImgMeta meta);

        /// <summary>
        /// Subscribers receive metas from ShowNextPage and from SelectDone. With no subscriber,
        /// ShowNextPage still advances the item's index and updates the label.
        /// </summary>
        public event LoadNextImgItemHandle HandleLoadNextImgItemCallBack;

        /// <summary>
        /// 课件选择
        /// </summary>
        ItemSelectedFrm CwSelectedFrm;

        /// <summary>
        /// 课件图片保存相对路径
        /// </summary>
        public string CoursewareImageSaveRootPath
        {
            // The setting is read on every access, so AddResource builds its item folder under
            // whatever root the setting holds when the worker thread runs.
            get { return SysSettingBll.g_PelrozoCoursewareImgPath; }
        }

        /// <summary>
        ///	本地课件 exe课件查看器
        /// </summary>
        List<CourseWareViewer2> cwviewerList;

        /// <summary>
        ///	本地pd课件 exe课件查看器
        /// </summary>
        List<PDFViewer> pdfViewList;

        #region mutilPanel

        private System.Windows.Forms.Panel panel_NextPage;
        private System.Windows.Forms.Label lbl_Next;
        private System.Windows.Forms.Label lbl_pageindex;
        private System.Windows.Forms.Panel panel_HideAndShow;
        private System.Windows.Forms.Button btn_HideAndShow;
        private System.Windows.Forms.Panel panel_cw;
        private System.Windows.Forms.Panel panel_tool;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Button btn_PreView;
        private System.Windows.Forms.Button bt_Cut;
        private PanelEx Panel_percent;
        private System.Windows.Forms.Button btn_60;
        private System.Windows.Forms.Button btn_100;
        private System.Windows.Forms.Button btn_90;
        private System.Windows.Forms.Button btn_80;
        private System.Windows.Forms.Button btn_70;
        private PanelEx panel_cb;
        private System.Windows.Forms.PictureBox pic_arrow;
        private System.Windows.Forms.Label lbl_SeletedItemName;
        private System.Windows.Forms.Label label1;

        #endregion mutilPanel

        /// <summary>
        /// 显示比例 默认为0.8
        /// </summary>

        private double _imgXShowScale = 0.8;

        /// <summary>
        /// There is no setter, so outside code can only read the scale. Only btn_Percent_Click
        /// writes the backing field. The value is read whenever a page or a viewer-sent image goes
        /// out.
        /// </summary>
        public double ImageXShowScale
        {
            get
            {
                // Any stored scale outside [0.6, 1] is reset to 0.8 on read, so callers always get
                // a value in that range.
                if (_imgXShowScale < 0.6 || _imgXShowScale > 1)
                {
                    _imgXShowScale = 0.8;
                }

                return _imgXShowScale;
            }
        }

        /// <summary>
        /// Manual clicks and the programmatic call from AddImgShowItem share this timestamp. An
        /// item handed over within 800 ms of an accepted click therefore gets the refusal dialog
        /// and does not advance.
        /// </summary>
        private DateTime lastClickNextPageTime = DateTime.Now;//最后一次点击下一张的时间
        /// <summary>
        /// 课件显示列表
        /// </summary>
        List<LessonImgShowItem> lessonImgShowItemList = new List<LessonImgShowItem>();

        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Init

        /// <summary>
        /// Only the designer controls are built here. The popup and the viewer lists are created
        /// later, in the Load handler.
        /// </summary>
        public LoadCwComponent()
        {
            InitializeComponent();
        }
        #endregion Init

        #region FormEvent

        /// <summary>
        /// Wired to the Load event in InitializeComponent. This is the only place where
        /// CwSelectedFrm, cwviewerList and pdfViewList are assigned.
        /// </summary>
        private void LoadCwComponent_Load(object sender, EventArgs e)
        {
            // The list popup is a non-top-level form added to the parent's controls so it can
            // extend below this control. It is only added if a parent exists at Load.
            CwSelectedFrm = new ItemSelectedFrm();
            CwSelectedFrm.ItemForeColor = Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemHeight = 50;
            // The popup starts as wide as panel_cb, the name box it drops down from, and one 50 px
            // item high.
            CwSelectedFrm.Size = new Size(panel_cb.Width, 50);
            CwSelectedFrm.HideAfterClickItem = true;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = Color.FromArgb(230, 230, 230);
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            // A click in the popup goes to the same handler that AddLessonImgShowItemToList and
            // AddImgShowItem call directly, so the page label and name update the same way on both
            // paths.
            CwSelectedFrm.ItemClickHandler += new EventHandler(CwSelectedFrm_SelectedItem);
            CwSelectedFrm.VisibleChanged += new EventHandler(CwSelectedFrm_VisibleChanged);
            if (Parent != null)
            {
                Parent.Controls.Add(CwSelectedFrm);
            }
            // The viewer lists are created here, so ClearAll, AddImgShowItem and preview need Load
            // to have run first.
            cwviewerList = new List<CourseWareViewer2>();
            pdfViewList = new List<PDFViewer>();
        }

        /// <summary>
        /// Disposes every cached viewer so the next preview builds a new one. The show item list
        /// itself is kept.
        /// </summary>
        public void ClearAll()
        {
            // Popup entries are removed, but lessonImgShowItemList keeps its items, so the
            // duplicate check in AddImgShowItem still finds earlier items.
            CwSelectedFrm.ClearItems();
            // This list is null only when Load has not run yet.
            if (cwviewerList != null)
            {
                foreach (var cw in cwviewerList)
                {
                    if (cw != null)
                    {
                        cw.ClearAll();
                        cw.Dispose();
                    }
                }
                // The list is cleared after the loop instead of removing entries inside the
                // foreach, because changing a List during enumeration throws.
                cwviewerList.Clear();
            }
            if (pdfViewList != null && pdfViewList.Count > 0)
            {
                foreach (var cw in pdfViewList)
                {
                    if (cw != null)
                    {
                        cw.ClearAll();
                        cw.Dispose();
                    }
                }
                pdfViewList.Clear();
            }
        }

        /// <summary>
        /// Runs on every show and hide of the popup, including the toggles from pic_arrow_Click and
        /// btn_HideAndShow_Click.
        /// </summary>
        private void CwSelectedFrm_VisibleChanged(object sender, EventArgs e)
        {
            // The arrow image and z-order follow the popup. Bringing it to the front keeps it
            // above sibling controls while open.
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

        #endregion FormEvent

        #region PublicFunction

        /// <summary>
        /// 添加资源到图片播放列表 在子线程处理
        /// </summary>
        /// <param name="curres"></param>
        public void AddResource(TeacherResource curres)
        {
            // Pages are rendered on a background thread. The empty show item is added and selected
            // on the UI thread before rendering, so it appears at once with 0 pages and its count
            // grows as pages are saved.
            Thread addResT = new Thread(() =>
            {
                LessonImgShowItem item = new LessonImgShowItem();
                // The id is reused as the folder name and as the prefix of each page id. For
                // resource id 42, the folder is res_42 under the root and page 0 is saved as
                // res_42_0.jpg.
                item.id = string.Format("res_{0}", curres.id);
                item.showTitle = curres.title;
                item.imgMetaList = new List<LessonImgMeta>();
                AddLessonImgShowItemToList(item);
                string resLocalSaveDir = Path.Combine(CoursewareImageSaveRootPath, item.id);
                FileHelper.CreateDir(resLocalSaveDir);
                FileHelper.DeleteDir(resLocalSaveDir, false);
                System.IO.Stream tempstream = null;
                // A local copy is used when its path exists; otherwise the file is downloaded. A
                // null stream leaves the item with no pages.
                if (!string.IsNullOrEmpty(curres.localSaveFullPath) && File.Exists(curres.localSaveFullPath))
                {
                    tempstream = FileHelper.ReadTargetFileToStream(curres.localSaveFullPath);
                }
                else
                {
                    tempstream = Utility.DownLoadFileToMemoryStream(curres.url, 30000);
                }
                if (tempstream != null)
                {
                    PDFFile pdfdoc = null;
                    try
                    {
                        // If the stream does not open as a PDF, the thread logs and returns. The
                        // already added item keeps zero pages, and the GC.Collect at the end is
                        // skipped on this path.
                        pdfdoc = PDFFile.Open(tempstream);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError(ex.Message, ex);
                        return;
                    }
                    int pagebeginindex = 0;
                    // The range covers every page from 0 to PageCount - 1. A document with no
                    // pages runs no iterations.
                    int pageendindex = pdfdoc.PageCount - 1;
                    int resizew = 3092;//解决直接上课字迹模糊问题
                    for (int pg = pagebeginindex; pg <= pageendindex; pg++)
                    {
                        // Rendering stops early once the control starts disposing.
                        if (Disposing) break;
                        try
                        {
                            // Only pages wider than resizew are changed. Narrower pages are saved
                            // at their rendered size and are never enlarged.
                            Image orignalimg = pdfdoc.GetPageImage(pg, 96.0f);
                            if (orignalimg != null && orignalimg.Width > resizew)
                            {
                                // Pages wider than resizew are scaled down with the aspect ratio
                                // kept, using integer division. For example, a 4000x3000 page
                                // becomes 3092x2319 (3000 * 3092 / 4000).
                                int resizeh = orignalimg.Height * resizew / orignalimg.Width;
                                Image resizeimg = ImageHelper.ResizeImage(orignalimg, new Size(resizew, resizeh));
                                // The original is disposed once the resized copy exists. The
                                // variable then points at the copy, so the Dispose call further
                                // down releases the copy.
                                orignalimg.Dispose();
                                orignalimg = resizeimg;
                            }
                            LessonImgMeta met = new LessonImgMeta();
                            met.id = string.Format("{0}_{1}", item.id, pg);
                            met.m_eImgType = LessonImgType.PdfImg;
                            met.m_sUrl = "";
                            met.m_sLocalSaveFullPath = Path.Combine(resLocalSaveDir, string.Format("{0}{1}", met.id, IMG_SAVE_EXTENSION));
                            // A page is listed only if its image was saved. The id keeps the PDF
                            // page number, so ids can have gaps where pages failed.
                            if (FileHelper.SafetySaveImg(orignalimg, met.m_sLocalSaveFullPath, true))
                            {
                                item.imgMetaList.Add(met);
                                // UpdateIndex is called with no item, so it redraws the label for
                                // whatever is selected now. Because of the blocking Invoke, the
                                // render thread waits on the UI thread for each saved page.
                                UpdateIndex();
                            }
                            // The image is disposed after the save attempt, whether or not the
                            // save succeeded.
                            orignalimg.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // When an inner exception exists it is logged first, then the outer
                            // one. The loop then continues with the next page.
                            if (ex.InnerException != null)
                            {
                                LogManager.WriteError(ex.InnerException.Message, ex.InnerException);
                            }

                            LogManager.WriteError(ex.Message, ex);
                        }
                    }
                }

                // Reached when the loop ends or breaks on disposal, and also when no stream was
                // obtained.
                GC.Collect();
            });

            // The thread is created either way but started only for a non-null resource, because
            // the body reads curres without a null check.
            if (curres != null)
            {
                // A background thread does not keep the process alive when the application exits.
                addResT.IsBackground = true;
                addResT.Start();
            }
        }

        /// <summary>
        /// 添加显示项
        /// </summary>
        /// <param name="imgshowitem"></param>
        /// <param name="otherinfo"></param>
        /// <param name="isShowNextPage">是否显示下一张</param>
        public void AddImgShowItem(LessonImgShowItem imgshowitem, object otherinfo, bool isShowNextPage = true)
        {
            // An item already in the list is not added again. It is reselected instead, and its
            // page label and name are refreshed.
            if (!lessonImgShowItemList.Contains(imgshowitem))
            {
                // New items go through the same path as AddResource items, so they are already
                // selected before their viewer is recorded.
                AddLessonImgShowItemToList(imgshowitem);
                // The exact runtime type is compared, so subclasses of the viewer types are not
                // recorded.
                if (otherinfo != null && otherinfo.GetType() == typeof(CourseWareViewer2))
                {
                    CourseWareViewer2 tempcourseware = (CourseWareViewer2)otherinfo;
                    // The preview callbacks pass the same viewer every time. The Contains check
                    // keeps that viewer stored once, even though tsb_ViewAllImg_Click has already
                    // added it.
                    if (!cwviewerList.Contains(otherinfo))
                    {
                        cwviewerList.Add((CourseWareViewer2)otherinfo);
                    }
                }
                else if (otherinfo != null && otherinfo.GetType() == typeof(PDFViewer))
                {
                    PDFViewer tempcourseware = (PDFViewer)otherinfo;
                    if (!pdfViewList.Contains(tempcourseware))
                    {
                        pdfViewList.Add(tempcourseware);
                    }
                    // The PDF viewer is hidden once its item has been handed over.
                    tempcourseware.ShowAndHidePDF(false);
                }
            }
            else
            {
                CwSelectedFrm.SetSelectedItem(imgshowitem);
                CwSelectedFrm_SelectedItem(imgshowitem, null);
            }



            if (isShowNextPage)
            {
                // The selected item sends its page at curShowIndex straight away. A new item with
                // no pages yet sends nothing, because ShowNextPage returns when index 0 is not
                // below a count of 0.
                NextPage_Click(null, null);
            }
        }

        /// <summary>
        /// Called by AddResource from its worker thread and by AddImgShowItem on the UI thread.
        /// </summary>
        public void AddLessonImgShowItemToList(LessonImgShowItem item)
        {
            // Marshals to the UI thread with a blocking Invoke, so a background caller waits until
            // the item is added.
            if (this.InvokeRequired)
            {
                MethodInvoker p = delegate
                {
                    AddLessonImgShowItemToList(item);
                };
                this.Invoke(p);
            }
            else
            {
                // The null check runs after marshaling, so both thread paths ignore a null item
                // the same way.
                if (item == null) return;
                // Adding any item makes the control visible and enabled, so a hidden or disabled
                // toolbar reappears when its first item arrives.
                if (!this.Visible)
                {
                    this.Visible = true;
                }
                if (!this.Enabled)
                {
                    this.Enabled = true;
                }
                // There is no duplicate check here; only AddImgShowItem filters repeats. Each
                // added item becomes the selection.
                lessonImgShowItemList.Add(item);
                CwSelectedFrm.AddItems(new List<object>() { item }, false);
                CwSelectedFrm.SetSelectedItem(item);
                CwSelectedFrm_SelectedItem(item, null);
            }
        }

        #endregion PublicFunction

        #region PrivateFunction

        /// <summary>
        /// Wired to the clicks of panel_NextPage, lbl_Next and lbl_pageindex, so the whole
        /// next-page block acts as one button.
        /// </summary>
        private void NextPage_Click(object sender, EventArgs e)
        {
            // Example: after a click accepted at time t, a click at t + 500 ms is refused. A click
            // at t + 900 ms is accepted, because the refused click did not move the timestamp.
            double timediffms = TimeHelper.GetTwoTimeDiffMS(lastClickNextPageTime, DateTime.Now);
            LogManager.WriteInfo("【画板Info】:点击【下一张】课件...");
            // Clicks closer together than 800 ms are refused with a dialog. The timestamp is only
            // updated when a click is accepted, and it starts at construction time. The
            // programmatic call from AddImgShowItem goes through the same check.
            if (timediffms < 800)
            {
                FrmAlert frm = new FrmAlert(AlertType.Yes, "操作提示", "操作太频繁了，预览功能可快速找到页面", "", "");
                // ShowDialog blocks until the alert is closed. This also happens when the call
                // came from AddImgShowItem.
                frm.ShowDialog();
                LogManager.WriteInfo("【画板Info】:点击【下一张】，提示太频繁了...");

            }
            else
            {
                lastClickNextPageTime = DateTime.Now;
                // The cast relies on the popup holding only LessonImgShowItem entries. The popup
                // is private, and AddLessonImgShowItemToList is the only method here that adds to
                // it.
                LessonImgShowItem item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
                if (item == null) return;
                ShowNextPage(item);
                // Only a real click (sender not null) collapses the expanded toolbar. Calls from
                // AddImgShowItem pass null and leave the layout alone.
                if (sender != null && Panel_percent.Visible)
                {
                    // The toggle collapses the toolbar here, because Panel_percent is visible at
                    // this point.
                    btn_HideAndShow_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 显示下一张
        /// </summary>
        /// <param name="item"></param>
        private void ShowNextPage(LessonImgShowItem item)
        {
            // The send and the label update run on the UI thread. A caller on another thread is
            // blocked until they finish.
            if (this.InvokeRequired)
            {
                MethodInvoker p = delegate
                {
                    ShowNextPage(item);
                };
                this.Invoke(p);
            }
            else
            {
                // Once the index reaches the page count nothing more is sent. It never wraps, so
                // the label stays at "N/N".
                if (item.curShowIndex >= item.imgMetaList.Count || item.curShowIndex < 0)
                {
                    return;
                }
                // Post-increment: the page at the current index is sent and the index then points
                // at the next one. The index moves even when the entry is null or the item type is
                // neither PPT nor PDFimg, so such a page is skipped without being sent.
                LessonImgMeta imgmeta = item.imgMetaList[item.curShowIndex++];
                if (imgmeta == null) return;
                // Only these two item types send anything. The meta's own m_eImgType then chooses
                // between full-page and centred placement inside GenereateImageMeta; for example,
                // a FirstPage meta goes full-page.
                if (item.type == LessonImgShowItem.ShowItemType.PPT)
                {
                    imgmeta.insertImgMeta = GenereateImageMeta(imgmeta.m_sLocalSaveFullPath, ImageXShowScale, imgmeta.m_eImgType);
                    if (HandleLoadNextImgItemCallBack != null)
                    {
                        HandleLoadNextImgItemCallBack(imgmeta);
                    }
                }
                else if (item.type == LessonImgShowItem.ShowItemType.PDFimg)
                {
                    // The lookup matches by guid, the same key tsb_ViewAllImg_Click uses to reuse
                    // a viewer. If no viewer exists yet, the preload is skipped and the page is
                    // still sent.
                    PDFViewer tempui = pdfViewList.Find(p => p.imgShowItem.guid == item.guid);
                    if (tempui != null)
                    {
                        tempui.PreLoad();
                    }
                    // PDF pages are inserted from an in-memory image after asking the matching
                    // viewer to preload. PPT pages are inserted by file path instead.
                    imgmeta.insertImgMeta = GenereateImageMeta(imgmeta.GetImage(true, 1),
                        ImageXShowScale, imgmeta.m_eImgType);
                    if (HandleLoadNextImgItemCallBack != null)
                    {
                        HandleLoadNextImgItemCallBack(imgmeta);
                    }
                }
                //更新索引
                UpdateIndex(item);
            }
        }

        /// <summary>
        /// 更新当前索引
        /// </summary>
        /// <param name="item"></param>
        private void UpdateIndex(LessonImgShowItem item = null)
        {
            // Because Invoke blocks, the PDF render thread pauses here until the label has been
            // written.
            if (this.InvokeRequired)
            {
                MethodInvoker p = delegate
                {
                    UpdateIndex(item);
                };
                this.Invoke(p);
            }
            else
            {
                // With no item given, the selected one is used; with no selection the label is
                // left alone. The label reads "pages sent/pages loaded".
                if (item == null)
                {
                    item = ((LessonImgShowItem)CwSelectedFrm.SelectedItem);
                    if (item == null) return;
                }
                // Before any page is sent the label reads 0/N. After all N pages have been sent it
                // reads N/N.
                lbl_pageindex.Text = String.Format("{0}/{1}", item.curShowIndex, item.imgMetaList.Count);
            }
        }

        /// <summary>
        /// 课件选择回掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                // Called directly with the item as sender. A wrong sender type is swallowed by the
                // empty catch.
                LessonImgShowItem item = (LessonImgShowItem)sender;
                // Casting a null sender gives null rather than throwing, so a call with no sender
                // stops at this check.
                if (item == null) return;
                UpdateIndex(item);
                lbl_SeletedItemName.Text = item.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to btn_HideAndShow. NextPage_Click also calls it, after a real click.
        /// </summary>
        private void btn_HideAndShow_Click(object sender, EventArgs e)
        {
            // With the designer sizes, initwidth is 94 + 20 = 114 and the expanded width is 390.
            // Collapsing moves the control 276 px right and narrows it to 114, so the right edge
            // stays put. Expanding reverses this. Height is unchanged because amplificationheight
            // is 0.
            int initwidth = panel_NextPage.Width + panel_HideAndShow.Width;
            int amplificationwidth = initwidth + 276;
            int amplificationheight = 0;
            if (Panel_percent.Visible)
            {
                Panel_percent.Visible = false;
                panel_cb.Visible = false;
                btn_HideAndShow.Image = Properties.Resources.展开;
                // Example: a control at X = 1000 moves to 1276 when collapsed. Expanding from
                // there returns it to 1000.
                this.Location = new Point(this.Location.X + amplificationwidth - initwidth, this.Location.Y);
                this.Width = initwidth;
                this.Height -= amplificationheight;
                // Collapsing also closes the popup, and its VisibleChanged handler resets the
                // arrow image. Expanding leaves the popup closed.
                CwSelectedFrm.Visible = false;
                LogManager.WriteInfo("【画板Info】:点击下一张展开...");
            }
            else
            {
                Panel_percent.Visible = true;
                panel_cb.Visible = true;
                btn_HideAndShow.Image = Properties.Resources.收起;
                this.Location = new Point(this.Location.X - amplificationwidth + initwidth, this.Location.Y);
                this.Width = amplificationwidth;
                this.Height += amplificationheight;
                LogManager.WriteInfo("【画板Info】:点击下一张收起...");
            }
        }

        #endregion PrivateFunction

        /// <summary>
        /// Wired to MouseDown of panel_tool and of p_topBar, the lower bar behind the buttons.
        /// </summary>
        private void panel_tool_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts this; capture is released before the message is sent.
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(Handle, 274, 61458, 0);
            }
        }


        /// <summary>
        /// 截取当前图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_CutCurrentImg_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before the selector form opens, so the selector does not
            // appear in the captured image.
            Image tempimg = GetScreenSnapshot();
            LogManager.WriteInfo("【画板Info】:点击【截图】...");
            FrmImgSelector fripickimg = new FrmImgSelector(ImgSelectorMode.Cut);
            fripickimg.StartPosition = FormStartPosition.CenterScreen;
            // The selector calls SelectDone with the cropped image and its own scale, and that
            // image is then sent like a page.
            fripickimg.selectDelegate = SelectDone;
            // The full-screen bitmap is what the user crops from. It is null if the capture threw.
            fripickimg.OrignalImg = tempimg;
            fripickimg.Location = new System.Drawing.Point(0, 0);
            fripickimg.WindowState = FormWindowState.Maximized;
            fripickimg.ShowDialog();
        }

        /// <summary>
        /// 选择完成
        /// </summary>
        /// <param name="selectImg"></param>
        private void SelectDone(Image selectImg, double scalex)
        {
            // Snips are positioned as LessonImgType.Question, so they are centred at scalex, never
            // shown as a full page, even though the meta is tagged PdfImg.
            LessonImgMeta imgmeta = new LessonImgMeta();
            imgmeta.m_eImgType = LessonImgType.PdfImg;
            imgmeta.insertImgMeta = GenereateImageMeta(selectImg, scalex, LessonImgType.Question);
            if (HandleLoadNextImgItemCallBack != null)
            {
                // Subscribers get a meta with no id and no local path, only m_eImgType and
                // insertImgMeta, unlike the metas that ShowNextPage sends.
                HandleLoadNextImgItemCallBack(imgmeta);
            }
        }

        /// <summary>
        /// 生成插入图片Meta
        /// </summary>
        /// <param name="targetimg"></param>
        /// <param name="scalex"></param>
        /// <returns></returns>
        private InsertImageMeta GenereateImageMeta(System.Drawing.Image targetimg, double scalex, LessonImgType lssimgtype)
        {
            InsertImageMeta meta = new InsertImageMeta();
            meta.srcImg = targetimg;
            meta.imgType = InsertImageType.FromLocalFile;
            meta.pointyType = PointYType.PointYFromTop;
            //屏幕共享出来的页面 首页 答疑图 显示为 整页
            if (lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage)
            {
                meta.positionType = InsertImagePositionType.ImgPositionPointZeroWithMaxScale;
                // Full-page types ignore scalex and use 1 on both axes. For example, a FirstPage
                // meta is placed at scale 1 even when ImageXShowScale is 0.8.
                meta.scaleX = 1;
                meta.scaleY = 1;
            }
            else
            {
                meta.positionType = InsertImagePositionType.ImgPositionScaleInCenter;
                // Other types take scalex, with scaleY fixed at 0.6. From the percent buttons
                // scalex is 0.6 to 0.99, so 70% gives scaleX 0.7 and scaleY 0.6.
                meta.scaleX = scalex;
                meta.scaleY = 0.6;
            }
            return meta;
        }

        /// <summary>
        /// Same placement rules as the image overload, but srcImg is left null and only the file
        /// path is set.
        /// </summary>
        private InsertImageMeta GenereateImageMeta(string imgfullpath, double scalex, LessonImgType lssimgtype)
        {
            InsertImageMeta meta = new InsertImageMeta();
            meta.srcImg = null;
            meta.imgLocalPath = imgfullpath;
            meta.imgType = InsertImageType.FromLocalFile;
            meta.pointyType = PointYType.PointYFromTop;
            //屏幕共享出来的页面 首页 答疑图 显示为 整页
            if (lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage)
            {
                meta.positionType = InsertImagePositionType.ImgPositionPointZeroWithMaxScale;
                meta.scaleX = 1;
                meta.scaleY = 1;
            }
            else
            {
                meta.positionType = InsertImagePositionType.ImgPositionScaleInCenter;
                // The placement rules match the image overload exactly, so any change to them has
                // to be made in both overloads.
                meta.scaleX = scalex;
                meta.scaleY = 0.6;
            }
            return meta;
        }

        /// <summary>
        /// 查看全部课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_ViewAllImg_Click(object sender, EventArgs e)
        {
            // Preview works on the selected item only. With nothing selected, the button does
            // nothing.
            LessonImgShowItem item = (LessonImgShowItem)CwSelectedFrm.SelectedItem;
            if (item == null) return;
            LogManager.WriteInfo("【画板Info】:点击下一张【查看所有课件眼睛】...");
            if (item.type == LessonImgShowItem.ShowItemType.PDFimg)
            {
                PDFViewer.LessonImgShowItemSelectedHandle handle = null;
                PDFViewer.ImgSendHandle pdfhandle = null;
                PDFViewer.LessonImgShowItemSelectedHandle loadocxHandle = null;
                // There is one viewer per show item, matched by guid, and it is reused on later
                // previews. Items that are not PDFimg use CourseWareViewer2 instead.
                PDFViewer pdfviwer = pdfViewList.Find(p => p.imgShowItem.guid == item.guid);
                if (pdfviwer == null)
                {
                    // There is one viewer per item. It is stored in pdfViewList before its
                    // callbacks can fire, so the later AddImgShowItem call finds it already
                    // listed.
                    pdfviwer = new PDFViewer(item);
                    pdfviwer.TopLevel = false;
                    pdfviwer.StartPosition = FormStartPosition.CenterParent;
                    pdfViewList.Add(pdfviwer);
                    // Choosing a page in the viewer adds its item and shows the next page. Sending
                    // an image inserts it at the current scale. Both then hide the viewer.
                    pdfviwer.LessonImgShowItemSelectedCallBack += handle = (im) =>
                    {
                        AddImgShowItem(im, pdfviwer, true);
                        pdfviwer.Visible = false;
                    };
                    pdfviwer.ImgSendCallBack += pdfhandle = (img, s) =>
                    {
                        SelectDone(img, ImageXShowScale);
                        pdfviwer.Visible = false;
                    };
                    // Parent is read without a check, so this needs the control to be sited. The
                    // viewer goes into the grandparent's controls, one level above the popup.
                    if (Parent.Parent != null)
                    {
                        Parent.Parent.Controls.Add(pdfviwer);
                    }
                    // Sizing runs after the viewer has been added, so it can read the
                    // grandparent's size. Without a grandparent, the viewer is only centred.
                    AdjustCtrlSize(pdfviwer);
                }
                else
                {
                    // A viewer that has lost its parent is re-attached. Only the selection
                    // callback is subscribed again here; the send callback is added only when the
                    // viewer is first created.
                    if (pdfviwer.Parent == null)
                    {
                        pdfviwer.LessonImgShowItemSelectedCallBack += loadocxHandle = (im) =>
                        {
                            AddImgShowItem(im, pdfviwer, true);
                            pdfviwer.Visible = false;
                        };
                        pdfviwer.TopLevel = false;
                        if (Parent.Parent != null)
                        {
                            Parent.Parent.Controls.Add(pdfviwer);
                        }
                        // The viewer is centred here and then resized and centred again by
                        // AdjustCtrlSize.
                        FrmManangerHelper.SetCenterScreen(pdfviwer);
                        AdjustCtrlSize(pdfviwer);
                    }
                    pdfviwer.StartPosition = FormStartPosition.CenterParent;
                    // A reused PDF viewer is revealed with ShowAndHidePDF(true), the reverse of
                    // the false call that AddImgShowItem makes on hand-over.
                    pdfviwer.ShowAndHidePDF(true);
                }
                // Both paths end here, so a new viewer and a reused one are shown and raised above
                // their siblings the same way.
                pdfviwer.IsShowSkin = false;
                pdfviwer.Visible = true;
                pdfviwer.BringToFront();
                pdfviwer.Show();
            }
            else
            {
                CourseWareViewer2.LessonImgShowItemSelectedHandle handle = null;
                CourseWareViewer2.ImgSendHandle cwhandle = null;
                CourseWareViewer2.LessonImgShowItemSelectedHandle loadocxHandle = null;
                // This is the same guid lookup as the PDF branch, made against cwviewerList.
                CourseWareViewer2 cwviewer = cwviewerList.Find(p => p.imgShowItem.guid == item.guid);
                if (cwviewer == null)
                {
                    cwviewer = new CourseWareViewer2(item);
                    cwviewer.TopLevel = false;
                    cwviewer.StartPosition = FormStartPosition.CenterParent;
                    cwviewerList.Add(cwviewer);
                    // The callbacks match the PDF branch. Choosing an item adds or reselects it
                    // and sends a page; sending an image inserts it at ImageXShowScale.
                    cwviewer.LessonImgShowItemSelectedCallBack += handle = (im) =>
                    {
                        AddImgShowItem(im, cwviewer, true);
                        cwviewer.Visible = false;
                    };
                    cwviewer.ImgSendCallBack += cwhandle = (img, s) =>
                    {
                        SelectDone(img, ImageXShowScale);
                        cwviewer.Visible = false;
                    };
                    if (Parent.Parent != null)
                    {
                        Parent.Parent.Controls.Add(cwviewer);
                    }
                    AdjustCtrlSize(cwviewer);
                }
                else
                {
                    if (cwviewer.Parent == null)
                    {
                        cwviewer.LessonImgShowItemSelectedCallBack += loadocxHandle = (im) =>
                        {
                            AddImgShowItem(im, cwviewer, true);
                            cwviewer.Visible = false;
                        };
                        cwviewer.TopLevel = false;
                        if (Parent.Parent != null)
                        {
                            Parent.Parent.Controls.Add(cwviewer);
                        }
                        FrmManangerHelper.SetCenterScreen(cwviewer);
                        AdjustCtrlSize(cwviewer);
                    }
                    cwviewer.StartPosition = FormStartPosition.CenterParent;
                    cwviewer.ShowAndHideCw(false);
                }
                cwviewer.IsShowSkin = false;
                cwviewer.Visible = true;
                cwviewer.BringToFront();
                cwviewer.Show();
            }
        }

        /// <summary>
        /// Used for both viewer types after they have been placed in a parent, and again when a
        /// reused viewer is re-attached.
        /// </summary>
        private void AdjustCtrlSize(Control targetctrl)
        {
            if (targetctrl.Parent != null)
            {
                // The viewer takes 25/32 of the parent's width and 4/5 of its height, so a
                // 1920x1080 parent gives 1500x864. Without a parent the size is kept and only
                // centring applies.
                int ctrlw = targetctrl.Parent.Width * 25 / 32;
                int ctrlh = targetctrl.Parent.Height * 4 / 5;
                targetctrl.Size = new Size(ctrlw, ctrlh);
            }

            FrmManangerHelper.SetCenterScreen(targetctrl);
        }

        /// <summary>
        /// Shared by all five percent buttons, which are told apart only by their Name.
        /// </summary>
        private void btn_Percent_Click(object sender, EventArgs e)
        {
            Button selectedbt = sender as Button;
            // Every button is reset to grey and only the clicked one turns blue, so exactly one
            // shows as chosen. The exact type check skips label1.
            foreach (Control ctrl in Panel_percent.Controls)
            {
                if (ctrl.GetType() == typeof(Button))
                {
                    Button bt = (Button)ctrl;
                    bt.ForeColor = Color.FromArgb(102, 102, 102);
                    if (selectedbt != null && selectedbt.Name == bt.Name)
                    {
                        bt.ForeColor = Color.FromArgb(29, 174, 248);
                        int percent = StringUtility.ToInt32Default(selectedbt.Name.Replace("btn_", ""), 60);
                        // The scale comes from the button name, so "btn_70" gives 0.7. A name that
                        // does not parse falls back to 60, which gives 0.6. The 100% button is
                        // stored as 0.99, so a chosen scale never equals exactly 1.
                        _imgXShowScale = percent * 1.0 / 100;
                        if (_imgXShowScale == 1)
                        {
                            _imgXShowScale = 0.99;
                        }
                        LogManager.WriteInfo(string.Format("【画板Info】:点击下一张课件显示百分比:{0}...", _imgXShowScale));
                    }

                }
            }

        }


        /// <summary>
        /// 点击箭头回掉函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_arrow_Click(object sender, EventArgs e)
        {
            // Flipping Visible fires VisibleChanged, and that handler swaps the arrow image and
            // the z-order.
            CwSelectedFrm.Visible = !CwSelectedFrm.Visible;
            if (CwSelectedFrm.Visible)
            {
                // The popup lives in the parent, so it is placed in parent coordinates right under
                // panel_cw.
                CwSelectedFrm.Location = new Point(panel_cw.Left + this.Left, panel_cw.Bottom + this.Top);
            }
        }

        #region Function

        /// <summary>
        /// 获取桌面缩略图(总得获取相对坐标 所以不能调用user32.dll 中的功能)
        /// </summary>
        public static Bitmap GetScreenSnapshot()
        {
            // Stays null if anything in the capture throws, and callers receive that null.
            Bitmap bitmap = null;
            try
            {
                //创建Graphics对象，参数为一个可为空的句柄
                Graphics g = Graphics.FromHwnd(IntPtr.Zero);
                //获取屏幕大小
                Rectangle r = new Rectangle(0, 0, (int)(Screen.PrimaryScreen.Bounds.Width * PrimaryScreen.ScaleX), (int)(Screen.PrimaryScreen.Bounds.Height * PrimaryScreen.ScaleY));
                //根据屏幕大小创建相同大小的Bitmap对象 
                bitmap = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                //根据图片变量创建相匹配的Graphics对象，用完立即释放
                using (Graphics g2 = Graphics.FromImage(bitmap))
                {
                    //捕获屏幕图片 并复制到g2图片变量指向的内存
                    g2.CopyFromScreen(r.X, r.Y, 0, 0, r.Size, CopyPixelOperation.SourceCopy);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteInfo(string.Format("ImageHelper GetScreenSnapshot异常:{0}" + ex.Message, ex));
            }

            return bitmap;
        }


        #endregion Function

        /// <summary>
        /// Only the designer container is released here. Cached viewers stay in their lists until
        /// ClearAll. While base disposal runs, Disposing is true, and the AddResource thread checks
        /// that flag between pages.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout at 390x78 in all. A 20 px collapse strip is docked left. The top is a
        /// 48 px row with the name box and the 94 px next-page block. Below that is a 30 px bar
        /// with the percent buttons and the preview/snip bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_NextPage = new System.Windows.Forms.Panel();
            this.lbl_Next = new System.Windows.Forms.Label();
            this.lbl_pageindex = new System.Windows.Forms.Label();
            this.panel_tool = new System.Windows.Forms.Panel();
            this.Panel_percent = new YxFudao_PC.Component.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_100 = new System.Windows.Forms.Button();
            this.btn_90 = new System.Windows.Forms.Button();
            this.btn_80 = new System.Windows.Forms.Button();
            this.btn_70 = new System.Windows.Forms.Button();
            this.btn_60 = new System.Windows.Forms.Button();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.btn_PreView = new System.Windows.Forms.Button();
            this.bt_Cut = new System.Windows.Forms.Button();
            this.panel_cw = new System.Windows.Forms.Panel();
            this.panel_cb = new YxFudao_PC.Component.PanelEx();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.panel_HideAndShow = new System.Windows.Forms.Panel();
            this.btn_HideAndShow = new System.Windows.Forms.Button();
            this.panel_NextPage.SuspendLayout();
            this.panel_tool.SuspendLayout();
            this.Panel_percent.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel_cw.SuspendLayout();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.panel_HideAndShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_NextPage
            // 
            this.panel_NextPage.Controls.Add(this.lbl_Next);
            this.panel_NextPage.Controls.Add(this.lbl_pageindex);
            this.panel_NextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_NextPage.Location = new System.Drawing.Point(276, 0);
            this.panel_NextPage.Name = "panel_NextPage";
            this.panel_NextPage.Size = new System.Drawing.Size(94, 48);
            this.panel_NextPage.TabIndex = 2;
            this.panel_NextPage.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // lbl_Next
            // 
            this.lbl_Next.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.lbl_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Next.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Next.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Next.ForeColor = System.Drawing.Color.White;
            this.lbl_Next.Location = new System.Drawing.Point(0, 0);
            this.lbl_Next.Name = "lbl_Next";
            this.lbl_Next.Size = new System.Drawing.Size(94, 26);
            this.lbl_Next.TabIndex = 1;
            this.lbl_Next.Text = "下一张";
            this.lbl_Next.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbl_Next.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // lbl_pageindex
            // 
            this.lbl_pageindex.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.lbl_pageindex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_pageindex.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_pageindex.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_pageindex.ForeColor = System.Drawing.Color.White;
            this.lbl_pageindex.Location = new System.Drawing.Point(0, 26);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new System.Drawing.Size(94, 22);
            this.lbl_pageindex.TabIndex = 2;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_pageindex.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // panel_tool
            // 
            this.panel_tool.BackColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.panel_tool.Controls.Add(this.Panel_percent);
            this.panel_tool.Controls.Add(this.p_topBar);
            this.panel_tool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tool.Location = new System.Drawing.Point(20, 48);
            this.panel_tool.Name = "panel_tool";
            this.panel_tool.Size = new System.Drawing.Size(370, 30);
            this.panel_tool.TabIndex = 2;
            this.panel_tool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_MouseDown);
            // 
            // Panel_percent
            // 
            this.Panel_percent.BackColor = System.Drawing.Color.White;
            this.Panel_percent.BorderColor = System.Drawing.Color.FromArgb(197, 233, 248);
            this.Panel_percent.BorderNoneColor = System.Drawing.Color.FromArgb(197, 233, 248);
            this.Panel_percent.BorderSideVisual = 5;
            this.Panel_percent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_percent.BorderWidth = 1;
            this.Panel_percent.Controls.Add(this.label1);
            this.Panel_percent.Controls.Add(this.btn_100);
            this.Panel_percent.Controls.Add(this.btn_90);
            this.Panel_percent.Controls.Add(this.btn_80);
            this.Panel_percent.Controls.Add(this.btn_70);
            this.Panel_percent.Controls.Add(this.btn_60);
            this.Panel_percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_percent.IsRedrawBorder = true;
            this.Panel_percent.Location = new System.Drawing.Point(0, 0);
            this.Panel_percent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.Panel_percent.Name = "Panel_percent";
            this.Panel_percent.Size = new System.Drawing.Size(276, 30);
            this.Panel_percent.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label1.Location = new System.Drawing.Point(-1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 21);
            this.label1.TabIndex = 47;
            this.label1.Text = "显示:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_100
            // 
            this.btn_100.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_100.BackColor = System.Drawing.Color.Transparent;
            this.btn_100.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_100.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_100.FlatAppearance.BorderSize = 0;
            this.btn_100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_100.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_100.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_100.Location = new System.Drawing.Point(229, 3);
            this.btn_100.Name = "btn_100";
            this.btn_100.Size = new System.Drawing.Size(46, 21);
            this.btn_100.TabIndex = 46;
            this.btn_100.TabStop = false;
            this.btn_100.Text = "100%";
            this.btn_100.UseVisualStyleBackColor = false;
            this.btn_100.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_90
            // 
            this.btn_90.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_90.BackColor = System.Drawing.Color.Transparent;
            this.btn_90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_90.FlatAppearance.BorderSize = 0;
            this.btn_90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_90.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_90.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_90.Location = new System.Drawing.Point(189, 3);
            this.btn_90.Name = "btn_90";
            this.btn_90.Size = new System.Drawing.Size(40, 21);
            this.btn_90.TabIndex = 45;
            this.btn_90.TabStop = false;
            this.btn_90.Text = "90%";
            this.btn_90.UseVisualStyleBackColor = false;
            this.btn_90.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_80
            // 
            this.btn_80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_80.BackColor = System.Drawing.Color.Transparent;
            this.btn_80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_80.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_80.FlatAppearance.BorderSize = 0;
            this.btn_80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_80.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_80.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_80.Location = new System.Drawing.Point(144, 3);
            this.btn_80.Name = "btn_80";
            this.btn_80.Size = new System.Drawing.Size(40, 21);
            this.btn_80.TabIndex = 44;
            this.btn_80.TabStop = false;
            this.btn_80.Text = "80%";
            this.btn_80.UseVisualStyleBackColor = false;
            this.btn_80.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_70
            // 
            this.btn_70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_70.BackColor = System.Drawing.Color.Transparent;
            this.btn_70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_70.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_70.FlatAppearance.BorderSize = 0;
            this.btn_70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_70.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_70.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_70.Location = new System.Drawing.Point(99, 3);
            this.btn_70.Name = "btn_70";
            this.btn_70.Size = new System.Drawing.Size(40, 21);
            this.btn_70.TabIndex = 43;
            this.btn_70.TabStop = false;
            this.btn_70.Text = "70%";
            this.btn_70.UseVisualStyleBackColor = false;
            this.btn_70.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_60
            // 
            this.btn_60.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_60.BackColor = System.Drawing.Color.Transparent;
            this.btn_60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_60.FlatAppearance.BorderSize = 0;
            this.btn_60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_60.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_60.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btn_60.Location = new System.Drawing.Point(53, 3);
            this.btn_60.Name = "btn_60";
            this.btn_60.Size = new System.Drawing.Size(40, 21);
            this.btn_60.TabIndex = 42;
            this.btn_60.TabStop = false;
            this.btn_60.Text = "60%";
            this.btn_60.UseVisualStyleBackColor = false;
            this.btn_60.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(105, 201, 255);
            this.p_topBar.Controls.Add(this.btn_PreView);
            this.p_topBar.Controls.Add(this.bt_Cut);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.p_topBar.Location = new System.Drawing.Point(276, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(94, 30);
            this.p_topBar.TabIndex = 55;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_MouseDown);
            // 
            // btn_PreView
            // 
            this.btn_PreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PreView.BackColor = System.Drawing.Color.Transparent;
            this.btn_PreView.BackgroundImage = Properties.Resources.shangke_icon_yulan;
            this.btn_PreView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_PreView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreView.FlatAppearance.BorderSize = 0;
            this.btn_PreView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.btn_PreView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreView.Location = new System.Drawing.Point(15, 3);
            this.btn_PreView.Name = "btn_PreView";
            this.btn_PreView.Size = new System.Drawing.Size(30, 25);
            this.btn_PreView.TabIndex = 41;
            this.btn_PreView.TabStop = false;
            this.btn_PreView.UseVisualStyleBackColor = false;
            this.btn_PreView.Click += new System.EventHandler(this.tsb_ViewAllImg_Click);
            // 
            // bt_Cut
            // 
            this.bt_Cut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cut.BackColor = System.Drawing.Color.Transparent;
            this.bt_Cut.BackgroundImage = Properties.Resources.shangke_icon_jietu;
            this.bt_Cut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_Cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Cut.FlatAppearance.BorderSize = 0;
            this.bt_Cut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.bt_Cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cut.Location = new System.Drawing.Point(57, 3);
            this.bt_Cut.Name = "bt_Cut";
            this.bt_Cut.Size = new System.Drawing.Size(30, 25);
            this.bt_Cut.TabIndex = 40;
            this.bt_Cut.TabStop = false;
            this.bt_Cut.UseVisualStyleBackColor = false;
            this.bt_Cut.Click += new System.EventHandler(this.tsb_CutCurrentImg_Click);
            // 
            // panel_cw
            // 
            this.panel_cw.BackColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.panel_cw.Controls.Add(this.panel_cb);
            this.panel_cw.Controls.Add(this.panel_NextPage);
            this.panel_cw.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cw.Location = new System.Drawing.Point(20, 0);
            this.panel_cw.Name = "panel_cw";
            this.panel_cw.Size = new System.Drawing.Size(370, 48);
            this.panel_cw.TabIndex = 1;
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.Black;
            this.panel_cb.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_cb.BorderSideVisual = 15;
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.IsRedrawBorder = true;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(276, 48);
            this.panel_cb.TabIndex = 3;
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(110, 115, 121);
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(0, 0);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(253, 48);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "这里是上课课件哦";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SeletedItemName.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // pic_arrow
            // 
            this.pic_arrow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pic_arrow.Image = Properties.Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(256, 0);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(20, 48);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // panel_HideAndShow
            // 
            this.panel_HideAndShow.BackColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.panel_HideAndShow.Controls.Add(this.btn_HideAndShow);
            this.panel_HideAndShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.panel_HideAndShow.Name = "panel_HideAndShow";
            this.panel_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.panel_HideAndShow.TabIndex = 5;
            // 
            // btn_HideAndShow
            // 
            this.btn_HideAndShow.BackColor = System.Drawing.Color.FromArgb(203, 235, 249);
            this.btn_HideAndShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_HideAndShow.FlatAppearance.BorderSize = 0;
            this.btn_HideAndShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_HideAndShow.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_HideAndShow.Image = Properties.Resources.收起;
            this.btn_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.btn_HideAndShow.Name = "btn_HideAndShow";
            this.btn_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.btn_HideAndShow.TabIndex = 5;
            this.btn_HideAndShow.UseVisualStyleBackColor = false;
            this.btn_HideAndShow.Click += new System.EventHandler(this.btn_HideAndShow_Click);
            // 
            // LoadCwComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_tool);
            this.Controls.Add(this.panel_cw);
            this.Controls.Add(this.panel_HideAndShow);
            this.Name = "LoadCwComponent";
            this.Size = new System.Drawing.Size(390, 78);
            this.Load += new System.EventHandler(this.LoadCwComponent_Load);
            this.panel_NextPage.ResumeLayout(false);
            this.panel_tool.ResumeLayout(false);
            this.Panel_percent.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.panel_cw.ResumeLayout(false);
            this.panel_cb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.panel_HideAndShow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
