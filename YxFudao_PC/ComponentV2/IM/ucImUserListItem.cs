// Stands in for the missing ucImUserListItem, one contact row of the IM tab's list (ucImUserList),
// written from its caller: built from a ChatUserData, Id is the contact's account, Selected marks
// the open conversation, lastMsg (the contact's last message) orders the list, Refresh redraws it
// after the avatar changes. It follows "ImUserUpdate" (ImProcessManager: the contact's last message
// changed) and shows the contact's unread count (IMUIUserListItem.UnReadCount) until it is selected.
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using TalveLix.Process.IM;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Model;

namespace YxFudao_PC.ComponentV2.IM
{
    /// <summary>
    /// 联系人列表项
    /// </summary>
    public class ucImUserListItem : UserControl, IUIMessageHandler
    {
        private HeadImage headImage;
        private Label lbl_name;
        private Label lbl_lastMsg;
        private Label lbl_unread;
        private bool selected = false;

        /// <summary>
        /// 联系人信息
        /// </summary>
        public ChatUserData UserInfo { get; private set; }

        /// <summary>
        /// 联系人账号
        /// </summary>
        public string Id
        {
            get { return UserInfo == null ? "" : UserInfo.account; }
        }

        /// <summary>
        /// 与该联系人的最后一条消息，没有时为null
        /// </summary>
        public IMMessage lastMsg;

        /// <summary>
        /// Setting Selected always redraws the texts and badge and switches between the two
        /// background colours.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                showUserInfo();
                this.BackColor = selected ? Color.FromArgb(230, 238, 250) : Color.FromArgb(248, 251, 255);
            }
        }

        public ucImUserListItem(ChatUserData user)
        {
            InitializeComponent();
            UserInfo = user;
            // lastMsg is only filled when the contact's last message has a non-empty msgTime.
            // Otherwise it stays null and the row shows no message text.
            setLastMsg(user);
            // Clicks on the child controls count as clicks on the row.
            headImage.Click += child_Click;
            lbl_name.Click += child_Click;
            lbl_lastMsg.Click += child_Click;
            lbl_unread.Click += child_Click;
            // Assigning false here also performs the first showUserInfo and sets the unselected
            // background.
            Selected = false;
            // Every row registers with the dispatcher and receives each broadcast. Dispose takes
            // it off again.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        private void child_Click(object sender, EventArgs e)
        {
            // Raises the row's own Click, so a handler on the row also fires for clicks on the
            // avatar and the labels.
            this.OnClick(e);
        }

        private void showUserInfo()
        {
            if (UserInfo == null)
                return;
            lbl_name.Text = UserInfo.showName;
            // The avatar is only replaced when a local image exists, so a null localavatar leaves
            // whatever image is already shown.
            if (UserInfo.localavatar != null)
            {
                headImage.HeadImageIcon = UserInfo.localavatar;
            }
            lbl_lastMsg.Text = lastMsg == null || lastMsg.messageContent == null ? "" : lastMsg.messageContent.ToString();
            // The count is read from ImProcessManager on every redraw. For example, 150 shows
            // "99+", 7 shows "7", and 0 hides the badge.
            int unread = UserInfo == null ? 0 : ImProcessManager.Instance.GetUnreadCount(UserInfo.account);
            lbl_unread.Text = unread > 99 ? "99+" : unread.ToString();
            lbl_unread.Visible = unread > 0;
        }

        private void setLastMsg(ChatUserData user)
        {
            if (user != null && user.lastMsg != null && !string.IsNullOrEmpty(user.lastMsg.msgTime))
            {
                // A new IMMessage is built each time: the contact's account as name, the display
                // content and the timestamp in seconds. The previous lastMsg object is replaced,
                // not edited.
                IMMessage msg = new IMMessage();
                msg.name = user.account;
                msg.messageContent = user.lastMsg.m_ShowContent;
                msg.timeStamp = user.lastMsg.SecondTimeStamp;
                lastMsg = msg;
            }
        }

        public bool IsInterestEvent(string eventname)
        {
            return eventname == "ImUserUpdate";
        }

        /// <summary>
        /// Runs on the dispatcher thread; the row is redrawn on the UI thread.
        /// </summary>
        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            ChatUserData user = data as ChatUserData;
            // Every row gets every ImUserUpdate, so rows skip data that is not a ChatUserData or
            // that belongs to another account.
            if (user == null || user.account != Id)
                return;
            // lastMsg is stored before the handle check, so an update that arrives while there is
            // no window is not lost. OnHandleCreated draws it later.
            setLastMsg(user);
            if (IsHandleCreated && !IsDisposed)
            {
                // BeginInvoke needs a window handle and queues the redraw on the UI thread without
                // waiting for it.
                this.BeginInvoke(new MethodInvoker(showUserInfo));
            }
        }

        /// <summary>
        /// Updates that came while the row had no window (its tab not shown yet) show once it has one.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            showUserInfo();
        }

        public string GetHandlerName()
        {
            // The hash code serves as a per-instance handler name.
            return this.GetHashCode().ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Unregistering comes before base disposal so the dispatcher stops calling
            // HandleMessage on a row that is going away.
            UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            base.Dispose(disposing);
        }

        public override void Refresh()
        {
            // The labels and badge are refreshed from current data before the control repaints.
            showUserInfo();
            base.Refresh();
        }

        private void InitializeComponent()
        {
            this.headImage = new YxFudao_PC.ComponentV2.Common.HeadImage();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_lastMsg = new System.Windows.Forms.Label();
            this.lbl_unread = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // headImage
            // 
            this.headImage.Location = new System.Drawing.Point(12, 10);
            this.headImage.Name = "headImage";
            this.headImage.Size = new System.Drawing.Size(40, 40);
            this.headImage.TabIndex = 0;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoEllipsis = true;
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_name.Location = new System.Drawing.Point(60, 10);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(130, 20);
            this.lbl_name.TabIndex = 1;
            // 
            // lbl_lastMsg
            // 
            this.lbl_lastMsg.AutoEllipsis = true;
            this.lbl_lastMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_lastMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbl_lastMsg.Location = new System.Drawing.Point(60, 32);
            this.lbl_lastMsg.Name = "lbl_lastMsg";
            this.lbl_lastMsg.Size = new System.Drawing.Size(130, 18);
            this.lbl_lastMsg.TabIndex = 2;
            // 
            // lbl_unread
            // 
            this.lbl_unread.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.lbl_unread.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lbl_unread.ForeColor = System.Drawing.Color.White;
            this.lbl_unread.Location = new System.Drawing.Point(40, 6);
            this.lbl_unread.Name = "lbl_unread";
            this.lbl_unread.Size = new System.Drawing.Size(22, 16);
            this.lbl_unread.TabIndex = 3;
            this.lbl_unread.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_unread.Visible = false;
            // 
            // ucImUserListItem
            // 
            this.Controls.Add(this.lbl_unread);
            this.Controls.Add(this.headImage);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.lbl_lastMsg);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ucImUserListItem";
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
        }
    }
}
