namespace YxFudao_PC.View.ClassRoom_new
{
    partial class DisconnectToast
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
            this.lb_Toast.TabIndex = 1;
            this.lb_Toast.Text = "label1";
            this.lb_Toast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DisconnectToast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lb_Toast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DisconnectToast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ObserverToast";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.VisibleChanged += new System.EventHandler(this.Toast_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_Toast;
    }
}
