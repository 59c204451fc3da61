namespace YxFudao_PC.View.ClassRoom_new
{
    partial class FrmClassVideoConsoleShadow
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
            this.picBtn_Close = new System.Windows.Forms.PictureBox();
            this.picBtn_VideoSwitch = new System.Windows.Forms.PictureBox();
            this.lbl_Close = new System.Windows.Forms.Label();
            this.lbl_Switch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_VideoSwitch)).BeginInit();
            this.SuspendLayout();
            // 
            // picBtn_Close
            // 
            this.picBtn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtn_Close.BackColor = System.Drawing.Color.Transparent;
            this.picBtn_Close.Image = global::YxFudao_PC.Properties.Resources.Video收起;
            this.picBtn_Close.Location = new System.Drawing.Point(173, 8);
            this.picBtn_Close.Name = "picBtn_Close";
            this.picBtn_Close.Size = new System.Drawing.Size(30, 19);
            this.picBtn_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBtn_Close.TabIndex = 22;
            this.picBtn_Close.TabStop = false;
            // 
            // picBtn_VideoSwitch
            // 
            this.picBtn_VideoSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picBtn_VideoSwitch.BackColor = System.Drawing.Color.Transparent;
            this.picBtn_VideoSwitch.Image = global::YxFudao_PC.Properties.Resources.Video切换;
            this.picBtn_VideoSwitch.Location = new System.Drawing.Point(13, 8);
            this.picBtn_VideoSwitch.Name = "picBtn_VideoSwitch";
            this.picBtn_VideoSwitch.Size = new System.Drawing.Size(30, 19);
            this.picBtn_VideoSwitch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBtn_VideoSwitch.TabIndex = 21;
            this.picBtn_VideoSwitch.TabStop = false;
            // 
            // lbl_Close
            // 
            this.lbl_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Close.AutoSize = true;
            this.lbl_Close.ForeColor = System.Drawing.Color.White;
            this.lbl_Close.Location = new System.Drawing.Point(199, 12);
            this.lbl_Close.Name = "lbl_Close";
            this.lbl_Close.Size = new System.Drawing.Size(29, 12);
            this.lbl_Close.TabIndex = 23;
            this.lbl_Close.Text = "收起";
            // 
            // lbl_Switch
            // 
            this.lbl_Switch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Switch.AutoSize = true;
            this.lbl_Switch.ForeColor = System.Drawing.Color.White;
            this.lbl_Switch.Location = new System.Drawing.Point(39, 12);
            this.lbl_Switch.Name = "lbl_Switch";
            this.lbl_Switch.Size = new System.Drawing.Size(53, 12);
            this.lbl_Switch.TabIndex = 24;
            this.lbl_Switch.Text = "切换视频";
            // 
            // FrmClassVideoConsoleShadow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 35);
            this.ControlBox = false;
            this.Controls.Add(this.picBtn_Close);
            this.Controls.Add(this.picBtn_VideoSwitch);
            this.Controls.Add(this.lbl_Close);
            this.Controls.Add(this.lbl_Switch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClassVideoConsoleShadow";
            this.Opacity = 0.6D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmClassVideoConsoleShadow_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_VideoSwitch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picBtn_Close;
        private System.Windows.Forms.PictureBox picBtn_VideoSwitch;
        private System.Windows.Forms.Label lbl_Close;
        private System.Windows.Forms.Label lbl_Switch;
    }
}
