/*
 * Draws one owner-painted menu row whose look switches between a selected and an unselected set of
 * colors and icons. Every property setter stores the value and calls Invalidate, so the row
 * repaints with the change and all drawing happens in OnPaint. On paint the Selected flag picks
 * text color, background color and icon, and a selected row also gets a white triangular notch
 * filled at its right edge from the path built in the constructor. The containing LeftMune sets
 * these properties when it creates rows and flips Selected as the selection moves.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public class LeftMuneItem : UserControl
    {
        #region 属性

        private string _textString = "";
        /// <summary>
        /// 显示的文本
        /// </summary>
        public string TextString
        {
            get { return _textString; }
            set
            {
                _textString = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Default font; LeftMune replaces it with a 10.5 pt font for its rows.
        /// </summary>
        private Font _textFont = new Font("微软雅黑", 15F);
        /// <summary>
        /// 字体
        /// </summary>
        public Font TextFont
        {
            get { return _textFont; }
            set
            {
                _textFont = value;
                Invalidate();
            }
        }

        private Color _textSelectedColor = Color.Transparent;
        /// <summary>
        /// 功能项选中文本色
        /// </summary>
        public Color TextSelectedColor
        {
            get { return _textSelectedColor; }
            set
            {
                _textSelectedColor = value;
                Invalidate();
            }
        }

        private Color _textDisabledColor = Color.Transparent;
        /// <summary>
        /// 功能项未选中文本色
        /// </summary>
        public Color TextDisabledColor
        {
            get { return _textDisabledColor; }
            set
            {
                _textDisabledColor = value;
                Invalidate();
            }
        }

        private Color _selectColor = Color.Transparent;
        /// <summary>
        /// 功能项选中背景色
        /// </summary>
        public Color SelectedColor
        {
            get { return _selectColor; }
            set
            {
                _selectColor = value;
                Invalidate();
            }
        }

        private Color _defaultColor = Color.Transparent;
        /// <summary>
        /// 功能项默认背景色
        /// </summary>
        public Color DefaultColor
        {
            get { return _defaultColor; }
            set
            {
                _defaultColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Default top-left corner of the text, passed to DrawString unchanged.
        /// </summary>
        private Point _textLocation = new Point(76, 23);
        /// <summary>
        ///文本位置
        /// </summary>
        public Point TextLocation
        {
            get { return _textLocation; }
            set
            {
                _textLocation = value;
                Invalidate();
            }
        }

        private bool _textAlignMiddleCenter = true;
        /// <summary>
        /// 是否水平垂直居中
        /// </summary>
        public bool TextAlignMiddleCenter
        {
            get { return _textAlignMiddleCenter; }
            set
            {
                _textAlignMiddleCenter = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Drives every branch in OnPaint; LeftMune's SelectIndex clears the previously flagged row
        /// before setting a new one.
        /// </summary>
        private bool _selected = false;
        /// <summary>
        /// 当前功能项是否选中
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                Invalidate();
            }
        }


        private Image _selectedImage;
        /// <summary>
        /// 选中状态时显示的图片
        /// </summary>
        public Image SelectedImage
        {
            get { return _selectedImage; }
            set
            {
                _selectedImage = value;
                Invalidate();
            }
        }

        private Image _disabledImage;
        /// <summary>
        /// 非选中状态时显示的图片
        /// </summary>
        public Image DisabledImage
        {
            get { return _disabledImage; }
            set
            {
                _disabledImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The icon is scaled into this box, 16x16 by default, whatever the image's own size.
        /// </summary>
        private Rectangle _imageRectangle = new Rectangle(50, 26, 16, 16);
        /// <summary>
        /// 图片区域
        /// </summary>
        public Rectangle ImageRectangle
        {
            get { return _imageRectangle; }
            set
            {
                _imageRectangle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Triangle filled only for selected rows; OnPaint checks it for null, though the
        /// constructor always sets it.
        /// </summary>
        public GraphicsPath backpath;

        private IContainer components = null;

        #endregion

        #region 控件绘制区域

        public LeftMuneItem()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);//自行绘制   
            this.SetStyle(ControlStyles.ResizeRedraw, true);//调整大小时重绘   
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲   
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//透明背景
            // Runs after InitializeComponent so Width is already 123 when the path is computed.
            RefreshRadiusRegion();
        }

        /// <summary>
        /// 绘制圆角
        /// </summary>
        private void RefreshRadiusRegion()
        {
            // Points (W,21), (W-10,33), (W,45) give, for W = 123, a left-pointing notch 10 px deep
            // from x 113 to 123 and 24 px tall from y 21 to 45. The path is built once from the
            // width at this moment, so a later resize leaves it at these coordinates.
            backpath = new GraphicsPath();
            backpath.AddLine(new Point(this.Width, 21), new Point(this.Width - 10, 33));
            backpath.AddLine(new Point(this.Width - 10, 33), new Point(this.Width, 45));
            backpath.AddLine(new Point(this.Width, 45), new Point(this.Width, 21));
            backpath.CloseFigure();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //高质量画图
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;//图像插值

            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;//合成质量

            //获取文字显示底色
            Color bgColor = Color.White;//显示背景色
            Color fillColor = Color.White;//圆角背景涂抹颜色

            //设置选中时功能标签的背景颜色
            Color textColor = Color.White;
            // Selected rows switch to the selected text and background colors and fill the notch
            // before the text and icon are drawn, so those land on top of it.
            if (_selected == true)
            {
                textColor = _textSelectedColor;
                bgColor = _selectColor;
                using (Brush p = new SolidBrush(fillColor))
                {
                    if (backpath != null)
                    {
                        e.Graphics.FillPath(p, backpath);
                    }
                }
            }
            else
            {
                textColor = _textDisabledColor;
                bgColor = _defaultColor;
            }
            // The row background comes from BackColor rather than a fill here, so it is assigned
            // on every paint from the chosen state.
            this.BackColor = bgColor;

            e.Graphics.DrawString(_textString, _textFont, new SolidBrush(textColor), _textLocation);
            // A null icon for the current state is skipped, leaving only the text.
            Image img = _selected ? _selectedImage : _disabledImage;
            if (img != null) e.Graphics.DrawImage(img, _imageRectangle);

            // Called last so Paint event handlers draw above the row's own content.
            base.OnPaint(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 123x66 default matches LeftMune's default item size, and the constructor's notch
        /// path is computed from this width.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "LeftMuneItem";
            this.Size = new System.Drawing.Size(123, 66);
            this.ResumeLayout(false);
        }
    }
}
