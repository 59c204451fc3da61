/*
 * A borderless chat window for talking with one peer during class. The constructor registers the
 * form with IMClientManager and starts loading the contact's info and chat history. The manager's
 * callbacks move onto the UI thread through Invoke, write into contactBox, and raise the
 * new-message hint only once history has loaded and only while the form is hidden. A message is
 * sent when the user presses Enter or clicks the button; bt_send_Click checks the text, then
 * passes it to SendClassMessage together with KickoutCallback. Dispose removes the listener before
 * the controls are freed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using CCWin.SkinClass;
using CCWin.SkinControl;
using TalveLix.Models;
using TalveLix.Process.IM;
using YxFudao_PC.View.ChatRefactor;
using YxFudao_PC.Model;

namespace YxFudao_PC.View.ClassRoom_new {
    public class IMRoomFrm : Form, IMClassRecordsListener {

        /// <summary>
        /// Used to load data and send messages. Dispose uses it again to remove the listener, which
        /// is why it is kept for the form's lifetime.
        /// </summary>
        private IMClientManager manager;
        private string peerUsername;

        /// <summary>
        /// This is handed to each SendClassMessage call. As a public field it can also be set
        /// directly, which skips the null check in SetKickoutCallback.
        /// </summary>
        public IMKickoutInClassHandler KickoutCallback;

        public delegate void ReciveNewMessageHintHandler();
        /// <summary>
        /// Both receive paths can raise this: text messages and unsupported-format notices.
        /// </summary>
        public ReciveNewMessageHintHandler reciveNewMessageHintCallback;

        private Label lbl_name;
        private SkinLine skinLine2;
        public SkinWaterTextBox textBoxInput;
        private SkinButton bt_send;
        private SkinLine skinLine1;
        private Panel panel1;
        private YxFudao_PC.Component.ScrollBar textboxScrollBar;
        private ContactBox contactBox;

        /// <summary>
        /// Set to true on the UI thread in onLoadRecordsCompleted and never reset. Until then,
        /// incoming messages are printed but raise no hint.
        /// </summary>
        private Boolean isLoadRecordsCompleted = false;

        private System.ComponentModel.IContainer components = null;

        public IMRoomFrm(string peerUsername, IMClientManager manager) {
            InitializeComponent();
            this.manager = manager;
            this.peerUsername = peerUsername;

            this.contactBox.SetColorInClass(true);

            // The listener is registered before the loads start, so their completion callbacks
            // reach this form.
            manager.SetIMClassRecordsListener(peerUsername, this);
            manager.StartLoadContactInfo(peerUsername);
            manager.StartLoadClassRecords(peerUsername);
        }

        public void onLoadContactInfoCompleted(ChatUserData contactInfo) {
            // Callbacks may arrive off the UI thread. Invoke re-enters this method on the UI
            // thread before any control is touched.
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => onLoadContactInfoCompleted(contactInfo)));
            } else {
                // An empty name keeps the default label text.
                if (!string.IsNullOrEmpty(contactInfo.showName)) {
                    lbl_name.Text = contactInfo.showName;
                    this.contactBox.SetOtherName(contactInfo.showName);
                }
            }
        }

        public void onLoadRecordsCompleted() {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => onLoadRecordsCompleted()));
                return;
            }

            // Set before the scroll, so messages that arrive from now on can raise the hint.
            this.isLoadRecordsCompleted = true;

            // 16 pixels per line plus one spare line, e.g. 10 lines gives (10 + 1) * 16 = 176.
            textboxScrollBar.textBoxContentHeight = (this.contactBox.Lines.Count() + 1) * 16;
            // Scrolls to the last line so the end of the loaded history is visible.
            textboxScrollBar.textBoxScrollToOneLine(this.contactBox.Lines.Count());
        }

        public void onReciveTextMessage(bool isPeer, string peerUsername, string time, string content) {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => onReciveTextMessage(isPeer, peerUsername, time, content)));
            } else {
                // Messages for other peers are ignored.
                if (peerUsername != this.peerUsername) {
                    return;
                }

                this.contactBox.PrintTextMessage(isPeer, time, content, true);


                // Messages that arrive before onLoadRecordsCompleted never raise the hint. After
                // that, the hint fires only while the form is hidden.
                if (this.isLoadRecordsCompleted && !this.Visible && reciveNewMessageHintCallback != null) {
                    reciveNewMessageHintCallback();
                }

                this.textBoxInput.Focus();
            }
        }

        public void onReciveErrorMessage(string otherUsername, string errorstring) {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => onReciveErrorMessage(otherUsername, errorstring)));
            } else {
                if (otherUsername != peerUsername) {
                    return;
                }

                this.contactBox.PrintErrorMessage(errorstring);

                this.textBoxInput.Focus();
            }
        }

        public void onReciveNotSupportiveFormatMessage(string peerUsername, string time) {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => onReciveNotSupportiveFormatMessage(peerUsername, time)));
            } else {
                if (peerUsername != this.peerUsername) {
                    return;
                }

                // The notice is printed as coming from the peer, with fixed text in place of the
                // unreadable content.
                this.contactBox.PrintTextMessage(true, time, "【课上聊天不支持该消息格式】", true);

                // Applies the same hint rule as onReciveTextMessage.
                if (this.isLoadRecordsCompleted && !this.Visible && reciveNewMessageHintCallback != null) {
                    reciveNewMessageHintCallback();
                }

                this.textBoxInput.Focus();
            }
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e) {
            // Key code 13 is Enter. The send handler is called with bt_send because it ignores a
            // null sender. SuppressKeyPress stops the multiline box from adding a newline after
            // the send.
            if (e.KeyValue == 13) {
                this.bt_send_Click(this.bt_send, null);
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private void bt_send_Click(object sender, EventArgs e) {
            // A null sender makes this a no-op, so any direct call must pass a sender.
            if (sender == null) {
                return;
            }

            // Only an exactly empty string is rejected here. Text made only of spaces or newlines
            // passes on to the length check.
            if (this.textBoxInput.Text == string.Empty) {
                MessageBox.Show("请输入聊天内容！");
                if (textBoxInput.TextLength > 0) {
                    textBoxInput.Clear();
                }
                return;
            }

            // 300 characters is the limit: 301 is rejected and the text stays in the box for
            // editing.
            if (textBoxInput.Text.Length > 300) {
                MessageBox.Show(string.Format("聊天内容过长，不能超出{0}个字", 300));
                return;
            }

            // The kickout callback goes with every send, so it must be set before the user sends
            // for it to take effect.
            this.manager.SendClassMessage(peerUsername, this.textBoxInput.Text, this.KickoutCallback);

            // The box is cleared only after a send goes through. The empty and too-long cases
            // return earlier and leave the text in place.
            textBoxInput.Clear();
            textBoxInput.Text = string.Empty;

            this.textBoxInput.Focus();
        }

        public void textBoxMouseWheelEventCallback(MouseEventArgs e) {
            // Wheel events are forwarded to the custom scroll bar with a null sender.
            textboxScrollBar.This_MouseWheel(null, e);
        }
        public void textBoxMouseDownEventCallback(MouseEventArgs e) {
            // Clicking anywhere the callback is wired to moves focus back to the input box.
            if (this.textBoxInput != null) {
                this.textBoxInput.Focus();
            }
        }

        /// <summary>
        /// A null callback is ignored and the previous one is kept.
        /// </summary>
        public void SetKickoutCallback(IMKickoutInClassHandler callback) {
            if (callback != null) {
                this.KickoutCallback = callback;
            }
        }

        /// <summary>
        /// A null callback is ignored and the previous one is kept.
        /// </summary>
        public void SetReciveNewMessageHintCallback(ReciveNewMessageHintHandler callback) {
            if (callback != null) {
                this.reciveNewMessageHintCallback = callback;
            }
        }

        /// <summary>
        /// The listener is unregistered before the controls are disposed, so the manager no longer
        /// calls into this form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (this.manager != null) {
                // Called with no peer name and whether or not disposing is true, so the
                // registration from the constructor is dropped even on the finalizer path.
                this.manager.RemoveIMClassRecordsListener();
            }

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 290-pixel contactBox sits inside a 269-pixel panel, which cuts off its right 21
        /// pixels where its native vertical scroll bar would show. textboxScrollBar, placed next to
        /// the panel and linked through RelaTextBox, scrolls it instead. TransparencyKey matches
        /// the shared dark background, so those areas are drawn see-through.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lbl_name = new Label();
            this.skinLine2 = new SkinLine();
            this.textBoxInput = new SkinWaterTextBox();
            this.bt_send = new SkinButton();
            this.skinLine1 = new SkinLine();
            this.panel1 = new Panel();
            this.contactBox = new ContactBox();
            this.textboxScrollBar = new YxFudao_PC.Component.ScrollBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.ForeColor = Color.White;
            this.lbl_name.Location = new Point(12, 11);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new Size(53, 12);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "未知用户";
            // 
            // skinLine2
            // 
            this.skinLine2.BackColor = Color.Transparent;
            this.skinLine2.LineColor = Color.LightGray;
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new Point(0, 30);
            this.skinLine2.Margin = new Padding(4);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new Size(292, 5);
            this.skinLine2.TabIndex = 21;
            this.skinLine2.Text = "skinLine2";
            // 
            // textBoxInput
            // 
            this.textBoxInput.BackColor = Color.FromArgb(19, 19, 19);
            this.textBoxInput.BorderStyle = BorderStyle.None;
            this.textBoxInput.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.textBoxInput.ForeColor = Color.White;
            this.textBoxInput.Location = new Point(5, 210);
            this.textBoxInput.Margin = new Padding(0);
            this.textBoxInput.Multiline = true;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new Size(286, 81);
            this.textBoxInput.TabIndex = 22;
            this.textBoxInput.WaterColor = Color.White;
            this.textBoxInput.WaterText = "此处是输入内容";
            this.textBoxInput.KeyDown += new KeyEventHandler(this.textBoxInput_KeyDown);
            // 
            // bt_send
            // 
            this.bt_send.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_send.BackColor = Color.FromArgb(80, 192, 89);
            this.bt_send.BaseColor = Color.FromArgb(80, 192, 89);
            this.bt_send.BorderColor = Color.Empty;
            this.bt_send.ControlState = ControlState.Normal;
            this.bt_send.Cursor = Cursors.Hand;
            this.bt_send.DownBack = null;
            this.bt_send.DownBaseColor = Color.FromArgb(80, 192, 89);
            this.bt_send.FadeGlow = false;
            this.bt_send.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.bt_send.ForeColor = Color.White;
            this.bt_send.GlowColor = Color.FromArgb(242, 242, 242);
            this.bt_send.InnerBorderColor = Color.FromArgb(242, 242, 242);
            this.bt_send.IsDrawBorder = false;
            this.bt_send.IsDrawGlass = false;
            this.bt_send.Location = new Point(226, 252);
            this.bt_send.Margin = new Padding(4);
            this.bt_send.MouseBack = null;
            this.bt_send.MouseBaseColor = Color.Empty;
            this.bt_send.Name = "bt_send";
            this.bt_send.NormlBack = null;
            this.bt_send.Size = new Size(61, 25);
            this.bt_send.TabIndex = 23;
            this.bt_send.Text = "发送";
            this.bt_send.UseVisualStyleBackColor = false;
            this.bt_send.Click += new EventHandler(this.bt_send_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = Color.Transparent;
            this.skinLine1.LineColor = Color.LightGray;
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new Point(0, 201);
            this.skinLine1.Margin = new Padding(4);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new Size(292, 5);
            this.skinLine1.TabIndex = 21;
            this.skinLine1.Text = "skinLine2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.contactBox);
            this.panel1.Location = new Point(5, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(269, 161);
            this.panel1.TabIndex = 24;
            // 
            // contactBox
            // 
            this.contactBox.BackColor = Color.FromArgb(19, 19, 19);
            this.contactBox.BorderStyle = BorderStyle.None;
            this.contactBox.ForeColor = SystemColors.Window;
            this.contactBox.Location = new Point(0, 0);
            this.contactBox.Name = "contactBox";
            this.contactBox.ReadOnly = true;
            this.contactBox.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.contactBox.Size = new Size(290, 161);
            this.contactBox.TabIndex = 23;
            this.contactBox.Text = "";
            // 
            // textboxScrollBar
            // 
            this.textboxScrollBar.Active = true;
            this.textboxScrollBar.ActiveColor = SystemColors.ControlDarkDark;
            this.textboxScrollBar.BackColor = Color.FromArgb(19, 19, 19);
            this.textboxScrollBar.CStyle = 1;
            this.textboxScrollBar.HoverColor = SystemColors.ControlDark;
            this.textboxScrollBar.Location = new Point(278, 36);
            this.textboxScrollBar.MinSlideBarLenght = 30;
            this.textboxScrollBar.Name = "textboxScrollBar";
            this.textboxScrollBar.NeedSleep = false;
            this.textboxScrollBar.NormalColor = SystemColors.ControlLight;
            this.textboxScrollBar.Radius = 5;
            this.textboxScrollBar.RelaTextBox = this.contactBox;
            this.textboxScrollBar.ScrollBackColor = Color.FromArgb(170, 170, 170);
            this.textboxScrollBar.Size = new Size(6, 161);
            this.textboxScrollBar.TabIndex = 21;
            // 
            // IMRoomFrm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(19, 19, 19);
            this.ClientSize = new Size(300, 300);
            this.ControlBox = false;
            this.Controls.Add(this.textboxScrollBar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bt_send);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.skinLine2);
            this.Controls.Add(this.lbl_name);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "IMRoomFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = Color.FromArgb(19, 19, 19);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
