namespace YxFudao_PC.View.ClassRoom_new
{
    partial class FrmClassVideoCloseFrm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::YxFudao_PC.Properties.Resources.Video视频;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(32, 15);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(18, 14);
            this.panel1.TabIndex = 0;
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmClassVideoCloseFrm_MouseClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "视频中";
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmClassVideoCloseFrm_MouseClick);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // FrmClassVideoCloseFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(80, 60);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmClassVideoCloseFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.Load += new System.EventHandler(this.FrmClassVideoCloseFrm_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmClassVideoCloseFrm_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
