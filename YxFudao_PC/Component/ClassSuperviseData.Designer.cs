namespace YxFudao_PC.Component
{
    partial class ClassSuperviseData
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
            this.lbl_UserName = new CCWin.SkinControl.SkinLabel();
            this.skinLabel_UserRole = new CCWin.SkinControl.SkinLabel();
            this.panel_DeviceIcon = new System.Windows.Forms.Panel();
            this.lbl_inviteMic = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UserName.BorderColor = System.Drawing.Color.White;
            this.lbl_UserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_UserName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_UserName.Location = new System.Drawing.Point(17, 0);
            this.lbl_UserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(70, 17);
            this.lbl_UserName.TabIndex = 56;
            this.lbl_UserName.Text = "UserName";
            // 
            // skinLabel_UserRole
            // 
            this.skinLabel_UserRole.AutoSize = true;
            this.skinLabel_UserRole.BackColor = System.Drawing.Color.FromArgb(51, 147, 147, 147);
            this.skinLabel_UserRole.BorderColor = System.Drawing.Color.White;
            this.skinLabel_UserRole.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel_UserRole.ForeColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.skinLabel_UserRole.Location = new System.Drawing.Point(85, 0);
            this.skinLabel_UserRole.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.skinLabel_UserRole.Name = "skinLabel_UserRole";
            this.skinLabel_UserRole.Size = new System.Drawing.Size(48, 17);
            this.skinLabel_UserRole.TabIndex = 55;
            this.skinLabel_UserRole.Text = " 咨询师";
            // 
            // panel_DeviceIcon
            // 
            this.panel_DeviceIcon.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_windows;
            this.panel_DeviceIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_DeviceIcon.Location = new System.Drawing.Point(0, 0);
            this.panel_DeviceIcon.Margin = new System.Windows.Forms.Padding(2);
            this.panel_DeviceIcon.Name = "panel_DeviceIcon";
            this.panel_DeviceIcon.Size = new System.Drawing.Size(17, 17);
            this.panel_DeviceIcon.TabIndex = 57;
            // 
            // lbl_inviteMic
            // 
            this.lbl_inviteMic.AutoSize = true;
            this.lbl_inviteMic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_inviteMic.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_inviteMic.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.lbl_inviteMic.Location = new System.Drawing.Point(143, 2);
            this.lbl_inviteMic.Name = "lbl_inviteMic";
            this.lbl_inviteMic.Size = new System.Drawing.Size(52, 16);
            this.lbl_inviteMic.TabIndex = 58;
            this.lbl_inviteMic.Text = "邀请上麦";
            this.lbl_inviteMic.Click += new System.EventHandler(this.lbl_inviteMic_Click);
            // 
            // ClassSuperviseData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.lbl_inviteMic);
            this.Controls.Add(this.skinLabel_UserRole);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.panel_DeviceIcon);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ClassSuperviseData";
            this.Size = new System.Drawing.Size(214, 19);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_DeviceIcon;
        private CCWin.SkinControl.SkinLabel lbl_UserName;
        private CCWin.SkinControl.SkinLabel skinLabel_UserRole;
        private System.Windows.Forms.Label lbl_inviteMic;
    }
}
