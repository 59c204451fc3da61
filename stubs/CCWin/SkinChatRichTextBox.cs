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
            else SelectedRtf = "{\\rtf1\\ansi " + rtf + "}";   // an RTF fragment (escaped text)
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

        // text is an RTF fragment (escaped text); it is shown blue and underlined, followed by the url.
        public void InsertLink(string text, string url)
        {
            Select(TextLength, 0);
            DetectUrls = true;
            SelectedRtf = "{\\rtf1\\ansi{\\colortbl ;\\red0\\green0\\blue255;}\\cf1\\ul " + text + "\\ulnone\\cf0"
                + (string.IsNullOrEmpty(url) ? "" : " " + url.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}")) + "}";
        }
    }
}
