namespace sellaVio
{
    partial class ToastControl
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
            this.pannel_tipitem = new System.Windows.Forms.Panel();
            this.lbl_tip = new System.Windows.Forms.Label();
            this.pannel_tipitem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pannel_tipitem
            // 
            this.pannel_tipitem.BackColor = System.Drawing.Color.White;
            this.pannel_tipitem.Controls.Add(this.lbl_tip);
            this.pannel_tipitem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pannel_tipitem.Location = new System.Drawing.Point(0, 0);
            this.pannel_tipitem.Name = "pannel_tipitem";
            this.pannel_tipitem.Size = new System.Drawing.Size(209, 43);
            this.pannel_tipitem.TabIndex = 50;
            // 
            // lbl_tip
            // 
            this.lbl_tip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_tip.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_tip.Location = new System.Drawing.Point(3, 0);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Size = new System.Drawing.Size(206, 43);
            this.lbl_tip.TabIndex = 1;
            this.lbl_tip.Text = "等待学生进入课堂，请勿退出！";
            this.lbl_tip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToastControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 43);
            this.Controls.Add(this.pannel_tipitem);
            this.Name = "ToastControl";
            this.pannel_tipitem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pannel_tipitem;
        private System.Windows.Forms.Label lbl_tip;
    }
}
