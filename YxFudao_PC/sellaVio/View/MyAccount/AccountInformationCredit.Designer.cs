namespace sellaVio.View.MyAccount
{
    partial class AccountInformationCredit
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
            this.panel_StartTestList = new System.Windows.Forms.Panel();
            this.pic_accTips = new System.Windows.Forms.PictureBox();
            this.lbl_Num = new System.Windows.Forms.Label();
            this.lbl_NameTitle = new System.Windows.Forms.Label();
            this.panel_StartTestList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_accTips)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_StartTestList
            // 
            this.panel_StartTestList.Controls.Add(this.pic_accTips);
            this.panel_StartTestList.Controls.Add(this.lbl_Num);
            this.panel_StartTestList.Controls.Add(this.lbl_NameTitle);
            this.panel_StartTestList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StartTestList.Location = new System.Drawing.Point(0, 0);
            this.panel_StartTestList.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StartTestList.Name = "panel_StartTestList";
            this.panel_StartTestList.Size = new System.Drawing.Size(780, 130);
            this.panel_StartTestList.TabIndex = 0;
            // 
            // pic_accTips
            // 
            this.pic_accTips.BackgroundImage = global::YxFudao_PC.Properties.Resources.我的账户学分提示;
            this.pic_accTips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_accTips.Location = new System.Drawing.Point(31, 70);
            this.pic_accTips.Name = "pic_accTips";
            this.pic_accTips.Size = new System.Drawing.Size(318, 38);
            this.pic_accTips.TabIndex = 10;
            this.pic_accTips.TabStop = false;
            // 
            // lbl_Num
            // 
            this.lbl_Num.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Num.ForeColor = System.Drawing.Color.White;
            this.lbl_Num.Location = new System.Drawing.Point(117, 13);
            this.lbl_Num.Name = "lbl_Num";
            this.lbl_Num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Num.Size = new System.Drawing.Size(647, 49);
            this.lbl_Num.TabIndex = 2;
            this.lbl_Num.Text = "110";
            this.lbl_Num.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_NameTitle
            // 
            this.lbl_NameTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_NameTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_NameTitle.Location = new System.Drawing.Point(26, 24);
            this.lbl_NameTitle.Name = "lbl_NameTitle";
            this.lbl_NameTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_NameTitle.Size = new System.Drawing.Size(105, 34);
            this.lbl_NameTitle.TabIndex = 0;
            this.lbl_NameTitle.Text = "我的学分";
            this.lbl_NameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AccountInformationCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::YxFudao_PC.Properties.Resources.我的学分;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this.panel_StartTestList);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AccountInformationCredit";
            this.Size = new System.Drawing.Size(780, 130);
            this.panel_StartTestList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_accTips)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_StartTestList;
        private System.Windows.Forms.Label lbl_NameTitle;
        private System.Windows.Forms.Label lbl_Num;
        private System.Windows.Forms.PictureBox pic_accTips;
    }
}
