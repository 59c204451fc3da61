/*
 * Shows an in-class text chat with one peer account. On creation and on reLoadHistoryMessages it
 * fetches up to thirty recent records on a BackgroundWorker, sorts them, and prints each into
 * tb_history on the UI thread. New incoming messages arrive through the ChatForm.reciveNewMsg
 * delegate and are printed only when the peer is their sender or receiver. Outgoing text goes from
 * the send button or Enter through SendOutImMsgDirectly to the socket channel, and is printed as a
 * normal message only when that send call succeeds. curChatUser, the last fetched record list and
 * the history box are shared by these paths, and writeMsgListInToLocalFile later appends that list
 * to per-peer files.
 */
using sellaVio.Chat;
using YxFudao_PC.GaldaNo;
using sellaVio.Class.TeacherFlat;
using YxFudao_PC.Properties;
using sellaVio.UtilityHelper;
using TalveLix.Log;
using YxFudao_PC;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using CCWin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.Component;

namespace sellaVio.View.DrawBoard.ChatRoom
{
    using UserType = YxFudao_PC.SynerelApi.UserType;
    using MsgType = YxFudao_PC.Model.MsgType;
    using AlertType = YxFudao_PC.View.AlertType;

    public partial class ChatRoomFrm : Form
    {
        /// <summary>
        /// Signature of SendMsgInClassEvent. SendOutImMsgDirectly raises it with the outgoing
        /// Im.MsgItem and isMsgSend set to false, and only after the socket send reports success.
        /// </summary>
        public delegate void SendMessageInClassHandler(object item, bool isMsgSend);
        public event SendMessageInClassHandler SendMsgInClassEvent;

        /// <summary>
        /// Number of records asked for per history fetch. The text-only filter in
        /// GetHistoryMessagesFromBackground can leave fewer than this to print.
        /// </summary>
        private const int loadNums = 30;

        /// <summary>
        /// The peer being chatted with. Its account decides which incoming messages are shown and
        /// where outgoing ones go. The whole object is swapped for the result of getChatUserInfo
        /// whenever the peer changes.
        /// </summary>
        private ChatUserData curChatUser = new ChatUserData();
        public ChatUserData CurChatUser
        {
            get { return curChatUser; }
            set { curChatUser = value; }
        }
        /// <summary>
        /// One worker serves every history load. Its handlers are attached once in the constructor,
        /// and a load requested while it is busy is skipped rather than queued.
        /// </summary>
        private BackgroundWorker bgGetMsgRecords = new BackgroundWorker();

        // 用于缓存当前数据库会话的所有消息在本地文件
        List<MsgItem> MsgItemToFile = new List<MsgItem>();

        public ChatRoomFrm(string useraccount)
        {
            InitializeComponent();

            // The account set here is overwritten on the next line by the object getChatUserInfo
            // returns, which carries the same account. The label shows Global.g_peerName rather
            // than any name from that lookup.
            curChatUser.account = useraccount;
            curChatUser = getChatUserInfo(useraccount);
            lbl_name.Text = Global.g_peerName;

            // Assignment replaces whatever handler the delegate held, so the most recently
            // constructed chat form is the one that receives new messages.
            ChatForm.reciveNewMsg = new ChatForm.ReciveNewMsg(dlg_reciveNewMsg);

            if (bgGetMsgRecords == null)
            {
                bgGetMsgRecords = new BackgroundWorker();
            }
            // Handlers are attached before the first load starts, so the completion of that load
            // is handled.
            bgGetMsgRecords.DoWork += bgGetMsgRecords_DoWork;
            bgGetMsgRecords.RunWorkerCompleted += bgGetMsgRecords_RunWorkerCompleted;

            loadHistoryChatInfo();
        }

