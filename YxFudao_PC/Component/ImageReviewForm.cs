/*
 * Shows a set of lesson images one page at a time, with a thumbnail list beside the page and a
 * toolbar for zooming, paging and confirming. The caller passes the image set through
 * SetLessonImgShowItem before the form is shown. The Shown handler then fills the thumbnail list
 * on a background worker. Arrow buttons and thumbnail clicks all go through ShowTargetPageIndex,
 * which clamps the index, swaps the displayed image and refreshes the page label. OK raises
 * SelectedImageOKCallback with the current page, and setting DialogResult ends the dialog and
 * stops the thumbnail worker.
 */
#region using
using CCWin;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
#endregion


namespace YxFudao_PC.Component
{
    /// <summary>
    /// 图片预览窗口
    /// </summary>
    public class ImageReviewForm : CCSkinMain
    {
        /// <summary>
        /// Raised only by the OK button, and only when an image set with at least one page is
        /// loaded; receives the current page index, that page's meta and a fixed 0.6.
        /// </summary>
        public delegate void SelectedImageOKDelegate(int selectedIndex, LessonImgMeta imgmeta, double scale);
        public event SelectedImageOKDelegate SelectedImageOKCallback;

        /// <summary>
        /// 缩略图
        /// </summary>
        private ImageList imglist_thumb = new ImageList(); 

        /// <summary>
        /// Working copy of the image set; its curShowIndex is the single source of the current page
        /// for navigation, the label and the OK callback.
        /// </summary>
        private YxFudao_PC.SynerelApi.LessonImgShowItem curItem;
        /// <summary>
        /// 移动起始位置
        /// </summary>
        private Point MouseDownLocation;

        private IContainer components = null;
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

        public ImageReviewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the form from the primary screen's working area and centres it; wheel zooming is
        /// attached here rather than in InitializeComponent.
        /// </summary>
        private void ImageReviewForm_Load(object sender, EventArgs e)
        {
            this.pB_page.MouseWheel += pB_page_MouseWheel;

            int workWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int workHeight = Screen.PrimaryScreen.WorkingArea.Height;
            this.Size = GetWinDefaultSizeByScreen();
            this.CenterToScreen();
        }

        /// <summary>
        /// 设置显示内容
        /// </summary>
        /// <param name="item"></param>
        public void SetLessonImgShowItem(YxFudao_PC.SynerelApi.LessonImgShowItem item)
        {
            if (item != null)
            {
                // Navigation writes curShowIndex on this clone rather than on the caller's object.
                this.curItem = item.Clone();
            }
            else
            {
                // With no input, an empty list makes every navigation and OK path return early,
                // and the label keeps its designer text.
                this.curItem = new YxFudao_PC.SynerelApi.LessonImgShowItem();
                this.curItem.imgMetaList = new List<LessonImgMeta>();
            }

            //更新页码索引
            this.ShowTargetPageIndex(this.curItem.curShowIndex);
        }

        /// <summary>
        /// Thumbnails load only here, so SetLessonImgShowItem must be called before the form is
        /// shown for the list to fill.
        /// </summary>
        private void ImageReviewForm_Shown(object sender, EventArgs e)
        {
            //添加图片列表内容
            this.AddImageList(this.curItem);
        }

        /// <summary>
        /// 按下鼠标时启用拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_page_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.MouseDownLocation = e.Location;
        }

        /// <summary>
        /// 鼠标拖动中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_page_MouseMove(object sender, MouseEventArgs e)
        {
            // 判断移动过程中Button按键是否处于按下状态
            if (e.Button == MouseButtons.Left)
            {
                // MouseDownLocation and e are both in pB_page's own coordinates, so the grabbed
                // point stays under the cursor: grabbed at (50,40) and now at (60,45), the box
                // moves 10 right and 5 down.
                this.pB_page.Left = e.X + this.pB_page.Left - this.MouseDownLocation.X;
                this.pB_page.Top = e.Y + this.pB_page.Top - this.MouseDownLocation.Y;
            }
        }

