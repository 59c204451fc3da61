// Stands in for the missing EllipsePicBox of YxFudao_PC.Component (written from its callers: the
// student head image in StuInfoShow and the board's round score button btn_Score, whose caption is
// ShowText in TextFont).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// A PictureBox clipped to an ellipse (a circle when square), with an optional caption drawn
    /// centred over the picture.
    /// </summary>
    public class EllipsePicBox : PictureBox
    {
        private string showText = "";

        public EllipsePicBox()
        {
            TextFont = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            TextColor = Color.White;
        }

        /// <summary>Caption over the picture; empty draws none.</summary>
        public string ShowText
        {
            get { return showText; }
            set { showText = value ?? ""; Invalidate(); }
        }

        public Font TextFont { get; set; }
        public Color TextColor { get; set; }

        private void UpdateRegion()
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                this.Region = new Region(path);
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width > 0 && Height > 0) UpdateRegion();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            base.OnPaint(pe);
            if (showText.Length > 0)
            {
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (SolidBrush brush = new SolidBrush(TextColor))
                {
                    pe.Graphics.DrawString(showText, TextFont ?? Font, brush, ClientRectangle, sf);
                }
            }
        }
    }
}
