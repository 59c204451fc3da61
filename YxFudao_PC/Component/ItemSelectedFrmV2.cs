// Stands in for the missing ItemSelectedFrmV2 (written from its caller CoursewareItemControl2, the
// courseware category tab): a borderless drop-down list of ItemInfo rows, hosted in a Popup; a
// click raises the ItemClickHandle with the row's name and data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// 下拉选择列表
    /// </summary>
    public class ItemSelectedFrmV2 : Form
    {
        /// <summary>
        /// Rows are drawn top to bottom, each ItemHeight tall, so a row's index is Y / ItemHeight.
        /// </summary>
        private readonly List<ItemInfo> items = new List<ItemInfo>();
        private ItemClickHandle itemClickHandler;
        /// <summary>
        /// -1 means no row. A hovered row and the selected row get the same highlight.
        /// </summary>
        private int hoverIndex = -1;
        private int selectedIndex = -1;
        private int itemWidth = 100;

        public ItemSelectedFrmV2()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            ItemHeight = 30;
            ItemFont = new Font("微软雅黑", 9F);
            ItemForeColor = Color.FromArgb(51, 51, 51);
            ItemOverForeColor = Color.FromArgb(51, 51, 51);
            ItemOverColor = Color.FromArgb(230, 230, 230);
            HideAfterClickItem = true;
        }

        /// <summary>
        /// 条目宽度，也是列表宽度
        /// </summary>
        public int ItemWidth
        {
            get { return itemWidth; }
            set
            {
                // Setting ItemWidth also resizes the form.
                itemWidth = value;
                this.Width = value;
            }
        }
        public int ItemHeight { get; set; }
        public Font ItemFont { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemOverForeColor { get; set; }
        public Color ItemOverColor { get; set; }
        /// <summary>
        /// 点击条目后隐藏列表
        /// </summary>
        public bool HideAfterClickItem { get; set; }

        public void SetItemClickHandler(ItemClickHandle handler)
        {
            // Only one handler is kept; each call replaces the previous one.
            itemClickHandler = handler;
        }

        public void ClearItems()
        {
            items.Clear();
            // The indices are reset with the list so old indices cannot point into new rows; the
            // form's size is not changed.
            hoverIndex = -1;
            selectedIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// 添加条目；isFitHeight/isFitWidth 让列表的高/宽适应条目
        /// </summary>
        public void AddItems(List<ItemInfo> newItems, bool isFitHeight, bool isFitWidth)
        {
            if (newItems == null) return;
            // Items are appended, not replaced; a null list is ignored.
            items.AddRange(newItems);
            if (isFitHeight)
            {
                // Height fits all rows with at least one row's height. Example: 4 rows of 30 gives
                // 120, and an empty list gives 30.
                this.Height = Math.Max(ItemHeight, items.Count * ItemHeight);
            }
            if (isFitWidth)
            {
                // Restores the width to ItemWidth in case the form was resized some other way.
                this.Width = itemWidth;
            }
            Invalidate();
        }

        /// <summary>
        /// 选中名称为name的条目（没有则不选）
        /// </summary>
        public void setSelectedItem(string name)
        {
            // Selects the first row with that name; no match gives -1, which clears the selection.
            selectedIndex = items.FindIndex(p => p != null && p.Name == name);
            Invalidate();
        }

        private int IndexAt(Point p)
        {
            // The guard avoids dividing by zero. A point below the last row gives -1.
            if (ItemHeight <= 0) return -1;
            int index = p.Y / ItemHeight;
            return (index >= 0 && index < items.Count) ? index : -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < items.Count; i++)
                {
                    // Rows span the form's current width, not ItemWidth.
                    Rectangle rect = new Rectangle(0, i * ItemHeight, Width, ItemHeight);
                    bool highlight = i == hoverIndex || i == selectedIndex;
                    if (highlight)
                    {
                        using (SolidBrush back = new SolidBrush(ItemOverColor))
                        {
                            g.FillRectangle(back, rect);
                        }
                    }
                    using (SolidBrush fore = new SolidBrush(highlight ? ItemOverForeColor : ItemForeColor))
                    {
                        g.DrawString(items[i].Name ?? "", ItemFont, fore, rect, sf);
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

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the list clears the hover; the selection stays.
            hoverIndex = -1;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = IndexAt(e.Location);
            // Clicks below the last row are ignored.
            if (index < 0) return;
            selectedIndex = index;
            Invalidate();
            if (itemClickHandler != null)
            {
                // The handler runs before the list hides, and receives the row's Name and Data as
                // they were stored.
                itemClickHandler(items[index].Name, items[index].Data);
            }
            if (HideAfterClickItem)
            {
                this.Visible = false;
            }
        }
    }
}
