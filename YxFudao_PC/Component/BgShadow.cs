// Stands in for the missing BgShadow of YxFudao_PC.Component (written from its callers: FrmLogin
// dims the login form with it while the slider-captcha dialog is open; the classroom's praise
// popup GifItemMode, which names it BackgroundShadow, dims the main window while the gif plays).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// A borderless, half-transparent dark window laid over its owner: setting Owner moves it onto
    /// the owner's bounds (a caller may still set Size and Location afterwards).
    /// </summary>
    public class BgShadow : Form
    {
        public BgShadow()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.Opacity = 0.4;
        }

        public new Form Owner
        {
            get { return base.Owner; }
            set
            {
                base.Owner = value;
                if (value != null)
                {
                    this.Bounds = value.Bounds;
                }
            }
        }
    }
}
