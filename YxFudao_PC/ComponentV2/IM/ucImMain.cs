/*
 * Builds and drives the chat screen: a dispatcher event or OnLoad hands over the account list,
 * which fills the left list and one page per account in btcMiddle and then selects the current
 * user. New contacts come one at a time through AppendUserList, and incoming messages are routed
 * to the page whose key matches the message name. Any call may start on a worker thread, so each
 * entry point first re-runs itself on the UI thread. Selection keeps the header labels, the edit
 * box, the visible page, the contact pages' Selected flags, the list highlight and
 * ImProcessManager.Instance.CurrentUser in step. userTab and userTabIndexs must be filled before a
 * selection or a message for that account can succeed.
 */
using TalveLix.Component;
using TalveLix.Models;
using TalveLix.Process.IM;
using YxFudao_PC.SynerelApi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxFudao_PC.Model;
using UserType = YxFudao_PC.SynerelApi.UserType;

namespace YxFudao_PC.ComponentV2.IM
{
    /// <summary>
    /// Hosts the contact list, one conversation page per account in btcMiddle, and the edit box. It
    /// registers with UIMessageDisptcher, so ImUserInit, ImUserAppend and ImMessage can arrive on
    /// threads other than the UI thread.
    /// </summary>
    public class ucImMain : UserControl, IUIMessageHandler
    {
        private ucImUserList ucImUserList;
        private ucImEdit ucImEdit;
        private Panel pnlRightTop;
        private Label lbl_UserName;
        private Label lbl_Account;
        private Common.BaseTabContainer3 btcMiddle;
        /// <summary>
        /// Becomes true only after RefreshUserList has finished without an exception. OnLoad then
        /// leaves a list already built by ImUserInit alone.
        /// </summary>
        private bool state = false;
        /// <summary>
        /// Starts hidden (Visible = false in InitializeComponent) and is revealed by showImBoard
        /// once there is at least one contact.
        /// </summary>
        SplitContainer splitContainer;
        /// <summary>
        /// Placeholder covering the control while splitContainer is hidden.
        /// </summary>
        private YxFudao_PC.ComponentV2.Common.NoDataHint noDataHint;

        /// <summary>
        /// Holds every contact except the "消息通知" account. SelectUserTab(string) looks names up
        /// here, and AppendUserList uses it to reject duplicates.
        /// </summary>
        List<ChatUserData> users = new List<ChatUserData>();
        /// <summary>
        /// Both maps are keyed by account and filled together in appendUserTab. The int is the page
        /// index returned by btcMiddle.AppendTab.
        /// </summary>
        Dictionary<string, Control> userTab = new Dictionary<string, Control>();
        private Dictionary<string, int> userTabIndexs = new Dictionary<string, int>();
        ChatUserData currentUser = null;