        // 子线程获取课上文本消息历史记录来提升加载速度
        private void bgGetMsgRecords_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and must not touch controls. Any exception yields an empty
            // list, and the completion handler then prints nothing.
            try
            {
                List<MsgItem> item = GetHistoryMessagesFromBackground();
                e.Result = item;
            }
            catch
            {
                e.Result = new List<MsgItem>();
            }
        }
        private void bgGetMsgRecords_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs on the thread that started the worker, the UI thread here, so tb_history is
                // written directly. e.Result is the list set in DoWork.
                List<MsgItem> itemList = (List<MsgItem>)e.Result;
                if (itemList != null && itemList.Count > 0)
                {
                    // msgTime is a string, so sorting compares text. This matches time order as
                    // long as all values have the same number of digits.
                    itemList = itemList.OrderBy(p => p.msgTime).ToList();

                    // 缓存当前数据库会话的所有消息在本地文件
                    MsgItemToFile.Clear();
                    // The cache is replaced only when records came back. An empty fetch leaves the
                    // previous list in place for writeMsgListInToLocalFile.
                    MsgItemToFile.AddRange(itemList);

                    LogManager.WriteInfo(String.Format("itemlist:{0}",itemList.Count));

                    // The form can be closed while the fetch runs, and writing to disposed
                    // controls would throw.
                    if (this.Disposing || this.IsDisposed)
                    {
                        return;
                    }
                    
                    foreach (MsgItem item in itemList)
                    {
                        // Each record's local save path is cleared before printing. Because the
                        // list is sorted ascending, lastMsg ends up as the newest record.
                        item.m_sFileLocalSavePath = "";
                        PrintOneIMMsg(item);
                        CurChatUser.lastMsg = item;
                    }

                    if (this.Disposing || this.IsDisposed)
                    {
                        return;
                    }
                    // The content height is estimated as lines plus one at 16 per line; for
                    // example, 9 lines give 160. The scrollbar is then moved to the last line so
                    // the newest record is in view.
                    textboxScrollBar.textBoxContentHeight = (tb_history.Lines.Count() + 1) * 16;
                    textboxScrollBar.textBoxScrollToOneLine(tb_history.Lines.Count());
                    
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("In Function bgGetMsgRecords_RunWorkerCompleted:{0}", ex.Message);
            }
        }

        // 收到新消息：只打印与当前聊天对象往来的消息，并记为最近一条
        private void dlg_reciveNewMsg(object instance)
        {
            Im.MsgItem msg = instance as Im.MsgItem;
            // A message is kept when the current peer is either its sender or its receiver, so
            // both directions pass. Anything that is not an Im.MsgItem is ignored.
            if (msg == null || (msg.Sender != curChatUser.account && msg.Receiver != curChatUser.account))
            {
                return;
            }
            // The message is converted to the local MsgItem form before printing. PrintOneIMMsg
            // marshals to the UI thread itself if this runs off it.
            MsgItem item = MessageConvert.ConvertMsgToLocalFormat(msg);
            PrintOneIMMsg(item);
            CurChatUser.lastMsg = item;
        }

        // 通过访问native服务接口获取用户的账户信息
        private ChatUserData getChatUserInfo(string useraccount)
        {
            // On failure, or for user types other than teacher, student and parent, the caller
            // gets a new ChatUserData with only the account set by this method.
            ChatUserData chatUser = new ChatUserData();
            chatUser.account = useraccount;
            try
            {
                HttpResponseResult result = null;
                // Only the teacher, student and parent types query a service. For any other type,
                // result stays null and the bare object is returned.
                if (Global.utype == UserType.teacher)
                {
                    result = TeacherFlatApi.GetUserNameInfo(useraccount);
                }
                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                {
                    result = FudaoBeApi.GetUserNameInfo(useraccount);
                }

                // A reply counts only when its error type is 0 and it has a payload, which is cast
                // to UsernameInfoConversion. Any exception falls back to the bare object.
                if (result != null && result.CurrentErrorType == 0 &&
                    result.finaleObj != null)
                {
                    UsernameInfoConversion userInfo = (UsernameInfoConversion)(result.finaleObj);

                    chatUser.account = useraccount;
                    chatUser.avatar = userInfo.avatar;
                    chatUser.displayname = userInfo.displayName;
                    chatUser.realname = userInfo.realname;
                }
                return chatUser;
            }
            catch (Exception ex)
            {
                Console.WriteLine("In Function getChatUserInfo:{0}", ex.Message);
                return chatUser;
            }
        }

        // 加载向服务器请求获取aSide和bSide之间的近指定条数目的离线消息记录
        private void loadHistoryChatInfo()
        {
            // RunWorkerAsync would throw if the worker were already running, so while it is busy
            // this call does nothing.
            if (!bgGetMsgRecords.IsBusy)
            {
                bgGetMsgRecords.RunWorkerAsync();
            }
        }
        // 重新加载课中聊天记录
        public void reLoadHistoryMessages(string account)
        {
            try
            {
                // Peer info is refetched only when the account changes. The same account keeps the
                // existing curChatUser.
                if (account != curChatUser.account)
                {
                    curChatUser.account = account;
                    curChatUser = getChatUserInfo(account);
                    lbl_name.Text = Global.g_peerName;
                }
                
                // 清空课中聊天记录
                if (tb_history != null && tb_history.TextLength != 0)
                {
                    // Clearing before starting the fetch keeps old and new records from mixing in
                    // the box.
                    tb_history.Clear();
                }
                LogManager.WriteInfo("开始加载历史记录完成"); 
                
                // 加载课中聊天记录
                loadHistoryChatInfo();
                
                // RunWorkerAsync returns at once, so this log line is written before the records
                // arrive and print.
                LogManager.WriteInfo("加载历史记录完成");
            }
            catch (Exception ex)
            {
                Console.WriteLine("In Function reLoadHistoryMessages:{0}", ex.Message);
            }
        }
        private List<MsgItem> GetHistoryMessagesFromBackground()
        {
            List<MsgItem> MsgItems = new List<MsgItem>();
            List<ChatRecordsRPC> chatRecordList = new List<ChatRecordsRPC>();
            HttpResponseResult result = new HttpResponseResult();
            try
            {
                // Teachers query TeacherFlatApi and every other user type goes to FudaoBeApi. Both
                // receive the peer account, the current time as converted by TimeHelper, and
                // loadNums.
                if (Global.utype == UserType.teacher)
                {
                    result = TeacherFlatApi.GetRecordsRPC(curChatUser.account,
                                                          TimeHelper.ConvertDataTimeToLong(DateTime.Now), loadNums, true);
                }
                else
                {
                    result = FudaoBeApi.GetRecordsRPC(curChatUser.account,
                                                          TimeHelper.ConvertDataTimeToLong(DateTime.Now), loadNums, true);
                }
                // The payload is used only when code and error type are both 0. Otherwise the
                // empty list is returned.
                if (result.code == 0 && result.CurrentErrorType == 0 && result.finaleObj != null)
                {
                    chatRecordList = (List<ChatRecordsRPC>)result.finaleObj;
                    for (int i = 0; i < chatRecordList.Count; i++)
                    {
                        MsgItem item = new MsgItem();
                        item.msgId = chatRecordList[i].msgId;
                        item.sender = chatRecordList[i].sender;
                        item.receiver = chatRecordList[i].receiver;
                        item.content = chatRecordList[i].content;
                        item.msgType = chatRecordList[i].msgType;
                        item.msgTime = chatRecordList[i].msgTime;
                        // Only text records with non-empty content are kept, so image and doc
                        // entries never reach the history box from this path.
                        if (item.msgType == ((MsgType.text).ToString()) && !String.IsNullOrEmpty(item.content))
                        {
                            MsgItems.Add(item);
                        }
                    }
                }
                return MsgItems;

            }
            catch (Exception ex)
            {
                Console.WriteLine("In Function GetHistoryMessagesFromBackground:{0}", ex.Message);
                return new List<MsgItem>();
            }
        }

        // 发送文本消息
        private void bt_send_Click(object sender, EventArgs e)
        {
            // Returns on a null sender, so code that triggers a send must pass a control, as
            // textBoxInput_KeyDown does with bt_send.
            if (sender == null)
            {
                return;
            }

            // Sending is allowed only while the IM status string equals the description of
            // StatusAuthenticationSuccess. Any other status shows an alert and returns without
            // sending.
            if (Global.g_ImNowStatus != EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationSuccess, true))
            {
                bool yseno = false;
                string strTip = EnumHelper.GetDescription(AbnormalCaseHint.HintConnectionException, true);
                string strMessage = "";
                string strButton1 = "";
                string strButton2 = "";
                string strAbnormalMessage = "";
                // Maps the status to error code text. Authentication failure, do-not-use and
                // kicked-out each have their own code, and any other status falls to CodeE9302.
                if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationFailed, true))
                {
                    strAbnormalMessage = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9101, true);
                }
                else if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusDoNotUse, true))
                {
                    strAbnormalMessage = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9102, true);
                }
                else if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusKickedOut, true))
                {
                    strAbnormalMessage = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9103, true);
                }
                else
                {
                    strAbnormalMessage = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9302, true);
                }

                // The template text is split on underscores. With exactly two pieces, the error
                // code is placed between them and both button labels are filled; otherwise the
                // message and buttons stay empty.
                List<string> lstTemp = new List<string>(EnumHelper.GetDescription(AbnormalCaseText.TextFudaoConnectException4, true).Split(new char[] { '_' }));
                if (lstTemp.Count == 2)
                {
                    strMessage = lstTemp[0] + strAbnormalMessage + lstTemp[1];
                    strButton1 = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLogBackIn, true);
                    strButton2 = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLaterReconnection, true);
                }

                // Closes any open alert before Global.g_frmAlert is replaced.
                Global.closeAlertNode();
                Global.g_frmAlert = new FrmAlert(AlertType.YesOrNo, strTip, strMessage, strButton1, strButton2);
                Global.g_frmAlert.YesHandler += (obj, args) =>
                {
                    yseno = true;
                };
                Global.g_frmAlert.NoHandler += (obj, args) =>
                {
                    yseno = false;
                };
                // ShowDialog blocks until the alert closes, so yseno holds the choice made in the
                // Yes or No handler when it is read below.
                Global.g_frmAlert.ShowDialog();
                if (yseno)
                {
                    // Choosing Yes marks the main form as logging out and asks it to close or
                    // reconnect. No just returns, keeping the typed text.
                    Global.g_frmMain.isLogout = true;
                    Global.g_frmMain.CloseOrReconnect();
                }
                return;
            }
            // Whitespace-only text is not equal to String.Empty and passes this check.
            if (this.textBoxInput.Text == String.Empty)
            {
                MessageBox.Show("请输入聊天内容！");
                if (this.textBoxInput.TextLength > 0)
                {
                    this.textBoxInput.Clear();
                }
                return;
            }
            // The limit counts characters of Text. Exactly 300 is accepted; 301 is refused and the
            // text is left for editing.
            if (this.textBoxInput.Text.Length > 300)
            {
                MessageBox.Show("聊天内容过长，不能超出300个字");
                return;
            }
            
            MsgItem item = new MsgItem();
            item.msgType = ((MsgType.text).ToString());
            item.MsgType = MsgType.text;
            item.Content = this.textBoxInput.Text;
            SendOutImMsgDirectly(item);

            // The input is cleared after SendOutImMsgDirectly returns, whether or not the socket
            // send succeeded.
            textBoxInput.Text = string.Empty;
            textBoxInput.Focus();

        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyCode ignores modifiers, so Shift+Enter also sends. Passing bt_send as sender
                // gets past the null check in bt_send_Click.
                bt_send_Click(this.bt_send, null);
                // Suppressing the key press keeps the multiline box from inserting a line break.
                e.Handled = e.SuppressKeyPress = true;
            }
        }
        
        public void SendOutImMsgDirectly(MsgItem item)
        {
            Im.MsgItem newmsg = new Im.MsgItem();
            // The client ID is the current time as text, and the same string is used as the server
            // ID and as item.msgId.
            newmsg.clientMsgID = DateTime.Now.ToString();
            newmsg.serverMsgID = newmsg.clientMsgID;
            newmsg.Sender = Global.g_userName;
            newmsg.Receiver = curChatUser.account;
            newmsg.Content = item.Content;
            newmsg.Type = Im.MsgItem.ContentType.Text;
            
            // Whole seconds from 1970-01-01 00:00 to DateTime.Now, with no timezone shift,
            // truncated to int.
            newmsg.serverTimestamp = (int)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            newmsg.isRead = false;

            // The local item gets the same receiver, the signed-in user as sender and a timestamp,
            // so PrintOneIMMsg labels it as the user's own and can format its time.
            item.receiver = newmsg.Receiver;
            item.sender = Global.g_userName;
            item.msgTime = TimeHelper.ConvertDataTimeToLong(DateTime.Now).ToString();
            item.msgId = newmsg.serverMsgID;
            
            // Printing, updating lastMsg and raising SendMsgInClassEvent all happen only when
            // SendMsgDirectly returns true.
            if (SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgItemCmdBytes(newmsg)))
            {
                PrintOneIMMsg(item);
                CurChatUser.lastMsg = item;

                if (SendMsgInClassEvent != null)
                {
                    SendMsgInClassEvent(newmsg, false);
                }
            }
            else      // 消息发送失败
            {
                string failtips = "【系统消息】 您发送的【{0}】:{1}发送失败！可稍后重试";
                switch (item.MsgType)
                {
                    case MsgType.text:
                        failtips = String.Format(failtips, "文本",item.Content);
                        break;
                }
                // On failure the item becomes type unknow with a notice as its content, which
                // PrintOneIMMsg draws in bold red after an icon. lastMsg is not updated.
                item.Content = failtips;
                item.MsgType = MsgType.unknow;
                item.msgType = (MsgType.unknow).ToString();
                PrintOneIMMsg(item);
            }
        }
        
        // 将消息追加写入本地文件
        public void PerformNewIMMsg(MsgItem item)
        {
            try
            {
                string itemsave;
                // The base is 1970-01-01 08:00, so a Unix timestamp added to it gives wall time
                // eight hours ahead of UTC.
                DateTime startTime = new DateTime(1970, 1, 1, 8, 0, 0);    // 当地时区    
                // A value with more than ten digits is read as milliseconds, otherwise as seconds.
                // A seconds value is also rewritten into item.msgTime through
                // TimeHelper.GetTimeStampMs, which changes the item held in the cache.
                if (item.msgTime.Length > 10)
                {
                    // The file stem is the time as yyyyMMddHHmmss with separators removed, 14
                    // digits, so messages from the same second share one file.
                    itemsave = startTime.AddMilliseconds(Convert.ToInt64(item.msgTime)).ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "");
                }
                else
                {
                    itemsave = startTime.AddSeconds(Convert.ToInt64(item.msgTime)).ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "");
                    item.msgTime = TimeHelper.GetTimeStampMs(startTime.AddSeconds(Convert.ToInt64(item.msgTime))).ToString();
                }

                // The path is the user message folder, then a folder named after the peer account,
                // then the stem with .msg.
                string filename = Path.Combine(Global.g_CurrentUserMessageDic, curChatUser.account,
                                                                  itemsave + ".msg");
                string dircurrent = Path.Combine(Global.g_CurrentUserMessageDic, curChatUser.account);
                if (!Directory.Exists(dircurrent))
                {
                    Directory.CreateDirectory(dircurrent);
                }

                // Each call appends one JSON line and nothing removes earlier lines, so writing
                // the same list twice stores each message twice. Any error is logged to the
                // console and that message is skipped.
                File.AppendAllText(filename, item.ToJson() + "\r\n");
            }
            catch (Exception ex)
            {
                Console.WriteLine("In Function PerformNewIMMsg:{0}", ex.Message);
            }

        }

        // 用于打印聊天消息
        public void PrintOneIMMsg(MsgItem item)
        {
            // Items without Content print nothing.
            if (item == null || String.IsNullOrEmpty(item.Content))
            {
                return;
            }
            // When called from worker or socket threads, it re-enters itself on the UI thread
            // through Invoke, which waits until printing is done.
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                    {
                        PrintOneIMMsg(item);
                    };
                this.Invoke(method);
                return;
            }
            try
            {
                DateTime startTime = new DateTime(1970, 1, 1, 8, 0, 0);    // 当地时区    
                if (item.msgType == ((MsgType.text).ToString()) && String.IsNullOrEmpty(item.content)) return;

                // Type unknow is used for local failure notices: an icon plus bold red text on its
                // own line, with no sender header.
                if (item.msgType == ((MsgType.unknow).ToString()))
                {
                    this.tb_history.AppendText("\r\n     ");
                    this.tb_history.InsertImage(Resources.rotateIconClose);
                    this.tb_history.AppendRichText(item.Content, new Font(this.Font, FontStyle.Bold),
                                                  Color.Red);
                    this.tb_history.AppendText("\r\n");
                    this.tb_history.Select(this.tb_history.Text.Length, 0);
                    this.tb_history.ScrollToCaret();
                    return;
                }
                
                // 打印用户名和消息发送时间
                if (item.sender == Global.g_userName)
                {
                    string strTime;
                    // A value of ten digits or fewer is treated as seconds and padded with three
                    // zeros into milliseconds, so "5" becomes 5000 ms. Longer values are already
                    // milliseconds.
                    if (item.msgTime.Length <= 10)
                    {
                        strTime = startTime.AddMilliseconds(Convert.ToInt64(item.msgTime + "000")).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        strTime = startTime.AddMilliseconds(Convert.ToInt64(item.msgTime)).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    if (this.tb_history != null)
                    {
                        this.tb_history.AppendRichText("我  ", new Font(this.Font, FontStyle.Regular),
                                                      Color.Gray);
                        this.tb_history.AppendRichText(strTime + "\r\n", new Font(this.Font, FontStyle.Regular),
                                                      Color.Gray);
                    }
                }
                else
                {
                    string strTime;
                    if (item.msgTime.Length <= 10)
                    {
                        strTime = startTime.AddMilliseconds(Convert.ToInt64(item.msgTime + "000")).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        strTime = startTime.AddMilliseconds(Convert.ToInt64(item.msgTime)).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // Teachers see the peer's real name, and students and parents see the display
                    // name. If that name is empty, the raw sender account is shown.
                    String sendname = curChatUser.displayname;
                    if (Global.utype == UserType.teacher)
                    {
                        sendname = curChatUser.realname;
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                    {
                        sendname = curChatUser.displayname;
                    }
                    if (String.IsNullOrEmpty(sendname))
                    {
                        sendname = item.sender;
                    }
                    if (this.tb_history != null)
                    {
                        this.tb_history.AppendRichText(sendname + "  ",
                                                     new Font(this.Font, FontStyle.Regular), Color.Gray);
                        this.tb_history.AppendRichText(strTime + "\r\n", new Font(this.Font, FontStyle.Regular),
                                                      Color.Gray);
                    }
                }

                // Text prints in white at alpha 179, and image and doc get a placeholder notice;
                // each is followed by a blank line. Any other type prints only the header.
                switch (item.MsgType)
                {
                    case MsgType.text:
                        this.tb_history.AppendRichText(item.Content, new Font(this.Font, FontStyle.Regular),
                                                      Color.FromArgb(179, 255, 255, 255));
                        this.tb_history.AppendText("\r\n");
                        this.tb_history.AppendText("\r\n");     // 添加空行
                        break;
                    case MsgType.image:
                    case MsgType.doc:
                        this.tb_history.AppendRichText("【课上聊天不支持该消息格式】", new Font(this.Font, FontStyle.Regular),
                                                      Color.Gray);
                        this.tb_history.AppendText("\r\n");
                        this.tb_history.AppendText("\r\n");     // 添加空行
                        break;
                }
                // Moving the caret to the end and scrolling keeps the newest message in view.
                this.tb_history.Select(this.tb_history.Text.Length, 0);
                this.tb_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Console.WriteLine("In Function PrintOneIMMsg:{0}", ex.Message);
            }
        }
        
        // 缓存新产生的聊天记录
        public void writeMsgListInToLocalFile()
        {
            // Writes the list cached by the last history load that returned records, each item
            // through PerformNewIMMsg.
            if (MsgItemToFile != null && MsgItemToFile.Count > 0)
            {
                foreach (MsgItem item in MsgItemToFile)
                {
                    PerformNewIMMsg(item);
                }
            }
        }

        // 处理textbox的鼠标滚动事件
        public void textBoxMouseWheelEventCallback(MouseEventArgs e)
        {
            // Forwards the wheel event to the custom scrollbar with a null sender, so the history
            // box scrolls through it.
            textboxScrollBar.This_MouseWheel(null, e);
        }
        // 处理textbox的鼠标点击事件
        public void textBoxMouseDownEventCallback(MouseEventArgs e)
        {
            if (textBoxInput != null)
            {
                // A click in the history area moves focus to the input box.
                textBoxInput.Focus();
            }
        }
    }
}
