/*
 * Shows a small draggable 80x60 tile that raises classVideoOpen when it is clicked, so a
 * subscriber can reopen the video. The form, its panel and its label share the same mouse
 * handlers. Those handlers move the tile with the cursor, kept inside a clamped area of the
 * primary screen's working area. A click that ends a drag is swallowed through isFormChangePos, so
 * dragging does not reopen the video.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class FrmClassVideoCloseFrm : Form
    {
        public delegate void ClassVideoOpen();
        public event ClassVideoOpen classVideoOpen;

        /// <summary>
        /// Form position and screen cursor position captured on a left press; each move is computed
        /// from this same origin, not from the previous move.
        /// </summary>
        Point startLocation = new Point(0, 0);
        Point MouseLocation = new Point(0, 0);
        /// <summary>
        /// True from a left press until any button is released; only then does MouseMove reposition
        /// the form.
        /// </summary>
        Boolean MouseDownNomal = false;//是否允许拖动
        /// <summary>
        /// Set by any MouseMove during a drag and consumed by the next click, so the click that
        /// follows a drag is ignored once.
        /// </summary>
        bool isFormChangePos = false;

        public FrmClassVideoCloseFrm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 视频打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmClassVideoCloseFrm_MouseClick(object sender, MouseEventArgs e)
        {
            if (isFormChangePos)
            {
                isFormChangePos = false;
                return;
            }
            classVideoOpen();
            this.Size = new Size(80, 60);
        }
        /// <summary>
        /// 视频拖拽代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassUserVideoFrm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)//只允许鼠标左键拖动 
            {
                this.startLocation = this.Location;
                MouseLocation = Control.MousePosition;//记录鼠标按下时的屏幕坐标
                MouseDownNomal = true;
            }

        }

        private void ClassUserVideoFrm_MouseMove(object sender, MouseEventArgs e)
        {
            int x = 0;
            int y = 0;
            if (MouseDownNomal)
            {
                Point pt = Control.MousePosition;
                // Example: form at (500,300), pressed at (600,400), cursor now at (650,380) gives
                // x=-50, y=20, so Left=550, Top=280.
                x = MouseLocation.X - pt.X;//MouseLocation.X-pt.X得到的就是鼠标在水平方向移动了多少     
                y = MouseLocation.Y - pt.Y;//MouseLocation.Y-pt.Y得到的就是鼠标在垂直方向移动了多少    

                int width = Screen.PrimaryScreen.WorkingArea.Width;
                int height = Screen.PrimaryScreen.WorkingArea.Height;
                int Left = this.startLocation.X - x;
                int Top = this.startLocation.Y - y;
                // With a 1920x1040 working area and an 80x60 form, Left is capped at 1810 and Top
                // at 970.
                if (!(Left < width - this.Width - 30))
                {
                    Left = width - this.Width - 30;
                }

                if (!(Top < height - this.Height - 10))
                {
                    Top = height - this.Height - 10;
                }
                // Lower bounds are applied after upper bounds, so on a working area too small for
                // both, the form sits at (85,40).
                if (!(Left > 85))
                {
                    Left = 85;
                }

                if (!(Top > 40))
                {
                    Top = 40;
                }
                isFormChangePos = true;
                this.Location = new Point(Left, Top);
            }
        }

        private void ClassUserVideoFrm_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends the drag, though only the left one starts it.
            MouseDownNomal = false;
        }

        private void FrmClassVideoCloseFrm_Load(object sender, EventArgs e)
        {
            this.Size = new Size(80, 60);
        }

    }
}
