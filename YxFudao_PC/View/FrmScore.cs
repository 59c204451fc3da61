/*
 * Shows a fixed-size skinned dialog with six score buttons for 0 to 5, titled with the index that
 * SetFrmScoreIndex supplies. A click on a score button repaints all six so only the clicked one
 * looks selected. It then passes the score to every handler added through ScoreValDelegateCallBack
 * and sets DialogResult.OK. The close button sets Cancel without raising the callback. Callers
 * should subscribe and call SetFrmScoreIndex before showing the form, or the title keeps its
 * designer text.
 */
using YxFudao_PC.View.ClassRoom_new;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    public class FrmScore : CCWin.CCSkinMain
    {
        /// <summary>
        /// Receives the score, 0 to 5, chosen in btn_Score_Click.
        /// </summary>
        public delegate void ScoreValDelegate(int val);

        /// <summary>
        /// Multicast backing delegate for the event; it is null until the first handler is added
        /// and again after the last is removed.
        /// </summary>
        private ScoreValDelegate mw;
        /// <summary>
        /// Explicit accessors route handlers into mw, which is the only delegate invoked when a
        /// score is picked.
        /// </summary>
        public event ScoreValDelegate ScoreValDelegateCallBack
        {
            add { mw += value; }
            remove { mw -= value; }
        }

        /// <summary>
        /// Last picked score, starting at 0; only btn_Score_Click writes it, and a sender matching
        /// none of the six leaves it unchanged.
        /// </summary>
        int scoreValue = 0;
        /// <summary>
        /// Copy of the model's index, used only to build the title text.
        /// </summary>
        int pictrueIndex = 0;
        public string btnText = "";
        /// <summary>
        /// Last clicked control, or btn_0 before any click.
        /// </summary>
        public Button curSelectedScoreBtn;

        private System.ComponentModel.IContainer components = null;
        private Panel p_topBar;
        private Label lbl_SocreIndexTitle;
        private Label lbl_tips;
        private CCWin.SkinControl.SkinButton btn_2;
        private CCWin.SkinControl.SkinButton btn_3;
        private CCWin.SkinControl.SkinButton btn_4;
        private CCWin.SkinControl.SkinButton btn_5;
        private Label label5;
        private Panel panel_Score;
        private CCWin.SkinControl.SkinButton btn_0;
        private CCWin.SkinControl.SkinButton btn_1;
        private Button Btn_close;

        public FrmScore()
        {
            InitializeComponent();

            // Runs after InitializeComponent so centring uses the final 430x213 size, which the
            // equal minimum and maximum sizes lock.
            this.CenterToScreen();

            // Starts as btn_0 so curSelectedScoreBtn is never null before the first pick.
            curSelectedScoreBtn = btn_0;

            // Must follow InitializeComponent, or the designer's ForeColor of 106,106,106 would
            // overwrite the 153 grey set here.
            InitBtn();

        }

        /// <summary>
        /// All six score buttons start with the same grey text regardless of the designer colours.
        /// </summary>
        private void InitBtn()
        {
            btn_0.ForeColor = Color.FromArgb(153, 153, 153);
            btn_1.ForeColor = Color.FromArgb(153, 153, 153);
            btn_2.ForeColor = Color.FromArgb(153, 153, 153);
            btn_3.ForeColor = Color.FromArgb(153, 153, 153);
            btn_4.ForeColor = Color.FromArgb(153, 153, 153);
            btn_5.ForeColor = Color.FromArgb(153, 153, 153);
        }

        /// <summary>
        /// Last non-null model passed to SetFrmScoreIndex; null until then.
        /// </summary>
        ScoreIndexHintModel curModel;


        /// <summary>
        /// A null model is ignored and leaves the previous title and index; otherwise the title
        /// shows the model's index, e.g. index 3 gives "第3张打分".
        /// </summary>
        public void SetFrmScoreIndex(ScoreIndexHintModel scoreMode)
        {
            if (scoreMode == null)
            {
                return;
            }
            curModel = scoreMode;
            pictrueIndex = scoreMode.index;
            lbl_SocreIndexTitle.Text = string.Format("第{0}张打分", pictrueIndex);
        }

        private void btn_Score_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            var senderBtn = sender as Button;

            // Buttons are matched by reference, so a control wired to this handler that is not one
            // of the six keeps the previous scoreValue yet is still reported and closes the
            // dialog.
            if (senderBtn == btn_0)
            {
                // Each branch paints its own button with type 1 and the other five with type 0,
                // which also writes 1 or 0 into every Tag. After any matched click exactly one of
                // the six Tags holds 1; for example, clicking btn_3 leaves btn_3.Tag at 1 and the
                // rest at 0.
                scoreValue = 0;
                SetBtnUI(btn_0, 1);
                SetBtnUI(btn_1, 0);
                SetBtnUI(btn_2, 0);
                SetBtnUI(btn_3, 0);
                SetBtnUI(btn_4, 0);
                SetBtnUI(btn_5, 0);
            }
            else if (senderBtn == btn_1)
            {
                scoreValue = 1;
                SetBtnUI(btn_0, 0);
                SetBtnUI(btn_1, 1);
                SetBtnUI(btn_2, 0);
                SetBtnUI(btn_3, 0);
                SetBtnUI(btn_4, 0);
                SetBtnUI(btn_5, 0);
            }
            else if (senderBtn == btn_2)
            {
                scoreValue = 2;
                SetBtnUI(btn_0, 0);
                SetBtnUI(btn_1, 0);
                SetBtnUI(btn_2, 1);
                SetBtnUI(btn_3, 0);
                SetBtnUI(btn_4, 0);
                SetBtnUI(btn_5, 0);
            }
            else if (senderBtn == btn_3)
            {
                scoreValue = 3;
                SetBtnUI(btn_0, 0);
                SetBtnUI(btn_1, 0);
                SetBtnUI(btn_2, 0);
                SetBtnUI(btn_3, 1);
                SetBtnUI(btn_4, 0);
                SetBtnUI(btn_5, 0);
            }
            else if (senderBtn == btn_4)
            {
                scoreValue = 4;
                SetBtnUI(btn_0, 0);
                SetBtnUI(btn_1, 0);
                SetBtnUI(btn_2, 0);
                SetBtnUI(btn_3, 0);
                SetBtnUI(btn_4, 1);
                SetBtnUI(btn_5, 0);
            }
            else if (senderBtn == btn_5)
            {
                scoreValue = 5;
                SetBtnUI(btn_0, 0);
                SetBtnUI(btn_1, 0);
                SetBtnUI(btn_2, 0);
                SetBtnUI(btn_3, 0);
                SetBtnUI(btn_4, 0);
                SetBtnUI(btn_5, 1);
            }

            // Recorded even when the sender is not a Button; the 'as' cast then stores null here.
            curSelectedScoreBtn = senderBtn;

            // Subscribers get the score before the dialog closes; with no subscriber the caller
            // only sees DialogResult.OK and must read the score some other way.
            if (mw != null)
            {
                // Handlers run synchronously on the UI thread; if one throws, the exception leaves
                // this method before DialogResult is set, so the dialog stays open.
                mw(scoreValue);
            }

            // Setting DialogResult while the form is shown modally closes it, so one click both
            // reports the score and dismisses the dialog; the callback above always runs first.
            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Only the top bar panel is wired to this handler, so presses on its child title label or
        /// close button do not start a drag.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click starts a drag, so double clicks on the bar do nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing mouse capture and posting a move command lets the title bar drag the
                // borderless skinned window.
                Win32.ReleaseCapture();
                // WM_SYSCOMMAND, SC_MOVE + HTCAPTION
                Win32.SendMessage(this.Handle, 0x0112, 0xF010 + 0x0002, 0);
            }
        }

        private void btnScore_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Hard cast: this handler must only be wired to SkinButton controls or it throws.
            var senderBtn = (CCWin.SkinControl.SkinButton)sender;
            // Hover uses the same blue text and border as SetBtnUI's selected look, so a hovered
            // button previews selection.
            senderBtn.ForeColor = Color.FromArgb(29, 174, 248);
            senderBtn.MouseBaseColor = Color.FromArgb(239, 249, 254);
            senderBtn.BorderColor = Color.FromArgb(255, 29, 174, 248);
        }

        private void btnScore_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            var senderBtn = (CCWin.SkinControl.SkinButton)sender;
            // Leaving restores the unselected look, so a selected button loses its highlight once
            // hovered; the dialog closes on selection anyway.
            senderBtn.ForeColor = Color.FromArgb(153, 153, 153);
            // White base and 230 grey border match the designer's resting state for every score
            // button.
            senderBtn.MouseBaseColor = Color.FromArgb(255, 255, 255);
            senderBtn.BorderColor = Color.FromArgb(255, 230, 230, 230);
        }

        /// <summary>
        /// type 0 paints a button unselected and any other value paints it selected; unless
        /// issetval is false, type is also stored in Tag.
        /// </summary>
        private void SetBtnUI(CCWin.SkinControl.SkinButton targetbtn, int type, bool issetval = true)
        {
            // Unselected text uses 122 grey, while InitBtn and btnScore_MouseLeave use 153. A
            // button's text shade therefore depends on which of these ran last.
            if (type == 0)
            {
                targetbtn.ForeColor = Color.FromArgb(255, 122, 122, 122);
                targetbtn.BaseColor = Color.White;
                targetbtn.BorderColor = Color.FromArgb(230, 230, 230);
            }
            else
            {
                targetbtn.ForeColor = Color.FromArgb(29, 174, 248);
                targetbtn.BackColor = Color.FromArgb(0xff, 239, 249, 254);
                targetbtn.MouseBaseColor = Color.FromArgb(239, 249, 254);
                targetbtn.BorderColor = Color.FromArgb(255, 29, 174, 248);

            }

            if (issetval)
            {
                // Tag receives the boxed int type, so readers must unbox it as int.
                targetbtn.Tag = type;
            }

        }

        private void Btn_close_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller no score was given; the score callback is not raised on this
            // path.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; the child controls are
        /// released by the base form through its Controls collection.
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
        /// Builds the layout with six score buttons in a two-column grid inside panel_Score. The
        /// left column at x 14 holds 5, 3 and 1 from top to bottom, and the right column at x 215
        /// holds 4, 2 and 0, with rows at y 14, 55 and 97. Every score button gets the same Click,
        /// MouseEnter and MouseLeave handlers. The title's designer text is replaced once
        /// SetFrmScoreIndex receives a non-null model.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.Btn_close = new System.Windows.Forms.Button();
            this.lbl_SocreIndexTitle = new System.Windows.Forms.Label();
            this.lbl_tips = new System.Windows.Forms.Label();
            this.btn_2 = new CCWin.SkinControl.SkinButton();
            this.btn_3 = new CCWin.SkinControl.SkinButton();
            this.btn_4 = new CCWin.SkinControl.SkinButton();
            this.btn_5 = new CCWin.SkinControl.SkinButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_Score = new System.Windows.Forms.Panel();
            this.btn_0 = new CCWin.SkinControl.SkinButton();
            this.btn_1 = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.panel_Score.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.p_topBar.Controls.Add(this.Btn_close);
            this.p_topBar.Controls.Add(this.lbl_SocreIndexTitle);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(438, 40);
            this.p_topBar.TabIndex = 57;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // Btn_close
            // 
            this.Btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_close.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.Btn_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.Btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_close.FlatAppearance.BorderSize = 0;
            this.Btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.Btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_close.Location = new System.Drawing.Point(389, 10);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new System.Drawing.Size(20, 20);
            this.Btn_close.TabIndex = 38;
            this.Btn_close.TabStop = false;
            this.Btn_close.UseVisualStyleBackColor = false;
            this.Btn_close.Click += new System.EventHandler(this.Btn_close_Click);
            // 
            // lbl_SocreIndexTitle
            // 
            this.lbl_SocreIndexTitle.AutoSize = true;
            this.lbl_SocreIndexTitle.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.lbl_SocreIndexTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SocreIndexTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SocreIndexTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_SocreIndexTitle.Location = new System.Drawing.Point(18, 10);
            this.lbl_SocreIndexTitle.Name = "lbl_SocreIndexTitle";
            this.lbl_SocreIndexTitle.Size = new System.Drawing.Size(73, 20);
            this.lbl_SocreIndexTitle.TabIndex = 37;
            this.lbl_SocreIndexTitle.Text = "第6张打分";
            // 
            // lbl_tips
            // 
            this.lbl_tips.BackColor = System.Drawing.Color.White;
            this.lbl_tips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_tips.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_tips.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
            this.lbl_tips.Location = new System.Drawing.Point(38, 50);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new System.Drawing.Size(367, 17);
            this.lbl_tips.TabIndex = 58;
            this.lbl_tips.Text = "请根据学生对该题的课堂表现打分";
            // 
            // btn_2
            // 
            this.btn_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_2.BackColor = System.Drawing.Color.White;
            this.btn_2.BaseColor = System.Drawing.Color.White;
            this.btn_2.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_2.DownBack = null;
            this.btn_2.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_2.FadeGlow = false;
            this.btn_2.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_2.GlowColor = System.Drawing.Color.Transparent;
            this.btn_2.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_2.IsDrawGlass = false;
            this.btn_2.Location = new System.Drawing.Point(215, 55);
            this.btn_2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_2.MouseBack = null;
            this.btn_2.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_2.Name = "btn_2";
            this.btn_2.NormlBack = null;
            this.btn_2.Radius = 30;
            this.btn_2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_2.Size = new System.Drawing.Size(182, 30);
            this.btn_2.TabIndex = 62;
            this.btn_2.Text = "听懂但不会应用  2分";
            this.btn_2.UseVisualStyleBackColor = false;
            this.btn_2.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_2.MouseEnter += new System.EventHandler(this.btnScore_MouseEnter);
            this.btn_2.MouseLeave += new System.EventHandler(this.btnScore_MouseLeave);
            // 
            // btn_3
            // 
            this.btn_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_3.BackColor = System.Drawing.Color.White;
            this.btn_3.BaseColor = System.Drawing.Color.White;
            this.btn_3.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_3.DownBack = null;
            this.btn_3.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_3.FadeGlow = false;
            this.btn_3.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_3.GlowColor = System.Drawing.Color.Transparent;
            this.btn_3.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_3.IsDrawGlass = false;
            this.btn_3.Location = new System.Drawing.Point(14, 55);
            this.btn_3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_3.MouseBack = null;
            this.btn_3.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_3.Name = "btn_3";
            this.btn_3.NormlBack = null;
            this.btn_3.Radius = 30;
            this.btn_3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_3.Size = new System.Drawing.Size(182, 30);
            this.btn_3.TabIndex = 63;
            this.btn_3.Text = "听懂可简单应用  3分";
            this.btn_3.UseVisualStyleBackColor = false;
            this.btn_3.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_3.MouseEnter += new System.EventHandler(this.btnScore_MouseEnter);
            this.btn_3.MouseLeave += new System.EventHandler(this.btnScore_MouseLeave);
            // 
            // btn_4
            // 
            this.btn_4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_4.BackColor = System.Drawing.Color.White;
            this.btn_4.BaseColor = System.Drawing.Color.White;
            this.btn_4.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_4.DownBack = null;
            this.btn_4.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_4.FadeGlow = false;
            this.btn_4.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_4.GlowColor = System.Drawing.Color.Transparent;
            this.btn_4.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_4.IsDrawGlass = false;
            this.btn_4.Location = new System.Drawing.Point(215, 14);
            this.btn_4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_4.MouseBack = null;
            this.btn_4.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_4.Name = "btn_4";
            this.btn_4.NormlBack = null;
            this.btn_4.Radius = 30;
            this.btn_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_4.Size = new System.Drawing.Size(182, 30);
            this.btn_4.TabIndex = 64;
            this.btn_4.Text = "较熟练应用  4分";
            this.btn_4.UseVisualStyleBackColor = false;
            this.btn_4.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_4.MouseEnter += new System.EventHandler(this.btnScore_MouseEnter);
            this.btn_4.MouseLeave += new System.EventHandler(this.btnScore_MouseLeave);
            // 
            // btn_5
            // 
            this.btn_5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_5.BackColor = System.Drawing.Color.White;
            this.btn_5.BaseColor = System.Drawing.Color.White;
            this.btn_5.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_5.DownBack = null;
            this.btn_5.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_5.FadeGlow = false;
            this.btn_5.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_5.GlowColor = System.Drawing.Color.Transparent;
            this.btn_5.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_5.IsDrawGlass = false;
            this.btn_5.Location = new System.Drawing.Point(14, 14);
            this.btn_5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_5.MouseBack = null;
            this.btn_5.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_5.Name = "btn_5";
            this.btn_5.NormlBack = null;
            this.btn_5.Radius = 30;
            this.btn_5.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_5.Size = new System.Drawing.Size(182, 30);
            this.btn_5.TabIndex = 65;
            this.btn_5.Text = "基本掌握该类型题目   5分";
            this.btn_5.UseVisualStyleBackColor = false;
            this.btn_5.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_5.MouseEnter += new System.EventHandler(this.btnScore_MouseEnter);
            this.btn_5.MouseLeave += new System.EventHandler(this.btnScore_MouseLeave);
            // 
            // label5
            // 
            this.label5.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_tips;
            this.label5.Location = new System.Drawing.Point(22, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 13);
            this.label5.TabIndex = 72;
            // 
            // panel_Score
            // 
            this.panel_Score.Controls.Add(this.btn_0);
            this.panel_Score.Controls.Add(this.btn_1);
            this.panel_Score.Controls.Add(this.btn_2);
            this.panel_Score.Controls.Add(this.btn_4);
            this.panel_Score.Controls.Add(this.btn_3);
            this.panel_Score.Controls.Add(this.btn_5);
            this.panel_Score.Location = new System.Drawing.Point(9, 70);
            this.panel_Score.Name = "panel_Score";
            this.panel_Score.Size = new System.Drawing.Size(418, 133);
            this.panel_Score.TabIndex = 74;
            // 
            // btn_0
            // 
            this.btn_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_0.BackColor = System.Drawing.Color.White;
            this.btn_0.BaseColor = System.Drawing.Color.White;
            this.btn_0.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_0.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_0.DownBack = null;
            this.btn_0.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_0.FadeGlow = false;
            this.btn_0.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_0.GlowColor = System.Drawing.Color.Transparent;
            this.btn_0.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_0.IsDrawGlass = false;
            this.btn_0.Location = new System.Drawing.Point(215, 97);
            this.btn_0.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_0.MouseBack = null;
            this.btn_0.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_0.Name = "btn_0";
            this.btn_0.NormlBack = null;
            this.btn_0.Radius = 30;
            this.btn_0.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_0.Size = new System.Drawing.Size(182, 30);
            this.btn_0.TabIndex = 67;
            this.btn_0.Text = "一点都不懂  0分";
            this.btn_0.UseVisualStyleBackColor = false;
            this.btn_0.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_0.MouseEnter += new System.EventHandler(this.btnScore_MouseEnter);
            this.btn_0.MouseLeave += new System.EventHandler(this.btnScore_MouseLeave);
            // 
            // btn_1
            // 
            this.btn_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_1.BackColor = System.Drawing.Color.White;
            this.btn_1.BaseColor = System.Drawing.Color.White;
            this.btn_1.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_1.DownBack = null;
            this.btn_1.DownBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_1.FadeGlow = false;
            this.btn_1.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_1.GlowColor = System.Drawing.Color.Transparent;
            this.btn_1.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_1.IsDrawGlass = false;
            this.btn_1.Location = new System.Drawing.Point(14, 97);
            this.btn_1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_1.MouseBack = null;
            this.btn_1.MouseBaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_1.Name = "btn_1";
            this.btn_1.NormlBack = null;
            this.btn_1.Radius = 30;
            this.btn_1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_1.Size = new System.Drawing.Size(182, 30);
            this.btn_1.TabIndex = 66;
            this.btn_1.Text = "大部分不懂  1分";
            this.btn_1.UseVisualStyleBackColor = false;
            this.btn_1.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_1.MouseEnter += new System.EventHandler(this.btnScore_MouseEnter);
            this.btn_1.MouseLeave += new System.EventHandler(this.btnScore_MouseLeave);
            // 
            // FrmScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.ClientSize = new System.Drawing.Size(430, 213);
            this.Controls.Add(this.panel_Score);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_tips);
            this.Controls.Add(this.p_topBar);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.MaximumSize = new System.Drawing.Size(430, 213);
            this.MinimumSize = new System.Drawing.Size(430, 213);
            this.Name = "FrmScore";
            this.ShadowColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.ShadowWidth = 8;
            this.Text = "FrmSocreToStu";
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.panel_Score.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
