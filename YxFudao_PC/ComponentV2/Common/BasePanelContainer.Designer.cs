namespace YxFudao_PC.ComponentV2.Common
{
    partial class BasePanelContainer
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
            this.AutoScroll = true;
            this.ResumeLayout(false);
        }
    }
}
