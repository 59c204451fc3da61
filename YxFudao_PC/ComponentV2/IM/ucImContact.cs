/*
 * Hosts one contact's chat transcript in an embedded browser that loads a local chatroom.html
 * page, and draws messages by calling that page's script functions. The constructor stores the
 * contact, writes the browser emulation setting, turns off browser menus, shortcuts, navigation
 * and drop, exposes this control to page script, and caches two icons as PNG data URIs.
 * AppendMessage looks up the contact's stored messages through ImProcessManager to decide whether
 * a time tip goes before the new message. It then hands the message to webInvokeAppendMsg, which
 * picks the script function by message type and sender side. OpenLink is public so page script can
 * call back into it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TalveLix.Log;
using TalveLix.Models;
using TalveLix.Process.IM;
using TalveLix.Util;
using YxFudao_PC.Model;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.IM
{
    [ComVisible(true)]
    public partial class ucImContact : UserControl
    {
        /// <summary>
        /// Contact whose messages this view shows; its account keys the message lookup in
        /// AppendMessage.
        /// </summary>
        private ChatUserData currentuser = null;
        /// <summary>
        /// 是否为当前打开的会话页（ucImMain 在切换会话时设置）
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// PNG data URIs built once in the constructor and passed to the page with each file
        /// message; empty if encoding failed.
        /// </summary>
        private string PdfBase64Icon = null;
        private string ImageBase64Icon = null;
        public ucImContact(ChatUserData user)
        {
            InitializeComponent();
            currentuser = user;
            setIEcomp();
            wbContact.ScriptErrorsSuppressed = true;//禁用脚本报错
            
            wbContact.IsWebBrowserContextMenuEnabled = false;//是否允许右键菜单
            wbContact.WebBrowserShortcutsEnabled = false;//是否允许相应的快捷键
            wbContact.AllowNavigation = false;//导航与表单提交置于WebBrowser
            wbContact.AllowWebBrowserDrop = false;//不允许拖放
            // Handing this object to script requires the class to be COM-visible, which the
            // attribute on the class provides.
            wbContact.ObjectForScripting = this;//.net和js代码可相互调用
            string contactpath = "file:///" + Application.StartupPath + "\\Resources\\imchat\\chatroom.html";
            wbContact.Navigate(contactpath);
            // Resource 1 is the PDF icon and resource 2 the JPG icon, as getResIcon maps them.
            PdfBase64Icon = getResIcon(1);
            ImageBase64Icon = getResIcon(2);
        }

        /// <summary>
        /// Writes this exe's name under FEATURE_BROWSER_EMULATION in the current user's hive. The
        /// value is 8888 by default, 10000 once a nonzero major version is parsed, and 9999 if
        /// parsing throws. The key is created if absent, and a write failure is only
        /// logged to the console.
        /// </summary>
        private void setIEcomp()
        {
            // Mono's WebBrowser is not Internet Explorer: there is no IE version to check and no IE emulation key.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            string lpAppName = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";
            // CreateSubKey opens the key if it exists and creates it otherwise.
            Microsoft.Win32.RegistryKey registry = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
            int ie9 = 9999;
            int ie8 = 8888;
            int version = 10000;
            int ie_version = 0;
            Version ieVersion = wbContact.Version;
            ie_version = ie8;
            try
            {
                string[] arrVersion = ieVersion.ToString().Split('.');
                int versionID = 0;
                // A major part that does not parse leaves versionID at 0, so the nonzero branch
                // below is skipped and 8888 stays.
                int.TryParse(arrVersion[0], out versionID);
                // Versions below 9 get a prompt and a browser launch, but execution continues and
                // the value is still written.
                if (versionID < 9)
                {
                    MessageBox.Show("您的IE版本太低，请先下载IE9版本以上的IE浏览器", "温馨提示");
                    Process.Start("IExplore.exe", "https://www.microsoft.com/zh-cn/download/internet-explorer.aspx");
                }

                if (versionID != 0)
                {
                    if (versionID == 9)
                        ie_version = version;
                    else
                        ie_version = version;
                }
            }
            catch
            {
                ie_version = ie9;
            }

            if (registry != null)
            {
                try
                {
                    registry.SetValue(lpAppName, ie_version, Microsoft.Win32.RegistryValueKind.DWord);
                    registry.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("【Im】注册ie版本失败{0}", ex.Message));
                }
            }
        }


        public void AppendMessage(IMMessage message)
        {
            List<IMMessage> allMessages = ImProcessManager.Instance.GetUserMessages(this.currentuser.account);
            // The predecessor is the last entry in list order with an earlier timestamp, which is
            // not necessarily the one with the greatest earlier timestamp.
            IMMessage preMessage = allMessages.FindLast(p => p.timeStamp < message.timeStamp);
            if(preMessage != null)
            {
                Console.WriteLine("current:{0} pre:{1}", message.messageContent, preMessage.messageContent);
                //插入时间
                DateTime preTime = TimeHelper.ConvertLongToDateTimeOnSecond(preMessage.timeStamp);
                DateTime currentTime = TimeHelper.ConvertLongToDateTimeOnSecond(message.timeStamp);
                // Tips are only considered when both messages fall on today's month and day; the
                // year is not compared.
                if (preTime.Month == DateTime.Now.Month &&
                currentTime.Month == DateTime.Now.Month &&
                preTime.Day == DateTime.Now.Day &&
                currentTime.Day == DateTime.Now.Day)
                {
                    // Example: a previous message at 10:00:00 and a current one at 10:05:01 are
                    // 301 seconds apart, so a tip reading 10:05 is appended first; exactly 300
                    // seconds adds none.
                    bool isdiffinterval = isDiffIntervalTip(preTime, currentTime);
                    if (isdiffinterval)
                    {
                        wbContact.Document.InvokeScript("AppendTip", new object[] { currentTime.ToString("HH:mm") });
                    }
                }
            }
            // Runs whether or not a tip was added and whether or not a predecessor was found.
            webInvokeAppendMsg(message.messageType, message.isOther, message.messageContent);
        }

        /// <summary>
        /// Type 0 sends data as text; types 1 and 2 expect data to be a list whose first item is
        /// the file name and whose second is the link; other types draw nothing.
        /// </summary>
        private void webInvokeAppendMsg(int type,bool isother,object data)
        {
            string funname = "";
            if (type == 0)
            {
                funname = isother ? "AppendMessageOther" : "AppendMessageMe";
                wbContact.Document.InvokeScript(funname, new object[] { data.ToString() });
            }
            else if (type == 1 || type ==2)
            {
                funname = isother ? "AppendBase64Other" : "AppendBase64Me";
                List<string> notifyData = data as List<string>;
                // Names longer than 25 characters are cut: a 30-character name becomes its first
                // 25 characters plus three dots.
                string filename = notifyData[0].Length > 25 ? notifyData[0].Substring(0, 25) + "..." : notifyData[0];
                // Type 1 gets the JPG icon, and type 2 gets the PDF icon.
                string icon = type == 1 ? ImageBase64Icon : PdfBase64Icon;
                // Local paths get their backslashes turned into forward slashes; anything starting
                // with http is passed unchanged.
                string url = notifyData[1].StartsWith("http")?notifyData[1]:notifyData[1].Replace('\\', '/');
                wbContact.Document.InvokeScript(funname, new object[] { filename,icon,url});
            }
        }

        //打开文件链接
        public void OpenLink(string url)
        {
            // A null URL fails TryCreate and returns. Only http and https links, and local non-UNC
            // files with a chat file extension, are passed to Process.Start; everything else is
            // ignored.
            if(url != string.Empty)
            {
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                {
                    return;
                }
                if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                {
                    System.Diagnostics.Process.Start(uri.AbsoluteUri);
                }
                else if (uri.IsFile && !uri.IsUnc && isChatFileType(uri.LocalPath))
                {
                    System.Diagnostics.Process.Start(uri.LocalPath);
                }
            }
            
        }

        //图片转Base64
        public string ImgToBase64String(Bitmap img)
        {
            // Encodes the image as PNG and adds a data URI header so the page can use the result
            // directly as an image source; any exception, including one from a null bitmap, yields
            // an empty string.
            MemoryStream ms = new MemoryStream();
            try
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                return "data:image/png;base64," + Convert.ToBase64String(arr);
            }
            catch (Exception ex)
            {
                return "";
            }
            finally
            {
                ms.Close();
            }
        }

        private string getResIcon(int restype)
        {
            // Any restype other than 1 or 2 leaves the bitmap null, which ImgToBase64String turns
            // into an empty string.
            Bitmap bitmap = null;
            if (restype == 1)
            {
                bitmap = Properties.Resources.wd_icon_pdf;
            }
            else if (restype == 2)
            {
                bitmap = Properties.Resources.wd_icon_jpg;
            }
            return ImgToBase64String(bitmap);
        }

        public string GetHtml()
        {
            // Returns the page body's current markup, including everything appended through
            // script.
            return wbContact.Document.Body.InnerHtml;
        }

        //聊天中可打开的本地文件类型（图片与资料）
        private static bool isChatFileType(string path)
        {
            // The comparison ignores case, so .PDF and .Jpg pass; a path without an extension
            // gives an empty string and fails.
            string ext = Path.GetExtension(path);
            return string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase)
                || string.Equals(ext, ".bmp", StringComparison.OrdinalIgnoreCase)
                || string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase)
                || string.Equals(ext, ".pdf", StringComparison.OrdinalIgnoreCase);
        }

        private bool isDiffIntervalTip(DateTime last,DateTime current)
        {
            // Only strictly more than 300 seconds counts; a negative difference, from a current
            // time earlier than the last, never does.
            double diffseconds = (current - last).TotalSeconds;
            if (diffseconds > 300)
            {
                return true;
            }
            return false;
        }
        public void AppendMessage(List<IMMessage> messages)
        {

        }

        public void AppendHistoryMessages(List<IMMessage> messages)
        {
        }

        private void appendTime(string time)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
