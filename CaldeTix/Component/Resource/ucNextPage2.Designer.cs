namespace CaldeTix.Component.Resource
{
    partial class ucNextPage2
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
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.TabIndex = 0;
            // 
            // ucNextPage2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ucNextPage2";
            this.Size = new System.Drawing.Size(227, 68);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucNextPage_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucNextPage_MouseClick);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
    }
}
