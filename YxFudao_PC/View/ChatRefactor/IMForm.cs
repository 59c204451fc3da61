/*
 * Shows one user's contact list beside a panel of per-peer chat boxes, all driven by an IM client
 * manager that the constructor creates. The manager reports loaded and changed contacts through
 * onLoadContactListCompleted and onUpdateContact, and both move onto the UI thread before they
 * touch any control. Clicking a contact creates or reuses that peer's ChatBox. The box's send
 * handlers pass text, image and resource messages back to the same manager. A loading overlay
 * covers the control from Load until the first contact list arrives, and Dispose closes the
 * manager.
 */
using CCWin.SkinControl;
using Im;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using TalveLix.Process.IM;
using YxFudao_PC.Model;

namespace YxFudao_PC.View.ChatRefactor
{
    /// <summary>
    /// Hosts the contact list and one ChatBox per contact. Contact callbacks from the IM manager
    /// may arrive on a non-UI thread.
    /// </summary>
    public class IMForm : UserControl , IMContactListener
    {
        /// <summary>
        /// Created once in the constructor; every ChatBox is given this same instance, and Dispose
        /// closes it.
        /// </summary>
        public IMClientManager IMManager;
        private string username;
        /// <summary>
        /// Stays null until the first contact click, and GetCurSelectContact returns it unchanged.
        /// </summary>
        private string curPeerUsername;
        /// <summary>
        /// Stays null unless IMForm_Load showed the overlay, so the completion handler checks it
        /// before hiding.
        /// </summary>
        private Component.OpaqueCommand contactLoadingPage;
        /// <summary>
        /// Written only on the UI thread by onLoadContactListCompleted, and read by IMForm_Load to
        /// decide whether the overlay is needed.
        /// </summary>
        private bool isContactListLoaded = false;
        private System.Windows.Forms.Panel panel_Body;
        private CCWin.SkinControl.SkinSplitContainer ssc_main;
        private System.Windows.Forms.Panel panel_contactList;
        private System.Windows.Forms.Panel panel_chatbody;
        private ContactList contactList;
        /// <summary>
        /// Keyed by peer username. Entries are never removed, so each peer's box lasts as long as
        /// this control.
        /// </summary>
        private Dictionary<string, ChatBox> chatBoxDict = new Dictionary<string, ChatBox>();
        private System.ComponentModel.IContainer components = null;

        public IMForm(string username)
        {
            InitializeComponent();

            this.username = username;
           
            //创建ChatClient
            IMManager = new IMClientManagerImpl(username);
            // The listener is registered before loading starts so the load-completed callback has
            // a receiver.
            IMManager.SetIMContactListener(this);
            
            //注册回调
            contactList.SetClickCallBack(new ContectClickHandler(ContectClickCallback));
            
            // The handle is made here, on the UI thread, so a load that completes before the
            // control is shown sees InvokeRequired and comes back to this thread.
            IntPtr handle = this.Handle;
            //开始加载联系人
            IMManager.StartLoadContactList(username);
        }//构造函数

        //联系人加载进度和结果回调
        public void onLoadContactListCompleted(List<ChatUserData> list)
        {
            // Off the UI thread, BeginInvoke re-enters this method on the UI thread without
            // blocking the caller.
            if (InvokeRequired)
            {
                   BeginInvoke((MethodInvoker)delegate 
                   {
                        // The call runs again on the UI thread, where InvokeRequired is false, so
                        // this time it takes the else branch.
                        onLoadContactListCompleted(list);
                   });
            }
            else
            {
                //处理UI更新
                isContactListLoaded = true;
                if(contactLoadingPage != null)
                {
                    contactLoadingPage.HideOpaqueLayer();
                }
                // Contacts are added in list order. An empty list adds nothing but still marks the
                // list loaded and hides the overlay.
                foreach (ChatUserData userData in list)
                {
                    // Initial contacts are added with no twinkle, no move to top and no selection.
                    contactList.AddContact(userData.showName,userData.account,userData.lastMsg.m_ShowContent,userData.avatar, false, false);
                }
            }
        }

