namespace YxFudao_PC.View.ClassRoom_old
{
    partial class IMRoomFrm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_name = new System.Windows.Forms.Label();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.textBoxInput = new CCWin.SkinControl.SkinWaterTextBox();
            this.bt_send = new CCWin.SkinControl.SkinButton();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contactBox = new YxFudao_PC.View.ChatRefactor.ContactBox();
            this.textboxScrollBar = new YxFudao_PC.Component.ScrollBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.ForeColor = System.Drawing.Color.White;
            this.lbl_name.Location = new System.Drawing.Point(12, 11);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(53, 12);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "未知用户";
            // 
            // skinLine2
            // 
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.LightGray;
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(0, 30);
            this.skinLine2.Margin = new System.Windows.Forms.Padding(4);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(292, 5);
            this.skinLine2.TabIndex = 21;
            this.skinLine2.Text = "skinLine2";
            // 
            // textBoxInput
            // 
            this.textBoxInput.BackColor = System.Drawing.Color.FromArgb(19, 19, 19);
            this.textBoxInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInput.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxInput.ForeColor = System.Drawing.Color.White;
            this.textBoxInput.Location = new System.Drawing.Point(5, 210);
            this.textBoxInput.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxInput.Multiline = true;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(286, 81);
            this.textBoxInput.TabIndex = 22;
            this.textBoxInput.WaterColor = System.Drawing.Color.White;
            this.textBoxInput.WaterText = "此处是输入内容";
            this.textBoxInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxInput_KeyDown);
            // 
            // bt_send
            // 
            this.bt_send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_send.BackColor = System.Drawing.Color.FromArgb(80, 192, 89);
            this.bt_send.BaseColor = System.Drawing.Color.FromArgb(80, 192, 89);
            this.bt_send.BorderColor = System.Drawing.Color.Empty;
            this.bt_send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_send.DownBack = null;
            this.bt_send.DownBaseColor = System.Drawing.Color.FromArgb(80, 192, 89);
            this.bt_send.FadeGlow = false;
            this.bt_send.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_send.ForeColor = System.Drawing.Color.White;
            this.bt_send.GlowColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.bt_send.InnerBorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.bt_send.IsDrawBorder = false;
            this.bt_send.IsDrawGlass = false;
            this.bt_send.Location = new System.Drawing.Point(226, 252);
            this.bt_send.Margin = new System.Windows.Forms.Padding(4);
            this.bt_send.MouseBack = null;
            this.bt_send.MouseBaseColor = System.Drawing.Color.Empty;
            this.bt_send.Name = "bt_send";
            this.bt_send.NormlBack = null;
            this.bt_send.Size = new System.Drawing.Size(61, 25);
            this.bt_send.TabIndex = 23;
            this.bt_send.Text = "发送";
            this.bt_send.UseVisualStyleBackColor = false;
            this.bt_send.Click += new System.EventHandler(this.bt_send_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.LightGray;
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 201);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(4);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(292, 5);
            this.skinLine1.TabIndex = 21;
            this.skinLine1.Text = "skinLine2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.contactBox);
            this.panel1.Location = new System.Drawing.Point(5, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(269, 161);
            this.panel1.TabIndex = 24;
            // 
            // contactBox
            // 
            this.contactBox.BackColor = System.Drawing.Color.FromArgb(19, 19, 19);
            this.contactBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contactBox.ForeColor = System.Drawing.SystemColors.Window;
            this.contactBox.Location = new System.Drawing.Point(0, 0);
            this.contactBox.Name = "contactBox";
            this.contactBox.ReadOnly = true;
            this.contactBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.contactBox.Size = new System.Drawing.Size(290, 161);
            this.contactBox.TabIndex = 23;
            this.contactBox.Text = "";
            // 
            // textboxScrollBar
            // 
            this.textboxScrollBar.Active = true;
            this.textboxScrollBar.ActiveColor = System.Drawing.SystemColors.ControlDarkDark;
            this.textboxScrollBar.BackColor = System.Drawing.Color.FromArgb(19, 19, 19);
            this.textboxScrollBar.CStyle = 1;
            this.textboxScrollBar.HoverColor = System.Drawing.SystemColors.ControlDark;
            this.textboxScrollBar.Location = new System.Drawing.Point(278, 36);
            this.textboxScrollBar.MinSlideBarLenght = 30;
            this.textboxScrollBar.Name = "textboxScrollBar";
            this.textboxScrollBar.NeedSleep = false;
            this.textboxScrollBar.NormalColor = System.Drawing.SystemColors.ControlLight;
            this.textboxScrollBar.Radius = 5;
            this.textboxScrollBar.RelaTextBox = this.contactBox;
            this.textboxScrollBar.ScrollBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.textboxScrollBar.Size = new System.Drawing.Size(6, 161);
            this.textboxScrollBar.TabIndex = 21;
            // 
            // IMRoomFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(19, 19, 19);
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.ControlBox = false;
            this.Controls.Add(this.textboxScrollBar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bt_send);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.skinLine2);
            this.Controls.Add(this.lbl_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IMRoomFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.FromArgb(19, 19, 19);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_name;
        private CCWin.SkinControl.SkinLine skinLine2;
        public CCWin.SkinControl.SkinWaterTextBox textBoxInput;
        private CCWin.SkinControl.SkinButton bt_send;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Panel panel1;
        private YxFudao_PC.Component.ScrollBar textboxScrollBar;
        private YxFudao_PC.View.ChatRefactor.ContactBox contactBox;
    }
}
