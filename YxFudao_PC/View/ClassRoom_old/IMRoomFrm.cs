/*
 * A chat window for one peer during a class. The constructor registers the form with the manager
 * as its class-records listener, then starts loading the peer's contact info and class records.
 * The manager reports results through the on* methods. Each moves onto the UI thread, drops events
 * for other peers, and prints into contactBox. Text is sent by the Enter key or the send button,
 * checked against a 300-character limit, and passed to manager.SendClassMessage. Dispose
 * unregisters the listener.
 */
using CCWin;
using System;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.Component;
using TalveLix.Process.IM;
using YxFudao_PC;
using YxFudao_PC.View.ChatRefactor;
using YxFudao_PC.Model;

namespace YxFudao_PC.View.ClassRoom_old
{
    // 教室IM窗口
    public partial class IMRoomFrm : Form, IMClassRecordsListener
    {
        private IMClientManager manager;
        private string peerUsername;
        public IMKickoutInClassHandler KickoutCallback;
        public ReciveNewMessageHintHandler reciveNewMessageHintCallback;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before any callback can touch them.
        /// The listener is registered before both loads start so that their results can reach this
        /// form.
        /// </summary>
        public IMRoomFrm(string peerUsername, IMClientManager manager)
        {
            InitializeComponent();
            this.manager = manager;
            this.peerUsername = peerUsername;
            contactBox.SetColorInClass(true);
            manager.SetIMClassRecordsListener(peerUsername, this);
            manager.StartLoadContactInfo(peerUsername);
            manager.StartLoadClassRecords(peerUsername);
        }

        public void onLoadContactInfoCompleted(YxFudao_PC.Model.ChatUserData contactInfo)
        {
            // Manager callbacks may arrive off the UI thread, so the call is repeated on the UI
            // thread before any control is touched; not waited for, as the caller holds the
            // manager's locks that the UI thread's class-record load takes.
            if (this.InvokeRequired)
            {
                MethodInvoker chatInvoke = () => { onLoadContactInfoCompleted(contactInfo); };
                BeginInvoke(chatInvoke);
                return;
            }

            // A null or empty name leaves the label at its default text from the designer, and the
            // chat box's peer name is not set.
            if (contactInfo.showName != null && contactInfo.showName != "")
            {
                lbl_name.Text = contactInfo.showName;
                contactBox.SetOtherName(contactInfo.showName);
            }
        }

        /// <summary>
        /// Until this is set, received messages are still printed but never raise the new-message
        /// hint.
        /// </summary>
        bool isLoadRecordsCompleted = false;
        public void onLoadRecordsCompleted()
        {
            isLoadRecordsCompleted = true;
            textboxScrollBar.textBoxContentHeight = (contactBox.Lines.Count() + 1) * 16;
            textboxScrollBar.textBoxScrollToOneLine(contactBox.Lines.Count());
        }

        public void onReciveTextMessage(bool isPeer, string peerUsername, string time, string content)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker chatInvoke = () => { onReciveTextMessage(isPeer, peerUsername, time, content); };
                // Unlike the contact-info callback, this waits for the UI thread to finish
                // handling the message.
                Invoke(chatInvoke);
                return;
            }

            // Messages for any other peer are ignored.
            if (peerUsername != this.peerUsername)
                return;

            contactBox.PrintTextMessage(isPeer, time, content, true);
            // The hint fires only after history has loaded, while the window is hidden, and only
            // if a hint callback was set.
            if ((isLoadRecordsCompleted) && (!this.Visible) && (reciveNewMessageHintCallback != null))
                reciveNewMessageHintCallback.Invoke();
            textBoxInput.Focus();
        }

        public void onReciveErrorMessage(string otherUsername, string errorstring)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker chatInvoke = () => { onReciveErrorMessage(otherUsername, errorstring); };
                Invoke(chatInvoke);
                return;
            }

            if (otherUsername != peerUsername)
                return;

            contactBox.PrintErrorMessage(errorstring);
            textBoxInput.Focus();
        }

        //  收到不支持的消息格式
        public void onReciveNotSupportiveFormatMessage(string peerUsername, string time)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker chatInvoke = () => { onReciveNotSupportiveFormatMessage(peerUsername, time); };
                Invoke(chatInvoke);
                return;
            }

            if (peerUsername != this.peerUsername)
                return;

            // Shown as a message from the peer, with fixed placeholder text in place of the
            // content.
            contactBox.PrintTextMessage(true, time, "【课上聊天不支持该消息格式】", true);
            if ((isLoadRecordsCompleted) && (!this.Visible) && (reciveNewMessageHintCallback != null))
                reciveNewMessageHintCallback.Invoke();
            textBoxInput.Focus();
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter. Text longer than 300 characters is kept after the warning so
            // it can be edited. Suppressing the key press stops the multiline box from inserting a
            // newline.
            if (e.KeyValue == 13)
            {
                bt_send_Click(bt_send, null);
                if (this.textBoxInput.Text.Length <= 300)
                    this.textBoxInput.Clear();
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private void bt_send_Click(object sender, EventArgs e)
        {
            // Only calls that pass a sender go on, which both the button and the Enter key do.
            if (null == sender)
                return;

            if (this.textBoxInput.Text == string.Empty)
            {
                MessageBox.Show("请输入聊天内容！");
                if (this.textBoxInput.TextLength > 0)
                {
                    this.textBoxInput.Clear();
                }
            }
            else if (this.textBoxInput.Text.Length > 300)
            {
                MessageBox.Show(String.Format("聊天内容过长，不能超出{0}个字", 300));
            }
            else
            {
                // KickoutCallback is passed as it stands, which is null if SetKickoutCallback was
                // never given a callback.
                manager.SendClassMessage(peerUsername, this.textBoxInput.Text, KickoutCallback);
                this.textBoxInput.Clear();
                textBoxInput.Text = string.Empty;
                textBoxInput.Focus();
            }
        }

        public void textBoxMouseWheelEventCallback(MouseEventArgs e)
        {
            // Mouse-wheel input is forwarded to the custom scroll bar with a null sender.
            textboxScrollBar.This_MouseWheel(null, e);
        }

        public void textBoxMouseDownEventCallback(MouseEventArgs e)
        {
            if (textBoxInput != null)
                textBoxInput.Focus();
        }

        public void SetKickoutCallback(IMKickoutInClassHandler callback)
        {
            // A null argument is ignored and keeps any callback already set.
            if (callback != null)
                KickoutCallback = callback;
        }

        public delegate void ReciveNewMessageHintHandler();
        public void SetReciveNewMessageHintCallback(ReciveNewMessageHintHandler callback)
        {
            if (callback != null)
                reciveNewMessageHintCallback = callback;
        }

        protected override void Dispose(bool disposing)
        {
            // The manager listener is removed before the components and the base form are
            // disposed.
            if (manager != null)
                manager.RemoveIMClassRecordsListener();
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
