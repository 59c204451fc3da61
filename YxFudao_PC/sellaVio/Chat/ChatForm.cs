/*
 * Shows the user's instant-message conversations: a contact list on the left and one ChatMsgBox
 * per contact on the right, fed with the IM packets the server sends. At construction,
 * InitialChatShow loads the saved contact list, or converts an older per-contact history format.
 * It then starts a background refresh of names and avatars and fills the list. On Load the control
 * registers dlg_IMServiceReciveBasicNewMsg with SocketChannelManager, so every incoming message
 * reaches HandleIMMessage, as do messages the user sends from a ChatMsgBox. The shared state is
 * m_ChatControlDic, which maps each account to its message box, and the first chatShow group,
 * whose entries carry their ChatUserData in Tag; GetAllChatUserData rebuilds the contact file from
 * those entries, with saves spaced by LEAST_SAVE_Interval.
 */
using sellaVio.Class;
using sellaVio.Class.IM;
using TalveLix.Log;
using sellaVio.Class.TeacherFlat;
using YxFudao_PC.Properties;
using YxFudao_PC;
using YxFudao_PC.GaldaNo;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace sellaVio.Chat
{
    using UserType = YxFudao_PC.SynerelApi.UserType;
    using MsgType = YxFudao_PC.Model.MsgType;

    public class ChatForm : UserControl
    {
        /// <summary>
        /// Milliseconds that must pass since the last successful contact-list save before a new
        /// message triggers another save.
        /// </summary>
        private const int LEAST_SAVE_Interval = 3000;
        /// <summary>
        /// Raised after each socket message has been handled by HandleIMMessage; the sender is this
        /// control and the event args are null.
        /// </summary>
        public EventHandler ReceiveNewIMMsgHandler;
        /// <summary>
        /// 课中聊天窗口（ChatRoomFrm）收取新消息的回调，由最近创建的窗口登记。
        /// </summary>
        public delegate void ReciveNewMsg(object instance);
        public static ReciveNewMsg reciveNewMsg;
        /// <summary>
        /// Tracks whether the "no messages" hint panel is in panel_Body, so RemoveNoMsgHint only
        /// scans the controls when there is something to remove.
        /// </summary>
        private bool m_bIsNoneMsgHintExist = false;
        /// <summary>
        /// Backing field for m_ChatControlDic; stays null until the property is first read.
        /// </summary>
        private Dictionary<string, ChatMsgBox> _chatControlDic = null;
        /// <summary>
        /// One message box per contact account, created on first use. Keys are the account strings
        /// that CreateMsgShowBox adds, and they match the NicName of the list entries, so a
        /// duplicate account would make Dictionary.Add throw; callers check ContainsKey first.
        /// </summary>
        private Dictionary<string, ChatMsgBox> m_ChatControlDic
        {
            get
            {
                if (_chatControlDic == null)
                {
                    _chatControlDic = new Dictionary<string, ChatMsgBox>();
                }

                return _chatControlDic;
            }
        }

        /// <summary>
        /// Time of the last successful write of the contact-list file; starts at construction time,
        /// so the first message-driven save can happen only after LEAST_SAVE_Interval has passed.
        /// </summary>
        private DateTime m_LastSaveUserListFileTime = DateTime.Now;

        /// <summary>
        /// Latest contact lists from the server, filled by RefreshUserBasicInfo: teachers get
        /// students, students and parents get teachers.
        /// </summary>
        List<ContactsStudentRPC> _curRequestStuInfoList = null;
        List<ContactsTeacherRPC> _curRequestTeaInfoList = null;

        private IContainer components = null;
        private ChatListBox chatShow;
        private Panel panel_chatbody;
        private Panel panel_Body;
        private SkinSplitContainer ssc_main;

        public ChatForm()
        {
            InitializeComponent();
            // This is a static property, so the cross-thread access check is turned off for every
            // control in the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Runs in the constructor, so the contact list is filled before the control is first
            // shown.
            InitialChatShow();
        }

        private void ChatForm_Load(object sender, EventArgs e)
        {
            this.ssc_main.SplitterDistance = 250;
            // Assigned with =, not +=, so only the most recently loaded ChatForm receives socket
            // messages through this delegate.
            SocketChannelManager.dlg_SocketChannelManagerIm = new SocketChannelManager.SocketChannelManagerIm(dlg_IMServiceReciveBasicNewMsg);
        }

        private void dlg_IMServiceReciveBasicNewMsg(object instance)
        {
            // Handling comes first so that subscribers to ReceiveNewIMMsgHandler see the already
            // updated list and boxes.
            this.HandleIMMessage(instance);

            if (ReceiveNewIMMsgHandler != null)
            {
                ReceiveNewIMMsgHandler(this, null);
            }
        }

        /// <summary>
        /// 处理IM消息的统一接口
        /// </summary>
        /// <param name="instance"></param>
        public void HandleIMMessage(Object instance)
        {
            //当通过其他线程访问UI控件下的属性或方法时候，需要经过判断
            if (this.InvokeRequired)
            {
                // When called from the socket thread, the method re-enters itself on the UI thread
                // through Invoke and blocks until that call has finished, so the rest of the
                // method always runs on the UI thread.
                MethodInvoker MethodHandleIMMessage = () =>
                {
                    HandleIMMessage(instance);
                };

                this.Invoke(MethodHandleIMMessage);
            }
            else
            {
                //考虑到翻转的情况：
                //1 别人发消息给自己
                //2 自己发消息给别人
                //3 自己发消息给自己
                //4 别人给别人发消息
                if (instance.GetType() == typeof(Im.MsgItem))
                {
                    Im.MsgItem item = instance as Im.MsgItem;

                    Console.WriteLine(string.Format("客户端消息id:{0},消息内容:{1},消息类型:{2},发送者:{3},接收者:{4},服务器消息id:{5},服务器时间戳:{6},标记读取状态:{7}",
                        item.clientMsgID, item.Content, item.Type, item.Sender, item.Receiver, item.serverMsgID, item.serverTimestamp, item.isRead));

                    // A message with no sender or no receiver cannot be assigned to a
                    // conversation, so it is dropped.
                    if (item == null || string.IsNullOrEmpty(item.Sender) || string.IsNullOrEmpty(item.Receiver))
                    {
                        return;
                    }

                    String chatingwith = "";

                    bool bNewMsg = false;
                    //如果发消息来的不是自己，那么chatingwith应该是msg.sender
                    if (item.Sender != Global.g_userName && item.Receiver == Global.g_userName)
                    {
                        chatingwith = item.Sender;
                        bNewMsg = true;
                        Console.WriteLine(string.Format("收到别人:{0} 发送过来的消息...", chatingwith));
                        // 标记刚收到的单条消息为已读
                        Im.MsgRead ctrl = new Im.MsgRead();
                        ctrl.serverMsgIDs.Add(item.serverMsgID);
                        ctrl.serverTimestamp = item.serverTimestamp;
                        ctrl.msgItemSender = item.Sender;
                        ctrl.msgItemReceiver = item.Receiver;
                        SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgReadCmdBytes(ctrl));

                    }
                    //如果发消息来的是自己，那么chatingwith应该是msg.receiver
                    else if (item.Sender == Global.g_userName && item.Receiver != Global.g_userName)
                    {
                        chatingwith = item.Receiver;
                    }

                    // Self-to-self and other-to-other messages leave chatingwith empty and are
                    // ignored.
                    if (String.IsNullOrEmpty(chatingwith))
                    {
                        return;
                    }

                    // The first message that reaches a conversation hides the "no messages" hint
                    // shown when the saved list was empty.
                    RemoveNoMsgHint();

                    ChatUserData chatingUserData = null;

                    // With no box yet, the contact's data is taken from the current list entries
                    // if present; otherwise a new entry is built and its avatar and names are
                    // fetched from the API that matches the user type. A failed lookup is only
                    // logged, and the entry keeps just the account.
                    if (!m_ChatControlDic.ContainsKey(chatingwith))
                    {
                        List<ChatUserData> alluserdata = GetAllChatUserData();

                        chatingUserData = alluserdata.Find(p => p.account == chatingwith);
                        if (chatingUserData == null)
                        {
                            chatingUserData = new ChatUserData();
                            chatingUserData.account = chatingwith;
                            try
                            {
                                HttpResponseResult jsonobj = null;
                                if (Global.utype == UserType.teacher)
                                {
                                    jsonobj = TeacherFlatApi.GetUserNameInfo(chatingUserData.account);
                                }
                                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                                {
                                    jsonobj = FudaoBeApi.GetUserNameInfo(chatingUserData.account);
                                }
                                if (jsonobj != null && jsonobj.CurrentErrorType == ErrorCode.SUCCESS && jsonobj.finaleObj != null)
                                {
                                    UsernameInfoConversion empty = (UsernameInfoConversion)jsonobj.finaleObj;
                                    chatingUserData.avatar = empty.avatar;
                                    chatingUserData.displayname = empty.displayName;
                                    chatingUserData.realname = empty.realname;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogManager.WriteError(ex.Message, ex);
                            }
                        }

                        // Registers the new box in m_ChatControlDic under chatingwith, which the
                        // lines below depend on.
                        CreateMsgShowBox(chatingUserData);
                    }

                    // The wire type is mapped through its name: "Image" and "Document" get their
                    // own kinds, and every other type is shown as text.
                    MsgItem mi = new MsgItem();
                    mi.msgType = item.Type.ToString();
                    if (mi.msgType == "Image")
                    {
                        mi.MsgType = MsgType.image;
                    }
                    else if (mi.msgType == "Document")
                    {
                        mi.MsgType = MsgType.doc;
                    }
                    else
                    {
                        mi.MsgType = MsgType.text;
                    }
                    mi.Content = item.Content;
                    mi.receiver = item.Receiver;
                    mi.sender = item.Sender;
                    // The server timestamp is kept as a string; UpdateContactListByDatalist later
                    // orders contacts by this value.
                    mi.msgTime = item.serverTimestamp.ToString();
                    mi.msgId = item.serverMsgID;

                    m_ChatControlDic[chatingwith].PerformNewIMMsg(mi, false);
                    // The box's ChatUserData is the same object used as the list entry's Tag, so
                    // the new last message is also what GetAllChatUserData saves.
                    m_ChatControlDic[chatingwith].ChatingUserData.lastMsg = mi;

                    if (bNewMsg)
                    {
                        // The wire item carries no display name, so mi.name stays empty and the
                        // name taken from the contact list or the lookup is kept.
                        if (!string.IsNullOrEmpty(mi.name))
                        {
                            m_ChatControlDic[chatingwith].ChatingUserData.displayname = mi.name;
                        }
                        // The unread count only grows when this contact is not the selected entry.
                        // For example, two messages from a background contact give msgnotreadnum
                        // 2, while a message from the open conversation resets it to 0.
                        if (chatShow.SelectSubItem == null || chatShow.SelectSubItem.NicName != chatingwith)
                        {
                            m_ChatControlDic[chatingwith].ChatingUserData.msgnotreadnum++;
                        }
                        else
                        {
                            m_ChatControlDic[chatingwith].ChatingUserData.msgnotreadnum = 0;
                        }
                    }
                    else
                    {
                        // A message the user sent clears the unread count, because they are
                        // evidently in that conversation.
                        m_ChatControlDic[chatingwith].ChatingUserData.msgnotreadnum = 0;
                    }

                    // Rebuilds the contact's entry and moves it to the top of the list, so the
                    // list is ordered by most recent activity.
                    UpdateChatSubItemByData(m_ChatControlDic[chatingwith].ChatingUserData);



                    // Throttled save: with the last save at 0 ms, a message at 2500 ms does not
                    // save, while one at 3200 ms saves and resets the clock. If the write fails
                    // the clock is not reset, so the next message tries again.
                    DateTime curdt = DateTime.Now;
                    double diffms = TimeHelper.GetTwoTimeDiffMS(m_LastSaveUserListFileTime, curdt);
                    if (diffms > LEAST_SAVE_Interval)
                    {
                        List<ChatUserData> alldata = GetAllChatUserData();
                        if (JsonHelper.SerializeObjectToJsonFile(alldata, Global.g_ContactListFilePath))
                        {
                            m_LastSaveUserListFileTime = curdt;
                        }
                    }

                }
                else if (instance.GetType() == typeof(Im.MsgList))
                {
                    // A batch, such as the backlog of unread messages, is handled item by item
                    // with the same steps as a single MsgItem, including one read receipt per
                    // incoming item.
                    Im.MsgList itemlist = instance as Im.MsgList;
                    Console.WriteLine("收到一组 {0}未读消息...", itemlist.Items.Count);

                    for (int i = 0; i < itemlist.Items.Count; i++)
                    {
                        String chatingwith = "";

                        bool bNewMsg = false;
                        //如果发消息来的不是自己，那么chatingwith应该是msg.sender
                        if (itemlist.Items[i].Sender != Global.g_userName && itemlist.Items[i].Receiver == Global.g_userName)
                        {
                            chatingwith = itemlist.Items[i].Sender;
                            bNewMsg = true;
                            Console.WriteLine(string.Format("收到别人:{0} 发送过来的消息...", chatingwith));

                            // 标记刚收到的单条消息为已读
                            Im.MsgRead ctrl = new Im.MsgRead();
                            ctrl.serverMsgIDs.Add(itemlist.Items[i].serverMsgID);
                            ctrl.serverTimestamp = itemlist.Items[i].serverTimestamp;
                            ctrl.msgItemSender = itemlist.Items[i].Sender;
                            ctrl.msgItemReceiver = itemlist.Items[i].Receiver;
                            SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgReadCmdBytes(ctrl));
                        }
                        //如果发消息来的是自己，那么chatingwith应该是msg.receiver
                        else if (itemlist.Items[i].Sender == Global.g_userName && itemlist.Items[i].Receiver != Global.g_userName)
                        {
                            chatingwith = itemlist.Items[i].Receiver;
                            Console.WriteLine(string.Format("自己发送给 {0}的消息...", chatingwith));
                        }

                        // A self-to-self or other-to-other item is skipped; the rest of the batch
                        // is still handled.
                        if (String.IsNullOrEmpty(chatingwith))
                        {
                            continue;
                        }

                        RemoveNoMsgHint();

                        ChatUserData chatingUserData = null;

                        if (!m_ChatControlDic.ContainsKey(chatingwith))
                        {
                            List<ChatUserData> alluserdata = GetAllChatUserData();

                            chatingUserData = alluserdata.Find(p => p.account == chatingwith);
                            if (chatingUserData == null)
                            {
                                chatingUserData = new ChatUserData();
                                chatingUserData.account = chatingwith;
                                try
                                {
                                    HttpResponseResult jsonobj = null;
                                    if (Global.utype == UserType.teacher)
                                    {
                                        jsonobj = TeacherFlatApi.GetUserNameInfo(chatingUserData.account);
                                    }
                                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                                    {
                                        jsonobj = FudaoBeApi.GetUserNameInfo(chatingUserData.account);
                                    }
                                    if (jsonobj != null && jsonobj.CurrentErrorType == ErrorCode.SUCCESS && jsonobj.finaleObj != null)
                                    {
                                        UsernameInfoConversion empty = (UsernameInfoConversion)jsonobj.finaleObj;
                                        chatingUserData.avatar = empty.avatar;
                                        chatingUserData.displayname = empty.displayName;
                                        chatingUserData.realname = empty.realname;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogManager.WriteError(ex.Message, ex);
                                }
                            }

                            CreateMsgShowBox(chatingUserData);
                        }

                        MsgItem mi = new MsgItem();
                        mi.msgType = itemlist.Items[i].Type.ToString();
                        if (mi.msgType == "Image")
                        {
                            mi.MsgType = MsgType.image;
                        }
                        else if (mi.msgType == "Document")
                        {
                            mi.MsgType = MsgType.doc;
                        }
                        else
                        {
                            mi.MsgType = MsgType.text;
                        }
                        mi.Content = itemlist.Items[i].Content;
                        mi.receiver = itemlist.Items[i].Receiver;
                        mi.sender = itemlist.Items[i].Sender;
                        mi.msgTime = itemlist.Items[i].serverTimestamp.ToString();
                        mi.msgId = itemlist.Items[i].serverMsgID;
                        mi.msgType = itemlist.Items[i].Type.ToString();

                        m_ChatControlDic[chatingwith].PerformNewIMMsg(mi, false);
                        m_ChatControlDic[chatingwith].ChatingUserData.lastMsg = mi;

                        if (bNewMsg)
                        {
                            if (!string.IsNullOrEmpty(mi.name))
                            {
                                m_ChatControlDic[chatingwith].ChatingUserData.displayname = mi.name;
                            }
                            if (chatShow.SelectSubItem == null || chatShow.SelectSubItem.NicName != chatingwith)
                            {
                                m_ChatControlDic[chatingwith].ChatingUserData.msgnotreadnum++;
                            }
                            else
                            {
                                m_ChatControlDic[chatingwith].ChatingUserData.msgnotreadnum = 0;
                            }
                        }
                        else
                        {
                            m_ChatControlDic[chatingwith].ChatingUserData.msgnotreadnum = 0;
                        }

                        // Each item moves its contact to the top, so after the loop the contact of
                        // the last item in the batch is first.
                        UpdateChatSubItemByData(m_ChatControlDic[chatingwith].ChatingUserData);

                        DateTime curdt = DateTime.Now;
                        double diffms = TimeHelper.GetTwoTimeDiffMS(m_LastSaveUserListFileTime, curdt);
                        // The throttle is checked per item, so a batch writes the contact file at
                        // most once unless the batch spans more than LEAST_SAVE_Interval.
                        if (diffms > LEAST_SAVE_Interval)
                        {
                            List<ChatUserData> alldata = GetAllChatUserData();
                            if (JsonHelper.SerializeObjectToJsonFile(alldata, Global.g_ContactListFilePath))
                            {
                                m_LastSaveUserListFileTime = curdt;
                            }
                        }

                    }
                }
                else if (instance.GetType() == typeof(Im.MsgRead))
                {
                    // The acknowledgement and status types below are only logged and change no
                    // state.
                    Console.WriteLine("收到：客户端消息已读的确认信息...");
                }
                else if (instance.GetType() == typeof(Im.MsgReadResp))
                {
                    Console.WriteLine("收到：服务端收到接受者已读消息的回执...");
                }
                else if (instance.GetType() == typeof(Im.MsgDelivered))
                {
                    Console.WriteLine("收到一组未读消息...");
                }
                else if (instance.GetType() == typeof(Im.MsgDeliveredResp))
                {
                    // 客户端不要处理此类信息
                    return;
                }
                else if (instance.GetType() == typeof(Im.UserInfo))
                {
                    Console.WriteLine("收到一组未读消息...");
                }
                else if (instance.GetType() == typeof(Im.ResultResp))
                {
                    Console.WriteLine("收到一组未读消息...");
                }
                else if (instance.GetType() == typeof(Im.Closed))
                {
                    Console.WriteLine("收到：服务端主动断开客户端...");
                }
            }
        }

        /// <summary>
        /// Order matters: the saved data is loaded, a background name and avatar refresh is started
        /// on those same objects, and then the list is filled from them. An empty result shows the
        /// "no messages" hint instead.
        /// </summary>
        public void InitialChatShow()
        {
            List<ChatUserData> alldata = LoadLocalMsgRecord();
            RefreshUserBasicInfo(alldata);

            UpdateContactListByDatalist(alldata);

            if (alldata.Count == 0)
            {
                ShowNoMsgHint();
            }
        }

        /// <summary>
        /// 加载最近聊天历史记录
        /// </summary>
        private List<ChatUserData> LoadLocalMsgRecord()
        {
            DirectoryInfo parentdir = new DirectoryInfo(Global.g_MessageDataPath);
            List<ChatUserData> alldata = new List<ChatUserData>();
            
            // The contact-list file is the current format. When it is missing, the older
            // per-contact .txt histories are converted instead.
            string allpath = Global.g_ContactListFilePath;

            try
            {
                if (!File.Exists(allpath))
                {

                    alldata = LoadPreTypeMsgRecord();
                    return alldata;
                }
                alldata = JsonHelper.DeserializeJsonFileToList<ChatUserData>(allpath);

                // An empty or unreadable file can deserialize to null; an empty list keeps callers
                // from special-casing null.
                if (alldata == null)
                    alldata = new List<ChatUserData>();
            }
            catch (Exception exp1)
            {
                try
                {
                    // consider alldata bad
                    File.Delete(allpath);
                }
                catch (Exception ex)
                {
                    LogManager.WriteError("LoadLocalMsgRecord  File.Delete() fail:" + ex.Message);
                }
                LogManager.WriteError("LoadLocalMsgRecord  fail:" + exp1.Message);
            }
            return alldata;
        }

        /// <summary>
        /// Converts old histories. Each *.txt file in the user's message folder holds one
        /// UserChatRecordsRPC. Its records are grouped by the date string from GetDateFromTimeStr
        /// and written as one "&lt;date&gt;.msg" file per day in the contact's folder, one JSON
        /// record per line (as ChatMsgBox reads them). For example,
        /// records from two different days give two .msg files. Each converted file adds one
        /// contact entry and is then deleted.
        /// </summary>
        private List<ChatUserData> LoadPreTypeMsgRecord()
        {
            DirectoryInfo curUserDir = new DirectoryInfo(Global.g_CurrentUserMessageDic);
            List<ChatUserData> alldata = new List<ChatUserData>();
            try
            {
                // Each old .txt file describes one conversation.
                foreach (FileInfo file in curUserDir.GetFiles("*.txt"))
                {
                    string text = File.ReadAllText(file.FullName);
                    UserChatRecordsRPC userchatRec = JsonHelper.DeserializeJsonToObject<UserChatRecordsRPC>(text);
                    Dictionary<string, List<ChatRecordsRPC>> dict = new Dictionary<string, List<ChatRecordsRPC>>();
                    // Groups the conversation's records by day, keyed by the date string of each
                    // record.
                    foreach (var rec in userchatRec.records)
                    {
                        string datestr = rec.GetDateFromTimeStr();

                        if (!dict.ContainsKey(datestr))
                        {
                            dict.Add(datestr, new List<ChatRecordsRPC>());
                        }
                        dict[datestr].Add(rec);
                    }

                    // The .msg files go into the folder of the account the contact entry below
                    // gets (the other side of the last record of the latest date: its receiver
                    // when the user sent it, else its sender), where ChatMsgBox and
                    // HistoryChatListShow read a contact's history, so two contacts' files of the
                    // same day stay apart.
                    ChatRecordsRPC latest = dict.Count > 0 ? dict[dict.Keys.Max()].Last() : new ChatRecordsRPC();
                    string parentdir = Path.Combine(Global.g_CurrentUserMessageDic, (latest.sender == Global.g_userName ? latest.receiver : latest.sender) ?? "");
                    FileHelper.CreateDir(parentdir);

                    // Sorting by date key means the record last assigned to cc comes from the
                    // latest date. Its other side names the contact entry below.
                    dict = dict.OrderBy(p => p.Key).ToDictionary(k => k.Key, v => v.Value);

                    ChatRecordsRPC cc = new ChatRecordsRPC();
                    // Days are written in ascending key order, one .msg file per day, with records
                    // kept in their original order within the day.
                    foreach (var key in dict.Keys)
                    {
                        string datepath = Path.Combine(parentdir, key + ".msg");
                        List<string> day_recs = new List<string>();
                        foreach (var rec in dict[key])
                        {
                            day_recs.Add(JsonHelper.SerializeObject(rec));
                            cc = rec;
                            rec.content = cc.content;
                        }
                        File.WriteAllLines(datepath, day_recs.ToArray());
                    }

                    /* 将有历史记录的用户列表 添加到列表*/
                    ChatUserData userdata = new ChatUserData();
                    userdata.msgnotreadnum = 0;
                    userdata.account = cc.sender == Global.g_userName ? cc.receiver : cc.sender;
                    userdata.displayname = userdata.account;
                    // The list sorts and shows contacts by their last message, so the entry gets
                    // the latest record as one.
                    userdata.lastMsg = new MsgItem { msgId = cc.msgId, sender = cc.sender, receiver = cc.receiver, msgType = cc.msgType, msgTime = cc.msgTime, Content = cc.content };
                    alldata.Add(userdata);

                    // The source file is deleted only after its day files are written, so a
                    // converted history is not converted again. If an exception stops the loop,
                    // the remaining .txt files stay in place.
                    File.Delete(file.FullName);
                }
            }
            catch (Exception exp1)
            {
                LogManager.WriteError("LoadPreTypeMsgRecord fail:" + exp1.Message);
            }

            // The contact file is written even when nothing was converted or the loop failed
            // partway. Once written, later starts take the contact-file path in
            // LoadLocalMsgRecord.
            if (JsonHelper.SerializeObjectToJsonFile(alldata, Global.g_ContactListFilePath))
            {
                m_LastSaveUserListFileTime = DateTime.Now;
            }
            
            return alldata;
        }

        /// <summary>
        /// Creates the right-hand message box for a contact and docks it to fill panel_chatbody.
        /// Its send event is routed into HandleIMMessage, so the user's own messages update the
        /// list the same way incoming ones do. The box is added to m_ChatControlDic under
        /// data.account, so callers must make sure no box exists yet for that account.
        /// </summary>
        private ChatMsgBox CreateMsgShowBox(ChatUserData data)
        {
            ChatMsgBox mb = new ChatMsgBox(data);
            panel_chatbody.Controls.Add(mb);
            mb.Dock = DockStyle.Fill;

            mb.opSendMessageHandle += new ChatMsgBox.SendMessageHandle(HandleIMMessage);

            this.m_ChatControlDic.Add(data.account, mb);

            return mb;
        }

        /// <summary>
        /// Collects the ChatUserData behind the entries of the first (and only) list group, in
        /// display order, which puts the most recent contact first. Entries with no data or no
        /// account are skipped, and for a repeated account only the first entry is kept.
        /// </summary>
        private List<ChatUserData> GetAllChatUserData()
        {
            List<ChatUserData> users = new List<ChatUserData>();

            foreach (ChatListSubItem subitem in this.chatShow.Items[0].SubItems)
            {
                var userdata = subitem.Tag as ChatUserData;
                if (userdata != null && (!string.IsNullOrEmpty(userdata.account) && !users.Exists(p => p.account == userdata.account)))
                {
                    Console.WriteLine(string.Format("联系人列表用户 = {0}", userdata.account));
                    users.Add(userdata);
                }
            }

            return users;
        }

        /// <summary>
        /// Fills the list from saved data. Entries are processed from oldest to newest last
        /// message, and each one is inserted at the top, so the newest ends up first. For example,
        /// times "100", "200" and "300" give the final order 300, 200, 100. The times are compared
        /// as strings, so this matches time order only while they have the same number of digits.
        /// </summary>
        private void UpdateContactListByDatalist(List<ChatUserData> datalist)
        {
            if (datalist == null || datalist.Count == 0)
            {
                return;
            }
            datalist = datalist.OrderBy(p => p.lastMsg.msgTime).ToList();

            foreach (ChatUserData value in datalist)
            {
                UpdateChatSubItemByData(value);
            }
        }

        /// <summary>
        /// Runs on a BackgroundWorker and returns at once. It fetches up to 20 contacts from the
        /// server as of the current time (students for a teacher, teachers for a student or parent)
        /// and copies each match's name and avatar into the given ChatUserData objects. A local
        /// contact the server did not return gets an empty avatar. Because the list entries hold
        /// these same objects in Tag, the new values are shown only when an entry is next rebuilt.
        /// Any exception is swallowed.
        /// </summary>
        public void RefreshUserBasicInfo(List<ChatUserData> datalist)
        {
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (s, e) =>
            {

                try
                {
                    // 缓存联系人的数据信息
                    HttpResponseResult jsonResult = null;
                    long now = TimeHelper.GetTimeStampMs(DateTime.Now);
                    if (Global.utype == UserType.teacher)
                    {
                        jsonResult = TeacherFlatApi.GetContactsTeacherRPC(now, 20);
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent) //学生端
                    {
                        jsonResult = FudaoBeApi.GetContactsStudentRPC(now, 20);
                    }

                    if (jsonResult != null && jsonResult.finaleObj != null && jsonResult.CurrentErrorType == ErrorCode.SUCCESS)
                    {
                        if (Global.utype == UserType.teacher)
                        {
                            _curRequestStuInfoList = (List<ContactsStudentRPC>)jsonResult.finaleObj;
                            Console.WriteLine(string.Format("教师端：联系人数目 {0}", _curRequestStuInfoList.Count));
                        }
                        else if (Global.utype == UserType.student || Global.utype == UserType.parent) //学生端
                        {
                            _curRequestTeaInfoList = (List<ContactsTeacherRPC>)jsonResult.finaleObj;
                            Console.WriteLine(string.Format("学生/家长端：联系人数目 {0}", _curRequestTeaInfoList.Count));
                        }

                        for (int i = 0; i < datalist.Count; i++)
                        {
                            string usertaccout = datalist[i].account;

                            ChatUserData chatuser = datalist.Find(p => p.account == usertaccout);

                            if (Global.utype == UserType.teacher)
                            {
                                Console.WriteLine("老师获取联系人列表数据成功...");
                                ContactsStudentRPC infostu = _curRequestStuInfoList.Find(p => p.username == usertaccout);
                                if (infostu != null)
                                {
                                    // Teachers see a student's real name, or the fixed label "学生"
                                    // when the server sent none.
                                    if (infostu.realname == null)
                                    {
                                        chatuser.displayname = "学生";
                                    }
                                    else
                                    {
                                        chatuser.displayname = infostu.realname;
                                    }
                                    chatuser.avatar = infostu.avatar;
                                }
                                else
                                {
                                    chatuser.avatar = "";
                                }

                            }
                            else if (Global.utype == UserType.student || Global.utype == UserType.parent) //学生端
                            {
                                Console.WriteLine("学生/家长获取联系人列表数据成功...");
                                _curRequestTeaInfoList = (List<ContactsTeacherRPC>)jsonResult.finaleObj;
                                ContactsTeacherRPC infostu = _curRequestTeaInfoList.Find(p => p.username == usertaccout);
                                if (infostu != null)
                                {
                                    chatuser.displayname = infostu.displayName;
                                    chatuser.avatar = infostu.avatar;
                                    Console.WriteLine(string.Format("chatuser.displayname:{0}", infostu.displayName));
                                }
                                else
                                {
                                    chatuser.avatar = "";
                                }

                            }

                        }
                    }
                }
                catch
                { }

            };

            backgroundWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Takes the contact's existing entry out of the list if there is one, refreshes it from
        /// data, sets its blinking state and puts it back at position 0. The return value is false
        /// only for null data.
        /// </summary>
        private bool UpdateChatSubItemByData(ChatUserData data)
        {
            if (data == null)
            {
                return false;
            }
            /* 将这个消息来自的user放到列表的第一位置 */
            bool bIsSubItemExist = false;
            ChatListSubItem subitem = new ChatListSubItem();
            // The match is made on NicName, which UpdateChatSubItem sets to the account.
            for (int i = 0; i < chatShow.Items[0].SubItems.Count; i++)
            {
                subitem = chatShow.Items[0].SubItems[i];
                if (data.account == subitem.NicName)
                {
                    chatShow.Items[0].SubItems.RemoveAt(i);
                    bIsSubItemExist = true;
                    break;
                }
            }
            if (!bIsSubItemExist)
            {
                // Without this reset, an unmatched search would leave subitem pointing at the last
                // entry it checked, and that entry would be re-inserted and overwritten with this
                // contact's data.
                subitem = new ChatListSubItem();
            }

            UpdateChatSubItem(data, subitem);

            // An entry blinks only while it has unread messages and its last message has content.
            if (data.msgnotreadnum > 0)
            {
                subitem.IsTwinkle = true;
                if (string.IsNullOrEmpty(data.lastMsg.Content))
                {
                    subitem.IsTwinkle = false;
                }
            }
            else
            {
                subitem.IsTwinkle = false;
            }
            chatShow.Items[0].SubItems.Insert(0, subitem);

            return true;
        }

        /// <summary>
        /// Copies data onto a list entry: the last message text, the Tag reference and the display
        /// name. For a new entry, or one whose display name is empty, it also sets the account as
        /// NicName and the default head image, then loads the real avatar on a BackgroundWorker. It
        /// returns false only for missing data or account, and true even when an exception was
        /// logged.
        /// </summary>
        private bool UpdateChatSubItem(ChatUserData data, ChatListSubItem item)
        {
            try
            {
                if (data == null || string.IsNullOrEmpty(data.account))
                {
                    return false;
                }
                else
                {
                    if (item == null)
                    {
                        item = new ChatListSubItem();
                    }

                    item.PersonalMsg = data.lastMsg.m_ShowContent;
                    item.Tag = data;

                    item.DisplayName = data.displayname;

                    // Comparing NicName with the account avoids starting a new avatar download
                    // each time an existing entry is refreshed.
                    if (item.NicName != data.account || String.IsNullOrEmpty(item.DisplayName))
                    {
                        item.NicName = data.account;
                        item.HeadImage = Resources.headdefault;

                        //加载头像
                        BackgroundWorker bgw = new BackgroundWorker();
                        bgw.DoWork += bgw_DoWork_LoadHeadImg;
                        bgw.RunWorkerAsync(item);
                    }
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteError(exp.Message, exp);
            }

            return true;
        }

        //异步从网络根据账号名获取头像
        private void bgw_DoWork_LoadHeadImg(object sender, DoWorkEventArgs e)
        {
            //获取用户的账号名和昵称
            ChatListSubItem item = e.Argument as ChatListSubItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            ChatUserData userdata = item.Tag as ChatUserData;

            try
            {
                HttpResponseResult jsonobj = null;
                if (Global.utype == UserType.teacher)
                {
                    jsonobj = TeacherFlatApi.GetUserNameInfo(userdata.account);
                }
                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                {
                    jsonobj = FudaoBeApi.GetUserNameInfo(userdata.account);
                }
                if (jsonobj != null && jsonobj.CurrentErrorType == ErrorCode.SUCCESS && jsonobj.finaleObj != null)
                {
                    UsernameInfoConversion empty = (UsernameInfoConversion)jsonobj.finaleObj;
                    userdata.avatar = empty.avatar;
                    userdata.displayname = empty.displayName;
                    userdata.realname = empty.realname;

                    // The entry's label follows the user type: teachers see the real name,
                    // students and parents see the display name.
                    if (Global.utype == UserType.teacher)
                    {
                        item.DisplayName = empty.realname;
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                    {
                        item.DisplayName = empty.displayName;
                    }
                    Console.WriteLine(string.Format("userdata.displayname={0},item.DisplayName = {1},userdata.realname ={2}", userdata.displayname, item.DisplayName, userdata.realname));
                }
            }
            catch (Exception exp1)
            {
                LogManager.WriteError(exp1.Message, exp1);
            }

            Image targetheadimg = null;
            if (!string.IsNullOrEmpty(userdata.avatar))
            {
                targetheadimg = Utility.HeadUrlToImage(userdata.avatar);
            }
            // An empty avatar URL or a failed download falls back to the default head image.
            if (targetheadimg == null)
            {
                targetheadimg = Resources.headdefault;
            }

            if (targetheadimg != null)
            {
                // This runs on a worker thread, so the head image is set on the UI thread through
                // Invoke.
                if (this.InvokeRequired)
                {
                    MethodInvoker MethodSetHead = () =>
                    {
                        item.HeadImage = targetheadimg;
                    };

                    this.Invoke(MethodSetHead);
                }
                else
                {
                    item.HeadImage = targetheadimg;
                }
            }
        }

        /// <summary>
        /// Opening a conversation clears the entry's blinking state and unread count, then brings
        /// that contact's box to the front, creating it on first use. A statistics event is
        /// recorded for each click; errors are logged rather than thrown into the list control.
        /// </summary>
        private void chatShow_ClickSubItem(object sender, ChatListClickEventArgs e, MouseEventArgs es)
        {
            try
            {
                ChatListSubItem subitem = chatShow.SelectSubItem;
                if (subitem == null || subitem.Tag == null)
                {
                    return;
                }

                subitem.IsTwinkle = false;
                ChatUserData data = subitem.Tag as ChatUserData;
                data.msgnotreadnum = 0;

                // The box is looked up by NicName, which equals data.account, so CreateMsgShowBox
                // registers it under the same key.
                if (m_ChatControlDic.ContainsKey(subitem.NicName))
                {
                    m_ChatControlDic[subitem.NicName].Show();
                    m_ChatControlDic[subitem.NicName].BringToFront();
                }
                else
                {
                    //建立一个对话的控件并添加到panel上
                    ChatMsgBox msgbox = CreateMsgShowBox(data);
                    msgbox.BringToFront();
                    msgbox.Show();
                }

                //Statistics 数据统计触发事件
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.news_wdxx_Blxr.ToString(), false);
            }
            catch (Exception exp_0)
            {
                LogManager.WriteError(exp_0.Message, exp_0);
            }
        }

        /// <summary>
        /// The hint is docked over panel_Body and brought to the front, so it covers both the list
        /// and the chat area until RemoveNoMsgHint takes it away.
        /// </summary>
        private void ShowNoMsgHint()
        {
            YxFudao_PC.View.NoInfoHint hint = new YxFudao_PC.View.NoInfoHint("你还没消息哦!  ");
            // This Tag string is how RemoveNoMsgHint finds the hint among panel_Body's controls.
            hint.Tag = "noMsgHintPanel";
            hint.Dock = DockStyle.Fill;
            this.panel_Body.Controls.Add(hint);
            hint.BringToFront();
            m_bIsNoneMsgHintExist = true;
        }

        private void RemoveNoMsgHint()
        {
            if (m_bIsNoneMsgHintExist)
            {
                // Only the first control with the hint tag is removed, and the flag is cleared at
                // the same time.
                for (int i = 0; i < this.panel_Body.Controls.Count; i++)
                {
                    if (this.panel_Body.Controls[i].Tag as string == "noMsgHintPanel")
                    {
                        this.panel_Body.Controls.RemoveAt(i);
                        m_bIsNoneMsgHintExist = false;
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer builds a single contact group, "联系人", and all list code relies on it
        /// through chatShow.Items[0]. The list sits in the left panel of ssc_main, 250 pixels wide,
        /// and panel_chatbody, which holds the message boxes, fills the right panel.
        /// </summary>
        private void InitializeComponent()
        {
            ChatListItem chatListItem1 = new ChatListItem();
            this.chatShow = new ChatListBox();
            this.panel_chatbody = new Panel();
            this.panel_Body = new Panel();
            this.ssc_main = new SkinSplitContainer();
            this.panel_Body.SuspendLayout();
            ((ISupportInitialize)this.ssc_main).BeginInit();
            this.ssc_main.Panel1.SuspendLayout();
            this.ssc_main.Panel2.SuspendLayout();
            this.ssc_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // chatShow
            // 
            this.chatShow.BackColor = Color.FromArgb(242, 242, 242);
            this.chatShow.Dock = DockStyle.Fill;
            this.chatShow.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chatShow.ForeColor = Color.Black;
            this.chatShow.FriendsMobile = false;
            this.chatShow.ItemMouseOnColor = Color.FromArgb(226, 230, 238);
            chatListItem1.Bounds = new Rectangle(0, 1, 250, 25);
            chatListItem1.IsOpen = true;
            chatListItem1.IsTwinkleHide = true;
            chatListItem1.OwnerChatListBox = this.chatShow;
            chatListItem1.Tag = null;
            chatListItem1.Text = "联系人";
            chatListItem1.TwinkleSubItemNumber = 0;
            this.chatShow.Items.AddRange(new ChatListItem[] { chatListItem1 });
            this.chatShow.ListSubItemMenu = null;
            this.chatShow.Location = new Point(0, 0);
            this.chatShow.Name = "chatShow";
            this.chatShow.SelectSubItem = null;
            this.chatShow.Size = new Size(250, 665);
            this.chatShow.SubItemColor = Color.White;
            this.chatShow.SubItemMenu = null;
            this.chatShow.SubItemMouseOnColor = Color.FromArgb(226, 230, 238);
            this.chatShow.SubItemSelectColor = Color.FromArgb(226, 230, 238);
            this.chatShow.TabIndex = 1;
            this.chatShow.ClickSubItem += new ChatListBox.ChatListClickEventHandler(this.chatShow_ClickSubItem);
            // 
            // panel_chatbody
            // 
            this.panel_chatbody.Dock = DockStyle.Fill;
            this.panel_chatbody.Location = new Point(0, 0);
            this.panel_chatbody.Name = "panel_chatbody";
            this.panel_chatbody.Size = new Size(683, 665);
            this.panel_chatbody.TabIndex = 2;
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.ssc_main);
            this.panel_Body.Dock = DockStyle.Fill;
            this.panel_Body.Location = new Point(0, 0);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new Size(937, 665);
            this.panel_Body.TabIndex = 3;
            // 
            // ssc_main
            // 
            this.ssc_main.Cursor = Cursors.Default;
            this.ssc_main.Dock = DockStyle.Fill;
            this.ssc_main.Location = new Point(0, 0);
            this.ssc_main.Name = "ssc_main";
            this.ssc_main.Panel1.Controls.Add(this.chatShow);
            this.ssc_main.Panel1MinSize = 100;
            this.ssc_main.Panel2.Controls.Add(this.panel_chatbody);
            this.ssc_main.Size = new Size(937, 665);
            this.ssc_main.SplitterDistance = 250;
            this.ssc_main.TabIndex = 3;
            // 
            // ChatForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_Body);
            this.Name = "ChatForm";
            this.Size = new Size(937, 665);
            this.Load += new EventHandler(this.ChatForm_Load);
            this.panel_Body.ResumeLayout(false);
            this.ssc_main.Panel1.ResumeLayout(false);
            this.ssc_main.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.ssc_main).EndInit();
            this.ssc_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
