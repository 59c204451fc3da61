// Stand-in for CCWin.SkinControl.SkinPanel of the CCWin skin library: a panel that draws its state image
// (NormlBack/MouseBack/DownBack) or back colour inside a rounded outline (RoundStyle, Radius) with a BorderColor line.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinPanel : Panel
    {
        private ControlState controlState = ControlState.Normal;
        private Image normlBack, mouseBack, downBack;
        private Color borderColor = Color.Transparent;
        private RoundStyle roundStyle = RoundStyle.None;
        private int radius = 6;

        public SkinPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ControlState ControlState { get { return controlState; } set { controlState = value; Invalidate(); } }
        public Image NormlBack { get { return normlBack; } set { normlBack = value; Invalidate(); } }
        public Image MouseBack { get { return mouseBack; } set { mouseBack = value; Invalidate(); } }
        public Image DownBack { get { return downBack; } set { downBack = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public RoundStyle RoundStyle { get { return roundStyle; } set { roundStyle = value; Invalidate(); } }
        public int Radius { get { return radius; } set { radius = Math.Max(0, value); Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); if (mouseBack != null) ControlState = ControlState.Hover; }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (controlState != ControlState.Normal) ControlState = ControlState.Normal; }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (downBack != null) ControlState = ControlState.Pressed; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (controlState == ControlState.Pressed) ControlState = ControlState.Hover; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (roundStyle == RoundStyle.None || radius <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            Color parent = Parent != null ? Parent.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(255, parent))) e.Graphics.FillRectangle(b, ClientRectangle);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = SkinPaint.CreatePath(ClientRectangle, radius, roundStyle, true))
            using (SolidBrush b = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(b, path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = controlState == ControlState.Pressed ? (downBack ?? mouseBack ?? normlBack) : controlState == ControlState.Hover ? (mouseBack ?? normlBack) : normlBack;
            if (img != null) SkinPaint.DrawImageIn(e.Graphics, img, ClientRectangle);
            if (borderColor.A > 0)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = SkinPaint.CreatePath(ClientRectangle, radius, roundStyle, true))
                using (Pen pen = new Pen(borderColor))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }
    }
}
