// Stand-in for CCWin.SkinControl.SkinProgressBar of the CCWin skin library: a progress bar drawn from the
// designer's properties: back and bar images or colours (TrackBack/TrackFore), rounded ends, glass, borders and
// the progress text (FormatString with TextFormat Percentage or Proportion).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public enum BackStyle
    {
        Tile,
        Stretch
    }

    public class SkinProgressBar : ProgressBar
    {
        public enum TxtFormat
        {
            None,
            Percentage,
            Proportion
        }

        private Image back, barBack;
        private Color trackBack = Color.FromArgb(185, 185, 185);
        private Color trackFore = Color.FromArgb(15, 181, 43);
        private Color border = Color.FromArgb(158, 158, 158);
        private Color innerBorder = Color.FromArgb(200, 250, 250, 250);
        private RoundStyle radiusStyle = RoundStyle.All, barRadiusStyle = RoundStyle.All;
        private int radius = 8, barRadius = 6;
        private bool barGlass = true;
        private string formatString = "{0:0.0%}";
        private TxtFormat textFormat = TxtFormat.Percentage;
        private BackStyle barBackStyle = BackStyle.Tile;

        public SkinProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get { return back; } set { back = value; Invalidate(); } }
        public Image BarBack { get { return barBack; } set { barBack = value; Invalidate(); } }
        public Color TrackBack { get { return trackBack; } set { trackBack = value; Invalidate(); } }
        public Color TrackFore { get { return trackFore; } set { trackFore = value; Invalidate(); } }
        public Color Border { get { return border; } set { border = value; Invalidate(); } }
        public Color InnerBorder { get { return innerBorder; } set { innerBorder = value; Invalidate(); } }
        public RoundStyle RadiusStyle { get { return radiusStyle; } set { radiusStyle = value; Invalidate(); } }
        public RoundStyle BarRadiusStyle { get { return barRadiusStyle; } set { barRadiusStyle = value; Invalidate(); } }
        public int Radius { get { return radius; } set { radius = Math.Max(0, value); Invalidate(); } }
        public int BarRadius { get { return barRadius; } set { barRadius = Math.Max(0, value); Invalidate(); } }
        public bool BarGlass { get { return barGlass; } set { barGlass = value; Invalidate(); } }
        public string FormatString { get { return formatString; } set { formatString = value; Invalidate(); } }
        public TxtFormat TextFormat { get { return textFormat; } set { textFormat = value; Invalidate(); } }
        public BackStyle BarBackStyle { get { return barBackStyle; } set { barBackStyle = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = ClientRectangle;
            Color parent = Parent != null ? Parent.BackColor : BackColor;
            using (SolidBrush pb = new SolidBrush(Color.FromArgb(255, BackColor.A == 0 ? parent : BackColor))) g.FillRectangle(pb, rect);
            using (GraphicsPath path = SkinPaint.CreatePath(rect, radius, radiusStyle, true))
            {
                if (back != null) SkinPaint.DrawImageIn(g, back, rect);
                else using (SolidBrush tb = new SolidBrush(trackBack)) g.FillPath(tb, path);
                int range = Maximum - Minimum;
                double ratio = range <= 0 ? 0 : (double)(Value - Minimum) / range;
                int w = (int)Math.Round((rect.Width - 2) * ratio);
                if (w > 0)
                {
                    Rectangle bar = new Rectangle(rect.X + 1, rect.Y + 1, w, rect.Height - 2);
                    if (barBack != null)
                    {
                        if (barBackStyle == BackStyle.Stretch) SkinPaint.DrawImageIn(g, barBack, bar);
                        else using (TextureBrush tex = new TextureBrush(barBack)) g.FillRectangle(tex, bar);
                    }
                    else
                    {
                        using (GraphicsPath bp = SkinPaint.CreatePath(bar, barRadius, barRadiusStyle, true))
                        using (SolidBrush fb = new SolidBrush(trackFore))
                        {
                            g.FillPath(fb, bp);
                            if (barGlass && bar.Height > 2)
                            {
                                Rectangle top = new Rectangle(bar.X, bar.Y, bar.Width, bar.Height / 2);
                                using (SolidBrush gb = new SolidBrush(Color.FromArgb(60, Color.White))) g.FillRectangle(gb, top);
                            }
                        }
                    }
                }
                if (innerBorder.A > 0)
                    using (GraphicsPath ip = SkinPaint.CreatePath(Rectangle.Inflate(rect, -1, -1), Math.Max(0, radius - 1), radiusStyle, true))
                    using (Pen p = new Pen(innerBorder)) g.DrawPath(p, ip);
                if (border.A > 0)
                    using (Pen p = new Pen(border)) g.DrawPath(p, path);
                string text = ProgressText(ratio);
                if (!string.IsNullOrEmpty(text))
                    TextRenderer.DrawText(g, text, Font, rect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private string ProgressText(double ratio)
        {
            switch (textFormat)
            {
                case TxtFormat.Percentage:
                    return string.IsNullOrEmpty(formatString) ? string.Empty : string.Format(formatString, ratio);
                case TxtFormat.Proportion:
                    return string.IsNullOrEmpty(formatString) ? Value + "/" + Maximum : string.Format(formatString, Value, Maximum);
                default:
                    return string.Empty;
            }
        }
    }
}
