namespace YxFudao_PC.ComponentV2.OrderClass
{
    partial class ucOrderClassTeacherSelecter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucOrderClassTeacherSelecter));
            this.noDataHint = new YxFudao_PC.ComponentV2.Common.NoDataHint();
            this.pnlMiddle = new YxFudao_PC.ComponentV2.Common.BasePanel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // noDataHint
            // 
            this.noDataHint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.noDataHint.ImageSize = new System.Drawing.Size(440, 240);
            this.noDataHint.Location = new System.Drawing.Point(150, 69);
            this.noDataHint.MainTitle = "";
            this.noDataHint.Message = "你还没有绑定老师，快去绑定老师吧";
            this.noDataHint.Name = "noDataHint";
            this.noDataHint.SetImage = ((System.Drawing.Image)(resources.GetObject("noDataHint.SetImage")));
            this.noDataHint.Size = new System.Drawing.Size(786, 398);
            this.noDataHint.Subtitle = "";
            this.noDataHint.TabIndex = 1;
            this.noDataHint.Visible = false;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMiddle.BackColor = System.Drawing.Color.Transparent;
            this.pnlMiddle.EnableMouseEntry = false;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 0);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(1087, 516);
            this.pnlMiddle.TabIndex = 0;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picLoading.Image = global::YxFudao_PC.Properties.Resources.loading2;
            this.picLoading.Location = new System.Drawing.Point(540, 246);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(24, 24);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoading.TabIndex = 14;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // ucOrderClassTeacherSelecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.noDataHint);
            this.Controls.Add(this.pnlMiddle);
            this.Name = "ucOrderClassTeacherSelecter";
            this.Size = new System.Drawing.Size(1104, 516);
            this.Load += new System.EventHandler(this.ucOrderClassTeacherSelecter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private YxFudao_PC.ComponentV2.Common.BasePanel pnlMiddle;
        private YxFudao_PC.ComponentV2.Common.NoDataHint noDataHint;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
