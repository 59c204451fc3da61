namespace sellaVio
{
    partial class FrmEvaluateStudent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEvaluateStudent));
            this.label1 = new System.Windows.Forms.Label();
            this.panelStars = new System.Windows.Forms.Panel();
            this.btnStarFifth = new System.Windows.Forms.Button();
            this.btnStarFourth = new System.Windows.Forms.Button();
            this.btnStarThird = new System.Windows.Forms.Button();
            this.btnStarSecond = new System.Windows.Forms.Button();
            this.btnStarFirst = new System.Windows.Forms.Button();
            this.cbt_FeedBack = new CCWin.SkinControl.SkinButton();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.textBoxEvalution = new CCWin.SkinControl.SkinWaterTextBox();
            this.lbl_CourseType = new CCWin.SkinControl.SkinLabel();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Evalute = new System.Windows.Forms.Panel();
            this.skinRadioButton1 = new CCWin.SkinControl.SkinRadioButton();
            this.skinRadioButton2 = new CCWin.SkinControl.SkinRadioButton();
            this.skinRadioButton3 = new CCWin.SkinControl.SkinRadioButton();
            this.skinRadioButton4 = new CCWin.SkinControl.SkinRadioButton();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.panel_FreeClass = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelStars.SuspendLayout();
            this.skinGroupBox1.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel_Evalute.SuspendLayout();
            this.panel_FreeClass.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "给学生打分：";
            // 
            // panelStars
            // 
            this.panelStars.Controls.Add(this.btnStarFifth);
            this.panelStars.Controls.Add(this.btnStarFourth);
            this.panelStars.Controls.Add(this.btnStarThird);
            this.panelStars.Controls.Add(this.btnStarSecond);
            this.panelStars.Controls.Add(this.btnStarFirst);
            this.panelStars.Location = new System.Drawing.Point(94, 0);
            this.panelStars.Name = "panelStars";
            this.panelStars.Size = new System.Drawing.Size(103, 21);
            this.panelStars.TabIndex = 5;
            // 
            // btnStarFifth
            // 
            this.btnStarFifth.BackColor = System.Drawing.Color.Transparent;
            this.btnStarFifth.FlatAppearance.BorderSize = 0;
            this.btnStarFifth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFifth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFifth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFifth.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStarFifth.Location = new System.Drawing.Point(80, 4);
            this.btnStarFifth.Name = "btnStarFifth";
            this.btnStarFifth.Size = new System.Drawing.Size(13, 13);
            this.btnStarFifth.TabIndex = 4;
            this.btnStarFifth.UseVisualStyleBackColor = false;
            this.btnStarFifth.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarFourth
            // 
            this.btnStarFourth.BackColor = System.Drawing.Color.Transparent;
            this.btnStarFourth.FlatAppearance.BorderSize = 0;
            this.btnStarFourth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFourth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFourth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFourth.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStarFourth.Location = new System.Drawing.Point(61, 4);
            this.btnStarFourth.Name = "btnStarFourth";
            this.btnStarFourth.Size = new System.Drawing.Size(13, 13);
            this.btnStarFourth.TabIndex = 3;
            this.btnStarFourth.UseVisualStyleBackColor = false;
            this.btnStarFourth.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarThird
            // 
            this.btnStarThird.BackColor = System.Drawing.Color.Transparent;
            this.btnStarThird.FlatAppearance.BorderSize = 0;
            this.btnStarThird.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarThird.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarThird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarThird.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarThird.Location = new System.Drawing.Point(42, 4);
            this.btnStarThird.Name = "btnStarThird";
            this.btnStarThird.Size = new System.Drawing.Size(13, 13);
            this.btnStarThird.TabIndex = 2;
            this.btnStarThird.UseVisualStyleBackColor = false;
            this.btnStarThird.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarSecond
            // 
            this.btnStarSecond.BackColor = System.Drawing.Color.Transparent;
            this.btnStarSecond.FlatAppearance.BorderSize = 0;
            this.btnStarSecond.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarSecond.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarSecond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarSecond.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarSecond.Location = new System.Drawing.Point(23, 4);
            this.btnStarSecond.Name = "btnStarSecond";
            this.btnStarSecond.Size = new System.Drawing.Size(13, 13);
            this.btnStarSecond.TabIndex = 1;
            this.btnStarSecond.UseVisualStyleBackColor = false;
            this.btnStarSecond.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarFirst
            // 
            this.btnStarFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnStarFirst.FlatAppearance.BorderSize = 0;
            this.btnStarFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFirst.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarFirst.Location = new System.Drawing.Point(4, 4);
            this.btnStarFirst.Name = "btnStarFirst";
            this.btnStarFirst.Size = new System.Drawing.Size(13, 13);
            this.btnStarFirst.TabIndex = 0;
            this.btnStarFirst.UseVisualStyleBackColor = false;
            this.btnStarFirst.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // cbt_FeedBack
            // 
            this.cbt_FeedBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_FeedBack.BackColor = System.Drawing.Color.Transparent;
            this.cbt_FeedBack.BaseColor = System.Drawing.Color.White;
            this.cbt_FeedBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_FeedBack.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_FeedBack.DownBack = null;
            this.cbt_FeedBack.FadeGlow = false;
            this.cbt_FeedBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_FeedBack.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_FeedBack.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_FeedBack.IsDrawGlass = false;
            this.cbt_FeedBack.Location = new System.Drawing.Point(1, 2);
            this.cbt_FeedBack.MouseBack = null;
            this.cbt_FeedBack.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_FeedBack.Name = "cbt_FeedBack";
            this.cbt_FeedBack.NormlBack = null;
            this.cbt_FeedBack.Radius = 4;
            this.cbt_FeedBack.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_FeedBack.Size = new System.Drawing.Size(170, 26);
            this.cbt_FeedBack.TabIndex = 50;
            this.cbt_FeedBack.Text = "报错";
            this.cbt_FeedBack.UseVisualStyleBackColor = false;
            this.cbt_FeedBack.Click += new System.EventHandler(this.cbt_FeedBack_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.FadeGlow = false;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.GlowColor = System.Drawing.Color.Transparent;
            this.btnSubmit.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnSubmit.IsDrawGlass = false;
            this.btnSubmit.Location = new System.Drawing.Point(188, 2);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.Radius = 4;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(170, 26);
            this.btnSubmit.TabIndex = 51;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // skinGroupBox1
            // 
            this.skinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinGroupBox1.Controls.Add(this.textBoxEvalution);
            this.skinGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.skinGroupBox1.Location = new System.Drawing.Point(0, 30);
            this.skinGroupBox1.Name = "skinGroupBox1";
            this.skinGroupBox1.RectBackColor = System.Drawing.Color.White;
            this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Size = new System.Drawing.Size(363, 62);
            this.skinGroupBox1.TabIndex = 52;
            this.skinGroupBox1.TabStop = false;
            this.skinGroupBox1.TitleBorderColor = System.Drawing.Color.Red;
            this.skinGroupBox1.TitleRectBackColor = System.Drawing.Color.White;
            this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // textBoxEvalution
            // 
            this.textBoxEvalution.BackColor = System.Drawing.Color.White;
            this.textBoxEvalution.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEvalution.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxEvalution.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxEvalution.Location = new System.Drawing.Point(5, 12);
            this.textBoxEvalution.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxEvalution.Multiline = true;
            this.textBoxEvalution.Name = "textBoxEvalution";
            this.textBoxEvalution.Size = new System.Drawing.Size(355, 47);
            this.textBoxEvalution.TabIndex = 21;
            this.textBoxEvalution.Text = "输入对学生的评价";
            this.textBoxEvalution.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.textBoxEvalution.WaterText = "";
            this.textBoxEvalution.WordWrap = false;
            this.textBoxEvalution.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxEvalution_MouseDown);
            // 
            // lbl_CourseType
            // 
            this.lbl_CourseType.AutoSize = true;
            this.lbl_CourseType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CourseType.BorderColor = System.Drawing.Color.White;
            this.lbl_CourseType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_CourseType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_CourseType.Location = new System.Drawing.Point(7, 9);
            this.lbl_CourseType.Name = "lbl_CourseType";
            this.lbl_CourseType.Size = new System.Drawing.Size(269, 19);
            this.lbl_CourseType.TabIndex = 53;
            this.lbl_CourseType.Text = "本次连线中，为学生解决了答疑的问题了没？";
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label2);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(467, 36);
            this.p_topBar.TabIndex = 54;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(14, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "结束连线";
            // 
            // panel_Evalute
            // 
            this.panel_Evalute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_Evalute.Controls.Add(this.label1);
            this.panel_Evalute.Controls.Add(this.panelStars);
            this.panel_Evalute.Controls.Add(this.skinGroupBox1);
            this.panel_Evalute.Location = new System.Drawing.Point(18, 240);
            this.panel_Evalute.Name = "panel_Evalute";
            this.panel_Evalute.Size = new System.Drawing.Size(372, 102);
            this.panel_Evalute.TabIndex = 55;
            this.panel_Evalute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // skinRadioButton1
            // 
            this.skinRadioButton1.AutoSize = true;
            this.skinRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.skinRadioButton1.Checked = true;
            this.skinRadioButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinRadioButton1.DownBack = null;
            this.skinRadioButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinRadioButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.skinRadioButton1.Location = new System.Drawing.Point(7, 44);
            this.skinRadioButton1.MouseBack = null;
            this.skinRadioButton1.Name = "skinRadioButton1";
            this.skinRadioButton1.NormlBack = null;
            this.skinRadioButton1.SelectedDownBack = null;
            this.skinRadioButton1.SelectedMouseBack = null;
            this.skinRadioButton1.SelectedNormlBack = null;
            this.skinRadioButton1.Size = new System.Drawing.Size(69, 23);
            this.skinRadioButton1.TabIndex = 56;
            this.skinRadioButton1.TabStop = true;
            this.skinRadioButton1.Text = "解决了";
            this.skinRadioButton1.UseVisualStyleBackColor = false;
            this.skinRadioButton1.CheckedChanged += new System.EventHandler(this.skinRadioButton1_CheckedChanged);
            this.skinRadioButton1.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // skinRadioButton2
            // 
            this.skinRadioButton2.AutoSize = true;
            this.skinRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.skinRadioButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinRadioButton2.DownBack = null;
            this.skinRadioButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinRadioButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.skinRadioButton2.Location = new System.Drawing.Point(7, 72);
            this.skinRadioButton2.MouseBack = null;
            this.skinRadioButton2.Name = "skinRadioButton2";
            this.skinRadioButton2.NormlBack = null;
            this.skinRadioButton2.SelectedDownBack = null;
            this.skinRadioButton2.SelectedMouseBack = null;
            this.skinRadioButton2.SelectedNormlBack = null;
            this.skinRadioButton2.Size = new System.Drawing.Size(82, 23);
            this.skinRadioButton2.TabIndex = 57;
            this.skinRadioButton2.Text = "没有解决";
            this.skinRadioButton2.UseVisualStyleBackColor = false;
            this.skinRadioButton2.CheckedChanged += new System.EventHandler(this.skinRadioButton1_CheckedChanged);
            this.skinRadioButton2.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // skinRadioButton3
            // 
            this.skinRadioButton3.AutoSize = true;
            this.skinRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.skinRadioButton3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinRadioButton3.DownBack = null;
            this.skinRadioButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinRadioButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.skinRadioButton3.Location = new System.Drawing.Point(7, 117);
            this.skinRadioButton3.MouseBack = null;
            this.skinRadioButton3.Name = "skinRadioButton3";
            this.skinRadioButton3.NormlBack = null;
            this.skinRadioButton3.SelectedDownBack = null;
            this.skinRadioButton3.SelectedMouseBack = null;
            this.skinRadioButton3.SelectedNormlBack = null;
            this.skinRadioButton3.Size = new System.Drawing.Size(147, 23);
            this.skinRadioButton3.TabIndex = 58;
            this.skinRadioButton3.Text = "因网络原因没有解决";
            this.skinRadioButton3.UseVisualStyleBackColor = false;
            this.skinRadioButton3.CheckedChanged += new System.EventHandler(this.skinRadioButton1_CheckedChanged);
            this.skinRadioButton3.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // skinRadioButton4
            // 
            this.skinRadioButton4.AutoSize = true;
            this.skinRadioButton4.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.skinRadioButton4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinRadioButton4.DownBack = null;
            this.skinRadioButton4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinRadioButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.skinRadioButton4.Location = new System.Drawing.Point(7, 144);
            this.skinRadioButton4.MouseBack = null;
            this.skinRadioButton4.Name = "skinRadioButton4";
            this.skinRadioButton4.NormlBack = null;
            this.skinRadioButton4.SelectedDownBack = null;
            this.skinRadioButton4.SelectedMouseBack = null;
            this.skinRadioButton4.SelectedNormlBack = null;
            this.skinRadioButton4.Size = new System.Drawing.Size(225, 23);
            this.skinRadioButton4.TabIndex = 59;
            this.skinRadioButton4.Text = "因问题不是我支持的科目没有解决";
            this.skinRadioButton4.UseVisualStyleBackColor = false;
            this.skinRadioButton4.CheckedChanged += new System.EventHandler(this.skinRadioButton1_CheckedChanged);
            this.skinRadioButton4.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.skinLabel1.Location = new System.Drawing.Point(22, 90);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(299, 19);
            this.skinLabel1.TabIndex = 60;
            this.skinLabel1.Text = "(问题不清楚、不会解题、学生未提出问题等原因）";
            // 
            // panel_FreeClass
            // 
            this.panel_FreeClass.Controls.Add(this.lbl_CourseType);
            this.panel_FreeClass.Controls.Add(this.skinLabel1);
            this.panel_FreeClass.Controls.Add(this.skinRadioButton4);
            this.panel_FreeClass.Controls.Add(this.skinRadioButton3);
            this.panel_FreeClass.Controls.Add(this.skinRadioButton2);
            this.panel_FreeClass.Controls.Add(this.skinRadioButton1);
            this.panel_FreeClass.Location = new System.Drawing.Point(16, 44);
            this.panel_FreeClass.Name = "panel_FreeClass";
            this.panel_FreeClass.Size = new System.Drawing.Size(375, 183);
            this.panel_FreeClass.TabIndex = 61;
            this.panel_FreeClass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.cbt_FeedBack);
            this.panel1.Location = new System.Drawing.Point(24, 348);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(363, 31);
            this.panel1.TabIndex = 53;
            // 
            // FrmEvaluateStudent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(398, 396);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_FreeClass);
            this.Controls.Add(this.panel_Evalute);
            this.Controls.Add(this.p_topBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(398, 396);
            this.Name = "FrmEvaluateStudent";
            this.Text = "";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmEvaluateStudent_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            this.panelStars.ResumeLayout(false);
            this.skinGroupBox1.ResumeLayout(false);
            this.skinGroupBox1.PerformLayout();
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.panel_Evalute.ResumeLayout(false);
            this.panel_Evalute.PerformLayout();
            this.panel_FreeClass.ResumeLayout(false);
            this.panel_FreeClass.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelStars;
        private System.Windows.Forms.Button btnStarFirst;
        private System.Windows.Forms.Button btnStarFifth;
        private System.Windows.Forms.Button btnStarFourth;
        private System.Windows.Forms.Button btnStarThird;
        private System.Windows.Forms.Button btnStarSecond;
        private CCWin.SkinControl.SkinButton cbt_FeedBack;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        public CCWin.SkinControl.SkinWaterTextBox textBoxEvalution;
        private CCWin.SkinControl.SkinLabel lbl_CourseType;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Evalute;
        private CCWin.SkinControl.SkinRadioButton skinRadioButton1;
        private CCWin.SkinControl.SkinRadioButton skinRadioButton2;
        private CCWin.SkinControl.SkinRadioButton skinRadioButton3;
        private CCWin.SkinControl.SkinRadioButton skinRadioButton4;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private System.Windows.Forms.Panel panel_FreeClass;
        private System.Windows.Forms.Panel panel1;



    }
}
