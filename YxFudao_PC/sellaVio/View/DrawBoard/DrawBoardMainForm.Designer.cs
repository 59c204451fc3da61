namespace sellaVio.View.DrawBoard
{
    partial class DrawBoardMainForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelDraw = new System.Windows.Forms.Panel();
            this.panelDish = new System.Windows.Forms.Panel();
            this.btnAddRes = new System.Windows.Forms.Button();
            this.pictureBox_timeIcon = new System.Windows.Forms.PictureBox();
            this.picChartShow = new System.Windows.Forms.PictureBox();
            this.btn_test = new System.Windows.Forms.Button();
            this.lbl_TodayCourseTotalMin = new CCWin.SkinControl.SkinLabel();
            this.loadCourseImgComp = new sellaVio.View.DrawBoard.LoadCwComponent();
            this.panel_left = new sellaVio.View.CommonContrls.PanelEx();
            this.flp_LeftTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBlack = new System.Windows.Forms.Button();
            this.btnEraser = new System.Windows.Forms.Button();
            this.flp_LeftDown = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_CourseExtenInfo = new System.Windows.Forms.Button();
            this.btnAudio = new System.Windows.Forms.Button();
            this.btnShieldEye = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnUploadImg = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnChart = new System.Windows.Forms.Button();
            this.btnText = new System.Windows.Forms.Button();
            this.panelDraw.SuspendLayout();
            this.panelDish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_timeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChartShow)).BeginInit();
            this.panel_left.SuspendLayout();
            this.flp_LeftTool.SuspendLayout();
            this.flp_LeftDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDraw
            // 
            this.panelDraw.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panelDraw.Controls.Add(this.panelDish);
            this.panelDraw.Controls.Add(this.panel_left);
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDraw.Location = new System.Drawing.Point(0, 0);
            this.panelDraw.Margin = new System.Windows.Forms.Padding(0);
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Size = new System.Drawing.Size(1259, 875);
            this.panelDraw.TabIndex = 1;
            // 
            // panelDish
            // 
            this.panelDish.BackColor = System.Drawing.Color.Transparent;
            this.panelDish.Controls.Add(this.btnAddRes);
            this.panelDish.Controls.Add(this.pictureBox_timeIcon);
            this.panelDish.Controls.Add(this.picChartShow);
            this.panelDish.Controls.Add(this.btn_test);
            this.panelDish.Controls.Add(this.lbl_TodayCourseTotalMin);
            this.panelDish.Controls.Add(this.loadCourseImgComp);
            this.panelDish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDish.Location = new System.Drawing.Point(75, 0);
            this.panelDish.Margin = new System.Windows.Forms.Padding(0);
            this.panelDish.Name = "panelDish";
            this.panelDish.Size = new System.Drawing.Size(1184, 875);
            this.panelDish.TabIndex = 7;
            // 
            // btnAddRes
            // 
            this.btnAddRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRes.FlatAppearance.BorderSize = 0;
            this.btnAddRes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAddRes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddRes.Image = global::sellaVio.Properties.Resources.添加资源;
            this.btnAddRes.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddRes.Location = new System.Drawing.Point(1020, -3);
            this.btnAddRes.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddRes.Name = "btnAddRes";
            this.btnAddRes.Size = new System.Drawing.Size(136, 56);
            this.btnAddRes.TabIndex = 38;
            this.btnAddRes.Tag = "";
            this.btnAddRes.UseVisualStyleBackColor = true;
            this.btnAddRes.Click += new System.EventHandler(this.btnUploadFile_Click);
            // 
            // pictureBox_timeIcon
            // 
            this.pictureBox_timeIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_timeIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pictureBox_timeIcon.Image = global::sellaVio.Properties.Resources.connectclass_icon_time;
            this.pictureBox_timeIcon.Location = new System.Drawing.Point(930, 841);
            this.pictureBox_timeIcon.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_timeIcon.Name = "pictureBox_timeIcon";
            this.pictureBox_timeIcon.Size = new System.Drawing.Size(32, 29);
            this.pictureBox_timeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_timeIcon.TabIndex = 17;
            this.pictureBox_timeIcon.TabStop = false;
            // 
            // picChartShow
            // 
            this.picChartShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picChartShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picChartShow.Image = global::sellaVio.Properties.Resources.connectclass_tost_ts;
            this.picChartShow.Location = new System.Drawing.Point(8, 349);
            this.picChartShow.Margin = new System.Windows.Forms.Padding(4);
            this.picChartShow.Name = "picChartShow";
            this.picChartShow.Size = new System.Drawing.Size(261, 75);
            this.picChartShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picChartShow.TabIndex = 15;
            this.picChartShow.TabStop = false;
            this.picChartShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picChartShow_MouseDown);
            // 
            // btn_test
            // 
            this.btn_test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_test.Location = new System.Drawing.Point(4, 815);
            this.btn_test.Margin = new System.Windows.Forms.Padding(4);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(79, 29);
            this.btn_test.TabIndex = 13;
            this.btn_test.Text = "test";
            this.btn_test.UseVisualStyleBackColor = true;
            this.btn_test.Visible = false;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // lbl_TodayCourseTotalMin
            // 
            this.lbl_TodayCourseTotalMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TodayCourseTotalMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lbl_TodayCourseTotalMin.BorderColor = System.Drawing.Color.Transparent;
            this.lbl_TodayCourseTotalMin.Font = new System.Drawing.Font("Microsoft YaHei UI Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TodayCourseTotalMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbl_TodayCourseTotalMin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TodayCourseTotalMin.Location = new System.Drawing.Point(962, 841);
            this.lbl_TodayCourseTotalMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_TodayCourseTotalMin.Name = "lbl_TodayCourseTotalMin";
            this.lbl_TodayCourseTotalMin.Size = new System.Drawing.Size(188, 29);
            this.lbl_TodayCourseTotalMin.TabIndex = 12;
            this.lbl_TodayCourseTotalMin.Text = "今日上课时长：0分钟";
            this.lbl_TodayCourseTotalMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TodayCourseTotalMin.Visible = false;
            // 
            // loadCourseImgComp
            // 
            this.loadCourseImgComp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.loadCourseImgComp.BackColor = System.Drawing.Color.White;
            this.loadCourseImgComp.Location = new System.Drawing.Point(632, 4);
            this.loadCourseImgComp.Margin = new System.Windows.Forms.Padding(5);
            this.loadCourseImgComp.Name = "loadCourseImgComp";
            this.loadCourseImgComp.Size = new System.Drawing.Size(520, 98);
            this.loadCourseImgComp.TabIndex = 11;
            // 
            // panel_left
            // 
            this.panel_left.BorderColor = System.Drawing.Color.White;
            this.panel_left.BorderNoneColor = System.Drawing.Color.White;
            this.panel_left.BorderSideVisual = 2;
            this.panel_left.BorderWidth = 1;
            this.panel_left.Controls.Add(this.flp_LeftTool);
            this.panel_left.Controls.Add(this.flp_LeftDown);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.IsRedrawBorder = true;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(75, 875);
            this.panel_left.TabIndex = 9;
            this.panel_left.Click += new System.EventHandler(this.flp_LeftTool_Click);
            // 
            // flp_LeftTool
            // 
            this.flp_LeftTool.AutoScroll = true;
            this.flp_LeftTool.Controls.Add(this.btnBlack);
            this.flp_LeftTool.Controls.Add(this.btnEraser);
            this.flp_LeftTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_LeftTool.Location = new System.Drawing.Point(0, 0);
            this.flp_LeftTool.Margin = new System.Windows.Forms.Padding(4);
            this.flp_LeftTool.Name = "flp_LeftTool";
            this.flp_LeftTool.Size = new System.Drawing.Size(75, 264);
            this.flp_LeftTool.TabIndex = 9;
            this.flp_LeftTool.Click += new System.EventHandler(this.flp_LeftTool_Click);
            // 
            // btnBlack
            // 
            this.btnBlack.FlatAppearance.BorderSize = 0;
            this.btnBlack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中黑色;
            this.btnBlack.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnBlack.Location = new System.Drawing.Point(0, 4);
            this.btnBlack.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Size = new System.Drawing.Size(75, 56);
            this.btnBlack.TabIndex = 9;
            this.btnBlack.Tag = "black";
            this.btnBlack.UseVisualStyleBackColor = true;
            this.btnBlack.Click += new System.EventHandler(this.btnBlack_Click);
            this.btnBlack.MouseEnter += new System.EventHandler(this.btnBlack_MouseEnter);
            this.btnBlack.MouseLeave += new System.EventHandler(this.btnBlack_MouseLeave);
            this.btnBlack.MouseHover += new System.EventHandler(this.btnBlack_MouseHover);
            this.btnBlack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBlack_MouseMove);
            // 
            // btnEraser
            // 
            this.btnEraser.FlatAppearance.BorderSize = 0;
            this.btnEraser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnEraser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEraser.Image = global::sellaVio.Properties.Resources.橡皮常态;
            this.btnEraser.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnEraser.Location = new System.Drawing.Point(0, 68);
            this.btnEraser.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.btnEraser.Name = "btnEraser";
            this.btnEraser.Size = new System.Drawing.Size(65, 56);
            this.btnEraser.TabIndex = 15;
            this.btnEraser.Tag = "0";
            this.btnEraser.UseVisualStyleBackColor = true;
            this.btnEraser.Click += new System.EventHandler(this.btnEraser_Click);
            this.btnEraser.MouseEnter += new System.EventHandler(this.btnEraser_MouseEnter);
            this.btnEraser.MouseLeave += new System.EventHandler(this.btnEraser_MouseLeave);
            this.btnEraser.MouseHover += new System.EventHandler(this.btnEraser_MouseHover);
            // 
            // flp_LeftDown
            // 
            this.flp_LeftDown.Controls.Add(this.btnClose);
            this.flp_LeftDown.Controls.Add(this.btn_CourseExtenInfo);
            this.flp_LeftDown.Controls.Add(this.btnAudio);
            this.flp_LeftDown.Controls.Add(this.btnShieldEye);
            this.flp_LeftDown.Controls.Add(this.btnSelect);
            this.flp_LeftDown.Controls.Add(this.btnUploadImg);
            this.flp_LeftDown.Controls.Add(this.btnUpload);
            this.flp_LeftDown.Controls.Add(this.btnChart);
            this.flp_LeftDown.Controls.Add(this.btnText);
            this.flp_LeftDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flp_LeftDown.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flp_LeftDown.Location = new System.Drawing.Point(0, 264);
            this.flp_LeftDown.Margin = new System.Windows.Forms.Padding(4);
            this.flp_LeftDown.Name = "flp_LeftDown";
            this.flp_LeftDown.Padding = new System.Windows.Forms.Padding(0, 0, 0, 25);
            this.flp_LeftDown.Size = new System.Drawing.Size(75, 611);
            this.flp_LeftDown.TabIndex = 11;
            this.flp_LeftDown.Click += new System.EventHandler(this.flp_LeftTool_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::sellaVio.Properties.Resources.outDefault;
            this.btnClose.Location = new System.Drawing.Point(4, 526);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 56);
            this.btnClose.TabIndex = 10;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn_CourseExtenInfo
            // 
            this.btn_CourseExtenInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_CourseExtenInfo.FlatAppearance.BorderSize = 0;
            this.btn_CourseExtenInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CourseExtenInfo.Image = global::sellaVio.Properties.Resources.shangke_icon_xiangqing_disabled;
            this.btn_CourseExtenInfo.Location = new System.Drawing.Point(4, 462);
            this.btn_CourseExtenInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btn_CourseExtenInfo.Name = "btn_CourseExtenInfo";
            this.btn_CourseExtenInfo.Size = new System.Drawing.Size(60, 56);
            this.btn_CourseExtenInfo.TabIndex = 11;
            this.btn_CourseExtenInfo.UseVisualStyleBackColor = true;
            this.btn_CourseExtenInfo.Click += new System.EventHandler(this.btn_CourseExtenInfo_Click);
            this.btn_CourseExtenInfo.MouseEnter += new System.EventHandler(this.btn_CourseExtenInfo_Click);
            this.btn_CourseExtenInfo.MouseLeave += new System.EventHandler(this.btn_CourseExtenInfo_MouseLeave);
            this.btn_CourseExtenInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_CourseExtenInfo_MouseMove);
            // 
            // btnAudio
            // 
            this.btnAudio.FlatAppearance.BorderSize = 0;
            this.btnAudio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAudio.Image = global::sellaVio.Properties.Resources.lecture_icon_default;
            this.btnAudio.Location = new System.Drawing.Point(4, 398);
            this.btnAudio.Margin = new System.Windows.Forms.Padding(4);
            this.btnAudio.Name = "btnAudio";
            this.btnAudio.Size = new System.Drawing.Size(60, 56);
            this.btnAudio.TabIndex = 20;
            this.btnAudio.UseVisualStyleBackColor = true;
            this.btnAudio.Click += new System.EventHandler(this.btnAudio_Click);
            this.btnAudio.MouseLeave += new System.EventHandler(this.btnAudio_MouseLeave);
            this.btnAudio.MouseHover += new System.EventHandler(this.btnAudio_MouseHover);
            this.btnAudio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAudio_MouseMove);
            // 
            // btnShieldEye
            // 
            this.btnShieldEye.FlatAppearance.BorderSize = 0;
            this.btnShieldEye.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnShieldEye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShieldEye.Image = global::sellaVio.Properties.Resources.护眼模式未选;
            this.btnShieldEye.Location = new System.Drawing.Point(4, 334);
            this.btnShieldEye.Margin = new System.Windows.Forms.Padding(4);
            this.btnShieldEye.Name = "btnShieldEye";
            this.btnShieldEye.Size = new System.Drawing.Size(60, 56);
            this.btnShieldEye.TabIndex = 19;
            this.btnShieldEye.UseVisualStyleBackColor = true;
            this.btnShieldEye.Click += new System.EventHandler(this.btnShieldEye_Click);
            this.btnShieldEye.MouseEnter += new System.EventHandler(this.btnShieldEye_Click);
            this.btnShieldEye.MouseLeave += new System.EventHandler(this.btnShieldEye_MouseLeave);
            this.btnShieldEye.MouseHover += new System.EventHandler(this.btnShieldEye_MouseHover);
            this.btnShieldEye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnShieldEye_MouseMove);
            // 
            // btnSelect
            // 
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
            this.btnSelect.Location = new System.Drawing.Point(4, 270);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(60, 56);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnSelect.MouseEnter += new System.EventHandler(this.btnSelect_Click);
            this.btnSelect.MouseLeave += new System.EventHandler(this.btnSelect_MouseLeave);
            this.btnSelect.MouseHover += new System.EventHandler(this.btnSelect_MouseHover);
            this.btnSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSelect_MouseMove);
            // 
            // btnUploadImg
            // 
            this.btnUploadImg.FlatAppearance.BorderSize = 0;
            this.btnUploadImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUploadImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadImg.Image = global::sellaVio.Properties.Resources.nav_icon_zp__default;
            this.btnUploadImg.Location = new System.Drawing.Point(4, 206);
            this.btnUploadImg.Margin = new System.Windows.Forms.Padding(4);
            this.btnUploadImg.Name = "btnUploadImg";
            this.btnUploadImg.Size = new System.Drawing.Size(60, 56);
            this.btnUploadImg.TabIndex = 13;
            this.btnUploadImg.UseVisualStyleBackColor = false;
            this.btnUploadImg.Click += new System.EventHandler(this.btnUploadImage_Click);
            this.btnUploadImg.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.btnUploadImg.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.btnUploadImg.MouseHover += new System.EventHandler(this.btnUploadImg_MouseHover);
            // 
            // btnUpload
            // 
            this.btnUpload.FlatAppearance.BorderSize = 0;
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Image = global::sellaVio.Properties.Resources.nav_icon_wj__default;
            this.btnUpload.Location = new System.Drawing.Point(4, 142);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(60, 56);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUploadFile_Click);
            this.btnUpload.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.btnUpload.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            this.btnUpload.MouseHover += new System.EventHandler(this.btnUpload_MouseHover);
            // 
            // btnChart
            // 
            this.btnChart.FlatAppearance.BorderSize = 0;
            this.btnChart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            this.btnChart.Location = new System.Drawing.Point(4, 78);
            this.btnChart.Margin = new System.Windows.Forms.Padding(4);
            this.btnChart.Name = "btnChart";
            this.btnChart.Size = new System.Drawing.Size(60, 56);
            this.btnChart.TabIndex = 14;
            this.btnChart.UseVisualStyleBackColor = false;
            this.btnChart.Click += new System.EventHandler(this.btnChart_Click);
            this.btnChart.MouseEnter += new System.EventHandler(this.btnChart_Click);
            this.btnChart.MouseLeave += new System.EventHandler(this.btnChart_MouseLeave);
            this.btnChart.MouseHover += new System.EventHandler(this.btnChart_MouseHover);
            this.btnChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChart_MouseMove);
            // 
            // btnText
            // 
            this.btnText.FlatAppearance.BorderSize = 0;
            this.btnText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
            this.btnText.Location = new System.Drawing.Point(4, 14);
            this.btnText.Margin = new System.Windows.Forms.Padding(4);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(60, 56);
            this.btnText.TabIndex = 18;
            this.btnText.Tag = "green";
            this.btnText.UseVisualStyleBackColor = true;
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            this.btnText.MouseEnter += new System.EventHandler(this.btnText_Click);
            this.btnText.MouseLeave += new System.EventHandler(this.btnText_MouseLeave);
            this.btnText.MouseHover += new System.EventHandler(this.btnText_MouseHover);
            this.btnText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnText_MouseMove);
            // 
            // DrawBoardMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.panelDraw);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DrawBoardMainForm";
            this.Size = new System.Drawing.Size(1259, 875);
            this.Load += new System.EventHandler(this.DrawBoardMainForm_Load);
            this.panelDraw.ResumeLayout(false);
            this.panelDish.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_timeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChartShow)).EndInit();
            this.panel_left.ResumeLayout(false);
            this.flp_LeftTool.ResumeLayout(false);
            this.flp_LeftDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelDraw;
        private System.Windows.Forms.Panel panelDish;

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.FlowLayoutPanel flp_LeftTool;
        private System.Windows.Forms.Button btnBlack;
        private CommonContrls.PanelEx panel_left;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel flp_LeftDown;
        private System.Windows.Forms.Button btn_CourseExtenInfo;
        private LoadCwComponent loadCourseImgComp;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.Button btnUploadImg;
        private System.Windows.Forms.Button btnChart;
        private System.Windows.Forms.PictureBox picChartShow;
        private System.Windows.Forms.Button btnEraser;
        private System.Windows.Forms.PictureBox pictureBox_timeIcon;
        private CCWin.SkinControl.SkinLabel lbl_TodayCourseTotalMin;
        private System.Windows.Forms.Button btnText;
        private System.Windows.Forms.Button btnShieldEye;
        private System.Windows.Forms.Button btnAddRes;
        private System.Windows.Forms.Button btnAudio;

    }
}
