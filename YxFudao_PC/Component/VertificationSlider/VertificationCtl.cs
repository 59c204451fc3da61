/*
 * Draws a background image at the control's top-left corner and a second image on top of it at a
 * settable point. Each of the three property setters stores its value and calls Invalidate, so the
 * next OnPaint redraws with the new state. Moving the overlay image is done by setting
 * SliderImagePt again. Both images are drawn at their own pixel size, not scaled to the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace YxFudao_PC.Component.VertificationSlider
{
    public class VertificationCtl : UserControl
    {
        private Image _sliderImage;//需要设置的滑动图
        private Image _bgImage;//底图
        /// <summary>
        /// Starts as the default Point (0,0), so until it is set the slider image is drawn over the
        /// background's top-left corner.
        /// </summary>
        private Point _sliderImagePt;//滑动图位置  
        private IContainer components = null;

        public VertificationCtl()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in OnPaint into an off-screen buffer, so frequent position changes repaint without
            // flicker; ResizeRedraw repaints the whole control on resize.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 设置滑动图
        /// </summary>
        public Image SliderImage
        {
            get { return _sliderImage; }
            set
            {
                _sliderImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置滑动图背景底图
        /// </summary>
        public Image SliderBgImage
        {
            get { return _bgImage; }
            set
            {
                _bgImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置滑动图位置
        /// </summary>
        public Point SliderImagePt
        {
            get { return _sliderImagePt; }
            set
            {
                _sliderImagePt = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle rec;

            // The background is drawn first so the slider image lands on top of it; either image
            // may be null and is then skipped.
            if (SliderBgImage != null)
            {
                rec = new Rectangle(0, 0, SliderBgImage.Width, SliderBgImage.Height);
                g.DrawImage(SliderBgImage, rec);
            }
            if (SliderImage != null)
            {
                // For example, a point of (30,10) and a 40x40 slider image give the rectangle
                // x=30, y=10, width 40, height 40.
                rec = new Rectangle(_sliderImagePt.X, _sliderImagePt.Y, SliderImage.Width, SliderImage.Height);
                g.DrawImage(SliderImage, rec);
            }

            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
