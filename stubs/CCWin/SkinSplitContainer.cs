// Stand-in for CCWin.SkinControl.SkinSplitContainer of the CCWin skin library: a split container whose splitter
// is painted with LineBack/LineBack2 and a small arrow in ArroColor (ArroHoverColor under the mouse).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinSplitContainer : SplitContainer
    {
        private Color lineBack = Color.FromArgb(105, 149, 193);
        private Color lineBack2 = Color.White;
        private Color arroColor = Color.FromArgb(80, 136, 228);
        private Color arroHoverColor = Color.FromArgb(19, 90, 200);
        private bool hover;

        public SkinSplitContainer()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color LineBack { get { return lineBack; } set { lineBack = value; Invalidate(); } }
        public Color LineBack2 { get { return lineBack2; } set { lineBack2 = value; Invalidate(); } }
        public Color ArroColor { get { return arroColor; } set { arroColor = value; Invalidate(); } }
        public Color ArroHoverColor { get { return arroHoverColor; } set { arroHoverColor = value; Invalidate(); } }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool h = SplitterRectangle.Contains(e.Location);
            if (h != hover) { hover = h; Invalidate(SplitterRectangle); }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hover) { hover = false; Invalidate(SplitterRectangle); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = SplitterRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            LinearGradientMode mode = Orientation == Orientation.Vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            using (LinearGradientBrush b = new LinearGradientBrush(r, lineBack, lineBack2, mode)) e.Graphics.FillRectangle(b, r);
            using (SolidBrush ab = new SolidBrush(hover ? arroHoverColor : arroColor))
            {
                int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                Point[] arrow = Orientation == Orientation.Vertical
                    ? new[] { new Point(cx + 2, cy - 4), new Point(cx + 2, cy + 4), new Point(cx - 2, cy) }
                    : new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) };
                e.Graphics.FillPolygon(ab, arrow);
            }
        }
    }
}