        /// <summary>
        /// Handlers are attached before registering, so the edit box and list events are wired
        /// before any dispatcher event can arrive.
        /// </summary>
        public ucImMain()
        {
            InitializeComponent();
            ucImUserList.UserItemClickEvent += UserItemClickDlg;
            ucImEdit.SendTextEvent += SendTextMessagehandle;
            ucImEdit.SendImageEvent += SendImagehandle;
            ucImEdit.SendResEvent += SendReshandle;
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        public void UserItemClickDlg(ChatUserData user)
        {
            // Clicking the already current user returns here, so the typed text is kept.
            if (ImProcessManager.Instance.CurrentUser == user)
            {
                return;
            }

            // Switching to another contact discards whatever was typed for the previous one.
            SelectUserTab(user);
            this.ucImEdit.EditText = string.Empty;
        }

        public void SendTextMessagehandle(string name, string content)
        {
            ImProcessManager.Instance.SendTextMessage(name, content);
        }

        public void SendImagehandle(string name, string path)
        {
            string fname = System.IO.Path.GetFileName(path);
            // AppendMessage later compares incoming message ids with FrmImageSending.Instance.Id
            // to move this indicator on.
            string id = ImProcessManager.Instance.SendImageMessage(name, path);
            // Indicator key is the contact name and the returned id joined by an underscore, e.g.
            // "a" and "7" give "a_7". The 20000 passed with it is 20 seconds if it is read as
            // milliseconds.
            string cid = name + "_" + id;
            FrmImageSending.Instance.ShowLoading(cid, 20000);
        }

        public void SendReshandle(string name, string title, string url, bool isimage)
        {
            ImProcessManager.Instance.SendResMessage(name, title, url, null, isimage);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Teacher accounts get a dark blue name and a blue-grey account label, and other users
            // get greys. The colours are set here rather than in the designer so they follow
            // Global.utype at load time.
            lbl_UserName.ForeColor = Global.utype == UserType.teacher ? Color.FromArgb(6, 26, 89) : Color.FromArgb(51, 51, 51);
            lbl_Account.ForeColor = Global.utype == UserType.teacher ? Color.FromArgb(170, 181, 204) : Color.FromArgb(153, 153, 153);

            try
            {
                List<ChatUserData> userlist = ImProcessManager.Instance.Users;
                if (!state && userlist != null && userlist.Count > 0)
                {
                    RefreshUserList(userlist);
                }

                // base.OnLoad raises the Load event. It sits inside the try, so an exception from
                // reading Users also skips that event.
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void RefreshUserList(List<ChatUserData> datas)
        {
            // Invoke blocks the calling thread until the UI thread has run the rebuild.
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    this.RefreshUserList(datas);
                };
                this.Invoke(method);
                return;
            }

            try
            {
                // The left list receives every entry, including the notification entry that the
                // next line leaves out of users.
                ucImUserList.Init(datas);
                // users is replaced rather than merged, so contacts added earlier through
                // AppendUserList are dropped unless datas also contains them.
                users = datas.FindAll(p => p.account != "消息通知");
                // With no current user, the first entry of the list becomes current.
                if (ImProcessManager.Instance.CurrentUser == null && datas.Count > 0)
                {
                    ImProcessManager.Instance.CurrentUser = datas[0];
                }
                // Tabs are rebuilt from scratch, and appendUserTab records the new indexes again.
                btcMiddle.RemoveAllTab();
                for (int i = 0; i < datas.Count; i++)
                {
                    ChatUserData user = datas[i];
                    appendUserTab(user);
                }
                // With an empty list the placeholder stays visible, but state still becomes true,
                // so OnLoad will not rebuild later.
                if (datas.Count > 0)
                {
                    showImBoard();
                }
                // Selection comes after the tabs exist because SelectUserTab looks up
                // userTabIndexs.
                if(ImProcessManager.Instance.CurrentUser!=null)
                    SelectUserTab(ImProcessManager.Instance.CurrentUser);
                // A null list makes Init and FindAll throw before this line, so state stays false
                // and OnLoad can still try a rebuild.
                state = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Safe to call from any thread because it re-enters itself through Invoke.
        /// </summary>
        void showImBoard()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(showImBoard));
            }
            else
            {
                // The board is shown and the placeholder hidden. Nothing in this class switches
                // them back.
                splitContainer.Visible = true;
                noDataHint.Visible = false;
            }
        }

