// Stand-in for CCWin.SkinControl.SkinListView of the CCWin skin library: a double-buffered list view that draws
// its own items (image and text) when OwnerDraw is set.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinListView : ListView
    {
        public SkinListView()
        {
            DoubleBuffered = true;
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (View == View.Details) { e.DrawDefault = true; return; }
            e.DrawBackground();
            if (e.Item.Selected)
                using (SolidBrush b = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight))) e.Graphics.FillRectangle(b, e.Bounds);
            ImageList list = View == View.LargeIcon || View == View.Tile ? LargeImageList : SmallImageList;
            Image img = null;
            if (list != null)
            {
                if (e.Item.ImageIndex >= 0 && e.Item.ImageIndex < list.Images.Count) img = list.Images[e.Item.ImageIndex];
                else if (!string.IsNullOrEmpty(e.Item.ImageKey) && list.Images.ContainsKey(e.Item.ImageKey)) img = list.Images[e.Item.ImageKey];
            }
            Rectangle textRect = e.Bounds;
            if (img != null)
            {
                Rectangle ir = new Rectangle(e.Bounds.X + (e.Bounds.Width - list.ImageSize.Width) / 2, e.Bounds.Y + 2, list.ImageSize.Width, list.ImageSize.Height);
                e.Graphics.DrawImage(img, ir);
                textRect = new Rectangle(e.Bounds.X, ir.Bottom + 2, e.Bounds.Width, e.Bounds.Bottom - ir.Bottom - 2);
            }
            TextRenderer.DrawText(e.Graphics, e.Item.Text, Font, textRect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }
    }
}
