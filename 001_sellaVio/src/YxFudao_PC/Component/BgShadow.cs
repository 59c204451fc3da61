// Stands in for the missing BgShadow of YxFudao_PC.Component (written from its caller FrmLogin:
// while the slider-captcha dialog is open, the login form is dimmed by this overlay).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// A borderless, half-transparent dark window laid over its owner.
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
    }
}
