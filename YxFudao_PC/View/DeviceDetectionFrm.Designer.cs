namespace YxFudao_PC.View
{
    partial class DeviceDetectionFrm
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
            this.panel_top = new System.Windows.Forms.Panel();
            this.btn_close = new System.Windows.Forms.Button();
            this.lbl_title = new System.Windows.Forms.Label();
            this.btn_NetworkstartDetect = new CCWin.SkinControl.SkinButton();
            this.btn_NetworkExitDetect = new CCWin.SkinControl.SkinButton();
            this.panel_timing = new System.Windows.Forms.Panel();
            this.circleTiming = new YxFudao_PC.Component.CircleTiming();
            this.panel_DetectionFail = new System.Windows.Forms.Panel();
            this.btn_DetectFailExitDetect = new CCWin.SkinControl.SkinButton();
            this.btn_DeteFailStartDetect = new CCWin.SkinControl.SkinButton();
            this.lbl_na4 = new System.Windows.Forms.Label();
            this.lbl_na3 = new System.Windows.Forms.Label();
            this.lbl_na2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_na0 = new System.Windows.Forms.Label();
            this.lbl_na1 = new System.Windows.Forms.Label();
            this.panel_DetectSuccee = new System.Windows.Forms.Panel();
            this.panel_photo = new System.Windows.Forms.Panel();
            this.lbl_NwPing = new System.Windows.Forms.Label();
            this.lbl_NwReport = new System.Windows.Forms.Label();
            this.lbl_netPing = new System.Windows.Forms.Label();
            this.lbl_DetectSuccee = new System.Windows.Forms.Label();
            this.lbl_netReport = new System.Windows.Forms.Label();
            this.panel_MicAndLoudsp = new System.Windows.Forms.Panel();
            this.btn_YesListen = new CCWin.SkinControl.SkinButton();
            this.soundProgressBar = new YxFudao_PC.Component.SoundProgressBar();
            this.btn_NoListen = new CCWin.SkinControl.SkinButton();
            this.lbl_MicLoudSpe = new System.Windows.Forms.Label();
            this.panel_Video = new System.Windows.Forms.Panel();
            this.lbl_Video = new System.Windows.Forms.Label();
            this.pl_Video = new System.Windows.Forms.Panel();
            this.btn_NoSee = new CCWin.SkinControl.SkinButton();
            this.btn_YesSee = new CCWin.SkinControl.SkinButton();
            this.panel_top.SuspendLayout();
            this.panel_timing.SuspendLayout();
            this.panel_DetectionFail.SuspendLayout();
            this.panel_DetectSuccee.SuspendLayout();
            this.panel_MicAndLoudsp.SuspendLayout();
            this.panel_Video.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.panel_top.Controls.Add(this.btn_close);
            this.panel_top.Controls.Add(this.lbl_title);
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(367, 40);
            this.panel_top.TabIndex = 74;
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(327, 0);
            this.btn_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(40, 40);
            this.btn_close.TabIndex = 44;
            this.btn_close.TabStop = false;
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(12, 10);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(150, 20);
            this.lbl_title.TabIndex = 42;
            this.lbl_title.Text = "网络检测";
            // 
            // btn_NetworkstartDetect
            // 
            this.btn_NetworkstartDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_NetworkstartDetect.BackColor = System.Drawing.Color.Transparent;
            this.btn_NetworkstartDetect.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_NetworkstartDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_NetworkstartDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_NetworkstartDetect.DownBack = null;
            this.btn_NetworkstartDetect.FadeGlow = false;
            this.btn_NetworkstartDetect.ForeColor = System.Drawing.Color.White;
            this.btn_NetworkstartDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_NetworkstartDetect.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_NetworkstartDetect.IsDrawGlass = false;
            this.btn_NetworkstartDetect.Location = new System.Drawing.Point(27, 81);
            this.btn_NetworkstartDetect.MouseBack = null;
            this.btn_NetworkstartDetect.Name = "btn_NetworkstartDetect";
            this.btn_NetworkstartDetect.NormlBack = null;
            this.btn_NetworkstartDetect.Radius = 30;
            this.btn_NetworkstartDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_NetworkstartDetect.Size = new System.Drawing.Size(115, 32);
            this.btn_NetworkstartDetect.TabIndex = 41;
            this.btn_NetworkstartDetect.Text = "重新检测";
            this.btn_NetworkstartDetect.UseVisualStyleBackColor = false;
            this.btn_NetworkstartDetect.Click += new System.EventHandler(this.btn_StartDetect_Click);
            // 
            // btn_NetworkExitDetect
            // 
            this.btn_NetworkExitDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_NetworkExitDetect.BackColor = System.Drawing.Color.Transparent;
            this.btn_NetworkExitDetect.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_NetworkExitDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_NetworkExitDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_NetworkExitDetect.DownBack = null;
            this.btn_NetworkExitDetect.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_NetworkExitDetect.FadeGlow = false;
            this.btn_NetworkExitDetect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_NetworkExitDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_NetworkExitDetect.InnerBorderColor = System.Drawing.Color.White;
            this.btn_NetworkExitDetect.IsDrawGlass = false;
            this.btn_NetworkExitDetect.Location = new System.Drawing.Point(209, 81);
            this.btn_NetworkExitDetect.MouseBack = null;
            this.btn_NetworkExitDetect.MouseBaseColor = System.Drawing.Color.White;
            this.btn_NetworkExitDetect.Name = "btn_NetworkExitDetect";
            this.btn_NetworkExitDetect.NormlBack = null;
            this.btn_NetworkExitDetect.Radius = 30;
            this.btn_NetworkExitDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_NetworkExitDetect.Size = new System.Drawing.Size(115, 32);
            this.btn_NetworkExitDetect.TabIndex = 41;
            this.btn_NetworkExitDetect.Text = "退出检测";
            this.btn_NetworkExitDetect.UseVisualStyleBackColor = false;
            this.btn_NetworkExitDetect.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_timing
            // 
            this.panel_timing.Controls.Add(this.circleTiming);
            this.panel_timing.Location = new System.Drawing.Point(4, 28);
            this.panel_timing.Name = "panel_timing";
            this.panel_timing.Size = new System.Drawing.Size(359, 138);
            this.panel_timing.TabIndex = 75;
            // 
            // circleTiming
            // 
            this.circleTiming.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.circleTiming.BackColor = System.Drawing.Color.White;
            this.circleTiming.Location = new System.Drawing.Point(134, 27);
            this.circleTiming.Margin = new System.Windows.Forms.Padding(2);
            this.circleTiming.Name = "circleTiming";
            this.circleTiming.Size = new System.Drawing.Size(100, 100);
            this.circleTiming.TabIndex = 0;
            // 
            // panel_DetectionFail
            // 
            this.panel_DetectionFail.Controls.Add(this.btn_DetectFailExitDetect);
            this.panel_DetectionFail.Controls.Add(this.btn_DeteFailStartDetect);
            this.panel_DetectionFail.Controls.Add(this.lbl_na4);
            this.panel_DetectionFail.Controls.Add(this.lbl_na3);
            this.panel_DetectionFail.Controls.Add(this.lbl_na2);
            this.panel_DetectionFail.Controls.Add(this.label2);
            this.panel_DetectionFail.Controls.Add(this.lbl_na0);
            this.panel_DetectionFail.Controls.Add(this.lbl_na1);
            this.panel_DetectionFail.Location = new System.Drawing.Point(16, 172);
            this.panel_DetectionFail.Name = "panel_DetectionFail";
            this.panel_DetectionFail.Size = new System.Drawing.Size(351, 213);
            this.panel_DetectionFail.TabIndex = 76;
            // 
            // btn_DetectFailExitDetect
            // 
            this.btn_DetectFailExitDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DetectFailExitDetect.BackColor = System.Drawing.Color.Transparent;
            this.btn_DetectFailExitDetect.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_DetectFailExitDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_DetectFailExitDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_DetectFailExitDetect.DownBack = null;
            this.btn_DetectFailExitDetect.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_DetectFailExitDetect.FadeGlow = false;
            this.btn_DetectFailExitDetect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_DetectFailExitDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_DetectFailExitDetect.InnerBorderColor = System.Drawing.Color.White;
            this.btn_DetectFailExitDetect.IsDrawGlass = false;
            this.btn_DetectFailExitDetect.Location = new System.Drawing.Point(209, 156);
            this.btn_DetectFailExitDetect.MouseBack = null;
            this.btn_DetectFailExitDetect.MouseBaseColor = System.Drawing.Color.White;
            this.btn_DetectFailExitDetect.Name = "btn_DetectFailExitDetect";
            this.btn_DetectFailExitDetect.NormlBack = null;
            this.btn_DetectFailExitDetect.Radius = 30;
            this.btn_DetectFailExitDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_DetectFailExitDetect.Size = new System.Drawing.Size(115, 32);
            this.btn_DetectFailExitDetect.TabIndex = 41;
            this.btn_DetectFailExitDetect.Text = "退出检测";
            this.btn_DetectFailExitDetect.UseVisualStyleBackColor = false;
            this.btn_DetectFailExitDetect.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_DeteFailStartDetect
            // 
            this.btn_DeteFailStartDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DeteFailStartDetect.BackColor = System.Drawing.Color.Transparent;
            this.btn_DeteFailStartDetect.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_DeteFailStartDetect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_DeteFailStartDetect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_DeteFailStartDetect.DownBack = null;
            this.btn_DeteFailStartDetect.FadeGlow = false;
            this.btn_DeteFailStartDetect.ForeColor = System.Drawing.Color.White;
            this.btn_DeteFailStartDetect.GlowColor = System.Drawing.Color.Transparent;
            this.btn_DeteFailStartDetect.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_DeteFailStartDetect.IsDrawGlass = false;
            this.btn_DeteFailStartDetect.Location = new System.Drawing.Point(27, 156);
            this.btn_DeteFailStartDetect.MouseBack = null;
            this.btn_DeteFailStartDetect.Name = "btn_DeteFailStartDetect";
            this.btn_DeteFailStartDetect.NormlBack = null;
            this.btn_DeteFailStartDetect.Radius = 30;
            this.btn_DeteFailStartDetect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_DeteFailStartDetect.Size = new System.Drawing.Size(115, 32);
            this.btn_DeteFailStartDetect.TabIndex = 41;
            this.btn_DeteFailStartDetect.Text = "重新检测";
            this.btn_DeteFailStartDetect.UseVisualStyleBackColor = false;
            this.btn_DeteFailStartDetect.Click += new System.EventHandler(this.btn_StartDetect_Click);
            // 
            // lbl_na4
            // 
            this.lbl_na4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na4.Location = new System.Drawing.Point(27, 134);
            this.lbl_na4.Name = "lbl_na4";
            this.lbl_na4.Size = new System.Drawing.Size(297, 44);
            this.lbl_na4.TabIndex = 77;
            this.lbl_na4.Text = "4. 查看身边家人朋友网络状况";
            // 
            // lbl_na3
            // 
            this.lbl_na3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na3.Location = new System.Drawing.Point(27, 115);
            this.lbl_na3.Name = "lbl_na3";
            this.lbl_na3.Size = new System.Drawing.Size(297, 38);
            this.lbl_na3.TabIndex = 76;
            this.lbl_na3.Text = "3. 重启路由器";
            // 
            // lbl_na2
            // 
            this.lbl_na2.AutoSize = true;
            this.lbl_na2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na2.Location = new System.Drawing.Point(27, 96);
            this.lbl_na2.Name = "lbl_na2";
            this.lbl_na2.Size = new System.Drawing.Size(297, 19);
            this.lbl_na2.TabIndex = 75;
            this.lbl_na2.Text = "2. 确认自己或家人没有下载、看视频等占网速行为";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.label2.Location = new System.Drawing.Point(135, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 27);
            this.label2.TabIndex = 86;
            this.label2.Text = "检测失败";
            // 
            // lbl_na0
            // 
            this.lbl_na0.AutoSize = true;
            this.lbl_na0.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na0.Location = new System.Drawing.Point(27, 55);
            this.lbl_na0.Name = "lbl_na0";
            this.lbl_na0.Size = new System.Drawing.Size(129, 23);
            this.lbl_na0.TabIndex = 74;
            this.lbl_na0.Text = "尝试解决办法：";
            // 
            // lbl_na1
            // 
            this.lbl_na1.AutoSize = true;
            this.lbl_na1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na1.Location = new System.Drawing.Point(27, 77);
            this.lbl_na1.Name = "lbl_na1";
            this.lbl_na1.Size = new System.Drawing.Size(154, 19);
            this.lbl_na1.TabIndex = 74;
            this.lbl_na1.Text = "1. 选择离路由器近的区域";
            // 
            // panel_DetectSuccee
            // 
            this.panel_DetectSuccee.Controls.Add(this.btn_NetworkstartDetect);
            this.panel_DetectSuccee.Controls.Add(this.panel_photo);
            this.panel_DetectSuccee.Controls.Add(this.lbl_NwPing);
            this.panel_DetectSuccee.Controls.Add(this.lbl_NwReport);
            this.panel_DetectSuccee.Controls.Add(this.lbl_netPing);
            this.panel_DetectSuccee.Controls.Add(this.btn_NetworkExitDetect);
            this.panel_DetectSuccee.Controls.Add(this.lbl_DetectSuccee);
            this.panel_DetectSuccee.Controls.Add(this.lbl_netReport);
            this.panel_DetectSuccee.Location = new System.Drawing.Point(16, 391);
            this.panel_DetectSuccee.Name = "panel_DetectSuccee";
            this.panel_DetectSuccee.Size = new System.Drawing.Size(351, 138);
            this.panel_DetectSuccee.TabIndex = 79;
            // 
            // panel_photo
            // 
            this.panel_photo.BackColor = System.Drawing.Color.Transparent;
            this.panel_photo.BackgroundImage = global::YxFudao_PC.Properties.Resources.已提交;
            this.panel_photo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_photo.Location = new System.Drawing.Point(208, 40);
            this.panel_photo.Name = "panel_photo";
            this.panel_photo.Size = new System.Drawing.Size(40, 40);
            this.panel_photo.TabIndex = 88;
            // 
            // lbl_NwPing
            // 
            this.lbl_NwPing.AutoSize = true;
            this.lbl_NwPing.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_NwPing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_NwPing.Location = new System.Drawing.Point(110, 93);
            this.lbl_NwPing.Name = "lbl_NwPing";
            this.lbl_NwPing.Size = new System.Drawing.Size(60, 23);
            this.lbl_NwPing.TabIndex = 87;
            this.lbl_NwPing.Text = "label2";
            // 
            // lbl_NwReport
            // 
            this.lbl_NwReport.AutoSize = true;
            this.lbl_NwReport.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_NwReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_NwReport.Location = new System.Drawing.Point(110, 60);
            this.lbl_NwReport.Name = "lbl_NwReport";
            this.lbl_NwReport.Size = new System.Drawing.Size(60, 23);
            this.lbl_NwReport.TabIndex = 87;
            this.lbl_NwReport.Text = "label1";
            // 
            // lbl_netPing
            // 
            this.lbl_netPing.AutoSize = true;
            this.lbl_netPing.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_netPing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_netPing.Location = new System.Drawing.Point(28, 92);
            this.lbl_netPing.Name = "lbl_netPing";
            this.lbl_netPing.Size = new System.Drawing.Size(95, 23);
            this.lbl_netPing.TabIndex = 86;
            this.lbl_netPing.Text = "网络延迟：";
            // 
            // lbl_DetectSuccee
            // 
            this.lbl_DetectSuccee.AutoSize = true;
            this.lbl_DetectSuccee.Font = new System.Drawing.Font("Microsoft YaHei UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_DetectSuccee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_DetectSuccee.Location = new System.Drawing.Point(272, 53);
            this.lbl_DetectSuccee.Name = "lbl_DetectSuccee";
            this.lbl_DetectSuccee.Size = new System.Drawing.Size(145, 25);
            this.lbl_DetectSuccee.TabIndex = 86;
            this.lbl_DetectSuccee.Text = "麦克风检测成功";
            this.lbl_DetectSuccee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_netReport
            // 
            this.lbl_netReport.AutoSize = true;
            this.lbl_netReport.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_netReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_netReport.Location = new System.Drawing.Point(28, 60);
            this.lbl_netReport.Name = "lbl_netReport";
            this.lbl_netReport.Size = new System.Drawing.Size(95, 23);
            this.lbl_netReport.TabIndex = 86;
            this.lbl_netReport.Text = "网络质量：";
            // 
            // panel_MicAndLoudsp
            // 
            this.panel_MicAndLoudsp.Controls.Add(this.btn_YesListen);
            this.panel_MicAndLoudsp.Controls.Add(this.soundProgressBar);
            this.panel_MicAndLoudsp.Controls.Add(this.btn_NoListen);
            this.panel_MicAndLoudsp.Controls.Add(this.lbl_MicLoudSpe);
            this.panel_MicAndLoudsp.Location = new System.Drawing.Point(16, 535);
            this.panel_MicAndLoudsp.Name = "panel_MicAndLoudsp";
            this.panel_MicAndLoudsp.Size = new System.Drawing.Size(351, 183);
            this.panel_MicAndLoudsp.TabIndex = 80;
            // 
            // btn_YesListen
            // 
            this.btn_YesListen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_YesListen.BackColor = System.Drawing.Color.Transparent;
            this.btn_YesListen.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesListen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesListen.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_YesListen.DownBack = null;
            this.btn_YesListen.FadeGlow = false;
            this.btn_YesListen.ForeColor = System.Drawing.Color.White;
            this.btn_YesListen.GlowColor = System.Drawing.Color.Transparent;
            this.btn_YesListen.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesListen.IsDrawGlass = false;
            this.btn_YesListen.Location = new System.Drawing.Point(27, 126);
            this.btn_YesListen.MouseBack = null;
            this.btn_YesListen.Name = "btn_YesListen";
            this.btn_YesListen.NormlBack = null;
            this.btn_YesListen.Radius = 30;
            this.btn_YesListen.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_YesListen.Size = new System.Drawing.Size(115, 32);
            this.btn_YesListen.TabIndex = 41;
            this.btn_YesListen.Text = "能听见";
            this.btn_YesListen.UseVisualStyleBackColor = false;
            this.btn_YesListen.Click += new System.EventHandler(this.btn_YesListen_Click);
            // 
            // soundProgressBar
            // 
            this.soundProgressBar.BackColor = System.Drawing.Color.White;
            this.soundProgressBar.Location = new System.Drawing.Point(113, 53);
            this.soundProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.soundProgressBar.Name = "soundProgressBar";
            this.soundProgressBar.Size = new System.Drawing.Size(181, 48);
            this.soundProgressBar.TabIndex = 42;
            // 
            // btn_NoListen
            // 
            this.btn_NoListen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_NoListen.BackColor = System.Drawing.Color.Transparent;
            this.btn_NoListen.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_NoListen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_NoListen.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_NoListen.DownBack = null;
            this.btn_NoListen.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_NoListen.FadeGlow = false;
            this.btn_NoListen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_NoListen.GlowColor = System.Drawing.Color.Transparent;
            this.btn_NoListen.InnerBorderColor = System.Drawing.Color.White;
            this.btn_NoListen.IsDrawGlass = false;
            this.btn_NoListen.Location = new System.Drawing.Point(209, 126);
            this.btn_NoListen.MouseBack = null;
            this.btn_NoListen.MouseBaseColor = System.Drawing.Color.White;
            this.btn_NoListen.Name = "btn_NoListen";
            this.btn_NoListen.NormlBack = null;
            this.btn_NoListen.Radius = 30;
            this.btn_NoListen.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_NoListen.Size = new System.Drawing.Size(115, 32);
            this.btn_NoListen.TabIndex = 41;
            this.btn_NoListen.Text = "听不见";
            this.btn_NoListen.UseVisualStyleBackColor = false;
            this.btn_NoListen.Click += new System.EventHandler(this.btn_NoListen_Click);
            // 
            // lbl_MicLoudSpe
            // 
            this.lbl_MicLoudSpe.AutoSize = true;
            this.lbl_MicLoudSpe.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_MicLoudSpe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_MicLoudSpe.Location = new System.Drawing.Point(125, 130);
            this.lbl_MicLoudSpe.Name = "lbl_MicLoudSpe";
            this.lbl_MicLoudSpe.Size = new System.Drawing.Size(129, 20);
            this.lbl_MicLoudSpe.TabIndex = 75;
            this.lbl_MicLoudSpe.Text = "请对准麦克风说话";
            // 
            // panel_Video
            // 
            this.panel_Video.Controls.Add(this.lbl_Video);
            this.panel_Video.Controls.Add(this.pl_Video);
            this.panel_Video.Controls.Add(this.btn_NoSee);
            this.panel_Video.Controls.Add(this.btn_YesSee);
            this.panel_Video.Location = new System.Drawing.Point(16, 740);
            this.panel_Video.Name = "panel_Video";
            this.panel_Video.Size = new System.Drawing.Size(351, 183);
            this.panel_Video.TabIndex = 80;
            // 
            // lbl_Video
            // 
            this.lbl_Video.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Video.AutoSize = true;
            this.lbl_Video.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Video.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Video.Location = new System.Drawing.Point(75, 105);
            this.lbl_Video.Name = "lbl_Video";
            this.lbl_Video.Size = new System.Drawing.Size(204, 19);
            this.lbl_Video.TabIndex = 75;
            this.lbl_Video.Text = "能否看见摄像头所对准的画面";
            // 
            // pl_Video
            // 
            this.pl_Video.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Video.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.pl_Video.Location = new System.Drawing.Point(0, 0);
            this.pl_Video.Name = "pl_Video";
            this.pl_Video.Size = new System.Drawing.Size(351, 100);
            this.pl_Video.TabIndex = 76;
            // 
            // btn_NoSee
            // 
            this.btn_NoSee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_NoSee.BackColor = System.Drawing.Color.Transparent;
            this.btn_NoSee.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_NoSee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_NoSee.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_NoSee.DownBack = null;
            this.btn_NoSee.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_NoSee.FadeGlow = false;
            this.btn_NoSee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_NoSee.GlowColor = System.Drawing.Color.Transparent;
            this.btn_NoSee.InnerBorderColor = System.Drawing.Color.White;
            this.btn_NoSee.IsDrawGlass = false;
            this.btn_NoSee.Location = new System.Drawing.Point(209, 135);
            this.btn_NoSee.MouseBack = null;
            this.btn_NoSee.MouseBaseColor = System.Drawing.Color.White;
            this.btn_NoSee.Name = "btn_NoSee";
            this.btn_NoSee.NormlBack = null;
            this.btn_NoSee.Radius = 30;
            this.btn_NoSee.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_NoSee.Size = new System.Drawing.Size(115, 32);
            this.btn_NoSee.TabIndex = 41;
            this.btn_NoSee.Text = "看不见";
            this.btn_NoSee.UseVisualStyleBackColor = false;
            this.btn_NoSee.Click += new System.EventHandler(this.btn_NoListen_Click);
            // 
            // btn_YesSee
            // 
            this.btn_YesSee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_YesSee.BackColor = System.Drawing.Color.Transparent;
            this.btn_YesSee.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesSee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesSee.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_YesSee.DownBack = null;
            this.btn_YesSee.FadeGlow = false;
            this.btn_YesSee.ForeColor = System.Drawing.Color.White;
            this.btn_YesSee.GlowColor = System.Drawing.Color.Transparent;
            this.btn_YesSee.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesSee.IsDrawGlass = false;
            this.btn_YesSee.Location = new System.Drawing.Point(27, 135);
            this.btn_YesSee.MouseBack = null;
            this.btn_YesSee.Name = "btn_YesSee";
            this.btn_YesSee.NormlBack = null;
            this.btn_YesSee.Radius = 30;
            this.btn_YesSee.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_YesSee.Size = new System.Drawing.Size(115, 32);
            this.btn_YesSee.TabIndex = 41;
            this.btn_YesSee.Text = "能看见";
            this.btn_YesSee.UseVisualStyleBackColor = false;
            this.btn_YesSee.Click += new System.EventHandler(this.btn_YesListen_Click);
            // 
            // DeviceDetectionFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(367, 921);
            this.ControlBox = false;
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_Video);
            this.Controls.Add(this.panel_MicAndLoudsp);
            this.Controls.Add(this.panel_DetectSuccee);
            this.Controls.Add(this.panel_timing);
            this.Controls.Add(this.panel_DetectionFail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDetectionFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.panel_top.ResumeLayout(false);
            this.panel_timing.ResumeLayout(false);
            this.panel_DetectionFail.ResumeLayout(false);
            this.panel_DetectionFail.PerformLayout();
            this.panel_DetectSuccee.ResumeLayout(false);
            this.panel_DetectSuccee.PerformLayout();
            this.panel_MicAndLoudsp.ResumeLayout(false);
            this.panel_MicAndLoudsp.PerformLayout();
            this.panel_Video.ResumeLayout(false);
            this.panel_Video.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label lbl_title;
        private CCWin.SkinControl.SkinButton btn_NetworkstartDetect;
        private CCWin.SkinControl.SkinButton btn_NetworkExitDetect;
        private System.Windows.Forms.Panel panel_timing;
        private YxFudao_PC.Component.CircleTiming circleTiming;
        private System.Windows.Forms.Panel panel_DetectionFail;
        private System.Windows.Forms.Label lbl_na4;
        private System.Windows.Forms.Label lbl_na3;
        private System.Windows.Forms.Label lbl_na2;
        private System.Windows.Forms.Label lbl_na1;
        private System.Windows.Forms.Panel panel_DetectSuccee;
        private System.Windows.Forms.Label lbl_NwPing;
        private System.Windows.Forms.Label lbl_NwReport;
        private System.Windows.Forms.Label lbl_netPing;
        private System.Windows.Forms.Label lbl_netReport;
        private System.Windows.Forms.Label label2;
        private CCWin.SkinControl.SkinButton btn_DetectFailExitDetect;
        private CCWin.SkinControl.SkinButton btn_DeteFailStartDetect;
        private System.Windows.Forms.Panel panel_MicAndLoudsp;
        private YxFudao_PC.Component.SoundProgressBar soundProgressBar;
        private CCWin.SkinControl.SkinButton btn_NoListen;
        private System.Windows.Forms.Label lbl_MicLoudSpe;
        private CCWin.SkinControl.SkinButton btn_YesListen;
        private System.Windows.Forms.Panel panel_Video;
        private CCWin.SkinControl.SkinButton btn_NoSee;
        private System.Windows.Forms.Label lbl_Video;
        private CCWin.SkinControl.SkinButton btn_YesSee;
        private System.Windows.Forms.Panel pl_Video;
        private System.Windows.Forms.Label lbl_na0;
        private System.Windows.Forms.Panel panel_photo;
        private System.Windows.Forms.Label lbl_DetectSuccee;


    }
}
