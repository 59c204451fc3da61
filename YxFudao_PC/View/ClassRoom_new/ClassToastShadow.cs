/*
 * Draws the dark translucent backdrop behind a toast. The form's white background is also its
 * transparency key, and the form runs at 50% opacity, so only the black shape it paints shows, as
 * a soft shadow. SetToastInfo sets the form's size, position and corner mode and forces a repaint.
 * The Paint handler then fills either an all-round path or a left-half-round path inset from the
 * form edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class ClassToastShadow : Form
    {
        /// <summary>
        /// Chosen by SetToastInfo and read on each paint.
        /// </summary>
        ToastShadowMode shadowMode = ToastShadowMode.AllRoundMode;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ClassToastShadow()
        {
            InitializeComponent();
        }

        public void SetToastInfo(Size size, Point location, ToastShadowMode mode = ToastShadowMode.AllRoundMode)
        {
            shadowMode = mode;
            this.Width = size.Width;
            this.Height = size.Height;
            this.Location = location;

            // Invalidate queues a repaint so a changed mode or size is drawn.
            this.Invalidate();
        }

        private void ClassToastShadow_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color c = Color.Black;

            Brush fillBrush = new SolidBrush(c);
            // Inset 4 px at the top and left, leaving 3 px at the right and bottom; the default
            // 390 x 60 form gives a 383 x 53 rectangle at (4, 4).
            Rectangle rect = new Rectangle(4, 4, this.Width - 7, this.Height - 7);
            if (shadowMode == ToastShadowMode.AllRoundMode)
            {
                GraphicsPath gPath = FillRoundedRectPath(g, fillBrush, rect, 4);
            }
            else
            {
                // The radius is half the rectangle height, so each left corner arc spans the full
                // height; height 53 gives radius 26 by integer division.
                GraphicsPath gPath = FillHalfRoundsRectPath(g, fillBrush, rect, rect.Height / 2);
            }
            g.Dispose();
        }

        /// <summary>
        /// 全四角为圆角
        /// </summary>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private GraphicsPath FillRoundedRectPath(Graphics g, Brush b, RectangleF rect, int cornerRadius)
        {
            // High-quality smoothing anti-aliases the curved edges.
            g.SmoothingMode = SmoothingMode.HighQuality;
            GraphicsPath gPath = new GraphicsPath();
            // Each arc sits in a corner square of side 2 * cornerRadius, going clockwise from the
            // top-left corner at 180 degrees; CloseFigure joins the last point back to the first.
            gPath.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);//弧线1
            gPath.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);  //直线1
            gPath.AddArc(rect.Right - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);   //弧线2
            gPath.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);    //直线2
            gPath.AddArc(rect.Right - cornerRadius * 2, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);   //弧线3
            gPath.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom); //直线3
            gPath.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);  //弧线4
            gPath.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);  //直线4
            gPath.CloseFigure();
            g.FillPath(b, gPath);
            return gPath;

        }

        /// <summary>
        /// 左侧两角为圆角
        /// </summary>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private GraphicsPath FillHalfRoundsRectPath(Graphics g, Brush b, RectangleF rect, int cornerRadius)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            GraphicsPath gPath = new GraphicsPath();
            // Only the two left corners are arcs; the right side is drawn square.
            gPath.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);//弧线1
            gPath.AddLine(rect.X + 2 * cornerRadius, rect.Y, rect.Right, rect.Y);  //直线1
            gPath.AddLine(rect.Right, rect.Y, rect.Right, rect.Bottom);    //直线2
            gPath.AddLine(rect.Right, rect.Bottom, rect.X - 2 * cornerRadius, rect.Bottom); //直线3
            gPath.AddArc(rect.X, rect.Bottom - 2 * cornerRadius, cornerRadius * 2, cornerRadius * 2, 90, 90);  //弧线4
            gPath.AddLine(rect.X, rect.Bottom - 2 * cornerRadius, rect.X, rect.Y - 2 * cornerRadius);  //直线4
            gPath.CloseFigure();
            g.FillPath(b, gPath);
            return gPath;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ClassToastShadow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassToastShadow";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClassToastShadow_Paint);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
