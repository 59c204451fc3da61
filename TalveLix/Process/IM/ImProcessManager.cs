// Stands in for the missing TalveLix.Process.IM.ImProcessManager (written from its callers: the
// main window's message tab, 001 YxFudao_PC ComponentV2/IM/ucImMain.cs, ucImUserList.cs,
// ucImContact.cs; the class-table "contact" buttons (Student/TeacherClassTableItem.cs); the old
// classroom's chat window (ClassRoom_new/DrawBoardMainForm.PenAndEraser.cs); and ProcessManager,
// which starts and stops it with the main window).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using TalveLix.Component;
using TalveLix.Log;
using YxFudao_PC.Model;
using YxFudao_PC.UtilityHelper;

namespace TalveLix.Process.IM
{
    /// <summary>
    /// 消息中心: fronts the IMClientManager for the message tab. It keeps the contact list and the
    /// loaded messages per contact, and reports changes on the UI message bus:
    /// "ImUserInit" (List&lt;ChatUserData&gt;, the whole contact list), "ImUserAppend" (one new
    /// ChatUserData), "ImUserUpdate" (a known contact whose last message or unread count changed)
    /// and "ImMessage" (one IMMessage; stage 0 is a message to show, any other stage a failed send).
    /// </summary>
    public class ImProcessManager : IMContactListener, IDisposable
    {
        private static ImProcessManager instance = null;
        private static readonly object lockObject = new object();

        public static ImProcessManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new ImProcessManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// How long AppendAndActiveContactUser waits for the contact info of a new peer.
        /// </summary>
        private const int ContactInfoTimeout = 10000;

        /// <summary>
        /// Null until init; the classroom chat window (IMRoomFrm) is handed this object.
        /// </summary>
        public IMClientManager imManager = null;

        private readonly object dataLocker = new object();
        private List<ChatUserData> users = new List<ChatUserData>();
        private Dictionary<string, List<IMMessage>> userMessages = new Dictionary<string, List<IMMessage>>();
        private Dictionary<string, RecordsListener> recordsListeners = new Dictionary<string, RecordsListener>();
        private Dictionary<string, ManualResetEvent> pendingContacts = new Dictionary<string, ManualResetEvent>();
        /// <summary>
        /// Per contact, the new-message hints (the IM client's isTwinkle) that came while another
        /// contact was shown: one per live message, one per batch of offline messages.
        /// </summary>
        private Dictionary<string, int> unreadCounts = new Dictionary<string, int>();

        private ImProcessManager()
        {
        }

        /// <summary>
        /// 当前选中的联系人
        /// </summary>
        public ChatUserData CurrentUser { get; set; }

        /// <summary>
        /// A copy of the contact list, so callers can walk it while the manager updates it.
        /// </summary>
        public List<ChatUserData> Users
        {
            get
            {
                lock (dataLocker)
                {
                    return new List<ChatUserData>(users);
                }
            }
        }

        /// <summary>
        /// Creates the IM client for the logged-in user and starts loading the contact list. A
        /// second call does nothing while the client exists.
        /// </summary>
        public void init()
        {
            if (imManager != null) return;
            string username = YxFudao_PC.Global.g_userName;
            imManager = new YxFudao_PC.View.ChatRefactor.IMClientManagerImpl(username);
            imManager.SetIMContactListener(this);
            imManager.StartLoadContactList(username);
            LogManager.WriteInfo(string.Format("[ImProcessManager:init] im start, user={0}", username));
        }

        /// <summary>
        /// Closes the IM client and drops the cached instance, so the next login builds a new one.
        /// </summary>
        public void Dispose()
        {
            if (imManager != null)
            {
                imManager.RemoveIMContactListener(this);
                imManager.CloseIMManager();
                imManager = null;
            }
            lock (dataLocker)
            {
                foreach (ManualResetEvent wait in pendingContacts.Values)
                {
                    wait.Set();
                }
                pendingContacts.Clear();
                users.Clear();
                userMessages.Clear();
                recordsListeners.Clear();
                unreadCounts.Clear();
            }
            CurrentUser = null;
            lock (lockObject)
            {
                if (instance == this)
                {
                    instance = null;
                }
            }
        }

