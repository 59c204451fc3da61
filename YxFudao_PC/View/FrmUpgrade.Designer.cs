namespace YxFudao_PC.View
{
    partial class FrmUpgrade
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_tip;
        private System.Windows.Forms.PictureBox pB_logo;
        private System.Windows.Forms.Label lbl_curVersion;
        private System.Windows.Forms.Label lbl_curVerNumber;
        private System.Windows.Forms.Button btn_update;
        private System.Windows.Forms.Button bt_closeApp;
        private CCWin.SkinControl.SkinProgressBar pB_updating;
        private System.Windows.Forms.Button btn_restart;
        private System.Windows.Forms.Label lbl_upgrading;
        private System.Windows.Forms.Panel panel_upgrading;
        private System.Windows.Forms.Panel panel_upgradeFinish;
        private System.Windows.Forms.PictureBox pb_icon;
        private System.Windows.Forms.Label lbl_upgradeFinish;
        private System.Windows.Forms.Panel panel_upgrade;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpgrade));
            this.p_topBar = new System.Windows.Forms.Panel();
            this.lbl_tip = new System.Windows.Forms.Label();
            this.pB_logo = new System.Windows.Forms.PictureBox();
            this.lbl_curVersion = new System.Windows.Forms.Label();
            this.lbl_curVerNumber = new System.Windows.Forms.Label();
            this.btn_update = new System.Windows.Forms.Button();
            this.bt_closeApp = new System.Windows.Forms.Button();
            this.pB_updating = new CCWin.SkinControl.SkinProgressBar();
            this.btn_restart = new System.Windows.Forms.Button();
            this.lbl_upgrading = new System.Windows.Forms.Label();
            this.panel_upgrading = new System.Windows.Forms.Panel();
            this.panel_upgradeFinish = new System.Windows.Forms.Panel();
            this.pb_icon = new System.Windows.Forms.PictureBox();
            this.lbl_upgradeFinish = new System.Windows.Forms.Label();
            this.panel_upgrade = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).BeginInit();
            this.panel_upgrading.SuspendLayout();
            this.panel_upgradeFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).BeginInit();
            this.panel_upgrade.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.p_topBar.Enabled = false;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(330, 30);
            this.p_topBar.TabIndex = 12;
            // 
            // lbl_tip
            // 
            this.lbl_tip.AutoSize = true;
            this.lbl_tip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_tip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tip.ForeColor = System.Drawing.Color.White;
            this.lbl_tip.Location = new System.Drawing.Point(4, 5);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Size = new System.Drawing.Size(65, 20);
            this.lbl_tip.TabIndex = 13;
            this.lbl_tip.Text = "系统升级";
            // 
            // pB_logo
            // 
            this.pB_logo.BackgroundImage = global::YxFudao_PC.Properties.Resources.pelrozoLogo;
            this.pB_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pB_logo.Image = global::YxFudao_PC.Properties.Resources.好分数辅导logo小;
            this.pB_logo.Location = new System.Drawing.Point(136, 25);
            this.pB_logo.Name = "pB_logo";
            this.pB_logo.Size = new System.Drawing.Size(75, 70);
            this.pB_logo.TabIndex = 13;
            this.pB_logo.TabStop = false;
            // 
            // lbl_curVersion
            // 
            this.lbl_curVersion.AutoSize = true;
            this.lbl_curVersion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_curVersion.Location = new System.Drawing.Point(131, 110);
            this.lbl_curVersion.Name = "lbl_curVersion";
            this.lbl_curVersion.Size = new System.Drawing.Size(59, 17);
            this.lbl_curVersion.TabIndex = 14;
            this.lbl_curVersion.Text = "当前版本:";
            // 
            // lbl_curVerNumber
            // 
            this.lbl_curVerNumber.AutoSize = true;
            this.lbl_curVerNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_curVerNumber.Location = new System.Drawing.Point(194, 110);
            this.lbl_curVerNumber.Name = "lbl_curVerNumber";
            this.lbl_curVerNumber.Size = new System.Drawing.Size(33, 17);
            this.lbl_curVerNumber.TabIndex = 14;
            this.lbl_curVerNumber.Text = "V1.0";
            // 
            // btn_update
            // 
            this.btn_update.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_update.FlatAppearance.BorderSize = 0;
            this.btn_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_update.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_update.ForeColor = System.Drawing.Color.White;
            this.btn_update.Location = new System.Drawing.Point(119, 165);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(120, 30);
            this.btn_update.TabIndex = 15;
            this.btn_update.Text = "升级到最新版本";
            this.btn_update.UseVisualStyleBackColor = false;
            this.btn_update.Click += new System.EventHandler(this.bt_update_Click);
            // 
            // bt_closeApp
            // 
            this.bt_closeApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_closeApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_closeApp.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_closeApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_closeApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_closeApp.FlatAppearance.BorderSize = 0;
            this.bt_closeApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_closeApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_closeApp.Location = new System.Drawing.Point(330, 0);
            this.bt_closeApp.Name = "bt_closeApp";
            this.bt_closeApp.Size = new System.Drawing.Size(30, 30);
            this.bt_closeApp.TabIndex = 16;
            this.bt_closeApp.TabStop = false;
            this.bt_closeApp.UseVisualStyleBackColor = false;
            this.bt_closeApp.Click += new System.EventHandler(this.bt_closeApp_Click);
            // 
            // pB_updating
            // 
            this.pB_updating.Back = null;
            this.pB_updating.BackColor = System.Drawing.Color.Transparent;
            this.pB_updating.BarBack = null;
            this.pB_updating.BarGlass = false;
            this.pB_updating.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pB_updating.ForeColor = System.Drawing.Color.Red;
            this.pB_updating.FormatString = "";
            this.pB_updating.Location = new System.Drawing.Point(50, 70);
            this.pB_updating.Name = "pB_updating";
            this.pB_updating.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Size = new System.Drawing.Size(250, 4);
            this.pB_updating.TabIndex = 19;
            this.pB_updating.TrackFore = System.Drawing.Color.DodgerBlue;
            // 
            // btn_restart
            // 
            this.btn_restart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_restart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_restart.FlatAppearance.BorderSize = 0;
            this.btn_restart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_restart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_restart.ForeColor = System.Drawing.Color.White;
            this.btn_restart.Location = new System.Drawing.Point(122, 132);
            this.btn_restart.Name = "btn_restart";
            this.btn_restart.Size = new System.Drawing.Size(110, 30);
            this.btn_restart.TabIndex = 21;
            this.btn_restart.Text = "重启好分数辅导";
            this.btn_restart.UseVisualStyleBackColor = false;
            this.btn_restart.Click += new System.EventHandler(this.bt_restart_Click);
            // 
            // lbl_upgrading
            // 
            this.lbl_upgrading.AutoSize = true;
            this.lbl_upgrading.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_upgrading.Location = new System.Drawing.Point(139, 42);
            this.lbl_upgrading.Name = "lbl_upgrading";
            this.lbl_upgrading.Size = new System.Drawing.Size(53, 17);
            this.lbl_upgrading.TabIndex = 22;
            this.lbl_upgrading.Text = "升级中...";
            // 
            // panel_upgrading
            // 
            this.panel_upgrading.Controls.Add(this.panel_upgradeFinish);
            this.panel_upgrading.Controls.Add(this.lbl_upgrading);
            this.panel_upgrading.Controls.Add(this.btn_restart);
            this.panel_upgrading.Controls.Add(this.pB_updating);
            this.panel_upgrading.Location = new System.Drawing.Point(0, 30);
            this.panel_upgrading.Name = "panel_upgrading";
            this.panel_upgrading.Size = new System.Drawing.Size(360, 220);
            this.panel_upgrading.TabIndex = 21;
            // 
            // panel_upgradeFinish
            // 
            this.panel_upgradeFinish.Controls.Add(this.pb_icon);
            this.panel_upgradeFinish.Controls.Add(this.lbl_upgradeFinish);
            this.panel_upgradeFinish.Location = new System.Drawing.Point(115, 37);
            this.panel_upgradeFinish.Name = "panel_upgradeFinish";
            this.panel_upgradeFinish.Size = new System.Drawing.Size(112, 22);
            this.panel_upgradeFinish.TabIndex = 35;
            this.panel_upgradeFinish.Visible = false;
            // 
            // pb_icon
            // 
            this.pb_icon.Image = global::YxFudao_PC.Properties.Resources.UpdateComplete;
            this.pb_icon.Location = new System.Drawing.Point(4, 0);
            this.pb_icon.Name = "pb_icon";
            this.pb_icon.Size = new System.Drawing.Size(23, 20);
            this.pb_icon.TabIndex = 35;
            this.pb_icon.TabStop = false;
            // 
            // lbl_upgradeFinish
            // 
            this.lbl_upgradeFinish.AutoSize = true;
            this.lbl_upgradeFinish.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_upgradeFinish.Location = new System.Drawing.Point(33, 2);
            this.lbl_upgradeFinish.Name = "lbl_upgradeFinish";
            this.lbl_upgradeFinish.Size = new System.Drawing.Size(56, 17);
            this.lbl_upgradeFinish.TabIndex = 34;
            this.lbl_upgradeFinish.Text = "升级完成";
            // 
            // panel_upgrade
            // 
            this.panel_upgrade.Controls.Add(this.pB_logo);
            this.panel_upgrade.Controls.Add(this.lbl_curVersion);
            this.panel_upgrade.Controls.Add(this.lbl_curVerNumber);
            this.panel_upgrade.Controls.Add(this.btn_update);
            this.panel_upgrade.Location = new System.Drawing.Point(0, 30);
            this.panel_upgrade.Name = "panel_upgrade";
            this.panel_upgrade.Size = new System.Drawing.Size(360, 220);
            this.panel_upgrade.TabIndex = 22;
            // 
            // FrmUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.ControlBox = false;
            this.Controls.Add(this.panel_upgrade);
            this.Controls.Add(this.panel_upgrading);
            this.Controls.Add(this.lbl_tip);
            this.Controls.Add(this.bt_closeApp);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Mobile = CCWin.MobileStyle.None;
            this.Name = "FrmUpgrade";
            this.Radius = 2;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pB_logo)).EndInit();
            this.panel_upgrading.ResumeLayout(false);
            this.panel_upgrading.PerformLayout();
            this.panel_upgradeFinish.ResumeLayout(false);
            this.panel_upgradeFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).EndInit();
            this.panel_upgrade.ResumeLayout(false);
            this.panel_upgrade.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
