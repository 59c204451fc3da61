/*
 * Shows one conversation with one other user. Incoming text, image, document and error messages
 * may arrive off the UI thread; each handler re-runs itself through Invoke, drops messages for
 * other users, and prints the rest into contactBox. Outgoing sends are only checked here and then
 * passed to delegates set through the Set*Handler methods. A hidden ResourceMain child form feeds
 * screenshots and chosen resources into those same delegates. Scrolling to the top asks the
 * manager for older records before earliestMsgtime, and SetEarliestMsgtime stores the new
 * boundary. Shown file names are made unique and mapped to their URLs so that a later link click
 * can find its URL again.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.YxLog;
using System.Drawing;
using TalveLix.Log;
using TalveLix.Process.IM;
using YxFudao_PC.Model;

namespace YxFudao_PC.View.ChatRefactor
{
    public partial class ChatBox : UserControl, ChatBoxView, IMRecordsListener
    {
        /// <summary>
        /// Each is null until set. Every send path checks for null first, so nothing is sent before
        /// a handler is given.
        /// </summary>
        public SendTextMessageHandler SendTextEvent;
        public SendImageMessageHandler SendImageEvent;
        public SendResMessageHandler SendResEvent;

        private string otherDisplayName;
        private string otherUsername;
        ResourceMain resMainPage = null;
        IMClientManager manager;

        /// <summary>
        /// Once true, ScrollToTopCallBack stops asking for older records.
        /// </summary>
        private bool isQuearyAll = false;
        /// <summary>
        /// Zero means no boundary is known yet, and history loading is then blocked.
        /// </summary>
        private long earliestMsgtime;//现在聊天记录中最早消息时间
        /// <summary>
        /// Starts as DateTime.MinValue, so the first scroll to the top passes the 2-second check.
        /// </summary>
        private DateTime loadMoreMsgTime;//加载更多消息点击时间
        private bool isNowLoadMoreMsg = false;//正在加载更多消息

        /// <summary>
        /// Maps each shown, de-duplicated file name to its URL. It is created on first use and the
        /// shown code never clears it.
        /// </summary>
        private Dictionary<string, string> LinkDic = null;

        /// <summary>
        /// init runs before otherUsername and manager are assigned, so anything in init reads them
        /// while they are still null; the event lambdas read otherUsername only when they fire,
        /// after construction.
        /// </summary>
        public ChatBox(string username, IMClientManager manager)
        {
            InitializeComponent();
            init();
            initResMainPage();

            this.otherUsername = username;

            this.manager = manager;
        }

        /// <summary>
        /// Invoke is synchronous. The background caller waits while the delegate runs this same
        /// method again on the UI thread, where InvokeRequired is false. Bringing contactBox to the
        /// front puts it above resMainPage, and clearing the loading flag allows the next history
        /// request.
        /// </summary>
        public void SetEarliestMsgtime(long msgtime, bool isAll)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    SetEarliestMsgtime(msgtime, isAll);
                };
                this.Invoke(method);
            }
            else
            {
                this.earliestMsgtime = msgtime;
                this.isQuearyAll = isAll;
                this.contactBox.BringToFront();
                changeLoadingPage(false);
            }
        }

        public void onReciveTextMessage(bool isPeer, string otherusername, string time, string content, bool isHistoryRecords)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    onReciveTextMessage(isPeer, otherusername, time, content, isHistoryRecords);
                };
                this.Invoke(method);
            }
            else
            {
                // Only messages for the user this box was built for are shown. Messages for any
                // other username are silently dropped.
                if (otherusername != otherUsername)
                {
                    return;
                }
                else
                {
                    // The last argument is the negation of isHistoryRecords, so live messages pass
                    // true and loaded history passes false.
                    contactBox.PrintTextMessage(isPeer, time, content, !isHistoryRecords);
                }
            }
        }

        public void onReciveImageMessage(string msgId, bool isPeer, string otherusername, string time, string imageName, string imageUrl, bool isHistoryRecords)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    onReciveImageMessage(msgId, isPeer, otherusername, time, imageName, imageUrl, isHistoryRecords);
                };
                this.Invoke(method);
            }
            else
            {
                if (otherusername != otherUsername)
                {
                    return;
                }
                else
                {
                    // The name is registered with its URL before printing, so a click on the
                    // printed name can find the URL again.
                    string fileFinalName = GetFileFinalName(imageName, imageUrl);
                    contactBox.PrintImageMessage(isPeer, time, fileFinalName, imageUrl, !isHistoryRecords);
                }
            }
        }

        public void onReciveDocMessage(bool isPeer, string otherusername, string time, string docName, string docUrl, bool isHistoryRecords)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    onReciveDocMessage(isPeer, otherusername, time, docName, docUrl, isHistoryRecords);
                };
                this.Invoke(method);
            }
            else
            {
                if (otherusername != otherUsername)
                {
                    return;
                }
                else
                {
                    // Documents share the same name table as images, so an image and a document
                    // with the same name get different suffixes.
                    string fileFinalName = GetFileFinalName(docName, docUrl);
                    contactBox.PrintDocMessage(isPeer, time, fileFinalName, docUrl, !isHistoryRecords);
                }
            }
        }

        public void onReciveErrorMessage(string msgId, string otherusername, string errorstring)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    onReciveErrorMessage(msgId, otherusername, errorstring);
                };
                this.Invoke(method);
            }
            else
            {
                if (otherusername != otherUsername)
                {
                    return;
                }
                else
                {
                    contactBox.PrintErrorMessage(errorstring);
                }
            }
        }

        /// <summary>
        /// A null callback is ignored, so these setters can replace a handler but never clear one.
        /// </summary>
        public void SetSendTextHandler(SendTextMessageHandler callback)
        {
            if (callback != null)
            {
                SendTextEvent = callback;
            }
        }

        public void SetSendImageHandler(SendImageMessageHandler callback)
        {
            if (callback != null)
            {
                SendImageEvent = callback;
            }
        }

        public void SetSendResHandler(SendResMessageHandler callback)
        {
            if (callback != null)
            {
                SendResEvent = callback;
            }
        }

        /// <summary>
        /// An empty title, or one equal to the current label, changes nothing. Otherwise the label,
        /// the stored name and contactBox are all updated together.
        /// </summary>
        public void RefreshChatBoxTitle(string title)
        {
            if (!string.IsNullOrEmpty(title) && title != this.slbl_name.Text)
            {
                this.slbl_name.Text = title;
                this.otherDisplayName = title;
                contactBox.SetOtherName(title);
            }
        }

        private void init()
        {
            // Users who are not teachers lose the file button and get the orange theme. Teachers
            // keep the designer's colours.
            if (Global.utype != UserType.teacher)
            {
                this.bt_sendFile.Visible = false;//不是老师的话，隐藏发送文件
                this.bt_sendImg.BackgroundImage = YxFudao_PC.Properties.Resources.消息聊天图片常规_主题二;

                this.skinSplitContainer1.ArroColor = Color.OrangeRed;
                this.skinSplitContainer1.ArroHoverColor = Color.DarkOrange;
                this.skinSplitContainer1.LineBack = Color.FromArgb(230, 230, 230);
                this.skinSplitContainer1.LineBack2 = Color.FromArgb(230, 230, 230);

                this.bt_send.BackColor = Color.FromArgb(244, 102, 75);
                this.bt_send.BaseColor = Color.FromArgb(244, 102, 75);
                this.bt_send.BorderColor = Color.FromArgb(244,102, 75);
                this.bt_send.InnerBorderColor = Color.FromArgb(38, 191, 178, 176);
                this.bt_send.DownBaseColor = Color.DarkOrange;
                this.bt_send.MouseBaseColor = Color.OrangeRed;
            }


            // otherDisplayName is still null here, because the constructor calls init first; the
            // real name comes later through RefreshChatBoxTitle.
            this.contactBox.SetOtherName(otherDisplayName);
            contactBox.SetLinkClickCallBack(LinkClickCallBack);
            contactBox.SetScrollToTopCallBack(ScrollToTopCallBack);
        }

        private void initResMainPage()
        {
            // A Form can only be added to Controls when TopLevel is false, or WinForms throws. It
            // starts hidden and behind the other controls until bt_sendFile_Click shows it.
            resMainPage = new ResourceMain(ResourceMain.OpResourceForm.Chat);
            resMainPage.TopLevel = false;
            if (!Controls.Contains(resMainPage)) this.Controls.Add(resMainPage);
            resMainPage.Visible = false;
            resMainPage.SendToBack();
            // Each capture is saved as a temporary jpg with a fresh GUID name, so captures never
            // overwrite each other. If the save fails, the image is not sent.
            resMainPage.ChatCurAreaImageCallBack += (Image targetImage, double scalex) =>
            {
                string tempPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                if (!FileHelper.SafetySaveImg(targetImage, tempPath, true))
                {
                    FrmAlert al = new FrmAlert(AlertType.Toast, "发送失败", "截图保存失败，无法发送", "","");
                    return;
                }
                if (SendImageEvent != null)
                {
                    SendImageEvent(otherUsername, tempPath);
                }
            };
            // Documents are sent with a last argument of false and pictures with true. Null and
            // any other resource type are ignored.
            resMainPage.ResourceSelectedCallBack += (TeacherResource teaRes) =>
            {
                if (teaRes == null)
                {
                    return;
                }
                else if (teaRes.ResType == ResourceType.DOCUMENT)
                {
                    if (SendResEvent != null )
                    {
                        SendResEvent(otherUsername, teaRes.title, teaRes.url, teaRes.localSaveFullPath, false);                        
                    }
                }
                else if (teaRes.ResType == ResourceType.PICTURE)
                {
                    if (SendResEvent != null)
                    {
                        SendResEvent(otherUsername, teaRes.title, teaRes.url, teaRes.localSaveFullPath, true);
                    }
                }
            };
        }

        private void bt_send_Click(object sender, EventArgs e)
        {
            // The null check is why textBoxInput_KeyDown passes bt_send as the sender.
            if (sender == null)
            { return; }
            // The statistic is recorded on every click, even when the text is refused below.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfs.ToString());
            if (this.textBoxInput.Text == string.Empty)
            {
                MessageBox.Show("请输入聊天内容！");
                //清理当前还在缓冲的空白
                if (this.textBoxInput.TextLength > 0)
                {
                    this.textBoxInput.Clear();
                }
                return;
            }
            // Text over 300 characters is refused, and the text stays in the box.
            if (this.textBoxInput.Text.Length > 300)
            {
                MessageBox.Show(string.Format("聊天内容过长，不能超出{0}个字", 300));
                return;
            }
            // With no handler set, the text stays in the box.
            if (SendTextEvent != null)
            {
                SendTextEvent(this.otherUsername, this.textBoxInput.Text);
                this.textBoxInput.Clear();
                this.textBoxInput.Text = string.Empty;
                this.textBoxInput.Focus();
            }
        }

        private void bt_sendImg_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfsbdtp.ToString());
            OpenFileDialog file = new OpenFileDialog();
            // Only one jpg, bmp or png file can be picked, and its full path goes to
            // SendImageEvent.
            file.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png";
            file.Multiselect = false;
            if (file.ShowDialog() == DialogResult.OK)
            {
                string path = Path.GetFullPath(file.FileName);
                if (SendImageEvent != null)
                {
                    SendImageEvent(this.otherUsername, path);
                }
            }
        }

        /// <summary>
        /// Unlike the other two buttons, this handler has no sender check; it only reveals the
        /// embedded resource picker.
        /// </summary>
        private void bt_sendFile_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfszl.ToString());
            if (resMainPage != null)
            {
                resMainPage.Visible = true;
                resMainPage.BringToFront();
            }
        }

        /// <summary>
        /// Enter sends even with Shift held, since only the key value is checked. Suppressing the
        /// key press stops the multiline box from adding a newline and from beeping. A text over
        /// 300 characters is refused and stays in the box for editing.
        /// </summary>
        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {

            //捕获按下回车消息
            if (e.KeyValue == 13)
            {
                // The 300-character rule here matches the one in bt_send_Click.
                this.bt_send_Click(this.bt_send, null);
                if (this.textBoxInput.Text.Length <= 300)
                    this.textBoxInput.Clear(); // 清空输入框
                e.Handled = e.SuppressKeyPress = true;//抑制响铃
            }
        }

        /// <summary>
        /// A repeated name gets a numbered suffix before its extension. For example, the first
        /// "a.pdf" stays "a.pdf". For the second, the pass with index 0 only increments, the pass
        /// with index 1 tries "a(1).pdf", and that is free. A third call ends at "a(2).pdf". The
        /// loop ends because each pass tries a new suffix, and each result is stored with its own
        /// URL.
        /// </summary>
        private string GetFileFinalName(string fileName, string url)
        {
            if (LinkDic == null)
            {
                LinkDic = new Dictionary<string, string>();
            }
            string tempfileName = Path.GetFileNameWithoutExtension(fileName);
            string baseName = tempfileName;
            string external = Path.GetExtension(fileName);
            int indextxt = 0;
            while (true)
            {
                string targetName = tempfileName + external;
                if (!LinkDic.ContainsKey(targetName))
                {
                    LinkDic.Add(targetName, url);
                    return targetName;
                }
                else
                {
                    if (indextxt > 0)
                    {
                        tempfileName = string.Format("{0}({1})", baseName, indextxt);
                    }
                }
                indextxt++;
            }
        }

        /// <summary>
        /// Returns null when the name was never registered or the table has not been created yet.
        /// </summary>
        private string getLinkByName(string filename)
        {
            if (LinkDic != null && LinkDic.ContainsKey(filename))
            {
                return LinkDic[filename];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// An empty name, or one with no stored URL, does nothing. Only absolute http or https URLs
        /// are opened, through the shell's default handler. Any other URL, or an exception while
        /// opening, shows the same toast and writes a log entry.
        /// </summary>
        public void LinkClickCallBack(string linkFileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(linkFileName))
                {
                    string url = getLinkByName(linkFileName);
                    if (!string.IsNullOrEmpty(url))
                    {
                        Uri linkUri;
                        if (IsWebLink(url, out linkUri))
                        {
                            Process.Start(linkUri.AbsoluteUri);
                        }
                        else
                        {
                            ToastShowControl.ShowToast(ToastType.Warning, "文件不存在或已被删除", this, ShowLocation.CenterParent, 2);
                            TalveLix.Log.LogManager.WriteError(string.Format("【IM】文件链接无法打开：{0}", url));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ToastShowControl.ShowToast(ToastType.Warning, "文件不存在或已被删除", this, ShowLocation.CenterParent, 2);
                TalveLix.Log.LogManager.WriteError(string.Format("【IM】打开文件链接异常：{0}", e.Message));
            }
        }

        /// <summary>
        /// The URL is trimmed before parsing. A relative path fails TryCreate, and a local Windows
        /// path parses with the file scheme, so both are rejected.
        /// </summary>
        private static bool IsWebLink(string url, out Uri uri)
        {
            return Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Requests within 2 seconds of the last load start are ignored. For example, a load at
        /// 10:00:00.0 blocks a scroll at 10:00:01.5. Math.Abs also lets a request through if the
        /// clock was set backwards. The time is updated only when a load really starts.
        /// </summary>
        public void ScrollToTopCallBack()
        {
            if (Math.Abs((DateTime.Now - loadMoreMsgTime).TotalSeconds) < 2)//2S内禁止多次点击
            {
                return; ;
            }
            //可以触发事件
            if (manager != null && earliestMsgtime != 0 && !isQuearyAll && !isNowLoadMoreMsg)
            {
                YxLogger.Info(string.Format("【IM】加载更多消息"));
                loadMoreMsgTime = DateTime.Now;
                manager.StartLoadRecords(otherUsername, earliestMsgtime);
                changeLoadingPage(true);
            }
        }

        /// <summary>
        /// Showing sets the busy flag, inserts a line into contactBox and shows a toast. Hiding
        /// only clears the flag, which SetEarliestMsgtime does.
        /// </summary>
        private void changeLoadingPage(bool isShow)
        {
            if (isShow)
            {
                isNowLoadMoreMsg = true;
                contactBox.InsertNewLine(false);
                ToastShowControl.ShowToast(ToastType.Warning, "正在加载聊天记录", this, ShowLocation.CenterParent, 2);
            }
            else
            {
                isNowLoadMoreMsg = false;
            }
        }
    }
}
