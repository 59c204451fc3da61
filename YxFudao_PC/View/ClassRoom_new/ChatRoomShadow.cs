// Stands in for the missing ChatRoomShadow of View.ClassRoom_new (written from its caller, the
// classroom board DrawBoardMainForm.SetClassImChatFrm: the window that owns the classroom chat
// IMRoomFrm and lies under it. The chat's transparent parts (its TransparencyKey) show this
// shadow, so mouse input there reaches it: the board drags shadow and chat together with the
// shadow's MouseDown/Move/Up, and the shadow hands wheel and clicks on to the chat's text box
// through transferMouseWheelEventCallback and transferMouseClickEventCallback; showing or hiding
// the shadow shows or hides the chat).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// A borderless, half-transparent dark window the size of the classroom chat.
    /// </summary>
    public class ChatRoomShadow : Form
    {
        public delegate void transferMouseWheelEventHandler(MouseEventArgs e);
        public event transferMouseWheelEventHandler transferMouseWheelEventCallback;

        public delegate void transferMouseClickEventHandler(MouseEventArgs e);
        public event transferMouseClickEventHandler transferMouseClickEventCallback;

        public ChatRoomShadow()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.FromArgb(40, 40, 40);
            this.Opacity = 0.6;
            this.ClientSize = new Size(300, 300);
            this.Cursor = Cursors.SizeAll;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (transferMouseWheelEventCallback != null)
            {
                transferMouseWheelEventCallback(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (transferMouseClickEventCallback != null)
            {
                transferMouseClickEventCallback(e);
            }
        }
    }
}
