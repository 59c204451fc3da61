namespace YxFudao_PC.View.ClassRoom_new
{
    partial class ObserverToast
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
            this.panel_icon = new System.Windows.Forms.Panel();
            this.panel_labelHint = new System.Windows.Forms.Panel();
            this.lbl_action = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_roleType = new System.Windows.Forms.Label();
            this.panel_labelHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_icon
            // 
            this.panel_icon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_icon.BackColor = System.Drawing.Color.Transparent;
            this.panel_icon.BackgroundImage = global::YxFudao_PC.Properties.Resources.monitor_icon_tixing;
            this.panel_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_icon.Location = new System.Drawing.Point(13, 12);
            this.panel_icon.Name = "panel_icon";
            this.panel_icon.Size = new System.Drawing.Size(16, 16);
            this.panel_icon.TabIndex = 0;
            // 
            // panel_labelHint
            // 
            this.panel_labelHint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_labelHint.BackColor = System.Drawing.Color.Transparent;
            this.panel_labelHint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_labelHint.Controls.Add(this.lbl_action);
            this.panel_labelHint.Controls.Add(this.lbl_name);
            this.panel_labelHint.Controls.Add(this.lbl_roleType);
            this.panel_labelHint.Location = new System.Drawing.Point(29, 0);
            this.panel_labelHint.Name = "panel_labelHint";
            this.panel_labelHint.Size = new System.Drawing.Size(162, 40);
            this.panel_labelHint.TabIndex = 1;
            // 
            // lbl_action
            // 
            this.lbl_action.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_action.AutoSize = true;
            this.lbl_action.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_action.ForeColor = System.Drawing.Color.White;
            this.lbl_action.Location = new System.Drawing.Point(96, 10);
            this.lbl_action.Name = "lbl_action";
            this.lbl_action.Size = new System.Drawing.Size(65, 20);
            this.lbl_action.TabIndex = 2;
            this.lbl_action.Text = "进入课堂";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(186)))), ((int)(((byte)(29)))));
            this.lbl_name.Location = new System.Drawing.Point(49, 10);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(51, 20);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "王小明";
            // 
            // lbl_roleType
            // 
            this.lbl_roleType.AutoSize = true;
            this.lbl_roleType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_roleType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_roleType.ForeColor = System.Drawing.Color.White;
            this.lbl_roleType.Location = new System.Drawing.Point(3, 10);
            this.lbl_roleType.Name = "lbl_roleType";
            this.lbl_roleType.Size = new System.Drawing.Size(51, 20);
            this.lbl_roleType.TabIndex = 0;
            this.lbl_roleType.Text = "咨询师";
            // 
            // ObserverToast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(193, 40);
            this.ControlBox = false;
            this.Controls.Add(this.panel_labelHint);
            this.Controls.Add(this.panel_icon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ObserverToast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ObserverToast";
            this.TransparencyKey = System.Drawing.Color.DarkGray;
            this.VisibleChanged += new System.EventHandler(this.ObserverToast_VisibleChanged);
            this.panel_labelHint.ResumeLayout(false);
            this.panel_labelHint.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_icon;
        private System.Windows.Forms.Panel panel_labelHint;
        private System.Windows.Forms.Label lbl_roleType;
        private System.Windows.Forms.Label lbl_action;
        private System.Windows.Forms.Label lbl_name;
    }
}
