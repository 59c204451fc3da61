/*
 * Hosts one child control over a transparent, double-buffered board with a swappable background
 * image. SetRotateControl must run first, since SetRotateControlLocation does nothing until a
 * child is set; it then keeps the child inside the board's bounds. SetRotatedImage and ClearAll
 * dispose the image the board currently holds.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 自旋转插件画板类
    /// </summary>
    public partial class RotateDrawBoard : UserControl, IRotateDrawBoard
    {
        /// <summary>
        /// 需要自旋转的控件
        /// </summary>
        Control rotateControl = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public RotateDrawBoard()
        {
            InitializeComponent();
            // With these styles the board paints itself off-screen and repaints in full on resize,
            // which reduces flicker when the background image is large.
            this.SetStyle(
                    ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer
                    | ControlStyles.OptimizedDoubleBuffer, true);
        }


        /// <summary>
        /// 设置需要旋转的控件
        /// </summary>
        /// <param name="ctrl"></param>
        public void SetRotateControl(Control ctrl)
        {
            this.rotateControl = ctrl;
            this.Controls.Add(this.rotateControl);
            this.rotateControl.BringToFront();
        }


        /// <summary>
        ///  设置旋转控件位置
        /// </summary>
        /// <param name="location"></param>
        public void SetRotateControlLocation(Point location)
        {
            if (this.rotateControl == null)
            {
                return;
            }

            if (location.X < 0)
            {
                location.X = 0;
            }
            // Clamped values get a 2-pixel margin. Example: board width 726, child width 100, X
            // 700 becomes 624. X exactly 626 is not clamped, so it stays flush with the edge.
            if (location.X > (this.Width - this.rotateControl.Width))
            {
                location.X = this.Width - this.rotateControl.Width - 2;
            }
            if (location.Y < 0)
            {
                location.Y = 0;
            }
            if (location.Y > (this.Height - this.rotateControl.Height))
            {
                location.Y = this.Height - this.rotateControl.Height - 2;
            }

            this.rotateControl.Location = location;
        }

        /// <summary>
        /// 传入已旋转图片（大小应等于3页大小）
        /// </summary>
        /// <param name="rotatedImage"></param>
        public void SetRotatedImage(System.Drawing.Image rotatedImage)
        {
            if (rotatedImage == null)
                return;
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            // The board now owns this image and will dispose it on the next call or in ClearAll,
            // so callers should not dispose it or reuse it.
            this.BackgroundImage = rotatedImage;

        }

        /// <summary>
        /// 清除所有画板缓存
        /// </summary>
        /// <param name="isDispose">是否清除本对象，true：清除</param>
        public void ClearAll(bool isDispose)
        {
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
                // The board is hidden only when an image was cleared. With no image set it stays
                // visible.
                this.Visible = false;
            }
            if (isDispose)
            {
                base.Dispose();
            }
        }
    }
}