        //更新联系人回调
        public void onUpdateContact(ChatUserData contactInfo, bool isNewContact, bool isTwinkle, bool isNeedTop, bool isNeedSelect)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    onUpdateContact(contactInfo, isNewContact, isTwinkle, isNeedTop, isNeedSelect);
                });
            }
            else
            {
                //处理UI显示
                if (isNewContact)
                {
                    contactList.AddContact(contactInfo.showName, contactInfo.account, contactInfo.lastMsg.m_ShowContent, contactInfo.avatar, false, false);
                    // AddContact always passes false for these flags, so a refresh follows to
                    // apply twinkle, top and select to the new entry.
                    contactList.RefreshContact(contactInfo.account, contactInfo.lastMsg.m_ShowContent, isTwinkle, isNeedTop, isNeedSelect);
                }
                else
                {
                    // An existing contact only gets its preview text and flags updated.
                    contactList.RefreshContact(contactInfo.account, contactInfo.lastMsg.m_ShowContent, isTwinkle, isNeedTop, isNeedSelect);
                }
            }
        }
        public void ContectClickCallback(string peerUsername, string peerUserdisplayname)
        {
            // A repeat click gets back the cached box, so BringToFront is what switches the
            // visible conversation in the shared panel.
            ChatBox chatBox = CreateChatBox(peerUsername, peerUserdisplayname);
            chatBox.BringToFront();
            curPeerUsername = peerUsername;
            // An empty text with select set to true marks the opened contact as the selected one.
            contactList.RefreshContact(curPeerUsername, "", false, false, true);
        }

        /// <summary>
        /// Returns the cached box for a peer. Only the first call builds it, registers it for
        /// records and starts the record load, so history loads once per peer.
        /// </summary>
        private ChatBox CreateChatBox(string username, string userdisplayname)
        {
            // The lookup uses only the username, so the display name sets the title only when the
            // box is first built.
            if (!chatBoxDict.ContainsKey(username))
            {
                //无此聊天聊天界面
                ChatBox box = new ChatBox(username, IMManager);
                box.SetSendTextHandler(new SendTextMessageHandler(SendTextMessageCallback));
                box.SetSendImageHandler(new SendImageMessageHandler(SendImageMessageCallback));
                box.SetSendResHandler(new SendResMessageHandler(SendResMessageCallback));
                box.RefreshChatBoxTitle(userdisplayname);
                box.Dock = DockStyle.Fill;
                // All boxes fill the same panel_chatbody, and the one in front is the conversation
                // the user sees.
                panel_chatbody.Controls.Add(box);
                box.Show();
                box.BringToFront();
                // The box is cached before its records start loading, so a click during the load
                // reuses it and does not build a second one.
                chatBoxDict.Add(username, box);
                //开始加载聊天记录
                IMManager.AddIMRecordsListener(username, box);
                // This runs after AddIMRecordsListener, so records from this load reach the box
                // just registered.
                IMManager.StartLoadRecords(username);
                return box;
            }
            else
            {
                return chatBoxDict[username];
            }
        }

        public string GetCurSelectContact()
        {
            return  curPeerUsername;
        }
        /// <summary>
        /// This callback and the two below pass their arguments straight to IMManager and do no
        /// checks of their own.
        /// </summary>
        private void SendTextMessageCallback(string receiver, string text)
        {
            //处理聊天
            IMManager.SendTextMessage(receiver, text);
        }

        private void SendImageMessageCallback(string receiver, string ImagePath)
        {
            IMManager.SendImageMessage(receiver, ImagePath);
        }

        private void SendResMessageCallback(string receiver, string resTitle, string resUrl, string resLocalPath, bool isResImage)
        {
            IMManager.SendResMessage(receiver, resTitle, resUrl, resLocalPath, isResImage);
        }

        /// <summary>
        /// Load fires when the control is first shown, which can be after the contact list has
        /// already come in.
        /// </summary>
        private void IMForm_Load(object sender, EventArgs e)
        {
            // Hidden again in onLoadContactListCompleted; not shown when the list came first.
            if (isContactListLoaded)
            {
                return;
            }
            contactLoadingPage = new Component.OpaqueCommand();
            contactLoadingPage.ShowOpaqueLayer(this, 250, true, "正在加载联系人...");
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The IM manager is closed before the child controls are released.
            if(IMManager != null)
            {
                // This runs whether disposing is true or false, before the components and base
                // disposal below.
                IMManager.CloseIMManager();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a split container with the 249-wide contact list in Panel1 and the chat body
        /// panel in Panel2. The Load handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            this.contactList = new ContactList();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.ssc_main = new CCWin.SkinControl.SkinSplitContainer();
            this.panel_contactList = new System.Windows.Forms.Panel();
            this.panel_chatbody = new System.Windows.Forms.Panel();
            this.panel_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssc_main)).BeginInit();
            this.ssc_main.Panel1.SuspendLayout();
            this.ssc_main.Panel2.SuspendLayout();
            this.ssc_main.SuspendLayout();
            this.panel_contactList.SuspendLayout();
            this.SuspendLayout();
            // 
            // contactList
            // 
            this.contactList.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.contactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.contactList.ForeColor = System.Drawing.Color.Black;
            this.contactList.FriendsMobile = false;
            this.contactList.ItemMouseOnColor = System.Drawing.Color.FromArgb(226, 230, 238);
            chatListItem1.Bounds = new System.Drawing.Rectangle(0, 1, 249, 25);
            chatListItem1.IsOpen = true;
            chatListItem1.IsTwinkleHide = false;
            chatListItem1.OwnerChatListBox = this.contactList;
            chatListItem1.Tag = null;
            chatListItem1.Text = "联系人";
            chatListItem1.TwinkleSubItemNumber = 0;
            this.contactList.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem1});
            this.contactList.ListSubItemMenu = null;
            this.contactList.Location = new System.Drawing.Point(0, 0);
            this.contactList.Name = "contactList";
            this.contactList.SelectSubItem = null;
            this.contactList.Size = new System.Drawing.Size(249, 665);
            this.contactList.SubItemColor = System.Drawing.Color.White;
            this.contactList.SubItemMenu = null;
            this.contactList.SubItemMouseOnColor = System.Drawing.Color.FromArgb(226, 230, 238);
            this.contactList.SubItemSelectColor = System.Drawing.Color.FromArgb(226, 230, 238);
            this.contactList.TabIndex = 0;
            this.contactList.Text = "contactList1";
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.ssc_main);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 0);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(937, 665);
            this.panel_Body.TabIndex = 5;
            // 
            // ssc_main
            // 
            this.ssc_main.Cursor = System.Windows.Forms.Cursors.Default;
            this.ssc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ssc_main.Location = new System.Drawing.Point(0, 0);
            this.ssc_main.Name = "ssc_main";
            // 
            // ssc_main.Panel1
            // 
            this.ssc_main.Panel1.Controls.Add(this.panel_contactList);
            this.ssc_main.Panel1MinSize = 100;
            // 
            // ssc_main.Panel2
            // 
            this.ssc_main.Panel2.Controls.Add(this.panel_chatbody);
            this.ssc_main.Size = new System.Drawing.Size(937, 665);
            this.ssc_main.SplitterDistance = 249;
            this.ssc_main.TabIndex = 3;
            // 
            // panel_contactList
            // 
            this.panel_contactList.Controls.Add(this.contactList);
            this.panel_contactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_contactList.Location = new System.Drawing.Point(0, 0);
            this.panel_contactList.Margin = new System.Windows.Forms.Padding(2);
            this.panel_contactList.Name = "panel_contactList";
            this.panel_contactList.Size = new System.Drawing.Size(249, 665);
            this.panel_contactList.TabIndex = 0;
            // 
            // panel_chatbody
            // 
            this.panel_chatbody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_chatbody.Location = new System.Drawing.Point(0, 0);
            this.panel_chatbody.Name = "panel_chatbody";
            this.panel_chatbody.Size = new System.Drawing.Size(684, 665);
            this.panel_chatbody.TabIndex = 2;
            // 
            // IMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Body);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "IMForm";
            this.Size = new System.Drawing.Size(937, 665);
            this.Load += new System.EventHandler(this.IMForm_Load);
            this.panel_Body.ResumeLayout(false);
            this.ssc_main.Panel1.ResumeLayout(false);
            this.ssc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ssc_main)).EndInit();
            this.ssc_main.ResumeLayout(false);
            this.panel_contactList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }//聊天页面

    
}
