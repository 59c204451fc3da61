// Stand-in for CCWin.SkinControl.SkinLabel of the CCWin skin library: a label whose text is drawn with a thin
// outline in BorderColor (none when BorderColor is transparent or BorderSize is 0).
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
        private Color borderColor = Color.White;
        private int borderSize = 1;

        public SkinLabel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public int BorderSize { get { return borderSize; } set { borderSize = value < 0 ? 0 : value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (borderSize <= 0 || borderColor.A == 0 || string.IsNullOrEmpty(Text) || borderColor.ToArgb() == ForeColor.ToArgb())
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = SkinButton.ToTextFormat(TextAlign) | TextFormatFlags.WordBreak;
            if (AutoEllipsis) flags |= TextFormatFlags.EndEllipsis;
            if (Image != null) base.OnPaint(e);
            Rectangle rect = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            for (int dx = -borderSize; dx <= borderSize; dx++)
                for (int dy = -borderSize; dy <= borderSize; dy++)
                    if (dx != 0 || dy != 0)
                    {
                        Rectangle r = rect;
                        r.Offset(dx, dy);
                        TextRenderer.DrawText(e.Graphics, Text, Font, r, borderColor, flags);
                    }
            TextRenderer.DrawText(e.Graphics, Text, Font, rect, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }
}
