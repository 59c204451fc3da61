/*
 * An owner-drawn button that paints its own background, optional image and text. It picks a fill
 * colour from its enabled, pressed, hovered and selected state. The mouse overrides only set the
 * mouseEnter and mouseDown flags and invalidate, and OnPaint reads those flags on the next
 * repaint. When Radius is above zero, a rounded GraphicsPath is built into backpath and rebuilt on
 * resize; OnPaint then fills or outlines that path instead of the whole client rectangle. Most
 * property setters just store the value and invalidate, so changes appear on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 基础按钮
    /// </summary>
    [DefaultEvent("MouseClick")]
    public partial class BaseButton : UserControl
    {
        /// <summary>
        /// 可以通过Designer属性页，调整区域角度
        /// </summary>
        private int _radius = 0; //区域半径
        /// <summary>
        /// 设置非渐变区域圆角半径
        /// </summary>
        [Category("Appearance")]
        [Description("圆角直径不大于区域高度")]
        public int Radius
        {
            get { return _radius; }
            set
            {
                // Values outside 0..Height are ignored and the old radius is kept. Example: on the
                // default 36-pixel-high button, 20 is accepted and 40 is dropped.
                if (value <= this.Height && value >= 0)
                {
                    _radius = value;
                    RefreshRadiusRegion();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// When false and a backpath exists, OnPaint only outlines the path in FrameColor with a
        /// 2-pixel pen. Without a path the rectangle is filled either way.
        /// </summary>
        private bool _solid = true;
        /// <summary>
        /// 设置实心
        /// </summary>
        public bool Solid
        {
            get { return _solid; }
            set
            {
                _solid = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Read only by the outline branch in OnPaint, that is, with a path and Solid set to false.
        /// </summary>
        private Color _frameColor = Color.Transparent;
        /// <summary>
        /// 设置边框颜色
        /// </summary>
        public Color FrameColor
        {
            get { return _frameColor; }
            set
            {
                _frameColor = value;
                this.Invalidate();
            }
        }

        private Color _mouseEnterColor = Color.Transparent;
        /// <summary>
        /// 设置鼠标进入时颜色
        /// </summary>
        public Color MouseEnterColor
        {
            get { return _mouseEnterColor; }
            set
            {
                _mouseEnterColor = value;
                this.Invalidate();
            }
        }

        private Color _mouseLeaveColor = Color.Transparent;
        /// <summary>
        /// 设置鼠标离开时颜色
        /// </summary>
        public Color MouseLeaveColor
        {
            get { return _mouseLeaveColor; }
            set
            {
                _mouseLeaveColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used for every state while Enable is false, overriding the hover, press and selected
        /// colours.
        /// </summary>
        private Color _filldisablecolor = Color.FromArgb(204, 204, 204);
        /// <summary>
        /// 设置禁用时填充颜色
        /// </summary>
        public Color FillDisableColor
        {
            get { return _filldisablecolor; }
            set
            {
                _filldisablecolor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Keeps _enable and the base Enabled property in step; OnPaint and the mouse handlers test
        /// _enable.
        /// </summary>
        private bool _enable = true;
        public bool Enable
        {
            get { return _enable; }
            set
            {
                _enable = value;
                this.Enabled = _enable;
                this.Invalidate();
            }
        }

        private string _buttonText = "";
        /// <summary>
        /// 按钮文本
        /// </summary>
        public string ButtonText
        {
            get { return _buttonText; }
            set {
                _buttonText = value;
                this.Invalidate();
            }
        }

        private Font _buttonTextFont = new Font("微软雅黑", 15);
        public Font ButtonTextFont
        {
            get { return _buttonTextFont; }
            set
            {
                _buttonTextFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Defaults to Transparent, so the text is not visible until a colour is assigned.
        /// </summary>
        private Color _buttonTextColor = Color.Transparent;
        public Color ButtonTextColor
        {
            get { return _buttonTextColor; }
            set
            {
                _buttonTextColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used as the text origin only when TextAlignMiddleCenter is false; otherwise OnPaint
        /// overwrites it with the centred point on every paint.
        /// </summary>
        private Point _buttonTextLocation = new Point(0,0);
        public Point ButtonTextLocation
        {
            get { return _buttonTextLocation; }
            set
            {
                _buttonTextLocation = value;
                this.Invalidate();
            }
        }

        private bool _textAlignMiddleCenter = true;
        public bool TextAlignMiddleCenter
        {
            get { return _textAlignMiddleCenter; }
            set
            {
                _textAlignMiddleCenter = value;
                this.Invalidate();
            }
        }

        private Image _buttonImage = null;
        /// <summary>
        /// 按钮图片
        /// </summary>
        public Image ButtonImage
        {
            get {
                return _buttonImage; 
            }
            set {
                _buttonImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Destination for ButtonImage when it is not centred; the default zero-size rectangle
        /// shows nothing.
        /// </summary>
        private Rectangle _buttonImageRectangle = new Rectangle(0, 0, 0, 0);
        public Rectangle ButtonImageRectangle
        {
            get { return _buttonImageRectangle; }
            set
            {
                _buttonImageRectangle = value;
                this.Invalidate();
            }
        }

        private ToolTip toolTipText = new ToolTip();
        private string _tooTtipString = "";
        public string TooTtipString
        {
            get { return _tooTtipString; }
            // A non-empty string attaches the tip to this control. An empty or null string only
            // turns ShowAlways off and does not call SetToolTip. The setter does not invalidate.
            set
            {
                _tooTtipString = value;
                if (!string.IsNullOrEmpty(_tooTtipString))
                {
                    toolTipText.ShowAlways = true;
                    toolTipText.SetToolTip(this, _tooTtipString);
                }
                else
                {
                    toolTipText.ShowAlways = false;
                }
            }
        }

        private bool _buttomImageAlignMiddleCenter = false;
        /// <summary>
        /// Draws ButtonImage at its own size in the middle of the button (ButtonImageRectangle is
        /// then ignored).
        /// </summary>
        public bool ButtomImageAlignMiddleCenter
        {
            get { return _buttomImageAlignMiddleCenter; }
            set
            {
                _buttomImageAlignMiddleCenter = value;
                this.Invalidate();
            }
        }

        private Color _mouseClickColor = Color.Transparent;
        /// <summary>
        /// Fill while the left button is held down; Transparent keeps the mouse-enter colour.
        /// </summary>
        public Color MouseClickColor
        {
            get { return _mouseClickColor; }
            set
            {
                _mouseClickColor = value;
                this.Invalidate();
            }
        }

        private bool _select = false;
        /// <summary>
        /// Selected state, drawn like the mouse-enter state.
        /// </summary>
        public new bool Select
        {
            get { return _select; }
            set
            {
                _select = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Set only by a left press while enabled and cleared on any mouse up; OnPaint uses it to
        /// choose MouseClickColor.
        /// </summary>
        private bool mouseDown = false;

        /// <summary>
        /// 绘制区域的图形路径：
        /// 通过path绘制非矩形区域
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath backpath;
        /// <summary>
        /// Tracks whether the pointer is over the button; it is changed only while enabled.
        /// </summary>
        private bool mouseEnter = false;

        public BaseButton()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint draw the
            // whole face into a back buffer. ResizeRedraw repaints on every size change, and
            // SupportsTransparentBackColor allows a Transparent BackColor.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            Color color = Color.Transparent;
            // Priority is the disabled fill, then pressed, but only if MouseClickColor is not
            // Transparent, then hovered or selected, then the leave colour. Example: enabled,
            // pressed, MouseClickColor Transparent and the pointer inside gives MouseEnterColor.
            if (_enable)
            {
                if (mouseDown && _mouseClickColor != Color.Transparent)
                {
                    color = _mouseClickColor;
                }
                else if (mouseEnter || _select)
                {
                    color = _mouseEnterColor;//状态1
                }
                else
                {
                    color = _mouseLeaveColor;
                }
            }
            else 
            {
                color = _filldisablecolor;
            }
            using (Brush brush = new SolidBrush(color))
            {
                // Only the path area is painted when a path exists; otherwise the full client
                // rectangle is filled.
                if (backpath != null)
                {
                    if (_solid)
                    {
                        e.Graphics.FillPath(brush, backpath);
                    }
                    else 
                    {
                        e.Graphics.DrawPath(new Pen(_frameColor,2), backpath);
                    }
                }
                else
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
                
            }
            if (_buttonImage != null)
            {
                // Example: a 24x24 image on a 120x36 button is drawn at (48, 6).
                if (_buttomImageAlignMiddleCenter)
                    e.Graphics.DrawImage(_buttonImage, new Rectangle((this.Width - _buttonImage.Width) / 2, (this.Height - _buttonImage.Height) / 2, _buttonImage.Width, _buttonImage.Height));
                else
                e.Graphics.DrawImage(_buttonImage, _buttonImageRectangle);
            }
            if (_textAlignMiddleCenter)
            {
                // The centred point is stored back into _buttonTextLocation. Example: text
                // measuring 60x20 on a 120x36 button starts at (30, 8).
                SizeF size = e.Graphics.MeasureString(_buttonText, _buttonTextFont);
                _buttonTextLocation = new Point((this.Width - (int)size.Width) / 2, (this.Height - (int)size.Height) / 2);
            }
            e.Graphics.DrawString(_buttonText, _buttonTextFont, new SolidBrush(_buttonTextColor), _buttonTextLocation);
            base.OnPaint(e);
        }

        /// <summary>
        /// Called from the Radius setter and OnSizeChanged. A radius of 0 or less builds nothing,
        /// so whatever backpath already holds stays in use.
        /// </summary>
        private void RefreshRadiusRegion()
        {
            if (_radius > 0)
            {
                    // The path's rectangle starts one pixel in from the left and uses the full
                    // control size.
                    backpath = GetRoundedRectPath(new Rectangle(1, 0, this.Size.Width, this.Size.Height), _radius);
                    this.Invalidate();
            }
        }


        /// <summary>
        /// 绘制圆角法2： 画圆弧
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius value is used directly as the arc diameter, and the right and bottom arcs
            // sit 3 pixels further in. Example: for rect (1,0,120,36) and radius 10, the 10x10
            // arcs sit at (1,0), (108,0), (108,23) and (1,23).
            int diameter = radius;//扇形直径
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(arcRect, 180, 90);//左上角圆弧
            arcRect.X = rect.Right - diameter -3;//右上角圆弧
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter -3;//右下角圆弧
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;//左下角圆弧
            path.AddArc(arcRect, 90, 90);
            // AddArc joins each arc to the previous one with a straight edge, and CloseFigure adds
            // the final left edge back to the first arc.
            path.CloseFigure();//关闭包含的线条
            return path;
        }

        /// <summary>
        /// While disabled, the flag and cursor are left unchanged, so the button shows no hover.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (_enable)
            {
                mouseEnter = true;
                this.Cursor = Cursors.Hand;
            }
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_enable)
            {
                mouseEnter = false;
                this.Cursor = Cursors.Default;
            }
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// Only the left button produces the pressed look.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_enable && e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button release clears the pressed state, and a repaint happens only if the state
            // actually changed.
            if (mouseDown)
            {
                mouseDown = false;
                this.Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the rounded path matched to the new size; ResizeRedraw then repaints with it.
            RefreshRadiusRegion();
            base.OnSizeChanged(e);
        }

    }
}
