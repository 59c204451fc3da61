namespace YxFudao_PC.View
{
    partial class PlayBackVideoFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayBackVideoFrm));
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.lb_PlayTime = new System.Windows.Forms.Label();
            this.timer_Play = new System.Windows.Forms.Timer(this.components);
            this.panel_VideoButton = new System.Windows.Forms.Panel();
            this.lbl_videoDuration = new System.Windows.Forms.Label();
            this.btn_volume = new System.Windows.Forms.Button();
            this.panel_videoRate = new System.Windows.Forms.Panel();
            this.slider_volume = new YxFudao_PC.Component.ColorSlider();
            this.colorSlider_video = new YxFudao_PC.Component.ColorSlider();
            this.bt_Min = new System.Windows.Forms.Button();
            this.bt_PlayPause = new System.Windows.Forms.Button();
            this.panel_form = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.panel_VideoButton.SuspendLayout();
            this.panel_form.SuspendLayout();
            this.SuspendLayout();
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer.OcxState")));
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(856, 520);
            this.axWindowsMediaPlayer.TabIndex = 0;
            this.axWindowsMediaPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer_PlayStateChange);
            this.axWindowsMediaPlayer.MouseMoveEvent += new AxWMPLib._WMPOCXEvents_MouseMoveEventHandler(this.axWindowsMediaPlayer_MouseMoveEvent);
            // 
            // lb_PlayTime
            // 
            this.lb_PlayTime.BackColor = System.Drawing.Color.Transparent;
            this.lb_PlayTime.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_PlayTime.ForeColor = System.Drawing.Color.White;
            this.lb_PlayTime.Location = new System.Drawing.Point(47, 22);
            this.lb_PlayTime.Name = "lb_PlayTime";
            this.lb_PlayTime.Size = new System.Drawing.Size(45, 18);
            this.lb_PlayTime.TabIndex = 6;
            this.lb_PlayTime.Text = "00:00";
            // 
            // timer_Play
            // 
            this.timer_Play.Tick += new System.EventHandler(this.timer_Player_Tick);
            // 
            // panel_VideoButton
            // 
            this.panel_VideoButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_VideoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.panel_VideoButton.Controls.Add(this.lbl_videoDuration);
            this.panel_VideoButton.Controls.Add(this.btn_volume);
            this.panel_VideoButton.Controls.Add(this.panel_videoRate);
            this.panel_VideoButton.Controls.Add(this.slider_volume);
            this.panel_VideoButton.Controls.Add(this.colorSlider_video);
            this.panel_VideoButton.Controls.Add(this.bt_Min);
            this.panel_VideoButton.Controls.Add(this.lb_PlayTime);
            this.panel_VideoButton.Controls.Add(this.bt_PlayPause);
            this.panel_VideoButton.Location = new System.Drawing.Point(0, 472);
            this.panel_VideoButton.Name = "panel_VideoButton";
            this.panel_VideoButton.Size = new System.Drawing.Size(856, 48);
            this.panel_VideoButton.TabIndex = 8;
            // 
            // lbl_videoDuration
            // 
            this.lbl_videoDuration.BackColor = System.Drawing.Color.Transparent;
            this.lbl_videoDuration.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_videoDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.lbl_videoDuration.Location = new System.Drawing.Point(88, 22);
            this.lbl_videoDuration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_videoDuration.Name = "lbl_videoDuration";
            this.lbl_videoDuration.Size = new System.Drawing.Size(60, 18);
            this.lbl_videoDuration.TabIndex = 17;
            this.lbl_videoDuration.Text = "/ 00:00";
            // 
            // btn_volume
            // 
            this.btn_volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_volume.BackColor = System.Drawing.Color.Transparent;
            this.btn_volume.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoVolume;
            this.btn_volume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_volume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_volume.FlatAppearance.BorderSize = 0;
            this.btn_volume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_volume.Location = new System.Drawing.Point(619, 18);
            this.btn_volume.Name = "btn_volume";
            this.btn_volume.Size = new System.Drawing.Size(18, 18);
            this.btn_volume.TabIndex = 16;
            this.btn_volume.Text = " ";
            this.btn_volume.UseVisualStyleBackColor = false;
            this.btn_volume.Click += new System.EventHandler(this.btn_volume_Click);
            // 
            // panel_videoRate
            // 
            this.panel_videoRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_videoRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.panel_videoRate.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoRate_1;
            this.panel_videoRate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_videoRate.Location = new System.Drawing.Point(759, 19);
            this.panel_videoRate.Name = "panel_videoRate";
            this.panel_videoRate.Size = new System.Drawing.Size(44, 18);
            this.panel_videoRate.TabIndex = 15;
            this.panel_videoRate.Click += new System.EventHandler(this.panel_videoRate_Click);
            // 
            // slider_volume
            // 
            this.slider_volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.slider_volume.BackColor = System.Drawing.Color.Transparent;
            this.slider_volume.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.slider_volume.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.slider_volume.BarPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.slider_volume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_volume.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.slider_volume.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.slider_volume.IsNeedDrawThumbCircle = false;
            this.slider_volume.LargeChange = ((uint)(5u));
            this.slider_volume.Location = new System.Drawing.Point(643, 21);
            this.slider_volume.Name = "slider_volume";
            this.slider_volume.Size = new System.Drawing.Size(100, 12);
            this.slider_volume.SmallChange = ((uint)(1u));
            this.slider_volume.TabIndex = 10;
            this.slider_volume.ThumbInnerColor = System.Drawing.Color.White;
            this.slider_volume.ThumbPenColor = System.Drawing.Color.White;
            this.slider_volume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_volume.ValueChanged += new System.EventHandler(this.slider_volume_ValueChanged);
            // 
            // colorSlider_video
            // 
            this.colorSlider_video.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.colorSlider_video.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_video.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.colorSlider_video.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.colorSlider_video.BarPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.colorSlider_video.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_video.ElapsedInnerColor = System.Drawing.Color.OrangeRed;
            this.colorSlider_video.ElapsedOuterColor = System.Drawing.Color.DarkOrange;
            this.colorSlider_video.IsNeedDrawThumbCircle = false;
            this.colorSlider_video.LargeChange = ((uint)(5u));
            this.colorSlider_video.Location = new System.Drawing.Point(0, 0);
            this.colorSlider_video.Name = "colorSlider_video";
            this.colorSlider_video.Size = new System.Drawing.Size(856, 12);
            this.colorSlider_video.SmallChange = ((uint)(1u));
            this.colorSlider_video.TabIndex = 9;
            this.colorSlider_video.Text = "colorSlider1";
            this.colorSlider_video.ThumbInnerColor = System.Drawing.Color.White;
            this.colorSlider_video.ThumbPenColor = System.Drawing.Color.White;
            this.colorSlider_video.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_video.MouseDown += new System.Windows.Forms.MouseEventHandler(this.colorSlider1_MouseDown);
            this.colorSlider_video.MouseUp += new System.Windows.Forms.MouseEventHandler(this.colorSlider1_MouseUp);
            // 
            // bt_Min
            // 
            this.bt_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Min.BackColor = System.Drawing.Color.Transparent;
            this.bt_Min.BackgroundImage = global::YxFudao_PC.Properties.Resources.vdieoNormal;
            this.bt_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Min.FlatAppearance.BorderSize = 0;
            this.bt_Min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_Min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Min.Location = new System.Drawing.Point(812, 19);
            this.bt_Min.Name = "bt_Min";
            this.bt_Min.Size = new System.Drawing.Size(18, 18);
            this.bt_Min.TabIndex = 8;
            this.bt_Min.Text = " ";
            this.bt_Min.UseVisualStyleBackColor = false;
            this.bt_Min.Click += new System.EventHandler(this.bt_Min_Click);
            // 
            // bt_PlayPause
            // 
            this.bt_PlayPause.BackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoPlayStatus;
            this.bt_PlayPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_PlayPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_PlayPause.FlatAppearance.BorderSize = 0;
            this.bt_PlayPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PlayPause.Location = new System.Drawing.Point(21, 19);
            this.bt_PlayPause.Name = "bt_PlayPause";
            this.bt_PlayPause.Size = new System.Drawing.Size(18, 18);
            this.bt_PlayPause.TabIndex = 2;
            this.bt_PlayPause.Text = " ";
            this.bt_PlayPause.UseVisualStyleBackColor = false;
            this.bt_PlayPause.Click += new System.EventHandler(this.bt_PlayPause_Click);
            // 
            // panel_form
            // 
            this.panel_form.Controls.Add(this.panel_VideoButton);
            this.panel_form.Controls.Add(this.axWindowsMediaPlayer);
            this.panel_form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_form.Location = new System.Drawing.Point(0, 0);
            this.panel_form.Name = "panel_form";
            this.panel_form.Size = new System.Drawing.Size(856, 520);
            this.panel_form.TabIndex = 9;
            // 
            // PlayBackVideoFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(856, 520);
            this.Controls.Add(this.panel_form);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PlayBackVideoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlayBackVideoFrm";
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.panel_VideoButton.ResumeLayout(false);
            this.panel_form.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private System.Windows.Forms.Label lb_PlayTime;
        private System.Windows.Forms.Timer timer_Play;
        private System.Windows.Forms.Panel panel_VideoButton;
        
        private System.Windows.Forms.Button bt_Min;
        private System.Windows.Forms.Panel panel_form;
        private YxFudao_PC.Component.ColorSlider colorSlider_video;
        private YxFudao_PC.Component.ColorSlider slider_volume;
        private System.Windows.Forms.Button bt_PlayPause;
        private System.Windows.Forms.Panel panel_videoRate;
        private System.Windows.Forms.Button btn_volume;
        private System.Windows.Forms.Label lbl_videoDuration;
    }
}