        /// <summary>
        /// Returns the contact for account, loading its info first when it is not a contact yet
        /// (blocks up to 10 s; null when the info does not arrive). The contact is announced with
        /// "ImUserAppend" so the message tab lists and opens it.
        /// </summary>
        public ChatUserData AppendAndActiveContactUser(string account)
        {
            if (string.IsNullOrEmpty(account) || imManager == null) return null;
            ChatUserData user;
            ManualResetEvent wait;
            lock (dataLocker)
            {
                user = users.Find(p => p.account == account);
                if (user != null)
                {
                    UIMessageDisptcher.Instance.PushMessage("ImUserAppend", user);
                    return user;
                }
                if (!pendingContacts.TryGetValue(account, out wait))
                {
                    wait = new ManualResetEvent(false);
                    pendingContacts[account] = wait;
                }
            }
            imManager.ActiveSendMessage(account, account);
            wait.WaitOne(ContactInfoTimeout);
            lock (dataLocker)
            {
                pendingContacts.Remove(account);
                user = users.Find(p => p.account == account);
            }
            if (user == null)
            {
                LogManager.WriteError(string.Format("[ImProcessManager:AppendAndActiveContactUser] no contact info for {0}", account));
            }
            return user;
        }

        /// <summary>
        /// (Re)loads the recent messages of account. The messages kept for it are dropped first and
        /// come back one by one as "ImMessage".
        /// </summary>
        public void LoadHistory(string account)
        {
            if (string.IsNullOrEmpty(account) || imManager == null) return;
            bool newListener = false;
            RecordsListener listener;
            lock (dataLocker)
            {
                if (!recordsListeners.TryGetValue(account, out listener))
                {
                    listener = new RecordsListener(this, account);
                    recordsListeners[account] = listener;
                    newListener = true;
                }
                userMessages[account] = new List<IMMessage>();
            }
            if (newListener)
            {
                imManager.AddIMRecordsListener(account, listener);
            }
            imManager.StartLoadRecords(account);
        }

        /// <summary>
        /// The messages loaded for account in arrival order (a copy; empty when none).
        /// </summary>
        public List<IMMessage> GetUserMessages(string account)
        {
            lock (dataLocker)
            {
                List<IMMessage> list;
                if (account != null && userMessages.TryGetValue(account, out list))
                {
                    return new List<IMMessage>(list);
                }
                return new List<IMMessage>();
            }
        }

        public void MarkMessageRead(string account)
        {
            if (account == null) return;
            lock (dataLocker)
            {
                unreadCounts.Remove(account);
            }
        }

        public int GetUnreadCount(string account)
        {
            lock (dataLocker)
            {
                int count;
                return account != null && unreadCounts.TryGetValue(account, out count) ? count : 0;
            }
        }

        public void SendTextMessage(string account, string content)
        {
            if (imManager == null) return;
            imManager.SendTextMessage(account, content);
        }

        /// <summary>
        /// Returns the image message's id (its send time), which the tab joins with the account
        /// to follow the upload; the records listener gets the same id back.
        /// </summary>
        public string SendImageMessage(string account, string path)
        {
            if (imManager == null) return null;
            return imManager.SendImageMessage(account, path);
        }

        public void SendResMessage(string account, string title, string url, string localPath, bool isImage)
        {
            if (imManager == null) return;
            imManager.SendResMessage(account, title, url, localPath, isImage);
        }

        #region IMContactListener

        public void onLoadContactListCompleted(List<ChatUserData> list)
        {
            List<ChatUserData> copy;
            lock (dataLocker)
            {
                users = list == null ? new List<ChatUserData>() : new List<ChatUserData>(list);
                copy = new List<ChatUserData>(users);
            }
            UIMessageDisptcher.Instance.PushMessage("ImUserInit", copy);
        }

        public void onUpdateContact(ChatUserData contactInfo, bool isNewContact, bool isTwinkle, bool isNeedTop, bool isNeedSelect)
        {
            if (contactInfo == null) return;
            bool appended = false;
            lock (dataLocker)
            {
                int index = users.FindIndex(p => p.account == contactInfo.account);
                if (index >= 0)
                {
                    users[index] = contactInfo;
                }
                else
                {
                    if (isNeedTop)
                    {
                        users.Insert(0, contactInfo);
                    }
                    else
                    {
                        users.Add(contactInfo);
                    }
                    appended = true;
                }
                if (isTwinkle && (CurrentUser == null || CurrentUser.account != contactInfo.account))
                {
                    int count;
                    unreadCounts.TryGetValue(contactInfo.account, out count);
                    unreadCounts[contactInfo.account] = count + 1;
                }
                ManualResetEvent wait;
                if (pendingContacts.TryGetValue(contactInfo.account, out wait))
                {
                    wait.Set();
                }
            }
            UIMessageDisptcher.Instance.PushMessage(appended ? "ImUserAppend" : "ImUserUpdate", contactInfo);
        }

