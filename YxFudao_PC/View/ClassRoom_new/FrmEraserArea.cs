/*
 * Shows a circle the size of the eraser at a given point and hides it again two seconds after the
 * hide timer starts. setFormProperty places and sizes the form. setEraserWidth shows the form,
 * starts the timer and resizes the circle, setEraserLocation centres the circle on a point, and
 * the timer's handler hides the form again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class FrmEraserArea : Form
    {

        /// <summary>
        /// Milliseconds from starting the timer to hiding the circle.
        /// </summary>
        private const int visibleInterval = 2000;
        private System.Timers.Timer visibleTimer;

        #region 变量
        private int eraserWidth = 15;
        public bool isVisible = false;
        #endregion

        public FrmEraserArea()
        {
            InitializeComponent();
            this.visibleTimer = new System.Timers.Timer();

            this.visibleTimer.AutoReset = true;
            this.visibleTimer.Interval = visibleInterval;
            this.visibleTimer.Elapsed += new System.Timers.ElapsedEventHandler(doOnVisibleChange);
        }

        public void setFormProperty(Point formLocation, int formWidth, int formHeight)
        {
            this.Location = formLocation;
            this.Size = new System.Drawing.Size(formWidth, formHeight);
        }
        public void setEraserWidth(int width)
        {
            this.visibleTimer.Start();
            this.isVisible = true;
            this.Visible = true;

            // With the same width the circle already has the right size, so no repaint is needed.
            if (width == this.eraserWidth) return;
            this.eraserWidth = width;
            this.Pnl_Eraser.Invalidate();

        }

        public void setEraserLocation(int x, int y)
        {
            // Centres the panel on (x, y) using the panel's current size, which Paint sets; a size
            // of 15 puts its corner at (x-7, y-7) because of integer division.
            this.Pnl_Eraser.Location = new Point(x - this.Pnl_Eraser.Width / 2, y - this.Pnl_Eraser.Height / 2);
        }

        private void Pnl_Eraser_Paint(object sender, PaintEventArgs e)
        {
            this.Pnl_Eraser.Size = new Size(this.eraserWidth, this.eraserWidth);
            // The box is one pixel smaller than the panel so the right and bottom edges of the
            // outline stay inside it: a width of 15 draws into a 14 by 14 box.
            e.Graphics.DrawEllipse(Pens.DarkGray, new Rectangle(0, 0, this.eraserWidth - 1, this.eraserWidth - 1));
        }

        private void doOnVisibleChange(Object sender, ElapsedEventArgs e)
        {
            // Elapsed fires on a thread-pool thread, so the form is hidden through Invoke; Stop
            // turns the repeating timer into one that fires once for each show.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.isVisible = false;
                    this.Visible = false;
                    this.visibleTimer.Stop();
                }));
            }
            else
            {
                this.isVisible = false;
                this.Visible = false;
                this.visibleTimer.Stop();
            }
        }
    }
}
