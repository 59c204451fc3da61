namespace sellaVio.View.FrmHint
{
    partial class FrmEndFuDao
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_Exit = new CCWin.SkinControl.SkinButton();
            this.lbl_tip1 = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.btn_cancelExit = new CCWin.SkinControl.SkinButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_tip2 = new System.Windows.Forms.Label();
            this.p_topBar.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Exit.BackColor = System.Drawing.Color.Transparent;
            this.btn_Exit.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Exit.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Exit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.DownBack = null;
            this.btn_Exit.FadeGlow = false;
            this.btn_Exit.ForeColor = System.Drawing.Color.White;
            this.btn_Exit.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Exit.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Exit.IsDrawGlass = false;
            this.btn_Exit.Location = new System.Drawing.Point(223, 101);
            this.btn_Exit.MouseBack = null;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.NormlBack = null;
            this.btn_Exit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Exit.Size = new System.Drawing.Size(120, 32);
            this.btn_Exit.TabIndex = 1;
            this.btn_Exit.Text = "立即退出";
            this.btn_Exit.UseVisualStyleBackColor = false;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // lbl_tip1
            // 
            this.lbl_tip1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tip1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_tip1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_tip1.Location = new System.Drawing.Point(51, 45);
            this.lbl_tip1.Name = "lbl_tip1";
            this.lbl_tip1.Size = new System.Drawing.Size(173, 20);
            this.lbl_tip1.TabIndex = 0;
            this.lbl_tip1.Text = "你可以【立即退出】退出辅导界面";
            this.lbl_tip1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Location = new System.Drawing.Point(0, -2);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(360, 40);
            this.p_topBar.TabIndex = 41;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(327, 5);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 40;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(19, 4);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(300, 31);
            this.lbl_Title.TabIndex = 36;
            this.lbl_Title.Text = "结束辅导";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.btn_cancelExit);
            this.panel_Body.Controls.Add(this.label1);
            this.panel_Body.Controls.Add(this.lbl_tip2);
            this.panel_Body.Controls.Add(this.btn_Exit);
            this.panel_Body.Controls.Add(this.lbl_tip1);
            this.panel_Body.Location = new System.Drawing.Point(0, 39);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(360, 154);
            this.panel_Body.TabIndex = 42;
            // 
            // btn_cancelExit
            // 
            this.btn_cancelExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancelExit.BackColor = System.Drawing.Color.White;
            this.btn_cancelExit.BaseColor = System.Drawing.Color.White;
            this.btn_cancelExit.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btn_cancelExit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancelExit.DownBack = null;
            this.btn_cancelExit.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_cancelExit.FadeGlow = false;
            this.btn_cancelExit.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_cancelExit.GlowColor = System.Drawing.Color.Transparent;
            this.btn_cancelExit.InnerBorderColor = System.Drawing.Color.White;
            this.btn_cancelExit.IsDrawGlass = false;
            this.btn_cancelExit.Location = new System.Drawing.Point(86, 101);
            this.btn_cancelExit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_cancelExit.MouseBack = null;
            this.btn_cancelExit.MouseBaseColor = System.Drawing.Color.White;
            this.btn_cancelExit.Name = "btn_cancelExit";
            this.btn_cancelExit.NormlBack = null;
            this.btn_cancelExit.Radius = 4;
            this.btn_cancelExit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_cancelExit.Size = new System.Drawing.Size(120, 32);
            this.btn_cancelExit.TabIndex = 6;
            this.btn_cancelExit.Text = "暂不退出";
            this.btn_cancelExit.UseVisualStyleBackColor = false;
            this.btn_cancelExit.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.label1.Location = new System.Drawing.Point(51, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(268, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "也可以点击【暂不退出】继续留在上课界面查看相关内容";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_tip2
            // 
            this.lbl_tip2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tip2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_tip2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_tip2.Location = new System.Drawing.Point(56, 22);
            this.lbl_tip2.Name = "lbl_tip2";
            this.lbl_tip2.Size = new System.Drawing.Size(254, 21);
            this.lbl_tip2.TabIndex = 2;
            this.lbl_tip2.Text = "对方或者辅导服务器主动退出了本次辅导";
            this.lbl_tip2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmEndFuDao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.panel_Body);
            this.Name = "FrmEndFuDao";
            this.Text = "FrmEndFuDao";
            this.p_topBar.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinButton btn_Exit;
        private System.Windows.Forms.Label lbl_tip1;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Panel panel_Body;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_tip2;
        private CCWin.SkinControl.SkinButton btn_cancelExit;
    }
}
