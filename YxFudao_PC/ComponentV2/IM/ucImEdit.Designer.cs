namespace YxFudao_PC.ComponentV2.IM
{
    partial class ucImEdit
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTools = new System.Windows.Forms.Panel();
            this.btnSendImage = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnSendResource = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.txtEdit = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSend = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.pnlTools.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.BackColor = System.Drawing.Color.White;
            this.pnlTools.Controls.Add(this.btnSendImage);
            this.pnlTools.Controls.Add(this.btnSendResource);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(938, 78);
            this.pnlTools.TabIndex = 0;
            this.pnlTools.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTools_Paint);
            // 
            // btnSendImage
            // 
            this.btnSendImage.BackColor = System.Drawing.Color.Transparent;
            this.btnSendImage.ButtonText = null;
            this.btnSendImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendImage.Enable = true;
            this.btnSendImage.FillBackColor = System.Drawing.Color.Transparent;
            this.btnSendImage.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnSendImage.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnSendImage.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnSendImage.FontColor = System.Drawing.Color.Black;
            this.btnSendImage.HoverFontColor = System.Drawing.Color.Black;
            this.btnSendImage.ImageContentSize = new System.Drawing.Rectangle(0, 0, 20, 20);
            this.btnSendImage.IsSelectd = false;
            this.btnSendImage.LoadingGif = null;
            this.btnSendImage.Location = new System.Drawing.Point(99, 30);
            this.btnSendImage.Margin = new System.Windows.Forms.Padding(6);
            this.btnSendImage.Name = "btnSendImage";
            this.btnSendImage.Radius = 0;
            this.btnSendImage.SelectFontColor = System.Drawing.Color.Black;
            this.btnSendImage.Size = new System.Drawing.Size(33, 33);
            this.btnSendImage.TabIndex = 1;
            this.btnSendImage.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSendImage.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnSendImage.TextHorizonAlign = YxFudao_PC.ComponentV2.Common.TextHorizonAlign.center;
            this.btnSendImage.TextIcon = global::YxFudao_PC.Properties.Resources.imsendimg;
            this.btnSendImage.TextVerticalAlign = YxFudao_PC.ComponentV2.Common.TextVerticalAlign.middle;
            this.btnSendImage.TooTtipString = "发送图片";
            this.btnSendImage.Click += new System.EventHandler(this.btnSendImage_Click);
            // 
            // btnSendResource
            // 
            this.btnSendResource.BackColor = System.Drawing.Color.Transparent;
            this.btnSendResource.ButtonText = null;
            this.btnSendResource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendResource.Enable = true;
            this.btnSendResource.FillBackColor = System.Drawing.Color.Transparent;
            this.btnSendResource.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnSendResource.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnSendResource.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnSendResource.FontColor = System.Drawing.Color.Black;
            this.btnSendResource.HoverFontColor = System.Drawing.Color.Black;
            this.btnSendResource.ImageContentSize = new System.Drawing.Rectangle(0, 0, 20, 20);
            this.btnSendResource.IsSelectd = false;
            this.btnSendResource.LoadingGif = null;
            this.btnSendResource.Location = new System.Drawing.Point(33, 30);
            this.btnSendResource.Margin = new System.Windows.Forms.Padding(6);
            this.btnSendResource.Name = "btnSendResource";
            this.btnSendResource.Radius = 0;
            this.btnSendResource.SelectFontColor = System.Drawing.Color.Black;
            this.btnSendResource.Size = new System.Drawing.Size(33, 33);
            this.btnSendResource.TabIndex = 0;
            this.btnSendResource.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSendResource.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnSendResource.TextHorizonAlign = YxFudao_PC.ComponentV2.Common.TextHorizonAlign.center;
            this.btnSendResource.TextIcon = global::YxFudao_PC.Properties.Resources.imsendres;
            this.btnSendResource.TextVerticalAlign = YxFudao_PC.ComponentV2.Common.TextVerticalAlign.middle;
            this.btnSendResource.TooTtipString = "发送资料";
            this.btnSendResource.Click += new System.EventHandler(this.btnSendResource_Click);
            // 
            // txtEdit
            // 
            this.txtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEdit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(64)))), ((int)(((byte)(81)))));
            this.txtEdit.Location = new System.Drawing.Point(0, 78);
            this.txtEdit.Margin = new System.Windows.Forms.Padding(4);
            this.txtEdit.Multiline = true;
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(938, 102);
            this.txtEdit.TabIndex = 1;
            this.txtEdit.TextChanged += new System.EventHandler(this.txtEdit_TextChanged);
            this.txtEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEdit_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnSend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 180);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(938, 102);
            this.panel1.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.ButtonText = "发送";
            this.btnSend.Enable = false;
            this.btnSend.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.btnSend.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSend.FillFocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(207)))), ((int)(((byte)(255)))));
            this.btnSend.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnSend.FontColor = System.Drawing.Color.White;
            this.btnSend.HoverFontColor = System.Drawing.Color.White;
            this.btnSend.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSend.IsSelectd = false;
            this.btnSend.LoadingGif = null;
            this.btnSend.Location = new System.Drawing.Point(741, 0);
            this.btnSend.Margin = new System.Windows.Forms.Padding(6);
            this.btnSend.Name = "btnSend";
            this.btnSend.Radius = 37;
            this.btnSend.SelectFontColor = System.Drawing.Color.Black;
            this.btnSend.Size = new System.Drawing.Size(156, 57);
            this.btnSend.TabIndex = 2;
            this.btnSend.TextContentSize = new System.Drawing.Rectangle(0, 0, 104, 35);
            this.btnSend.TextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSend.TextHorizonAlign = YxFudao_PC.ComponentV2.Common.TextHorizonAlign.left;
            this.btnSend.TextIcon = null;
            this.btnSend.TextVerticalAlign = YxFudao_PC.ComponentV2.Common.TextVerticalAlign.top;
            this.btnSend.TooTtipString = "";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // ucImEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTools);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucImEdit";
            this.Size = new System.Drawing.Size(938, 282);
            this.pnlTools.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlTools;
        private ComponentV2.Common.BaseButton2 btnSendResource;
        private ComponentV2.Common.BaseButton2 btnSendImage;
        private System.Windows.Forms.TextBox txtEdit;
        private System.Windows.Forms.Panel panel1;
        private ComponentV2.Common.BaseButton2 btnSend;

    }
}
