namespace YxFudao_PC.ComponentV2.StudentOnlineOrder
{
    partial class ucSelectList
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucSelectList";
            this.Size = new System.Drawing.Size(597, 493);
            this.ResumeLayout(false);
        }
    }
}
