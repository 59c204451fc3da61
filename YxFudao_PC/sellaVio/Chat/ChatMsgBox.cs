/*
 * Implements a chat panel for one conversation partner: it loads recent history from per-account
 * .msg files, renders messages into the read-only rich text history, and sends text, image and
 * document messages over the socket channel. Outgoing messages go through SendOutImMsgDirectly,
 * which either hands the wire item to the opSendMessageHandle subscriber or calls PerformNewIMMsg
 * to append the JSON line to disk and print it. Incoming images go through PerformNewIMMsg twice:
 * first to download on a BackgroundWorker, then with cansave set to persist and print. Work from
 * worker threads reaches the UI because PrintOneIMMsg re-invokes itself on the control's thread.
 * File and image links in the history are tracked by display name in m_LinkFileMsgDic so that
 * clicks can be mapped back to their MsgItem.
 */
using sellaVio.Class.IM;
using TalveLix.Log;
using sellaVio.Class.TeacherFlat;
using YxFudao_PC.Properties;
using sellaVio.View.Res;
using YxFudao_PC;
using YxFudao_PC.GaldaNo;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace sellaVio.Chat
{
    using UserType = YxFudao_PC.SynerelApi.UserType;
    using MsgType = YxFudao_PC.Model.MsgType;
    using AlertType = YxFudao_PC.View.AlertType;

    public partial class ChatMsgBox : UserControl
    {
        /// <summary>
        /// Number of history messages printed when the panel loads; anything older is only counted
        /// to decide whether the "more messages" link is shown.
        /// </summary>
        private const int LOAD_MSGITEM_Count = 15;

        /// <summary>
        /// Signature of the external send hook; it receives the wire-level Im.MsgItem that was just
        /// sent successfully.
        /// </summary>
        public delegate void SendMessageHandle(Im.MsgItem senditem);

        /// <summary>
        /// When set, SendOutImMsgDirectly passes successful sends here instead of saving and
        /// printing them itself, so the subscriber becomes responsible for the UI.
        /// </summary>
        public event SendMessageHandle opSendMessageHandle;

        /// <summary>
        /// Embedded resource picker, created hidden in the Load handler or on demand by the file
        /// button; its callbacks turn a chosen resource or captured image into an outgoing message.
        /// </summary>
        private ResourceMain _resMainPage;

        public ChatUserData ChatingUserData
        {
            get
            {
                return m_CurChatingUserData;
            }
        }

        /// <summary>
        /// Messages read from the newest history files that did not fit into the first
        /// LOAD_MSGITEM_Count; here they only drive the visibility of linklbl_checkmore.
        /// </summary>
        List<MsgItem> m_AllMsgList = new List<MsgItem>();

        /// <summary>
        /// Paths of older .msg files that were not opened at all because the display quota was
        /// already full when they were reached.
        /// </summary>
        List<string> m_CheckFileList = new List<string>();

        ChatUserData m_CurChatingUserData;

        /// <summary>
        /// Not read or written by any method in this class.
        /// </summary>
        Dictionary<string, List<MsgItem>> m_DayMsgItemDic = new Dictionary<string, List<MsgItem>>();

        /// <summary>
        /// 历史文件所有文件，落地的消息文件
        /// </summary>
        Dictionary<string, MsgItem> m_LinkFileMsgDic = new Dictionary<string, MsgItem>();

        /// <summary>
        /// A null partner is replaced by an empty placeholder with a blank display name and an
        /// empty last message, so later reads of its fields do not hit a null reference.
        /// </summary>
        public ChatMsgBox(ChatUserData data)
        {
            InitializeComponent();
            if (data == null)
            {
                data = new ChatUserData();
                data.displayname = "";
                data.lastMsg = new MsgItem();
            }
            m_CurChatingUserData = data;
        }

        /// <summary>
        /// Failures while loading history are only written to the console, so the resource picker
        /// below is still created even if history loading throws.
        /// </summary>
        void MsgShowBox_Load(object sender, EventArgs e)
        {
            InitUI();
            try
            {
                LogManager.WriteInfo("开始加载历史记录完成");
                LoadHistoryChatInfo();
                LogManager.WriteInfo("加载历史记录完成");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message, ex);
            }
            // The Load-time picker subscribes to both the resource and the captured-image
            // callbacks; the one that bt_sendFile_Click creates when this is still null subscribes
            // only to the resource callback.
            _resMainPage = new ResourceMain(ResourceMain.OpResourceForm.Chat);
            _resMainPage.ResourceSelectedCallBack += new ResourceMain.ResourceSelectedHandle(
                              _resMainPage_ResourceSelectedCallBack);
            _resMainPage.ChatCurAreaImageCallBack += new ResourceMain.ChatCurAreaImageHandle(_resMainPage_ChatCurAreaImageCallBack);

            // TopLevel must be false before a Form can be added to a control's Controls
            // collection; it is then hidden and pushed behind the chat UI until the file button
            // brings it forward.
            _resMainPage.TopLevel = false;
            if (!this.Controls.Contains(_resMainPage))
            {
                this.Controls.Add(_resMainPage);
            }
            _resMainPage.Visible = false;
            _resMainPage.SendToBack();
        }

        /// <summary>
        /// Saves the captured image under a fresh GUID .jpg name in the temp data folder and sends
        /// that file through SendImgDirect; if saving fails, an FrmAlert toast is constructed
        /// instead.
        /// </summary>
        void _resMainPage_ChatCurAreaImageCallBack(Image targetImage, double scalex = 0.6)
        {
            string chatImgTargetPath = Path.Combine(SysSettingBll.g_TmpdataRootPath,
                                      Guid.NewGuid().ToString() + ".jpg"); //缓存的

            if (FileHelper.SafetySaveImg(targetImage, chatImgTargetPath, true))
            {
                SendImgDirect(chatImgTargetPath);
            }
            else
            {
                new FrmAlert(AlertType.Toast, "发送失败", "截图保存失败，无法发送", "", "");
            }
        }

        /// <summary>
        /// Builds a doc or image message from a resource picked in the picker; the content is
        /// Base64(title) + "#" + Base64(url), the same layout SendImgDirect uses with the upload
        /// key.
        /// </summary>
        void _resMainPage_ResourceSelectedCallBack(TeacherResource res)
        {
            string localFullPath = res.localSaveFullPath;

            MsgItem item = new MsgItem();
            // An empty resource title falls back to the current timestamp converted to a date
            // string, a dash, and the logged-in user name.
            string title = "";
            if (string.IsNullOrEmpty(res.title))
            {
                title = Utility.ConvertStringToDateTime(Utility.GetTimeStamp().ToString(), "") + "-" + Global.g_userName;
            }
            else
            {
                title = res.title;
            }
            // Resource types other than DOCUMENT and PICTURE leave Content, MsgType and msgTime at
            // the MsgItem defaults, but the item is still sent.
            if (res.ResType == ResourceType.DOCUMENT)
            {
                item.Content = Utility.ToBase64String(title) + "#" + Utility.ToBase64String(res.url);
                item.MsgType = MsgType.doc;
                item.msgTime =DateTime.Now.ToShortDateString();
            }
            else if (res.ResType == ResourceType.PICTURE)
            {
                item.Content = Utility.ToBase64String(title) + "#" + Utility.ToBase64String(res.url);
                item.MsgType = MsgType.image;
                item.msgTime =DateTime.Now.ToShortDateString();
                //统计
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.news_wdxx_dktp_Bsc.ToString(), false);
            }
            // The title becomes the file name that GetFileFinalName later turns into a unique link
            // text in the history.
            item.m_FileName = title;
            item.m_sFileLocalSavePath = localFullPath;
            SendOutImMsgDirectly(item);
        }

        /// <summary>
        /// 初始化界面，包括输入提示,提示左上角等
        /// </summary>
        private void InitUI()
        {
            // Only teachers may send files; for every other user type the file button is disabled.
            if (Global.utype != UserType.teacher)
            {
                bt_sendFile.Enabled = false;
            }
            else
            {
                bt_sendFile.Enabled = true;
            }
            toolTipOfBtnImage.IsBalloon = true;
            toolTipOfBtnImage.SetToolTip(bt_sendImg, "发送图片");
            toolTipOfBtnFile.IsBalloon = true;
            toolTipOfBtnFile.SetToolTip(bt_sendFile, "发送文件");
            // Teachers see the partner's real name; other users see the display name, or the
            // account when the display name is empty.
            if (Global.utype == UserType.teacher)
            {
                slbl_name.Text = m_CurChatingUserData.realname;
            }
            else
            {
                if (string.IsNullOrEmpty(m_CurChatingUserData.displayname))
                {
                    slbl_name.Text = m_CurChatingUserData.account;
                }
                else
                {
                    slbl_name.Text = m_CurChatingUserData.displayname;
                }
            }
            linklbl_checkmore.LinkBehavior = LinkBehavior.HoverUnderline;
        }

        /// <summary>
        /// Reads .msg files from the partner's folder (created if missing), walking them from the
        /// last sorted entry backward and each file from its last line backward, until
        /// LOAD_MSGITEM_Count messages are collected; those are printed in msgTime order.
        /// </summary>
        private void LoadHistoryChatInfo()
        {
            string userMessageRoot = Path.Combine(Global.g_CurrentUserMessageDic, m_CurChatingUserData.account);
            DirectoryInfo ffiles = FileHelper.CreateDir(userMessageRoot);
            //取日期目录
            List<FileInfo> all_dirs = new List<FileInfo>();

            // Only files directly in the account folder with the .msg extension count; the list is
            // empty for a new partner, and then nothing is printed and the link keeps its designer
            // default of hidden.
            all_dirs.AddRange(ffiles.GetFiles("*.msg"));
            if (all_dirs.Count == 0)
            {

                return;
            }
            // FileHelper.CompareFileItemByName defines the order; the loop below relies on the
            // most recent file sorting last.
            all_dirs.Sort(FileHelper.CompareFileItemByName);
            List<MsgItem> item_list = new List<MsgItem>();
            //从最近的消息往前加载
            for (int i = all_dirs.Count - 1; i >= 0; i--)
            {
                LogManager.WriteInfo(string.Format("alllogfilelist:{0}", i));
                string logfile_path = all_dirs[i].FullName;
                // The quota is checked once per file, before it is opened; once it is full, every
                // remaining file is only recorded, not read.
                if (item_list.Count >= LOAD_MSGITEM_Count)
                {
                    m_CheckFileList.Add(logfile_path);
                    continue;
                }
                //处理一个日志文件
                try
                {
                    string[] lines = File.ReadAllLines(logfile_path);
                    // Lines are appended one per message by PerformNewIMMsg, so reading from the
                    // end yields the newest messages of a file first; lines that are not valid
                    // JSON are skipped.
                    for (int ii = lines.Length - 1; ii >= 0; ii--)
                    {
                        string jsonstr = lines[ii];
                        if (!Utility.IsValidJson(jsonstr))
                        {
                            continue;
                        }
                        MsgItem itemitem = JsonHelper.DeserializeJsonToObject<MsgItem>(jsonstr);
                        // Within the file that fills the quota, the remaining older lines are
                        // still parsed and kept in m_AllMsgList instead of being dropped.
                        if (item_list.Count < LOAD_MSGITEM_Count)
                        {
                            item_list.Add(itemitem);
                            continue;
                        }
                        else
                        {
                            m_AllMsgList.Add(itemitem);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(ex.Message, ex);
                }
            }
            // msgTime is ordered by string comparison, so the display order follows the text of
            // the stored msgTime values.
            item_list = item_list.OrderBy(p => p.msgTime).ToList();
            LogManager.WriteInfo(string.Format("itemlist:{0}", item_list.Count));
            foreach (MsgItem item in item_list)
            {
                //聊天上下文中只会用到msgsavepath，所以历史记录中不需要保留文件地址
                item.m_sFileLocalSavePath = "";
                PrintOneIMMsg(item, -1);
            }

            // For example, 20 messages in a single file give 15 printed and 5 in m_AllMsgList, so
            // the link is shown; 10 messages in total leave both lists empty and the link hidden.
            if ((m_AllMsgList.Count > 0) || (m_CheckFileList.Count > 0))
            {
                linklbl_checkmore.Visible = true;
            }
            else
            {
                linklbl_checkmore.Visible = false;
            }
        }

        /// <summary>
        /// Validates the input box and sends it as a text message; Enter in the input box calls
        /// this with bt_send as sender, so the null-sender guard does not block the keyboard path.
        /// </summary>
        private void bt_send_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfs.ToString(), false);
            if (textBoxInput.Text == string.Empty)
            {
                MessageBox.Show("请输入聊天内容！");
                return;
            }
            // Length is counted in UTF-16 characters: 300 characters are accepted, 301 are
            // rejected with a message box and the text is kept.
            int sendMsgMaxLen = 300;
            if (textBoxInput.Text.Length > sendMsgMaxLen)
            {
                MessageBox.Show(string.Format("聊天内容过长，不能超出{0}个字", sendMsgMaxLen));
                return;
            }
            MsgItem item = new MsgItem();
            item.Content = textBoxInput.Text;
            item.MsgType = MsgType.text;
            // Text messages store the full DateTime.Now.ToString(), while image and doc messages
            // elsewhere store only the short date; the value also names the .msg file in
            // PerformNewIMMsg.
            item.msgTime = DateTime.Now.ToString();
            SendOutImMsgDirectly(item);
            // The box is cleared only after SendOutImMsgDirectly returns, whether the send
            // succeeded or fell back to the red system notice.
            textBoxInput.Text = string.Empty;
            textBoxInput.Focus();
        }

        /// <summary>
        /// 发送消息按钮 鼠标指向时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_send_MouseEnter(object sender, EventArgs e)
        {
            // Hover colors mirror the designer's DownBaseColor and white text; MouseLeave restores
            // the designer's grey background and text colors.
            bt_send.BackColor = Color.FromArgb(29, 173, 246);
            bt_send.ForeColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// 发送消息按钮 鼠标离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_send_MouseLeave(object sender, EventArgs e)
        {
            bt_send.BackColor = Color.FromArgb(242, 242, 242);
            bt_send.ForeColor = Color.FromArgb(191, 191, 191);
        }

        /// <summary>
        /// 发送图片按钮 鼠标指向时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_sendImg_MouseEnter(object sender, EventArgs e)
        {
            bt_sendImg.BackgroundImage = Resources.picturePressed;
        }

        /// <summary>
        /// 发送图片按钮 鼠标离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_sendImg_MouseLeave(object sender, EventArgs e)
        {
            bt_sendImg.BackgroundImage = Resources.pictureDefault;
        }

        /// <summary>
        /// 发送文件按钮 鼠标指向时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_sendFile_MouseEnter(object sender, EventArgs e)
        {
            bt_sendFile.BackgroundImage = Resources.filePressed;
        }

        /// <summary>
        /// 发送文件按钮 鼠标离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_sendFile_MouseLeave(object sender, EventArgs e)
        {
            bt_sendFile.BackgroundImage = Resources.fileDefault;
        }

        /// <summary>
        /// 输出一条消息到tb_history
        /// </summary>
        /// <param name="item"></param>
        /// <param name="position"></param>
        public void PrintOneIMMsg(MsgItem item, int position = -1)
        {
            // Messages with no content are ignored, which includes any caller that passes an empty
            // system notice.
            if (item == null || string.IsNullOrEmpty(item.Content))
            {
                return;
            }
            // Callers include BackgroundWorker threads (image download and upload paths), so the
            // call is marshalled synchronously to the UI thread before touching tb_history.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    PrintOneIMMsg(item, position);
                }));
                return;
            }
            try
            {
                //加入未知消息单独处理
                if (item.msgType == MsgType.unknow.ToString())
                {
                    // Unknown-type items are used for failed-send notices: an icon and the content
                    // in bold red are printed with no sender header and are not written to disk
                    // here.
                    tb_history.AppendText("\r\n     ");
                    tb_history.InsertImage(Resources.rotateIconClose);
                    tb_history.AppendRichText(item.Content, new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold), System.Drawing.Color.Red);
                    tb_history.AppendText("\r\n");
                    tb_history.Select(tb_history.Text.Length, 0);
                    tb_history.ScrollToCaret();
                    return;
                }
                // A message counts as one's own when its sender equals the logged-in user name;
                // SendOutImMsgDirectly sets that field before printing.
                if (item.sender == Global.g_userName)
                {
                    tb_history.AppendRichText("我  ", new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular), System.Drawing.Color.Blue);
                    tb_history.AppendRichText(MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString()) + "\r\n", new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular), System.Drawing.Color.Gray);
                    Console.WriteLine(string.Format("自己发消息时间:{0}", MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString())));
                }
                else
                {
                    // The partner label follows the same user-type rule as InitUI, but falls back
                    // to the message's sender rather than the account when the chosen name is
                    // empty.
                    string frmaccount = m_CurChatingUserData.displayname;
                    if (Global.utype == UserType.teacher)
                    {
                        frmaccount = m_CurChatingUserData.realname;
                    }
                    else if ((Global.utype == UserType.student) || (Global.utype == UserType.parent))
                    {
                        frmaccount = m_CurChatingUserData.displayname;
                    }
                    if (string.IsNullOrEmpty(frmaccount))
                    {
                        frmaccount = item.sender;
                    }
                    tb_history.AppendRichText(frmaccount + "  ", new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular), System.Drawing.Color.Green);
                    tb_history.AppendRichText(MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString()) + "\r\n", new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular), System.Drawing.Color.Gray);
                }
                switch (item.MsgType)
                {
                    case MsgType.text:
                        // Text is wrapped by RtfString and inserted as RTF so that characters
                        // special to RTF are carried through RtfString rather than inserted raw.
                        tb_history.AppendRtf(new RtfString(item.Content).value);
                        tb_history.AppendText("\r\n");
                        break;
                    case MsgType.image:
                        // If the local image file can be loaded it is shown inline; otherwise a
                        // link is inserted whose text is a unique file name registered in
                        // m_LinkFileMsgDic and whose target is the upload URL.
                        Image img = FileHelper.GetImageFromLocalFile(item.m_sFileLocalSavePath);
                        if (img != null)
                        {
                            tb_history.InsertImage(img);
                        }
                        else
                        {
                            tb_history.AppendText("【图片】");
                            string finalName = GetFileFinalName(item);
                            tb_history.InsertLink(new RtfString(finalName).value, item.m_sFileUploadUrl);
                        }
                        tb_history.AppendText("\r\n");
                        break;
                    // Documents are always shown as links; GetFileFinalName registers each one so
                    // tb_history_LinkClicked can find the message again by its link text.
                    case MsgType.doc:
                        string filename = GetFileFinalName(item);
                        tb_history.AppendText("【文件】");
                        tb_history.InsertLink(new RtfString(filename).value, item.m_sFileUploadUrl);
                        Console.WriteLine(string.Format("文件名:{0},链接:{1}", new RtfString(filename).value, item.m_sFileUploadUrl));
                        tb_history.AppendText("\r\n");
                        break;
                    default:
                        break;
                }
                // Moving the caret to the end and scrolling keeps the newest message in view after
                // every append.
                tb_history.Select(tb_history.Text.Length, 0);
                tb_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns a file name not yet used as a link in this panel, stores it back into
        /// item.m_FileName and registers the item under it.
        /// </summary>
        string GetFileFinalName(MsgItem item)
        {
            string baseName = Path.GetFileNameWithoutExtension(item.m_FileName);
            string fName = baseName;
            string fExt = Path.GetExtension(item.m_FileName);
            int index = 0;
            // With "a.png" already taken, the first pass checks "a.png", the second pass checks it
            // again because index is still 0, and the third checks "a(1).png"; then "a(2).png" and
            // so on.
            while (true)
            {
                //同一条消息体内不允许出现重复的文件名,所以可能要更改文件名
                string finalName = fName + fExt;
                if (!m_LinkFileMsgDic.ContainsKey(finalName))
                {
                    item.m_FileName = finalName;
                    m_LinkFileMsgDic.Add(finalName, item);
                    return finalName;
                }
                if (index > 0)
                {
                    fName = string.Format("{0}({1})", baseName, index);
                }
                index++;
            }
        }

        /// <summary>
        /// 记录一条新的消息到本地文件
        /// </summary>
        /// <param name="item"></param>
        public void PerformNewIMMsg(MsgItem item, bool cansave = false)
        {
            try
            {
                // An image that is not yet marked savable goes to a worker that downloads it if
                // needed and then calls back here with cansave true; every other case persists and
                // prints immediately.
                if ((item.msgType == MsgType.image.ToString()) && !cansave)//加载图片
                {
                    BackgroundWorker bgw2 = new BackgroundWorker();
                    bgw2.DoWork += new DoWorkEventHandler(bgw_DoWork_LoadImg);
                    bgw2.RunWorkerAsync((object)item);//参数在DoWorkEventArgs e.Argument中取得
                }
                else
                {
                    //先按照时间找到存放的目录
                    //获取文件标示，首先确定目录
                    string fulltargetpath = Path.Combine(Global.g_CurrentUserMessageDic, m_CurChatingUserData.account, string.Join("-", item.msgTime.Split(Path.GetInvalidFileNameChars())) + ".msg");
                    // The target file is named after msgTime, with characters not allowed in file
                    // names replaced by '-', so all messages with the same
                    // msgTime value append to one file. Each line holds one JSON object, which is
                    // the format LoadHistoryChatInfo reads back.
                    File.AppendAllText(fulltargetpath, item.ToJson() + "\r\n");
                    // This runs on the worker thread for downloaded images; PrintOneIMMsg marshals
                    // to the UI thread itself.
                    PrintOneIMMsg(item);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
        }

        /// <summary>
        /// 创建一个下载图片的线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgw_DoWork_LoadImg(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread; the image is fetched only when the recorded local path does
            // not exist, then the item is re-submitted with cansave true so it is saved and
            // printed.
            MsgItem item = e.Argument as MsgItem;
            if (item == null)
            {
                return;
            }
            if (!File.Exists(item.m_sFileLocalSavePath))
            {
                //如果原始图片不存在，则需要下载原始图片
                SaveChatImageToLocal(item);
            }
            // This runs even when the download returned nothing, in which case PrintOneIMMsg falls
            // back to a link for the image.
            PerformNewIMMsg(item, true);
        }

        /// <summary>
        /// 下载聊天的图片并保存到本地
        /// </summary>
        /// <param name="item"></param>
        Bitmap SaveChatImageToLocal(MsgItem item)
        {
            // The download is capped by the 300000 passed here; a null stream means nothing is
            // saved and the local path stays unchanged.
            Stream st = Utility.DownLoadFileToMemoryStream(item.m_sFileUploadUrl, 300000); // 300K限制，太大没必要
            if (st == null)
            {
                return null;
            }
            Bitmap img = null;
            img = (Bitmap)Image.FromStream(st);
            // Only the part after the last dot is used: "scores.2014-12-12.Jpg" yields ".Jpg",
            // while a name with no dot yields a single part and the default ".jpeg".
            string[] extArray = item.m_FileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string ext = ".jpeg";
            if (extArray.Length >= 2)
            {
                //仅仅使用文件名中最后一个点作为文件扩展名，防止文件是用户的成绩单【最后成绩单.2014-12-12.Jpg】这种文件名
                ext = "." + extArray[extArray.Length - 1];
            }
            // A new GUID name under the image folder is used, and item.m_sFileLocalSavePath is
            // updated so the later print can load the image inline.
            item.m_sFileLocalSavePath = Path.Combine(Global.g_ImgSavePath, Guid.NewGuid().ToString() + ext);
            img.Save(item.m_sFileLocalSavePath);
            return img;
        }

        /// <summary>
        /// Lets the user choose one JPG, BMP or PNG file and sends it through SendImgDirect;
        /// cancelling the dialog sends nothing.
        /// </summary>
        private void bt_sendImg_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfsbdtp.ToString(), false);
            OpenFileDialog dlg = new OpenFileDialog();//定义对象
            dlg.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png";
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.news_wdxx_Bfs.ToString(), false);
                string path = Path.GetFullPath(dlg.FileName);//获取选中文件路径
                SendImgDirect(path);
            }
        }

        /// <summary>
        /// Checks that the file exists, then uploads and sends on a BackgroundWorker so the UI
        /// thread is not blocked by the upload.
        /// </summary>
        public void SendImgDirect(string imgfullpath)
        {
            if (!File.Exists(imgfullpath))
            {
                FrmAlert alert = new FrmAlert(AlertType.Toast, "发送失败", "图片不存在", "", "");
                alert.ShowDialog();
                return;
            }
            BackgroundWorker bgw2 = new BackgroundWorker();
            bgw2.DoWork += (s, args) =>
            {
                string responsekey = "";
                string url = "";
                // On success the upload returns a key in responsekey; on failure the url value is
                // what the alert below shows as its message text.
                bool res = KsManagerBll.UploadImageAndGetUrl(imgfullpath, ref responsekey, ref url);
                if (res)
                {
                    string finalfilename = Path.GetFileName(imgfullpath);
                    // Content is Base64(file name) + "#" + Base64(upload key); the local path is
                    // kept so the sender's own history can show the picture inline.
                    string item_cotent = Utility.ToBase64String(finalfilename) + "#" + Utility.ToBase64String(responsekey);
                    MsgItem item = new MsgItem(Global.g_userName, Global.g_userName, m_CurChatingUserData.account, item_cotent, Utility.GetTimeStamp().ToString(), MsgType.image);
                    item.m_sFileLocalSavePath = imgfullpath;
                    item.MsgType = MsgType.image;
                    item.msgTime = DateTime.Now.ToShortDateString();
                    SendOutImMsgDirectly(item);
                }
                else
                {
                    Global.ShowAlertForm(this, AlertType.Toast, "发送失败", url, "", "");
                }
            };
            bgw2.RunWorkerAsync();
        }
        /// <summary>
        /// Converts a MsgItem to the wire Im.MsgItem, sends it over the socket channel and then
        /// either hands it to the external hook or saves and prints it; a failed send becomes a red
        /// notice.
        /// </summary>
        public void SendOutImMsgDirectly(MsgItem item)
        {
            // clientMsgID and serverMsgID are both the current local time string, so two sends
            // within the same clock tick get the same ID.
            Im.MsgItem itemitem = new Im.MsgItem();
            //消息id
            itemitem.clientMsgID = DateTime.Now.ToString();
            itemitem.serverMsgID = itemitem.clientMsgID;
            //来源账户
            itemitem.Sender = Global.g_userName;
            //目标账号
            itemitem.Receiver = m_CurChatingUserData.account;
            itemitem.Content = item.Content;
            // Types other than text, image and doc leave itemitem.Type at its default value.
            switch (item.MsgType)
            {
                case MsgType.text:
                    itemitem.Type = Im.MsgItem.ContentType.Text;
                    break;
                case MsgType.image:
                    itemitem.Type = Im.MsgItem.ContentType.Image;
                    break;
                case MsgType.doc:
                    itemitem.Type = Im.MsgItem.ContentType.Document;
                    break;
                default:
                    break;
            }
            // Seconds between the local current time and 1970-01-01 with no time-zone conversion,
            // truncated to int.
            itemitem.serverTimestamp = (int)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            itemitem.isRead = false;//发送到服务器时默认未读，因为对方需要阅读和检测此项
            // Setting sender here is what makes PrintOneIMMsg treat the message as one's own.
            item.sender = Global.g_userName;			//填补发送方信息
            //发送出去
            if (SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgItemCmdBytes(itemitem)))
            {
                //调用外部委托，是为了在运营场合使用，保证ui正确，且外部不用再调用打印界面就
                if (opSendMessageHandle != null)
                {
                    // With a subscriber present, this control neither saves nor prints the message
                    // itself.
                    opSendMessageHandle(itemitem);
                }
                else
                {
                    // cansave is true so image messages skip the download step and go straight to
                    // disk and display.
                    PerformNewIMMsg(item, true);
                }
            }
            else
            {
                // The notice keeps the original text for text messages and the file name for image
                // and doc messages; other types leave the placeholders unfilled.
                string tip = "【系统消息】 您发送的【{0}】:{1}发送失败！可稍后重试";
                switch (item.MsgType)
                {
                    case MsgType.text:
                        tip = string.Format(tip, "文本", item.Content);
                        break;
                    case MsgType.image:
                        tip = string.Format(tip, "图片", item.m_FileName);
                        break;
                    case MsgType.doc:
                        tip = string.Format(tip, "文件", item.m_FileName);
                        break;
                    default:
                        break;
                }
                // Overwriting Content and switching to unknow makes PrintOneIMMsg show only the
                // red notice; the failed message is not written to disk.
                item.Content = tip;
                item.MsgType = MsgType.unknow;
                PrintOneIMMsg(item);
            }
        }

        /// <summary>
        /// Shows the embedded resource picker; it is created here only if the Load handler has not
        /// already created it.
        /// </summary>
        private void bt_sendFile_Click(object sender, EventArgs e)
        {
            if (_resMainPage == null)
            {
                _resMainPage = new ResourceMain(ResourceMain.OpResourceForm.Chat);
                _resMainPage.ResourceSelectedCallBack += new ResourceMain.ResourceSelectedHandle(
                                          _resMainPage_ResourceSelectedCallBack);
                // This location is applied only to a picker created here; the Load-created picker
                // keeps its own location.
                _resMainPage.Location = new Point(132, 20);
                _resMainPage.TopLevel = false;
                if (!this.Controls.Contains(_resMainPage))
                {
                    this.Controls.Add(_resMainPage);
                }
            }
            _resMainPage.Visible = true;
            _resMainPage.BringToFront();
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfszl.ToString(), false);
        }

        /// <summary>
        /// Opens a separate window that shows the full history for the current partner.
        /// </summary>
        private void linklbl_checkmore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HistoryChatListShow frmHis = new HistoryChatListShow(m_CurChatingUserData);
            frmHis.Show();
        }

        /// <summary>
        /// Enter sends instead of adding a new line; setting SuppressKeyPress stops the key from
        /// reaching the multiline box.
        /// </summary>
        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                bt_send_Click(bt_send, null);
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Maps a clicked link back to its message by the name GetFileFinalName registered; links
        /// whose text is not in m_LinkFileMsgDic are ignored.
        /// </summary>
        private void tb_history_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Console.WriteLine(sender.ToString());
            Console.WriteLine(e.LinkText);
            // Line breaks are removed from the link text before lookup so it matches the
            // registered file name.
            string fileName = e.LinkText.Replace("\r", "").Replace("\n", "");
            if (m_LinkFileMsgDic.ContainsKey(fileName))
            {
                MsgItem item = m_LinkFileMsgDic[fileName];
                Uri linkUri;
                // Only absolute http or https URLs are opened with the default handler; anything
                // else shows a toast and is logged.
                if (!Uri.TryCreate(item.m_sFileUploadUrl, UriKind.Absolute, out linkUri)
                    || (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps))
                {
                    Global.ShowAlertForm(this, AlertType.Toast, "查看", "无法打开目标文件", "", "");
                    LogManager.WriteError("无法查看历史文件，链接不是网络地址:" + item.m_sFileUploadUrl);
                    return;
                }
                try
                {
                    System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
                }
                catch (Exception ex)
                {
                    Global.ShowAlertForm(this, AlertType.Toast, "查看", "无法打开目标文件", "", "");
                    LogManager.WriteError("无法查看历史文件" + ex.Message, ex);
                }
            }
        }
    }
}
