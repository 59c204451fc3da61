// Stands in for the missing TalveLix.Component.BaseImagePlate and ImageInfo (written from their
// callers: the shape picker and the thumbs-up pickers of the classroom tool bar, 004
// DrawBoardTools/ucToolConvenientGraphics.cs, ucToolTeacherThumbsup.cs, ucToolStudentThumbsup.cs).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalveLix.Component
{
    /// <summary>
    /// One cell of a BaseImagePlate: an image drawn at ImageSize, with optional text under it.
    /// </summary>
    public class ImageInfo
    {
        public Image Img;
        public Size ImageSize;
        public string Text;

        public ImageInfo(Image img, Size size)
            : this(img, size, null)
        {
        }

        public ImageInfo(Image img, Size size, string text)
        {
            Img = img;
            ImageSize = size;
            Text = text;
        }
    }

    /// <summary>
    /// 图片面板: lays PlateItemsList out left to right, top to bottom, in cells of PlateItemSize
    /// separated by PlateItemPadding. The cell under the mouse is filled with MouseEnterColor. A
    /// click on a cell raises ImagePlateItemMouseClick with the cell's index (an int) as sender.
    /// </summary>
    public class BaseImagePlate : UserControl
    {
        private readonly List<ImageInfo> plateItemsList = new List<ImageInfo>();
        private Padding _plateItemPadding = new Padding(0);
        private Size _plateItemSize = new Size(30, 30);
        private Color _mouseEnterColor = Color.FromArgb(229, 229, 229);
        private Color _textColor = Color.Black;
        private Font _textFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        private Point _textSpacingImage = new Point(0, 0);
        private int hoverIndex = -1;

        /// <summary>
        /// 单元格点击事件, sender is the index of the clicked item
        /// </summary>
        public event MouseEventHandler ImagePlateItemMouseClick;

        public BaseImagePlate()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ImageInfo> PlateItemsList
        {
            get { return plateItemsList; }
        }

        public Padding PlateItemPadding
        {
            get { return _plateItemPadding; }
            set { _plateItemPadding = value; this.Invalidate(); }
        }

        public Size PlateItemSize
        {
            get { return _plateItemSize; }
            set { _plateItemSize = value; this.Invalidate(); }
        }

        public Color MouseEnterColor
        {
            get { return _mouseEnterColor; }
            set { _mouseEnterColor = value; this.Invalidate(); }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; this.Invalidate(); }
        }

        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; this.Invalidate(); }
        }

        /// <summary>
        /// Offset of the text from its default place, centred under the image.
        /// </summary>
        public Point TextSpacingImage
        {
            get { return _textSpacingImage; }
            set { _textSpacingImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// Cell rectangle of item index. Cells wrap when the next one would pass the right edge.
        /// </summary>
        private Rectangle GetItemRect(int index)
        {
            int cellWidth = _plateItemSize.Width + _plateItemPadding.Horizontal;
            int cellHeight = _plateItemSize.Height + _plateItemPadding.Vertical;
            int columns = cellWidth > 0 ? this.Width / cellWidth : 1;
            if (columns < 1) columns = 1;
            int col = index % columns;
            int row = index / columns;
            return new Rectangle(col * cellWidth + _plateItemPadding.Left, row * cellHeight + _plateItemPadding.Top, _plateItemSize.Width, _plateItemSize.Height);
        }

        private int HitTest(Point location)
        {
            for (int i = 0; i < plateItemsList.Count; i++)
            {
                if (GetItemRect(i).Contains(location))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            for (int i = 0; i < plateItemsList.Count; i++)
            {
                ImageInfo item = plateItemsList[i];
                Rectangle cell = GetItemRect(i);
                if (i == hoverIndex)
                {
                    using (Brush brush = new SolidBrush(_mouseEnterColor))
                    {
                        e.Graphics.FillRectangle(brush, cell);
                    }
                }
                SizeF textSize = SizeF.Empty;
                if (!string.IsNullOrEmpty(item.Text))
                {
                    textSize = e.Graphics.MeasureString(item.Text, _textFont);
                }
                // The image and the text below it are centred in the cell together.
                int blockHeight = item.ImageSize.Height + (int)textSize.Height;
                int imgX = cell.X + (cell.Width - item.ImageSize.Width) / 2;
                int imgY = cell.Y + (cell.Height - blockHeight) / 2;
                if (item.Img != null)
                {
                    e.Graphics.DrawImage(item.Img, new Rectangle(imgX, imgY, item.ImageSize.Width, item.ImageSize.Height));
                }
                if (!string.IsNullOrEmpty(item.Text))
                {
                    float textX = cell.X + (cell.Width - textSize.Width) / 2 + _textSpacingImage.X;
                    float textY = imgY + item.ImageSize.Height + _textSpacingImage.Y;
                    using (Brush brush = new SolidBrush(_textColor))
                    {
                        e.Graphics.DrawString(item.Text, _textFont, brush, textX, textY);
                    }
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int index = HitTest(e.Location);
            if (index != hoverIndex)
            {
                hoverIndex = index;
                this.Cursor = index >= 0 ? Cursors.Hand : Cursors.Default;
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (hoverIndex != -1)
            {
                hoverIndex = -1;
                this.Cursor = Cursors.Default;
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            int index = HitTest(e.Location);
            if (index >= 0 && ImagePlateItemMouseClick != null)
            {
                ImagePlateItemMouseClick(index, e);
            }
            base.OnMouseClick(e);
        }
    }
}
