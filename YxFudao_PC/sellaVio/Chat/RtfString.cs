using System.Text;

namespace sellaVio.Chat
{
    /// <summary>
    /// A piece of plain text written as RTF, for SkinChatRichTextBox.AppendRtf and InsertLink:
    /// \ { } are escaped, a line break becomes \line and every non-ASCII character (such as
    /// Chinese) becomes \uN? so the text survives any code page. "a{b}" gives "a\{b\}".
    /// </summary>
    public class RtfString
    {
        public string value;

        public RtfString(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    sb.Append("\\line ");
                }
                else if (c == '\r')
                {
                    continue;
                }
                else if (c > 127)
                {
                    sb.Append("\\u").Append((short)c).Append('?');
                }
                else
                {
                    sb.Append(c);
                }
            }
            value = sb.ToString();
        }
    }
}
