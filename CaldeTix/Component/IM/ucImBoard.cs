using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.View.ClassRoom_new;

namespace CaldeTix.Component.IM
{
    /// <summary>
    /// Stand-in for the kit's chat page of the classroom side panel (FrmImDocker tab "聊天"). It hosts
    /// the program's classroom chat, IMRoomFrm, with the lesson's peer (TalveLix.Common.Global
    /// g_peerUserName) as a child window filling the page. Without a peer nothing is created.
    /// </summary>
    public class ucImBoard : UserControl
    {
        private IMRoomFrm chatRoomFrm = null;
        private IContainer components = null;

        public ucImBoard()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            initChat();
        }

        private void initChat()
        {
            string peer = TalveLix.Common.Global.g_peerUserName;
            if (chatRoomFrm != null || string.IsNullOrEmpty(peer))
            {
                return;
            }
            try
            {
                chatRoomFrm = new IMRoomFrm(peer, TalveLix.Process.IM.ImProcessManager.Instance.imManager);
                // The chat lost its sign-in and the user chose to log in again: the classroom window is told.
                chatRoomFrm.SetKickoutCallback(() => TalveLix.Component.UIMessageDisptcher.Instance.PushMessage(CaldeTix.Component.Constants.SHOW_CLASS_KICKOUT_HINT));
                chatRoomFrm.TopLevel = false;
                chatRoomFrm.FormBorderStyle = FormBorderStyle.None;
                chatRoomFrm.Dock = DockStyle.Fill;
                this.Controls.Add(chatRoomFrm);
                chatRoomFrm.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ucImBoard:initChat] " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (chatRoomFrm != null)
                {
                    chatRoomFrm.Dispose();
                    chatRoomFrm = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Name = "ucImBoard";
            this.Size = new Size(314, 560);
            this.ResumeLayout(false);
        }
    }
}
