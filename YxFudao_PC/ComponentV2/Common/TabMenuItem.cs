/*
 * Draws a single text tab that sizes itself to its text and shows its state by colour, with an
 * underline when selected. Both state colours start transparent, so the text is invisible until
 * they are set. The pointer becomes a hand while it is over the tab. MenuItemInfo only holds a
 * name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.ComponentV2.Common
{
    public class MenuItemInfo
    {
        private string name;

        /// <summary>
        /// lable
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
    public partial class TabMenuItem : UserControl
    {
        private string _tabText = "";
        private Font _tabTextFont = new Font("微软雅黑", 15);
        /// <summary>
        /// Text and underline colour used while Selected is true.
        /// </summary>
        private Color _tabTextSelectedColor = Color.Transparent; //选中的颜色
        /// <summary>
        /// Text colour used while Selected is false.
        /// </summary>
        private Color _tabTextDisabledColor = Color.Transparent; //未选中的颜色
        private bool _selected = false; //是否选中
        public string TabText{
            get { return _tabText; }
            set
            {
                _tabText = value;
                Invalidate();
            }
        }
        public Font TabTextFont
        {
            get{return _tabTextFont;}
            set
            {
                _tabTextFont = value;
                Invalidate();
            }
        }

        public Color TabTextSelectedColor
        {
            get{return _tabTextSelectedColor;}
            set
            {
                _tabTextSelectedColor = value;
                Invalidate();
            }
        }

        public Color TabTextDisabledColor
        {
            get{return _tabTextDisabledColor;}
            set
            {
                _tabTextDisabledColor = value;
                Invalidate();
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                Invalidate();
            }
        }

        public TabMenuItem()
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
            Color fontColor = Color.Transparent;
            if (_selected)
            {
                fontColor = _tabTextSelectedColor;
            }
            else
            {
                fontColor = _tabTextDisabledColor;
            }
            SizeF tTextSize = e.Graphics.MeasureString(_tabText, _tabTextFont);
            // The size is set during painting: 6 pixels wider and 8 pixels taller than the text.
            // Text of 50 by 20 gives 56 by 28. With ResizeRedraw a change of size triggers another
            // paint, which settles once the size no longer changes.
            this.Size = new Size((int)tTextSize.Width + 6, (int)tTextSize.Height + 8);
            // The 3 and 2 pixel offset matches the extra space added to the size above.
            e.Graphics.DrawString(_tabText, _tabTextFont, new SolidBrush(fontColor), new Point(3, 2));
            if (_selected)
            {
                // The underline is drawn 4 pixels above the bottom and runs from x = 3 to 6 pixels
                // short of the right edge. At 56 by 28 it runs from 3 to 50 at y = 24.
                e.Graphics.DrawLine(new Pen(fontColor, 2), new Point(3, this.Size.Height - 4), new Point(this.Size.Width - 6, this.Size.Height - 4));
            }
            base.OnPaint(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Cursor = Cursors.Default;
            base.OnMouseLeave(e);
        }
    }
}
