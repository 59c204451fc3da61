/*
 * An owner-drawn check box that draws one of two images for its selected state in a fixed 16x16
 * area, with its text to the right at a fixed point. A click inside the image area flips the
 * state. Every click, inside that area or not, repaints and raises BaseCheckBoxMouseClick with a
 * null sender and null arguments. The cursor becomes a hand only over the image area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 基础选择框
    /// </summary>
    public partial class BaseCheckBox : UserControl
    {
        /// <summary>
        /// Handlers get null for both the sender and the arguments, so they must read SelectState
        /// rather than the arguments.
        /// </summary>
        public event MouseEventHandler BaseCheckBoxMouseClick = null;

        private bool _selectState = false;
        public bool SelectState
        {
            get { return _selectState; }
            set
            {
                // Setting the state from code repaints but does not raise BaseCheckBoxMouseClick.
                _selectState = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Drawn when SelectState is true.
        /// </summary>
        private Image _selectedIamge = Properties.Resources.icon_role_choose_teacher;
        public Image SelectedIamge
        {
            get { return _selectedIamge; }
            set
            {
                _selectedIamge = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Drawn when SelectState is false.
        /// </summary>
        private Image _disabledIamge = Properties.Resources.icon_role_choose_none;
        public Image DisabledIamge
        {
            get { return _disabledIamge; }
            set
            {
                _disabledIamge = value;
                this.Invalidate();
            }
        }

        private string _checkBoxText = "";
        public string CheckBoxText
        {
            get { return _checkBoxText; }
            set
            {
                _checkBoxText = value;
                this.Invalidate();
            }
        }

        private Font _checkBoxTextFont = new Font("微软雅黑", 12);
        public Font CheckBoxTextFont
        {
            get { return _checkBoxTextFont; }
            set
            {
                _checkBoxTextFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Defaults to Transparent, so the text is not visible until a colour is assigned.
        /// </summary>
        private Color _checkBoxTextColor = Color.Transparent;
        public Color CheckBoxTextColor
        {
            get { return _checkBoxTextColor; }
            set
            {
                _checkBoxTextColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 选择框区域
        /// </summary>
        private Rectangle imageRectangle = new Rectangle(1, 4, 16, 16);
        /// <summary>
        /// The text starts at x=20, three pixels past the right edge of the image area, which spans
        /// x=1 to 16.
        /// </summary>
        private Point checkBoxTextLocation = new Point(20, 2);

        public BaseCheckBox()
        {
            InitializeComponent();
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
            // The image is scaled into imageRectangle whatever its own size.
            Image image = _selectState ? _selectedIamge : _disabledIamge;
            e.Graphics.DrawImage(image, imageRectangle);
            e.Graphics.DrawString(_checkBoxText, _checkBoxTextFont, new SolidBrush(_checkBoxTextColor), checkBoxTextLocation);
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (imageRectangle.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only clicks inside imageRectangle flip the state. Example: a click at (40, 8) on the
            // text leaves the state unchanged but still raises the event.
            if (imageRectangle.Contains(e.Location))
            {
                _selectState = !_selectState;
            }
            this.Invalidate();
            // Raised after the toggle, so handlers already see the new SelectState.
            if (BaseCheckBoxMouseClick != null) BaseCheckBoxMouseClick(null, null);
            base.OnMouseClick(e);
        }

    }
}