        public void SelectUserTab(ChatUserData user)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = () => SelectUserTab(user);
                this.Invoke(method);
            }
            else
            {
                try
                {
                    // showName is for display, while account keys every dictionary and list lookup
                    // below.
                    lbl_UserName.Text = user.showName;
                    // The entry with id "notify" gets no edit box (height 0) and no account label.
                    // Every other entry gets a 210-high edit box.
                    if (user.id == "notify")
                    {
                        lbl_Account.Visible = false;
                        ucImEdit.Height = 0;
                    }
                    else
                    {
                        ucImEdit.Height = 210;
                        lbl_Account.Text = user.account;
                        // The name label is AutoSize, so its Right follows the text length. The
                        // account label always sits 20 px after it.
                        lbl_Account.Location = new System.Drawing.Point(lbl_UserName.Right + 20, lbl_Account.Location.Y);
                    }
                    
                    // The edit box is told which user it now serves before the page switches, so
                    // its SendTextEvent, SendImageEvent and SendResEvent carry the new user.
                    ucImEdit.SelectUser(user);
                    ImProcessManager.Instance.CurrentUser = user;
                    // Throws KeyNotFoundException when the account has no tab. The catch below
                    // then skips the selection marks and the ImState push, but CurrentUser has
                    // already been set.
                    int index = userTabIndexs[user.account];
                    btcMiddle.TabSelectPage(index);

                    foreach (KeyValuePair<string, Control> kv in userTab)
                    {
                        // The page under this key is a NoDataHint, not a ucImContact, so it has
                        // no Selected flag.
                        if (kv.Key == "消息通知")
                            continue;
                        ucImContact ctrl = kv.Value as ucImContact;
                        if (kv.Key == user.account)
                        {
                            ctrl.Selected = true;
                        }
                        else
                        {
                            ctrl.Selected = false;
                        }
                    }
                    // Besides highlighting the row, ucImUserList.SelectUser calls MarkMessageRead
                    // for this account, so selecting a contact clears its unread state.
                    ucImUserList.SelectUser(user.account);
                    // ucImUserList listens for ImState with the selected account.
                    TalveLix.Component.UIMessageDisptcher.Instance.PushMessage("ImState", user.account);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        public void SelectUserTab(string name)
        {
            // users holds the contacts of RefreshUserList and AppendUserList. An account not in it
            // goes through the contact lookup below.
            ChatUserData user = users.Find(p => p.account == name);
            if (user != null)
            {
                SelectUserTab(user);
                return;
            }
            // 非联系人
            Action act = () =>
            {
                // A null result leaves the list and the selection unchanged.
                ChatUserData user2 = ImProcessManager.Instance.AppendAndActiveContactUser(name);
                if (user2 != null)
                {
                    AppendUserList(user2);
                    SelectUserTab(user2);
                }
            };            
            // The lookup runs on a worker thread. AppendUserList and SelectUserTab marshal back to
            // the UI thread themselves through Invoke.
            Task.Run(act);
        }

        /// <summary>
        /// Creates the page for one account and records it under that account in both maps. A
        /// repeated account overwrites both entries, and the older tab stays in btcMiddle.
        /// </summary>
        void appendUserTab(ChatUserData user)
        {
            // AppendTab returns the position of the new tab, and TabSelectPage later uses that
            // same value.
            int index = btcMiddle.AppendTab(user.account);            
            if (user.account == "消息通知")
            {
                Common.NoDataHint noMsg = new Common.NoDataHint();
                // An empty message means the notification page shows no hint text.
                noMsg.Message = "";
                noMsg.Dock = DockStyle.Fill;
                userTabIndexs[user.account] = index;
                userTab[user.account] = noMsg;
                btcMiddle.ControlsAdd(index, noMsg);
                // The edit box collapses only when the notification entry is, or is about to be,
                // the one on screen. In RefreshUserList CurrentUser is already set, so that case
                // needs the notification entry to be current.
                if (ImProcessManager.Instance.CurrentUser == null || ImProcessManager.Instance.CurrentUser.account == user.account)
                    ucImEdit.Height = 0;
            }
            else
            {
                ucImContact span = new ucImContact(user);
                span.Dock = DockStyle.Fill;
                userTabIndexs[user.account] = index;
                userTab[user.account] = span;
                btcMiddle.ControlsAdd(index, span);

                // History is requested only after the page is in userTab, where AppendMessage
                // looks it up by name.
                ImProcessManager.Instance.LoadHistory(user.account);
            }
        }

        /// <summary>
        /// Disposes only the conversation pages held in userTab. It does not unregister from
        /// UIMessageDisptcher. As a new non-virtual method it runs only when called through a
        /// ucImMain reference, not through Control or IDisposable.
        /// </summary>
        public void Dispose()
        {
            foreach (KeyValuePair<string, Control> kv in userTab)
            {
                kv.Value.Dispose();
            }
        }

        void AppendUserList(ChatUserData data)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    AppendUserList(data);
                };
                this.Invoke(method);
            }
            else
            {
                // A duplicate account is ignored. The notification entry is kept out of users but
                // still gets a list item and a page.
                bool ok = users.Exists(p => p.account == data.account) || userTabIndexs.ContainsKey(data.account);
                if (ok) return;
                if (data.account != "消息通知")
                    users.Add(data);
                // The first appended contact reveals the board even when RefreshUserList never
                // ran.
                showImBoard();

                // The list item is added before the page, and both use the same account, so a
                // later click can find its tab.
                ucImUserList.Append(data);
                appendUserTab(data);
            }
        }

        void AppendMessage(IMMessage message)
        {
            // Without a handle, BeginInvoke cannot be used, so messages arriving before the handle
            // exists are dropped.
            if (!IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    AppendMessage(message);
                };
                // BeginInvoke queues the work without blocking the dispatcher thread. Exceptions
                // are caught inside that queued call.
                this.BeginInvoke(method);
            }
            else
            {
                try
                {
                    // Stage 0 appends the message to its page and sets the upload indicator to
                    // state 1. Any other stage only sets the indicator to state 2.
                    if (message.stage == 0)
                    {
                        // Matches the id of the message currently tracked by the image-sending
                        // indicator. Messages with other ids leave it untouched.
                        if (message.id == FrmImageSending.Instance.Id)
                        {
                            FrmImageSending.Instance.UpdateState(1);
                        }
                        // The indexer throws for a name without a page. The catch below swallows
                        // it, so that message is not shown.
                        ucImContact chat = userTab[message.name] as ucImContact;
                        if (chat != null) chat.AppendMessage(message);
                    }
                    else
                    {
                        if (message.id == FrmImageSending.Instance.Id)
                        {
                            FrmImageSending.Instance.UpdateState(2);
                        }
                    }
                }
                catch(Exception e)
                {
                    Console.WriteLine("[ucImMain:AppendMessage]" + e.Message);
                }
            }
        }
        #region IUIMessageHandler 成员

        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "ImUserInit"
                || eventname == "ImUserAppend"
                || eventname == "ImMessage"
                || eventname == "ImClassUser")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each payload is cast with as, so a payload of the wrong type arrives as null. For
        /// ImUserInit that ends in the caught exceptions inside RefreshUserList and Init.
        /// </summary>
        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "ImUserInit")
            {
                List<ChatUserData> userlist = data as List<ChatUserData>;
                // RefreshUserList uses Invoke, so the dispatcher thread waits for the rebuild.
                // ImMessage uses BeginInvoke and does not wait.
                RefreshUserList(userlist);
            }
            else if (eventname == "ImUserAppend")
            {
                ChatUserData user = data as ChatUserData;
                AppendUserList(user);
            }
            else if (eventname == "ImMessage")
            {
                IMMessage message = data as IMMessage;
                try
                {
                    // AppendMessage already catches its own errors on the UI thread. This try
                    // covers only the checks and the queuing done on the calling thread.
                    AppendMessage(message);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[ucMain:HandleMessage]error:{0}", ex.Message);
                }
            }
            else if (eventname == "NotifyImUserLoadIcon")
            {
            }
        }

        /// <summary>
        /// The handler name is this instance's hash code, so separate ucImMain instances register
        /// under different names as long as their hash codes differ.
        /// </summary>
        public virtual string GetHandlerName()
        {
            return this.GetHashCode().ToString();
        }
        #endregion

        private void pnlRightTop_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = pnlRightTop.CreateGraphics();
            // Teacher accounts get a light blue separator, and other users get light grey.
            Color lineColor = Global.utype == UserType.teacher ? Color.FromArgb(213, 224, 241) : Color.FromArgb(235, 235, 235);
            // The line is drawn at y equal to the panel height, its bottom edge. With a pen 2 wide
            // centred on that line, only the upper pixel row falls inside the panel.
            graphics.DrawLine(new Pen(lineColor, 2), new Point(0, this.pnlRightTop.Height), new Point(this.pnlRightTop.Width, pnlRightTop.Height));
        }

        #region designer
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both splitContainer and noDataHint fill the same area, and splitContainer starts hidden.
        /// showImBoard switches which one is visible.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucImMain));
            this.pnlRightTop = new System.Windows.Forms.Panel();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_Account = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ucImUserList = new YxFudao_PC.ComponentV2.IM.ucImUserList();
            this.btcMiddle = new YxFudao_PC.ComponentV2.Common.BaseTabContainer3();
            this.ucImEdit = new YxFudao_PC.ComponentV2.IM.ucImEdit();
            this.noDataHint = new YxFudao_PC.ComponentV2.Common.NoDataHint();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlRightTop.Controls.Add(this.lbl_UserName);
            this.pnlRightTop.Controls.Add(this.lbl_Account);
            this.pnlRightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRightTop.Location = new System.Drawing.Point(0, 0);
            this.pnlRightTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRightTop.Name = "pnlRightTop";
            this.pnlRightTop.Size = new System.Drawing.Size(707, 46);
            this.pnlRightTop.TabIndex = 3;
            this.pnlRightTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRightTop_Paint);
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_UserName.ForeColor = System.Drawing.Color.FromArgb(6, 26, 89);
            this.lbl_UserName.Location = new System.Drawing.Point(18, 12);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(84, 25);
            this.lbl_UserName.TabIndex = 0;
            this.lbl_UserName.Text = "用户名称";
            this.lbl_UserName.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // lbl_Account
            // 
            this.lbl_Account.AutoSize = true;
            this.lbl_Account.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Account.ForeColor = System.Drawing.Color.FromArgb(173, 183, 206);
            this.lbl_Account.Location = new System.Drawing.Point(127, 17);
            this.lbl_Account.Name = "lbl_Account";
            this.lbl_Account.Size = new System.Drawing.Size(56, 17);
            this.lbl_Account.TabIndex = 0;
            this.lbl_Account.Text = "用户账号";
            this.lbl_Account.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(0, 3);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ucImUserList);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.btcMiddle);
            this.splitContainer.Panel2.Controls.Add(this.pnlRightTop);
            this.splitContainer.Panel2.Controls.Add(this.ucImEdit);
            this.splitContainer.Size = new System.Drawing.Size(901, 548);
            this.splitContainer.SplitterDistance = 193;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 5;
            this.splitContainer.Visible = false;
            // 
            // ucImUserList
            // 
            this.ucImUserList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.ucImUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImUserList.EnableMouseEntry = false;
            this.ucImUserList.Location = new System.Drawing.Point(0, 0);
            this.ucImUserList.Margin = new System.Windows.Forms.Padding(0);
            this.ucImUserList.Name = "ucImUserList";
            this.ucImUserList.Size = new System.Drawing.Size(193, 548);
            this.ucImUserList.TabIndex = 0;
            this.ucImUserList.VerticalPadding = 0;
            // 
            // btcMiddle
            // 
            this.btcMiddle.BackColor = System.Drawing.Color.Transparent;
            this.btcMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btcMiddle.Location = new System.Drawing.Point(0, 46);
            this.btcMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.btcMiddle.Name = "btcMiddle";
            this.btcMiddle.Size = new System.Drawing.Size(707, 290);
            this.btcMiddle.TabIndex = 4;
            // 
            // ucImEdit
            // 
            this.ucImEdit.BackColor = System.Drawing.Color.Transparent;
            this.ucImEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucImEdit.EditText = "";
            this.ucImEdit.Location = new System.Drawing.Point(0, 336);
            this.ucImEdit.Margin = new System.Windows.Forms.Padding(0);
            this.ucImEdit.Name = "ucImEdit";
            this.ucImEdit.Size = new System.Drawing.Size(707, 212);
            this.ucImEdit.TabIndex = 2;
            this.ucImEdit.Load += new System.EventHandler(this.ucImEdit_Load);
            // 
            // noDataHint
            // 
            this.noDataHint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.noDataHint.ImageSize = new System.Drawing.Size(440, 240);
            this.noDataHint.Location = new System.Drawing.Point(3, 3);
            this.noDataHint.MainTitle = "";
            this.noDataHint.Message = "暂无内容";
            this.noDataHint.Name = "noDataHint";
            this.noDataHint.SetImage = ((System.Drawing.Image)(resources.GetObject("noDataHint.SetImage")));
            this.noDataHint.Size = new System.Drawing.Size(898, 545);
            this.noDataHint.Subtitle = "";
            this.noDataHint.TabIndex = 6;
            // 
            // ucImMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.noDataHint);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucImMain";
            this.Size = new System.Drawing.Size(901, 551);
            this.pnlRightTop.ResumeLayout(false);
            this.pnlRightTop.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void ucImEdit_Load(object sender, EventArgs e)
        {

        }

        private void lblTitle_Click(object sender, EventArgs e)
        {

        }
    }
}
