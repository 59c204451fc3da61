namespace sellaVio.Chat
{
    partial class ChatMsgBox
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
            this.components = new System.ComponentModel.Container();
            this.bt_sendFile = new System.Windows.Forms.Panel();
            this.bt_sendImg = new System.Windows.Forms.Panel();
            this.flp_chattool = new System.Windows.Forms.FlowLayoutPanel();
            this.skinSplitContainer1 = new CCWin.SkinControl.SkinSplitContainer();
            this.tb_history = new CCWin.SkinControl.SkinChatRichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.linklbl_checkmore = new System.Windows.Forms.LinkLabel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.slbl_name = new CCWin.SkinControl.SkinLabel();
            this.textBoxInput = new CCWin.SkinControl.SkinWaterTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_send = new CCWin.SkinControl.SkinButton();
            this.toolTipOfBtnImage = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipOfBtnFile = new System.Windows.Forms.ToolTip(this.components);
            this.flp_chattool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer1)).BeginInit();
            this.skinSplitContainer1.Panel1.SuspendLayout();
            this.skinSplitContainer1.Panel2.SuspendLayout();
            this.skinSplitContainer1.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_sendFile
            // 
            this.bt_sendFile.BackColor = System.Drawing.Color.Transparent;
            this.bt_sendFile.BackgroundImage = global::YxFudao_PC.Properties.Resources.fileDefault;
            this.bt_sendFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sendFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_sendFile.Location = new System.Drawing.Point(3, 3);
            this.bt_sendFile.Name = "bt_sendFile";
            this.bt_sendFile.Size = new System.Drawing.Size(25, 27);
            this.bt_sendFile.TabIndex = 9;
            this.bt_sendFile.Click += new System.EventHandler(this.bt_sendFile_Click);
            this.bt_sendFile.MouseEnter += new System.EventHandler(this.bt_sendFile_MouseEnter);
            this.bt_sendFile.MouseLeave += new System.EventHandler(this.bt_sendFile_MouseLeave);
            // 
            // bt_sendImg
            // 
            this.bt_sendImg.BackColor = System.Drawing.Color.Transparent;
            this.bt_sendImg.BackgroundImage = global::YxFudao_PC.Properties.Resources.pictureDefault;
            this.bt_sendImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sendImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_sendImg.Location = new System.Drawing.Point(34, 3);
            this.bt_sendImg.Name = "bt_sendImg";
            this.bt_sendImg.Size = new System.Drawing.Size(27, 27);
            this.bt_sendImg.TabIndex = 10;
            this.bt_sendImg.Click += new System.EventHandler(this.bt_sendImg_Click);
            this.bt_sendImg.MouseEnter += new System.EventHandler(this.bt_sendImg_MouseEnter);
            this.bt_sendImg.MouseLeave += new System.EventHandler(this.bt_sendImg_MouseLeave);
            // 
            // flp_chattool
            // 
            this.flp_chattool.BackColor = System.Drawing.Color.White;
            this.flp_chattool.Controls.Add(this.bt_sendFile);
            this.flp_chattool.Controls.Add(this.bt_sendImg);
            this.flp_chattool.Dock = System.Windows.Forms.DockStyle.Top;
            this.flp_chattool.Location = new System.Drawing.Point(0, 0);
            this.flp_chattool.Name = "flp_chattool";
            this.flp_chattool.Size = new System.Drawing.Size(656, 34);
            this.flp_chattool.TabIndex = 11;
            // 
            // skinSplitContainer1
            // 
            this.skinSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.skinSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.skinSplitContainer1.Name = "skinSplitContainer1";
            this.skinSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.skinSplitContainer1.Panel1.Controls.Add(this.tb_history);
            this.skinSplitContainer1.Panel1.Controls.Add(this.panel2);
            this.skinSplitContainer1.Panel1.Controls.Add(this.panel_top);
            this.skinSplitContainer1.Panel2.Controls.Add(this.textBoxInput);
            this.skinSplitContainer1.Panel2.Controls.Add(this.panel3);
            this.skinSplitContainer1.Panel2.Controls.Add(this.panel1);
            this.skinSplitContainer1.Panel2.Controls.Add(this.flp_chattool);
            this.skinSplitContainer1.Size = new System.Drawing.Size(656, 665);
            this.skinSplitContainer1.SplitterDistance = 432;
            this.skinSplitContainer1.TabIndex = 10;
            // 
            // tb_history
            // 
            this.tb_history.BackColor = System.Drawing.Color.White;
            this.tb_history.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_history.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_history.Location = new System.Drawing.Point(10, 34);
            this.tb_history.Name = "tb_history";
            this.tb_history.ReadOnly = true;
            this.tb_history.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.tb_history.SelectControl = null;
            this.tb_history.SelectControlIndex = 0;
            this.tb_history.SelectControlPoint = new System.Drawing.Point(0, 0);
            this.tb_history.Size = new System.Drawing.Size(646, 398);
            this.tb_history.TabIndex = 11;
            this.tb_history.Text = "";
            this.tb_history.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.tb_history_LinkClicked);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 398);
            this.panel2.TabIndex = 9;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.linklbl_checkmore);
            this.panel_top.Controls.Add(this.skinLine1);
            this.panel_top.Controls.Add(this.slbl_name);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(656, 34);
            this.panel_top.TabIndex = 10;
            // 
            // linklbl_checkmore
            // 
            this.linklbl_checkmore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linklbl_checkmore.Image = global::YxFudao_PC.Properties.Resources.snapIncrease;
            this.linklbl_checkmore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linklbl_checkmore.Location = new System.Drawing.Point(522, 3);
            this.linklbl_checkmore.Name = "linklbl_checkmore";
            this.linklbl_checkmore.Size = new System.Drawing.Size(134, 28);
            this.linklbl_checkmore.TabIndex = 2;
            this.linklbl_checkmore.TabStop = true;
            this.linklbl_checkmore.Text = " 查看更多消息";
            this.linklbl_checkmore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linklbl_checkmore.Visible = false;
            this.linklbl_checkmore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklbl_checkmore_LinkClicked);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.LightGray;
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 30);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(656, 4);
            this.skinLine1.TabIndex = 1;
            this.skinLine1.Text = "skinLine1";
            // 
            // slbl_name
            // 
            this.slbl_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.slbl_name.AutoSize = true;
            this.slbl_name.BackColor = System.Drawing.Color.Transparent;
            this.slbl_name.BorderColor = System.Drawing.Color.White;
            this.slbl_name.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.slbl_name.Location = new System.Drawing.Point(12, 5);
            this.slbl_name.Name = "slbl_name";
            this.slbl_name.Size = new System.Drawing.Size(88, 25);
            this.slbl_name.TabIndex = 0;
            this.slbl_name.Text = "未知用户";
            // 
            // textBoxInput
            // 
            this.textBoxInput.BackColor = System.Drawing.Color.White;
            this.textBoxInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInput.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textBoxInput.Location = new System.Drawing.Point(10, 34);
            this.textBoxInput.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxInput.Multiline = true;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInput.Size = new System.Drawing.Size(646, 134);
            this.textBoxInput.TabIndex = 22;
            this.textBoxInput.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textBoxInput.WaterText = "此处是输入内容";
            this.textBoxInput.WordWrap = false;
            this.textBoxInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxInput_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 134);
            this.panel3.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bt_send);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 61);
            this.panel1.TabIndex = 13;
            // 
            // bt_send
            // 
            this.bt_send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bt_send.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bt_send.BorderColor = System.Drawing.Color.Empty;
            this.bt_send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_send.DownBack = null;
            this.bt_send.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_send.FadeGlow = false;
            this.bt_send.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_send.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.bt_send.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bt_send.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bt_send.IsDrawBorder = false;
            this.bt_send.IsDrawGlass = false;
            this.bt_send.Location = new System.Drawing.Point(554, 16);
            this.bt_send.MouseBack = null;
            this.bt_send.MouseBaseColor = System.Drawing.Color.Empty;
            this.bt_send.Name = "bt_send";
            this.bt_send.NormlBack = null;
            this.bt_send.Size = new System.Drawing.Size(80, 35);
            this.bt_send.TabIndex = 5;
            this.bt_send.Text = "发送";
            this.bt_send.UseVisualStyleBackColor = false;
            this.bt_send.Click += new System.EventHandler(this.bt_send_Click);
            this.bt_send.MouseEnter += new System.EventHandler(this.bt_send_MouseEnter);
            this.bt_send.MouseLeave += new System.EventHandler(this.bt_send_MouseLeave);
            // 
            // ChatMsgBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.skinSplitContainer1);
            this.Name = "ChatMsgBox";
            this.Size = new System.Drawing.Size(656, 665);
            this.Load += new System.EventHandler(this.MsgShowBox_Load);
            this.flp_chattool.ResumeLayout(false);
            this.skinSplitContainer1.Panel1.ResumeLayout(false);
            this.skinSplitContainer1.Panel2.ResumeLayout(false);
            this.skinSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer1)).EndInit();
            this.skinSplitContainer1.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flp_chattool;
        private System.Windows.Forms.Panel bt_sendFile;
        private System.Windows.Forms.Panel bt_sendImg;
        private CCWin.SkinControl.SkinSplitContainer skinSplitContainer1;
        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.SkinButton bt_send;
        private System.Windows.Forms.ToolTip toolTipOfBtnImage;
        private System.Windows.Forms.ToolTip toolTipOfBtnFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_top;
        private CCWin.SkinControl.SkinLabel slbl_name;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.LinkLabel linklbl_checkmore;
        public CCWin.SkinControl.SkinWaterTextBox textBoxInput;
        private CCWin.SkinControl.SkinChatRichTextBox tb_history;
    }
}
