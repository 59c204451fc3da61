// Stand-in for CCWin.SkinClass of the CCWin skin library: the enums the designers set and the drawing helpers
// the skin controls share (rounded paths, state colours).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }

    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }

    public static class SkinPaint
    {
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int c = correction ? 1 : 0;
            int d = Math.Min(radius * 2, Math.Min(rect.Width, rect.Height));
            if (style == RoundStyle.None || d <= 0)
            {
                path.AddRectangle(new Rectangle(rect.X, rect.Y, rect.Width - c, rect.Height - c));
                return path;
            }
            bool tl = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Top;
            bool tr = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Top;
            bool br = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Bottom || style == RoundStyle.BottomRight;
            bool bl = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Bottom || style == RoundStyle.BottomLeft;
            int r = rect.Right - c, b = rect.Bottom - c;
            if (tl) path.AddArc(rect.X, rect.Y, d, d, 180, 90); else path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            if (tr) path.AddArc(r - d, rect.Y, d, d, 270, 90); else path.AddLine(r, rect.Y, r, rect.Y);
            if (br) path.AddArc(r - d, b - d, d, d, 0, 90); else path.AddLine(r, b, r, b);
            if (bl) path.AddArc(rect.X, b - d, d, d, 90, 90); else path.AddLine(rect.X, b, rect.X, b);
            path.CloseFigure();
            return path;
        }

        public static Color Lighten(Color color, int amount)
        {
            return Color.FromArgb(color.A, Math.Min(255, color.R + amount), Math.Min(255, color.G + amount), Math.Min(255, color.B + amount));
        }

        public static Color Darken(Color color, int amount)
        {
            return Color.FromArgb(color.A, Math.Max(0, color.R - amount), Math.Max(0, color.G - amount), Math.Max(0, color.B - amount));
        }

        public static void DrawImageIn(Graphics g, Image image, Rectangle rect)
        {
            if (image == null || rect.Width <= 0 || rect.Height <= 0) return;
            g.DrawImage(image, rect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
        }
    
        /// <summary>Draws an image stretched into rect, keeping the borders given by margins (left, top, right, bottom
        /// as X, Y, Width, Height) unstretched; an empty margin rectangle stretches the whole image.</summary>
        public static void DrawNineSlice(Graphics g, Image image, Rectangle rect, Rectangle margins)
        {
            if (image == null || rect.Width <= 0 || rect.Height <= 0) return;
            int l = Math.Min(margins.X, Math.Min(image.Width, rect.Width) / 2), t = Math.Min(margins.Y, Math.Min(image.Height, rect.Height) / 2);
            int r = Math.Min(margins.Width, Math.Min(image.Width, rect.Width) / 2), b = Math.Min(margins.Height, Math.Min(image.Height, rect.Height) / 2);
            if (l <= 0 && t <= 0 && r <= 0 && b <= 0)
            {
                DrawImageIn(g, image, rect);
                return;
            }
            int[] sx = { 0, l, image.Width - r, image.Width };
            int[] sy = { 0, t, image.Height - b, image.Height };
            int[] dx = { rect.X, rect.X + l, rect.Right - r, rect.Right };
            int[] dy = { rect.Y, rect.Y + t, rect.Bottom - b, rect.Bottom };
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    Rectangle src = Rectangle.FromLTRB(sx[i], sy[j], sx[i + 1], sy[j + 1]);
                    Rectangle dst = Rectangle.FromLTRB(dx[i], dy[j], dx[i + 1], dy[j + 1]);
                    if (src.Width > 0 && src.Height > 0 && dst.Width > 0 && dst.Height > 0)
                        g.DrawImage(image, dst, src, GraphicsUnit.Pixel);
                }
        }
    }
}
