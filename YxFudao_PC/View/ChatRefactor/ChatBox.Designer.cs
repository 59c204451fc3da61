namespace YxFudao_PC.View.ChatRefactor
{
    partial class ChatBox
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skinSplitContainer1 = new CCWin.SkinControl.SkinSplitContainer();
            this.panel_ContactBox = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.line = new CCWin.SkinControl.SkinLine();
            this.slbl_name = new CCWin.SkinControl.SkinLabel();
            this.textBoxInput = new CCWin.SkinControl.SkinWaterTextBox();
            this.panel_right2 = new System.Windows.Forms.Panel();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.bt_send = new CCWin.SkinControl.SkinButton();
            this.flp_chattool = new System.Windows.Forms.FlowLayoutPanel();
            this.bt_sendFile = new System.Windows.Forms.Panel();
            this.bt_sendImg = new System.Windows.Forms.Panel();
            this.contactBox = new YxFudao_PC.View.ChatRefactor.ContactBox();
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer1)).BeginInit();
            this.skinSplitContainer1.Panel1.SuspendLayout();
            this.skinSplitContainer1.Panel2.SuspendLayout();
            this.skinSplitContainer1.SuspendLayout();
            this.panel_ContactBox.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.flp_chattool.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinSplitContainer1
            // 
            this.skinSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.skinSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.skinSplitContainer1.Name = "skinSplitContainer1";
            this.skinSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // skinSplitContainer1.Panel1
            // 
            this.skinSplitContainer1.Panel1.Controls.Add(this.panel_ContactBox);
            this.skinSplitContainer1.Panel1.Controls.Add(this.panel_right);
            this.skinSplitContainer1.Panel1.Controls.Add(this.panel_top);
            // 
            // skinSplitContainer1.Panel2
            // 
            this.skinSplitContainer1.Panel2.Controls.Add(this.textBoxInput);
            this.skinSplitContainer1.Panel2.Controls.Add(this.panel_right2);
            this.skinSplitContainer1.Panel2.Controls.Add(this.panel_bottom);
            this.skinSplitContainer1.Panel2.Controls.Add(this.flp_chattool);
            this.skinSplitContainer1.Size = new System.Drawing.Size(656, 665);
            this.skinSplitContainer1.SplitterDistance = 431;
            this.skinSplitContainer1.TabIndex = 12;
            // 
            // panel_ContactBox
            // 
            this.panel_ContactBox.BackColor = System.Drawing.Color.White;
            this.panel_ContactBox.Controls.Add(this.contactBox);
            this.panel_ContactBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ContactBox.Location = new System.Drawing.Point(10, 34);
            this.panel_ContactBox.Name = "panel_ContactBox";
            this.panel_ContactBox.Size = new System.Drawing.Size(646, 397);
            this.panel_ContactBox.TabIndex = 11;
            // 
            // panel_right
            // 
            this.panel_right.BackColor = System.Drawing.Color.White;
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_right.Location = new System.Drawing.Point(0, 34);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(10, 397);
            this.panel_right.TabIndex = 9;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.line);
            this.panel_top.Controls.Add(this.slbl_name);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(656, 34);
            this.panel_top.TabIndex = 10;
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.Color.Transparent;
            this.line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line.LineColor = System.Drawing.Color.LightGray;
            this.line.LineHeight = 1;
            this.line.Location = new System.Drawing.Point(0, 30);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(656, 4);
            this.line.TabIndex = 1;
            this.line.Text = "skinLine1";
            // 
            // slbl_name
            // 
            this.slbl_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.textBoxInput.Size = new System.Drawing.Size(646, 135);
            this.textBoxInput.TabIndex = 22;
            this.textBoxInput.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textBoxInput.WaterText = "此处是输入内容";
            this.textBoxInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxInput_KeyDown);
            // 
            // panel_right2
            // 
            this.panel_right2.BackColor = System.Drawing.Color.White;
            this.panel_right2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_right2.Location = new System.Drawing.Point(0, 34);
            this.panel_right2.Name = "panel_right2";
            this.panel_right2.Size = new System.Drawing.Size(10, 135);
            this.panel_right2.TabIndex = 14;
            // 
            // panel_bottom
            // 
            this.panel_bottom.BackColor = System.Drawing.Color.White;
            this.panel_bottom.Controls.Add(this.bt_send);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 169);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(656, 61);
            this.panel_bottom.TabIndex = 13;
            // 
            // bt_send
            // 
            this.bt_send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bt_send.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bt_send.BorderColor = System.Drawing.Color.Transparent;
            this.bt_send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_send.DownBack = null;
            this.bt_send.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_send.FadeGlow = false;
            this.bt_send.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bt_send.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.bt_send.GlowColor = System.Drawing.Color.Transparent;
            this.bt_send.InnerBorderColor = System.Drawing.Color.Transparent;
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
            // bt_sendFile
            // 
            this.bt_sendFile.BackColor = System.Drawing.Color.Transparent;
            this.bt_sendFile.BackgroundImage = YxFudao_PC.Properties.Resources.fileDefault;
            this.bt_sendFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sendFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_sendFile.Location = new System.Drawing.Point(3, 3);
            this.bt_sendFile.Name = "bt_sendFile";
            this.bt_sendFile.Size = new System.Drawing.Size(25, 27);
            this.bt_sendFile.TabIndex = 9;
            this.bt_sendFile.Click += new System.EventHandler(this.bt_sendFile_Click);
            // 
            // bt_sendImg
            // 
            this.bt_sendImg.BackColor = System.Drawing.Color.Transparent;
            this.bt_sendImg.BackgroundImage = YxFudao_PC.Properties.Resources.pictureDefault;
            this.bt_sendImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sendImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_sendImg.Location = new System.Drawing.Point(34, 3);
            this.bt_sendImg.Name = "bt_sendImg";
            this.bt_sendImg.Size = new System.Drawing.Size(27, 27);
            this.bt_sendImg.TabIndex = 10;
            this.bt_sendImg.Click += new System.EventHandler(this.bt_sendImg_Click);
            // 
            // contactBox
            // 
            this.contactBox.BackColor = System.Drawing.Color.White;
            this.contactBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contactBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactBox.Location = new System.Drawing.Point(0, 0);
            this.contactBox.Name = "contactBox";
            this.contactBox.ReadOnly = true;
            this.contactBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.contactBox.Size = new System.Drawing.Size(646, 397);
            this.contactBox.TabIndex = 1;
            this.contactBox.Text = "";
            // 
            // ChatBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.skinSplitContainer1);
            this.Name = "ChatBox";
            this.Size = new System.Drawing.Size(656, 665);
            this.skinSplitContainer1.Panel1.ResumeLayout(false);
            this.skinSplitContainer1.Panel2.ResumeLayout(false);
            this.skinSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer1)).EndInit();
            this.skinSplitContainer1.ResumeLayout(false);
            this.panel_ContactBox.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.flp_chattool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinSplitContainer skinSplitContainer1; 
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Panel panel_top;
        private CCWin.SkinControl.SkinLine line;
        private CCWin.SkinControl.SkinLabel slbl_name;
        public CCWin.SkinControl.SkinWaterTextBox textBoxInput;
        private System.Windows.Forms.Panel panel_right2;
        private System.Windows.Forms.Panel panel_bottom;
        private CCWin.SkinControl.SkinButton bt_send;
        private System.Windows.Forms.FlowLayoutPanel flp_chattool;
        private System.Windows.Forms.Panel bt_sendFile;
        private System.Windows.Forms.Panel bt_sendImg;
        private System.Windows.Forms.Panel panel_ContactBox;
        private ContactBox contactBox;
    }
}
