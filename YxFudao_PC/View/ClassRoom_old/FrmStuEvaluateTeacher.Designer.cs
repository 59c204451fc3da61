namespace YxFudao_PC.View.ClassRoom_old
{
    partial class FrmStuEvaluateTeacher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStuEvaluateTeacher));
            this.label2 = new System.Windows.Forms.Label();
            this.panelStars = new System.Windows.Forms.Panel();
            this.btnStarFifth = new System.Windows.Forms.Button();
            this.btnStarFourth = new System.Windows.Forms.Button();
            this.btnStarThird = new System.Windows.Forms.Button();
            this.btnStarSecond = new System.Windows.Forms.Button();
            this.btnStarFirst = new System.Windows.Forms.Button();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_SocreIndexTitle = new System.Windows.Forms.Label();
            this.panel_StuEvaluateTea = new System.Windows.Forms.Panel();
            this.panel_evaluate = new System.Windows.Forms.Panel();
            this.lbl_tips = new System.Windows.Forms.Label();
            this.panel_marks = new System.Windows.Forms.Panel();
            this.btn_6 = new CCWin.SkinControl.SkinButton();
            this.btn_1 = new CCWin.SkinControl.SkinButton();
            this.btn_2 = new CCWin.SkinControl.SkinButton();
            this.btn_3 = new CCWin.SkinControl.SkinButton();
            this.btn_8 = new CCWin.SkinControl.SkinButton();
            this.btn_4 = new CCWin.SkinControl.SkinButton();
            this.btn_7 = new CCWin.SkinControl.SkinButton();
            this.btn_5 = new CCWin.SkinControl.SkinButton();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.p_search = new YxFudao_PC.Component.PanelEx();
            this.textBoxEvalution = new CCWin.SkinControl.SkinWaterTextBox();
            this.panelStars.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel_StuEvaluateTea.SuspendLayout();
            this.panel_evaluate.SuspendLayout();
            this.panel_marks.SuspendLayout();
            this.p_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(15, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "评论";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelStars
            // 
            this.panelStars.Controls.Add(this.btnStarFifth);
            this.panelStars.Controls.Add(this.btnStarFourth);
            this.panelStars.Controls.Add(this.btnStarThird);
            this.panelStars.Controls.Add(this.btnStarSecond);
            this.panelStars.Controls.Add(this.btnStarFirst);
            this.panelStars.Location = new System.Drawing.Point(300, 10);
            this.panelStars.Name = "panelStars";
            this.panelStars.Size = new System.Drawing.Size(128, 27);
            this.panelStars.TabIndex = 3;
            // 
            // btnStarFifth
            // 
            this.btnStarFifth.FlatAppearance.BorderSize = 0;
            this.btnStarFifth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFifth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFifth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFifth.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStarFifth.Location = new System.Drawing.Point(100, 8);
            this.btnStarFifth.Name = "btnStarFifth";
            this.btnStarFifth.Size = new System.Drawing.Size(13, 13);
            this.btnStarFifth.TabIndex = 4;
            this.btnStarFifth.UseVisualStyleBackColor = true;
            this.btnStarFifth.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarFourth
            // 
            this.btnStarFourth.FlatAppearance.BorderSize = 0;
            this.btnStarFourth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFourth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFourth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFourth.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStarFourth.Location = new System.Drawing.Point(74, 8);
            this.btnStarFourth.Name = "btnStarFourth";
            this.btnStarFourth.Size = new System.Drawing.Size(13, 13);
            this.btnStarFourth.TabIndex = 3;
            this.btnStarFourth.UseVisualStyleBackColor = true;
            this.btnStarFourth.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarThird
            // 
            this.btnStarThird.FlatAppearance.BorderSize = 0;
            this.btnStarThird.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarThird.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarThird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarThird.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarThird.Location = new System.Drawing.Point(49, 8);
            this.btnStarThird.Name = "btnStarThird";
            this.btnStarThird.Size = new System.Drawing.Size(13, 13);
            this.btnStarThird.TabIndex = 2;
            this.btnStarThird.UseVisualStyleBackColor = true;
            this.btnStarThird.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarSecond
            // 
            this.btnStarSecond.FlatAppearance.BorderSize = 0;
            this.btnStarSecond.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarSecond.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarSecond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarSecond.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarSecond.Location = new System.Drawing.Point(27, 8);
            this.btnStarSecond.Name = "btnStarSecond";
            this.btnStarSecond.Size = new System.Drawing.Size(13, 13);
            this.btnStarSecond.TabIndex = 1;
            this.btnStarSecond.UseVisualStyleBackColor = true;
            this.btnStarSecond.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarFirst
            // 
            this.btnStarFirst.FlatAppearance.BorderSize = 0;
            this.btnStarFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFirst.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarFirst.Location = new System.Drawing.Point(4, 8);
            this.btnStarFirst.Name = "btnStarFirst";
            this.btnStarFirst.Size = new System.Drawing.Size(13, 13);
            this.btnStarFirst.TabIndex = 0;
            this.btnStarFirst.UseVisualStyleBackColor = true;
            this.btnStarFirst.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_SocreIndexTitle);
            this.p_topBar.Location = new System.Drawing.Point(1, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(441, 40);
            this.p_topBar.TabIndex = 58;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(401, 0);
            this.bt_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(40, 40);
            this.bt_close.TabIndex = 38;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lbl_SocreIndexTitle
            // 
            this.lbl_SocreIndexTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SocreIndexTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SocreIndexTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SocreIndexTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_SocreIndexTitle.Location = new System.Drawing.Point(17, 10);
            this.lbl_SocreIndexTitle.Name = "lbl_SocreIndexTitle";
            this.lbl_SocreIndexTitle.Size = new System.Drawing.Size(73, 20);
            this.lbl_SocreIndexTitle.TabIndex = 37;
            this.lbl_SocreIndexTitle.Text = "评价老师";
            // 
            // panel_StuEvaluateTea
            // 
            this.panel_StuEvaluateTea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_StuEvaluateTea.Controls.Add(this.panel_evaluate);
            this.panel_StuEvaluateTea.Controls.Add(this.panel_marks);
            this.panel_StuEvaluateTea.Controls.Add(this.btnSubmit);
            this.panel_StuEvaluateTea.Controls.Add(this.label2);
            this.panel_StuEvaluateTea.Controls.Add(this.panelStars);
            this.panel_StuEvaluateTea.Location = new System.Drawing.Point(3, 44);
            this.panel_StuEvaluateTea.Name = "panel_StuEvaluateTea";
            this.panel_StuEvaluateTea.Size = new System.Drawing.Size(435, 343);
            this.panel_StuEvaluateTea.TabIndex = 59;
            // 
            // panel_evaluate
            // 
            this.panel_evaluate.Controls.Add(this.p_search);
            this.panel_evaluate.Controls.Add(this.lbl_tips);
            this.panel_evaluate.Location = new System.Drawing.Point(0, 150);
            this.panel_evaluate.Name = "panel_evaluate";
            this.panel_evaluate.Size = new System.Drawing.Size(435, 154);
            this.panel_evaluate.TabIndex = 77;
            // 
            // lbl_tips
            // 
            this.lbl_tips.BackColor = System.Drawing.Color.White;
            this.lbl_tips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_tips.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_tips.Location = new System.Drawing.Point(18, 3);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new System.Drawing.Size(394, 24);
            this.lbl_tips.TabIndex = 74;
            this.lbl_tips.Text = "没有想要的标签，填写评价";
            this.lbl_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_marks
            // 
            this.panel_marks.Controls.Add(this.btn_6);
            this.panel_marks.Controls.Add(this.btn_1);
            this.panel_marks.Controls.Add(this.btn_2);
            this.panel_marks.Controls.Add(this.btn_3);
            this.panel_marks.Controls.Add(this.btn_8);
            this.panel_marks.Controls.Add(this.btn_4);
            this.panel_marks.Controls.Add(this.btn_7);
            this.panel_marks.Controls.Add(this.btn_5);
            this.panel_marks.Location = new System.Drawing.Point(17, 43);
            this.panel_marks.Name = "panel_marks";
            this.panel_marks.Size = new System.Drawing.Size(396, 105);
            this.panel_marks.TabIndex = 76;
            // 
            // btn_6
            // 
            this.btn_6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_6.BackColor = System.Drawing.Color.White;
            this.btn_6.BaseColor = System.Drawing.Color.White;
            this.btn_6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_6.DownBack = null;
            this.btn_6.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_6.FadeGlow = false;
            this.btn_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_6.GlowColor = System.Drawing.Color.Transparent;
            this.btn_6.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_6.IsDrawGlass = false;
            this.btn_6.Location = new System.Drawing.Point(102, 59);
            this.btn_6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_6.MouseBack = null;
            this.btn_6.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_6.Name = "btn_6";
            this.btn_6.NormlBack = null;
            this.btn_6.Radius = 30;
            this.btn_6.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_6.Size = new System.Drawing.Size(89, 30);
            this.btn_6.TabIndex = 71;
            this.btn_6.Tag = "";
            this.btn_6.Text = "幽默风趣";
            this.btn_6.UseVisualStyleBackColor = false;
            this.btn_6.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_6.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_6.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_6.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_1
            // 
            this.btn_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_1.BackColor = System.Drawing.Color.White;
            this.btn_1.BaseColor = System.Drawing.Color.White;
            this.btn_1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_1.DownBack = null;
            this.btn_1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_1.FadeGlow = false;
            this.btn_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_1.GlowColor = System.Drawing.Color.Transparent;
            this.btn_1.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_1.IsDrawGlass = false;
            this.btn_1.Location = new System.Drawing.Point(1, 14);
            this.btn_1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_1.MouseBack = null;
            this.btn_1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_1.Name = "btn_1";
            this.btn_1.NormlBack = null;
            this.btn_1.Radius = 30;
            this.btn_1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_1.Size = new System.Drawing.Size(89, 30);
            this.btn_1.TabIndex = 66;
            this.btn_1.Tag = "";
            this.btn_1.Text = "授课严谨";
            this.btn_1.UseVisualStyleBackColor = false;
            this.btn_1.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_1.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_1.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_1.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_2
            // 
            this.btn_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_2.BackColor = System.Drawing.Color.White;
            this.btn_2.BaseColor = System.Drawing.Color.White;
            this.btn_2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_2.DownBack = null;
            this.btn_2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_2.FadeGlow = false;
            this.btn_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_2.GlowColor = System.Drawing.Color.Transparent;
            this.btn_2.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_2.IsDrawGlass = false;
            this.btn_2.Location = new System.Drawing.Point(100, 14);
            this.btn_2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_2.MouseBack = null;
            this.btn_2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_2.Name = "btn_2";
            this.btn_2.NormlBack = null;
            this.btn_2.Radius = 30;
            this.btn_2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_2.Size = new System.Drawing.Size(89, 30);
            this.btn_2.TabIndex = 67;
            this.btn_2.Tag = "";
            this.btn_2.Text = "知识深入浅出";
            this.btn_2.UseVisualStyleBackColor = false;
            this.btn_2.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_2.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_2.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_2.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_3
            // 
            this.btn_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_3.BackColor = System.Drawing.Color.White;
            this.btn_3.BaseColor = System.Drawing.Color.White;
            this.btn_3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_3.DownBack = null;
            this.btn_3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_3.FadeGlow = false;
            this.btn_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_3.GlowColor = System.Drawing.Color.Transparent;
            this.btn_3.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_3.IsDrawGlass = false;
            this.btn_3.Location = new System.Drawing.Point(202, 14);
            this.btn_3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_3.MouseBack = null;
            this.btn_3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_3.Name = "btn_3";
            this.btn_3.NormlBack = null;
            this.btn_3.Radius = 30;
            this.btn_3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_3.Size = new System.Drawing.Size(89, 30);
            this.btn_3.TabIndex = 68;
            this.btn_3.Tag = "";
            this.btn_3.Text = "启发教学";
            this.btn_3.UseVisualStyleBackColor = false;
            this.btn_3.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_3.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_3.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_3.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_8
            // 
            this.btn_8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_8.BackColor = System.Drawing.Color.White;
            this.btn_8.BaseColor = System.Drawing.Color.White;
            this.btn_8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_8.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_8.DownBack = null;
            this.btn_8.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_8.FadeGlow = false;
            this.btn_8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_8.GlowColor = System.Drawing.Color.Transparent;
            this.btn_8.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_8.IsDrawGlass = false;
            this.btn_8.Location = new System.Drawing.Point(306, 59);
            this.btn_8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_8.MouseBack = null;
            this.btn_8.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_8.Name = "btn_8";
            this.btn_8.NormlBack = null;
            this.btn_8.Radius = 30;
            this.btn_8.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_8.Size = new System.Drawing.Size(89, 30);
            this.btn_8.TabIndex = 73;
            this.btn_8.Tag = "";
            this.btn_8.Text = "耐心细致";
            this.btn_8.UseVisualStyleBackColor = false;
            this.btn_8.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_8.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_8.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_8.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_4
            // 
            this.btn_4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_4.BackColor = System.Drawing.Color.White;
            this.btn_4.BaseColor = System.Drawing.Color.White;
            this.btn_4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_4.DownBack = null;
            this.btn_4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_4.FadeGlow = false;
            this.btn_4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_4.GlowColor = System.Drawing.Color.Transparent;
            this.btn_4.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_4.IsDrawGlass = false;
            this.btn_4.Location = new System.Drawing.Point(305, 14);
            this.btn_4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_4.MouseBack = null;
            this.btn_4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_4.Name = "btn_4";
            this.btn_4.NormlBack = null;
            this.btn_4.Radius = 30;
            this.btn_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_4.Size = new System.Drawing.Size(89, 30);
            this.btn_4.TabIndex = 69;
            this.btn_4.Tag = "";
            this.btn_4.Text = "专业博学";
            this.btn_4.UseVisualStyleBackColor = false;
            this.btn_4.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_4.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_4.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_4.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_7
            // 
            this.btn_7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_7.BackColor = System.Drawing.Color.White;
            this.btn_7.BaseColor = System.Drawing.Color.White;
            this.btn_7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_7.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_7.DownBack = null;
            this.btn_7.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_7.FadeGlow = false;
            this.btn_7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_7.GlowColor = System.Drawing.Color.Transparent;
            this.btn_7.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_7.IsDrawGlass = false;
            this.btn_7.Location = new System.Drawing.Point(203, 59);
            this.btn_7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_7.MouseBack = null;
            this.btn_7.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_7.Name = "btn_7";
            this.btn_7.NormlBack = null;
            this.btn_7.Radius = 30;
            this.btn_7.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_7.Size = new System.Drawing.Size(89, 30);
            this.btn_7.TabIndex = 72;
            this.btn_7.Tag = "";
            this.btn_7.Text = "认真负责";
            this.btn_7.UseVisualStyleBackColor = false;
            this.btn_7.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_7.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_7.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_7.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_5
            // 
            this.btn_5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_5.BackColor = System.Drawing.Color.White;
            this.btn_5.BaseColor = System.Drawing.Color.White;
            this.btn_5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_5.DownBack = null;
            this.btn_5.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_5.FadeGlow = false;
            this.btn_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_5.GlowColor = System.Drawing.Color.Transparent;
            this.btn_5.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_5.IsDrawGlass = false;
            this.btn_5.Location = new System.Drawing.Point(2, 59);
            this.btn_5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_5.MouseBack = null;
            this.btn_5.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_5.Name = "btn_5";
            this.btn_5.NormlBack = null;
            this.btn_5.Radius = 30;
            this.btn_5.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_5.Size = new System.Drawing.Size(89, 30);
            this.btn_5.TabIndex = 70;
            this.btn_5.Tag = "";
            this.btn_5.Text = "解题达人";
            this.btn_5.UseVisualStyleBackColor = false;
            this.btn_5.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_5.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_5.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_5.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.DownBaseColor = System.Drawing.Color.DarkOrange;
            this.btnSubmit.FadeGlow = false;
            this.btnSubmit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.GlowColor = System.Drawing.Color.Transparent;
            this.btnSubmit.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btnSubmit.IsDrawGlass = false;
            this.btnSubmit.Location = new System.Drawing.Point(349, 310);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.MouseBaseColor = System.Drawing.Color.OrangeRed;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(64, 26);
            this.btnSubmit.TabIndex = 70;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // p_search
            // 
            this.p_search.BackColor = System.Drawing.Color.Transparent;
            this.p_search.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.p_search.BorderNoneColor = System.Drawing.Color.Black;
            this.p_search.BorderSideVisual = 15;
            this.p_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_search.BorderWidth = 1;
            this.p_search.Controls.Add(this.textBoxEvalution);
            this.p_search.IsRedrawBorder = true;
            this.p_search.Location = new System.Drawing.Point(18, 35);
            this.p_search.Margin = new System.Windows.Forms.Padding(0);
            this.p_search.Name = "p_search";
            this.p_search.Size = new System.Drawing.Size(394, 111);
            this.p_search.TabIndex = 75;
            // 
            // textBoxEvalution
            // 
            this.textBoxEvalution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEvalution.BackColor = System.Drawing.Color.White;
            this.textBoxEvalution.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEvalution.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxEvalution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textBoxEvalution.Location = new System.Drawing.Point(7, 7);
            this.textBoxEvalution.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxEvalution.Multiline = true;
            this.textBoxEvalution.Name = "textBoxEvalution";
            this.textBoxEvalution.Size = new System.Drawing.Size(376, 98);
            this.textBoxEvalution.TabIndex = 20;
            this.textBoxEvalution.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.textBoxEvalution.WaterText = "请对老师进行评价";
            // 
            // FrmStuEvaluateTeacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(443, 394);
            this.ControlBox = false;
            this.Controls.Add(this.panel_StuEvaluateTea);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStuEvaluateTeacher";
            this.ShowDrawIcon = false;
            this.Text = "";
            this.panelStars.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.panel_StuEvaluateTea.ResumeLayout(false);
            this.panel_evaluate.ResumeLayout(false);
            this.panel_marks.ResumeLayout(false);
            this.p_search.ResumeLayout(false);
            this.p_search.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
