/*
 * Shows a borderless, top-most window with a picture and an optional caption, and closes it from a
 * UI-thread timer after the given time. ShowLoading is the only entry point and creates a new
 * window on each call, so calls do not replace one another.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.ThanksPraise
{
    /// <summary>
    /// Stand-in for the kit's thanks / praise animation of the classroom tool window
    /// (DrawBoardToolForm "GifThanks" / "GifPraise"): the GIF plays with its text below, centred
    /// over the given window, and the window closes itself after the given milliseconds.
    /// </summary>
    public class FrmThanksPraise : Form
    {
        private PictureBox picGif;
        private Label lblText;
        private Timer closeTimer;

        public FrmThanksPraise()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows image (an animated GIF plays) and text over parent for milliseconds ms. Must be
        /// called on parent's UI thread.
        /// </summary>
        public static void ShowLoading(Form parent, Image image, string text, int milliseconds)
        {
            FrmThanksPraise frm = new FrmThanksPraise();
            frm.picGif.Image = image;
            frm.lblText.Text = text ?? string.Empty;
            // A null or empty text hides the caption strip.
            frm.lblText.Visible = !string.IsNullOrEmpty(text);
            if (parent != null && !parent.IsDisposed)
            {
                Rectangle bounds = parent.Bounds;
                // Centres the window over the parent's outer bounds. For example, a parent at X
                // 100 and 1000 wide with this 300-wide window gives X = 100 + (1000 - 300) / 2 =
                // 450.
                frm.Location = new Point(bounds.X + (bounds.Width - frm.Width) / 2, bounds.Y + (bounds.Height - frm.Height) / 2);
                frm.Show(parent);
            }
            else
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
            }
            // A Windows Forms timer interval must be at least 1, so 0 or a negative time becomes 1
            // ms.
            frm.closeTimer.Interval = Math.Max(1, milliseconds);
            frm.closeTimer.Start();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            // Closing a window opened with Show also disposes it, and Dispose then disposes the
            // timer.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picGif = new PictureBox();
            this.lblText = new Label();
            this.closeTimer = new Timer();
            this.SuspendLayout();
            this.picGif.BackColor = Color.Transparent;
            this.picGif.Location = new Point(0, 0);
            this.picGif.Name = "picGif";
            this.picGif.Size = new Size(300, 240);
            this.picGif.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblText.BackColor = Color.FromArgb(120, 0, 0, 0);
            this.lblText.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblText.ForeColor = Color.White;
            this.lblText.Location = new Point(0, 244);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(300, 36);
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Magenta;
            this.TransparencyKey = Color.Magenta;
            this.ClientSize = new Size(300, 280);
            this.Controls.Add(this.picGif);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmThanksPraise";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
