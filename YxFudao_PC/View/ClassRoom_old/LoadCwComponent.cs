/*
 * A WinForms control that gathers courseware items into a dropdown and feeds their page images,
 * one per click, to whoever subscribes to HandleLoadNextImgItemCallBack. AddResource renders a PDF
 * on a worker thread into JPEG files. Each page is appended to a new item as soon as it is saved,
 * while AddImgShowItem takes items from elsewhere together with the viewer form that produced
 * them. A next-page click advances the selected item's curShowIndex and raises the callback with
 * placement data from GenereateImageMeta. The preview button opens or reuses one viewer form per
 * item, and that form's callbacks come back into AddImgShowItem and SelectDone. Load must run
 * first, since it creates the dropdown and both viewer lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WhiteBoardDll_old;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using Utility = YxFudao_PC.UtilityHelper.Utility;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// Most members assume the UI thread. AddLessonImgShowItemToList, ShowNextPage and UpdateIndex
    /// are reached from the loader thread, so they marshal themselves with a synchronous Invoke
    /// before touching controls.
    /// </summary>
    public class LoadCwComponent : UserControl
    {
        /// <summary>
        /// Receives one page whose insertImgMeta is already filled in. Both next-page sends and
        /// cropped snapshots arrive through this same signature.
        /// </summary>
        public delegate void LoadNextImgItemHandle(LessonImgMeta meta);

        /// <summary>
        /// Appended to each page id to form its file name. For a resource whose id is 7, page 0 is
        /// saved as res_7_0.jpg inside the res_7 folder.
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";

        /// <summary>
        /// Items are only ever added to this list.
        /// </summary>
        private List<LessonImgShowItem> lessonImgShowItemList = new List<LessonImgShowItem>();

        /// <summary>
        /// The dropdown form, created in Load and hosted in this control's parent as a
        /// non-top-level form. Its SelectedItem is what next-page, preview and UpdateIndex(null)
        /// act on. It is null until Load runs.
        /// </summary>
        private ItemSelectedFrm CwSelectedFrm;

        /// <summary>
        /// Holds at most one viewer per item guid when entries come from tsb_ViewAllImg_Click.
        /// ClearAll disposes the entries and empties the list.
        /// </summary>
        private List<CourseWareViewer2> cwviewerList;

        /// <summary>
        /// Same role for PDF items. ShowNextPage also searches it by guid so the matching viewer
        /// can preload before a page is taken.
        /// </summary>
        private List<PDFViewer> pdfViewList;

        /// <summary>
        /// The default 0.8 matches the designer, which starts btn_80 in the highlight colour and
        /// the other percent buttons in grey.
        /// </summary>
        private double _imgXShowScale = 0.8;

        /// <summary>
        /// Starts at construction time, so a click within 800 ms of creation is already throttled.
        /// </summary>
        private DateTime lastClickNextPageTime = DateTime.Now;

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null and goes straight to
        /// the base class.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clicking this panel or either of its two labels runs NextPage_Click.
        /// </summary>
        private Panel panel_NextPage;

        private Label lbl_Next;

        /// <summary>
        /// Shows curShowIndex/count of the selected item and starts as 0/0.
        /// </summary>
        private Label lbl_pageindex;

        private Panel panel_HideAndShow;

        private Button btn_HideAndShow;

        private Panel panel_cw;

        private Panel panel_tool;

        private Panel p_topBar;

        private Button btn_PreView;

        private Button bt_Cut;

        /// <summary>
        /// Its Visible flag is the expanded or collapsed state read by btn_HideAndShow_Click and
        /// NextPage_Click.
        /// </summary>
        private PanelEx Panel_percent;

        private Button btn_60;

        private Button btn_100;

        private Button btn_90;

        private Button btn_80;

        private Button btn_70;

        /// <summary>
        /// Load uses its width as the dropdown width, so the list lines up under the item name.
        /// </summary>
        private PanelEx panel_cb;

        private PictureBox pic_arrow;

        private Label lbl_SeletedItemName;

        private Label label1;

        /// <summary>
        /// When raised from ShowNextPage, handlers run on the UI thread, because ShowNextPage
        /// marshals itself there first.
        /// </summary>
        public event LoadNextImgItemHandle HandleLoadNextImgItemCallBack;

        /// <summary>
        /// Each resource gets its own subfolder under this root, named after the item id.
        /// </summary>
        public string CoursewareImageSaveRootPath => SysSettingBll.g_PelrozoCoursewareImgPath;

        /// <summary>
        /// Any value outside 0.6 to 1.0 is reset to 0.8 and written back before being returned.
        /// </summary>
        public double ImageXShowScale
        {
            get
            {
                // 1.0 itself passes this check. btn_Percent_Click never stores it, though, because
                // it turns 100% into 0.99.
                if (this._imgXShowScale < 0.6 || this._imgXShowScale > 1.0)
                {
                    this._imgXShowScale = 0.8;
                }
                return this._imgXShowScale;
            }
        }

        /// <summary>
        /// Only builds the designer layout. The dropdown and the viewer lists wait for Load.
        /// </summary>
        public LoadCwComponent()
        {
            InitializeComponent();
        }

        private void LoadCwComponent_Load(object sender, EventArgs e)
        {
            // The form is rebuilt on every Load, and its click and visibility handlers are
            // attached to the new instance.
            this.CwSelectedFrm = new ItemSelectedFrm();
            this.CwSelectedFrm.ItemForeColor = Color.FromArgb(110, 115, 121);
            this.CwSelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            this.CwSelectedFrm.ItemHeight = 50;
            // The height equals one item height (50) at the start, and the width follows panel_cb,
            // which is 276 in the designer.
            this.CwSelectedFrm.Size = new Size(this.panel_cb.Width, 50);
            // Hiding after a click fires VisibleChanged, so the arrow image resets to its closed
            // state without extra code.
            this.CwSelectedFrm.HideAfterClickItem = true;
            this.CwSelectedFrm.IsKeepSelectedBackColor = false;
            this.CwSelectedFrm.ItemOverColor = Color.FromArgb(230, 230, 230);
            this.CwSelectedFrm.LeftPadding = 0;
            this.CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            this.CwSelectedFrm.ItemFont = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            // TopLevel must be false before the form can be added to the parent's Controls below.
            this.CwSelectedFrm.TopLevel = false;
            this.CwSelectedFrm.ClearItems();
            this.CwSelectedFrm.BringToFront();
            // A click on an entry reaches the same handler that AddLessonImgShowItemToList and
            // AddImgShowItem call directly. The name label and page counter therefore update the
            // same way on every path.
            this.CwSelectedFrm.ItemClickHandler += this.CwSelectedFrm_SelectedItem;
            this.CwSelectedFrm.VisibleChanged += this.CwSelectedFrm_VisibleChanged;
            // The dropdown lives in the parent's controls. If there is no parent at Load time it
            // is never added to any control tree.
            if (base.Parent != null)
            {
                base.Parent.Controls.Add(this.CwSelectedFrm);
            }
            // The viewer lists exist only after Load. AddImgShowItem and ClearAll depend on them.
            this.cwviewerList = new List<CourseWareViewer2>();
            this.pdfViewList = new List<PDFViewer>();
        }

        /// <summary>
        /// Viewers are disposed and forgotten, but lessonImgShowItemList is kept. Items added
        /// earlier are still found by Contains afterwards.
        /// </summary>
        public void ClearAll()
        {
            // Dropdown entries are removed, but each item keeps its curShowIndex and its place in
            // lessonImgShowItemList. Passing the same instance to AddImgShowItem again therefore
            // takes the reselect branch instead of adding it to the dropdown.
            this.CwSelectedFrm.ClearItems();
            if (this.cwviewerList != null)
            {
                foreach (CourseWareViewer2 cwviewer in this.cwviewerList)
                {
                    if (cwviewer != null)
                    {
                        // Each viewer is cleared before it is disposed. Emptying the list
                        // afterwards makes tsb_ViewAllImg_Click build fresh viewers the next time.
                        cwviewer.ClearAll();
                        cwviewer.Dispose();
                    }
                }
                this.cwviewerList.Clear();
            }
            if (this.pdfViewList != null && this.pdfViewList.Count > 0)
            {
                foreach (PDFViewer pdfView in this.pdfViewList)
                {
                    if (pdfView != null)
                    {
                        pdfView.ClearAll();
                        pdfView.Dispose();
                    }
                }
                this.pdfViewList.Clear();
            }
        }

        private void CwSelectedFrm_VisibleChanged(object sender, EventArgs e)
        {
            // The arrow image and z-order follow the dropdown's visibility, however it was
            // changed.
            if (this.CwSelectedFrm.Visible)
            {
                this.pic_arrow.Image = Resources.向上;
                // Bringing it to the front makes the dropdown draw over the sibling controls it
                // shares the parent with, including this control.
                this.CwSelectedFrm.BringToFront();
            }
            else
            {
                this.pic_arrow.Image = Resources.向下;
                this.CwSelectedFrm.SendToBack();
            }
        }

        /// <summary>
        /// Returns at once, and a null resource is ignored. Each call starts its own thread, so
        /// several resources can load at the same time.
        /// </summary>
        public void AddResource(TeacherResource curres)
        {
            if (curres != null)
            {
                // Rendering and download run off the UI thread. Everything this touches on the UI
                // goes through the Invoke-marshalling methods. Background so it does not keep the
                // process alive.
                new Thread(() => this.LoadResourceImages(curres))
                {
                    IsBackground = true
                }.Start();
            }
        }

        /// <summary>
        /// Runs on the worker thread from AddResource. Its UI work goes through
        /// AddLessonImgShowItemToList and UpdateIndex, which block this thread until the UI thread
        /// has handled them.
        /// </summary>
        private void LoadResourceImages(TeacherResource curres)
        {
            LessonImgShowItem lessonImgShowItem = new LessonImgShowItem();
            lessonImgShowItem.id = string.Format("res_{0}", curres.id);
            lessonImgShowItem.showTitle = curres.title;
            lessonImgShowItem.imgMetaList = new List<LessonImgMeta>();
            // The item is registered and selected before any page exists, so it shows at once with
            // 0 pages. Each saved page then refreshes the label through UpdateIndex(null).
            this.AddLessonImgShowItemToList(lessonImgShowItem);
            // The folder name comes only from the resource id, so loading the same resource again
            // reuses the same folder and the same page file names.
            string text = Path.Combine(this.CoursewareImageSaveRootPath, lessonImgShowItem.id);
            FileHelper.CreateDir(text);
            FileHelper.DeleteDir(text, false);
            Stream stream = null;
            // A local copy is used only when its path is set and the file exists. Otherwise the
            // file is fetched from curres.url into memory.
            if (!string.IsNullOrEmpty(curres.localSaveFullPath) && File.Exists(curres.localSaveFullPath))
            {
                stream = FileHelper.ReadTargetFileToStream(curres.localSaveFullPath);
            }
            else
            {
                stream = Utility.DownLoadFileToMemoryStream(curres.url, 30000);
            }
            // A null stream skips rendering entirely. The item then stays in the dropdown with 0
            // pages and reads 0/0.
            if (stream != null)
            {
                O2S.Components.PDFRender4NET.PDFFile pDFFile = null;
                try
                {
                    pDFFile = O2S.Components.PDFRender4NET.PDFFile.Open(stream);
                }
                catch (Exception ex)
                {
                    // If the PDF cannot be opened, the error is logged and the method returns at
                    // once. The item keeps 0 pages, and the GC.Collect at the end is skipped.
                    LogManager.WriteError(ex.Message, ex);
                    return;
                }
                int num = 0;
                // This is the last page index. A PageCount of 0 gives -1, so the loop runs no
                // times.
                int num2 = pDFFile.PageCount - 1;
                // Pages wider than this many pixels are scaled down to this width with the aspect
                // ratio kept. The height is multiplied before dividing so integer division loses
                // little: a 4000×3000 page becomes 3092×2319.
                int num3 = 3092;
                for (int i = num; i <= num2; i++)
                {
                    // Checked only between pages, so a page already being rendered finishes first.
                    if (this.Disposing)
                    {
                        break;
                    }
                    try
                    {
                        Image pageImage = pDFFile.GetPageImage(i, 96f);
                        if (pageImage != null && pageImage.Width > num3)
                        {
                            int height = pageImage.Height * num3 / pageImage.Width;
                            Image image = WhiteBoardDll_old.ImageHelper.ResizeImage(pageImage, new Size(num3, height));
                            // The full-size render is disposed right away, and the resized copy
                            // takes its place for the rest of the iteration.
                            pageImage.Dispose();
                            pageImage = image;
                        }
                        LessonImgMeta lessonImgMeta = new LessonImgMeta();
                        // The id uses the PDF page number, not the list position. A page that
                        // fails to save leaves a gap in ids while the list stays dense.
                        lessonImgMeta.id = string.Format("{0}_{1}", lessonImgShowItem.id, i);
                        lessonImgMeta.m_eImgType = LessonImgType.PdfImg;
                        lessonImgMeta.m_sUrl = "";
                        lessonImgMeta.m_sLocalSaveFullPath = Path.Combine(text, lessonImgMeta.id + LoadCwComponent.IMG_SAVE_EXTENSION);
                        // A page joins imgMetaList only after its file is written. A failed save
                        // drops the page without adding it to the list.
                        if (FileHelper.SafetySaveImg(pageImage, lessonImgMeta.m_sLocalSaveFullPath, true))
                        {
                            lessonImgShowItem.imgMetaList.Add(lessonImgMeta);
                            // UpdateIndex(null) refreshes the currently selected item, which may
                            // no longer be this one if another was selected meanwhile.
                            this.UpdateIndex(null);
                        }
                        // The bitmap is released once its file is on disk or the save has failed;
                        // only the saved path is kept in the metadata.
                        pageImage.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // Both the inner and outer messages are logged. The loop then moves to the
                        // next page, so one bad page does not stop the rest.
                        if (ex.InnerException != null)
                        {
                            LogManager.WriteError(ex.InnerException.Message, ex.InnerException);
                        }
                        LogManager.WriteError(ex.Message, ex);
                    }
                }
            }
            // Runs after the page loop and also when no stream was obtained, to release large page
            // bitmaps promptly.
            GC.Collect();
        }

        /// <summary>
        /// Viewer forms call this with themselves as otherinfo when the user picks an item in them.
        /// Any other caller can pass null to register only the item.
        /// </summary>
        public void AddImgShowItem(LessonImgShowItem imgshowitem, object otherinfo, bool isShowNextPage = true)
        {
            // An item already in the list is only reselected, not added again, and its viewer is
            // not re-registered. Viewer types are matched exactly, so subclasses are not recorded.
            if (!this.lessonImgShowItemList.Contains(imgshowitem))
            {
                this.AddLessonImgShowItemToList(imgshowitem);
                if (otherinfo != null && otherinfo.GetType() == typeof(CourseWareViewer2))
                {
                    if (!this.cwviewerList.Contains(otherinfo))
                    {
                        this.cwviewerList.Add((CourseWareViewer2)otherinfo);
                    }
                }
                else if (otherinfo != null && otherinfo.GetType() == typeof(PDFViewer))
                {
                    PDFViewer pdfViewer = (PDFViewer)otherinfo;
                    if (!this.pdfViewList.Contains(pdfViewer))
                    {
                        this.pdfViewList.Add(pdfViewer);
                    }
                    // A newly registered PDF viewer is hidden once its item has been taken over
                    // here.
                    pdfViewer.ShowAndHidePDF(false);
                }
            }
            else
            {
                // The reselect goes through the same handler a dropdown click uses, so the label
                // and counter switch to this item.
                this.CwSelectedFrm.SetSelectedItem(imgshowitem);
                this.CwSelectedFrm_SelectedItem(imgshowitem, null);
            }
            if (isShowNextPage)
            {
                // This sends the next page of whatever is selected now, which is the item just
                // added or reselected. It passes the same 800 ms check as a real click, with a
                // null sender.
                this.NextPage_Click(null, null);
            }
        }

        /// <summary>
        /// Must run on the UI thread. It re-invokes itself when called from the loader thread. The
        /// panel becomes visible and enabled, and the newly added item becomes the selection.
        /// </summary>
        public void AddLessonImgShowItemToList(LessonImgShowItem item)
        {
            // The synchronous Invoke keeps the loader thread waiting until the item is registered
            // and selected. Only then does it go on to create the folder and save pages.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.AddLessonImgShowItemToList(item)));
                return;
            }
            if (item == null)
            {
                return;
            }
            // The control shows and enables itself whenever an item arrives, whatever state it was
            // left in before.
            if (!base.Visible)
            {
                base.Visible = true;
            }
            if (!base.Enabled)
            {
                base.Enabled = true;
            }
            // The item is added to the list and dropdown first, then selected, so the selection
            // handler can read its page count.
            this.lessonImgShowItemList.Add(item);
            this.CwSelectedFrm.AddItems(new List<object>
            {
                item
            }, false);
            this.CwSelectedFrm.SetSelectedItem(item);
            this.CwSelectedFrm_SelectedItem(item, null);
        }

        /// <summary>
        /// The sender is null when AddImgShowItem calls this, and that keeps the panel from
        /// collapsing afterwards.
        /// </summary>
        private void NextPage_Click(object sender, EventArgs e)
        {
            double twoTimeDiffMS = TimeHelper.GetTwoTimeDiffMS(this.lastClickNextPageTime, DateTime.Now);
            LogManager.WriteInfo("【画板Info】:点击【下一张】课件...");
            // Clicks within 800 ms of the last accepted click are dropped with an alert. The
            // timestamp moves only on accepted clicks. Calls from AddImgShowItem go through this
            // same check and can be dropped too.
            if (twoTimeDiffMS < 800.0)
            {
                new FrmAlert(AlertType.Yes, "操作提示", "操作太频繁了，预览功能可快速找到页面", "", "").ShowDialog();
                LogManager.WriteInfo("【画板Info】:点击【下一张】，提示太频繁了...");
                return;
            }
            this.lastClickNextPageTime = DateTime.Now;
            // The dropdown only receives LessonImgShowItem instances in this code, so the cast
            // holds for items added here. With no selection, nothing is sent, but the throttle
            // timestamp has already moved.
            LessonImgShowItem lessonImgShowItem = (LessonImgShowItem)this.CwSelectedFrm.SelectedItem;
            if (lessonImgShowItem != null)
            {
                this.ShowNextPage(lessonImgShowItem);
                // Only a real click (non-null sender) collapses the expanded panel after showing a
                // page.
                if (sender != null && this.Panel_percent.Visible)
                {
                    this.btn_HideAndShow_Click(null, null);
                }
            }
        }

        /// <summary>
        /// The pages may still be growing on the loader thread while this reads them. For example,
        /// if 3 pages are saved and all 3 are sent, clicks do nothing. Once page 4 is saved, the
        /// next click sends it.
        /// </summary>
        private void ShowNextPage(LessonImgShowItem item)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.ShowNextPage(item)));
                return;
            }
            // An index outside 0 to count-1 returns without changing anything, so the counter
            // stays as it was.
            if (item.curShowIndex >= item.imgMetaList.Count || item.curShowIndex < 0)
            {
                return;
            }
            // The index is post-incremented, so curShowIndex counts the pages already sent. With 5
            // pages the label reads 3/5 after the third page. Once it reaches the count, further
            // clicks do nothing. It also advances for item types that match neither branch below,
            // which raise no callback.
            LessonImgMeta lessonImgMeta = item.imgMetaList[item.curShowIndex++];
            // A null slot is skipped for good, since the index has already advanced. The label is
            // not updated for it.
            if (lessonImgMeta == null)
            {
                return;
            }
            if (item.type == LessonImgShowItem.ShowItemType.PPT)
            {
                // PPT pages are passed by file path. PDF pages below are passed as a loaded image
                // after the matching viewer preloads.
                lessonImgMeta.insertImgMeta = lessonImgMeta.ConvertOldDataToNewData(this.GenereateImageMeta(lessonImgMeta.m_sLocalSaveFullPath, this.ImageXShowScale, lessonImgMeta.m_eImgType));
                if (this.HandleLoadNextImgItemCallBack != null)
                {
                    this.HandleLoadNextImgItemCallBack(lessonImgMeta);
                }
            }
            else if (item.type == LessonImgShowItem.ShowItemType.PDFimg)
            {
                // The viewer is matched by item guid. If none is open for this item, the image is
                // loaded without a preload.
                PDFViewer pDFViewer = this.pdfViewList.Find((PDFViewer p) => p.imgShowItem.guid == item.guid);
                if (pDFViewer != null)
                {
                    pDFViewer.PreLoad();
                }
                lessonImgMeta.insertImgMeta = lessonImgMeta.ConvertOldDataToNewData(this.GenereateImageMeta(lessonImgMeta.GetImage(true, 1), this.ImageXShowScale, lessonImgMeta.m_eImgType));
                if (this.HandleLoadNextImgItemCallBack != null)
                {
                    this.HandleLoadNextImgItemCallBack(lessonImgMeta);
                }
            }
            // The counter now shows the pages sent, for example 2/7 after the second send of a
            // 7-page item.
            this.UpdateIndex(item);
        }

        /// <summary>
        /// With no item given, it falls back to the current selection and does nothing if there is
        /// none.
        /// </summary>
        private void UpdateIndex(LessonImgShowItem item = null)
        {
            // From the loader thread, each saved page waits here until the label has been redrawn
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.UpdateIndex(item)));
                return;
            }
            if (item == null)
            {
                item = (LessonImgShowItem)this.CwSelectedFrm.SelectedItem;
                if (item == null)
                {
                    return;
                }
            }
            // The count shown is the number of pages saved so far, not the PDF's page count.
            this.lbl_pageindex.Text = $"{item.curShowIndex}/{item.imgMetaList.Count}";
        }

        /// <summary>
        /// Called by the dropdown on a click, and directly by the add and reselect paths with the
        /// item itself as sender.
        /// </summary>
        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a LessonImgShowItem makes this cast throw, which the empty
                // catch swallows. A null sender is skipped.
                LessonImgShowItem lessonImgShowItem = (LessonImgShowItem)sender;
                if (lessonImgShowItem != null)
                {
                    this.UpdateIndex(lessonImgShowItem);
                    // The item's ToString supplies the visible name.
                    this.lbl_SeletedItemName.Text = lessonImgShowItem.ToString();
                }
            }
            catch
            {
            }
        }

        private void btn_HideAndShow_Click(object sender, EventArgs e)
        {
            // The collapsed width is the next-page and toggle panels only (94 + 20 = 114 in the
            // designer). Expanded adds the 276-pixel options area, giving 390. Location shifts by
            // the same 276 so the right edge stays put when toggling.
            int num = this.panel_NextPage.Width + this.panel_HideAndShow.Width;
            int num2 = num + 276;
            // Height delta is zero, so toggling never changes the height.
            int num3 = 0;
            if (this.Panel_percent.Visible)
            {
                this.Panel_percent.Visible = false;
                this.panel_cb.Visible = false;
                this.btn_HideAndShow.Image = Resources.展开;
                // Collapsing moves the control right by 276, from X to X + 390 - 114, so its right
                // edge stays where it was.
                this.Location = new Point(this.Location.X + num2 - num, this.Location.Y);
                base.Width = num;
                base.Height -= num3;
                // The dropdown is closed on collapse, because panel_cb, its anchor, is hidden.
                // Expanding does not reopen it.
                this.CwSelectedFrm.Visible = false;
                LogManager.WriteInfo("【画板Info】:点击下一张展开...");
            }
            else
            {
                this.Panel_percent.Visible = true;
                this.panel_cb.Visible = true;
                this.btn_HideAndShow.Image = Resources.收起;
                this.Location = new Point(this.Location.X - num2 + num, this.Location.Y);
                base.Width = num2;
                base.Height += num3;
                LogManager.WriteInfo("【画板Info】:点击下一张收起...");
            }
        }

        /// <summary>
        /// Wired to both panel_tool and p_topBar, so dragging either strip moves the whole control.
        /// </summary>
        private void panel_tool_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a move. Capture is released first so the message sent
            // next, not this panel, handles the following mouse movement.
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(base.Handle, 274, 61458, 0);
            }
        }

        private void tsb_CutCurrentImg_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before the selector form opens so the form is not in the
            // captured image.
            Image screenSnapshot = GetScreenSnapshot();
            LogManager.WriteInfo("【画板Info】:点击【截图】...");
            // The selector is modal. SelectDone runs with the cropped image through selectDelegate
            // before ShowDialog returns to this handler.
            new FrmImgSelector(ImgSelectorMode.Cut)
            {
                StartPosition = FormStartPosition.CenterScreen,
                selectDelegate = SelectDone,
                OrignalImg = screenSnapshot,
                Location = new Point(0, 0),
                WindowState = FormWindowState.Maximized
            }.ShowDialog();
        }

        /// <summary>
        /// The resulting metadata has no id, file path or url. Only the image type and
        /// insertImgMeta are set before subscribers receive it.
        /// </summary>
        private void SelectDone(Image selectImg, double scalex)
        {
            LessonImgMeta lessonImgMeta = new LessonImgMeta();
            lessonImgMeta.m_eImgType = LessonImgType.PdfImg;
            // The metadata says PdfImg, but placement is computed as Question, so snippets are
            // placed at the top with the given X scale.
            lessonImgMeta.insertImgMeta = lessonImgMeta.ConvertOldDataToNewData(this.GenereateImageMeta(selectImg, scalex, LessonImgType.Question));
            if (this.HandleLoadNextImgItemCallBack != null)
            {
                this.HandleLoadNextImgItemCallBack(lessonImgMeta);
            }
        }

        /// <summary>
        /// For example, PdfImg with scalex 0.8 gives TopInBoard with a scale of 0.8×0.6, while
        /// FirstPage gives CenterInBoard with 1.0×1.0.
        /// </summary>
        private InsertImageMeta GenereateImageMeta(Image targetimg, double scalex, LessonImgType lssimgtype)
        {
            // QAPage and FirstPage images are centred at full scale. Every other type goes to the
            // top with the chosen X scale and a fixed 0.6 Y scale.
            return new InsertImageMeta
            {
                srcImg = targetimg,
                imgType = InsertImageType.Other,
                pointyType = PointYType.Top,
                positionType = ((lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage) ? InsertImagePositionType.CenterInBoard : InsertImagePositionType.TopInBoard),
                scaleX = ((lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage) ? 1.0 : scalex),
                scaleY = ((lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage) ? 1.0 : 0.6)
            };
        }

        /// <summary>
        /// Same placement rules as the image overload, but srcImg is left null and only the file
        /// path is passed on, so the receiver gets the path instead of an image.
        /// </summary>
        private InsertImageMeta GenereateImageMeta(string imgfullpath, double scalex, LessonImgType lssimgtype)
        {
            return new InsertImageMeta
            {
                srcImg = null,
                imgLocalPath = imgfullpath,
                imgType = InsertImageType.Other,
                pointyType = PointYType.Top,
                positionType = ((lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage) ? InsertImagePositionType.CenterInBoard : InsertImagePositionType.TopInBoard),
                scaleX = ((lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage) ? 1.0 : scalex),
                scaleY = ((lssimgtype == LessonImgType.QAPage || lssimgtype == LessonImgType.FirstPage) ? 1.0 : 0.6)
            };
        }

        private void tsb_ViewAllImg_Click(object sender, EventArgs e)
        {
            // With nothing selected, the preview button does nothing.
            LessonImgShowItem item = (LessonImgShowItem)this.CwSelectedFrm.SelectedItem;
            if (item == null)
            {
                return;
            }
            LogManager.WriteInfo("【画板Info】:点击下一张【查看所有课件眼睛】...");
            if (item.type == LessonImgShowItem.ShowItemType.PDFimg)
            {
                PDFViewer pDFViewer = this.pdfViewList.Find((PDFViewer p) => p.imgShowItem.guid == item.guid);
                if (pDFViewer == null)
                {
                    // One viewer per item. It is kept in pdfViewList, so later clicks find it by
                    // guid and reuse it.
                    pDFViewer = new PDFViewer(item);
                    pDFViewer.TopLevel = false;
                    pDFViewer.StartPosition = FormStartPosition.CenterParent;
                    this.pdfViewList.Add(pDFViewer);
                    pDFViewer.LessonImgShowItemSelectedCallBack += delegate (LessonImgShowItem im)
                    {
                        // The viewer is already in pdfViewList, so AddImgShowItem does not list it
                        // again. A new item gets registered and hidden from the viewer, and a
                        // known item is reselected.
                        this.AddImgShowItem(im, pDFViewer, true);
                        pDFViewer.Visible = false;
                    };
                    pDFViewer.ImgSendCallBack += delegate (Image img, double s)
                    {
                        // The scale the viewer reports is ignored. The panel's current display
                        // scale is used instead.
                        this.SelectDone(img, this.ImageXShowScale);
                        pDFViewer.Visible = false;
                    };
                    // The viewer is hosted in this control's grandparent, and AdjustCtrlSize then
                    // sizes it against that container.
                    if (base.Parent.Parent != null)
                    {
                        base.Parent.Parent.Controls.Add(pDFViewer);
                    }
                    this.AdjustCtrlSize(pDFViewer);
                }
                else
                {
                    // A viewer that lost its parent is re-attached, and its selection callback is
                    // subscribed again.
                    if (pDFViewer.Parent == null)
                    {
                        pDFViewer.LessonImgShowItemSelectedCallBack += delegate (LessonImgShowItem im)
                        {
                            this.AddImgShowItem(im, pDFViewer, true);
                            pDFViewer.Visible = false;
                        };
                        pDFViewer.TopLevel = false;
                        if (base.Parent.Parent != null)
                        {
                            base.Parent.Parent.Controls.Add(pDFViewer);
                        }
                        FrmManangerHelper.SetCenterScreen(pDFViewer);
                        this.AdjustCtrlSize(pDFViewer);
                    }
                    // Shared tail of both PDF branches: the skin is turned off, and the viewer is
                    // shown and raised above its siblings.
                    pDFViewer.StartPosition = FormStartPosition.CenterParent;
                    pDFViewer.ShowAndHidePDF(true);
                }
                pDFViewer.IsShowSkin = false;
                pDFViewer.Visible = true;
                pDFViewer.BringToFront();
                pDFViewer.Show();
                return;
            }
            // Every item type other than PDFimg goes to a CourseWareViewer2, with the same
            // create-or-reuse steps as the PDF branch.
            CourseWareViewer2 cwviewer = this.cwviewerList.Find((CourseWareViewer2 p) => p.imgShowItem.guid == item.guid);
            if (cwviewer == null)
            {
                cwviewer = new CourseWareViewer2(item);
                cwviewer.TopLevel = false;
                cwviewer.StartPosition = FormStartPosition.CenterParent;
                this.cwviewerList.Add(cwviewer);
                cwviewer.LessonImgShowItemSelectedCallBack += delegate (LessonImgShowItem im)
                {
                    this.AddImgShowItem(im, cwviewer, true);
                    cwviewer.Visible = false;
                };
                cwviewer.ImgSendCallBack += delegate (Image img, double s)
                {
                    this.SelectDone(img, this.ImageXShowScale);
                    cwviewer.Visible = false;
                };
                if (base.Parent.Parent != null)
                {
                    base.Parent.Parent.Controls.Add(cwviewer);
                }
                // Sized and centred only after it has joined the grandparent, because
                // AdjustCtrlSize measures the parent.
                this.AdjustCtrlSize(cwviewer);
            }
            else
            {
                if (cwviewer.Parent == null)
                {
                    cwviewer.LessonImgShowItemSelectedCallBack += delegate (LessonImgShowItem im)
                    {
                        this.AddImgShowItem(im, cwviewer, true);
                        cwviewer.Visible = false;
                    };
                    cwviewer.TopLevel = false;
                    if (base.Parent.Parent != null)
                    {
                        base.Parent.Parent.Controls.Add(cwviewer);
                    }
                    FrmManangerHelper.SetCenterScreen(cwviewer);
                    this.AdjustCtrlSize(cwviewer);
                }
                cwviewer.StartPosition = FormStartPosition.CenterParent;
                // The reuse path re-shows an existing viewer rather than building a new one, so
                // its page state carries over between previews.
                cwviewer.ShowAndHideCw(false);
            }
            cwviewer.IsShowSkin = false;
            cwviewer.Visible = true;
            cwviewer.BringToFront();
            cwviewer.Show();
        }

        private void AdjustCtrlSize(Control targetctrl)
        {
            if (targetctrl.Parent != null)
            {
                // The viewer takes 25/32 of the parent's width and 4/5 of its height. A 1280×720
                // parent gives 1000×576. Without a parent it is only centred.
                int num = targetctrl.Parent.Width * 25 / 32;
                int num2 = targetctrl.Parent.Height * 4 / 5;
                targetctrl.Size = new Size(num, num2);
            }
            FrmManangerHelper.SetCenterScreen(targetctrl);
        }

        private void btn_Percent_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            // Every button is first reset to grey and then only the clicked one is highlighted, so
            // exactly one percent shows as active. label1 is passed over by the exact type check.
            foreach (Control control in this.Panel_percent.Controls)
            {
                if (control.GetType() == typeof(Button))
                {
                    Button button2 = (Button)control;
                    button2.ForeColor = Color.FromArgb(102, 102, 102);
                    // Buttons are matched by Name, not by reference, and the name also supplies
                    // the percentage.
                    if (button != null && button.Name == button2.Name)
                    {
                        button2.ForeColor = Color.FromArgb(29, 174, 248);
                        // The percentage comes from the button name: "btn_90" gives 90, then 0.9.
                        // A name that doesn't parse falls back to 60, giving 0.6.
                        int num = StringUtility.ToInt32Default(button.Name.Replace("btn_", ""), 60);
                        this._imgXShowScale = (double)num * 1.0 / 100.0;
                        // 100% is stored as 0.99, which stays inside the 0.6 to 1.0 range
                        // ImageXShowScale accepts.
                        if (this._imgXShowScale == 1.0)
                        {
                            this._imgXShowScale = 0.99;
                        }
                        LogManager.WriteInfo($"【画板Info】:点击下一张课件显示百分比:{this._imgXShowScale}...");
                    }
                }
            }
        }

        /// <summary>
        /// The name label's click is wired here too, so clicking the item name or the arrow toggles
        /// the dropdown. VisibleChanged then flips the arrow image.
        /// </summary>
        private void pic_arrow_Click(object sender, EventArgs e)
        {
            this.CwSelectedFrm.Visible = !this.CwSelectedFrm.Visible;
            if (this.CwSelectedFrm.Visible)
            {
                // Placed just below panel_cw in the parent's coordinates, since the dropdown is a
                // sibling of this control, not a child.
                this.CwSelectedFrm.Location = new Point(this.panel_cw.Left + this.Left, this.panel_cw.Bottom + this.Top);
            }
        }

        /// <summary>
        /// Static and caller-owned: the returned bitmap is not disposed here.
        /// </summary>
        public static Bitmap GetScreenSnapshot()
        {
            Bitmap result = null;
            try
            {
                // Covers only the primary screen, with bounds multiplied by
                // PrimaryScreen.ScaleX/ScaleY. For example 1920×1080 at 1.25 gives 2400×1350.
                // Returns null on any failure, after logging.
                Rectangle rectangle = new Rectangle(0, 0, (int)((double)Screen.PrimaryScreen.Bounds.Width * PrimaryScreen.ScaleX), (int)((double)Screen.PrimaryScreen.Bounds.Height * PrimaryScreen.ScaleY));
                result = new Bitmap(rectangle.Width, rectangle.Height, PixelFormat.Format32bppArgb);
                using (Graphics graphics2 = Graphics.FromImage(result))
                {
                    // If the copy itself throws, the bitmap created just before is still returned,
                    // unfilled, rather than null.
                    graphics2.CopyFromScreen(rectangle.X, rectangle.Y, 0, 0, rectangle.Size, CopyPixelOperation.SourceCopy);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteInfo(string.Concat($"ImageHelper GetScreenSnapshot异常:{ex}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// Only the designer container is handled here. The viewers kept in the two lists are
        /// disposed by ClearAll.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region 组件设计器生成的代码

        /// <summary>
        /// Lays out a 390×78 control: a 20-pixel toggle strip on the left, a 48-pixel top row with
        /// the item selector and next-page block, and a 30-pixel bottom row with the percent
        /// buttons and the preview and cut buttons. The two right-docked blocks are each 94 wide,
        /// so the collapsed 114-pixel width keeps the toggle strip and that right-hand column.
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
            this.lbl_Next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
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
            this.lbl_pageindex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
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
            this.panel_tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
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
            this.Panel_percent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            this.Panel_percent.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            this.Panel_percent.BorderSideVisual = 10;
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
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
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
            this.btn_100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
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
            this.btn_90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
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
            this.btn_80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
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
            this.btn_70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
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
            this.btn_60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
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
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(201)))), ((int)(((byte)(255)))));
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
            this.btn_PreView.BackgroundImage = YxFudao_PC.Properties.Resources.shangke_icon_yulan;
            this.btn_PreView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_PreView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreView.FlatAppearance.BorderSize = 0;
            this.btn_PreView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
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
            this.bt_Cut.BackgroundImage = YxFudao_PC.Properties.Resources.shangke_icon_jietu;
            this.bt_Cut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_Cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Cut.FlatAppearance.BorderSize = 0;
            this.bt_Cut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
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
            this.panel_cw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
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
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(121)))));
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
            this.pic_arrow.Image = YxFudao_PC.Properties.Resources.向下;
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
            this.panel_HideAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_HideAndShow.Controls.Add(this.btn_HideAndShow);
            this.panel_HideAndShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.panel_HideAndShow.Name = "panel_HideAndShow";
            this.panel_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.panel_HideAndShow.TabIndex = 5;
            // 
            // btn_HideAndShow
            // 
            this.btn_HideAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(235)))), ((int)(((byte)(249)))));
            this.btn_HideAndShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_HideAndShow.FlatAppearance.BorderSize = 0;
            this.btn_HideAndShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_HideAndShow.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_HideAndShow.Image = YxFudao_PC.Properties.Resources.收起;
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
        #endregion Windows Form Designer generated code
    }
}
