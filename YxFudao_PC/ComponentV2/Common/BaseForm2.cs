// Stands in for the missing BaseForm2 of ComponentV2.Common (written from its subclass Toast): a
// borderless skinned window whose background alpha (BackColorAlpha) sets how opaque it is, and that a
// left-button press drags unless SkinMovable is off.
using System;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// Borderless skinned base window.
    /// </summary>
    public class BaseForm2 : Form
    {
        private int backColorAlpha = 255;
        private bool skinMovable = true;

        public BaseForm2()
        {
            this.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Alpha of the window, 0 (clear) to 255 (opaque); values outside are clamped.
        /// </summary>
        public int BackColorAlpha
        {
            get { return backColorAlpha; }
            set
            {
                backColorAlpha = Math.Max(0, Math.Min(255, value));
                this.Opacity = backColorAlpha / 255.0;
            }
        }

        /// <summary>
        /// Whether a left-button press on the window moves it.
        /// </summary>
        public bool SkinMovable
        {
            get { return skinMovable; }
            set { skinMovable = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (skinMovable && e.Button == MouseButtons.Left)
            {
                // WM_SYSCOMMAND with SC_MOVE + HTCAPTION moves the window as if its caption were held.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x112, 0xF012, 0);
            }
        }
    }
}
