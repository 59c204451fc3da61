// Stand-in for CCWin.SkinControl.SkinDataGridView of the CCWin skin library: a data grid whose column headers are
// painted with a vertical gradient (TitleBackColorBegin to TitleBackColorEnd) or the TitleBack image, in HeadFont,
// and whose odd rows take AlternatingCellBackColor.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinDataGridView : DataGridView
    {
        private Color titleBackColorBegin = Color.White;
        private Color titleBackColorEnd = Color.FromArgb(83, 196, 242);
        private Image titleBack;
        private Font headFont;
        private Font columnFont;
        private Color headSelectForeColor = SystemColors.HighlightText;
        private Color columnSelectForeColor = SystemColors.HighlightText;
        private Color alternatingCellBackColor = Color.Empty;

        public Color TitleBackColorBegin { get { return titleBackColorBegin; } set { titleBackColorBegin = value; Invalidate(); } }
        public Color TitleBackColorEnd { get { return titleBackColorEnd; } set { titleBackColorEnd = value; Invalidate(); } }
        public Image TitleBack { get { return titleBack; } set { titleBack = value; Invalidate(); } }
        public Font HeadFont { get { return headFont; } set { headFont = value; if (value != null) ColumnHeadersDefaultCellStyle.Font = value; Invalidate(); } }
        public Font ColumnFont { get { return columnFont; } set { columnFont = value; if (value != null) DefaultCellStyle.Font = value; Invalidate(); } }
        public Color HeadSelectForeColor { get { return headSelectForeColor; } set { headSelectForeColor = value; ColumnHeadersDefaultCellStyle.SelectionForeColor = value; } }
        public Color ColumnSelectForeColor { get { return columnSelectForeColor; } set { columnSelectForeColor = value; DefaultCellStyle.SelectionForeColor = value; } }

        public Color AlternatingCellBackColor
        {
            get { return alternatingCellBackColor; }
            set { alternatingCellBackColor = value; if (!value.IsEmpty) AlternatingRowsDefaultCellStyle.BackColor = value; Invalidate(); }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1) return;
            Rectangle r = e.CellBounds;
            if (r.Width <= 0 || r.Height <= 0) return;
            if (titleBack != null) e.Graphics.DrawImage(titleBack, r);
            else
                using (LinearGradientBrush b = new LinearGradientBrush(r, titleBackColorBegin, titleBackColorEnd, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(GridColor)) e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            e.Paint(r, DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }
    }
}
