// Stand-in for CCWin.SkinControl.SkinButton of the CCWin skin library: a button that paints itself from the
// properties the designers set: state images (NormlBack/MouseBack/DownBack), base colours per state, glass and
// glow, border and inner border, rounded corners (RoundStyle, Radius), image and text. State images are drawn
// stretched with the borders given by BackRectangle kept.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        private ControlState controlState = ControlState.Normal;
        private Color baseColor = Color.FromArgb(51, 161, 224);
        private Color borderColor = Color.FromArgb(9, 163, 220);
        private Color innerBorderColor = Color.FromArgb(200, 255, 255, 255);
        private Color glowColor = Color.White;
        private Color mouseBaseColor = Color.Empty;
        private Color downBaseColor = Color.Empty;
        private Image normlBack;
        private Image mouseBack;
        private Image downBack;
        private RoundStyle roundStyle = RoundStyle.All;
        private int radius = 8;
        private bool isDrawGlass = true;
        private bool isDrawBorder = true;
        private bool fadeGlow = true;
        private Size imageSize = new Size(18, 18);
        private Rectangle backRectangle = new Rectangle(10, 10, 10, 10);

        public SkinButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        [Browsable(false)]
        public ControlState ControlState
        {
            get { return controlState; }
            set { if (controlState != value) { controlState = value; Invalidate(); } }
        }

        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public Color InnerBorderColor { get { return innerBorderColor; } set { innerBorderColor = value; Invalidate(); } }
        public Color GlowColor { get { return glowColor; } set { glowColor = value; Invalidate(); } }
        public Color MouseBaseColor { get { return mouseBaseColor; } set { mouseBaseColor = value; Invalidate(); } }
        public Color DownBaseColor { get { return downBaseColor; } set { downBaseColor = value; Invalidate(); } }
        public Image NormlBack { get { return normlBack; } set { normlBack = value; Invalidate(); } }
        public Image MouseBack { get { return mouseBack; } set { mouseBack = value; Invalidate(); } }
        public Image DownBack { get { return downBack; } set { downBack = value; Invalidate(); } }
        public RoundStyle RoundStyle { get { return roundStyle; } set { roundStyle = value; Invalidate(); } }
        public int Radius { get { return radius; } set { radius = Math.Max(0, value); Invalidate(); } }
        public bool IsDrawGlass { get { return isDrawGlass; } set { isDrawGlass = value; Invalidate(); } }
        public bool IsDrawBorder { get { return isDrawBorder; } set { isDrawBorder = value; Invalidate(); } }
        public bool FadeGlow { get { return fadeGlow; } set { fadeGlow = value; Invalidate(); } }
        public Size ImageSize { get { return imageSize; } set { imageSize = value; Invalidate(); } }
        public Rectangle BackRectangle { get { return backRectangle; } set { backRectangle = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = ControlState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) ControlState = ControlState.Pressed;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
                ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            PaintTransparentBackground(g);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Rectangle rect = ClientRectangle;
            Image back = normlBack;
            Color fill = baseColor;
            switch (controlState)
            {
                case ControlState.Hover:
                    back = mouseBack ?? normlBack;
                    fill = mouseBaseColor.IsEmpty ? SkinPaint.Lighten(baseColor, 20) : mouseBaseColor;
                    break;
                case ControlState.Pressed:
                    back = downBack ?? mouseBack ?? normlBack;
                    fill = downBaseColor.IsEmpty ? SkinPaint.Darken(baseColor, 20) : downBaseColor;
                    break;
            }
            if (!Enabled) fill = Color.FromArgb(Math.Min((int)fill.A, 120), fill);
            if (back != null)
            {
                SkinPaint.DrawNineSlice(g, back, rect, backRectangle);
            }
            else if (fill.A > 0)
            {
                using (GraphicsPath path = SkinPaint.CreatePath(rect, radius, roundStyle, true))
                {
                    using (SolidBrush brush = new SolidBrush(fill))
                    {
                        g.FillPath(brush, path);
                    }
                    if (isDrawGlass && rect.Height > 4)
                    {
                        Rectangle glass = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2);
                        using (GraphicsPath top = SkinPaint.CreatePath(glass, radius, roundStyle, true))
                        using (LinearGradientBrush lb = new LinearGradientBrush(glass, Color.FromArgb(fadeGlow && controlState == ControlState.Normal ? 40 : 90, glowColor), Color.FromArgb(10, glowColor), LinearGradientMode.Vertical))
                        {
                            g.FillPath(lb, top);
                        }
                    }
                    if (isDrawBorder)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawPath(pen, path);
                        }
                        Rectangle inner = Rectangle.Inflate(rect, -1, -1);
                        if (inner.Width > 2 && inner.Height > 2 && innerBorderColor.A > 0)
                        {
                            using (GraphicsPath ip = SkinPaint.CreatePath(inner, Math.Max(0, radius - 1), roundStyle, true))
                            using (Pen pen = new Pen(innerBorderColor))
                            {
                                g.DrawPath(pen, ip);
                            }
                        }
                    }
                }
            }
            Rectangle textRect = Rectangle.Inflate(rect, -2, -2);
            if (Image != null)
            {
                Size s = imageSize.Width > 0 && imageSize.Height > 0 ? imageSize : Image.Size;
                Rectangle imgRect;
                if (string.IsNullOrEmpty(Text))
                {
                    imgRect = new Rectangle(rect.X + (rect.Width - s.Width) / 2, rect.Y + (rect.Height - s.Height) / 2, s.Width, s.Height);
                }
                else
                {
                    imgRect = new Rectangle(rect.X + 4, rect.Y + (rect.Height - s.Height) / 2, s.Width, s.Height);
                    textRect = new Rectangle(imgRect.Right + 2, rect.Y, Math.Max(0, rect.Right - imgRect.Right - 4), rect.Height);
                }
                if (Enabled) SkinPaint.DrawImageIn(g, Image, imgRect);
                else ControlPaint.DrawImageDisabled(g, Image, imgRect.X, imgRect.Y, Color.Transparent);
            }
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText, ToTextFormat(TextAlign) | TextFormatFlags.WordBreak);
            }
        }

        private void PaintTransparentBackground(Graphics g)
        {
            Color parentBack = Parent != null ? Parent.BackColor : SystemColors.Control;
            if (BackColor.A == 255) parentBack = BackColor;
            else if (BackColor.A > 0) parentBack = Color.FromArgb(255, BackColor);
            using (SolidBrush b = new SolidBrush(parentBack))
            {
                g.FillRectangle(b, ClientRectangle);
            }
            if (BackColor.A < 255 && Parent != null && Parent.BackgroundImage != null)
            {
                g.TranslateTransform(-Left, -Top);
                g.DrawImage(Parent.BackgroundImage, Parent.ClientRectangle);
                g.ResetTransform();
            }
        }

        internal static TextFormatFlags ToTextFormat(ContentAlignment align)
        {
            TextFormatFlags f = TextFormatFlags.NoPadding;
            switch (align)
            {
                case ContentAlignment.TopLeft: return f | TextFormatFlags.Top | TextFormatFlags.Left;
                case ContentAlignment.TopCenter: return f | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight: return f | TextFormatFlags.Top | TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                case ContentAlignment.MiddleRight: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case ContentAlignment.BottomLeft: return f | TextFormatFlags.Bottom | TextFormatFlags.Left;
                case ContentAlignment.BottomCenter: return f | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.BottomRight: return f | TextFormatFlags.Bottom | TextFormatFlags.Right;
                default: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            }
        }
    }
}
