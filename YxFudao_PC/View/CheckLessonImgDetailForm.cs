/*
 * A child panel that shows the parts of one lesson page and passes item send clicks on to its own
 * subscribers. The constructor fixes a ShowMode, and that mode decides whether the top bar, skin
 * and dragging are available. SetLessonMeta then chooses which detail items to fill and show,
 * based on the page type and the question data. The minimize, restore and close buttons change
 * isInMinState, the size and visibility, and then raise the matching public handler.
 * LocationChanged keeps the panel partly on screen after each move.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Floating panel that shows the parts of one lesson page and forwards item send clicks.
    /// </summary>
    public class CheckLessonImgDetailForm : GuiMain
    {
        /// <summary>
        /// Signature shared with the item controls, so a click hands on the meta of the clicked
        /// item unchanged.
        /// </summary>
        public delegate void LessonImgDetailItemClickHandle(LessonImgMeta meta);
        /// <summary>
        /// Private backing delegate behind the custom event accessors; ldc_ItemSendClickCallBack is
        /// the only code that invokes it.
        /// </summary>
        LessonImgDetailItemClickHandle m_ItemSendClickCallBack;
        public event LessonImgDetailItemClickHandle ItemSendClickCallBack
        {
            add { m_ItemSendClickCallBack += value; }
            remove { m_ItemSendClickCallBack -= value; }
        }
        /// <summary>
        /// Raised after restore, minimize and close, in that order of the three fields. They are
        /// public fields, and a null field simply means no one is told.
        /// </summary>
        public EventHandler ShowMaxHandler;
        public EventHandler ShowMinHandler;
        public EventHandler CloseFrmHandler;

        /// <summary>
        /// Read by the constructor, by SetLessonMeta, by the drag handler and by the location
        /// clamp. Only Max keeps the bar visible and enables dragging and the top clamp.
        /// </summary>
        public enum ShowMode
        {
            HideTop,//隐藏顶部工具条,不限制拖动范围
            HideTopAndPreview,//隐藏顶部工具条和预览图
            Max//显示工具条，限制拖动范围
        }
        public Point mDefaultLocation = new Point();
        /// <summary>
        /// The size Btn_Show_Click restores, which matches the designer ClientSize of 480x440.
        /// </summary>
        public Size _defaultSize = new Size(480, 440);
        /// <summary>
        /// Set once in the constructor; changing it later does not re-run the top bar setup.
        /// </summary>
        public ShowMode curShowMode = ShowMode.Max;

        /// <summary>
        /// Holds the last meta given to SetLessonMeta; the question branch reads newQuestionObj
        /// from here.
        /// </summary>
        private LessonImgMeta curImgMeta = null;

        //判断是否是最小化状态
        private bool isInMinState=false;
        private Panel p_topBar;
        private Label lbl_Title;
        private Button btn_Close;
        private Panel panel_Body;
        private FlowLayoutPanel flp_Body;
        private LessonImgDetailItemControl ldc_Definition;
        private LessonImgDetailItemControl ldc_Question;
        private LessonImgDetailItemControl ldc_Analysis;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btn_Min;
        private Button Btn_Show;
        private LessonImgDetailItemControl ldc_stuAnalysis;
        private LessonImgDetailItemControl ldc_perfectAnalysis;

        public CheckLessonImgDetailForm(ShowMode showmode)
            : base()
        {
            InitializeComponent();
            // InitializeComponent must come first because it creates these item controls. Only
            // these four items have their send clicks forwarded; ldc_stuAnalysis is not
            // subscribed.
            ldc_Definition.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            ldc_Question.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            ldc_Analysis.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            ldc_perfectAnalysis.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            // Not top level, so the panel lives inside a parent control whose Width bounds the
            // drag clamp.
            TopLevel = false;
            //父窗体外是否显示顶部工具条
            this.curShowMode = showmode;
            // Both hide modes also turn off the base class skin through IsShowSkin.
            if (curShowMode == ShowMode.HideTop || curShowMode == ShowMode.HideTopAndPreview)
            {
                p_topBar.Visible = false;
                this.IsShowSkin = false;
            }
            else if (curShowMode == ShowMode.Max)
            { 
                p_topBar.Visible = true;
            }
            // Starts hidden; SetLessonMeta is what shows it.
            this.Visible = false;
        }

        void ldc_ItemSendClickCallBack(LessonImgMeta meta)
        {
            // Forwards a click from any subscribed item; nothing happens when no one listens.
            if (m_ItemSendClickCallBack != null)
            {
                m_ItemSendClickCallBack(meta);
            }
        }

        /// <summary>
        /// Fills and shows the items for one page. Other pages show only the definition item.
        /// Question pages show the stem and the analysis, plus a correct-answer item or an
        /// excellent-answer item when questionType is "3".
        /// </summary>
        public void SetLessonMeta(LessonImgMeta meta)
        {
            // A null meta leaves the panel unchanged, including its visibility.
            if (meta == null) return;

            curImgMeta = meta;

            //是否隐藏题目预览区
            bool isHidePreview =true, isHideBottom=false, isHideTop=false,isHideResizeArrow=false, extraFlag=false;

            //当做为单独窗体显示时，显示所有区域
            if (curShowMode == ShowMode.Max)
            {
                // In Max mode each item is told to hide its own top while the preview is shown;
                // the form's own toolbar stays as the constructor set it.
                isHideTop = true;
                isHidePreview = false;
                isHideBottom = false;
                // A new page in Max mode first restores a minimized panel. ShowMaxHandler then
                // gets a null sender.
                if (isInMinState)
                    Btn_Show_Click(null, null);
            }
            else if (curShowMode == ShowMode.HideTopAndPreview)
            {
                isHidePreview = false;
                isHideBottom = false;
                isHideResizeArrow = false;
                isHideTop = false;
                extraFlag = false;
            }

            // A page type that is neither Other nor Question changes no item and only makes the
            // panel visible.
            if (meta.m_eImgType == LessonImgType.Other)
            {
                ldc_Definition.Visible = true;

                // The assignments in these argument lists pass the literal and also overwrite the
                // local for the later calls.
                ldc_Definition.SetValByMeta(meta, isHidePreview, isHideBottom=false, isHideTop, isHideResizeArrow, false);

                ldc_Analysis.Visible = false;
                ldc_stuAnalysis.Visible = false;
                ldc_perfectAnalysis.Visible = false;
                ldc_Question.Visible = false;
            }
            else if (meta.m_eImgType == LessonImgType.Question)
            {
                ldc_Definition.Visible = false;
                // questionType is compared as the string "3".
                if (meta.questionType == 3.ToString())
                {
                    ldc_Question.Visible = true;
                    ldc_Question.SetValByString("题干", "加载中...");
                    ldc_Question.SetValByMeta(meta, isHidePreview, isHideBottom=false, isHideTop, isHideResizeArrow=true, extraFlag=false);
                    ldc_stuAnalysis.Visible = false;

                    // The style 3 new choice question shows the correct answers instead of an
                    // excellent answer. With an empty answers list, ldc_stuAnalysis stays hidden
                    // from the line above.
                    if(curImgMeta.newQuestionObj != null && curImgMeta.newQuestionObj.style == 3)
                    {
                        //新普通选择题
                        ldc_perfectAnalysis.Visible = false;
                        // Answers are joined with no separator, so ["A","C"] shows as "正确答案:AC".
                        if (curImgMeta.newQuestionObj.answers.Count > 0)
                        {
                            ldc_stuAnalysis.Visible = true;
                            ldc_stuAnalysis.SetValByString("答案", "正确答案:"+String.Join("", curImgMeta.newQuestionObj.answers.ToArray()));
                        }
                    }
                    else
                    {
                        ldc_perfectAnalysis.Visible = true;
                        ldc_perfectAnalysis.SetValByString("优秀答案", "加载中...");
                        // The "加载中..." text set just above is replaced at once when there is no
                        // related answer.
                        if (meta.relateXbAnswerMeta == null)
                        {
                            ldc_perfectAnalysis.SetValByString("优秀答案", "暂无");
                        }
                        else
                        {
                            ldc_perfectAnalysis.SetValByMeta(meta.relateXbAnswerMeta, isHidePreview, isHideBottom = false, isHideTop, isHideResizeArrow = false, extraFlag = true);
                        }
                    }
                }
                else
                {
                    // Other question types show only the stem. Neither answer item is filled here.
                    ldc_perfectAnalysis.Visible = false;
                    ldc_Question.Visible = true;
                    ldc_Question.SetValByString("题干", "加载中...");
                    ldc_Question.SetValByMeta(meta, isHidePreview, isHideBottom = false, isHideTop, isHideResizeArrow, extraFlag);
                }

                // Question pages always show the analysis item, showing "暂无" when there is no
                // related analysis.
                ldc_Analysis.Visible = true;
                if (meta.relatedAnalysisMeta == null)
                {
                    ldc_Analysis.SetValByString("解答", "暂无");
                }
                else
                {
                    ldc_Analysis.SetValByString("解答", "加载中...");
                    ldc_Analysis.SetValByMeta(meta.relatedAnalysisMeta, isHidePreview, isHideBottom = false, isHideTop, isHideResizeArrow, extraFlag);
                }
            }
            // Set at the end, so the panel becomes visible only after the items are filled.
            this.Visible = true;
        }
        /// <summary>
        /// 显示或隐藏顶部工具条
        /// </summary>
        public void ShowAndHideTopBar(bool val)
        { 
            // Changes only the bar's visibility; dragging and the top clamp still follow
            // curShowMode.
            this.p_topBar.Visible = val;
        }

        /// <summary>
        /// Frees the images held by all five items. The close button calls this after hiding the
        /// panel.
        /// </summary>
        public void ClearAllImg()
        {
            ldc_Definition.ClearImage();
            ldc_Analysis.ClearImage();
            ldc_perfectAnalysis.ClearImage();
            ldc_Question.ClearImage();
            ldc_stuAnalysis.ClearImage();
        }

        /// <summary>
        /// Runs on minimize and restore too. The 150 px minimized width gives each item 125 px when
        /// the padding is zero.
        /// </summary>
        private void CheckLessonImgDetailForm_SizeChanged(object sender, EventArgs e)
        {
            // Skips layout when the form has no area.
            if (Size.Width > 0 && Size.Height > 0)
            {
                foreach (Control item in flp_Body.Controls)
                {
                    // Each item's width follows the form: a 480 px form with zero padding gives
                    // 455.
                    item.Width = this.Width - flp_Body.Padding.Left - 25;
                }
            }
        }

        private void Btn_Show_Click(object sender, EventArgs e)
        {
            // Undoes btn_Min_Click step by step: skin on, flag cleared, size reset, buttons
            // swapped and body shown. Only then is ShowMaxHandler raised.
            IsShowSkin = true;
            isInMinState = false;
            
            // Restore always returns to _defaultSize (480x440), not to the size it had before
            // minimizing.
            Size = _defaultSize;
            Btn_Show.Visible = false;
            btn_Min.Visible = true;
            panel_Body.Visible = true;
            if (this.ShowMaxHandler != null)
            {
                ShowMaxHandler(sender, e);
            }
        }
        //最小化操作
        private void btn_Min_Click(object sender, EventArgs e)
        {
            // The flag is set first so that SetLessonMeta in Max mode knows to restore the panel
            // before showing a new page.
            isInMinState = true;
            IsShowSkin = false;
            // Minimized, only a 150 px wide strip of the top bar stays.
            this.Width = 150;
            // The height matches the top bar, 40 px in the designer, so only the bar with its
            // restore button stays visible.
            this.Height = p_topBar.Height;
            panel_Body.Visible = false;
            btn_Min.Visible = false;
            Btn_Show.Visible = true;
            if (this.ShowMinHandler != null)
            {
                ShowMinHandler(sender, e);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Close only hides and frees images, so the same instance can be shown again by
            // SetLessonMeta.
            this.Visible = false;
            // Hiding comes before clearing, and CloseFrmHandler runs only after the images are
            // released.
            ClearAllImg();
            if (this.CloseFrmHandler != null)
            {
                CloseFrmHandler(sender, e);
            }
        }


        /// <summary>
        /// The designer also routes MouseDown from the title label and the button strip here, so
        /// those parts drag the panel as well.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging is only allowed in Max mode, the only mode where the toolbar is shown.
            if (e.Button == MouseButtons.Left && curShowMode == ShowMode.Max)
            {
                //移动窗口
                Win32.ReleaseCapture();
                // WM_SYSCOMMAND, SC_MOVE + HTCAPTION
                Win32.SendMessage(this.Handle, 0x0112, 0xF010 + 0x0002, 0);
            }
        }

        /// <summary>
        /// Three clamps run in turn: left edge, right edge against the parent, then top in Max
        /// mode. Each Location assignment raises this handler again until no clamp applies.
        /// </summary>
        private void CheckLessonImgDetailForm_LocationChanged(object sender, EventArgs e)
        {
            if (this.Right - 70 < 0)
            {
                // Keeps at least 70 px of the panel visible on the left. With width 480 and Right
                // below 70, X becomes 70 - 480 = -410, so Right is exactly 70. Setting Location
                // here raises LocationChanged again, and that second pass finds the panel in
                // bounds and stops.
                Location = new Point(70 - this.Width, Location.Y);
            }
            if (this.Parent != null)
            {
                // The left edge may not pass Parent.Width - 10, so at least a 10 px strip stays
                // inside the parent on the right.
                if (Location.X > this.Parent.Width - 10 )
                {
                    Location = new Point( this.Parent.Width - 10, Location.Y);
                }
            }
            if (curShowMode == ShowMode.Max)
            {
                // With a toolbar it may slide up by at most half its height. A 40 px bar gives a
                // minimum Top of -20, so the other half stays grabbable.
                if (this.Top + (p_topBar.Height / 2) < 0)
                {
                    Location = new Point(Location.X, -(p_topBar.Height / 2));
                }
            }
        }

        #region 自动生成代码--------------------------------------
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container here; the base call handles the rest of the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Body = new System.Windows.Forms.Panel();
            this.flp_Body = new System.Windows.Forms.FlowLayoutPanel();
            this.ldc_Definition = new YxFudao_PC.View.LessonImgDetailItemControl();
            this.ldc_Question = new YxFudao_PC.View.LessonImgDetailItemControl();
            this.ldc_stuAnalysis = new YxFudao_PC.View.LessonImgDetailItemControl();
            this.ldc_perfectAnalysis = new YxFudao_PC.View.LessonImgDetailItemControl();
            this.ldc_Analysis = new YxFudao_PC.View.LessonImgDetailItemControl();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Min = new System.Windows.Forms.Button();
            this.Btn_Show = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Body.SuspendLayout();
            this.flp_Body.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.White;
            this.panel_Body.Controls.Add(this.flp_Body);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(480, 400);
            this.panel_Body.TabIndex = 58;
            // 
            // flp_Body
            // 
            this.flp_Body.AutoScroll = true;
            this.flp_Body.Controls.Add(this.ldc_Definition);
            this.flp_Body.Controls.Add(this.ldc_Question);
            this.flp_Body.Controls.Add(this.ldc_stuAnalysis);
            this.flp_Body.Controls.Add(this.ldc_perfectAnalysis);
            this.flp_Body.Controls.Add(this.ldc_Analysis);
            this.flp_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Body.Location = new System.Drawing.Point(0, 0);
            this.flp_Body.Name = "flp_Body";
            this.flp_Body.Size = new System.Drawing.Size(480, 400);
            this.flp_Body.TabIndex = 0;
            // 
            // ldc_Definition
            // 
            this.ldc_Definition.Location = new System.Drawing.Point(3, 3);
            this.ldc_Definition.Name = "ldc_Definition";
            this.ldc_Definition.Size = new System.Drawing.Size(465, 86);
            this.ldc_Definition.TabIndex = 0;
            this.ldc_Definition.Visible = false;
            // 
            // ldc_Question
            // 
            this.ldc_Question.Location = new System.Drawing.Point(3, 95);
            this.ldc_Question.Name = "ldc_Question";
            this.ldc_Question.Size = new System.Drawing.Size(465, 86);
            this.ldc_Question.TabIndex = 1;
            this.ldc_Question.Visible = false;
            // 
            // ldc_stuAnalysis
            // 
            this.ldc_stuAnalysis.Location = new System.Drawing.Point(3, 187);
            this.ldc_stuAnalysis.Name = "ldc_stuAnalysis";
            this.ldc_stuAnalysis.Size = new System.Drawing.Size(460, 86);
            this.ldc_stuAnalysis.TabIndex = 5;
            this.ldc_stuAnalysis.Visible = false;
            // 
            // ldc_perfectAnalysis
            // 
            this.ldc_perfectAnalysis.Location = new System.Drawing.Point(3, 279);
            this.ldc_perfectAnalysis.Name = "ldc_perfectAnalysis";
            this.ldc_perfectAnalysis.Size = new System.Drawing.Size(465, 86);
            this.ldc_perfectAnalysis.TabIndex = 6;
            // 
            // ldc_Analysis
            // 
            this.ldc_Analysis.Location = new System.Drawing.Point(3, 371);
            this.ldc_Analysis.Name = "ldc_Analysis";
            this.ldc_Analysis.Size = new System.Drawing.Size(465, 86);
            this.ldc_Analysis.TabIndex = 3;
            this.ldc_Analysis.Visible = false;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.flowLayoutPanel1);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(480, 40);
            this.p_topBar.TabIndex = 57;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btn_Close);
            this.flowLayoutPanel1.Controls.Add(this.btn_Min);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Show);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(388, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(78, 31);
            this.flowLayoutPanel1.TabIndex = 37;
            this.flowLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_Close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(55, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 11;
            this.btn_Close.TabStop = false;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Min
            // 
            this.btn_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_Min.BackgroundImage = global::YxFudao_PC.Properties.Resources.bt_minApp;
            this.btn_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Min.FlatAppearance.BorderSize = 0;
            this.btn_Min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.btn_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Min.Location = new System.Drawing.Point(29, 3);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(20, 20);
            this.btn_Min.TabIndex = 10;
            this.btn_Min.TabStop = false;
            this.btn_Min.UseVisualStyleBackColor = false;
            this.btn_Min.Click += new System.EventHandler(this.btn_Min_Click);
            // 
            // Btn_Show
            // 
            this.Btn_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Show.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Btn_Show.BackgroundImage = global::YxFudao_PC.Properties.Resources.最小化;
            this.Btn_Show.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Show.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Show.FlatAppearance.BorderSize = 0;
            this.Btn_Show.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.Btn_Show.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Show.Location = new System.Drawing.Point(3, 3);
            this.Btn_Show.Name = "Btn_Show";
            this.Btn_Show.Size = new System.Drawing.Size(20, 20);
            this.Btn_Show.TabIndex = 37;
            this.Btn_Show.TabStop = false;
            this.Btn_Show.UseVisualStyleBackColor = false;
            this.Btn_Show.Visible = false;
            this.Btn_Show.Click += new System.EventHandler(this.Btn_Show_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_Title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(10, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(65, 20);
            this.lbl_Title.TabIndex = 35;
            this.lbl_Title.Text = "题目详情";
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // CheckLessonImgDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 440);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.p_topBar);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CheckLessonImgDetailForm";
            this.LocationChanged += new System.EventHandler(this.CheckLessonImgDetailForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.CheckLessonImgDetailForm_SizeChanged);
            this.panel_Body.ResumeLayout(false);
            this.flp_Body.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion--------------------------------------
    }
}
