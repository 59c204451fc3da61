// Stands in for the missing BaseComboxPupup of ComponentV2.Common (written from its caller
// BaseCombox: the drop-down list it places under itself in screen coordinates, fills with
// Bind(items, owner), shows and hides through Visible and tests against DesktopBounds).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// Borderless drop-down window of a BaseCombox: one row per item, as wide as the combo box.
    /// Clicking a row sets the owner's SelectIndex (which may still refuse it) and closes the list.
    /// </summary>
    public class BaseComboxPupup : Form
    {
        private const int RowHeight = 30;
        private List<ComboxItemInfo> items = new List<ComboxItemInfo>();
        private BaseCombox owner = null;
        private int hoverIndex = -1;

        public BaseComboxPupup()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Size = new Size(125, RowHeight);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Takes the owner's items (the same list) and sizes the list to them.</summary>
        public void Bind(List<ComboxItemInfo> items, BaseCombox owner)
        {
            this.items = items ?? new List<ComboxItemInfo>();
            this.owner = owner;
            this.Size = new Size(Math.Max(1, owner.Width - 2), Math.Max(1, this.items.Count) * RowHeight + 2);
            this.Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The owner's items may have changed since Bind (Clear, Add): size to them again.
            if (this.Visible && owner != null)
            {
                this.Size = new Size(Math.Max(1, owner.Width - 2), Math.Max(1, items.Count) * RowHeight + 2);
            }
            base.OnVisibleChanged(e);
        }

        private int indexAt(Point pt)
        {
            int i = (pt.Y - 1) / RowHeight;
            return pt.Y >= 1 && i >= 0 && i < items.Count ? i : -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int i = indexAt(e.Location);
            if (i != hoverIndex)
            {
                hoverIndex = i;
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hoverIndex = -1;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            int i = indexAt(e.Location);
            if (i >= 0 && owner != null)
            {
                owner.SelectIndex = i;
                owner.Invalidate();
                this.Visible = false;
            }
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Font font = owner != null ? owner.Font : this.Font;
            Color fore = owner != null ? owner.ForeColor : Color.Black;
            for (int i = 0; i < items.Count; i++)
            {
                Rectangle row = new Rectangle(1, 1 + i * RowHeight, this.Width - 2, RowHeight);
                if (i == hoverIndex || (owner != null && i == owner.SelectIndex))
                {
                    using (SolidBrush back = new SolidBrush(i == hoverIndex ? Color.FromArgb(229, 239, 255) : Color.FromArgb(245, 245, 245)))
                    {
                        g.FillRectangle(back, row);
                    }
                }
                TextRenderer.DrawText(g, items[i].Name, font, row, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            using (Pen pen = new Pen(Color.FromArgb(162, 176, 201)))
            {
                g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }
    }
}
