namespace sellaVio.View.FrmHint
{
    partial class ClassToastFrm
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
            this.lb_Toast = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Toast
            // 
            this.lb_Toast.BackColor = System.Drawing.Color.Transparent;
            this.lb_Toast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Toast.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_Toast.ForeColor = System.Drawing.Color.White;
            this.lb_Toast.Location = new System.Drawing.Point(0, 0);
            this.lb_Toast.Name = "lb_Toast";
            this.lb_Toast.Size = new System.Drawing.Size(390, 60);
            this.lb_Toast.TabIndex = 0;
            this.lb_Toast.Text = "label1";
            this.lb_Toast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClassToastFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lb_Toast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassToastFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.FromArgb(250, 250, 250);
            this.VisibleChanged += new System.EventHandler(this.ClassToastFrm_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_Toast;
    }
}
