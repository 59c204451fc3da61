namespace sellaVio.View.Res
{
    partial class MultiInfoEdition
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_ContinueAdd = new CCWin.SkinControl.SkinButton();
            this.btn_UpLoadResources = new CCWin.SkinControl.SkinButton();
            this.lab_uploadTips = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.multiInfoList = new sellaVio.View.Res.MultiInfoList();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ContinueAdd
            // 
            this.btn_ContinueAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ContinueAdd.BackColor = System.Drawing.Color.Transparent;
            this.btn_ContinueAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ContinueAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ContinueAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_ContinueAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_ContinueAdd.DownBack = null;
            this.btn_ContinueAdd.FadeGlow = false;
            this.btn_ContinueAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ContinueAdd.ForeColor = System.Drawing.Color.White;
            this.btn_ContinueAdd.GlowColor = System.Drawing.Color.Transparent;
            this.btn_ContinueAdd.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ContinueAdd.IsDrawGlass = false;
            this.btn_ContinueAdd.Location = new System.Drawing.Point(20, 56);
            this.btn_ContinueAdd.MouseBack = null;
            this.btn_ContinueAdd.Name = "btn_ContinueAdd";
            this.btn_ContinueAdd.NormlBack = null;
            this.btn_ContinueAdd.Radius = 4;
            this.btn_ContinueAdd.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_ContinueAdd.Size = new System.Drawing.Size(64, 26);
            this.btn_ContinueAdd.TabIndex = 49;
            this.btn_ContinueAdd.Text = "继续上传";
            this.btn_ContinueAdd.UseVisualStyleBackColor = false;
            this.btn_ContinueAdd.Click += new System.EventHandler(this.btn_ContinueAdd_Click);
            // 
            // btn_UpLoadResources
            // 
            this.btn_UpLoadResources.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UpLoadResources.BackColor = System.Drawing.Color.Transparent;
            this.btn_UpLoadResources.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_UpLoadResources.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_UpLoadResources.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_UpLoadResources.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_UpLoadResources.DownBack = null;
            this.btn_UpLoadResources.FadeGlow = false;
            this.btn_UpLoadResources.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_UpLoadResources.ForeColor = System.Drawing.Color.White;
            this.btn_UpLoadResources.GlowColor = System.Drawing.Color.Transparent;
            this.btn_UpLoadResources.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_UpLoadResources.IsDrawGlass = false;
            this.btn_UpLoadResources.Location = new System.Drawing.Point(594, 413);
            this.btn_UpLoadResources.MouseBack = null;
            this.btn_UpLoadResources.Name = "btn_UpLoadResources";
            this.btn_UpLoadResources.NormlBack = null;
            this.btn_UpLoadResources.Radius = 4;
            this.btn_UpLoadResources.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_UpLoadResources.Size = new System.Drawing.Size(64, 26);
            this.btn_UpLoadResources.TabIndex = 47;
            this.btn_UpLoadResources.Text = "上传资源";
            this.btn_UpLoadResources.UseVisualStyleBackColor = false;
            this.btn_UpLoadResources.Click += new System.EventHandler(this.btn_UpLoadResources_Click);
            // 
            // lab_uploadTips
            // 
            this.lab_uploadTips.AutoSize = true;
            this.lab_uploadTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lab_uploadTips.Location = new System.Drawing.Point(92, 67);
            this.lab_uploadTips.Name = "lab_uploadTips";
            this.lab_uploadTips.Size = new System.Drawing.Size(269, 12);
            this.lab_uploadTips.TabIndex = 45;
            this.lab_uploadTips.Text = "只能上传PDF/JPG/GIF/BMP文件，且每份不超过10M";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_close.BackgroundImage = global::sellaVio.Properties.Resources.关闭按钮2;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(656, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(28, 27);
            this.bt_close.TabIndex = 39;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 35;
            this.label1.Text = "上传资源";
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label1);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(693, 40);
            this.p_topBar.TabIndex = 48;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // multiInfoList
            // 
            this.multiInfoList.BackColor = System.Drawing.Color.White;
            this.multiInfoList.Location = new System.Drawing.Point(20, 105);
            this.multiInfoList.Name = "multiInfoList";
            this.multiInfoList.Size = new System.Drawing.Size(654, 280);
            this.multiInfoList.TabIndex = 51;
            // 
            // MultiInfoEdition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(693, 460);
            this.Controls.Add(this.multiInfoList);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.btn_ContinueAdd);
            this.Controls.Add(this.btn_UpLoadResources);
            this.Controls.Add(this.lab_uploadTips);
            this.Name = "MultiInfoEdition";
            this.Text = "MultiInfoEdition";
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /*--------------------------- 变量 ---------------------------*/
        #region 控件变量
        private ResourceMain.OpResourceForm curResTypeFrom;
        private CCWin.SkinControl.SkinButton btn_UpLoadResources;
        private System.Windows.Forms.Label lab_uploadTips;
        private CCWin.SkinControl.SkinButton btn_ContinueAdd;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel p_topBar;
        private MultiInfoList multiInfoList;

        #endregion
    }
}
