// Stand-in for CCWin.SkinControl.SkinChatRichTextBox of the CCWin skin library: a rich text box for chat
// history that appends coloured text, RTF, images and links.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinChatRichTextBox : RichTextBox
    {
        public Control SelectControl { get; set; }
        public int SelectControlIndex { get; set; }
        public Point SelectControlPoint { get; set; }

        public void AppendRichText(string text, Font font, Color color)
        {
            int start = TextLength;
            Select(start, 0);
            SelectionFont = font;
            SelectionColor = color;
            SelectedText = text ?? string.Empty;
            Select(TextLength, 0);
            SelectionColor = ForeColor;
            SelectionFont = Font;
        }

        public void AppendRtf(string rtf)
        {
            Select(TextLength, 0);
            if (string.IsNullOrEmpty(rtf)) return;
            if (rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal)) SelectedRtf = rtf;
            else SelectedText = rtf;
        }

        public void InsertImage(Image image)
        {
            if (image == null) return;
            Select(TextLength, 0);
            byte[] png;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            StringBuilder rtf = new StringBuilder();
            rtf.Append("{\\rtf1\\ansi{\\pict\\pngblip");
            rtf.AppendFormat("\\picw{0}\\pich{1}\\picwgoal{2}\\pichgoal{3} ", image.Width, image.Height, image.Width * 15, image.Height * 15);
            foreach (byte b in png) rtf.Append(b.ToString("x2"));
            rtf.Append("}}");
            SelectedRtf = rtf.ToString();
        }

        public void InsertLink(string text, string url)
        {
            Select(TextLength, 0);
            DetectUrls = true;
            Color old = SelectionColor;
            SelectionColor = Color.Blue;
            SelectionFont = new Font(Font, FontStyle.Underline);
            SelectedText = string.IsNullOrEmpty(url) ? text : text + " " + url;
            SelectionColor = old;
            SelectionFont = Font;
        }
    }
}
