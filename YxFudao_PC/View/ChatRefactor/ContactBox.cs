// Stands in for the missing ContactBox of ChatRefactor (written from its callers: the chat window
// ChatBox and the classroom chats IMRoomFrm show the conversation in it through ContactBoxView).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ChatRefactor
{
    /// <summary>
    /// Read-only conversation text: each message is a header line (name and time) and its text;
    /// images and documents are shown as their file names, which a click opens through the link
    /// callback. Scrolling to the top asks for older messages.
    /// </summary>
    public class ContactBox : RichTextBox, ContactBoxView
    {
        private string otherName = "";
        private bool isInClass = false;
        private LinkClickHandler linkClickCallBack = null;
        private ScrollToTopHandler scrollToTopCallBack = null;
        /// <summary>Clickable names (images, documents) and their text ranges.</summary>
        private readonly List<KeyValuePair<int, string>> links = new List<KeyValuePair<int, string>>();

        private Color SelfColor { get { return isInClass ? Color.FromArgb(120, 200, 255) : Color.FromArgb(32, 151, 255); } }
        private Color PeerColor { get { return isInClass ? Color.FromArgb(255, 160, 120) : Color.FromArgb(255, 77, 44); } }
        private Color TextColor { get { return isInClass ? Color.White : Color.FromArgb(51, 51, 51); } }

        public ContactBox()
        {
            this.ReadOnly = true;
            this.DetectUrls = false;
        }

        public void SetOtherName(string name)
        {
            otherName = name ?? "";
        }

        /// <summary>Light text on the dark classroom background.</summary>
        public void SetColorInClass(bool isInClass = false)
        {
            this.isInClass = isInClass;
            this.ForeColor = TextColor;
        }

        public void SetLinkClickCallBack(LinkClickHandler callback)
        {
            linkClickCallBack = callback;
        }

        public void SetScrollToTopCallBack(ScrollToTopHandler callback)
        {
            scrollToTopCallBack = callback;
        }

        private void Append(string text, Color color, bool atEnd, bool underline = false)
        {
            int pos = atEnd ? this.TextLength : 0;
            this.Select(pos, 0);
            this.SelectionColor = color;
            this.SelectionFont = new Font(this.Font, underline ? FontStyle.Underline : FontStyle.Regular);
            this.SelectedText = text;
        }

        /// <summary>Adds an empty line (at the end or at the top).</summary>
        public void InsertNewLine(bool atEnd = true)
        {
            Append(Environment.NewLine, TextColor, atEnd);
        }

        private void PrintMessage(bool isPeer, string time, string body, bool isInsertEnd, bool isLink)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => PrintMessage(isPeer, time, body, isInsertEnd, isLink)));
                return;
            }
            string header = string.Format("{0}  {1}{2}", isPeer ? otherName : "我", time, Environment.NewLine);
            string text = (body ?? "") + Environment.NewLine;
            if (isInsertEnd)
            {
                Append(header, isPeer ? PeerColor : SelfColor, true);
                if (isLink) links.Add(new KeyValuePair<int, string>(this.TextLength, body));
                Append(text, TextColor, true, isLink);
                this.Select(this.TextLength, 0);
                this.ScrollToCaret();
            }
            else
            {
                // Older messages go on top: body first, then its header above it.
                Append(text, TextColor, false, isLink);
                Append(header, isPeer ? PeerColor : SelfColor, false);
                if (isLink) links.Add(new KeyValuePair<int, string>(0, body));
            }
        }

        public void PrintTextMessage(bool isPeer, string time, string content, bool isInsertEnd = true)
        {
            PrintMessage(isPeer, time, content, isInsertEnd, false);
        }

        public void PrintImageMessage(bool isPeer, string time, string imageName, string imageUrl, bool isInsertEnd = true)
        {
            PrintMessage(isPeer, time, imageName, isInsertEnd, true);
        }

        public void PrintDocMessage(bool isPeer, string time, string docName, string docUrl, bool isInsertEnd = true)
        {
            PrintMessage(isPeer, time, docName, isInsertEnd, true);
        }

        public void PrintErrorMessage(string errorstr)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => PrintErrorMessage(errorstr)));
                return;
            }
            Append(string.Format("{0}（发送失败）{1}", errorstr, Environment.NewLine), Color.Red, true);
            this.Select(this.TextLength, 0);
            this.ScrollToCaret();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (linkClickCallBack == null) return;
            int line = this.GetLineFromCharIndex(this.GetCharIndexFromPosition(e.Location));
            if (line < 0 || line >= this.Lines.Length) return;
            string text = this.Lines[line];
            foreach (KeyValuePair<int, string> link in links)
            {
                if (!string.IsNullOrEmpty(link.Value) && text == link.Value)
                {
                    linkClickCallBack(link.Value);
                    return;
                }
            }
        }

        protected override void OnVScroll(EventArgs e)
        {
            base.OnVScroll(e);
            if (scrollToTopCallBack != null && this.GetCharIndexFromPosition(new Point(1, 1)) == 0)
            {
                scrollToTopCallBack();
            }
        }
    }
}
