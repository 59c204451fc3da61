// Stand-in for PopupTool.Popup (popup helper): a drop-down that holds one control (its content, at its own size)
// and shows it where asked: at a screen point, under a control, to the left of or above a control with an offset.
// Like a drop-down it closes on a click outside it, when another popup opens, and when the form it was shown from
// closes.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PopupTool
{
    public class Popup : ToolStripDropDown, IMessageFilter
    {
        private static readonly List<Popup> open = new List<Popup>();
        private readonly Control content;
        private readonly ToolStripControlHost host;
        private Form owner;

        public Popup(Control content)
        {
            this.content = content;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            DropShadowEnabled = true;
            // The content's window is made before it is hosted: under Mono a hosted form whose window is made later
            // inside the drop-down gets no paint.
            if (!content.IsHandleCreated) content.Handle.ToString();
            host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            host.Size = content.Size;
            Items.Add(host);
            Size = content.Size;
            content.SizeChanged += delegate { host.Size = content.Size; Size = content.Size; };
        }

        /// <summary>Shows the popup under target, left edges aligned.</summary>
        public void Show(Control target)
        {
            SetOwner(target);
            Show(target, new Point(0, target.Height));
        }

        /// <summary>Shows the popup with its right edge at the left edge of target, moved by offset.</summary>
        public void ShowAtLeft(Control target, Point offset)
        {
            SetOwner(target);
            Show(target, new Point(-Width + offset.X, offset.Y));
        }

        /// <summary>Shows the popup with its bottom edge at the top edge of target, moved by offset.</summary>
        public void ShowAtTop(Control target, Point offset)
        {
            SetOwner(target);
            Show(target, new Point(offset.X, -Height + offset.Y));
        }

        /// <summary>The popup closes with the form that holds target.</summary>
        private void SetOwner(Control target)
        {
            Form form = target.TopLevelControl as Form;
            if (form == owner) return;
            if (owner != null) owner.FormClosed -= Owner_FormClosed;
            owner = form;
            if (owner != null) owner.FormClosed += Owner_FormClosed;
        }

        private void Owner_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Visible) Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        /// <summary>While the popup is open, a mouse press outside it closes it (the press goes on to its target).</summary>
        public bool PreFilterMessage(ref Message m)
        {
            bool press = m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207 || m.Msg == 0xA1 || m.Msg == 0xA4 || m.Msg == 0xA7;
            if (press && Visible && !Bounds.Contains(MousePosition)) Close(ToolStripDropDownCloseReason.AppClicked);
            return false;
        }

        /// <summary>An opening popup closes the others, as one drop-down closes when another opens; the click filter
        /// runs while the popup is open.</summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            if (Visible && !open.Contains(this))
            {
                foreach (Popup other in open.ToArray()) if (other.Visible) other.Close(ToolStripDropDownCloseReason.AppFocusChange);
                open.Add(this);
                Application.AddMessageFilter(this);
            }
            else if (!Visible && open.Remove(this))
            {
                Application.RemoveMessageFilter(this);
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>The content is shown while the popup is open, in its host's place (as a ToolStripControlHost's control
        /// follows its host; a content placed by screen point would else lie outside the popup).</summary>
        protected override void OnOpened(System.EventArgs e)
        {
            content.Location = host.Bounds.Location;
            content.Visible = true;
            base.OnOpened(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            content.Visible = false;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Mono keeps the last shown drop-down as its keyboard capture (internal Application.KeyboardCapture) after
            // it is hidden or closed, and the next click reads that drop-down's Handle: once disposed, the click would
            // end the program. The capture is let go with the popup (there is no such property on .NET).
            PropertyInfo capture = typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static);
            if (disposing && capture != null && capture.GetValue(null, null) == this) capture.SetValue(null, null, null);
            if (disposing && open.Remove(this)) Application.RemoveMessageFilter(this);
            if (disposing && owner != null) owner.FormClosed -= Owner_FormClosed;
            if (disposing && content != null && !content.IsDisposed) content.Dispose();
            base.Dispose(disposing);
        }
    }
}
