namespace sellaVio.View.DrawBoard.Text
{
    partial class FrmABTextEdit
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
            this.panel_skinTxtBox = new System.Windows.Forms.Panel();
            this.skinTextBox = new CCWin.SkinControl.SkinAlphaWaterTextBox();
            this.SuspendLayout();
            // 
            // panel_skinTxtBox
            // 
            this.panel_skinTxtBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.panel_skinTxtBox.Location = new System.Drawing.Point(0, 0);
            this.panel_skinTxtBox.Name = "panel_skinTxtBox";
            this.panel_skinTxtBox.Size = new System.Drawing.Size(400, 2);
            this.panel_skinTxtBox.TabIndex = 1;
            this.panel_skinTxtBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_skinTxtBox_MouseDown);
            // 
            // skinTextBox
            // 
            this.skinTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinTextBox.BackAlpha = ((byte)(10));
            this.skinTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.skinTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBox.Location = new System.Drawing.Point(12, 12);
            this.skinTextBox.Multiline = true;
            this.skinTextBox.Name = "skinTextBox";
            this.skinTextBox.Size = new System.Drawing.Size(376, 126);
            this.skinTextBox.TabIndex = 2;
            this.skinTextBox.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.skinTextBox.WaterFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinTextBox.WaterText = "确认输入请按enter键(限150字)";
            this.skinTextBox.TextChanged += new System.EventHandler(this.skinTextBox_TextChanged);
            this.skinTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.skinTextBox_KeyDown);
            // 
            // FrmABTextEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::YxFudao_PC.Properties.Resources.透明图片;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.skinTextBox);
            this.Controls.Add(this.panel_skinTxtBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(100, 50);
            this.Name = "FrmABTextEdit";
            this.Opacity = 0.5D;
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.LocationChanged += new System.EventHandler(this.FrmABTextEdit_LocationChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Panel panel_skinTxtBox;
        private CCWin.SkinControl.SkinAlphaWaterTextBox skinTextBox;
    }
}