        /// <summary>
        /// 鼠标滚轮滑动事件
        /// </summary>
        private void pB_page_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zooms by 10% per notch, in or out, then recentres in the panel; unlike the shrink
            // button, this path applies no minimum size.
            if (e.Delta > 0)
            {
                pB_page.SuspendLayout();
                pB_page.Scale(new SizeF() { Width = 1.1f, Height = 1.1f });
                SetCenterScreen(this.pB_page);
                pB_page.ResumeLayout();
            }
            else
            {
                pB_page.SuspendLayout();
                pB_page.Scale(new SizeF() { Width = 0.9f, Height = 0.9f });
                SetCenterScreen(this.pB_page);
                pB_page.ResumeLayout();
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void bt_toLeft_Click(object sender, EventArgs e)
        {
            if (this.curItem == null || this.curItem.imgMetaList.Count == 0)
                return;

            // Going below the first page is clamped back to index 0 inside ShowTargetPageIndex.
            this.ShowTargetPageIndex(this.curItem.curShowIndex - 1);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void bt_toRight_Click(object sender, EventArgs e)
        {
            if (this.curItem == null || this.curItem.imgMetaList.Count == 0)
                return;
            // Going past the last page is clamped to the last index inside ShowTargetPageIndex.
            this.ShowTargetPageIndex(this.curItem.curShowIndex + 1);
        }

        /// <summary>
        /// 放大按钮
        /// </summary>
        private void bt_magnify_Click(object sender, EventArgs e)
        {
            pB_page.SuspendLayout();
            // Control.Scale resizes the box by 1.1 on each axis; recentring follows because the
            // scaled box would otherwise grow away from the panel centre.
            pB_page.Scale(new SizeF() { Width = 1.1f, Height = 1.1f });
            SetCenterScreen(this.pB_page);
            pB_page.ResumeLayout();
        }

        /// <summary>
        /// 缩小按钮
        /// </summary>
        private void bt_shrink_Click(object sender, EventArgs e)
        {
            // Shrinking stops once either side is under 50 pixels, so repeated clicks cannot
            // collapse the picture box.
            if (pB_page.Width < 50 || pB_page.Height < 50)
            {
            }
            else
            {
                pB_page.SuspendLayout();
                pB_page.Scale(new SizeF() { Width = 0.9f, Height = 0.9f });
                SetCenterScreen(this.pB_page);
                pB_page.ResumeLayout();
            }
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            if(this.SelectedImageOKCallback!=null && this.curItem != null && this.curItem.imgMetaList.Count > 0)
            {
                this.SelectedImageOKCallback(this.curItem.curShowIndex,this.curItem.imgMetaList[this.curItem.curShowIndex],0.6);
            }
            // Also stops the thumbnail worker loop, which checks DialogResult before each image.
            // The close button is set to DialogResult.OK in the designer, so it ends the dialog as
            // OK without raising the callback.
            this.DialogResult = DialogResult.OK;
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 图片区域大小变化时，将工具栏置于底部居中
        /// </summary>
        private void skinSplitContainer1_Panel2_Resize(object sender, EventArgs e)
        {
            // Keeps the toolbar horizontally centred and 10 pixels above the panel bottom: a
            // 640x395 panel with a 254x30 toolbar gives (193, 355). Smaller panels leave the
            // toolbar where it was.
            if (this.Size.Width > flp_tool.Width && this.splitC.Panel2.Width > flp_tool.Width)
            {
                flp_tool.Location = new Point((this.splitC.Panel2.Width - flp_tool.Width) / 2, this.splitC.Panel2.Height - 10 - flp_tool.Height);
            }
        }
        #region --------------私有方法-----------------

        /// <summary>
        /// 根据屏幕大小获取一个合适大小的窗口
        /// </summary>
        public Size GetWinDefaultSizeByScreen()
        {
            // Height is 96% of the working area, and width aims for 16:9. For a 1920x1040 area,
            // height is 998 and width 998*16/9 = 1774 in integer arithmetic. For 1280x1024,
            // 983*16/9 = 1747 is too wide, so width falls back to the screen's own ratio:
            // 983*1280/1024 = 1228.
            Size retValue;
            retValue = new Size();
            int workWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int workHeight = Screen.PrimaryScreen.WorkingArea.Height;

            retValue.Height = (int)(workHeight * 0.96);
            double width = retValue.Height * 16 / 9;
            if (width > workWidth)
            {
                width = retValue.Height * workWidth / workHeight;
            }
            retValue.Width = (int)width;
            return retValue;
        }

        /// <summary>
        /// 根据对象的父容器大小设置对象位置
        /// </summary>
        /// <param name="control"></param>
        private void SetCenterScreen(Control control)
        {
            // Centres on the parent, or on the primary working area without one. A control larger
            // than its parent gets negative coordinates: an 844x440 box in a 640x395 panel lands
            // at (-102, -22).
            int x, y, pWidth, pHight, w, h;
            if (control.Parent == null)
            {
                pWidth = Screen.PrimaryScreen.WorkingArea.Width;
                pHight = Screen.PrimaryScreen.WorkingArea.Height;

                x = (pWidth - control.Width) / 2;
                y = (pHight - control.Height) / 2;
            }
            else
            {
                w = control.Parent.Width;
                h = control.Parent.Height;

                x = (w - control.Width) / 2;
                y = (h - control.Height) / 2;
            }
            control.Location = new Point(x, y);
        }

        /// <summary>
        /// 显示图片集合指定索引位置的图片
        /// </summary>
        /// <param name="pageindex"></param>
        private void ShowTargetPageIndex(int pageindex)
        {
            // Clamps into [0, Count-1]: with 5 pages, -1 becomes 0 and 7 becomes 4.
            if (this.curItem == null || this.curItem.imgMetaList.Count == 0) return;
            if (pageindex < 0) pageindex = 0;
            
            this.curItem.curShowIndex = pageindex;
            if (pageindex > (this.curItem.imgMetaList.Count - 1))
            {
                this.curItem.curShowIndex = this.curItem.imgMetaList.Count - 1;
            }

            this.pB_page.SuspendLayout();

            if (this.pB_page.BackgroundImage != null)
            {
                // The form owns the displayed image, so the old one is disposed before it is
                // replaced; Dispose also frees the last one.
                this.pB_page.BackgroundImage.Dispose();
                this.pB_page.BackgroundImage = null;
            }

            Image newImage = this.GetCurindexImage(this.curItem, this.curItem.curShowIndex);
            this.pB_page.BackgroundImage = newImage;

            this.pB_page.ResumeLayout();
            this.UpdateIndex(this.curItem);
        }

        /// <summary>
        /// 获取指定索引的静态图片，如果找不到则返回null
        /// </summary>
        /// <param name="item"></param>
        /// <param name="targetindex"></param>
        /// <returns></returns>
        private Image GetCurindexImage(LessonImgShowItem item, int targetindex)
        {
            if (item == null) return null;
            // An out-of-range index falls back to the first page instead of throwing.
            if (targetindex < 0 || targetindex > (item.imgMetaList.Count - 1))
            {
                targetindex = 0;
            }

            LessonImgMeta imgMeta = item.imgMetaList[targetindex];
            //立即从磁盘上加载图片
            Image img = imgMeta.GetImage(true, 1);
            return img;

        }

        /// <summary>
        /// 更新当前页码指示
        /// </summary>
        private void UpdateIndex(LessonImgShowItem item)
        {
            MethodInvoker d = null;
            // Marshals to the UI thread when needed. The label is 1-based: index 0 of 5 pages
            // reads "1/5".
            if (this.InvokeRequired)
            {
                if (d == null)
                    d = delegate { this.UpdateIndex(item); };
                this.Invoke(d);
            }
            else
            {
                this.lbl_pageindex.Text = string.Format("{0}/{1}", item.curShowIndex + 1, item.imgMetaList.Count);
            }
        }

        /// <summary>
        /// 获取某个图片集的所有图片文件项的列表
        /// </summary>
        /// <param name="item">图片集</param>
        private void AddImageList(LessonImgShowItem item)
        {
            //准备列表数据
            if (item == null || item.imgMetaList.Count == 0) return;

            // Clears earlier thumbnails and list items so that reloading does not duplicate pages.
            if (this.imglist_thumb != null)
            {
                this.imglist_thumb.Images.Clear();           
                this.slv_ImgList.Items.Clear();
            }

            //读取缩略图以显示
            this.slv_ImgList.View = System.Windows.Forms.View.LargeIcon;
            this.slv_ImgList.MultiSelect = false;//不允许用户选择多个项
            this.slv_ImgList.LargeImageList = imglist_thumb;
            this.slv_ImgList.LargeImageList.ImageSize = new Size(160, 90);
            this.slv_ImgList.SmallImageList = this.imglist_thumb;

            // Loads every page from disk off the UI thread. Each step that touches imglist_thumb
            // or the list view is sent back through Invoke. Because Invoke is synchronous, the
            // loop variable i read inside the delegates is the current iteration's value.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += delegate
            {
                MethodInvoker d = null;
                for (var i = 0; i < item.imgMetaList.Count; i++)
                {
                    // Stops early once OK or Cancel has set a result, so no more work is done for
                    // a closing form.
                    if (this.DialogResult != DialogResult.None)
                        return;

                    // Reads from this.curItem; Shown passes this.curItem, so it is the same list
                    // as item.
                    Image image = this.GetCurindexImage(this.curItem, i);
                    if (image == null)
                    {
                        image = Properties.Resources.pictureDefault;
                    }
                    // Each thumbnail is a fresh 160x90 copy stored under the 1-based key, so the
                    // full-size image can be released right after.
                    this.Invoke((MethodInvoker)delegate { this.imglist_thumb.Images.Add((i + 1).ToString(), new Bitmap(image, this.imglist_thumb.ImageSize)); });//用索引（第几个位置）作为匹配图片的键
                    // An inserted picture's srcImg is returned as is and stays owned by its meta.
                    var insertMeta = this.curItem.imgMetaList[i].insertImgMeta;
                    if (insertMeta == null || image != insertMeta.srcImg)
                    {
                        image.Dispose();
                    }

                    if (this.InvokeRequired)
                    {
                        // The delegate is created once and reused for every page; it reads i at
                        // call time.
                        if (d == null)
                            d = delegate
                        {
                            this.slv_ImgList.BeginUpdate();//这个是解决listview添加图片时会闪一下
                            ListViewItem lt = new ListViewItem();
                            // Name holds the 0-based page index, which the selection handler
                            // parses; ImageKey holds the 1-based key matching the thumbnail added
                            // above.
                            lt.Name = i.ToString();
                            lt.Text = string.Format("第{0}页", i + 1);
                            lt.ImageKey = (i + 1).ToString();//用索引（第几个位置）作为匹配图片的键
                            this.slv_ImgList.Items.Add(lt);
                            this.slv_ImgList.EndUpdate();
                        };
                        this.Invoke(d);
                    }
                }
            };
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// 选择页面
        /// </summary>
        private void slv_ImgList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.slv_ImgList.SelectedItems.Count == 1
                && this.slv_ImgList.SelectedItems[0] != null)
            {
                // If Name does not parse, this falls back to page 0.
                int selectIndex = StringUtility.ToInt32Default(this.slv_ImgList.SelectedItems[0].Name, 0);
                this.ShowTargetPageIndex(selectIndex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Releases the displayed page and the thumbnail list, which are not registered in
            // components.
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
        /// Builds the layout: a split container with the thumbnail list in a fixed 200-pixel left
        /// pane, and the picture box plus toolbar in the right pane. The picture box starts at
        /// 844x440 and is moved only by zoom, drag and SetCenterScreen.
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
            ((ISupportInitialize)(this.splitC)).BeginInit();
            this.splitC.Panel1.SuspendLayout();
            this.splitC.Panel2.SuspendLayout();
            this.splitC.SuspendLayout();
            this.flp_tool.SuspendLayout();
            ((ISupportInitialize)(this.pB_page)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_back
            // 
            this.panel_back.BackColor = Color.WhiteSmoke;
            this.panel_back.Controls.Add(this.splitC);
            this.panel_back.Dock = DockStyle.Fill;
            this.panel_back.Location = new Point(4, 28);
            this.panel_back.Name = "panel_back";
            this.panel_back.Size = new Size(844, 395);
            this.panel_back.TabIndex = 0;
            // 
            // splitC
            // 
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
            // 
            // slv_ImgList
            // 
            this.slv_ImgList.Dock = DockStyle.Fill;
            this.slv_ImgList.Location = new Point(0, 0);
            this.slv_ImgList.Name = "slv_ImgList";
            this.slv_ImgList.OwnerDraw = true;
            this.slv_ImgList.Size = new Size(200, 395);
            this.slv_ImgList.TabIndex = 0;
            this.slv_ImgList.UseCompatibleStateImageBehavior = false;
            this.slv_ImgList.SelectedIndexChanged += new EventHandler(this.slv_ImgList_SelectedIndexChanged);
            // 
            // flp_tool
            // 
            this.flp_tool.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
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
            // bt_ok
            // 
            this.bt_ok.Anchor = AnchorStyles.Bottom;
            this.bt_ok.BackColor = Color.Transparent;
            this.bt_ok.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_ok.FlatStyle = FlatStyle.Flat;
            this.bt_ok.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_ok.ForeColor = Color.Black;
            this.bt_ok.Location = new Point(191, 3);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(25, 25);
            this.bt_ok.TabIndex = 16;
            this.bt_ok.Text = "√";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_cancel.BackColor = Color.Transparent;
            this.bt_cancel.FlatAppearance.BorderColor = Color.DeepSkyBlue;
            this.bt_cancel.FlatStyle = FlatStyle.Flat;
            this.bt_cancel.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bt_cancel.ForeColor = Color.Black;
            this.bt_cancel.Location = new Point(222, 3);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(25, 25);
            this.bt_cancel.TabIndex = 17;
            this.bt_cancel.Text = "×";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
            // 
            // pB_page
            // 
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
            // 
            // bt_close
            // 
            this.bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_close.BackColor = Color.FromArgb(29, 173, 246);
            this.bt_close.BackgroundImage = Properties.Resources.close;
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
            // 
            // ImageReviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(29, 173, 246);
            this.ClientSize = new Size(852, 427);
            this.ControlBox = false;
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.panel_back);
            this.ICoOffset = new Point(-20, -20);
            this.Name = "ImageReviewForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "图片预览";
            this.Load += new EventHandler(this.ImageReviewForm_Load);
            this.Shown += new EventHandler(this.ImageReviewForm_Shown);
            this.panel_back.ResumeLayout(false);
            this.splitC.Panel1.ResumeLayout(false);
            this.splitC.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitC)).EndInit();
            this.splitC.ResumeLayout(false);
            this.flp_tool.ResumeLayout(false);
            ((ISupportInitialize)(this.pB_page)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
