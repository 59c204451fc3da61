/*
 * Displays one handout item inside pnlContent as a vertical stack: question-stem image, knowledge
 * points, answer image and teaching tip. RefreshData takes a LessonImgMeta, fills the text labels,
 * resets both image toggles and calls RefreshImage, which shows a loading GIF, the cached images
 * or the no-data hint. The control registers with UIMessageDisptcher, and a "ResDownLoadState"
 * message carrying this item's id re-runs RefreshImage on the UI thread. Each toggle swaps a
 * picture between its downloaded CacheImage and a CacheComposeImage rendered from m_QuestionKbStr
 * on a background task and stored on the meta object. Every size change runs fixContentSize, which
 * fits both pictures to the width and calls Relayout when a height changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix;
using TalveLix.Common;
using TalveLix.Component;
using TalveLix.Models;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.View;
using YxFudao_PC.Properties;
using System.Threading.Tasks;
using YxFudao_PC.UtilityHelper;
using System.Linq;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.ComponentV2.Resource
{
    //讲义内容
    public partial class ucJiangyiContent2 : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// The item being shown, set by RefreshData. RefreshImage and the toggle handlers read it
        /// without a null check, so RefreshData must run before them.
        /// </summary>
        private LessonImgMeta resInfo;
        private Label lblTigan;
        //图片自适应
        private BaseButton2 btnTiganImageFix;
        private PictureBox picTigan;

        private Label lblKaodian;
        private Label lblKaodianContent;

        private Label lblJieda;
        //图片自适应
        private BaseButton2 btnJiedaImageFix;
        private PictureBox picJieda;

        private Label lblKaofa;
        private Label lblKaofaContent;

        private ToolTip tip;
        private ToolTip tip1;
        private PictureBox picTiganHelp;
        private PictureBox picJiedaHelp;

        /// <summary>
        /// adaptiveimg marks a toggle that shows the plain cached image; unadativeimg marks one
        /// that shows the composed image.
        /// </summary>
        private System.Drawing.Image adaptiveimg = Resources.adaptive;
        private System.Drawing.Image unadativeimg = Resources.unadaptiv;
        private System.Drawing.Image loading = Resources.loading2;

        /// <summary>
        /// InitializeComponent must come first, because init adds its children to pnlContent, which
        /// the designer code creates.
        /// </summary>
        public ucJiangyiContent2()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            // Every child is created here and added to pnlContent. Apart from lblTigan, their
            // positions are set later by Relayout.
            lblTigan = new Label();
            lblTigan.Location = new Point(0, 0);
            lblTigan.Text = "【题干】";
            btnTiganImageFix = new BaseButton2();
            btnTiganImageFix.Click += btnTiganImageFix_Click;
            btnTiganImageFix.ButtonText = "图片自适应";
            btnTiganImageFix.Size = new Size(100, 25);
            btnTiganImageFix.FontColor = Color.FromArgb(32, 151, 255);
            btnTiganImageFix.HoverFontColor = Color.FromArgb(32, 151, 255);
            btnTiganImageFix.SelectFontColor = Color.FromArgb(129, 147, 182);
            // The icon is drawn at (0,3) at 15x15 and the text starts at x=19, so the text sits to
            // the right of the icon inside the 100x25 button.
            btnTiganImageFix.ImageContentSize = new Rectangle(0, 3, 15, 15);
            btnTiganImageFix.TextFont = new Font("微软雅黑", 10, FontStyle.Bold);
            btnTiganImageFix.TextContentSize = new Rectangle(19, 2, 0, 0);
            btnTiganImageFix.TextIcon = adaptiveimg;
            btnTiganImageFix.LoadingGif = Properties.Resources.loading3;

            picTiganHelp = new PictureBox();
            picTiganHelp.BackgroundImage = YxFudao_PC.Properties.Resources.说明1;
            picTiganHelp.BackgroundImageLayout = ImageLayout.Stretch;
            picTiganHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            picTiganHelp.Name = "picTiganHelp";
            picTiganHelp.Size = new System.Drawing.Size(16, 16);
            picTiganHelp.TabIndex = 12;
            picTiganHelp.TabStop = false;

            // StretchImage makes the bitmap fill whatever size fixTiganImge gives the box, so
            // scaling is done by sizing the box rather than by resizing the image.
            picTigan = new PictureBox();
            picTigan.SizeMode = PictureBoxSizeMode.StretchImage;
            picTigan.BackgroundImageLayout = ImageLayout.Stretch;

            lblKaodian = new Label();
            lblKaodian.Text = "【考点】";

            lblKaodianContent = new Label();
            lblKaodianContent.AutoSize = false;
            // this.Width is the designer size (708) here, since InitializeComponent has already
            // run. Relayout sets this width again on every layout pass.
            lblKaodianContent.Size = new Size(this.Width, 40);

            lblJieda = new Label();
            lblJieda.Text = "【解答】";

            btnJiedaImageFix = new BaseButton2();
            btnJiedaImageFix.Click += btnJiedaImageFix_Click;
            btnJiedaImageFix.ButtonText = "图片自适应";
            btnJiedaImageFix.Size = new Size(100, 25);
            btnJiedaImageFix.FontColor = Color.FromArgb(32, 151, 255);
            btnJiedaImageFix.HoverFontColor = Color.FromArgb(32, 151, 255);
            btnJiedaImageFix.SelectFontColor = Color.FromArgb(129, 147, 182);
            btnJiedaImageFix.ImageContentSize = new Rectangle(0, 3, 15, 15);
            btnJiedaImageFix.TextFont = new Font("微软雅黑", 10, FontStyle.Bold);
            btnJiedaImageFix.TextContentSize = new Rectangle(19, 2, 0, 0);
            btnJiedaImageFix.TextIcon = adaptiveimg;
            btnJiedaImageFix.LoadingGif = Properties.Resources.loading3;

            picJiedaHelp = new PictureBox();
            picJiedaHelp.BackgroundImage = YxFudao_PC.Properties.Resources.说明1;
            picJiedaHelp.BackgroundImageLayout = ImageLayout.Stretch;
            picJiedaHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            picJiedaHelp.Name = "picJiedaHelp";
            picJiedaHelp.Size = new System.Drawing.Size(16, 16);
            picJiedaHelp.TabIndex = 12;
            picJiedaHelp.TabStop = false;

            picJieda = new PictureBox();
            picJieda.SizeMode = PictureBoxSizeMode.StretchImage;
            picJieda.BackgroundImageLayout = ImageLayout.Stretch;

            lblKaofa = new Label();
            lblKaofa.Text = "【讲法】";

            lblKaofaContent = new Label();
            lblKaofaContent.AutoSize = false;
            lblKaofaContent.Size = new Size(this.Width, 40);

            pnlContent.ControlAdd(lblTigan);


            // Each help icon gets its own ToolTip instance with the same hint text.
            tip = new ToolTip();
            tip.SetToolTip(picTiganHelp, "若出现图片不适配现象，点击“图片自适应“，就可以改变这种情况了哦");
            tip1 = new ToolTip();
            tip1.SetToolTip(picJiedaHelp, "若出现图片不适配现象，点击“图片自适应“，就可以改变这种情况了哦");

            pnlContent.ControlAdd(picTigan);

            pnlContent.ControlAdd(lblKaodian);

            pnlContent.ControlAdd(lblKaodianContent);

            pnlContent.ControlAdd(lblJieda);

            pnlContent.ControlAdd(picJieda);

            pnlContent.ControlAdd(lblKaofa);

            pnlContent.ControlAdd(lblKaofaContent);

            pnlContent.ControlAdd(btnJiedaImageFix);
            pnlContent.ControlAdd(btnTiganImageFix);
            pnlContent.ControlAdd(picTiganHelp);
            pnlContent.ControlAdd(picJiedaHelp);
            // Registering routes dispatcher messages through IsInterestEvent and HandleMessage.
            // The designer's Dispose unregisters the control when disposing.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        /// <summary>
        /// Switches the answer picture between relatedAnalysisMeta.CacheImage and its composed
        /// image. When the item has no related analysis it returns at once, so the button state
        /// stays unchanged.
        /// </summary>
        void btnJiedaImageFix_Click(object sender, EventArgs e)
        {
            if (resInfo.relatedAnalysisMeta == null) return;
            // Selected means the composed image is requested. Clicking again restores the cached
            // image and re-sizes synchronously on the UI thread.
            if (btnJiedaImageFix.IsSelectd)
            {
                btnJiedaImageFix.IsSelectd = false;
                btnJiedaImageFix.TextIcon = adaptiveimg;
                btnJiedaImageFix.ButtonText = "图片自适应";
                btnJiedaImageFix.HoverFontColor = btnJiedaImageFix.FontColor;
                picJieda.Image = resInfo.relatedAnalysisMeta.CacheImage;
                fixContentSize();
            }
            else
            {
                // The state flips before composition finishes. Until CacheComposeImage exists,
                // fixJiedaImge keeps using CacheImage even while the button is selected.
                btnJiedaImageFix.IsSelectd = true;
                btnJiedaImageFix.TextIcon = unadativeimg;
                btnJiedaImageFix.ButtonText = "取消自适应";
                btnJiedaImageFix.HoverFontColor = btnJiedaImageFix.SelectFontColor;
                // With a null or empty m_QuestionKbStr the button still shows the selected state,
                // but the picture is not changed.
                if (!string.IsNullOrEmpty(resInfo.relatedAnalysisMeta.m_QuestionKbStr))
                {
                    // Rendering runs off the UI thread. The result is kept on relatedAnalysisMeta,
                    // so later toggles reuse it without rendering again.
                    Task.Run(() =>
                    {
                        //use json data , draw a image ,and save it
                        if (resInfo.relatedAnalysisMeta.CacheComposeImage == null)
                        {
                            btnJiedaImageFix.ShowLoading();
                            // Rendering uses LatexBll's shared font and maximum width. A null
                            // result leaves the picture as it was, and unlike the stem handler no
                            // toast is shown.
                            resInfo.relatedAnalysisMeta.CacheComposeImage = UtilityHelper.LatexBll.GetImageFromLatexData(resInfo.relatedAnalysisMeta.m_QuestionKbStr
                                , UtilityHelper.LatexBll.textFont, UtilityHelper.LatexBll.MaxImageWidth);
                            btnJiedaImageFix.EndLoading();
                        }
                        if (resInfo.relatedAnalysisMeta.CacheComposeImage != null)
                        {
                            // The image assignment and the resize go back to the picture's
                            // creating thread through Invoke, because WinForms controls must be
                            // updated on that thread.
                            picJieda.Invoke(new MethodInvoker(() =>
                            {
                                picJieda.Image = resInfo.relatedAnalysisMeta.CacheComposeImage;
                                fixContentSize();
                            }));
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Does the same toggle for the stem, using resInfo's own CacheImage and CacheComposeImage.
        /// It has no relatedAnalysisMeta guard, and it shows an error toast when rendering yields
        /// nothing.
        /// </summary>
        void btnTiganImageFix_Click(object sender, EventArgs e)
        {
            if (btnTiganImageFix.IsSelectd)
            {
                btnTiganImageFix.IsSelectd = false;
                btnTiganImageFix.TextIcon = adaptiveimg;
                btnTiganImageFix.ButtonText = "图片自适应";
                btnTiganImageFix.HoverFontColor = btnTiganImageFix.FontColor;
                picTigan.Image = resInfo.CacheImage;
                fixContentSize();
            }
            else
            {
                btnTiganImageFix.IsSelectd = true;
                btnTiganImageFix.TextIcon = unadativeimg;
                btnTiganImageFix.ButtonText = "取消自适应";
                btnTiganImageFix.HoverFontColor = btnTiganImageFix.SelectFontColor;
                if (!string.IsNullOrEmpty(resInfo.m_QuestionKbStr))
                {
                    Task.Run(() =>
                    {
                        //use json data , draw a image ,and save it
                        if (resInfo.CacheComposeImage == null)
                        {
                            btnTiganImageFix.ShowLoading();
                            resInfo.CacheComposeImage = UtilityHelper.LatexBll.GetImageFromLatexData(resInfo.m_QuestionKbStr
                                , UtilityHelper.LatexBll.textFont, UtilityHelper.LatexBll.MaxImageWidth);
                            btnTiganImageFix.EndLoading();

                            // The toast appears only after a fresh render attempt fails. An
                            // already cached composite skips this block entirely.
                            if (resInfo.CacheComposeImage == null)
                            {
                                ToastShowControl.ShowToast(ToastType.Error, "图片自适应失败", this, ShowLocation.CenterScreen, 2);
                            }
                        }
                        if (resInfo.CacheComposeImage != null)
                        {
                            picTigan.Invoke(new MethodInvoker(() =>
                            {
                                picTigan.Image = resInfo.CacheComposeImage;
                                fixContentSize();
                            }));
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Stacks the sections top to bottom, each placed from the Bottom of the one above, with a
        /// 5px gap after a heading and 10px before the next heading. It must run after picture
        /// heights change, otherwise lower sections keep their old offsets.
        /// </summary>
        private void Relayout()
        {
            // The toggle and the help icon are right-aligned to the picture's right edge on the
            // heading row. Example: picTigan width 698, help 16, button 100 gives button X 582 and
            // help X 682.
            btnTiganImageFix.Location = new Point(picTigan.Right - picTiganHelp.Width - btnTiganImageFix.Width, lblTigan.Top);
            picTiganHelp.Location = new Point(picTigan.Right - picTiganHelp.Width, lblTigan.Top + 3);
            // picTigan's X is 0 here, so moving it after its Right was read for the button does
            // not change that Right value.
            picTigan.Location = new Point(0, lblTigan.Bottom + 5);
            lblKaodian.Location = new Point(0, picTigan.Bottom + 10);
            lblKaodianContent.Location = new Point(0, lblKaodian.Bottom + 5);
            // The text labels follow the control width but keep a fixed height of 40.
            lblKaodianContent.Size = new Size(this.Width, 40);
            lblJieda.Location = new Point(0, lblKaodianContent.Bottom + 10);
            btnJiedaImageFix.Location = new Point(picJieda.Right - picJiedaHelp.Width - btnJiedaImageFix.Width - 1, lblJieda.Top);
            picJiedaHelp.Location = new Point(picTigan.Right - picJiedaHelp.Width, lblJieda.Top + 3);
            picJieda.Location = new Point(0, lblJieda.Bottom + 5);
            lblKaofa.Location = new Point(0, picJieda.Bottom + 10);
            lblKaofaContent.Location = new Point(0, lblKaofa.Bottom + 5);
            lblKaofaContent.Size = new Size(this.Width, 40);
        }

        /// <summary>
        /// Entry point for showing an item. It fills the knowledge-point and teaching-tip texts,
        /// resets both toggles so a new item starts with its original images, then calls
        /// RefreshImage. Any exception, such as a null resInfo failing at its first member access,
        /// switches to the "数据损坏" hint.
        /// </summary>
        public void RefreshData(LessonImgMeta resInfo)
        {
            try
            {
                this.resInfo = resInfo;
                if (resInfo.questionObj != null && resInfo.questionObj.knowledgeNames != null)
                {
                    // Knowledge names are joined with a full-width semicolon: ["A","B"] becomes
                    // "A；B". An empty list gives an empty label, not "暂无考点".
                    lblKaodianContent.Text = string.Join("；", resInfo.questionObj.knowledgeNames.ToArray());
                }
                else
                {
                    lblKaodianContent.Text = "暂无考点";
                }
                if (resInfo.questionObj != null && !string.IsNullOrEmpty(resInfo.questionObj.teachingTip))
                {
                    lblKaofaContent.Text = resInfo.questionObj.teachingTip;
                }
                else
                {
                    lblKaofaContent.Text = "暂无讲法";
                }

                // The toggle state persists between items. Without this reset, fixTiganImge would
                // pick up a new item's CacheComposeImage if one already existed.
                btnTiganImageFix.IsSelectd = false;
                btnJiedaImageFix.IsSelectd = false;
                btnTiganImageFix.ButtonText = "图片自适应";
                btnJiedaImageFix.ButtonText = "图片自适应";
                btnTiganImageFix.HoverFontColor = btnTiganImageFix.FontColor;
                btnJiedaImageFix.HoverFontColor = btnJiedaImageFix.FontColor;
                btnTiganImageFix.TextIcon = adaptiveimg;
                btnJiedaImageFix.TextIcon = adaptiveimg;
                RefreshImage();
            }
            catch (Exception)
            {
                showDefault(2);
            }
        }

        /// <summary>
        /// Refits the images before base raises SizeChanged, which the designer handler uses to
        /// centre noDataHint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            fixContentSize();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Refits both images and relayouts once if either height changed. Both fix calls run
        /// before the test, so the stem is resized even when the answer already reported a change.
        /// </summary>
        private void fixContentSize()
        {
            try
            {
                // SizeChanged fires during InitializeComponent, when the designer sets Size, and
                // that happens before init creates these pictures.
                if (picJieda == null || picTigan == null) return;
                var jiedaFixed = fixJiedaImge();
                var tiganFixed = fixTiganImge();
                if (jiedaFixed || tiganFixed)
                {
                    Relayout();
                }
            }
            catch (Exception ex)
            {
                // Errors during sizing are only written to the console.
                Console.WriteLine(ex.Message);
                //无影响，无需抛出异常
            }
        }

        /// <summary>
        /// Chooses one of three displays from resInfo. When called from another thread, it
        /// re-invokes itself synchronously on the UI thread.
        /// </summary>
        public void RefreshImage()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshImage));
            }
            else
            {
                // A CacheimageState of 1 is handled as a download in progress. Both pictures show
                // the loading GIF centred in a full-width box 200px high, and both toggles are
                // disabled so no composition starts.
                if (resInfo.CacheimageState == 1)
                {
                    showDefault(0);
                    //正在下载，设置loading
                    picTigan.SizeMode = PictureBoxSizeMode.CenterImage;
                    picJieda.SizeMode = PictureBoxSizeMode.CenterImage;
                    picTigan.Image = this.loading;
                    picJieda.Image = this.loading;
                    picTigan.Size = new Size(pnlContent.Width, 200);
                    picJieda.Size = new Size(pnlContent.Width, 200);
                    btnJiedaImageFix.Enable = false;
                    btnTiganImageFix.Enable = false;
                }
                else if (resInfo.CacheImage != null)
                {
                    showDefault(0);
                    // Stretch mode is restored because the loading branch switched both pictures
                    // to CenterImage.
                    picTigan.SizeMode = PictureBoxSizeMode.StretchImage;
                    picJieda.SizeMode = PictureBoxSizeMode.StretchImage;
                    picTigan.Image = resInfo.CacheImage;
                    btnJiedaImageFix.Enable = true;
                    btnTiganImageFix.Enable = true;
                    // The answer picture is set only when an analysis image exists; otherwise
                    // picJieda is left as it is.
                    if (resInfo.relatedAnalysisMeta != null && resInfo.relatedAnalysisMeta.CacheImage != null)
                    {
                        picJieda.Height = resInfo.relatedAnalysisMeta.CacheImage.Height;
                        picJieda.Image = resInfo.relatedAnalysisMeta.CacheImage;
                    }
                    fixContentSize();
                }
                else
                    showDefault(1);
            }
        }

        /// <summary>
        /// 判断当前题干图片是否需要自适应，如果需要，就自适应
        /// </summary>
        /// <returns>true：需进行了图片自适应初始化；false：不需要重新布局</returns>
        private bool fixTiganImge()
        {
            if (resInfo == null)
            {
                return false;
            }
            // The composed image is used only when it exists and the toggle is selected. A
            // selected toggle with no composite yet falls back to CacheImage.
            var data = resInfo;
            Image image = data.CacheImage;
            if (data.CacheComposeImage != null)
            {
                if (btnTiganImageFix.IsSelectd)
                {
                    image = data.CacheComposeImage;
                }
            }
            //没有图片数据，直接退出
            if (image == null)
            {
                return false;
            }
            var newWidth = picTigan.Width;
            var newHeight = picTigan.Height;
            // An image no wider than the control is shown at its natural size. A wider one is
            // scaled uniformly to Width-10. Example: Width 708 and an image of 1000x500 give kl
            // 0.698, so the box becomes 698x349.
            if (image.Width <= this.Width)
            {
                //图片不超出内容宽度：原尺寸显示
                newWidth = image.Width;
                newHeight = image.Height;
            }
            else
            {
                //图片超出内容宽度：缩放图片,计算缩放比例
                float kl = (float)(this.Width - 10) / (float)image.Width;
                newWidth = (int)(image.Width * kl);
                newHeight = (int)(image.Height * kl);
            }
            //根据图片大小显示尺寸，刷新ui
            var flag = picTigan.Height == newHeight ? false : true;
            // The return value reports only a height change, because Relayout's stacked positions
            // depend on heights. A width-only change is applied without a relayout.
            if (newWidth != picTigan.Width) picTigan.Width = newWidth;
            if (newHeight != picTigan.Height) picTigan.Height = newHeight;
            return flag;
        }

        /// <summary>
        /// 判断当前解答图片是否需要自适应，如果需要，就自适应
        /// </summary>
        /// <returns>true：需进行了图片自适应初始化；false：不需要重新布局</returns>
        private bool fixJiedaImge()
        {
            // Mirrors fixTiganImge for relatedAnalysisMeta. It returns false when the item has no
            // analysis.
            if (resInfo == null || resInfo.relatedAnalysisMeta == null)
            {
                return false;
            }
            var data = resInfo.relatedAnalysisMeta;
            Image image = data.CacheImage;
            if (data.CacheComposeImage != null)
            {
                if (btnJiedaImageFix.IsSelectd)
                {
                    image = data.CacheComposeImage;
                }
            }
            //没有图片数据，直接退出
            if (image == null)
            {
                return false;
            }
            var newWidth = picJieda.Width;
            var newHeight = picJieda.Height;
            // Uses the same fit rule as the stem: natural size up to Width, otherwise scaled to
            // Width-10.
            if (image.Width <= this.Width)
            {
                //图片不超出内容宽度：原尺寸显示
                newWidth = image.Width;
                newHeight = image.Height;
            }
            else
            {
                //图片超出内容宽度：缩放图片,计算缩放比例
                float kl = (float)(this.Width - 10) / (float)image.Width;
                newWidth = (int)(image.Width * kl);
                newHeight = (int)(image.Height * kl);
            }
            //根据图片大小显示尺寸，刷新ui
            var flag = picJieda.Height == newHeight ? false : true;
            if (newWidth != picJieda.Width) picJieda.Width = newWidth;
            if (newHeight != picJieda.Height) picJieda.Height = newHeight;
            return flag;
        }

        /** 图片下载判断处理 */

        private void resImageStateHandle()
        {
            // BeginInvoke posts the call without waiting, so the thread that sent the message is
            // not held up while the image refreshes.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    resImageStateHandle();
                }));
            }
            else
            {
                // Logs the item id before refreshing.
                Console.WriteLine("[ucJiangContent2:resImageStateHandle] excute metaid:{0}", resInfo.id);
                RefreshImage();
            }
        }

        /// <summary>
        /// pnlContent is anchored on all four sides, so it resizes with the control and triggers
        /// another refit.
        /// </summary>
        private void pnlContent_SizeChanged(object sender, EventArgs e)
        {
            fixContentSize();
        }

        #region Implementation of IUIMessageHandler

        /// <summary>
        /// Only the "ResDownLoadState" event is accepted from the dispatcher.
        /// </summary>
        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "ResDownLoadState")
            {
                return true;
            }
            return false;
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "ResDownLoadState")
            {

                // The payload is compared as a string with resInfo.id. Messages for other items
                // are ignored, which lets several instances share the dispatcher.
                if (resInfo != null && data.ToString() == resInfo.id)
                    resImageStateHandle();
            }
        }

        public virtual string GetHandlerName()
        {
            // The hash code serves as the handler name, so each instance gets its own name.
            return GetHashCode().ToString();
        }

        #endregion

        private void ucJiangyiContent2_SizeChanged(object sender, EventArgs e)
        {
            // Centres the hint in the control. Example: width 708 with a hint 290 wide gives X
            // 209; height 476 with a hint 241 high gives Y 117.
            noDataHint.Location = new Point((this.Width - noDataHint.Width) / 2, (this.Height - noDataHint.Height) / 2);
        }

        /// <summary>
        /// Style 0 shows the content, 1 shows "暂无内容" and 2 shows "数据损坏". Any other value changes
        /// nothing. Calls from another thread are re-run synchronously on the UI thread.
        /// </summary>
        private void showDefault(int style = 0)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    showDefault(style);
                }));
            }
            else
            {
                if (style == 0)
                {
                    noDataHint.Visible = false;
                    pnlContent.Visible = true;
                }
                else if (style == 1)
                {
                    noDataHint.Visible = true;
                    noDataHint.Message = "暂无内容";
                    pnlContent.Visible = false;
                }
                else if (style == 2)
                {
                    noDataHint.Visible = true;
                    noDataHint.Message = "数据损坏";
                    pnlContent.Visible = false;
                }
            }
        }
    }

}
