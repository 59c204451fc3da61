/*
 * Shows the chat history with one contact over a chosen date range. The constructor shows a prompt
 * to pick dates. The check button reads the two date pickers and gathers the contact's .msg files
 * whose names parse to a date in range. It reads each JSON line of those files as a MsgItem,
 * orders all of them by msgTime and prints each one into the rich text box. File and image links
 * get unique display names through GetFileFinalName. Those names are recorded in m_LinkFileMsgDic,
 * which keeps its entries for the life of the form across queries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC;
using YxFudao_PC.Component;
using YxFudao_PC.Model;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using CCWin.SkinClass;
using System.IO;

namespace sellaVio.Chat
{
    using MsgType = YxFudao_PC.Model.MsgType;

    public partial class HistoryChatListShow : CCWin.CCSkinMain
    {
        /// <summary>
        /// Set once by the constructor; supplies the account folder name and the display name used
        /// in the title and message headers.
        /// </summary>
        private ChatUserData m_CurChatingUserData;
        public ChatUserData ChatingUserData
        {
            get { return m_CurChatingUserData; }
        }
        readonly OpaqueCommand m_oOpaLayerCmd = new OpaqueCommand();
        /// <summary>
        /// Maps each link display name handed out by GetFileFinalName to its message, so two files
        /// with the same name get distinct labels; entries are added but never removed here.
        /// </summary>
        readonly Dictionary<string, MsgItem> m_LinkFileMsgDic = new Dictionary<string, MsgItem>();

        const string EMPTY_MESSAGE_HINT = "没有查到对应的历史消息记录哦~~";
        const string FIRST_OPEN_SHOW = "请选择要查询的日期";
        public HistoryChatListShow(ChatUserData chatuser)
        {
            InitializeComponent();
            m_CurChatingUserData = chatuser;

            #region 开始进来的时候提示选择对应的日期
            // The hint covers the empty text box until the first query runs.
            noinfohint.InfoShow = FIRST_OPEN_SHOW;
            noinfohint.Show();
            noinfohint.BringToFront();
            #endregion

            // With no display name the title falls back to the account alone; otherwise it shows
            // both, display name first.
            if (String.IsNullOrEmpty(m_CurChatingUserData.displayname))
            {
                this.Text = string.Format("与{0} 的历史聊天记录", m_CurChatingUserData.account);
            }
            else
            {
                this.Text = string.Format("与{0}（{1}）的历史聊天记录", m_CurChatingUserData.displayname, m_CurChatingUserData.account);
            }
        }
        /// <summary>
        /// 获得历史消息的文件列表
        /// </summary>
        List<FileInfo> LoadHistoryChatInfo(DateTime startday, DateTime endday)
        {
            string filepath = Path.Combine(Global.g_CurrentUserMessageDic, m_CurChatingUserData.account);
            DirectoryInfo dir = FileHelper.CreateDir(filepath);
            List<FileInfo> retList = new List<FileInfo>();
            List<FileInfo> filelist = new List<FileInfo>();
            filelist.AddRange(dir.GetFiles("*.msg"));
            DateTime time;
            foreach (FileInfo file in filelist)
            {
                time = TimeHelper.GetDateTimeFromString(file.Name);
                // Both bounds are inclusive, and the date comes from the file name, not from file
                // timestamps.
                if (time >= startday && time <= endday)
                {
                    retList.Add(file);
                }
            }
            return retList;
        }

        public void HistoryChatMsgPrint(MsgItem item, int position = -1)
        {
            MethodInvoker mi = null;
            // Messages with no content are dropped before any thread switch, so nothing is printed
            // for them.
            if (item == null || string.IsNullOrEmpty(item.Content))
                return;
            if (InvokeRequired)
            {
                if (mi == null)
                {
                    mi = () => { HistoryChatMsgPrint(item, position); };
                }
                // Invoke blocks until the UI thread has printed the item, so callers on other
                // threads keep message order.
                Invoke(mi);
                return;
            }
            try
            {
                if (item == null || string.IsNullOrEmpty(item.Content))
                    return;
                // Unknown messages print only an icon and their content in bold red, with no
                // sender or time header, and return before the shared scroll at the end.
                if (item.msgType == MsgType.unknow.ToString())//未知消息
                {
                    tb_history.AppendText("\r\n     ");
                    tb_history.InsertImage(global::YxFudao_PC.Properties.Resources.rotateIconClose);
                    tb_history.AppendRichText(item.Content, new Font(this.Font, FontStyle.Bold), Color.Red);
                    tb_history.AppendText("\r\n");
                    tb_history.Select(tb_history.Text.Length, 0);
                    tb_history.ScrollToCaret();
                    return;
                }
                //打印时间和发送人类型
                if (item.sender == Global.g_userName)
                {
                    tb_history.AppendRichText("我  ", new Font(this.Font, FontStyle.Regular), Color.Blue);
                    tb_history.AppendRichText(MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString()) + "\r\n", new Font(this.Font, FontStyle.Regular), Color.Gray);

                    Console.WriteLine(string.Format("自己发消息时间:{0}", MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString())));
                }
                else
                {
                    string displayname = m_CurChatingUserData.displayname;
                    // Falls back to the raw sender when the contact has no display name.
                    if (String.IsNullOrEmpty(displayname))
                        displayname = item.sender;

                    tb_history.AppendRichText(displayname + "  ", new Font(this.Font, FontStyle.Regular), Color.Green);
                    tb_history.AppendRichText(MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString()) + "\r\n", new Font(this.Font, FontStyle.Regular), Color.Gray);
                }
                // Types not listed here print only the sender and time header.
                switch (item.MsgType)
                {
                    case MsgType.text:
                        tb_history.AppendRtf(new RtfString(item.Content).value);
                        tb_history.AppendText("\r\n");
                        break;
                    case MsgType.image:
                        // A locally saved image is embedded; if it cannot be loaded, a link to the
                        // upload URL is shown instead.
                        Image img = FileHelper.GetImageFromLocalFile(item.m_sFileLocalSavePath);
                        if (img != null)
                        {
                            tb_history.InsertImage(img);
                        }
                        else
                        {
                            tb_history.AppendText("【图片】");
                            string imagefilename = GetFileFinalName(item);
                            tb_history.InsertLink(new RtfString(imagefilename).value, item.m_sFileUploadUrl);
                        }
                        tb_history.AppendText("\r\n");
                        break;
                    case MsgType.doc:
                        {
                            string filename = GetFileFinalName(item);
                            tb_history.AppendText("【文件】");
                            tb_history.InsertLink(new RtfString(filename).value, item.m_sFileUploadUrl);
                            Console.WriteLine(string.Format("文件名:{0},链接:{1}", new RtfString(filename).value, item.m_sFileUploadUrl));
                            tb_history.AppendText("\r\n");
                        }
                        break;
                }
                tb_history.Select(tb_history.Text.Length, 0);
                tb_history.ScrollToCaret();
            }
            catch (Exception err)
            {
                // Any failure while printing is logged and swallowed, so one bad message does not
                // stop the rest.
                LogManager.WriteError(err.Message, err);
            }
        }

        /// <summary>
        /// Returns a link label not yet used in this form and writes it back into item.m_FileName.
        /// Example with "a.txt": the first call returns "a.txt". The second finds it taken, bumps
        /// the index to 1 without renaming, fails again, then tries "a(1).txt" and returns it. A
        /// third call goes on to "a(2).txt".
        /// </summary>
        private string GetFileFinalName(MsgItem item)
        {
            string basename = Path.GetFileNameWithoutExtension(item.m_FileName);
            string filename = basename;
            string externname = Path.GetExtension(item.m_FileName);
            int nSameNameIndex = 0;
            while (true)
            {
                string finalname = filename + externname;
                if (!m_LinkFileMsgDic.ContainsKey(finalname))
                {
                    item.m_FileName = finalname;
                    m_LinkFileMsgDic.Add(finalname, item);
                    return finalname;
                }
                // The index is 0 on the first collision, which is why the first duplicate becomes
                // "(1)" rather than "(0)".
                if (nSameNameIndex > 0)
                    filename = String.Format("{0}({1})", basename, nSameNameIndex);
                nSameNameIndex++;
            }
        }

        private void btn_check_Click(object sender, EventArgs e)
        {
            DateTime startday = TimeHelper.GetDateTimeFromString(sdtp_startday.text);
            DateTime endday = TimeHelper.GetDateTimeFromString(sdt_endday.text);
            // The loading layer covers only the body panel and is hidden once all printing has
            // finished.
            m_oOpaLayerCmd.ShowOpaqueLayer(this.panel_Body, 125, true, "正在加载中...");
            List<FileInfo> fileList = LoadHistoryChatInfo(startday, endday);
            if (fileList.Count == 0)
            {
                // When nothing matches, the old text is left in place but hidden behind the hint.
                noinfohint.InfoShow = EMPTY_MESSAGE_HINT;
                noinfohint.Show();
                noinfohint.BringToFront();
            }
            else
            {
                tb_history.Clear();
                tb_history.Text = "";
                tb_history.Show();
                tb_history.BringToFront();
                // Files are sorted by name first; the final order still comes from the msgTime
                // sort below.
                fileList.Sort(new Comparison<FileInfo>(FileHelper.CompareFileItemByName));
                List<MsgItem> items = new List<MsgItem>();
                for (int i = 0; i < fileList.Count; i++)
                {
                    string filepath = fileList[i].FullName;
                    try
                    {
                        string[] alllines = File.ReadAllLines(filepath);
                        foreach (var line in alllines)
                        {
                            // Lines that are not valid JSON are skipped.
                            if (Utility.IsValidJson(line))
                            {
                                MsgItem item = JsonHelper.DeserializeJsonToObject<MsgItem>(line);
                                items.Add(item);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The sort keeps file order for equal msgTime values, so ties print in the order
                // they were read.
                items = items.OrderBy(p => p.msgTime).ToList();
                foreach (MsgItem item in items)
                {
                    HistoryChatMsgPrint(item);
                }
            }
            m_oOpaLayerCmd.HideOpaqueLayer();
        }
    }
}
