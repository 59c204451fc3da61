/*
 * Builds closed GDI+ outlines for rectangles with a chosen set of rounded corners. RoundStyle
 * names which corners are rounded, and CreatePath turns a rectangle, a corner size and that style
 * into one closed figure made of quarter-circle arcs and straight lines.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using CCWin;

namespace sellaVio.Gui
{
    /// <summary> 圆角方向 </summary>
    public enum RoundStyle
    {
        /// <summary> 不是圆角 </summary>
        None,
        /// <summary> 四个角都为圆角 </summary>
        All,
        /// <summary> 左上角、左下角为圆角 </summary>
        Left,
        /// <summary> 右上角、右下角为圆角 </summary>
        Right,
        /// <summary> 左上角、右上角为圆角 </summary>
        Top,
        /// <summary> 左下角、右下角为圆角 </summary>
        Bottom,
        /// <summary> 左下角为圆角 </summary>
        BottomLeft,
        /// <summary> 右下角为圆角 </summary>
        BottomRight
    }



    /// <summary>
    /// Holds no state; each call returns a new GraphicsPath, which the caller owns and disposes.
    /// </summary>
    public static class GraphicsPathHelper
    {

        /// <summary> 创建一个 GraphicsPath 对象 </summary>
        /// <param name="rect"> 要创建的区域 </param>
        /// <param name="radius"> 圆角角度 </param>
        /// <param name="style"> 圆角方向 </param>
        /// <param name="correction"> 是否修正 </param>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // With correction on, the right and bottom edges are pulled in by one pixel, because
            // Rectangle.Right and Bottom lie one past the last pixel. For rect (0, 0, 100, 40) and
            // radius 10, the right arcs start at x = 100 - 10 - 1 = 89 and the bottom arcs at y =
            // 40 - 10 - 1 = 29.
            int c = correction ? 1 : 0;
            switch (style)
            {
                case RoundStyle.None:
                    graphicsPath.AddRectangle(rect);
                    break;
                // Edges between corners are not added explicitly: GraphicsPath joins each new
                // segment to the end of the previous one with a straight line, and CloseFigure
                // supplies the last edge.
                case RoundStyle.All:
                    // radius is used as the width and height of each arc's bounding box, so the
                    // visible corner radius is half of it. Angles run clockwise from the positive
                    // x-axis, so 180 with a 90 sweep draws the top-left corner from its left side
                    // up to its top.
                    graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // This line is the square right edge; the top and bottom edges come from the
                    // automatic joins to the neighbouring arcs.
                    graphicsPath.AddLine(rect.Right - c, rect.Y, rect.Right - c, rect.Bottom - c);
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                    // The left edge runs bottom to top so the path keeps one direction around the
                    // shape, and the closing line joins (X, Y) back to the top-right arc.
                    graphicsPath.AddLine(rect.X, rect.Bottom - c, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                    graphicsPath.AddLine(rect.Right - c, rect.Bottom - c, rect.X, rect.Bottom - c);
                    break;
                case RoundStyle.Bottom:
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                    graphicsPath.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    graphicsPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                    // The top edge starts at (X, Y), so the automatic join from the arc's end runs
                    // up the left side to the square top-left corner.
                    graphicsPath.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
                    graphicsPath.AddLine(rect.Right - c, rect.Y, rect.Right - c, rect.Bottom - c);
                    break;
                case RoundStyle.BottomRight:
                    graphicsPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                    graphicsPath.AddLine(rect.X, rect.Bottom - c, rect.X, rect.Y);
                    graphicsPath.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
                    break;
            }
            // Closes the outline with a line from the last point back to the first. A style value
            // outside the listed cases leaves the path empty.
            graphicsPath.CloseFigure();
            return graphicsPath;
        }
    }
}
