namespace YxFudao_PC.View
{
    partial class ToastShowControl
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
            this.pannel_tipitem = new System.Windows.Forms.Panel();
            this.pic_ShowIcon = new System.Windows.Forms.PictureBox();
            this.lbl_tip = new System.Windows.Forms.Label();
            this.pannel_tipitem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShowIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pannel_tipitem
            // 
            this.pannel_tipitem.BackColor = System.Drawing.Color.White;
            this.pannel_tipitem.Controls.Add(this.pic_ShowIcon);
            this.pannel_tipitem.Controls.Add(this.lbl_tip);
            this.pannel_tipitem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pannel_tipitem.Location = new System.Drawing.Point(0, 0);
            this.pannel_tipitem.Name = "pannel_tipitem";
            this.pannel_tipitem.Size = new System.Drawing.Size(153, 43);
            this.pannel_tipitem.TabIndex = 50;
            // 
            // pic_ShowIcon
            // 
            this.pic_ShowIcon.Image = global::YxFudao_PC.Properties.Resources.ziyuan_icon_error;
            this.pic_ShowIcon.Location = new System.Drawing.Point(0, 0);
            this.pic_ShowIcon.Name = "pic_ShowIcon";
            this.pic_ShowIcon.Size = new System.Drawing.Size(42, 43);
            this.pic_ShowIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_ShowIcon.TabIndex = 0;
            this.pic_ShowIcon.TabStop = false;
            // 
            // lbl_tip
            // 
            this.lbl_tip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_tip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_tip.Location = new System.Drawing.Point(43, 0);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Size = new System.Drawing.Size(110, 43);
            this.lbl_tip.TabIndex = 1;
            this.lbl_tip.Text = "参数错误";
            this.lbl_tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToastShowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(153, 43);
            this.Controls.Add(this.pannel_tipitem);
            this.Name = "ToastShowControl";
            this.pannel_tipitem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShowIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pannel_tipitem;
        private System.Windows.Forms.Label lbl_tip;
        private System.Windows.Forms.PictureBox pic_ShowIcon;
    }
}
