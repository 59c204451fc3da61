// Stands in for the missing ItemSelectedFrm (written from its callers: the playback speed list of
// PlayBackVideo, the board's image tool menu in DrawBoardMainForm, the courseware page lists of
// PlayBackList/LoadCwComponent).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// A borderless drop-down list of text items (any object; its ToString() is shown). Clicking an
    /// item selects it and raises ItemClickHandler with the item as sender. The list can be a
    /// top-level window or a child control (TopLevel = false); `skin` is an optional shadow
    /// window drawn behind it.
    /// </summary>
    public class ItemSelectedFrm : Form
    {
        private readonly List<object> items = new List<object>();
        private int hoverIndex = -1;
        /// <summary>The first item shown: a list lower than its items scrolls with the mouse wheel.</summary>
        private int topIndex = 0;
        private int selectedIndex = -1;

        /// <summary>Raised on a click on an item; sender is the item.</summary>
        public event EventHandler ItemClickHandler;

        public ItemSelectedFrm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            ItemHeight = 30;
            ItemFont = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ItemForeColor = Color.FromArgb(51, 51, 51);
            ItemOverForeColor = Color.FromArgb(51, 51, 51);
            ItemOverColor = Color.FromArgb(230, 230, 230);
            TxtAlign = ContentAlignment.MiddleLeft;
            LeftPadding = 10;
            HideAfterClickItem = true;
            IsShowSkin = false;
            skin = new ItemSelectedFrmSkin(this);
        }

        #region 属性
        public Font ItemFont { get; set; }
        public Color ItemForeColor { get; set; }
        /// <summary>Text colour of the item under the mouse (and of the selected one when kept).</summary>
        public Color ItemOverForeColor { get; set; }
        /// <summary>Back colour of the item under the mouse (and of the selected one when kept).</summary>
        public Color ItemOverColor { get; set; }
        public int ItemHeight { get; set; }
        public ContentAlignment TxtAlign { get; set; }
        /// <summary>Left text margin for left-aligned text.</summary>
        public int LeftPadding { get; set; }
        /// <summary>Hide the list after an item is clicked.</summary>
        public bool HideAfterClickItem { get; set; }
        /// <summary>Keep drawing the selected item with the hover colours.</summary>
        public bool IsKeepSelectedBackColor { get; set; }
        /// <summary>Show the shadow window together with the list.</summary>
        public bool IsShowSkin { get; set; }
        /// <summary>The list's Location is a screen point (it is placed by screen coordinates).</summary>
        public bool IsUseScreenPoint { get; set; }
        /// <summary>May the shadow be placed as a child of the list's parent (for a child list).</summary>
        public bool IsSkinCanAddToMainParent { get; set; }

        /// <summary>The shadow window behind the list.</summary>
        public ItemSelectedFrmSkin skin { get; private set; }

        public object SelectedItem
        {
            get { return (selectedIndex >= 0 && selectedIndex < items.Count) ? items[selectedIndex] : null; }
        }
        #endregion

        #region 条目
        /// <summary>
        /// Appends the items; with fitHeight the list's height becomes the items' total height.
        /// </summary>
        public void AddItems(List<object> newItems, bool fitHeight = true)
        {
            if (newItems == null) return;
            items.AddRange(newItems);
            if (fitHeight)
            {
                this.Height = Math.Max(ItemHeight, items.Count * ItemHeight);
            }
            Invalidate();
        }

        public void ClearItems()
        {
            items.Clear();
            hoverIndex = -1;
            selectedIndex = -1;
            topIndex = 0;
            Invalidate();
        }

        /// <summary>
        /// Selects item: the same object when the list holds it, otherwise the first item with the
        /// same text (nothing when none matches).
        /// </summary>
        public void SetSelectedItem(object item)
        {
            selectedIndex = items.IndexOf(item);
            if (selectedIndex < 0 && item != null)
            {
                string text = item.ToString();
                selectedIndex = items.FindIndex(p => p != null && p.ToString() == text);
            }
            Invalidate();
        }

        public void SetBackColor(Color color)
        {
            this.BackColor = color;
            Invalidate();
        }

        /// <summary>Makes the list as wide as its widest item text plus extra pixels.</summary>
        public void AdjustShowWidth(int extra = 0)
        {
            int max = 0;
            using (Graphics g = this.CreateGraphics())
            {
                foreach (object item in items)
                {
                    int w = (int)Math.Ceiling(g.MeasureString(item == null ? "" : item.ToString(), ItemFont).Width);
                    if (w > max) max = w;
                }
            }
            this.Width = max + extra;
        }

        /// <summary>Raises the shadow (when it is shown) so that it sits right behind the list.</summary>
        public void BringSkinToFront()
        {
            if (IsShowSkin && skin.Visible)
            {
                skin.SetLocation();
                skin.BringToFront();
            }
        }
        #endregion

        #region 绘制与鼠标
        private int IndexAt(Point p)
        {
            if (ItemHeight <= 0) return -1;
            int index = topIndex + p.Y / ItemHeight;
            return (index >= 0 && index < items.Count) ? index : -1;
        }

        private static StringAlignment Horizontal(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = Horizontal(TxtAlign);
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < items.Count; i++)
                {
                    Rectangle rect = new Rectangle(0, (i - topIndex) * ItemHeight, Width, ItemHeight);
                    bool highlight = i == hoverIndex || (IsKeepSelectedBackColor && i == selectedIndex);
                    if (highlight)
                    {
                        using (SolidBrush back = new SolidBrush(ItemOverColor))
                        {
                            g.FillRectangle(back, rect);
                        }
                    }
                    Rectangle textRect = sf.Alignment == StringAlignment.Near ? new Rectangle(LeftPadding, rect.Y, rect.Width - LeftPadding, rect.Height) : rect;
                    using (SolidBrush fore = new SolidBrush(highlight ? ItemOverForeColor : ItemForeColor))
                    {
                        g.DrawString(items[i] == null ? "" : items[i].ToString(), ItemFont, fore, textRect, sf);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = IndexAt(e.Location);
            if (index != hoverIndex)
            {
                hoverIndex = index;
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int shown = ItemHeight > 0 ? Math.Max(1, Height / ItemHeight) : items.Count;
            int top = Math.Max(0, Math.Min(items.Count - shown, topIndex - Math.Sign(e.Delta)));
            if (top != topIndex)
            {
                topIndex = top;
                hoverIndex = IndexAt(e.Location);
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverIndex = -1;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = IndexAt(e.Location);
            if (index < 0) return;
            selectedIndex = index;
            Invalidate();
            if (ItemClickHandler != null)
            {
                ItemClickHandler(items[index], EventArgs.Empty);
            }
            if (HideAfterClickItem)
            {
                this.Visible = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible)
            {
                skin.Visible = false;
            }
            else if (IsShowSkin)
            {
                skin.SetLocation();
                skin.Visible = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && skin != null && !skin.IsDisposed)
            {
                skin.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Shadow window of an ItemSelectedFrm: a translucent grey rectangle a few pixels larger than
    /// the list, behind it on screen.
    /// </summary>
    public class ItemSelectedFrmSkin : Form
    {
        private const int ShadowSize = 4;
        private readonly ItemSelectedFrm owner;

        public ItemSelectedFrmSkin(ItemSelectedFrm owner)
        {
            this.owner = owner;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.Black;
            this.Opacity = 0.15;
        }

        /// <summary>Places the shadow around the list's current screen rectangle.</summary>
        public void SetLocation()
        {
            Rectangle rect;
            if (owner.TopLevel || !owner.IsHandleCreated)
                rect = owner.Bounds;
            else
                rect = owner.RectangleToScreen(owner.ClientRectangle);
            rect.Inflate(ShadowSize, ShadowSize);
            this.Bounds = rect;
        }
    }
}
