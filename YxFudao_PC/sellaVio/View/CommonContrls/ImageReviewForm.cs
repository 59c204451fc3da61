/*
 * Shows one page at a time from a list of page images in a picture box that can be dragged and
 * zoomed, and lists every page as a thumbnail beside it. The caller passes its item to
 * SetLessonImgShowItem, which clones it and shows the current page. The Shown handler then starts
 * a BackgroundWorker that reads each page and marshals its thumbnail and list entry onto the UI
 * thread. The arrow buttons and thumbnail selection all go through ShowTargetPageIndex, which
 * clamps the index into curItem, swaps the page image and refreshes the "n/m" label. The tick
 * button raises SelectedImageOKCallback and sets DialogResult.OK, and the cross sets Cancel.
 * SetLessonImgShowItem must be called before the form is shown, or the Shown handler finds curItem
 * null and no page, thumbnail or count appears.
 */
using sellaVio.Class.TeacherFlat;
using sellaVio.Manager;
using sellaVio.Properties;
using sellaVio.View.DrawBoard;
using CCWin;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace sellaVio.View.CommonContrls
{
    /// <summary>
    /// Preview dialog that pages through a cloned LessonImgShowItem and reports the page shown when
    /// the user confirms with the tick button.
    /// </summary>
    public class ImageReviewForm : CCSkinMain
    {
        /// <summary>
        /// Thumbnail store at 160x90, keyed by the 1-based page number as a string; it is cleared
        /// at the start of each AddImageList and disposed with the form.
        /// </summary>
        private ImageList imglist_thumb = new ImageList();
        /// <summary>
        /// Backing delegate for SelectedImageOKCallback; it stays null until a handler is added,
        /// and bt_ok_Click skips the call in that case.
        /// </summary>
        private ImageReviewForm.SelectedImageOKDelegate kd;
        /// <summary>
        /// The form's own copy of the item, or an empty item when null was passed; its curShowIndex
        /// is the page on screen and is kept within the list by ShowTargetPageIndex.
        /// </summary>
        private LessonImgShowItem curItem;
        /// <summary>
        /// Point inside pB_page, in the box's own coordinates, where the left button went down;
        /// pB_page_MouseMove uses it as the drag anchor.
        /// </summary>
        private Point MouseDownLocation;
        private IContainer components;
        private Panel panel_back;
        private PictureBox pB_page;
        private FlowLayoutPanel flp_tool;
        private Button bt_magnify;
        private Button bt_shrink;
        private Button bt_toLeft;
        private Label lbl_pageindex;
        private Button bt_toRight;
        private Button bt_close;
        private SkinSplitContainer splitC;
        private Button bt_ok;
        private Button bt_cancel;
        private SkinListView slv_ImgList;

        /// <summary>
        /// Receives the 0-based page index, that page's meta and a scale factor.
        /// </summary>
        public delegate void SelectedImageOKDelegate(int selectedIndex, LessonImgMeta imgmeta, double scale);

        /// <summary>
        /// Handlers added here are combined into kd, so one confirmation calls each of them in the
        /// order they were added.
        /// </summary>
        public event ImageReviewForm.SelectedImageOKDelegate SelectedImageOKCallback
        {
            // Synchronized accessors lock on this instance while the handler list is combined or
            // removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.kd = (ImageReviewForm.SelectedImageOKDelegate)Delegate.Combine(this.kd, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.kd = (ImageReviewForm.SelectedImageOKDelegate)Delegate.Remove(this.kd, value);
            }
        }

        /// <summary>
        /// Only builds the controls; the pages come later from SetLessonImgShowItem.
        /// </summary>
        public ImageReviewForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hooks the wheel zoom, then replaces the designer's ClientSize with a size derived from
        /// the primary screen and centres the form.
        /// </summary>
        private void ImageReviewForm_Load(object sender, EventArgs e)
        {
            this.pB_page.MouseWheel += new MouseEventHandler(this.pB_page_MouseWheel);
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            int width = workingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            base.Size = this.GetWinDefaultSizeByScreen();
            base.CenterToScreen();
        }

        /// <summary>
        /// A null item becomes an empty item, so every later Count check works without a null test
        /// on the list.
        /// </summary>
        public void SetLessonImgShowItem(LessonImgShowItem item)
        {
            if (item != null)
            {
                // Work on a copy so that paging here does not move curShowIndex on the caller's
                // item.
                this.curItem = item.Clone();
            }
            else
            {
                this.curItem = new LessonImgShowItem();
                this.curItem.imgMetaList = new List<LessonImgMeta>();
            }
            // Runs before the form is shown, so the large view and the page label are filled
            // first; thumbnails follow in the Shown handler.
            this.ShowTargetPageIndex(this.curItem.curShowIndex);
        }

        private void ImageReviewForm_Shown(object sender, EventArgs e)
        {
            // Thumbnails load after the form is visible, so the dialog can appear before every
            // page image has been read.
            this.AddImageList(this.curItem);
        }

        /// <summary>
        /// Only a left press sets the anchor, matching the left-button test in pB_page_MouseMove.
        /// </summary>
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// The drag sets the Left and Top properties directly, and the box may end up partly
        /// outside Panel2.
        /// </summary>
        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.X is relative to the box, which moves with the drag, so adding the offset from
                // the press point keeps the grabbed spot under the cursor.
                this.pB_page.Left = e.X + this.pB_page.Left - this.MouseDownLocation.X;
                this.pB_page.Top = e.Y + this.pB_page.Top - this.MouseDownLocation.Y;
            }
        }

        /// <summary>
        /// A positive Delta zooms in and any other value, including zero, zooms out.
        /// </summary>
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                this.pB_page.SuspendLayout();
                // Each wheel notch scales by 10%; one step up then one down gives 0.99 of the
                // size, not the original. The wheel has no minimum size, unlike the shrink button.
                this.pB_page.Scale(new SizeF(1.1f, 1.1f));
                // Recentring after Scale puts the box back in the middle of Panel2, which discards
                // any offset from an earlier drag.
                this.SetCenterScreen(this.pB_page);
                this.pB_page.ResumeLayout();
            }
            else
            {
                this.pB_page.SuspendLayout();
                this.pB_page.Scale(new SizeF(0.9f, 0.9f));
                this.SetCenterScreen(this.pB_page);
                this.pB_page.ResumeLayout();
            }
        }

        /// <summary>
        /// There is no wrap-around: on page 0 the index -1 is clamped back to 0, so the same page
        /// image is loaded again.
        /// </summary>
        private void bt_toLeft_Click(object sender, EventArgs e)
        {
            if (this.curItem == null || this.curItem.imgMetaList.Count == 0)
            {
                return;
            }
            this.ShowTargetPageIndex(this.curItem.curShowIndex - 1);
        }

        private void bt_toRight_Click(object sender, EventArgs e)
        {
            if (this.curItem == null || this.curItem.imgMetaList.Count == 0)
            {
                return;
            }
            // On the last page the next index is clamped back to the last one, which reloads that
            // same image.
            this.ShowTargetPageIndex(this.curItem.curShowIndex + 1);
        }

        /// <summary>
        /// Zooming in has no upper limit; each click multiplies the width and height by 1.1.
        /// </summary>
        private void bt_magnify_Click(object sender, EventArgs e)
        {
            this.pB_page.SuspendLayout();
            this.pB_page.Scale(new SizeF(1.1f, 1.1f));
            this.SetCenterScreen(this.pB_page);
            this.pB_page.ResumeLayout();
        }

        private void bt_shrink_Click(object sender, EventArgs e)
        {
            // Shrinking stops once either side is under 50 pixels.
            if (this.pB_page.Width < 50 || this.pB_page.Height < 50)
            {
                return;
            }
            this.pB_page.SuspendLayout();
            this.pB_page.Scale(new SizeF(0.9f, 0.9f));
            this.SetCenterScreen(this.pB_page);
            this.pB_page.ResumeLayout();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            if (this.kd != null && this.curItem != null && this.curItem.imgMetaList.Count > 0)
            {
                // The index is always inside the list here because ShowTargetPageIndex clamps
                // curShowIndex; the scale handed to the caller is the fixed 0.6, not the current
                // zoom of pB_page.
                this.kd(this.curItem.curShowIndex, this.curItem.imgMetaList[this.curItem.curShowIndex], 0.6);
            }
            // Setting DialogResult ends a modal form, and OK is set even when the list is empty
            // and no callback ran.
            base.DialogResult = DialogResult.OK;
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a caller of ShowDialog reads Cancel and no
            // callback runs.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void skinSplitContainer1_Panel2_Resize(object sender, EventArgs e)
        {
            if (base.Size.Width > this.flp_tool.Width && this.splitC.Panel2.Width > this.flp_tool.Width)
            {
                // Centres the toolbar horizontally, 10 pixels above the bottom edge, and only
                // while the panel is wider than the toolbar.
                this.flp_tool.Location = new Point((this.splitC.Panel2.Width - this.flp_tool.Width) / 2, this.splitC.Panel2.Height - 10 - this.flp_tool.Height);
            }
        }

        public Size GetWinDefaultSizeByScreen()
        {
            Size result = default(Size);
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            int width = workingArea.Width;
            int num = Screen.PrimaryScreen.WorkingArea.Height;
            // Height is 96% of the working area, width 16:9 of that unless it exceeds the screen.
            // Example: 1920x1040 gives 998 high and 1774 wide; 1280x1024 gives 983 high, 1747 is
            // too wide, so width is 983*1280/1024 = 1228.
            result.Height = (int)((double)num * 0.96);
            // The product and quotient are computed as ints before the cast, so num2 is already
            // truncated, e.g. 998*16/9 = 1774.
            double num2 = (double)(result.Height * 16 / 9);
            if (num2 > width)
            {
                // Falls back to the working area's own aspect ratio.
                num2 = (double)(result.Height * width / num);
            }
            result.Width = (int)num2;
            return result;
        }

        private void SetCenterScreen(Control control)
        {
            int num;
            int num2;
            if (control.Parent == null)
            {
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                int width = workingArea.Width;
                int height = Screen.PrimaryScreen.WorkingArea.Height;
                // With no parent the position is centred on the primary screen's working area.
                num = (width - control.Width) / 2;
                num2 = (height - control.Height) / 2;
            }
            else
            {
                int width2 = control.Parent.Width;
                int height2 = control.Parent.Height;
                // Centres within the parent's size; a box larger than its parent gets negative
                // coordinates.
                num = (width2 - control.Width) / 2;
                num2 = (height2 - control.Height) / 2;
            }
            control.Location = new Point(num, num2);
        }

        /// <summary>
        /// With an empty list it returns early, so the image and the "0/0" label stay as they are.
        /// </summary>
        private void ShowTargetPageIndex(int pageindex)
        {
            if (this.curItem == null || this.curItem.imgMetaList.Count == 0)
            {
                return;
            }
            if (pageindex < 0)
            {
                pageindex = 0;
            }
            // Clamp into the list: with 5 pages, -1 shows page 0 and 7 shows page 4.
            this.curItem.curShowIndex = pageindex;
            if (pageindex > this.curItem.imgMetaList.Count - 1)
            {
                this.curItem.curShowIndex = this.curItem.imgMetaList.Count - 1;
            }
            this.pB_page.SuspendLayout();
            if (this.pB_page.BackgroundImage != null)
            {
                // The old page image is disposed before the next one is loaded, so paging does not
                // keep every image alive.
                this.pB_page.BackgroundImage.Dispose();
                this.pB_page.BackgroundImage = null;
            }
            // The index is read back from curShowIndex after the clamp, so GetCurindexImage
            // receives a valid index.
            Image curindexImage = this.GetCurindexImage(this.curItem, this.curItem.curShowIndex);
            this.pB_page.BackgroundImage = curindexImage;
            this.pB_page.ResumeLayout();
            this.UpdateIndex(this.curItem);
        }

        /// <summary>
        /// Returns null only for a null item; otherwise it returns what the meta's GetImage gives
        /// for the chosen page, and the page used falls back to 0 when the index is out of range.
        /// </summary>
        private Image GetCurindexImage(LessonImgShowItem item, int targetindex)
        {
            if (item == null)
            {
                return null;
            }
            // An index outside the list falls back to the first page rather than throwing.
            if (targetindex < 0 || targetindex > item.imgMetaList.Count - 1)
            {
                targetindex = 0;
            }
            LessonImgMeta currentImgMeta = item.imgMetaList[targetindex];
            Image image = currentImgMeta.GetImage(true, 0);
            return image;
        }

        /// <summary>
        /// method starts as null and is built only when a marshal to the UI thread is needed.
        /// </summary>
        private void UpdateIndex(LessonImgShowItem item)
        {
            MethodInvoker method = null;
            // Re-enters on the UI thread, because the label may only be set there.
            if (base.InvokeRequired)
            {
                if (method == null)
                {
                    method = delegate
                    {
                        this.UpdateIndex(item);
                    };
                }
                base.Invoke(method);
                return;
            }
            // Shown 1-based, e.g. "3/10" for index 2 of 10 pages.
            this.lbl_pageindex.Text = string.Format("{0}/{1}", item.curShowIndex + 1, item.imgMetaList.Count);
        }

        /// <summary>
        /// Clears the old thumbnails and entries first, so a second call does not list the pages
        /// twice.
        /// </summary>
        private void AddImageList(LessonImgShowItem item)
        {
            if (item == null || item.imgMetaList.Count == 0)
            {
                return;
            }
            BackgroundWorker backgroundWorker = null;
            if (this.imglist_thumb != null)
            {
                this.imglist_thumb.Images.Clear();
                this.slv_ImgList.Items.Clear();
            }
            // LargeIcon view with one selection at a time, so slv_ImgList_SelectedIndexChanged
            // sees at most one selected item.
            this.slv_ImgList.View = System.Windows.Forms.View.LargeIcon;
            this.slv_ImgList.MultiSelect = false;
            this.slv_ImgList.LargeImageList = this.imglist_thumb;
            this.slv_ImgList.LargeImageList.ImageSize = new Size(160, 90);
            this.slv_ImgList.SmallImageList = this.imglist_thumb;
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += delegate (object send, DoWorkEventArgs args)
            {
                for (int i = 0; i < item.imgMetaList.Count; i++)
                {
                    // A set DialogResult means the dialog is closing, so the worker stops adding
                    // thumbnails.
                    if (this.DialogResult == DialogResult.None)
                    {
                        // The loop counts item.imgMetaList but reads its pages through curItem;
                        // from the Shown handler both are the same object.
                        Image image = this.GetCurindexImage(this.curItem, i);
                        if (image == null)
                        {
                            image = Resources.pictureDefault;
                        }
                        // Image keys are 1-based strings, while item Names below hold the 0-based
                        // index that the selection handler reads back.
                        base.Invoke((MethodInvoker)delegate { this.imglist_thumb.Images.Add((i + 1).ToString(), new Bitmap(image, this.imglist_thumb.ImageSize)); });
                        // An inserted picture's srcImg is returned as is and stays owned by its meta.
                        var insertMeta = this.curItem.imgMetaList[i].insertImgMeta;
                        if (insertMeta == null || image != insertMeta.srcImg)
                        {
                            image.Dispose();
                        }
                        // The worker thread always needs a marshal here, so each list entry is
                        // added through Invoke on the UI thread.
                        if (base.InvokeRequired)
                        {
                            MethodInvoker method = null;
                            if (method == null)
                            {
                                method = delegate
                                {
                                    this.slv_ImgList.BeginUpdate();
                                    ListViewItem listViewItem = new ListViewItem();
                                    // The 0-based index goes into Name for the selection handler,
                                    // and the 1-based page number goes into Text and ImageKey.
                                    listViewItem.Name = i.ToString();
                                    listViewItem.Text = string.Format("第{0}页", i + 1);
                                    listViewItem.ImageKey = (i + 1).ToString();
                                    this.slv_ImgList.Items.Add(listViewItem);
                                    this.slv_ImgList.EndUpdate();
                                };
                            }
                            // Invoke blocks the worker until the item is added, so the captured i
                            // still holds this pass's value.
                            base.Invoke(method);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            };
            backgroundWorker.RunWorkerAsync();
        }

        private void slv_ImgList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.slv_ImgList.SelectedItems.Count == 1 && this.slv_ImgList.SelectedItems[0] != null)
            {
                // Name carries the 0-based page index written in AddImageList; 0 is passed as the
                // default.
                int targetindex = StringUtility.ToInt32Default(this.slv_ImgList.SelectedItems[0].Name, 0);
                this.ShowTargetPageIndex(targetindex);
            }
        }

        /// <summary>
        /// Besides the designer components, it disposes the page image on screen and the thumbnail
        /// list, because both are created by this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                if (this.pB_page != null && this.pB_page.BackgroundImage != null)
                {
                    this.pB_page.BackgroundImage.Dispose();
                    this.pB_page.BackgroundImage = null;
                }
                if (this.imglist_thumb != null)
                {
                    this.imglist_thumb.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left panel of the split container is fixed at 200 pixels and holds the thumbnail
        /// list, while the right panel holds the page box and the toolbar. Because bt_close has
        /// DialogResult set to OK, closing the dialog with it reports OK to a ShowDialog caller
        /// without raising SelectedImageOKCallback.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_back = new Panel();
            this.splitC = new SkinSplitContainer();
            this.slv_ImgList = new SkinListView();
            this.flp_tool = new FlowLayoutPanel();
            this.bt_magnify = new Button();
            this.bt_shrink = new Button();
            this.bt_toLeft = new Button();
            this.lbl_pageindex = new Label();
            this.bt_toRight = new Button();
            this.bt_ok = new Button();
            this.bt_cancel = new Button();
            this.pB_page = new PictureBox();
            this.bt_close = new Button();
            this.panel_back.SuspendLayout();
            ((ISupportInitialize)this.splitC).BeginInit();
            this.splitC.Panel1.SuspendLayout();
            this.splitC.Panel2.SuspendLayout();
            this.splitC.SuspendLayout();
            this.flp_tool.SuspendLayout();
            ((ISupportInitialize)this.pB_page).BeginInit();
            base.SuspendLayout();
            this.panel_back.BackColor = Color.WhiteSmoke;
            this.panel_back.Controls.Add(this.splitC);
            this.panel_back.Dock = DockStyle.Fill;
            this.panel_back.Location = new Point(4, 28);
            this.panel_back.Name = "panel_back";
            this.panel_back.Size = new Size(844, 395);
            this.panel_back.TabIndex = 0;
            this.splitC.Cursor = Cursors.Default;
            this.splitC.Dock = DockStyle.Fill;
            this.splitC.FixedPanel = FixedPanel.Panel1;
            this.splitC.Location = new Point(0, 0);
            this.splitC.Name = "splitC";
            this.splitC.Panel1.Controls.Add(this.slv_ImgList);
            this.splitC.Panel2.Controls.Add(this.flp_tool);
            this.splitC.Panel2.Controls.Add(this.pB_page);
            this.splitC.Panel2.Resize += new EventHandler(this.skinSplitContainer1_Panel2_Resize);
            this.splitC.Size = new Size(844, 395);
            this.splitC.SplitterDistance = 200;
            this.splitC.TabIndex = 16;
            this.slv_ImgList.Dock = DockStyle.Fill;
            this.slv_ImgList.Location = new Point(0, 0);
            this.slv_ImgList.Name = "slv_ImgList";
            this.slv_ImgList.OwnerDraw = true;
            this.slv_ImgList.Size = new Size(200, 395);
            this.slv_ImgList.TabIndex = 0;
            this.slv_ImgList.UseCompatibleStateImageBehavior = false;
            this.slv_ImgList.SelectedIndexChanged += new EventHandler(this.slv_ImgList_SelectedIndexChanged);
            this.flp_tool.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.flp_tool.BackColor = Color.FromArgb(239, 249, 254);
            this.flp_tool.Controls.Add(this.bt_magnify);
            this.flp_tool.Controls.Add(this.bt_shrink);
            this.flp_tool.Controls.Add(this.bt_toLeft);
            this.flp_tool.Controls.Add(this.lbl_pageindex);
            this.flp_tool.Controls.Add(this.bt_toRight);
            this.flp_tool.Controls.Add(this.bt_ok);
            this.flp_tool.Controls.Add(this.bt_cancel);
            this.flp_tool.Location = new Point(319, 362);
            this.flp_tool.Name = "flp_tool";
            this.flp_tool.Size = new Size(254, 30);
            this.flp_tool.TabIndex = 14;
            this.bt_magnify.Anchor = AnchorStyles.Bottom;
            this.bt_magnify.BackColor = Color.Transparent;
            this.bt_magnify.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_magnify.FlatStyle = FlatStyle.Flat;
            this.bt_magnify.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bt_magnify.ForeColor = Color.Black;
            this.bt_magnify.Location = new Point(3, 3);
            this.bt_magnify.Name = "bt_magnify";
            this.bt_magnify.Size = new Size(25, 25);
            this.bt_magnify.TabIndex = 7;
            this.bt_magnify.Text = "+";
            this.bt_magnify.UseVisualStyleBackColor = false;
            this.bt_magnify.Click += new EventHandler(this.bt_magnify_Click);
            this.bt_shrink.Anchor = AnchorStyles.Bottom;
            this.bt_shrink.BackColor = Color.Transparent;
            this.bt_shrink.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_shrink.FlatStyle = FlatStyle.Flat;
            this.bt_shrink.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bt_shrink.ForeColor = Color.Black;
            this.bt_shrink.Location = new Point(34, 3);
            this.bt_shrink.Name = "bt_shrink";
            this.bt_shrink.Size = new Size(25, 25);
            this.bt_shrink.TabIndex = 8;
            this.bt_shrink.Text = "-";
            this.bt_shrink.UseVisualStyleBackColor = false;
            this.bt_shrink.Click += new EventHandler(this.bt_shrink_Click);
            this.bt_toLeft.Anchor = AnchorStyles.Bottom;
            this.bt_toLeft.BackColor = Color.Transparent;
            this.bt_toLeft.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_toLeft.FlatStyle = FlatStyle.Flat;
            this.bt_toLeft.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bt_toLeft.ForeColor = Color.Black;
            this.bt_toLeft.Location = new Point(65, 3);
            this.bt_toLeft.Name = "bt_toLeft";
            this.bt_toLeft.Size = new Size(25, 25);
            this.bt_toLeft.TabIndex = 9;
            this.bt_toLeft.Text = "<";
            this.bt_toLeft.UseVisualStyleBackColor = false;
            this.bt_toLeft.Click += new EventHandler(this.bt_toLeft_Click);
            this.lbl_pageindex.BackColor = Color.DeepSkyBlue;
            this.lbl_pageindex.Location = new Point(96, 3);
            this.lbl_pageindex.Margin = new Padding(3);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new Size(58, 25);
            this.lbl_pageindex.TabIndex = 15;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = ContentAlignment.MiddleCenter;
            this.bt_toRight.Anchor = AnchorStyles.Bottom;
            this.bt_toRight.BackColor = Color.Transparent;
            this.bt_toRight.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_toRight.FlatStyle = FlatStyle.Flat;
            this.bt_toRight.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bt_toRight.ForeColor = Color.Black;
            this.bt_toRight.Location = new Point(160, 3);
            this.bt_toRight.Name = "bt_toRight";
            this.bt_toRight.Size = new Size(25, 25);
            this.bt_toRight.TabIndex = 6;
            this.bt_toRight.Text = ">";
            this.bt_toRight.UseVisualStyleBackColor = false;
            this.bt_toRight.Click += new EventHandler(this.bt_toRight_Click);
            this.bt_ok.Anchor = AnchorStyles.Bottom;
            this.bt_ok.BackColor = Color.Transparent;
            this.bt_ok.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_ok.FlatStyle = FlatStyle.Flat;
            this.bt_ok.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bt_ok.ForeColor = Color.Black;
            this.bt_ok.Location = new Point(191, 3);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(25, 25);
            this.bt_ok.TabIndex = 16;
            this.bt_ok.Text = "√";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            this.bt_cancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.bt_cancel.BackColor = Color.Transparent;
            this.bt_cancel.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_cancel.FlatStyle = FlatStyle.Flat;
            this.bt_cancel.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bt_cancel.ForeColor = Color.Black;
            this.bt_cancel.Location = new Point(222, 3);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(25, 25);
            this.bt_cancel.TabIndex = 17;
            this.bt_cancel.Text = "×";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
            this.pB_page.BackColor = Color.WhiteSmoke;
            this.pB_page.BackgroundImageLayout = ImageLayout.Zoom;
            this.pB_page.Location = new Point(0, 0);
            this.pB_page.Name = "pB_page";
            this.pB_page.Size = new Size(844, 440);
            this.pB_page.SizeMode = PictureBoxSizeMode.Zoom;
            this.pB_page.TabIndex = 12;
            this.pB_page.TabStop = false;
            this.pB_page.MouseDown += new MouseEventHandler(this.pB_page_MouseDown);
            this.pB_page.MouseMove += new MouseEventHandler(this.pB_page_MouseMove);
            this.bt_close.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.bt_close.BackColor = Color.FromArgb(29, 173, 246);
            this.bt_close.BackgroundImage = Resources.close;
            this.bt_close.BackgroundImageLayout = ImageLayout.Center;
            this.bt_close.Cursor = Cursors.Hand;
            this.bt_close.DialogResult = DialogResult.OK;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = Color.OrangeRed;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.Location = new Point(817, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(27, 23);
            this.bt_close.TabIndex = 39;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(29, 173, 246);
            base.ClientSize = new Size(852, 427);
            base.ControlBox = false;
            base.Controls.Add(this.bt_close);
            base.Controls.Add(this.panel_back);
            base.ICoOffset = new Point(-20, -20);
            base.Name = "ImageReviewForm";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "图片预览";
            base.Load += new EventHandler(this.ImageReviewForm_Load);
            base.Shown += new EventHandler(this.ImageReviewForm_Shown);
            this.panel_back.ResumeLayout(false);
            this.splitC.Panel1.ResumeLayout(false);
            this.splitC.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitC).EndInit();
            this.splitC.ResumeLayout(false);
            this.flp_tool.ResumeLayout(false);
            ((ISupportInitialize)this.pB_page).EndInit();
            base.ResumeLayout(false);
        }
    }
}
