namespace YxFudao_PC.Component
{
    partial class CircleTiming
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CircleTiming));
            this.panel_backImg = new System.Windows.Forms.Panel();
            this.panel_frontImg = new System.Windows.Forms.Panel();
            this.lbl_secondNums = new System.Windows.Forms.Label();
            this.panel_backImg.SuspendLayout();
            this.panel_frontImg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_backImg
            // 
            this.panel_backImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_backImg.BackgroundImage")));
            this.panel_backImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_backImg.Controls.Add(this.panel_frontImg);
            this.panel_backImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_backImg.Location = new System.Drawing.Point(0, 0);
            this.panel_backImg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_backImg.Name = "panel_backImg";
            this.panel_backImg.Size = new System.Drawing.Size(112, 120);
            this.panel_backImg.TabIndex = 2;
            // 
            // panel_frontImg
            // 
            this.panel_frontImg.BackColor = System.Drawing.Color.Transparent;
            this.panel_frontImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_frontImg.BackgroundImage")));
            this.panel_frontImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_frontImg.Controls.Add(this.lbl_secondNums);
            this.panel_frontImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_frontImg.Location = new System.Drawing.Point(0, 0);
            this.panel_frontImg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_frontImg.Name = "panel_frontImg";
            this.panel_frontImg.Size = new System.Drawing.Size(112, 120);
            this.panel_frontImg.TabIndex = 0;
            // 
            // lbl_secondNums
            // 
            this.lbl_secondNums.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_secondNums.ForeColor = System.Drawing.Color.FromArgb(255, 77, 43);
            this.lbl_secondNums.Location = new System.Drawing.Point(18, 37);
            this.lbl_secondNums.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_secondNums.Name = "lbl_secondNums";
            this.lbl_secondNums.Size = new System.Drawing.Size(75, 47);
            this.lbl_secondNums.TabIndex = 0;
            this.lbl_secondNums.Text = "20s";
            this.lbl_secondNums.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CircleTiming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_backImg);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "CircleTiming";
            this.Size = new System.Drawing.Size(112, 120);
            this.Load += new System.EventHandler(this.CircleTiming_Load);
            this.panel_backImg.ResumeLayout(false);
            this.panel_frontImg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_backImg;
        private System.Windows.Forms.Panel panel_frontImg;
        private System.Windows.Forms.Label lbl_secondNums;
    }
}
