namespace YxFudao_PC.ComponentV2.ClassForm
{
    partial class ClassForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBody = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btn_uploadLog = new System.Windows.Forms.Button();
            this.btn_Help = new System.Windows.Forms.Button();
            this.bt_fresh = new System.Windows.Forms.Button();
            this.bt_sysBarSeparate = new System.Windows.Forms.Button();
            this.bt_minApp = new System.Windows.Forms.Button();
            this.bt_closeApp = new System.Windows.Forms.Button();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 38);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1280, 866);
            this.panelBody.TabIndex = 11;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.pnlTop.Controls.Add(this.btn_uploadLog);
            this.pnlTop.Controls.Add(this.btn_Help);
            this.pnlTop.Controls.Add(this.bt_fresh);
            this.pnlTop.Controls.Add(this.bt_sysBarSeparate);
            this.pnlTop.Controls.Add(this.bt_minApp);
            this.pnlTop.Controls.Add(this.bt_closeApp);
            this.pnlTop.Controls.Add(this.lbl_Version);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1280, 38);
            this.pnlTop.TabIndex = 10;
            // 
            // btn_uploadLog
            // 
            this.btn_uploadLog.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_tianxie;
            this.btn_uploadLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_uploadLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_uploadLog.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_uploadLog.FlatAppearance.BorderSize = 0;
            this.btn_uploadLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_uploadLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_uploadLog.Location = new System.Drawing.Point(1109, 0);
            this.btn_uploadLog.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btn_uploadLog.Name = "btn_uploadLog";
            this.btn_uploadLog.Size = new System.Drawing.Size(28, 38);
            this.btn_uploadLog.TabIndex = 1032;
            this.btn_uploadLog.UseVisualStyleBackColor = true;
            this.btn_uploadLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_uploadLog_MouseClick);
            // 
            // btn_Help
            // 
            this.btn_Help.BackgroundImage = global::YxFudao_PC.Properties.Resources.帮助;
            this.btn_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Help.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Help.FlatAppearance.BorderSize = 0;
            this.btn_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Help.Location = new System.Drawing.Point(1137, 0);
            this.btn_Help.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(28, 38);
            this.btn_Help.TabIndex = 1031;
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_CustService_MouseClick);
            // 
            // bt_fresh
            // 
            this.bt_fresh.BackColor = System.Drawing.Color.Transparent;
            this.bt_fresh.BackgroundImage = global::YxFudao_PC.Properties.Resources.bt_fresh;
            this.bt_fresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_fresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_fresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_fresh.FlatAppearance.BorderSize = 0;
            this.bt_fresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_fresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_fresh.Location = new System.Drawing.Point(1165, 0);
            this.bt_fresh.Name = "bt_fresh";
            this.bt_fresh.Size = new System.Drawing.Size(30, 38);
            this.bt_fresh.TabIndex = 1026;
            this.bt_fresh.TabStop = false;
            this.bt_fresh.UseVisualStyleBackColor = false;
            // 
            // bt_sysBarSeparate
            // 
            this.bt_sysBarSeparate.BackColor = System.Drawing.Color.Transparent;
            this.bt_sysBarSeparate.BackgroundImage = global::YxFudao_PC.Properties.Resources.line;
            this.bt_sysBarSeparate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sysBarSeparate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_sysBarSeparate.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_sysBarSeparate.Enabled = false;
            this.bt_sysBarSeparate.FlatAppearance.BorderSize = 0;
            this.bt_sysBarSeparate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.bt_sysBarSeparate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sysBarSeparate.Location = new System.Drawing.Point(1195, 0);
            this.bt_sysBarSeparate.Name = "bt_sysBarSeparate";
            this.bt_sysBarSeparate.Size = new System.Drawing.Size(15, 38);
            this.bt_sysBarSeparate.TabIndex = 1030;
            this.bt_sysBarSeparate.TabStop = false;
            this.bt_sysBarSeparate.UseVisualStyleBackColor = false;
            // 
            // bt_minApp
            // 
            this.bt_minApp.BackColor = System.Drawing.Color.Transparent;
            this.bt_minApp.BackgroundImage = global::YxFudao_PC.Properties.Resources.bt_minApp;
            this.bt_minApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_minApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_minApp.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_minApp.FlatAppearance.BorderSize = 0;
            this.bt_minApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_minApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_minApp.Location = new System.Drawing.Point(1210, 0);
            this.bt_minApp.Name = "bt_minApp";
            this.bt_minApp.Size = new System.Drawing.Size(30, 38);
            this.bt_minApp.TabIndex = 1027;
            this.bt_minApp.TabStop = false;
            this.bt_minApp.UseVisualStyleBackColor = false;
            this.bt_minApp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseClick);
            // 
            // bt_closeApp
            // 
            this.bt_closeApp.BackColor = System.Drawing.Color.Transparent;
            this.bt_closeApp.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_closeApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_closeApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_closeApp.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_closeApp.FlatAppearance.BorderSize = 0;
            this.bt_closeApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_closeApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_closeApp.Location = new System.Drawing.Point(1240, 0);
            this.bt_closeApp.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bt_closeApp.Name = "bt_closeApp";
            this.bt_closeApp.Size = new System.Drawing.Size(40, 38);
            this.bt_closeApp.TabIndex = 1029;
            this.bt_closeApp.TabStop = false;
            this.bt_closeApp.UseVisualStyleBackColor = false;
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Version.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Version.ForeColor = System.Drawing.Color.White;
            this.lbl_Version.Location = new System.Drawing.Point(12, 9);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(79, 20);
            this.lbl_Version.TabIndex = 1025;
            this.lbl_Version.Text = "好分数辅导";
            // 
            // ClassForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 904);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.pnlTop);
            this.Name = "ClassForm";
            this.Text = "ClassForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ClassForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btn_uploadLog;
        private System.Windows.Forms.Button btn_Help;
        private System.Windows.Forms.Button bt_fresh;
        private System.Windows.Forms.Button bt_sysBarSeparate;
        private System.Windows.Forms.Button bt_minApp;
        private System.Windows.Forms.Button bt_closeApp;
    }
}
