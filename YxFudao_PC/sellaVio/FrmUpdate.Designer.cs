namespace sellaVio
{
    partial class FrmUpdate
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Designer 支持所需的方法 - 不要修改
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pB_logo = new System.Windows.Forms.PictureBox();
            this.lb_curVersion = new System.Windows.Forms.Label();
            this.lb_curVerNumber = new System.Windows.Forms.Label();
            this.lb_verHint = new System.Windows.Forms.Label();
            this.bt_update = new System.Windows.Forms.Button();
            this.bt_closeApp = new System.Windows.Forms.Button();
            this.pB_updating = new CCWin.SkinControl.SkinProgressBar();
            this.bt_restart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.p_updating = new System.Windows.Forms.Panel();
            this.p_uploadOK = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_updateOK = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).BeginInit();
            this.p_updating.SuspendLayout();
            this.p_uploadOK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.p_topBar.Enabled = false;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(330, 30);
            this.p_topBar.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "系统升级";
            // 
            // pB_logo
            // 
            this.pB_logo.BackgroundImage = global::sellaVio.Properties.Resources.pelrozoLogo;
            this.pB_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pB_logo.Image = global::sellaVio.Properties.Resources.好分数辅导logo小;
            this.pB_logo.Location = new System.Drawing.Point(137, 59);
            this.pB_logo.Name = "pB_logo";
            this.pB_logo.Size = new System.Drawing.Size(75, 70);
            this.pB_logo.TabIndex = 13;
            this.pB_logo.TabStop = false;
            // 
            // lb_curVersion
            // 
            this.lb_curVersion.AutoSize = true;
            this.lb_curVersion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_curVersion.Location = new System.Drawing.Point(132, 144);
            this.lb_curVersion.Name = "lb_curVersion";
            this.lb_curVersion.Size = new System.Drawing.Size(59, 17);
            this.lb_curVersion.TabIndex = 14;
            this.lb_curVersion.Text = "当前版本:";
            // 
            // lb_curVerNumber
            // 
            this.lb_curVerNumber.AutoSize = true;
            this.lb_curVerNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_curVerNumber.Location = new System.Drawing.Point(195, 144);
            this.lb_curVerNumber.Name = "lb_curVerNumber";
            this.lb_curVerNumber.Size = new System.Drawing.Size(33, 17);
            this.lb_curVerNumber.TabIndex = 14;
            this.lb_curVerNumber.Text = "V1.0";
            // 
            // lb_verHint
            // 
            this.lb_verHint.BackColor = System.Drawing.Color.Transparent;
            this.lb_verHint.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_verHint.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lb_verHint.Location = new System.Drawing.Point(77, 170);
            this.lb_verHint.Name = "lb_verHint";
            this.lb_verHint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lb_verHint.Size = new System.Drawing.Size(206, 16);
            this.lb_verHint.TabIndex = 14;
            this.lb_verHint.Text = "当前已是最新版本";
            this.lb_verHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_update
            // 
            this.bt_update.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_update.FlatAppearance.BorderSize = 0;
            this.bt_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_update.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_update.ForeColor = System.Drawing.Color.White;
            this.bt_update.Location = new System.Drawing.Point(120, 199);
            this.bt_update.Name = "bt_update";
            this.bt_update.Size = new System.Drawing.Size(120, 30);
            this.bt_update.TabIndex = 15;
            this.bt_update.Text = "升级到最新版本";
            this.bt_update.UseVisualStyleBackColor = false;
            this.bt_update.Click += new System.EventHandler(this.bt_update_Click);
            // 
            // bt_closeApp
            // 
            this.bt_closeApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_closeApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_closeApp.BackgroundImage = global::sellaVio.Properties.Resources.close;
            this.bt_closeApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_closeApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_closeApp.FlatAppearance.BorderSize = 0;
            this.bt_closeApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_closeApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_closeApp.Location = new System.Drawing.Point(330, 0);
            this.bt_closeApp.Name = "bt_closeApp";
            this.bt_closeApp.Size = new System.Drawing.Size(30, 30);
            this.bt_closeApp.TabIndex = 16;
            this.bt_closeApp.TabStop = false;
            this.bt_closeApp.UseVisualStyleBackColor = false;
            this.bt_closeApp.Click += new System.EventHandler(this.bt_closeApp_Click);
            // 
            // pB_updating
            // 
            this.pB_updating.Back = null;
            this.pB_updating.BackColor = System.Drawing.Color.Transparent;
            this.pB_updating.BarBack = null;
            this.pB_updating.BarGlass = false;
            this.pB_updating.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pB_updating.ForeColor = System.Drawing.Color.Red;
            this.pB_updating.FormatString = "";
            this.pB_updating.Location = new System.Drawing.Point(50, 70);
            this.pB_updating.Name = "pB_updating";
            this.pB_updating.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Size = new System.Drawing.Size(250, 4);
            this.pB_updating.TabIndex = 19;
            this.pB_updating.TrackFore = System.Drawing.Color.DodgerBlue;
            // 
            // bt_restart
            // 
            this.bt_restart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_restart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_restart.FlatAppearance.BorderSize = 0;
            this.bt_restart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_restart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_restart.ForeColor = System.Drawing.Color.White;
            this.bt_restart.Location = new System.Drawing.Point(122, 132);
            this.bt_restart.Name = "bt_restart";
            this.bt_restart.Size = new System.Drawing.Size(110, 30);
            this.bt_restart.TabIndex = 21;
            this.bt_restart.Text = "重启好分数辅导";
            this.bt_restart.UseVisualStyleBackColor = false;
            this.bt_restart.Click += new System.EventHandler(this.bt_restart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(139, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 17);
            this.label2.TabIndex = 22;
            this.label2.Text = "升级中...";
            // 
            // p_updating
            // 
            this.p_updating.Controls.Add(this.p_uploadOK);
            this.p_updating.Controls.Add(this.label2);
            this.p_updating.Controls.Add(this.bt_restart);
            this.p_updating.Controls.Add(this.pB_updating);
            this.p_updating.Location = new System.Drawing.Point(373, 32);
            this.p_updating.Name = "p_updating";
            this.p_updating.Size = new System.Drawing.Size(360, 225);
            this.p_updating.TabIndex = 21;
            // 
            // p_uploadOK
            // 
            this.p_uploadOK.Controls.Add(this.pictureBox1);
            this.p_uploadOK.Controls.Add(this.lb_updateOK);
            this.p_uploadOK.Location = new System.Drawing.Point(122, 35);
            this.p_uploadOK.Name = "p_uploadOK";
            this.p_uploadOK.Size = new System.Drawing.Size(112, 22);
            this.p_uploadOK.TabIndex = 35;
            this.p_uploadOK.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::sellaVio.Properties.Resources.UpdateComplete;
            this.pictureBox1.Location = new System.Drawing.Point(4, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 20);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // lb_updateOK
            // 
            this.lb_updateOK.AutoSize = true;
            this.lb_updateOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_updateOK.Location = new System.Drawing.Point(33, 0);
            this.lb_updateOK.Name = "lb_updateOK";
            this.lb_updateOK.Size = new System.Drawing.Size(56, 17);
            this.lb_updateOK.TabIndex = 34;
            this.lb_updateOK.Text = "升级完成";
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.p_updating);
            this.Controls.Add(this.bt_closeApp);
            this.Controls.Add(this.bt_update);
            this.Controls.Add(this.lb_curVerNumber);
            this.Controls.Add(this.lb_verHint);
            this.Controls.Add(this.lb_curVersion);
            this.Controls.Add(this.pB_logo);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Mobile = CCWin.MobileStyle.None;
            this.Name = "FrmUpdate";
            this.Radius = 2;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).EndInit();
            this.p_updating.ResumeLayout(false);
            this.p_updating.PerformLayout();
            this.p_uploadOK.ResumeLayout(false);
            this.p_uploadOK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pB_logo;
        private System.Windows.Forms.Label lb_curVersion;
        private System.Windows.Forms.Label lb_curVerNumber;
        private System.Windows.Forms.Label lb_verHint;
        private System.Windows.Forms.Button bt_update;
        private System.Windows.Forms.Button bt_closeApp;
        private CCWin.SkinControl.SkinProgressBar pB_updating;
        private System.Windows.Forms.Button bt_restart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel p_updating;
        private System.Windows.Forms.Panel p_uploadOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lb_updateOK;
    }
}
