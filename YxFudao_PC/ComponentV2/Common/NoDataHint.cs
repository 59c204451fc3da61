// Stands in for the missing NoDataHint of ComponentV2.Common (written from its callers: the empty
// states of the timetable, booking, IM, resource and 004 resource lists, which set SetImage,
// ImageSize, MainTitle, Subtitle and Message).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// "Nothing here" panel: an image with up to three centred lines under it (a bold main title,
    /// a subtitle and a grey message). Empty lines take no space.
    /// </summary>
    public class NoDataHint : UserControl
    {
        private Image image = null;
        private Size imageSize = Size.Empty;
        private string mainTitle = "";
        private string subtitle = "";
        private string message = "";
        private readonly Font titleFont = new Font("Microsoft YaHei UI", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
        private readonly Font textFont = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);

        public NoDataHint()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
        }

        /// <summary>The picture shown above the text.</summary>
        public Image SetImage
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        /// <summary>Size the picture is drawn at; empty means its own size.</summary>
        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; Invalidate(); }
        }

        public string MainTitle
        {
            get { return mainTitle; }
            set { mainTitle = value ?? ""; Invalidate(); }
        }

        public string Subtitle
        {
            get { return subtitle; }
            set { subtitle = value ?? ""; Invalidate(); }
        }

        public string Message
        {
            get { return message; }
            set { message = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            Size picSize = Size.Empty;
            if (image != null)
                picSize = imageSize.IsEmpty ? image.Size : imageSize;

            var lines = new System.Collections.Generic.List<System.Tuple<string, Font, Color>>();
            if (mainTitle.Length > 0) lines.Add(System.Tuple.Create(mainTitle, titleFont, Color.FromArgb(51, 51, 51)));
            if (subtitle.Length > 0) lines.Add(System.Tuple.Create(subtitle, textFont, Color.FromArgb(102, 102, 102)));
            if (message.Length > 0) lines.Add(System.Tuple.Create(message, textFont, Color.FromArgb(153, 153, 153)));

            int textHeight = 0;
            foreach (var line in lines)
                textHeight += (int)g.MeasureString(line.Item1, line.Item2).Height + 6;

            int top = (Height - picSize.Height - textHeight) / 2;
            if (top < 0) top = 0;
            if (image != null)
            {
                g.DrawImage(image, new Rectangle((Width - picSize.Width) / 2, top, picSize.Width, picSize.Height));
                top += picSize.Height + 10;
            }
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                foreach (var line in lines)
                {
                    SizeF size = g.MeasureString(line.Item1, line.Item2);
                    using (SolidBrush brush = new SolidBrush(line.Item3))
                    {
                        g.DrawString(line.Item1, line.Item2, brush, new RectangleF(0, top, Width, size.Height), sf);
                    }
                    top += (int)size.Height + 6;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                titleFont.Dispose();
                textFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
