namespace YxFudao_PC.View
{
    partial class FrmConnecting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            isClosing = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConnecting));
            this.l_smallFont = new System.Windows.Forms.Label();
            this.btn_OK = new CCWin.SkinControl.SkinButton();
            this.btn_Reject = new CCWin.SkinControl.SkinButton();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.btn_Cancel = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_smallFont
            // 
            this.l_smallFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_smallFont.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_smallFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.l_smallFont.Location = new System.Drawing.Point(19, 8);
            this.l_smallFont.Name = "l_smallFont";
            this.l_smallFont.Size = new System.Drawing.Size(278, 75);
            this.l_smallFont.TabIndex = 0;
            this.l_smallFont.Text = "等待老师的应答可能需要几分钟，请稍后...";
            this.l_smallFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_smallFont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_OK.BackColor = System.Drawing.Color.Transparent;
            this.btn_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_OK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_OK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_OK.DownBack = null;
            this.btn_OK.FadeGlow = false;
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.GlowColor = System.Drawing.Color.Transparent;
            this.btn_OK.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_OK.IsDrawGlass = false;
            this.btn_OK.Location = new System.Drawing.Point(19, 89);
            this.btn_OK.MouseBack = null;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.NormlBack = null;
            this.btn_OK.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_OK.Size = new System.Drawing.Size(100, 34);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "接受";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.cbt_ok_Click);
            // 
            // btn_Reject
            // 
            this.btn_Reject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Reject.BackColor = System.Drawing.Color.Transparent;
            this.btn_Reject.BaseColor = System.Drawing.Color.Red;
            this.btn_Reject.BorderColor = System.Drawing.Color.Red;
            this.btn_Reject.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Reject.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Reject.DownBack = null;
            this.btn_Reject.DownBaseColor = System.Drawing.Color.Red;
            this.btn_Reject.FadeGlow = false;
            this.btn_Reject.ForeColor = System.Drawing.Color.White;
            this.btn_Reject.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Reject.InnerBorderColor = System.Drawing.Color.Red;
            this.btn_Reject.IsDrawGlass = false;
            this.btn_Reject.Location = new System.Drawing.Point(200, 89);
            this.btn_Reject.MouseBack = null;
            this.btn_Reject.MouseBaseColor = System.Drawing.Color.Red;
            this.btn_Reject.Name = "btn_Reject";
            this.btn_Reject.NormlBack = null;
            this.btn_Reject.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Reject.Size = new System.Drawing.Size(100, 34);
            this.btn_Reject.TabIndex = 1;
            this.btn_Reject.Text = "拒绝";
            this.btn_Reject.UseVisualStyleBackColor = false;
            this.btn_Reject.Click += new System.EventHandler(this.btn_Reject_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(320, 40);
            this.p_topBar.TabIndex = 37;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(287, 5);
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
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(14, 2);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(268, 36);
            this.lbl_Title.TabIndex = 36;
            this.lbl_Title.Text = "正在连线老师";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.btn_Cancel);
            this.panel_Body.Controls.Add(this.btn_Reject);
            this.panel_Body.Controls.Add(this.btn_OK);
            this.panel_Body.Controls.Add(this.l_smallFont);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(320, 135);
            this.panel_Body.TabIndex = 38;
            this.panel_Body.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_Cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.DownBack = null;
            this.btn_Cancel.DownBaseColor = System.Drawing.Color.DarkOrange;
            this.btn_Cancel.FadeGlow = false;
            this.btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.btn_Cancel.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Cancel.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_Cancel.IsDrawGlass = false;
            this.btn_Cancel.Location = new System.Drawing.Point(127, 89);
            this.btn_Cancel.MouseBack = null;
            this.btn_Cancel.MouseBaseColor = System.Drawing.Color.OrangeRed;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.NormlBack = null;
            this.btn_Cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Cancel.Size = new System.Drawing.Size(64, 34);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "挂断";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmConnecting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 175);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.p_topBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(320, 175);
            this.MinimumSize = new System.Drawing.Size(320, 175);
            this.Name = "FrmConnecting";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConnecting_FormClosing);
            this.Load += new System.EventHandler(this.FrmConnecting_Load);
            this.p_topBar.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label l_smallFont;
        private CCWin.SkinControl.SkinButton btn_OK;
        private CCWin.SkinControl.SkinButton btn_Reject;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Panel panel_Body;
        private CCWin.SkinControl.SkinButton btn_Cancel;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button bt_close;
    }
}
