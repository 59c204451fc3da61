/*
 * Paints a skinned text box whose background is either left see-through or filled with a tint
 * built from BackColor, the parent's BackColor and an opacity percentage. OnPaint draws a size
 * grip, a thin top strip and a 2-pixel blue border, then fills the background, then hands off to
 * the base control. The public drag flag picks between a translucent BackColor fill and an opaque
 * colour premixed with the parent's colour. Setters store their value and request a repaint,
 * either of this control or of the parent area beneath it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Properties;
using log4net;
using CCWin;
using System.Runtime.InteropServices;

namespace sellaVio.View.DrawBoard.Text
{
    /// <summary>
    /// Creates a see-through TextBox by overriding the OnPaint method. The BackColor property 
    /// determines the tint of the transparent TextBox.
    /// </summary>
    public class WaterTextBox : CCWin.SkinControl.SkinAlphaWaterTextBox
    {
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // LoadLibrary runs on each read of CreateParams; when msftedit.dll loads, the
                // window class becomes RICHEDIT50W and ExStyle gains bit 32, otherwise the base
                // parameters pass through unchanged.
                if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    createParams.ExStyle |= 32;
                    createParams.ClassName = "RICHEDIT50W";
                }

                return createParams;
            }
        }

        /// <summary>
        /// Opacity as a percentage; OnPaint reads this field directly and scales it to a 0-255
        /// alpha.
        /// </summary>
        private int m_opacity = 20;

        private Font textfont = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        public string textEditContent = string.Empty;
        public SizeF txtContentSize = new SizeF(0, 0);

        private Brush textbrush = new SolidBrush(Color.FromArgb(153, 153, 153));

        private Color _borderColor = Color.Black;
        private Color _borderNoneColor = Color.Black;
        private int _borderWidth = 1;
        private int _borderSideVisualVal = 15;
        private Boolean _isRedrawBorder = true;

        /// <summary>
        /// Side length in pixels of the square grip drawn in the bottom-right corner; cCaption is
        /// the height of the strip drawn along the top.
        /// </summary>
        private const int cGrip = 16;      // Grip size
        private const int cCaption = 1;

        /// <summary>
        /// Chooses the OnPaint fill: true paints an opaque colour premixed with the parent's
        /// background, false paints BackColor at the opacity alpha.
        /// </summary>
        public bool drag = false;
        public bool enab = false;
        /// <summary>
        /// Recomputed at the start of every paint and forced to 255 in the drag path.
        /// </summary>
        private int alpha;

        /// <summary>
        /// Constructs a WaterTextBox by setting ControlStyles.SupportsTransparentBackColor and 
        /// ControlStyles.Opaque, and making the background transparent.
        /// </summary>
        public WaterTextBox()
        {
            //背景色透明
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // With Opaque set, WinForms does not erase the background before OnPaint, so the fill
            // there decides what shows behind the text.
            SetStyle(ControlStyles.Opaque, true);
            this.BackColor = Color.Transparent;
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Gets and sets the Opacity of the TextBox. Default is 20.
        /// </summary>
        public int Opacity
        {
            get
            {
                // The getter clamps to 1..100 and writes the clamped value back, e.g. 150 becomes
                // 100 and 0 becomes 1.
                if (m_opacity > 100)
                {
                    this.m_opacity = 100;
                }
                else if (m_opacity < 1)
                {
                    this.m_opacity = 1;
                }
                return m_opacity;
            }
            set
            {
                this.m_opacity = value;
                // The while TextBox has to be refreshed in order for the Opacity to take effect.
                if (this.Parent != null)
                {
                    // The parent's area under this control is invalidated, children included,
                    // because the parent's pixels show through; nothing happens while the control
                    // has no parent.
                    Parent.Invalidate(this.Bounds, true);
                }
            }
        }

        /// <summary>
        /// 是否重绘边框
        /// </summary>
        [Category("Appearance")]
        [Description("是否重绘边框")]
        public Boolean IsRedrawBorder
        {
            get
            {
                return this._isRedrawBorder;
            }
            set
            {
                this._isRedrawBorder = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色(可用)
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色(不可用)
        /// </summary>
        public Color BorderNoneColor
        {
            get
            {
                return this._borderNoneColor;
            }
            set
            {
                this._borderNoneColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 组件的边框宽度。
        /// </summary>
        [Category("Appearance")]
        [Description("组件的边框宽度。")]
        public int BorderWidth
        {
            get
            {
                return this._borderWidth;
            }
            set
            {
                this._borderWidth = value;
                this.Invalidate();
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
                if (value < 0 || value > 15)
                {
                    // Out-of-range values reset to 15 rather than to the nearest bound: both 20
                    // and -3 store 15.
                    _borderSideVisualVal = 15;
                }
                else
                {
                    _borderSideVisualVal = value;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Override the TextBox's OnPaint method to make a colour-tinted and and see-through TextBox.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            var clientSize = this.ClientSize;
            // Anchored at the bottom-right: a 100x40 client area gives the rectangle (84, 24, 16,
            // 16).
            Rectangle rc = new Rectangle(clientSize.Width - cGrip, this.ClientSize.Height - cGrip, cGrip, cGrip);
            ControlPaint.DrawSizeGrip(e.Graphics, this.BackColor, rc);   // Draw sizing grip

            rc = new Rectangle(0, 0, this.ClientSize.Width, cCaption);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(29, 173, 246)), rc);   // Caption bar
            //绘制边框
            var rect = new Rectangle(0, 0, this.Width, this.Height);
            // The border covers the full control bounds, 2 pixels on every side in the same
            // colour.
            ControlPaint.DrawBorder(e.Graphics, rect,
            Color.FromArgb(29, 173, 246), 2, ButtonBorderStyle.Solid,

            Color.FromArgb(29, 173, 246), 2, ButtonBorderStyle.Solid,

            Color.FromArgb(29, 173, 246), 2, ButtonBorderStyle.Solid,

            Color.FromArgb(29, 173, 246), 2, ButtonBorderStyle.Solid);

            Graphics myGraphics = e.Graphics;
            // One pixel smaller than the control in each direction, so the fill stops at Width-1
            // and Height-1.
            Rectangle backgroundRectangle = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            Color parentBackgroundColor = this.Parent.BackColor; // 始终是父窗体的背景色，无需修改
            Brush myBrush = null; // 延迟初始化画刷
            // Integer math: the default opacity 20 gives 20*255/100 = 51.
            this.alpha = m_opacity * 255 / 100;

            if (drag == true)
            {
                Color outColor = new Color();
                if (this.BackColor != Color.Transparent)
                {
                    int backR = this.BackColor.R;
                    int backG = this.BackColor.G;
                    int backB = this.BackColor.B;
                    // Per-channel linear blend of BackColor over the parent colour: white over
                    // black at alpha 51 gives 255*51/255 + 0*204/255 = 51, so (51, 51, 51).
                    int outR = backR * (alpha) / 255 + parentBackgroundColor.R * (255 - alpha) / 255;
                    int outG = backG * (alpha) / 255 + parentBackgroundColor.G * (255 - alpha) / 255;
                    int outB = backB * (alpha) / 255 + parentBackgroundColor.B * (255 - alpha) / 255;
                    outColor = Color.FromArgb(outR, outG, outB);
                }
                else
                {
                    // A transparent BackColor contributes nothing to the mix, so the parent's
                    // colour is used as is.
                    outColor = parentBackgroundColor;
                }
                //半透明但是偏白色
                this.alpha = 255;
                myBrush = new SolidBrush(Color.FromArgb(alpha, outColor));
            }
            else
            {
                //半透明其实什么也没有
                myBrush = new SolidBrush(Color.FromArgb(alpha, BackColor));
            }

            // The fill is skipped only when BackColor is transparent and drag is false; the brush
            // is disposed in both cases.
            if (BackColor != Color.Transparent || drag == true)
            {
                myGraphics.FillRectangle(myBrush, backgroundRectangle);
            }
            myBrush.Dispose();
            // The base painting runs after the fill, so its output lands on top of the background.
            base.OnPaint(e);

        }

        /// <summary>
        /// Override OnBackColorChanged so that the entire background is repainted when the BackColor is changed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // Same reason as the Opacity setter: the parent must repaint the area that shows
                // through.
                Parent.Invalidate(this.Bounds, true);
            }
            base.OnBackColorChanged(e);
        }

        // Override OnParentBackColorChanged so that the background is repainted when the 
        // parent BackColor is changed.
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            // Repaints this control so the next drag-path blend uses the parent's new colour.
            this.Invalidate();
            base.OnParentBackColorChanged(e);
        }

    }
}