        public string GetCurSelectContact()
        {
            ChatUserData current = CurrentUser;
            return current == null ? "" : current.account;
        }

        #endregion

        private void addMessage(IMMessage message)
        {
            lock (dataLocker)
            {
                List<IMMessage> list;
                if (!userMessages.TryGetValue(message.name, out list))
                {
                    list = new List<IMMessage>();
                    userMessages[message.name] = list;
                }
                list.Add(message);
            }
            UIMessageDisptcher.Instance.PushMessage("ImMessage", message);
        }

        /// <summary>
        /// The IM client reports message times as "yyyy-MM-dd HH:mm:ss"; IMMessage keeps seconds.
        /// </summary>
        private static long parseTime(string time)
        {
            DateTime dt;
            if (DateTime.TryParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return TimeHelper.convertDateTimeToSecondTimeStamp(dt);
            }
            return TimeHelper.convertDateTimeToSecondTimeStamp(DateTime.Now);
        }

        /// <summary>
        /// Receives the records of one contact and turns them into IMMessage: type 0 text (content
        /// the text), 1 image and 2 document (content [file name, url]).
        /// </summary>
        private class RecordsListener : IMRecordsListener
        {
            private readonly ImProcessManager owner;
            private readonly string account;

            public RecordsListener(ImProcessManager owner, string account)
            {
                this.owner = owner;
                this.account = account;
            }

            /// <summary>
            /// The message tab loads only the recent records, so the paging time is not kept.
            /// </summary>
            public void SetEarliestMsgtime(long msgtime, bool isAll)
            {
            }

            public void onReciveTextMessage(bool isPeer, string otherusername, string time, string content, bool isHistoryRecords)
            {
                owner.addMessage(createMessage(0, content, isPeer, time, isHistoryRecords));
            }

            /// <summary>
            /// msgId is what SendImageMessage returned for an own image, so the message gets that
            /// time and its IMMessage.id (account_time) matches the tab's upload indicator.
            /// </summary>
            public void onReciveImageMessage(string msgId, bool isPeer, string otherusername, string time, string imageName, string imageUrl, bool isHistoryRecords)
            {
                IMMessage message = createMessage(1, new List<string> { imageName, imageUrl }, isPeer, time, isHistoryRecords);
                long sendTime;
                if (long.TryParse(msgId, out sendTime))
                {
                    message.timeStamp = sendTime;
                }
                owner.addMessage(message);
            }

            public void onReciveDocMessage(bool isPeer, string otherusername, string time, string docName, string docUrl, bool isHistoryRecords)
            {
                owner.addMessage(createMessage(2, new List<string> { docName, docUrl }, isPeer, time, isHistoryRecords));
            }

            /// <summary>
            /// A failed send: reported with stage 1 and the message's time (msgId), so the tab
            /// marks the matching upload as failed.
            /// </summary>
            public void onReciveErrorMessage(string msgId, string otherusername, string errorstring)
            {
                LogManager.WriteError(string.Format("[ImProcessManager] message {0} to {1} failed:{2}", msgId, account, errorstring));
                IMMessage message = new IMMessage();
                message.name = account;
                message.messageContent = errorstring;
                message.stage = 1;
                message.isOther = false;
                long sendTime;
                message.timeStamp = long.TryParse(msgId, out sendTime) ? sendTime : TimeHelper.convertDateTimeToSecondTimeStamp(DateTime.Now);
                UIMessageDisptcher.Instance.PushMessage("ImMessage", message);
            }

            private IMMessage createMessage(int type, object content, bool isPeer, string time, bool isHistory)
            {
                IMMessage message = new IMMessage();
                message.name = account;
                message.messageType = type;
                message.messageContent = content;
                message.isOther = isPeer;
                message.isHistory = isHistory;
                message.stage = 0;
                message.timeStamp = parseTime(time);
                return message;
            }
        }
    }
}
