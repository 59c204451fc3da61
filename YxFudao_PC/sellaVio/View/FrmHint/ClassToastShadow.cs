/*
 * Draws a black rounded-rectangle backdrop that toastSizeChange sizes and places behind a toast.
 * The paint handler strokes a rounded outline with a 5 px pen, then fills a slightly larger
 * rounded path. White is the transparency key, so only the black shows, at the form's 0.5 opacity.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace sellaVio.View.FrmHint
{
    public partial class ClassToastShadow : Form
    {
        public ClassToastShadow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Invalidate forces a repaint so the shape follows the new width.
        /// </summary>
        public void toastSizeChange(int width,Point location)
        {
            this.Width = width;
            this.Location = location;
            this.Invalidate();
        }
        private void ClassToastShadow_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color shadowColor = Color.Black;
            Brush shadowBg = new SolidBrush(shadowColor);
            Pen shadowp = new Pen(shadowColor, 5);
            // For the designer size of 390 by 60, the outline rect is (5,5,380,50) and the filled
            // gwrect is (4,4,383,53).
            Rectangle rect = new Rectangle(5, 5, this.Width - 10, this.Height - 10);
            Rectangle gwrect = new Rectangle(4, 4, this.Width - 7, this.Height - 7);
            drawRoundedRect(g, shadowp, shadowBg, rect, 14);
            GetRoundedRectPath(g, shadowBg, gwrect, 12);
            g.Dispose();
        }
        /// <summary>
        /// Draws the four edges, each trimmed near the corners, then four 90-degree corner arcs
        /// whose diameter is twice the radius; nothing is filled here.
        /// </summary>
        private void drawRoundedRect(Graphics g, Pen pen, Brush b, RectangleF rec, int radius)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.DrawLine(pen, new PointF(rec.X + radius - 1, rec.Y), new PointF(rec.X + rec.Width - radius + 1, rec.Y));
            g.DrawLine(pen, new PointF(rec.X + radius - 1, rec.Y + rec.Height), new PointF(rec.X + rec.Width - radius + 1, rec.Y + rec.Height));
            g.DrawLine(pen, new PointF(rec.X, rec.Y + radius - 1), new PointF(rec.X, rec.Y + rec.Height - radius + 1));
            g.DrawLine(pen, new PointF(rec.X + rec.Width, rec.Y + radius - 1), new PointF(rec.X + rec.Width, rec.Y + rec.Height - radius + 1));

            g.DrawArc(pen, new RectangleF(rec.X, rec.Y, radius * 2, radius * 2), 180, 90);
            g.DrawArc(pen, new RectangleF(rec.X + rec.Width - radius * 2, rec.Y, radius * 2, radius * 2), 270, 90);
            g.DrawArc(pen, new RectangleF(rec.X, rec.Y + rec.Height - radius * 2, radius * 2, radius * 2), 90, 90);
            g.DrawArc(pen, new RectangleF(rec.X + rec.Width - radius * 2, rec.Y + rec.Height - radius * 2, radius * 2, radius * 2), 0, 90);
        }
        /// <summary>
        /// Builds a closed path clockwise from the top-left arc, fills it with the brush on the
        /// given Graphics, and returns the path; the paint handler ignores the returned value.
        /// </summary>
        public GraphicsPath GetRoundedRectPath(Graphics g,Brush b,RectangleF rect, int cornerRadius)
        {

            GraphicsPath path = new GraphicsPath();

            path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);

            path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);

            path.AddArc(rect.Right - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);

            path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);

            path.AddArc(rect.Right - cornerRadius * 2, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);

            path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);

            path.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);

            path.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);

            path.CloseFigure();

            g.FillPath(b, path);

            return path;


        }
    }
}
