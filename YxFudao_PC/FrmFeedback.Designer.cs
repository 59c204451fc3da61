namespace YxFudao_PC
{
    partial class FrmFeedback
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFeedback));
            this.bt_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.pb_upload = new CCWin.SkinControl.SkinProgressBar();
            this.lb_uploading = new System.Windows.Forms.Label();
            this.bt_closeApp = new System.Windows.Forms.Button();
            this.p_uploadOK = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_uploadOK = new System.Windows.Forms.Label();
            this.uploadWorker = new System.ComponentModel.BackgroundWorker();
            this.p_uploadOK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_ok.ForeColor = System.Drawing.Color.White;
            this.bt_ok.Location = new System.Drawing.Point(110, 163);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(120, 30);
            this.bt_ok.TabIndex = 27;
            this.bt_ok.Text = "确认";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "上报问题日志";
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.p_topBar.Enabled = false;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(330, 30);
            this.p_topBar.TabIndex = 22;
            // 
            // pb_upload
            // 
            this.pb_upload.Back = null;
            this.pb_upload.BackColor = System.Drawing.Color.Transparent;
            this.pb_upload.BarBack = null;
            this.pb_upload.BarBackStyle = CCWin.SkinControl.BackStyle.Stretch;
            this.pb_upload.BarGlass = false;
            this.pb_upload.BarRadius = 1;
            this.pb_upload.BarRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.pb_upload.Border = System.Drawing.Color.Empty;
            this.pb_upload.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pb_upload.ForeColor = System.Drawing.Color.Black;
            this.pb_upload.FormatString = "";
            this.pb_upload.InnerBorder = System.Drawing.Color.White;
            this.pb_upload.Location = new System.Drawing.Point(56, 97);
            this.pb_upload.Name = "pb_upload";
            this.pb_upload.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pb_upload.Size = new System.Drawing.Size(250, 14);
            this.pb_upload.TabIndex = 30;
            this.pb_upload.TextFormat = CCWin.SkinControl.SkinProgressBar.TxtFormat.Proportion;
            this.pb_upload.TrackFore = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            // 
            // lb_uploading
            // 
            this.lb_uploading.AutoSize = true;
            this.lb_uploading.Location = new System.Drawing.Point(124, 73);
            this.lb_uploading.Name = "lb_uploading";
            this.lb_uploading.Size = new System.Drawing.Size(107, 12);
            this.lb_uploading.TabIndex = 31;
            this.lb_uploading.Text = "问题日志上报中...";
            // 
            // bt_closeApp
            // 
            this.bt_closeApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_closeApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_closeApp.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_closeApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_closeApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_closeApp.FlatAppearance.BorderSize = 0;
            this.bt_closeApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_closeApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_closeApp.Location = new System.Drawing.Point(329, 0);
            this.bt_closeApp.Name = "bt_closeApp";
            this.bt_closeApp.Size = new System.Drawing.Size(30, 30);
            this.bt_closeApp.TabIndex = 28;
            this.bt_closeApp.TabStop = false;
            this.bt_closeApp.UseVisualStyleBackColor = false;
            this.bt_closeApp.Click += new System.EventHandler(this.bt_closeApp_Click);
            // 
            // p_uploadOK
            // 
            this.p_uploadOK.Controls.Add(this.pictureBox1);
            this.p_uploadOK.Controls.Add(this.lb_uploadOK);
            this.p_uploadOK.Location = new System.Drawing.Point(118, 69);
            this.p_uploadOK.Name = "p_uploadOK";
            this.p_uploadOK.Size = new System.Drawing.Size(112, 22);
            this.p_uploadOK.TabIndex = 34;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::YxFudao_PC.Properties.Resources.UpdateComplete;
            this.pictureBox1.Location = new System.Drawing.Point(4, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 20);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // lb_uploadOK
            // 
            this.lb_uploadOK.AutoSize = true;
            this.lb_uploadOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_uploadOK.Location = new System.Drawing.Point(31, 2);
            this.lb_uploadOK.Name = "lb_uploadOK";
            this.lb_uploadOK.Size = new System.Drawing.Size(56, 17);
            this.lb_uploadOK.TabIndex = 34;
            this.lb_uploadOK.Text = "上传完成";
            // 
            // uploadWorker
            // 
            this.uploadWorker.WorkerReportsProgress = true;
            this.uploadWorker.WorkerSupportsCancellation = true;
            // 
            // FrmFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.p_uploadOK);
            this.Controls.Add(this.lb_uploading);
            this.Controls.Add(this.pb_upload);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_closeApp);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFeedback";
            this.Text = "FrmFeedback";
            this.Load += new System.EventHandler(this.FrmFeedback_Load);
            this.p_uploadOK.ResumeLayout(false);
            this.p_uploadOK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_closeApp;
        private System.Windows.Forms.Panel p_topBar;
        private CCWin.SkinControl.SkinProgressBar pb_upload;
        private System.Windows.Forms.Label lb_uploading;
        private System.Windows.Forms.Panel p_uploadOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lb_uploadOK;
        private System.ComponentModel.BackgroundWorker uploadWorker;
    }
}
