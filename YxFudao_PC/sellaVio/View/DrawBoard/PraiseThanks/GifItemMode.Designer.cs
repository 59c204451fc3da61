namespace sellaVio.View.DrawBoard.PraiseThanks
{
    partial class GifItemMode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_gifName = new System.Windows.Forms.Label();
            this.picBox_Gif = new System.Windows.Forms.PictureBox();
            this.panel_itemMode = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Gif)).BeginInit();
            this.panel_itemMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_gifName
            // 
            this.lbl_gifName.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_gifName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_gifName.Location = new System.Drawing.Point(0, 114);
            this.lbl_gifName.Name = "lbl_gifName";
            this.lbl_gifName.Size = new System.Drawing.Size(150, 37);
            this.lbl_gifName.TabIndex = 1;
            this.lbl_gifName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBox_Gif
            // 
            this.picBox_Gif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBox_Gif.Location = new System.Drawing.Point(16, 11);
            this.picBox_Gif.Name = "picBox_Gif";
            this.picBox_Gif.Size = new System.Drawing.Size(121, 101);
            this.picBox_Gif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_Gif.TabIndex = 0;
            this.picBox_Gif.TabStop = false;
            this.picBox_Gif.Click += new System.EventHandler(this.picBox_Gif_Click);
            // 
            // panel_itemMode
            // 
            this.panel_itemMode.Controls.Add(this.picBox_Gif);
            this.panel_itemMode.Controls.Add(this.lbl_gifName);
            this.panel_itemMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_itemMode.Location = new System.Drawing.Point(0, 0);
            this.panel_itemMode.Name = "panel_itemMode";
            this.panel_itemMode.Size = new System.Drawing.Size(150, 165);
            this.panel_itemMode.TabIndex = 2;
            // 
            // GifItemMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_itemMode);
            this.Name = "GifItemMode";
            this.Size = new System.Drawing.Size(150, 165);
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Gif)).EndInit();
            this.panel_itemMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox picBox_Gif;
        private System.Windows.Forms.Label lbl_gifName;
        private System.Windows.Forms.Panel panel_itemMode;
    }
}
