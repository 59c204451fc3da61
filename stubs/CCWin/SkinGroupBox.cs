// Stand-in for CCWin.SkinControl.SkinGroupBox of the CCWin skin library: a group box drawn as a rounded
// rectangle (RoundStyle, RectBackColor, BorderColor) with its title in a rounded box of its own
// (TitleRoundStyle, TitleRectBackColor, TitleBorderColor).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinGroupBox : GroupBox
    {
        private Color borderColor = Color.FromArgb(23, 169, 254);
        private Color rectBackColor = Color.White;
        private RoundStyle roundStyle = RoundStyle.All;
        private int radius = 10;
        private Color titleBorderColor = Color.FromArgb(23, 169, 254);
        private Color titleRectBackColor = Color.White;
        private RoundStyle titleRoundStyle = RoundStyle.All;
        private int titleRadius = 6;

        public SkinGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public Color RectBackColor { get { return rectBackColor; } set { rectBackColor = value; Invalidate(); } }
        public RoundStyle RoundStyle { get { return roundStyle; } set { roundStyle = value; Invalidate(); } }
        public int Radius { get { return radius; } set { radius = Math.Max(0, value); Invalidate(); } }
        public Color TitleBorderColor { get { return titleBorderColor; } set { titleBorderColor = value; Invalidate(); } }
        public Color TitleRectBackColor { get { return titleRectBackColor; } set { titleRectBackColor = value; Invalidate(); } }
        public RoundStyle TitleRoundStyle { get { return titleRoundStyle; } set { titleRoundStyle = value; Invalidate(); } }
        public int TitleRadius { get { return titleRadius; } set { titleRadius = Math.Max(0, value); Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(255, BackColor.A == 0 && Parent != null ? Parent.BackColor : BackColor))) g.FillRectangle(b, ClientRectangle);
            Size ts = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            int top = string.IsNullOrEmpty(Text) ? 0 : ts.Height / 2;
            Rectangle body = new Rectangle(0, top, Width, Height - top);
            using (GraphicsPath path = SkinPaint.CreatePath(body, radius, roundStyle, true))
            using (SolidBrush fb = new SolidBrush(rectBackColor))
            using (Pen pen = new Pen(borderColor))
            {
                g.FillPath(fb, path);
                g.DrawPath(pen, path);
            }
            if (string.IsNullOrEmpty(Text)) return;
            Rectangle title = new Rectangle(8, 0, ts.Width + 8, ts.Height + 2);
            using (GraphicsPath tp = SkinPaint.CreatePath(title, titleRadius, titleRoundStyle, true))
            using (SolidBrush tb = new SolidBrush(titleRectBackColor))
            using (Pen tpen = new Pen(titleBorderColor))
            {
                g.FillPath(tb, tp);
                g.DrawPath(tpen, tp);
            }
            TextRenderer.DrawText(g, Text, Font, title, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
