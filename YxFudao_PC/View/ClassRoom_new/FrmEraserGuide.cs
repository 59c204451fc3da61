// Stands in for the missing FrmEraserGuide of View.ClassRoom_new (written from its caller, the
// classroom board DrawBoardMainForm: the eraser hint it shows beside the eraser button the first
// times the eraser is chosen (QuickShowEnum.Eraser, "橡皮擦指引")).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// A small hint bubble on how to erase; a click on it or a few seconds hide it.
    /// </summary>
    public class FrmEraserGuide : GuiMain
    {
        private const int ShowSeconds = 5;
        private readonly Timer hideTimer = new Timer();
        private Label lblHint;

        public FrmEraserGuide()
        {
            InitializeComponent();
            hideTimer.Interval = ShowSeconds * 1000;
            hideTimer.Tick += (s, e) => { hideTimer.Stop(); this.Visible = false; };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                hideTimer.Stop();
                hideTimer.Start();
            }
            else
            {
                hideTimer.Stop();
            }
        }

        private void InitializeComponent()
        {
            this.lblHint = new Label();
            this.SuspendLayout();
            this.lblHint.Dock = DockStyle.Fill;
            this.lblHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHint.ForeColor = Color.White;
            this.lblHint.Padding = new Padding(10, 0, 10, 0);
            this.lblHint.Text = "按住鼠标左键拖动即可擦除，可在橡皮擦菜单中调整擦除大小";
            this.lblHint.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHint.Click += (s, e) => { this.Visible = false; };
            this.Controls.Add(this.lblHint);
            this.BackColor = Color.FromArgb(29, 174, 248);
            this.ClientSize = new Size(220, 56);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Visible = false;
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hideTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
