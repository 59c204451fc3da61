namespace sellaVio.View.Lesson
{
    partial class EndCourseShowForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndCourseShowForm));
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_CourseType = new CCWin.SkinControl.SkinLabel();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.cbt_ok = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label1);
            this.p_topBar.Location = new System.Drawing.Point(-1, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(486, 40);
            this.p_topBar.TabIndex = 37;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 35;
            this.label1.Text = "结束连线";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(442, 5);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 39;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // lbl_CourseType
            // 
            this.lbl_CourseType.AutoSize = true;
            this.lbl_CourseType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CourseType.BorderColor = System.Drawing.Color.White;
            this.lbl_CourseType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_CourseType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_CourseType.Location = new System.Drawing.Point(19, 70);
            this.lbl_CourseType.Name = "lbl_CourseType";
            this.lbl_CourseType.Size = new System.Drawing.Size(332, 17);
            this.lbl_CourseType.TabIndex = 42;
            this.lbl_CourseType.Text = "本次连线已经结束，如果连线过程中出现问题，请点击报错。";
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.BaseColor = System.Drawing.Color.White;
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_cancel.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(250, 117);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.Radius = 4;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(120, 32);
            this.cbt_cancel.TabIndex = 48;
            this.cbt_cancel.Text = "关闭";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // cbt_ok
            // 
            this.cbt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_ok.BackColor = System.Drawing.Color.Transparent;
            this.cbt_ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_ok.DownBack = null;
            this.cbt_ok.FadeGlow = false;
            this.cbt_ok.ForeColor = System.Drawing.Color.White;
            this.cbt_ok.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_ok.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.IsDrawGlass = false;
            this.cbt_ok.Location = new System.Drawing.Point(110, 117);
            this.cbt_ok.MouseBack = null;
            this.cbt_ok.Name = "cbt_ok";
            this.cbt_ok.NormlBack = null;
            this.cbt_ok.Radius = 4;
            this.cbt_ok.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_ok.Size = new System.Drawing.Size(120, 32);
            this.cbt_ok.TabIndex = 49;
            this.cbt_ok.Text = "报错";
            this.cbt_ok.UseVisualStyleBackColor = false;
            this.cbt_ok.Click += new System.EventHandler(this.cbt_ok_Click);  
            // 
            // EndCourseShowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 170);
            this.ControlBox = false;
            this.Controls.Add(this.cbt_cancel);
            this.Controls.Add(this.cbt_ok);
            this.Controls.Add(this.lbl_CourseType);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.p_topBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(480, 170);
            this.MinimumSize = new System.Drawing.Size(480, 170);
            this.Name = "EndCourseShowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.p_topBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_close;
        private CCWin.SkinControl.SkinLabel lbl_CourseType;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private CCWin.SkinControl.SkinButton cbt_ok;

        #endregion
    }
}
