// Stands in for the missing BaseForm of ComponentV2.Common (written from its callers: MainForm,
// ClassForm, FrmImageView, the YxFudao_PC/TalveLix alert and update forms). The subclasses draw their
// own title bar and buttons, set EnabledShadow in their designers and subscribe to UI messages
// with AppendEvent.
using System;
using System.Windows.Forms;
using TalveLix.Component;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// Borderless base window of the new UI. It can cast the system drop shadow and receives the
    /// UIMessageDisptcher messages it subscribed to; a subscribed handler runs on the message
    /// worker thread, so it has to marshal to the UI thread itself.
    /// </summary>
    public class BaseForm : Form
    {
        private const int CS_DROPSHADOW = 0x00020000;

        private bool enabledShadow = false;
        private UIMessageHandler messageHandler = null;

        public BaseForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Casts the system drop shadow around the borderless window. Takes effect when the window
        /// handle is created (designers set it before that).
        /// </summary>
        public bool EnabledShadow
        {
            get { return enabledShadow; }
            set
            {
                if (enabledShadow == value) return;
                enabledShadow = value;
                if (IsHandleCreated) RecreateHandle();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (enabledShadow)
                {
                    cp.ClassStyle |= CS_DROPSHADOW;
                }
                return cp;
            }
        }

        /// <summary>
        /// Subscribes proc to the UI message eventName (UIMessageDisptcher.PushMessage). The first
        /// subscription of a name wins.
        /// </summary>
        public void AppendEvent(string eventName, UIMessageHandler.HandleProc proc)
        {
            if (messageHandler == null)
            {
                messageHandler = new UIMessageHandler();
            }
            messageHandler.AppendEvent(eventName, proc);
        }

        public void RemoveEvent(string eventName)
        {
            if (messageHandler != null)
            {
                messageHandler.RemoveEvent(eventName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && messageHandler != null)
            {
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(messageHandler);
                messageHandler.Dispose();
                messageHandler = null;
            }
            base.Dispose(disposing);
        }
    }
}
