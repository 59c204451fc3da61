/*
 * Draws a row of text tabs taken from TabItems, with separate colours for the selected, hovered
 * and other tabs. The selected tab can also be underlined. A click on another tab selects it and
 * raises TabItemClickEvent with its index. Each tab's rectangle is kept in a cache, and OnPaint
 * rebuilds that cache whenever it is empty or its count differs from the item count. Resizing or
 * changing the font, padding or anchor clears the cache. Mouse hit tests use the rectangles from
 * the last paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.ComponentV2.Common
{
    public partial class BaseTabHeader : UserControl
    {
        /// <summary>
        /// 当前标签被选中时的委托
        /// </summary>
        public TabItemClickDlg TabItemClickEvent;
        List<TabItemInfo> tabItems = new List<TabItemInfo>();
        int selectIndex = 0;
        /// <summary>
        /// -1 when the pointer is over no tab.
        /// </summary>
        int hoverIndex = -1;
        int innerpadding = 10;
        /// <summary>
        /// Any value other than 0 or 1 aligns right.
        /// </summary>
        int anchorstyle = 1;//0 left 1 mid 2 right
        int selectstyle = 0;//0 选中项加下划线 1 只用选中颜色
        private Color _fontColor = Color.FromArgb(153, 153, 153);//{153, 153, 153}
        private Color _selectfontColor = Color.Black;
        private Color _hoverfontColor = Color.FromArgb(153, 153, 153);//{153, 153, 153}
        /// <summary>
        /// One rectangle per tab in item order, built by refreshTabItems; mouse handlers index into
        /// it.
        /// </summary>
        List<Rectangle> tabitemszone = new List<Rectangle>();
        Font _tabTextFont = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        public BaseTabHeader()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);            
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(CollectionConverter))]
        [Browsable(true)]
        public List<TabItemInfo> TabItems
        {
            get { return tabItems; }
            set
            {
                tabItems = value;
            }
        }

        public int SelectIndex
        {
            get { return selectIndex; }
            set
            {
                // Values that are not below the item count are ignored, and nothing is raised
                // here.
                if (value < tabItems.Count)
                {
                    selectIndex = value;
                    this.Invalidate();
                }
            }
        }

        public string SelectTitle
        {
            get
            {
                // Returns an empty string when the index is past the last item.
                if (TabItems != null && selectIndex < tabItems.Count)
                {
                    return TabItems[selectIndex].Name;
                }
                else return "";
            }
        }

        public int InnerPadding
        {
            get { return innerpadding; }
            set
            {
                innerpadding = value;
                tabitemszone.Clear();
                this.Invalidate();
            }
        }

        public int AnchorStyle
        {
            get { return anchorstyle; }
            set
            {
                anchorstyle = value;
                tabitemszone.Clear();
                this.Invalidate();
            }
        }
        /// <summary>
        /// 0: the selected title is underlined; 1: it is marked by SelectfontColor only.
        /// </summary>
        public int SelectStyle
        {
            get { return selectstyle; }
            set
            {
                selectstyle = value;
                this.Invalidate();
            }
        }
        public Color FontColor
        {
            get { return _fontColor; }
            set
            {
                _fontColor = value;
                this.Invalidate();
            }
        }
        public Color SelectfontColor
        {
            get { return _selectfontColor; }
            set
            {
                _selectfontColor = value;
                this.Invalidate();
            }
        }

        public Color HoverfontColor
        {
            get { return _hoverfontColor; }
            set
            {
                _hoverfontColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 字体
        /// </summary>
        public Font TabTextFont
        {
            get { return _tabTextFont; }
            set
            {
                _tabTextFont = value;
                tabitemszone.Clear();
                this.Invalidate();
            }
        }

        private void refreshTabItems(bool force = false)
        {
            // When force is false the cache is kept if its count matches the item count. A renamed
            // tab therefore keeps its old rectangle unless the rebuild is forced.
            if (!force)
            {
                if (tabItems == null || tabItems.Count == 0) { tabitemszone.Clear(); return; }
                if (tabitemszone.Count == this.TabItems.Count) return;
            }
            try
            {
                tabitemszone.Clear();
                Graphics g = this.CreateGraphics();
                int width = 0, height = 0;
                // Sums all text widths plus one padding between neighbours. Widths of 40 and 60
                // with padding 10 give 110.
                for (int i = 0; i < tabItems.Count; i++)
                {
                    SizeF tsize = g.MeasureString(tabItems[i].Name, this._tabTextFont);
                    width += (int)tsize.Width;
                    height = (int)tsize.Height;
                    if (i > 0)
                    {
                        width += innerpadding;
                    }
                }
                int left = 0;
                if (anchorstyle == 0)
                {
                    left = 0;
                }
                else if (anchorstyle == 1)
                {
                    // Centring 110 pixels in a 200-wide control starts at 45. The tabs then sit at
                    // x = 45 and x = 45 + 40 + 10 = 95.
                    left = (this.Width - width) / 2;
                }
                else
                {
                    // A row wider than the control gives a negative start, so the first tabs are
                    // cut off.
                    left = this.Width - width;
                }
                // Centred using the height of the last measured item.
                int top = (this.Height - height) / 2;
                for (int i = 0; i < tabItems.Count; i++)
                {
                    SizeF tsize = g.MeasureString(tabItems[i].Name, this._tabTextFont);
                    int itemwidth = (int)tsize.Width;
                    // The 3 extra pixels make room for the underline that OnPaint draws 3 pixels
                    // above the rectangle's bottom.
                    int itemheight = (int)tsize.Height + 3;
                    int xpos = i == 0 ? left : tabitemszone[i - 1].Right + innerpadding;
                    tabitemszone.Add(new Rectangle(xpos, top, itemwidth, itemheight));
                }
            }
            catch (System.Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Positions depend on the width, so the next paint rebuilds them.
            tabitemszone.Clear();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            refreshTabItems(false);
            for (int i = 0; i < tabitemszone.Count; i++)
            {
                Color fontcolor = _fontColor;
                // Selection takes priority over hover.
                if (i == selectIndex) fontcolor = _selectfontColor;
                else if (i == hoverIndex) fontcolor = _hoverfontColor;

                e.Graphics.DrawString(tabItems[i].Name, this._tabTextFont, new SolidBrush(fontcolor), tabitemszone[i].X, tabitemszone[i].Y);
                Point starPoint = new Point(tabitemszone[i].X + 2, tabitemszone[i].Bottom - 3);
                Point endPoint = new Point(tabitemszone[i].X + tabitemszone[i].Width - 2, tabitemszone[i].Bottom - 3);
                // The underline is inset 2 pixels on each side and uses the selected colour.
                if (i == selectIndex && selectstyle == 0) e.Graphics.DrawLine(new Pen(fontcolor, 2), starPoint, endPoint);
            }
            base.OnPaint(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool moveMouseCursor = false;
            int currentOver = tabitemszone.FindIndex(p =>
            {
                if (p.Contains(e.Location))
                {
                    moveMouseCursor = true;
                    return true;
                }
                else
                {
                    return false;
                }
            });
            // When the hovered tab has not changed, the method returns before base.OnMouseMove, so
            // MouseMove subscribers only see moves that change the hovered tab.
            if (hoverIndex == currentOver ) return;
            hoverIndex = currentOver;
            this.Invalidate();
            
            if (moveMouseCursor) this.Cursor = Cursors.Hand;
            else this.Cursor = Cursors.Default;

            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            int currentOver = tabitemszone.FindIndex(p => { if (p.Contains(e.Location)) return true; else return false; });
            // Clicking the tab that is already selected raises nothing.
            if (currentOver > -1 && SelectIndex != currentOver)
            {
                SelectIndex = currentOver;
                // The event is raised after SelectIndex changes, so handlers already see the new
                // selection.
                if (TabItemClickEvent != null) TabItemClickEvent.Invoke(currentOver);
            }
            base.OnMouseClick(e);
        }

        public void UpdateItemTitle(int index,string title)
        {
            if (index < tabItems.Count)
            {
                tabItems[index].Name = title;
                // Forced, because a rename keeps the item count the same and would otherwise leave
                // the old width in the cache.
                refreshTabItems(true);
                this.Invalidate();
            }
        }
    }

    public class TabItemInfo
    {
        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
