namespace YxFudao_PC.View
{
    partial class FrmSubmitConfirm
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
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.btnContinue = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(500, 40);
            this.p_topBar.TabIndex = 41;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(467, 5);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 40;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(11, 1);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(78, 36);
            this.lbl_Title.TabIndex = 36;
            this.lbl_Title.Text = "提交答案";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.label2);
            this.panel_Body.Controls.Add(this.btnSubmit);
            this.panel_Body.Controls.Add(this.btnContinue);
            this.panel_Body.Location = new System.Drawing.Point(0, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(500, 130);
            this.panel_Body.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.label2.Location = new System.Drawing.Point(22, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "还有题目没有作答，确认要提交答案?";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSubmit.BackColor = System.Drawing.Color.White;
            this.btnSubmit.BaseColor = System.Drawing.Color.White;
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.DownBaseColor = System.Drawing.Color.Silver;
            this.btnSubmit.FadeGlow = false;
            this.btnSubmit.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btnSubmit.GlowColor = System.Drawing.Color.Transparent;
            this.btnSubmit.InnerBorderColor = System.Drawing.Color.White;
            this.btnSubmit.IsDrawGlass = false;
            this.btnSubmit.Location = new System.Drawing.Point(198, 83);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.MouseBaseColor = System.Drawing.Color.White;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.Radius = 4;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(120, 32);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "提交答案";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnContinue.BackColor = System.Drawing.Color.Transparent;
            this.btnContinue.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnContinue.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnContinue.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnContinue.DownBack = null;
            this.btnContinue.FadeGlow = false;
            this.btnContinue.ForeColor = System.Drawing.Color.White;
            this.btnContinue.GlowColor = System.Drawing.Color.Transparent;
            this.btnContinue.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnContinue.IsDrawGlass = false;
            this.btnContinue.Location = new System.Drawing.Point(341, 83);
            this.btnContinue.MouseBack = null;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.NormlBack = null;
            this.btnContinue.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnContinue.Size = new System.Drawing.Size(120, 32);
            this.btnContinue.TabIndex = 7;
            this.btnContinue.Text = "继续作答";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // FrmSubmitConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 170);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.panel_Body);
            this.Name = "FrmSubmitConfirm";
            this.Text = "FrmSubmitConfirm";
            this.p_topBar.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Panel panel_Body;
        private System.Windows.Forms.Label label2;
        private CCWin.SkinControl.SkinButton btnContinue;
        private CCWin.SkinControl.SkinButton btnSubmit;
    }
}
