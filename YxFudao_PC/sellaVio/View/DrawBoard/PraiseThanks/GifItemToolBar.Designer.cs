namespace sellaVio.View.DrawBoard.PraiseThanks
{
    partial class GifItemToolBar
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
            this.components = new System.ComponentModel.Container();
            this.flp_panelTool = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipPraise = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flp_panelTool
            // 
            this.flp_panelTool.BackColor = System.Drawing.Color.White;
            this.flp_panelTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flp_panelTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_panelTool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.flp_panelTool.Location = new System.Drawing.Point(0, 0);
            this.flp_panelTool.Name = "flp_panelTool";
            this.flp_panelTool.Size = new System.Drawing.Size(480, 350);
            this.flp_panelTool.TabIndex = 2;
            // 
            // GifItemToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 350);
            this.Controls.Add(this.flp_panelTool);
            this.Name = "GifItemToolBar";
            this.Text = "";
            this.Load += new System.EventHandler(this.GifItemToolBar_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flp_panelTool;
        private System.Windows.Forms.ToolTip tooltipPraise;
    }
}
