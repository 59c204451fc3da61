/*
 * Panel that draws its own border with a separate color per side. The four low bits of
 * BorderSideVisual choose which sides use BorderColor; the remaining sides use BorderNoneColor.
 * Each setter invalidates the panel so the change is repainted. OnPaint draws the border onto the
 * window device context only when BorderStyle is FixedSingle, which SetValAtOnce also switches on.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    public class PanelEx : System.Windows.Forms.Panel
    {
        private Color _borderColor = Color.Black;//默认选择颜色
        private Color _borderNoneColor = Color.Black;//默认选择颜色
        private int _borderWidth = 1;//边框宽
        /// <summary>
        /// Bit mask of the sides drawn in _borderColor; 0x0F draws all four in it, 0 none.
        /// </summary>
        private int _borderSideVisualVal = 0x0F;//0x01:下,0x02:右,0x04:上,0x8:左 没有显示值为0
        private bool _isRedrawBorder = true;//是否重绘边框

        /// <summary>
        /// The sides of BorderSideVisual by name, for designers that combine them with |; a
        /// combination converts to the int value BorderSideVisual takes.
        /// </summary>
        public struct BorderSideStyle
        {
            private readonly int value;
            private BorderSideStyle(int value) { this.value = value; }
            public static readonly BorderSideStyle LeftBottuomVisual = new BorderSideStyle(0x01);
            public static readonly BorderSideStyle RightBottomVisual = new BorderSideStyle(0x02);
            public static readonly BorderSideStyle RightTopVisual = new BorderSideStyle(0x04);
            public static readonly BorderSideStyle LeftTopVisual = new BorderSideStyle(0x08);
            /// <summary>
            /// Combining LeftBottuomVisual with RightTopVisual yields 0x05, which converts to int
            /// for BorderSideVisual.
            /// </summary>
            public static BorderSideStyle operator |(BorderSideStyle a, BorderSideStyle b) { return new BorderSideStyle(a.value | b.value); }
            public static implicit operator int(BorderSideStyle s) { return s.value; }
        }

        public PanelEx()
        {
            // Double buffering is off and UserPaint on, so OnPaint draws straight to the window;
            // ResizeRedraw repaints the whole panel after every resize so the border follows the
            // new edges.
            this.SetStyle(ControlStyles.DoubleBuffer, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        [Category("Appearance"), Description("是否重绘边框")]
        public bool IsRedrawBorder
        {
            get
            {
                return _isRedrawBorder;
            }
            set
            {
                _isRedrawBorder = value;
                Invalidate();
            }
        }

        [Category("Appearance"), Description("组件的边框颜色。")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Color for sides whose bit in BorderSideVisual is clear.
        /// </summary>
        public Color BorderNoneColor
        {
            get
            {
                return _borderNoneColor;
            }
            set
            {
                _borderNoneColor = value;
                Invalidate();
            }
        }

        [Category("Appearance"), Description("组件的边框宽度。")]
        public int BorderWidth
        {
            get
            {
                return _borderWidth;
            }
            set
            {
                _borderWidth = value;
                Invalidate();
            }
        }

        
        public int BorderSideVisual
        {
            get
            {
                return _borderSideVisualVal;
            }
            set
            {
                // Out-of-range input resets to all sides instead of failing, e.g. 0x10 or -1
                // become 0x0F.
                if (value < 0 || value > 0x0F)
                {
                    _borderSideVisualVal = 0x0F;
                }
                else
                {
                    _borderSideVisualVal = value;
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Stores side as given, without the 0 to 0x0F check of BorderSideVisual, and forces
        /// FixedSingle so OnPaint draws the border.
        /// </summary>
        public void SetValAtOnce(int side, Color bodercolor)
        {
            _borderSideVisualVal = side;
            _borderColor = bodercolor;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Invalidate();
        }


      

        [DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle && Handle != IntPtr.Zero)
            {
                try
                {
                    // The window DC covers the non-client area as well, so the rectangle from 0,0
                    // to Width,Height lies on the outer edge of the whole window.
                    IntPtr hdc = GetWindowDC(this.Handle);
                    Graphics gfx = Graphics.FromHdc(hdc);
                   
                    //0x01:下,0x02:右,0x04:上,0x8:左 没有显示值为0
                    Color topVal = (BorderSideVisual & 0x8) == 0x8 ? _borderColor : _borderNoneColor;
                    Color rightVal = (BorderSideVisual & 0x4) == 0x4 ? _borderColor : _borderNoneColor;
                    Color bottyVal = (BorderSideVisual & 0x2) == 0x2 ? _borderColor : _borderNoneColor;
                    Color leftVal = (BorderSideVisual & 0x1) == 0x1 ? _borderColor : _borderNoneColor;

                    // DrawBorder takes left, top, right, bottom in that order, so bit 0x8 colors
                    // the left edge, 0x4 the top, 0x2 the right and 0x1 the bottom; e.g. 0x05
                    // paints top and bottom in BorderColor.
                    ControlPaint.DrawBorder(gfx, new Rectangle(0, 0, Width, Height),
                    topVal, _borderWidth, ButtonBorderStyle.Solid, //左
                    rightVal, _borderWidth, ButtonBorderStyle.Solid,//上
                    bottyVal, _borderWidth, ButtonBorderStyle.Solid,//右
                    leftVal, _borderWidth, ButtonBorderStyle.Solid);//下

                    // The Graphics is disposed before the DC is released, since it was built on
                    // that DC.
                    gfx.Dispose();
                    ReleaseDC(Handle, hdc);
                }
                catch
                { 
                }
            }
            // Any failure while drawing the border is swallowed, so the normal panel paint still
            // runs.
            base.OnPaint(e);
        }
    }
}
