namespace sellaVio.View.MyAccount
{
    partial class AccountInformationDoudou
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
            this.lbl_Num = new System.Windows.Forms.Label();
            this.lbl_NameTitle = new System.Windows.Forms.Label();
            this.panel_StartTestList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_StartTestList
            // 
            this.panel_StartTestList.Controls.Add(this.lbl_Num);
            this.panel_StartTestList.Controls.Add(this.lbl_NameTitle);
            this.panel_StartTestList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StartTestList.Location = new System.Drawing.Point(0, 0);
            this.panel_StartTestList.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StartTestList.Name = "panel_StartTestList";
            this.panel_StartTestList.Size = new System.Drawing.Size(780, 130);
            this.panel_StartTestList.TabIndex = 0;
            // 
            // lbl_Num
            // 
            this.lbl_Num.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Num.ForeColor = System.Drawing.Color.White;
            this.lbl_Num.Location = new System.Drawing.Point(117, 35);
            this.lbl_Num.Name = "lbl_Num";
            this.lbl_Num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Num.Size = new System.Drawing.Size(647, 49);
            this.lbl_Num.TabIndex = 2;
            this.lbl_Num.Text = "0";
            this.lbl_Num.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_NameTitle
            // 
            this.lbl_NameTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_NameTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_NameTitle.Location = new System.Drawing.Point(26, 46);
            this.lbl_NameTitle.Name = "lbl_NameTitle";
            this.lbl_NameTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_NameTitle.Size = new System.Drawing.Size(105, 34);
            this.lbl_NameTitle.TabIndex = 0;
            this.lbl_NameTitle.Text = "剩余豆豆";
            this.lbl_NameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AccountInformationDoudou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::YxFudao_PC.Properties.Resources.剩余豆豆;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this.panel_StartTestList);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AccountInformationDoudou";
            this.Size = new System.Drawing.Size(780, 130);
            this.panel_StartTestList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_StartTestList;
        private System.Windows.Forms.Label lbl_NameTitle;
        private System.Windows.Forms.Label lbl_Num;
    }
}
