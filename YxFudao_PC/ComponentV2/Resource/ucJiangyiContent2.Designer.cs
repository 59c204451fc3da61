namespace YxFudao_PC.ComponentV2.Resource
{
    partial class ucJiangyiContent2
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
            if (disposing)
                TalveLix.Component.UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucJiangyiContent2));
            this.pnlContent = new YxFudao_PC.ComponentV2.Common.BasePanel();
            this.noDataHint = new YxFudao_PC.ComponentV2.Common.NoDataHint();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.EnableMouseEntry = false;
            this.pnlContent.Location = new System.Drawing.Point(0, 33);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(708, 443);
            this.pnlContent.TabIndex = 0;
            this.pnlContent.SizeChanged += new System.EventHandler(this.pnlContent_SizeChanged);
            // 
            // noDataHint
            // 
            this.noDataHint.ImageSize = new System.Drawing.Size(440, 240);
            this.noDataHint.Location = new System.Drawing.Point(229, 12);
            this.noDataHint.MainTitle = "";
            this.noDataHint.Message = "暂无内容";
            this.noDataHint.Name = "noDataHint";
            this.noDataHint.SetImage = ((System.Drawing.Image)(resources.GetObject("noDataHint.SetImage")));
            this.noDataHint.Size = new System.Drawing.Size(290, 241);
            this.noDataHint.Subtitle = "";
            this.noDataHint.TabIndex = 1;
            this.noDataHint.Visible = false;
            // 
            // ucJiangyiContent2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.noDataHint);
            this.Controls.Add(this.pnlContent);
            this.Name = "ucJiangyiContent2";
            this.Size = new System.Drawing.Size(708, 476);
            this.SizeChanged += new System.EventHandler(this.ucJiangyiContent2_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private YxFudao_PC.ComponentV2.Common.BasePanel pnlContent;
        private YxFudao_PC.ComponentV2.Common.NoDataHint noDataHint;

    }
}
