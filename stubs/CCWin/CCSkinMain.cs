// Stand-in for CCWin.CCSkinMain of the CCWin skin library: a borderless skinned form that draws its own caption
// (icon, text, close/minimise boxes), a rounded outline and border, and can be dragged with the mouse.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        private int radius = 6;
        private RoundStyle roundStyle = RoundStyle.All;
        private bool showBorder = true;
        private bool showDrawIcon = true;
        private Size closeBoxSize = new Size(32, 24);
        private Size miniSize = new Size(32, 24);
        private int captionHeight = 24;
        private Point dragStart;
        private bool dragging;
        private int hotBox; // 0 none, 1 close, 2 minimise

        public CCSkinMain()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            FormBorderStyle = FormBorderStyle.None;
            Mobile = MobileStyle.Mobile;
            BorderColor = Color.FromArgb(100, 0, 0, 0);
            CaptionColor = Color.Black;
            ShadowColor = Color.Black;
            ShadowWidth = 4;
            Special = true;
            DropBack = true;
        }

        [DefaultValue(6)]
        public int Radius
        {
            get { return radius; }
            set { radius = Math.Max(0, value); UpdateRegion(); Invalidate(); }
        }

        [DefaultValue(typeof(RoundStyle), "All")]
        public RoundStyle RoundStyle
        {
            get { return roundStyle; }
            set { roundStyle = value; UpdateRegion(); Invalidate(); }
        }

        [DefaultValue(true)]
        public bool ShowBorder
        {
            get { return showBorder; }
            set { showBorder = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool ShowDrawIcon
        {
            get { return showDrawIcon; }
            set { showDrawIcon = value; Invalidate(); }
        }

        public Size CloseBoxSize
        {
            get { return closeBoxSize; }
            set { closeBoxSize = value; Invalidate(); }
        }

        public Size MiniSize
        {
            get { return miniSize; }
            set { miniSize = value; Invalidate(); }
        }

        [DefaultValue(24)]
        public int CaptionHeight
        {
            get { return captionHeight; }
            set { captionHeight = Math.Max(0, value); Invalidate(); }
        }

        public MobileStyle Mobile { get; set; }
        public bool Special { get; set; }
        public bool DropBack { get; set; }
        public Point ICoOffset { get; set; }
        public Color BorderColor { get; set; }
        public Color CaptionColor { get; set; }
        /// <summary>
        /// In this stub, Shadow, ShadowColor and ShadowWidth are only stored and nothing draws a
        /// shadow, unlike CCWin, where turning Shadow on shows a shadow around the form.
        /// </summary>
        public bool Shadow { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowWidth { get; set; }

        private bool SelfDrawn
        {
            get { return FormBorderStyle == FormBorderStyle.None; }
        }

        private Rectangle CloseBoxRect
        {
            get
            {
                if (!ControlBox || closeBoxSize.Width <= 0 || closeBoxSize.Height <= 0) return Rectangle.Empty;
                return new Rectangle(ClientSize.Width - closeBoxSize.Width - 1, 1, closeBoxSize.Width, closeBoxSize.Height);
            }
        }

        private Rectangle MiniBoxRect
        {
            get
            {
                if (!ControlBox || !MinimizeBox || miniSize.Width <= 0 || miniSize.Height <= 0) return Rectangle.Empty;
                Rectangle close = CloseBoxRect;
                int right = close.IsEmpty ? ClientSize.Width - 1 : close.Left;
                return new Rectangle(right - miniSize.Width, 1, miniSize.Width, miniSize.Height);
            }
        }

        private void UpdateRegion()
        {
            if (!SelfDrawn || Width <= 0 || Height <= 0) { Region = null; return; }
            if (roundStyle == RoundStyle.None || radius <= 0) { Region = null; return; }
            using (GraphicsPath path = SkinPaint.CreatePath(new Rectangle(0, 0, Width, Height), radius, roundStyle, false))
            {
                Region = new Region(path);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!SelfDrawn) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int x = 6 + ICoOffset.X;
            if (ShowDrawIcon && ShowIcon && Icon != null && captionHeight > 0)
            {
                int s = Math.Min(16, captionHeight - 4);
                g.DrawIcon(Icon, new Rectangle(x, (captionHeight - s) / 2 + ICoOffset.Y, s, s));
                x += s + 4;
            }
            if (captionHeight > 0 && !string.IsNullOrEmpty(Text))
            {
                Rectangle textRect = new Rectangle(x, 0, Math.Max(0, ClientSize.Width - x - closeBoxSize.Width - miniSize.Width), captionHeight);
                TextRenderer.DrawText(g, Text, Font, textRect, CaptionColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            DrawBox(g, CloseBoxRect, hotBox == 1, true);
            DrawBox(g, MiniBoxRect, hotBox == 2, false);
            if (showBorder)
            {
                using (GraphicsPath path = SkinPaint.CreatePath(new Rectangle(0, 0, ClientSize.Width, ClientSize.Height), radius, roundStyle, true))
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
        }

        private void DrawBox(Graphics g, Rectangle rect, bool hot, bool close)
        {
            if (rect.IsEmpty) return;
            if (hot)
            {
                using (SolidBrush brush = new SolidBrush(close ? Color.FromArgb(200, 232, 17, 35) : Color.FromArgb(60, 0, 0, 0)))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            Color color = hot && close ? Color.White : CaptionColor;
            using (Pen pen = new Pen(color, 1.5f))
            {
                int cx = rect.X + rect.Width / 2, cy = rect.Y + rect.Height / 2;
                if (close)
                {
                    g.DrawLine(pen, cx - 4, cy - 4, cx + 4, cy + 4);
                    g.DrawLine(pen, cx + 4, cy - 4, cx - 4, cy + 4);
                }
                else
                {
                    g.DrawLine(pen, cx - 5, cy, cx + 5, cy);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !SelfDrawn) return;
            if (CloseBoxRect.Contains(e.Location) || MiniBoxRect.Contains(e.Location)) return;
            if (Mobile == MobileStyle.Mobile || (Mobile == MobileStyle.TitleMobile && e.Y < captionHeight))
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
                return;
            }
            int hot = CloseBoxRect.Contains(e.Location) ? 1 : MiniBoxRect.Contains(e.Location) ? 2 : 0;
            if (hot != hotBox)
            {
                hotBox = hot;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, Math.Max(captionHeight, closeBoxSize.Height + 2)));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            if (e.Button != MouseButtons.Left || !SelfDrawn) return;
            if (CloseBoxRect.Contains(e.Location)) Close();
            else if (MiniBoxRect.Contains(e.Location)) WindowState = FormWindowState.Minimized;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotBox != 0)
            {
                hotBox = 0;
                Invalidate();
            }
        }
    }
}
