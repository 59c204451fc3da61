// Stand-in for CCWin.SkinControl.SkinTrackBar of the CCWin skin library: a track bar drawn with a track and a
// thumb in BaseColor (or the Track/Bar images), HSLTrackBarStyle choosing how the filled part is shaded.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public enum HSLTrackBarStyle
    {
        None,
        Hue,
        Saturation,
        Lightness,
        Opacity
    }

    public class SkinTrackBar : TrackBar
    {
        private Color baseColor = Color.FromArgb(51, 161, 224);
        private Image track, bar;
        private HSLTrackBarStyle barStyle = HSLTrackBarStyle.None;
        private Rectangle backRectangle = new Rectangle(10, 10, 10, 10);
        private bool dragging;

        public SkinTrackBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            // The skin bar's range is 0..100 by default (designers set only Minimum and Value, e.g. FrmImgSelector 50/80).
            Maximum = 100;
        }

        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }
        public Image Track { get { return track; } set { track = value; Invalidate(); } }
        public Image Bar { get { return bar; } set { bar = value; Invalidate(); } }
        public HSLTrackBarStyle BarStyle { get { return barStyle; } set { barStyle = value; Invalidate(); } }
        public Rectangle BackRectangle { get { return backRectangle; } set { backRectangle = value; Invalidate(); } }

        private int ThumbX()
        {
            int range = Maximum - Minimum;
            double r = range <= 0 ? 0 : (double)(Value - Minimum) / range;
            return 6 + (int)Math.Round((Width - 12) * r);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(255, BackColor.A == 0 && Parent != null ? Parent.BackColor : BackColor))) g.FillRectangle(b, ClientRectangle);
            int cy = Height / 2, x = ThumbX();
            Rectangle trackRect = new Rectangle(6, cy - 2, Width - 12, 4);
            if (track != null) SkinPaint.DrawNineSlice(g, track, trackRect, backRectangle);
            else using (SolidBrush tb = new SolidBrush(Color.FromArgb(220, 220, 220))) g.FillRectangle(tb, trackRect);
            Rectangle filled = new Rectangle(6, cy - 2, Math.Max(0, x - 6), 4);
            if (filled.Width > 0)
            {
                if (barStyle == HSLTrackBarStyle.Opacity)
                    using (LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(6, cy - 2, Width - 12 + 1, 4), Color.FromArgb(40, baseColor), baseColor, LinearGradientMode.Horizontal)) g.FillRectangle(lb, filled);
                else
                    using (SolidBrush fb = new SolidBrush(baseColor)) g.FillRectangle(fb, filled);
            }
            Rectangle thumb = new Rectangle(x - 6, cy - 6, 12, 12);
            if (bar != null) g.DrawImage(bar, thumb);
            else
                using (SolidBrush wb = new SolidBrush(Color.White))
                using (Pen p = new Pen(baseColor, 2f))
                {
                    g.FillEllipse(wb, thumb);
                    g.DrawEllipse(p, thumb);
                }
        }

        private void SetFromMouse(int mx)
        {
            int range = Maximum - Minimum;
            if (Width <= 12) return;
            double r = Math.Max(0, Math.Min(1, (mx - 6) / (double)(Width - 12)));
            Value = Minimum + (int)Math.Round(range * r);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            dragging = true;
            SetFromMouse(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) SetFromMouse(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            Invalidate();
        }
    }
}
