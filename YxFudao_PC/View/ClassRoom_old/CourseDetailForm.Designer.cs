namespace YxFudao_PC.View.ClassRoom_old
{
    partial class CourseDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_sessionHint = new System.Windows.Forms.Label();
            this.panel_basicInfo = new System.Windows.Forms.Panel();
            this.panel_teaBasicInfo = new System.Windows.Forms.Panel();
            this.lbl_courseDuration = new CCWin.SkinControl.SkinLabel();
            this.lbl_onlineNubmerHint = new CCWin.SkinControl.SkinLabel();
            this.lbl_durationLeft = new CCWin.SkinControl.SkinLabel();
            this.lbl_courseBeginTime = new CCWin.SkinControl.SkinLabel();
            this.lbl_durationRight = new CCWin.SkinControl.SkinLabel();
            this.lbl_SessionId = new CCWin.SkinControl.SkinLabel();
            this.lbl_courseType = new CCWin.SkinControl.SkinLabel();
            this.lbl_sessionIdHint = new CCWin.SkinControl.SkinLabel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.lbl_roleTeacher = new CCWin.SkinControl.SkinLabel();
            this.lbl_TeacherUserName = new CCWin.SkinControl.SkinLabel();
            this.lbl_StuUserName = new CCWin.SkinControl.SkinLabel();
            this.lbl_roleStudent = new CCWin.SkinControl.SkinLabel();
            this.lbl_stabilityHint = new CCWin.SkinControl.SkinLabel();
            this.pb_teaNetWorkStatus = new System.Windows.Forms.PictureBox();
            this.pb_stuNetWorkStatus = new System.Windows.Forms.PictureBox();
            this.lbl_teaNetwork = new CCWin.SkinControl.SkinLabel();
            this.lbl_stuNetwork = new CCWin.SkinControl.SkinLabel();
            this.btnMic = new System.Windows.Forms.Button();
            this.btnSpeak = new System.Windows.Forms.Button();
            this.lbl_volumeControl = new CCWin.SkinControl.SkinLabel();
            this.colorSlider_playbackVolume = new YxFudao_PC.Component.ColorSlider();
            this.colorSlider_micVolume = new YxFudao_PC.Component.ColorSlider();
            this.lbl_unjoined = new CCWin.SkinControl.SkinLabel();
            this.panel_stabilityHint = new System.Windows.Forms.Panel();
            this.lbl_stableBlock = new CCWin.SkinControl.SkinLabel();
            this.lbl_unstableBlock = new CCWin.SkinControl.SkinLabel();
            this.lbl_unjoinedBlock = new CCWin.SkinControl.SkinLabel();
            this.lbl_stable = new CCWin.SkinControl.SkinLabel();
            this.lbl_unstable = new CCWin.SkinControl.SkinLabel();
            this.panel_TeacherDevice = new System.Windows.Forms.Panel();
            this.panel_StudentDevice = new System.Windows.Forms.Panel();
            this.flp_superviseClass = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_teaStuInfo = new System.Windows.Forms.Panel();
            this.panel_volumeControl = new System.Windows.Forms.Panel();
            this.panel_otherstabilityHint = new System.Windows.Forms.Panel();
            this.pb_otherNetWorkStatus = new System.Windows.Forms.PictureBox();
            this.lbl_otherNetwork = new CCWin.SkinControl.SkinLabel();
            this.flp_body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_basicInfo.SuspendLayout();
            this.panel_teaBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_teaNetWorkStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_stuNetWorkStatus)).BeginInit();
            this.panel_stabilityHint.SuspendLayout();
            this.flp_superviseClass.SuspendLayout();
            this.panel_teaStuInfo.SuspendLayout();
            this.panel_volumeControl.SuspendLayout();
            this.panel_otherstabilityHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_otherNetWorkStatus)).BeginInit();
            this.flp_body.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_sessionHint
            // 
            this.lbl_sessionHint.AutoSize = true;
            this.lbl_sessionHint.BackColor = System.Drawing.Color.White;
            this.lbl_sessionHint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_sessionHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sessionHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_sessionHint.Location = new System.Drawing.Point(15, 10);
            this.lbl_sessionHint.Name = "lbl_sessionHint";
            this.lbl_sessionHint.Size = new System.Drawing.Size(74, 22);
            this.lbl_sessionHint.TabIndex = 35;
            this.lbl_sessionHint.Text = "课程详情";
            // 
            // panel_basicInfo
            // 
            this.panel_basicInfo.BackColor = System.Drawing.Color.White;
            this.panel_basicInfo.Controls.Add(this.panel_teaBasicInfo);
            this.panel_basicInfo.Controls.Add(this.lbl_SessionId);
            this.panel_basicInfo.Controls.Add(this.lbl_sessionHint);
            this.panel_basicInfo.Controls.Add(this.lbl_courseType);
            this.panel_basicInfo.Controls.Add(this.lbl_sessionIdHint);
            this.panel_basicInfo.Controls.Add(this.skinLine1);
            this.panel_basicInfo.Location = new System.Drawing.Point(0, 0);
            this.panel_basicInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_basicInfo.Name = "panel_basicInfo";
            this.panel_basicInfo.Size = new System.Drawing.Size(380, 79);
            this.panel_basicInfo.TabIndex = 36;
            // 
            // panel_teaBasicInfo
            // 
            this.panel_teaBasicInfo.Controls.Add(this.lbl_courseDuration);
            this.panel_teaBasicInfo.Controls.Add(this.lbl_onlineNubmerHint);
            this.panel_teaBasicInfo.Controls.Add(this.lbl_durationLeft);
            this.panel_teaBasicInfo.Controls.Add(this.lbl_courseBeginTime);
            this.panel_teaBasicInfo.Controls.Add(this.lbl_durationRight);
            this.panel_teaBasicInfo.Location = new System.Drawing.Point(0, 48);
            this.panel_teaBasicInfo.Name = "panel_teaBasicInfo";
            this.panel_teaBasicInfo.Size = new System.Drawing.Size(380, 28);
            this.panel_teaBasicInfo.TabIndex = 66;
            // 
            // lbl_courseDuration
            // 
            this.lbl_courseDuration.BackColor = System.Drawing.Color.White;
            this.lbl_courseDuration.BorderColor = System.Drawing.Color.White;
            this.lbl_courseDuration.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_courseDuration.ForeColor = System.Drawing.Color.Black;
            this.lbl_courseDuration.Location = new System.Drawing.Point(327, 3);
            this.lbl_courseDuration.Name = "lbl_courseDuration";
            this.lbl_courseDuration.Size = new System.Drawing.Size(19, 17);
            this.lbl_courseDuration.TabIndex = 64;
            this.lbl_courseDuration.Text = "0";
            // 
            // lbl_onlineNubmerHint
            // 
            this.lbl_onlineNubmerHint.AutoSize = true;
            this.lbl_onlineNubmerHint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_onlineNubmerHint.BorderColor = System.Drawing.Color.White;
            this.lbl_onlineNubmerHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_onlineNubmerHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_onlineNubmerHint.Location = new System.Drawing.Point(15, 3);
            this.lbl_onlineNubmerHint.Name = "lbl_onlineNubmerHint";
            this.lbl_onlineNubmerHint.Size = new System.Drawing.Size(87, 20);
            this.lbl_onlineNubmerHint.TabIndex = 39;
            this.lbl_onlineNubmerHint.Text = "当前在线1人";
            // 
            // lbl_durationLeft
            // 
            this.lbl_durationLeft.BackColor = System.Drawing.Color.White;
            this.lbl_durationLeft.BorderColor = System.Drawing.Color.White;
            this.lbl_durationLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_durationLeft.ForeColor = System.Drawing.Color.Gray;
            this.lbl_durationLeft.Location = new System.Drawing.Point(299, 3);
            this.lbl_durationLeft.Name = "lbl_durationLeft";
            this.lbl_durationLeft.Size = new System.Drawing.Size(29, 17);
            this.lbl_durationLeft.TabIndex = 44;
            this.lbl_durationLeft.Text = "持续";
            // 
            // lbl_courseBeginTime
            // 
            this.lbl_courseBeginTime.AutoSize = true;
            this.lbl_courseBeginTime.BackColor = System.Drawing.Color.Transparent;
            this.lbl_courseBeginTime.BorderColor = System.Drawing.Color.White;
            this.lbl_courseBeginTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_courseBeginTime.ForeColor = System.Drawing.Color.Gray;
            this.lbl_courseBeginTime.Location = new System.Drawing.Point(225, 3);
            this.lbl_courseBeginTime.Name = "lbl_courseBeginTime";
            this.lbl_courseBeginTime.Size = new System.Drawing.Size(68, 17);
            this.lbl_courseBeginTime.TabIndex = 43;
            this.lbl_courseBeginTime.Text = "课程未开始";
            // 
            // lbl_durationRight
            // 
            this.lbl_durationRight.BackColor = System.Drawing.Color.Transparent;
            this.lbl_durationRight.BorderColor = System.Drawing.Color.White;
            this.lbl_durationRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_durationRight.ForeColor = System.Drawing.Color.Gray;
            this.lbl_durationRight.Location = new System.Drawing.Point(341, 3);
            this.lbl_durationRight.Name = "lbl_durationRight";
            this.lbl_durationRight.Size = new System.Drawing.Size(29, 17);
            this.lbl_durationRight.TabIndex = 65;
            this.lbl_durationRight.Text = "分钟";
            // 
            // lbl_SessionId
            // 
            this.lbl_SessionId.AutoSize = true;
            this.lbl_SessionId.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SessionId.BorderColor = System.Drawing.Color.White;
            this.lbl_SessionId.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SessionId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_SessionId.Location = new System.Drawing.Point(313, 14);
            this.lbl_SessionId.Name = "lbl_SessionId";
            this.lbl_SessionId.Size = new System.Drawing.Size(57, 17);
            this.lbl_SessionId.TabIndex = 63;
            this.lbl_SessionId.Text = "8000000";
            // 
            // lbl_courseType
            // 
            this.lbl_courseType.AutoSize = true;
            this.lbl_courseType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(63)))), ((int)(((byte)(193)))), ((int)(((byte)(125)))));
            this.lbl_courseType.BorderColor = System.Drawing.Color.White;
            this.lbl_courseType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_courseType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(193)))), ((int)(((byte)(125)))));
            this.lbl_courseType.Location = new System.Drawing.Point(88, 14);
            this.lbl_courseType.Name = "lbl_courseType";
            this.lbl_courseType.Size = new System.Drawing.Size(48, 17);
            this.lbl_courseType.TabIndex = 41;
            this.lbl_courseType.Text = " 正式课";
            this.lbl_courseType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_sessionIdHint
            // 
            this.lbl_sessionIdHint.AutoSize = true;
            this.lbl_sessionIdHint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sessionIdHint.BorderColor = System.Drawing.Color.White;
            this.lbl_sessionIdHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sessionIdHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbl_sessionIdHint.Location = new System.Drawing.Point(257, 14);
            this.lbl_sessionIdHint.Name = "lbl_sessionIdHint";
            this.lbl_sessionIdHint.Size = new System.Drawing.Size(64, 17);
            this.lbl_sessionIdHint.TabIndex = 62;
            this.lbl_sessionIdHint.Text = "课 程 号：";
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(239)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(15, 43);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(349, 2);
            this.skinLine1.TabIndex = 58;
            this.skinLine1.Text = "skinLine1";
            // 
            // lbl_roleTeacher
            // 
            this.lbl_roleTeacher.AutoSize = true;
            this.lbl_roleTeacher.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.lbl_roleTeacher.BorderColor = System.Drawing.Color.White;
            this.lbl_roleTeacher.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_roleTeacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.lbl_roleTeacher.Location = new System.Drawing.Point(98, 3);
            this.lbl_roleTeacher.Name = "lbl_roleTeacher";
            this.lbl_roleTeacher.Size = new System.Drawing.Size(36, 17);
            this.lbl_roleTeacher.TabIndex = 38;
            this.lbl_roleTeacher.Text = " 老师";
            // 
            // lbl_TeacherUserName
            // 
            this.lbl_TeacherUserName.AutoSize = true;
            this.lbl_TeacherUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TeacherUserName.BorderColor = System.Drawing.Color.White;
            this.lbl_TeacherUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_TeacherUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_TeacherUserName.Location = new System.Drawing.Point(19, 3);
            this.lbl_TeacherUserName.Name = "lbl_TeacherUserName";
            this.lbl_TeacherUserName.Size = new System.Drawing.Size(64, 17);
            this.lbl_TeacherUserName.TabIndex = 42;
            this.lbl_TeacherUserName.Text = "TeaName";
            // 
            // lbl_StuUserName
            // 
            this.lbl_StuUserName.AutoSize = true;
            this.lbl_StuUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StuUserName.BorderColor = System.Drawing.Color.White;
            this.lbl_StuUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_StuUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_StuUserName.Location = new System.Drawing.Point(19, 34);
            this.lbl_StuUserName.Name = "lbl_StuUserName";
            this.lbl_StuUserName.Size = new System.Drawing.Size(61, 17);
            this.lbl_StuUserName.TabIndex = 48;
            this.lbl_StuUserName.Text = "StuName";
            // 
            // lbl_roleStudent
            // 
            this.lbl_roleStudent.AutoSize = true;
            this.lbl_roleStudent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.lbl_roleStudent.BorderColor = System.Drawing.Color.White;
            this.lbl_roleStudent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_roleStudent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.lbl_roleStudent.Location = new System.Drawing.Point(98, 34);
            this.lbl_roleStudent.Name = "lbl_roleStudent";
            this.lbl_roleStudent.Size = new System.Drawing.Size(36, 17);
            this.lbl_roleStudent.TabIndex = 47;
            this.lbl_roleStudent.Text = " 学生";
            // 
            // lbl_stabilityHint
            // 
            this.lbl_stabilityHint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_stabilityHint.BorderColor = System.Drawing.Color.White;
            this.lbl_stabilityHint.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_stabilityHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_stabilityHint.Location = new System.Drawing.Point(15, 3);
            this.lbl_stabilityHint.Name = "lbl_stabilityHint";
            this.lbl_stabilityHint.Size = new System.Drawing.Size(99, 17);
            this.lbl_stabilityHint.TabIndex = 49;
            this.lbl_stabilityHint.Text = "当前音频稳定性";
            // 
            // pb_teaNetWorkStatus
            // 
            this.pb_teaNetWorkStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pb_teaNetWorkStatus.BackColor = System.Drawing.Color.Ivory;
            this.pb_teaNetWorkStatus.Location = new System.Drawing.Point(72, 34);
            this.pb_teaNetWorkStatus.Name = "pb_teaNetWorkStatus";
            this.pb_teaNetWorkStatus.Size = new System.Drawing.Size(288, 10);
            this.pb_teaNetWorkStatus.TabIndex = 50;
            this.pb_teaNetWorkStatus.TabStop = false;
            this.pb_teaNetWorkStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_teaNetWorkStatus_Paint);
            // 
            // pb_stuNetWorkStatus
            // 
            this.pb_stuNetWorkStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pb_stuNetWorkStatus.BackColor = System.Drawing.Color.Ivory;
            this.pb_stuNetWorkStatus.Location = new System.Drawing.Point(72, 62);
            this.pb_stuNetWorkStatus.Name = "pb_stuNetWorkStatus";
            this.pb_stuNetWorkStatus.Size = new System.Drawing.Size(288, 10);
            this.pb_stuNetWorkStatus.TabIndex = 55;
            this.pb_stuNetWorkStatus.TabStop = false;
            this.pb_stuNetWorkStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_stuNetWorkStatus_Paint);
            // 
            // lbl_teaNetwork
            // 
            this.lbl_teaNetwork.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl_teaNetwork.BackColor = System.Drawing.Color.Transparent;
            this.lbl_teaNetwork.BorderColor = System.Drawing.Color.White;
            this.lbl_teaNetwork.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_teaNetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_teaNetwork.Location = new System.Drawing.Point(16, 30);
            this.lbl_teaNetwork.Name = "lbl_teaNetwork";
            this.lbl_teaNetwork.Size = new System.Drawing.Size(52, 17);
            this.lbl_teaNetwork.TabIndex = 56;
            this.lbl_teaNetwork.Text = "老师";
            // 
            // lbl_stuNetwork
            // 
            this.lbl_stuNetwork.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl_stuNetwork.BackColor = System.Drawing.Color.Transparent;
            this.lbl_stuNetwork.BorderColor = System.Drawing.Color.White;
            this.lbl_stuNetwork.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_stuNetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_stuNetwork.Location = new System.Drawing.Point(16, 58);
            this.lbl_stuNetwork.Name = "lbl_stuNetwork";
            this.lbl_stuNetwork.Size = new System.Drawing.Size(52, 17);
            this.lbl_stuNetwork.TabIndex = 57;
            this.lbl_stuNetwork.Text = "学生";
            // 
            // btnMic
            // 
            this.btnMic.FlatAppearance.BorderSize = 0;
            this.btnMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMic.Image = global::YxFudao_PC.Properties.Resources.录音;
            this.btnMic.Location = new System.Drawing.Point(16, 69);
            this.btnMic.Name = "btnMic";
            this.btnMic.Size = new System.Drawing.Size(25, 28);
            this.btnMic.TabIndex = 58;
            this.btnMic.UseVisualStyleBackColor = true;
            this.btnMic.Visible = false;
            this.btnMic.Click += new System.EventHandler(this.btnMic_Click);
            this.btnMic.MouseEnter += new System.EventHandler(this.btnMic_MouseEnter);
            this.btnMic.MouseLeave += new System.EventHandler(this.btnMic_MouseLeave);
            // 
            // btnSpeak
            // 
            this.btnSpeak.FlatAppearance.BorderSize = 0;
            this.btnSpeak.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSpeak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpeak.Image = global::YxFudao_PC.Properties.Resources.声音;
            this.btnSpeak.Location = new System.Drawing.Point(18, 34);
            this.btnSpeak.Name = "btnSpeak";
            this.btnSpeak.Size = new System.Drawing.Size(25, 22);
            this.btnSpeak.TabIndex = 59;
            this.btnSpeak.UseVisualStyleBackColor = true;
            this.btnSpeak.Click += new System.EventHandler(this.btnSpeak_Click);
            this.btnSpeak.MouseEnter += new System.EventHandler(this.btnSpeak_MouseEnter);
            this.btnSpeak.MouseLeave += new System.EventHandler(this.btnSpeak_MouseLeave);
            // 
            // lbl_volumeControl
            // 
            this.lbl_volumeControl.AutoSize = true;
            this.lbl_volumeControl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_volumeControl.BorderColor = System.Drawing.Color.White;
            this.lbl_volumeControl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_volumeControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_volumeControl.Location = new System.Drawing.Point(15, 7);
            this.lbl_volumeControl.Name = "lbl_volumeControl";
            this.lbl_volumeControl.Size = new System.Drawing.Size(79, 20);
            this.lbl_volumeControl.TabIndex = 60;
            this.lbl_volumeControl.Text = "音量控制：";
            // 
            // colorSlider_playbackVolume
            // 
            this.colorSlider_playbackVolume.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_playbackVolume.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.colorSlider_playbackVolume.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.colorSlider_playbackVolume.BarPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.colorSlider_playbackVolume.BarRadius = 4;
            this.colorSlider_playbackVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_playbackVolume.DrawFocusRectangle = false;
            this.colorSlider_playbackVolume.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_playbackVolume.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_playbackVolume.IsNeedDrawThumbCircle = false;
            this.colorSlider_playbackVolume.LargeChange = ((uint)(5u));
            this.colorSlider_playbackVolume.Location = new System.Drawing.Point(46, 40);
            this.colorSlider_playbackVolume.MouseEffects = false;
            this.colorSlider_playbackVolume.Name = "colorSlider_playbackVolume";
            this.colorSlider_playbackVolume.Size = new System.Drawing.Size(312, 16);
            this.colorSlider_playbackVolume.SmallChange = ((uint)(1u));
            this.colorSlider_playbackVolume.TabIndex = 61;
            this.colorSlider_playbackVolume.Text = "colorSlider1";
            this.colorSlider_playbackVolume.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_playbackVolume.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_playbackVolume.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_playbackVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_playbackVolume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSlider_playbackVolume_Scroll);
            // 
            // colorSlider_micVolume
            // 
            this.colorSlider_micVolume.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_micVolume.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.colorSlider_micVolume.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.colorSlider_micVolume.BarPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.colorSlider_micVolume.BarRadius = 4;
            this.colorSlider_micVolume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_micVolume.DrawFocusRectangle = false;
            this.colorSlider_micVolume.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_micVolume.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_micVolume.IsNeedDrawThumbCircle = false;
            this.colorSlider_micVolume.LargeChange = ((uint)(5u));
            this.colorSlider_micVolume.Location = new System.Drawing.Point(46, 77);
            this.colorSlider_micVolume.Maximum = 400;
            this.colorSlider_micVolume.Minimum = 100;
            this.colorSlider_micVolume.MouseEffects = false;
            this.colorSlider_micVolume.Name = "colorSlider_micVolume";
            this.colorSlider_micVolume.Size = new System.Drawing.Size(312, 16);
            this.colorSlider_micVolume.SmallChange = ((uint)(1u));
            this.colorSlider_micVolume.TabIndex = 68;
            this.colorSlider_micVolume.Text = "colorSlider1";
            this.colorSlider_micVolume.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_micVolume.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_micVolume.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.colorSlider_micVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_micVolume.Value = 150;
            this.colorSlider_micVolume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSlider_micVolume_Scroll);
            // 
            // lbl_unjoined
            // 
            this.lbl_unjoined.BackColor = System.Drawing.Color.Transparent;
            this.lbl_unjoined.BorderColor = System.Drawing.Color.White;
            this.lbl_unjoined.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_unjoined.ForeColor = System.Drawing.Color.Gray;
            this.lbl_unjoined.Location = new System.Drawing.Point(141, 4);
            this.lbl_unjoined.Name = "lbl_unjoined";
            this.lbl_unjoined.Size = new System.Drawing.Size(92, 16);
            this.lbl_unjoined.TabIndex = 53;
            this.lbl_unjoined.Text = "未加入音频通道";
            // 
            // panel_stabilityHint
            // 
            this.panel_stabilityHint.Controls.Add(this.lbl_stableBlock);
            this.panel_stabilityHint.Controls.Add(this.lbl_unstableBlock);
            this.panel_stabilityHint.Controls.Add(this.lbl_unjoinedBlock);
            this.panel_stabilityHint.Controls.Add(this.lbl_stable);
            this.panel_stabilityHint.Controls.Add(this.lbl_unstable);
            this.panel_stabilityHint.Controls.Add(this.lbl_unjoined);
            this.panel_stabilityHint.Controls.Add(this.lbl_stabilityHint);
            this.panel_stabilityHint.Controls.Add(this.pb_teaNetWorkStatus);
            this.panel_stabilityHint.Controls.Add(this.pb_stuNetWorkStatus);
            this.panel_stabilityHint.Controls.Add(this.lbl_stuNetwork);
            this.panel_stabilityHint.Controls.Add(this.lbl_teaNetwork);
            this.panel_stabilityHint.Location = new System.Drawing.Point(0, 174);
            this.panel_stabilityHint.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stabilityHint.Name = "panel_stabilityHint";
            this.panel_stabilityHint.Size = new System.Drawing.Size(380, 85);
            this.panel_stabilityHint.TabIndex = 70;
            // 
            // lbl_stableBlock
            // 
            this.lbl_stableBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(213)))), ((int)(((byte)(0)))));
            this.lbl_stableBlock.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(213)))), ((int)(((byte)(0)))));
            this.lbl_stableBlock.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_stableBlock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.lbl_stableBlock.Location = new System.Drawing.Point(314, 7);
            this.lbl_stableBlock.Name = "lbl_stableBlock";
            this.lbl_stableBlock.Size = new System.Drawing.Size(18, 10);
            this.lbl_stableBlock.TabIndex = 53;
            this.lbl_stableBlock.Text = " ";
            // 
            // lbl_unstableBlock
            // 
            this.lbl_unstableBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_unstableBlock.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_unstableBlock.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_unstableBlock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.lbl_unstableBlock.Location = new System.Drawing.Point(243, 7);
            this.lbl_unstableBlock.Name = "lbl_unstableBlock";
            this.lbl_unstableBlock.Size = new System.Drawing.Size(18, 10);
            this.lbl_unstableBlock.TabIndex = 53;
            this.lbl_unstableBlock.Text = " ";
            // 
            // lbl_unjoinedBlock
            // 
            this.lbl_unjoinedBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lbl_unjoinedBlock.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lbl_unjoinedBlock.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_unjoinedBlock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.lbl_unjoinedBlock.Location = new System.Drawing.Point(120, 7);
            this.lbl_unjoinedBlock.Name = "lbl_unjoinedBlock";
            this.lbl_unjoinedBlock.Size = new System.Drawing.Size(18, 10);
            this.lbl_unjoinedBlock.TabIndex = 53;
            this.lbl_unjoinedBlock.Text = " ";
            // 
            // lbl_stable
            // 
            this.lbl_stable.BackColor = System.Drawing.Color.Transparent;
            this.lbl_stable.BorderColor = System.Drawing.Color.White;
            this.lbl_stable.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_stable.ForeColor = System.Drawing.Color.Gray;
            this.lbl_stable.Location = new System.Drawing.Point(335, 4);
            this.lbl_stable.Name = "lbl_stable";
            this.lbl_stable.Size = new System.Drawing.Size(30, 16);
            this.lbl_stable.TabIndex = 53;
            this.lbl_stable.Text = "稳定";
            // 
            // lbl_unstable
            // 
            this.lbl_unstable.BackColor = System.Drawing.Color.Transparent;
            this.lbl_unstable.BorderColor = System.Drawing.Color.White;
            this.lbl_unstable.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_unstable.ForeColor = System.Drawing.Color.Gray;
            this.lbl_unstable.Location = new System.Drawing.Point(264, 4);
            this.lbl_unstable.Name = "lbl_unstable";
            this.lbl_unstable.Size = new System.Drawing.Size(43, 16);
            this.lbl_unstable.TabIndex = 53;
            this.lbl_unstable.Text = "不稳定";
            // 
            // panel_TeacherDevice
            // 
            this.panel_TeacherDevice.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_windows;
            this.panel_TeacherDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_TeacherDevice.Location = new System.Drawing.Point(3, 6);
            this.panel_TeacherDevice.Name = "panel_TeacherDevice";
            this.panel_TeacherDevice.Size = new System.Drawing.Size(14, 14);
            this.panel_TeacherDevice.TabIndex = 54;
            // 
            // panel_StudentDevice
            // 
            this.panel_StudentDevice.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_phone;
            this.panel_StudentDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_StudentDevice.Location = new System.Drawing.Point(3, 37);
            this.panel_StudentDevice.Name = "panel_StudentDevice";
            this.panel_StudentDevice.Size = new System.Drawing.Size(14, 14);
            this.panel_StudentDevice.TabIndex = 54;
            // 
            // flp_superviseClass
            // 
            this.flp_superviseClass.AutoScroll = true;
            this.flp_superviseClass.Controls.Add(this.panel_teaStuInfo);
            this.flp_superviseClass.Location = new System.Drawing.Point(16, 79);
            this.flp_superviseClass.Margin = new System.Windows.Forms.Padding(16, 0, 0, 5);
            this.flp_superviseClass.Name = "flp_superviseClass";
            this.flp_superviseClass.Size = new System.Drawing.Size(350, 90);
            this.flp_superviseClass.TabIndex = 71;
            // 
            // panel_teaStuInfo
            // 
            this.panel_teaStuInfo.Controls.Add(this.lbl_roleTeacher);
            this.panel_teaStuInfo.Controls.Add(this.lbl_TeacherUserName);
            this.panel_teaStuInfo.Controls.Add(this.lbl_roleStudent);
            this.panel_teaStuInfo.Controls.Add(this.panel_StudentDevice);
            this.panel_teaStuInfo.Controls.Add(this.lbl_StuUserName);
            this.panel_teaStuInfo.Controls.Add(this.panel_TeacherDevice);
            this.panel_teaStuInfo.Location = new System.Drawing.Point(0, 0);
            this.panel_teaStuInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_teaStuInfo.Name = "panel_teaStuInfo";
            this.panel_teaStuInfo.Size = new System.Drawing.Size(317, 54);
            this.panel_teaStuInfo.TabIndex = 73;
            // 
            // panel_volumeControl
            // 
            this.panel_volumeControl.Controls.Add(this.lbl_volumeControl);
            this.panel_volumeControl.Controls.Add(this.btnMic);
            this.panel_volumeControl.Controls.Add(this.btnSpeak);
            this.panel_volumeControl.Controls.Add(this.colorSlider_playbackVolume);
            this.panel_volumeControl.Controls.Add(this.colorSlider_micVolume);
            this.panel_volumeControl.Location = new System.Drawing.Point(380, 0);
            this.panel_volumeControl.Margin = new System.Windows.Forms.Padding(0);
            this.panel_volumeControl.Name = "panel_volumeControl";
            this.panel_volumeControl.Size = new System.Drawing.Size(380, 116);
            this.panel_volumeControl.TabIndex = 72;
            // 
            // panel_otherstabilityHint
            // 
            this.panel_otherstabilityHint.Controls.Add(this.pb_otherNetWorkStatus);
            this.panel_otherstabilityHint.Controls.Add(this.lbl_otherNetwork);
            this.panel_otherstabilityHint.Location = new System.Drawing.Point(0, 259);
            this.panel_otherstabilityHint.Margin = new System.Windows.Forms.Padding(0);
            this.panel_otherstabilityHint.Name = "panel_otherstabilityHint";
            this.panel_otherstabilityHint.Size = new System.Drawing.Size(380, 22);
            this.panel_otherstabilityHint.TabIndex = 71;
            // 
            // pb_otherNetWorkStatus
            // 
            this.pb_otherNetWorkStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pb_otherNetWorkStatus.BackColor = System.Drawing.Color.Ivory;
            this.pb_otherNetWorkStatus.Location = new System.Drawing.Point(72, 5);
            this.pb_otherNetWorkStatus.Name = "pb_otherNetWorkStatus";
            this.pb_otherNetWorkStatus.Size = new System.Drawing.Size(288, 10);
            this.pb_otherNetWorkStatus.TabIndex = 50;
            this.pb_otherNetWorkStatus.TabStop = false;
            this.pb_otherNetWorkStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_otherNetWorkStatus_Paint);
            // 
            // lbl_otherNetwork
            // 
            this.lbl_otherNetwork.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_otherNetwork.BackColor = System.Drawing.Color.Transparent;
            this.lbl_otherNetwork.BorderColor = System.Drawing.Color.White;
            this.lbl_otherNetwork.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_otherNetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_otherNetwork.Location = new System.Drawing.Point(16, 2);
            this.lbl_otherNetwork.Name = "lbl_otherNetwork";
            this.lbl_otherNetwork.Size = new System.Drawing.Size(52, 17);
            this.lbl_otherNetwork.TabIndex = 56;
            this.lbl_otherNetwork.Text = "老师";
            // 
            // flp_body
            // 
            this.flp_body.AutoSize = true;
            this.flp_body.Controls.Add(this.panel_basicInfo);
            this.flp_body.Controls.Add(this.flp_superviseClass);
            this.flp_body.Controls.Add(this.panel_stabilityHint);
            this.flp_body.Controls.Add(this.panel_otherstabilityHint);
            this.flp_body.Controls.Add(this.panel_volumeControl);
            this.flp_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_body.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_body.Location = new System.Drawing.Point(4, 28);
            this.flp_body.Margin = new System.Windows.Forms.Padding(0);
            this.flp_body.Name = "flp_body";
            this.flp_body.Size = new System.Drawing.Size(372, 370);
            this.flp_body.TabIndex = 73;
            // 
            // CourseDetailForm
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 402);
            this.ControlBox = false;
            this.Controls.Add(this.flp_body);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CourseDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.Load += new System.EventHandler(this.CourseDetailForm_Load);
            this.VisibleChanged += new System.EventHandler(this.CourseDetailForm_VisibleChanged);
            this.panel_basicInfo.ResumeLayout(false);
            this.panel_basicInfo.PerformLayout();
            this.panel_teaBasicInfo.ResumeLayout(false);
            this.panel_teaBasicInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_teaNetWorkStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_stuNetWorkStatus)).EndInit();
            this.panel_stabilityHint.ResumeLayout(false);
            this.flp_superviseClass.ResumeLayout(false);
            this.panel_teaStuInfo.ResumeLayout(false);
            this.panel_teaStuInfo.PerformLayout();
            this.panel_volumeControl.ResumeLayout(false);
            this.panel_volumeControl.PerformLayout();
            this.panel_otherstabilityHint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_otherNetWorkStatus)).EndInit();
            this.flp_body.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_sessionHint;
        private System.Windows.Forms.Panel panel_basicInfo;
        private CCWin.SkinControl.SkinLabel lbl_roleTeacher;
        private CCWin.SkinControl.SkinLabel lbl_courseType;
        private CCWin.SkinControl.SkinLabel lbl_TeacherUserName;
        private CCWin.SkinControl.SkinLabel lbl_courseBeginTime;
        private CCWin.SkinControl.SkinLabel lbl_durationLeft;
        private CCWin.SkinControl.SkinLabel lbl_StuUserName;
        private CCWin.SkinControl.SkinLabel lbl_roleStudent;
        private CCWin.SkinControl.SkinLabel lbl_stabilityHint;
        private System.Windows.Forms.PictureBox pb_teaNetWorkStatus;
        private System.Windows.Forms.PictureBox pb_stuNetWorkStatus;
        private CCWin.SkinControl.SkinLabel lbl_teaNetwork;
        private CCWin.SkinControl.SkinLabel lbl_stuNetwork;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Button btnMic;
        private System.Windows.Forms.Button btnSpeak;
        private CCWin.SkinControl.SkinLabel lbl_volumeControl;
        private YxFudao_PC.Component.ColorSlider colorSlider_playbackVolume;
        private CCWin.SkinControl.SkinLabel lbl_SessionId;
        private CCWin.SkinControl.SkinLabel lbl_sessionIdHint;
        private YxFudao_PC.Component.ColorSlider colorSlider_micVolume;
        private CCWin.SkinControl.SkinLabel lbl_unjoined;
        private System.Windows.Forms.Panel panel_stabilityHint;
        private CCWin.SkinControl.SkinLabel lbl_stableBlock;
        private CCWin.SkinControl.SkinLabel lbl_unstableBlock;
        private CCWin.SkinControl.SkinLabel lbl_unjoinedBlock;
        private CCWin.SkinControl.SkinLabel lbl_stable;
        private CCWin.SkinControl.SkinLabel lbl_unstable;
        private CCWin.SkinControl.SkinLabel lbl_onlineNubmerHint;
        private System.Windows.Forms.Panel panel_TeacherDevice;
        private System.Windows.Forms.Panel panel_StudentDevice;
        private System.Windows.Forms.FlowLayoutPanel flp_superviseClass;
        private System.Windows.Forms.Panel panel_volumeControl;
        private System.Windows.Forms.Panel panel_teaStuInfo;
        private CCWin.SkinControl.SkinLabel lbl_durationRight;
        private CCWin.SkinControl.SkinLabel lbl_courseDuration;
        private System.Windows.Forms.Panel panel_teaBasicInfo;
        private System.Windows.Forms.Panel panel_otherstabilityHint;
        private System.Windows.Forms.PictureBox pb_otherNetWorkStatus;
        private CCWin.SkinControl.SkinLabel lbl_otherNetwork;
        private System.Windows.Forms.FlowLayoutPanel flp_body;
    }
}
