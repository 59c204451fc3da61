namespace YxFudao_PC.ComponentV2.IM
{
    partial class FrmViewNotify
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
            this.btnClose = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.lblTitle = new System.Windows.Forms.Label();
            this.rbContent = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ButtonText = null;
            this.btnClose.Enable = true;
            this.btnClose.FillBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnClose.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnClose.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClose.FontColor = System.Drawing.Color.Black;
            this.btnClose.ImageContentSize = new System.Drawing.Rectangle(0, 0, 17, 17);
            this.btnClose.IsSelectd = false;
            this.btnClose.LoadingGif = null;
            this.btnClose.Location = new System.Drawing.Point(525, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 0;
            this.btnClose.Size = new System.Drawing.Size(17, 17);
            this.btnClose.TabIndex = 0;
            this.btnClose.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnClose.TextHorizonAlign = YxFudao_PC.ComponentV2.Common.TextHorizonAlign.center;
            this.btnClose.TextIcon = global::YxFudao_PC.Properties.Resources.closeDefault;
            this.btnClose.TextVerticalAlign = YxFudao_PC.ComponentV2.Common.TextVerticalAlign.middle;
            this.btnClose.TooTtipString = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(225, 36);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(51, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "标题";
            // 
            // rbContent
            // 
            this.rbContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbContent.Location = new System.Drawing.Point(12, 74);
            this.rbContent.Name = "rbContent";
            this.rbContent.Size = new System.Drawing.Size(517, 405);
            this.rbContent.TabIndex = 3;
            this.rbContent.Text = "";
            // 
            // FrmViewNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 505);
            this.Controls.Add(this.rbContent);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmViewNotify";
            this.Text = "FrmViewNotify";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.RichTextBox rbContent;
    }
}
