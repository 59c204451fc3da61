namespace YxFudao_PC.View.ClassRoom_old {
    partial class DrawBoardMainForm {
        private void InitializeComponent()
        {
            this.panelDraw = new System.Windows.Forms.Panel();
            this.panelDish = new System.Windows.Forms.Panel();
            this.Toast_scoreGuide = new YxFudao_PC.View.ClassRoom_old.ToastShowImgInfoControl();
            this.btn_Praise = new System.Windows.Forms.Button();
            this.btn_Thanks = new System.Windows.Forms.Button();
            this.btn_Score = new YxFudao_PC.Component.EllipsePicBox();
            this.Toast_ChooseAnswerGuide = new YxFudao_PC.View.ClassRoom_old.ToastShowImgInfoControl();
            this.Toast_ThanksGuide = new YxFudao_PC.View.ClassRoom_old.ToastShowImgInfoControl();
            this.Toast_PraiseGuide = new YxFudao_PC.View.ClassRoom_old.ToastShowImgInfoControl();
            this.picSetShow = new System.Windows.Forms.PictureBox();
            this.panelIM = new System.Windows.Forms.Panel();
            this.btn_IMForm = new System.Windows.Forms.Button();
            this.btnAddRes = new System.Windows.Forms.Button();
            this.pictureBox_timeIcon = new System.Windows.Forms.PictureBox();
            this.picChartShow = new System.Windows.Forms.PictureBox();
            this.lbl_TodayCourseTotalMin = new CCWin.SkinControl.SkinLabel();
            this.loadCourseImgComp = new YxFudao_PC.View.ClassRoom_old.LoadCwComponent();
            this.panel_left = new YxFudao_PC.Component.PanelEx();
            this.flp_LeftTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBlack = new System.Windows.Forms.Button();
            this.btnEraser = new System.Windows.Forms.Button();
            this.btnEraserRect = new System.Windows.Forms.Button();
            this.flp_LeftDown = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_CourseExtenInfo = new System.Windows.Forms.Button();
            this.btnVideo = new System.Windows.Forms.Button();
            this.btnShieldEye = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnChart = new System.Windows.Forms.Button();
            this.btnUploadImg = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.panelDraw.SuspendLayout();
            this.panelDish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Score)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetShow)).BeginInit();
            this.panelIM.SuspendLayout();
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
            this.panelDraw.Size = new System.Drawing.Size(944, 700);
            this.panelDraw.TabIndex = 1;
            // 
            // panelDish
            // 
            this.panelDish.BackColor = System.Drawing.Color.Transparent;
            this.panelDish.Controls.Add(this.Toast_scoreGuide);
            this.panelDish.Controls.Add(this.btn_Praise);
            this.panelDish.Controls.Add(this.btn_Thanks);
            this.panelDish.Controls.Add(this.btn_Score);
            this.panelDish.Controls.Add(this.Toast_ChooseAnswerGuide);
            this.panelDish.Controls.Add(this.Toast_ThanksGuide);
            this.panelDish.Controls.Add(this.Toast_PraiseGuide);
            this.panelDish.Controls.Add(this.picSetShow);
            this.panelDish.Controls.Add(this.panelIM);
            this.panelDish.Controls.Add(this.btnAddRes);
            this.panelDish.Controls.Add(this.pictureBox_timeIcon);
            this.panelDish.Controls.Add(this.picChartShow);
            this.panelDish.Controls.Add(this.lbl_TodayCourseTotalMin);
            this.panelDish.Controls.Add(this.loadCourseImgComp);
            this.panelDish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDish.Location = new System.Drawing.Point(56, 0);
            this.panelDish.Margin = new System.Windows.Forms.Padding(0);
            this.panelDish.Name = "panelDish";
            this.panelDish.Size = new System.Drawing.Size(888, 700);
            this.panelDish.TabIndex = 7;
            // 
            // Toast_scoreGuide
            // 
            this.Toast_scoreGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_scoreGuide.CloseClickRect = new System.Drawing.Rectangle(8, 18, 20, 20);
            this.Toast_scoreGuide.Location = new System.Drawing.Point(558, 377);
            this.Toast_scoreGuide.Margin = new System.Windows.Forms.Padding(4);
            this.Toast_scoreGuide.Name = "Toast_scoreGuide";
            this.Toast_scoreGuide.ShowImg = global::YxFudao_PC.Properties.Resources.connectclass_icon_score;
            this.Toast_scoreGuide.ShowSeconds = 2000;
            this.Toast_scoreGuide.Size = new System.Drawing.Size(240, 60);
            this.Toast_scoreGuide.TabIndex = 93;
            this.Toast_scoreGuide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Toast_scoreGuide_MouseDown);
            // 
            // btn_Praise
            // 
            this.btn_Praise.BackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Praise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Praise.FlatAppearance.BorderSize = 0;
            this.btn_Praise.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Praise.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Praise.ForeColor = System.Drawing.Color.Transparent;
            this.btn_Praise.Image = global::YxFudao_PC.Properties.Resources.表情互动;
            this.btn_Praise.Location = new System.Drawing.Point(676, 260);
            this.btn_Praise.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Praise.Name = "btn_Praise";
            this.btn_Praise.Size = new System.Drawing.Size(41, 40);
            this.btn_Praise.TabIndex = 92;
            this.btn_Praise.TabStop = false;
            this.btn_Praise.UseVisualStyleBackColor = false;
            this.btn_Praise.Click += new System.EventHandler(this.btn_Praise_Click);
            this.btn_Praise.MouseEnter += new System.EventHandler(this.btn_Praise_MouseEnter);
            this.btn_Praise.MouseLeave += new System.EventHandler(this.btn_Praise_MouseLeave);
            // 
            // btn_Thanks
            // 
            this.btn_Thanks.BackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Thanks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Thanks.FlatAppearance.BorderSize = 0;
            this.btn_Thanks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Thanks.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Thanks.ForeColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.Image = global::YxFudao_PC.Properties.Resources.表情互动;
            this.btn_Thanks.Location = new System.Drawing.Point(676, 178);
            this.btn_Thanks.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Thanks.Name = "btn_Thanks";
            this.btn_Thanks.Size = new System.Drawing.Size(41, 40);
            this.btn_Thanks.TabIndex = 91;
            this.btn_Thanks.TabStop = false;
            this.btn_Thanks.UseVisualStyleBackColor = false;
            this.btn_Thanks.Click += new System.EventHandler(this.btn_Thanks_Click);
            this.btn_Thanks.MouseEnter += new System.EventHandler(this.btn_Thanks_MouseEnter);
            this.btn_Thanks.MouseLeave += new System.EventHandler(this.btn_Thanks_MouseLeave);
            // 
            // btn_Score
            // 
            this.btn_Score.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Score.Image = global::YxFudao_PC.Properties.Resources.connectclass_img_btn_default;
            this.btn_Score.Location = new System.Drawing.Point(52, 14);
            this.btn_Score.Name = "btn_Score";
            this.btn_Score.ShowText = "";
            this.btn_Score.Size = new System.Drawing.Size(52, 52);
            this.btn_Score.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Score.TabIndex = 1;
            this.btn_Score.TabStop = false;
            this.btn_Score.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Score.Visible = false;
            this.btn_Score.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_Score.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseDown);
            this.btn_Score.MouseEnter += new System.EventHandler(this.btn_Score_MouseEnter);
            this.btn_Score.MouseLeave += new System.EventHandler(this.btn_Score_MouseLeave);
            this.btn_Score.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseMove);
            this.btn_Score.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseUp);
            // 
            // Toast_ChooseAnswerGuide
            // 
            this.Toast_ChooseAnswerGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_ChooseAnswerGuide.CloseClickRect = new System.Drawing.Rectangle(200, 18, 25, 25);
            this.Toast_ChooseAnswerGuide.Location = new System.Drawing.Point(311, 118);
            this.Toast_ChooseAnswerGuide.Margin = new System.Windows.Forms.Padding(4);
            this.Toast_ChooseAnswerGuide.Name = "Toast_ChooseAnswerGuide";
            this.Toast_ChooseAnswerGuide.ShowImg = global::YxFudao_PC.Properties.Resources.connectclass_tost_tj;
            this.Toast_ChooseAnswerGuide.ShowSeconds = 20000;
            this.Toast_ChooseAnswerGuide.Size = new System.Drawing.Size(230, 60);
            this.Toast_ChooseAnswerGuide.TabIndex = 89;
            // 
            // Toast_ThanksGuide
            // 
            this.Toast_ThanksGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_ThanksGuide.CloseClickRect = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.Toast_ThanksGuide.Location = new System.Drawing.Point(375, 217);
            this.Toast_ThanksGuide.Margin = new System.Windows.Forms.Padding(4);
            this.Toast_ThanksGuide.Name = "Toast_ThanksGuide";
            this.Toast_ThanksGuide.ShowImg = global::YxFudao_PC.Properties.Resources.connectclass_icon_remind;
            this.Toast_ThanksGuide.ShowSeconds = 2;
            this.Toast_ThanksGuide.Size = new System.Drawing.Size(144, 60);
            this.Toast_ThanksGuide.TabIndex = 88;
            // 
            // Toast_PraiseGuide
            // 
            this.Toast_PraiseGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_PraiseGuide.CloseClickRect = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.Toast_PraiseGuide.Location = new System.Drawing.Point(311, 320);
            this.Toast_PraiseGuide.Margin = new System.Windows.Forms.Padding(4);
            this.Toast_PraiseGuide.Name = "Toast_PraiseGuide";
            this.Toast_PraiseGuide.ShowImg = global::YxFudao_PC.Properties.Resources.connectclass_icon_praise_guide;
            this.Toast_PraiseGuide.ShowSeconds = 2;
            this.Toast_PraiseGuide.Size = new System.Drawing.Size(267, 60);
            this.Toast_PraiseGuide.TabIndex = 87;
            // 
            // picSetShow
            // 
            this.picSetShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picSetShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picSetShow.Image = global::YxFudao_PC.Properties.Resources.课堂设置视频;
            this.picSetShow.Location = new System.Drawing.Point(31, 457);
            this.picSetShow.Name = "picSetShow";
            this.picSetShow.Size = new System.Drawing.Size(265, 74);
            this.picSetShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSetShow.TabIndex = 85;
            this.picSetShow.TabStop = false;
            this.picSetShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSetShow_MouseDown);
            // 
            // panelIM
            // 
            this.panelIM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIM.BackColor = System.Drawing.Color.Transparent;
            this.panelIM.Controls.Add(this.btn_IMForm);
            this.panelIM.Location = new System.Drawing.Point(837, 260);
            this.panelIM.Margin = new System.Windows.Forms.Padding(2);
            this.panelIM.Name = "panelIM";
            this.panelIM.Size = new System.Drawing.Size(30, 30);
            this.panelIM.TabIndex = 80;
            // 
            // btn_IMForm
            // 
            this.btn_IMForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IMForm.FlatAppearance.BorderSize = 0;
            this.btn_IMForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_IMForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_IMForm.Image = global::YxFudao_PC.Properties.Resources.课堂消息;
            this.btn_IMForm.Location = new System.Drawing.Point(0, 0);
            this.btn_IMForm.Name = "btn_IMForm";
            this.btn_IMForm.Size = new System.Drawing.Size(30, 30);
            this.btn_IMForm.TabIndex = 83;
            this.btn_IMForm.UseVisualStyleBackColor = false;
            this.btn_IMForm.Click += new System.EventHandler(this.btn_IMForm_Click);
            // 
            // btnAddRes
            // 
            this.btnAddRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRes.FlatAppearance.BorderSize = 0;
            this.btnAddRes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAddRes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddRes.Image = global::YxFudao_PC.Properties.Resources.添加资源;
            this.btnAddRes.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddRes.Location = new System.Drawing.Point(765, -2);
            this.btnAddRes.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddRes.Name = "btnAddRes";
            this.btnAddRes.Size = new System.Drawing.Size(102, 45);
            this.btnAddRes.TabIndex = 38;
            this.btnAddRes.Tag = "";
            this.btnAddRes.UseVisualStyleBackColor = true;
            this.btnAddRes.Click += new System.EventHandler(this.btnUploadFile_Click);
            // 
            // pictureBox_timeIcon
            // 
            this.pictureBox_timeIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_timeIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pictureBox_timeIcon.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_time;
            this.pictureBox_timeIcon.Location = new System.Drawing.Point(676, 673);
            this.pictureBox_timeIcon.Name = "pictureBox_timeIcon";
            this.pictureBox_timeIcon.Size = new System.Drawing.Size(24, 23);
            this.pictureBox_timeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_timeIcon.TabIndex = 17;
            this.pictureBox_timeIcon.TabStop = false;
            // 
            // picChartShow
            // 
            this.picChartShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picChartShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picChartShow.Image = global::YxFudao_PC.Properties.Resources.connectclass_tost_ts;
            this.picChartShow.Location = new System.Drawing.Point(6, 330);
            this.picChartShow.Name = "picChartShow";
            this.picChartShow.Size = new System.Drawing.Size(196, 60);
            this.picChartShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picChartShow.TabIndex = 15;
            this.picChartShow.TabStop = false;
            this.picChartShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picChartShow_MouseDown);
            // 
            // lbl_TodayCourseTotalMin
            // 
            this.lbl_TodayCourseTotalMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TodayCourseTotalMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lbl_TodayCourseTotalMin.BorderColor = System.Drawing.Color.Transparent;
            this.lbl_TodayCourseTotalMin.Font = new System.Drawing.Font("Microsoft YaHei UI Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TodayCourseTotalMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbl_TodayCourseTotalMin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TodayCourseTotalMin.Location = new System.Drawing.Point(700, 673);
            this.lbl_TodayCourseTotalMin.Name = "lbl_TodayCourseTotalMin";
            this.lbl_TodayCourseTotalMin.Size = new System.Drawing.Size(160, 23);
            this.lbl_TodayCourseTotalMin.TabIndex = 12;
            this.lbl_TodayCourseTotalMin.Text = "今日上课时长：0分钟";
            this.lbl_TodayCourseTotalMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TodayCourseTotalMin.Visible = false;
            // 
            // loadCourseImgComp
            // 
            this.loadCourseImgComp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.loadCourseImgComp.BackColor = System.Drawing.Color.White;
            this.loadCourseImgComp.Location = new System.Drawing.Point(474, 3);
            this.loadCourseImgComp.Margin = new System.Windows.Forms.Padding(4);
            this.loadCourseImgComp.Name = "loadCourseImgComp";
            this.loadCourseImgComp.Size = new System.Drawing.Size(390, 78);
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
            this.panel_left.Size = new System.Drawing.Size(56, 700);
            this.panel_left.TabIndex = 9;
            this.panel_left.Click += new System.EventHandler(this.flp_LeftTool_Click);
            // 
            // flp_LeftTool
            // 
            this.flp_LeftTool.AutoScroll = true;
            this.flp_LeftTool.Controls.Add(this.btnBlack);
            this.flp_LeftTool.Controls.Add(this.btnEraser);
            this.flp_LeftTool.Controls.Add(this.btnEraserRect);
            this.flp_LeftTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_LeftTool.Location = new System.Drawing.Point(0, 0);
            this.flp_LeftTool.Name = "flp_LeftTool";
            this.flp_LeftTool.Size = new System.Drawing.Size(56, 178);
            this.flp_LeftTool.TabIndex = 9;
            this.flp_LeftTool.Click += new System.EventHandler(this.flp_LeftTool_Click);
            // 
            // btnBlack
            // 
            this.btnBlack.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBlack.FlatAppearance.BorderSize = 0;
            this.btnBlack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBlack.Image = global::YxFudao_PC.Properties.Resources.画笔选中黑色;
            this.btnBlack.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnBlack.Location = new System.Drawing.Point(0, 3);
            this.btnBlack.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Size = new System.Drawing.Size(56, 45);
            this.btnBlack.TabIndex = 9;
            this.btnBlack.Tag = "black";
            this.btnBlack.UseVisualStyleBackColor = true;
            this.btnBlack.Click += new System.EventHandler(this.btnBlack_Click);
            this.btnBlack.MouseEnter += new System.EventHandler(this.btnBlack_MouseEnter);
            // 
            // btnEraser
            // 
            this.btnEraser.FlatAppearance.BorderSize = 0;
            this.btnEraser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnEraser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEraser.Image = global::YxFudao_PC.Properties.Resources.橡皮常态;
            this.btnEraser.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnEraser.Location = new System.Drawing.Point(0, 54);
            this.btnEraser.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnEraser.Name = "btnEraser";
            this.btnEraser.Size = new System.Drawing.Size(49, 45);
            this.btnEraser.TabIndex = 15;
            this.btnEraser.Tag = "0";
            this.btnEraser.UseVisualStyleBackColor = true;
            this.btnEraser.Click += new System.EventHandler(this.btnEraser_Click);
            this.btnEraser.MouseEnter += new System.EventHandler(this.btnEraser_MouseEnter);
            // 
            // btnEraserRect
            // 
            this.btnEraserRect.FlatAppearance.BorderSize = 0;
            this.btnEraserRect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnEraserRect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEraserRect.Image = global::YxFudao_PC.Properties.Resources.橡皮常态;
            this.btnEraserRect.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnEraserRect.Location = new System.Drawing.Point(0, 104);
            this.btnEraserRect.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnEraserRect.Name = "btnEraserRect";
            this.btnEraserRect.Size = new System.Drawing.Size(37, 36);
            this.btnEraserRect.TabIndex = 16;
            this.btnEraserRect.Tag = "0";
            this.btnEraserRect.UseVisualStyleBackColor = true;
            this.btnEraserRect.Click += new System.EventHandler(this.btnEraserRect_Click);
            // 
            // flp_LeftDown
            // 
            this.flp_LeftDown.Controls.Add(this.btnClose);
            this.flp_LeftDown.Controls.Add(this.btn_CourseExtenInfo);
            this.flp_LeftDown.Controls.Add(this.btnVideo);
            this.flp_LeftDown.Controls.Add(this.btnShieldEye);
            this.flp_LeftDown.Controls.Add(this.btnSelect);
            this.flp_LeftDown.Controls.Add(this.btnChart);
            this.flp_LeftDown.Controls.Add(this.btnUploadImg);
            this.flp_LeftDown.Controls.Add(this.btnUpload);
            this.flp_LeftDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flp_LeftDown.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flp_LeftDown.Location = new System.Drawing.Point(0, 178);
            this.flp_LeftDown.Name = "flp_LeftDown";
            this.flp_LeftDown.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.flp_LeftDown.Size = new System.Drawing.Size(56, 522);
            this.flp_LeftDown.TabIndex = 11;
            this.flp_LeftDown.Click += new System.EventHandler(this.flp_LeftTool_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::YxFudao_PC.Properties.Resources.outDefault;
            this.btnClose.Location = new System.Drawing.Point(3, 454);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(45, 45);
            this.btnClose.TabIndex = 10;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            // 
            // btn_CourseExtenInfo
            // 
            this.btn_CourseExtenInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_CourseExtenInfo.FlatAppearance.BorderSize = 0;
            this.btn_CourseExtenInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_CourseExtenInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CourseExtenInfo.Image = global::YxFudao_PC.Properties.Resources.shangke_icon_xiangqing_disabled;
            this.btn_CourseExtenInfo.Location = new System.Drawing.Point(3, 403);
            this.btn_CourseExtenInfo.Name = "btn_CourseExtenInfo";
            this.btn_CourseExtenInfo.Size = new System.Drawing.Size(45, 45);
            this.btn_CourseExtenInfo.TabIndex = 11;
            this.btn_CourseExtenInfo.UseVisualStyleBackColor = true;
            this.btn_CourseExtenInfo.Click += new System.EventHandler(this.btn_CourseExtenInfo_Click);
            this.btn_CourseExtenInfo.MouseEnter += new System.EventHandler(this.btn_CourseExtenInfo_Click);
            this.btn_CourseExtenInfo.MouseLeave += new System.EventHandler(this.btn_CourseExtenInfo_MouseLeave);
            this.btn_CourseExtenInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_CourseExtenInfo_MouseMove);
            // 
            // btnVideo
            // 
            this.btnVideo.FlatAppearance.BorderSize = 0;
            this.btnVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVideo.Image = global::YxFudao_PC.Properties.Resources.课堂视频按钮教师端;
            this.btnVideo.Location = new System.Drawing.Point(3, 352);
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.Size = new System.Drawing.Size(45, 45);
            this.btnVideo.TabIndex = 20;
            this.btnVideo.Tag = "";
            this.btnVideo.UseVisualStyleBackColor = true;
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // btnShieldEye
            // 
            this.btnShieldEye.FlatAppearance.BorderSize = 0;
            this.btnShieldEye.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnShieldEye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShieldEye.Image = global::YxFudao_PC.Properties.Resources.护眼模式未选;
            this.btnShieldEye.Location = new System.Drawing.Point(3, 301);
            this.btnShieldEye.Name = "btnShieldEye";
            this.btnShieldEye.Size = new System.Drawing.Size(45, 45);
            this.btnShieldEye.TabIndex = 19;
            this.btnShieldEye.UseVisualStyleBackColor = true;
            this.btnShieldEye.Click += new System.EventHandler(this.btnShieldEye_Click);
            this.btnShieldEye.MouseEnter += new System.EventHandler(this.btnShieldEye_Click);
            this.btnShieldEye.MouseLeave += new System.EventHandler(this.btnShieldEye_MouseLeave);
            this.btnShieldEye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnShieldEye_MouseMove);
            // 
            // btnSelect
            // 
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::YxFudao_PC.Properties.Resources.selectDefault;
            this.btnSelect.Location = new System.Drawing.Point(3, 250);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(45, 45);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnSelect.MouseEnter += new System.EventHandler(this.btnSelect_Click);
            this.btnSelect.MouseLeave += new System.EventHandler(this.btnSelect_MouseLeave);
            this.btnSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSelect_MouseMove);
            // 
            // btnChart
            // 
            this.btnChart.FlatAppearance.BorderSize = 0;
            this.btnChart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnChart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChart.Image = global::YxFudao_PC.Properties.Resources.nav_icon_tx_default;
            this.btnChart.Location = new System.Drawing.Point(3, 199);
            this.btnChart.Name = "btnChart";
            this.btnChart.Size = new System.Drawing.Size(45, 45);
            this.btnChart.TabIndex = 14;
            this.btnChart.UseVisualStyleBackColor = false;
            this.btnChart.Click += new System.EventHandler(this.btnChart_Click);
            this.btnChart.MouseEnter += new System.EventHandler(this.btnChart_Click);
            this.btnChart.MouseLeave += new System.EventHandler(this.btnChart_MouseLeave);
            this.btnChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChart_MouseMove);
            // 
            // btnUploadImg
            // 
            this.btnUploadImg.FlatAppearance.BorderSize = 0;
            this.btnUploadImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUploadImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadImg.Image = global::YxFudao_PC.Properties.Resources.nav_icon_zp__default;
            this.btnUploadImg.Location = new System.Drawing.Point(3, 148);
            this.btnUploadImg.Name = "btnUploadImg";
            this.btnUploadImg.Size = new System.Drawing.Size(45, 45);
            this.btnUploadImg.TabIndex = 13;
            this.btnUploadImg.UseVisualStyleBackColor = false;
            this.btnUploadImg.Click += new System.EventHandler(this.btnUploadImage_Click);
            this.btnUploadImg.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.btnUploadImg.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            // 
            // btnUpload
            // 
            this.btnUpload.FlatAppearance.BorderSize = 0;
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Image = global::YxFudao_PC.Properties.Resources.nav_icon_wj__default;
            this.btnUpload.Location = new System.Drawing.Point(3, 97);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(45, 45);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUploadFile_Click);
            this.btnUpload.MouseEnter += new System.EventHandler(this.OtherBtn_MouseEnter);
            this.btnUpload.MouseLeave += new System.EventHandler(this.OtherBtn_MouseLeave);
            // 
            // DrawBoardMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.panelDraw);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DrawBoardMainForm";
            this.Size = new System.Drawing.Size(944, 700);
            this.Load += new System.EventHandler(this.DrawBoardMainForm_Load);
            this.panelDraw.ResumeLayout(false);
            this.panelDish.ResumeLayout(false);
            this.panelDish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Score)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetShow)).EndInit();
            this.panelIM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_timeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChartShow)).EndInit();
            this.panel_left.ResumeLayout(false);
            this.flp_LeftTool.ResumeLayout(false);
            this.flp_LeftDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
