/*
 * Builds the student sidebar: five primary entries go into the LeftMune in the constructor, and
 * two bottom items, "更多" and "帮助", open SecondaryMune popup windows that are only created when
 * Load fires. A primary selection is logged as a statistic, clears the bottom items, hides both
 * popups and is then passed out through SelectIndexChangeEvent. A popup click is dispatched by
 * comparing the sender, cast to a string, with the entry texts. Those entries open dialogs, clear
 * caches, upload logs, or raise IsReturnToLoginForm. The bottom-item click handlers use both
 * popups without null checks, so they rely on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using YxFudao_PC.ComponentV2.More;
using FrmUpdate = YxFudao_PC.ComponentV2.More.FrmUpdate;
using FrmAlert = YxFudao_PC.ComponentV2.Common.FrmAlert;
using CaldeTix.Component.Feedback;
using System.IO;
using Log = TalveLix.Log;
using TalveLix.Log;

namespace YxFudao_PC.ComponentV2.NewForm
{
    /// <summary>
    /// 学生端的左侧菜单栏
    /// </summary>
    public partial class StudentLeftMune : UserControl
    {
        /// <summary>
        /// Raised with the index passed on from lm_StudentLeftMune, and also with the fixed value 5
        /// by the "在线答疑" popup entry.
        /// </summary>
        public event SelectIndexChangeDlg SelectIndexChangeEvent; //对外暴露处理菜单点击函数的事件
        /// <summary>
        /// Raised only after the exit confirmation is accepted, and then with a null sender and
        /// null arguments.
        /// </summary>
        public event MouseEventHandler IsReturnToLoginForm;//对外暴露 用户点击退出登录按钮事件
        /// <summary>
        /// Created in initmore during Load, so it is null until then. SelectIndexChange checks it
        /// for null; lmi_More_MouseClick does not.
        /// </summary>
        private SecondaryMune sm_more;

        /// <summary>
        /// Cached between clicks and rebuilt only when it is null or has been disposed.
        /// </summary>
        private FrmUpdate _frmUpdate;


        /// <summary>
        /// Created in inithelp during Load; lmi_Help_MouseClick uses it without a null check.
        /// </summary>
        private SecondaryMune sm_help;

       
        /// <summary>
        /// 用户头像
        /// </summary>
        public string HeadImageUrl
        {
            // Write-only. Every assignment shows the default head image at once, and a non-empty
            // URL also starts a background download that may replace it.
            set
            {
                var url = value;
                if (!string.IsNullOrEmpty(url))
                {
                    Image headImage = null;
                    // The download runs on the thread pool. The continuation also runs off the UI
                    // thread, so it has to marshal the image assignment back through BeginInvoke.
                    Task.Run(() =>
                    {
                        headImage = Utility.HeadUrlToImage(url);

                    }).ContinueWith(t =>
                    {
                        // If the download returns null, the default image set below stays in
                        // place.
                        if (headImage != null) 
                            BeginInvoke((MethodInvoker)(() =>
                            {
                                hi_UserHeadImage.HeadImageIcon = headImage;
                            }));
                    });
                }
                // This runs while the setter still holds the UI thread. A BeginInvoke posted by
                // the continuation therefore cannot run before it, so a downloaded image always
                // replaces the default and is never overwritten by it.
                hi_UserHeadImage.HeadImageIcon = Properties.Resources.headdefault;
            }
        }

        /// <summary>
        /// 用户的名字
        /// </summary>
        public string UserName
        {
            get { return lbl_UserName.Text; }
            set { lbl_UserName.Text = value; }
        }

        /// <summary>
        /// 设置选中索引的属性，此设置不会触发chagedclick事件
        /// </summary>
        public int ItemSelectIndex
        {
            // Passes straight through to the inner menu. The designer starts it at -1.
            get { return lm_StudentLeftMune.SelectIndex; }
            set { lm_StudentLeftMune.SelectIndex = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public StudentLeftMune()
        {
            // Must run first, because lm_StudentLeftMune is created inside InitializeComponent.
            InitializeComponent();

            // The variable suffixes (2, 3, 4, 5, 7) do not match on-screen positions; only the
            // order of the Add calls below sets the position.
            var item2 = new LeftMuneItemData();
            var item3 = new LeftMuneItemData();
            var item4 = new LeftMuneItemData();
            var item5 = new LeftMuneItemData();
            var item7 = new LeftMuneItemData();
          

            item2.LeftMuneItemDisabledImage = Properties.Resources.icon_kebiao;
            item2.LeftMuneItemSelectedImage = Properties.Resources.icon_kebiao2;
            item2.LeftMuneItemText = "我的课表";

            item3.LeftMuneItemDisabledImage = Properties.Resources.icon_yueke;
            item3.LeftMuneItemSelectedImage = Properties.Resources.icon_yueke2;
            item3.LeftMuneItemText = "在线约课";

            item4.LeftMuneItemDisabledImage = Properties.Resources.icon_xiaoxi;
            item4.LeftMuneItemSelectedImage = Properties.Resources.icon_xiaoxi2;
            item4.LeftMuneItemText = "我的消息";

            item5.LeftMuneItemDisabledImage = Properties.Resources.icon_huifang;
            item5.LeftMuneItemSelectedImage = Properties.Resources.icon_huifang2;
            item5.LeftMuneItemText = "视频回放";

            item7.LeftMuneItemDisabledImage = Properties.Resources.icon_yue;
            item7.LeftMuneItemSelectedImage = Properties.Resources.icon_yue2;
            item7.LeftMuneItemText = "我的账户";
           

            // The order of these Add calls fixes the order of the menu entries and so the index
            // each entry reports.
            lm_StudentLeftMune.AddLeftMenuItem.Add(item2);
            lm_StudentLeftMune.AddLeftMenuItem.Add(item3);
            lm_StudentLeftMune.AddLeftMenuItem.Add(item4);
            lm_StudentLeftMune.AddLeftMenuItem.Add(item5);
            lm_StudentLeftMune.AddLeftMenuItem.Add(item7);

            lm_StudentLeftMune.DefaultColor = Color.Transparent;


            // Subscribed after the items are added, so building the list cannot reach
            // SelectIndexChange.
            lm_StudentLeftMune.SelectIndexChangeEvent += SelectIndexChange;
        }


        /// <summary>
        /// 菜单点击处理函数
        /// </summary>
        /// <param name="index"></param>
        private void SelectIndexChange(int index)
        {
            // Only indices 1 to 3 log a statistic. Any other index skips logging but still clears
            // the bottom items and is forwarded below.
            switch (index)
            {
                //我的课表
                case 1: StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.active_login, TalveLix.Log.StaticsEvent.LC388_2026.ToString());break;
                //在线约课
                case 2: StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.active_login, TalveLix.Log.StaticsEvent.LC454.ToString());break;
                //消息盒子
                case 3: StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2524.ToString());break;
                default:
                    break;
            }
            //将下面两个菜单的颜色置为非选中状态
            lmi_More.Selected = false;
            lmi_Help.Selected = false;
            // The popups are null if a selection arrives before Load, hence the checks.
            if (sm_more != null)
                sm_more.Hide();
            if (sm_help != null)
                sm_help.Hide();
            //传出事件
            if (SelectIndexChangeEvent != null)
            {
                // The index is forwarded unchanged, so subscribers see the inner menu's numbering.
                SelectIndexChangeEvent(index);
            }
        }

        /// <summary>
        /// 窗体加载时完成对菜单的初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StudentLeftMune_Load(object sender, EventArgs e)
        {
            // Both popups take ParentForm as their Owner when they are built. Creating them here,
            // rather than in the constructor, ties them to whatever form holds the control at load
            // time.
            initmore();
            inithelp();
        }
        /// <summary>
        /// Builds the five "更多" entries. Their ItemText values also serve as the keys that
        /// moreButtonMouseClickHandle compares against, so renaming an entry means changing the
        /// matching comparison too.
        /// </summary>
        private void initmore()
        {
            var data = new List<SecondaryMuneItemData>();
            sm_more = new SecondaryMune();
            var sheBei = new SecondaryMuneItemData();
            sheBei.setImage = null;
            sheBei.ItemText = "设备检测";
            var temp1 = new SecondaryMuneItemData();
            temp1.setImage = null;
            temp1.ItemText = "在线答疑";
            var suGao1 = new SecondaryMuneItemData();
            suGao1.setImage = null;
            suGao1.ItemText = "清理缓存";
            var shengji = new SecondaryMuneItemData();
            shengji.setImage = null;
            shengji.ItemText = "软件升级";
            var exit = new SecondaryMuneItemData();
            exit.setImage = null;
            exit.ItemText = "退出";
            data.Add(sheBei);
            data.Add(temp1);
            data.Add(suGao1);
            data.Add(shengji);
            data.Add(exit);
            sm_more.InitLayoutItem(data);
            sm_more.StartPosition = FormStartPosition.Manual;
            sm_more.ShowIcon = false;
            sm_more.ShowInTaskbar = false;
            // With an owner set, the popup window belongs to the host form instead of standing
            // alone.
            sm_more.Owner = ParentForm;
            sm_more.MoreButtonMouseClick += new MouseEventHandler(moreButtonMouseClickHandle);

        }
        /// <summary>
        /// The sender is treated as the clicked entry's text. Text that matches no branch falls
        /// through to the final return and does nothing.
        /// </summary>
        private void moreButtonMouseClickHandle(object sender, MouseEventArgs e)
        {
            if ((string)sender == "设备检测")
            {
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2487.ToString());
                var ddmp = new YxFudao_PC.View.DeviceDetectionMainFrmPresenter();
                ddmp.ShowDeviceDetectionMainFrm();
            }
            else if ((string)sender == "在线答疑")
            {
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.active_login, TalveLix.Log.StaticsEvent.LC373.ToString());
                // Raises the public event directly instead of going through SelectIndexChange. The
                // bottom items keep their selection, the popup stays as it is, and no
                // primary-index statistic is logged.
                if (SelectIndexChangeEvent != null)
                    SelectIndexChangeEvent(5);
            }
            else if ((string)sender == "清理缓存")
            {
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2509.ToString());
                FrmAlert fa = new FrmAlert();
                fa.ShowDialog("清理缓存", "您确认清除缓存？", "将会清除掉我的资源中的在线讲义、pdf缓存到本地的图片，以及画板数据。", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                // Only Cancel aborts; any other dialog result goes on to clear the cache.
                if (fa.DialogResult == DialogResult.Cancel)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2513.ToString());
                    return;
                }
                // The deletion runs on a BackgroundWorker so the UI thread stays free.
                // RunWorkerCompleted is raised back on the thread that called RunWorkerAsync, here
                // the UI thread, so the toast can use this control.
                BackgroundWorker backWork = new BackgroundWorker();
                backWork.DoWork += new DoWorkEventHandler((s, ea) =>
                {
                    StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2512.ToString());
                    // If either directory exists, both paths are passed on for deletion.
                    if (Directory.Exists(SysSettingBll.g_PelrozoDataRootPath) || Directory.Exists(Global.g_ImgSavePath))
                    {
                        FileHelper.DelectLocalCacheFielDir(SysSettingBll.g_PelrozoDataRootPath);
                        FileHelper.DelectLocalCacheFielDir(Global.g_ImgSavePath);
                    }

                });
                backWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, ea) =>
                {
                    ToastShowControl.ShowToast(ToastType.Success, "您已成功清除缓存", this, ShowLocation.CenterScreen, 2);

                });
                backWork.RunWorkerAsync();
            }
            else if ((string)sender == "软件升级")
            {
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2486.ToString());
                // The update form is shown modally. A closed but undisposed instance is reused
                // rather than rebuilt.
                if (_frmUpdate == null || _frmUpdate.IsDisposed)
                    _frmUpdate = new FrmUpdate(Global.laststVersion, false);
                _frmUpdate.ShowDialog();

            }
            else if ((string)sender == "退出")
            {
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2525.ToString());
                FrmAlert fa = new FrmAlert();
                fa.ShowDialog("退出", "您确认退出当前账号？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                // Cancel returns before the second statistic is logged and before the event is
                // raised.
                if (fa.DialogResult == DialogResult.Cancel)
                    return;
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2526.ToString());
                IsReturnToLoginForm?.Invoke(null, null);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Logs a statistic, clears the primary selection, marks only "更多" as selected and hides
        /// the help popup. The popup's left edge is placed at the item's right edge and its bottom
        /// edge level with the item's bottom. Example: lmi_More at (0,634) with size 123x66 gives
        /// Right 123 and Bottom 700. With a popup 200 high, the point is (123,500) in control
        /// coordinates, which PointToScreen then converts for the top-level window.
        /// </summary>
        private void lmi_More_MouseClick(object sender, MouseEventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.other_page_show, TalveLix.Log.StaticsEvent.LC2485.ToString());
            sm_help.Hide();
            lm_StudentLeftMune.SetListAllItemSelectedToFalse();
            this.lmi_More.Selected = true;
            this.lmi_Help.Selected = false;
            var point = new Point(this.lmi_More.Right, this.lmi_More.Bottom - sm_more.Height);
            sm_more.Location = this.PointToScreen(point);
            sm_more.Show();
        }


        /// <summary>
        /// Mirrors lmi_More_MouseClick with the roles swapped, except that no statistic is logged
        /// here.
        /// </summary>
        private void lmi_Help_MouseClick(object sender, MouseEventArgs e)
        {
            lm_StudentLeftMune.SetListAllItemSelectedToFalse();
            this.lmi_More.Selected = false;
            this.lmi_Help.Selected = true;
            sm_more.Hide();
            var point = new Point(this.lmi_Help.Right, this.lmi_Help.Bottom - sm_help.Height);
            sm_help.Location = this.PointToScreen(point);
            sm_help.Show();

        }

        /// <summary>
        /// Builds the four help entries, whose texts are the keys used in
        /// helpButtonMouseClickHandle.
        /// </summary>
        private void inithelp()
        {
            var data = new List<SecondaryMuneItemData>();
            sm_help = new SecondaryMune();
            var sheBei = new SecondaryMuneItemData();
            sheBei.setImage = null;
            sheBei.ItemText = "常见问题";
            var temp1 = new SecondaryMuneItemData();
            temp1.setImage = null;
            temp1.ItemText = "在线客服";
            var suGao = new SecondaryMuneItemData();
            suGao.setImage = null;
            suGao.ItemText = "问题反馈";
            var shangbao = new SecondaryMuneItemData();
            shangbao.setImage = null;
            shangbao.ItemText = "上报问题";
            data.Add(sheBei);
            data.Add(temp1);
            data.Add(suGao);
            data.Add(shangbao);
            sm_help = new SecondaryMune();
            sm_help.InitLayoutItem(data);
            sm_help.StartPosition = FormStartPosition.Manual;
            sm_help.ShowIcon = false;
            sm_help.ShowInTaskbar = false;
            sm_help.Owner = ParentForm;
            sm_help.MoreButtonMouseClick += helpButtonMouseClickHandle;
        }
        /// <summary>
        /// The first three entries open modal dialogs centred on the screen. "上报问题" logs a
        /// statistic and does its uploading on the thread pool, so the UI is not blocked.
        /// </summary>
        private void helpButtonMouseClickHandle(object sender, MouseEventArgs e)
        {
            if ((string)sender == "常见问题")
            {
                CommonQuetion cm = new CommonQuetion();
                cm.StartPosition = FormStartPosition.CenterScreen;
                cm.ShowDialog();
            }
            else if ((string)sender == "在线客服")
            {
                QuetionFeedBack qf = new QuetionFeedBack();
                qf.StartPosition = FormStartPosition.CenterScreen;
                qf.ShowDialog();
            }
            else if ((string)sender == "问题反馈")
            {
                FrmFeedBack ffb = new FrmFeedBack();
                ffb.SetBaseButtonColor(false);
                ffb.ShowDialog();
            }
            else if ((string)sender == "上报问题")
            {
                StaticsBll.Instance.AddNewStaticsMeta(Log.StaticsMetaType.active_login, TalveLix.Log.StaticsEvent.LC2522.ToString());
                // A failure in the RTC log upload or the forced log upload is caught and written
                // to the log. upFeedback still runs afterwards, and the toast is marshalled back
                // to the UI thread once it returns.
                System.Action showMessageAction = () =>
                {
                    LogManager.WriteInfo($"【INFO】rtc log file upload.");
                    string data = string.Format("agora log file upload, mode = {0}", "manual");
                    YxStaticLoger.Instance.LogWithType((StaticLogInfoBll.LogType.AgoraRTC.GetDescription()), data);
                    try
                    {
                        string zipName = "agora_rtc_log.log.zip";
                        FileHelper.UploadAgoraLog("agora_rtc_log.log", zipName);
                        TalveLix.Log.StaticLogInfoBll.Instance.ForceUploadLog(false, true);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError($"手动上传日志出现异常:{ex.Message}");
                    }
                    upFeedback();
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ToastShowControl.ShowToast(ToastType.Success, "日志上传成功！", this, ShowLocation.CenterScreen, 1);

                    }));
                };
                Task.Run(showMessageAction);
            }
            return;
        }

        /// <summary>
        /// Gathers the recent log files, zips them and uploads the archive to cloud storage under
        /// the current user's name and today's date. It runs on the thread pool when called from
        /// "上报问题".
        /// </summary>
        private void upFeedback()
        {
            var sourcePath =Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "log");
            // A fresh GUID folder under the temp root keeps every upload's copies apart, so the
            // File.Copy calls below do not collide with earlier runs.
            var destPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString());
            FileHelper.CreateDir(destPath);
            var info = new DirectoryInfo(sourcePath);
            var files = info.GetFiles();
            var fileList = new List<string>() ;
            // log.txt is added by its original path and is not copied into the temp folder.
            fileList.Add(Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "log.txt"));
            try
            {
                foreach (var file in files)
                {
                    // Keeps only files created less than 72 hours before now, as measured by
                    // TimeHelper. A file created four days ago is skipped.
                    if (TimeHelper.GetTowTimeDiffHours(file.CreationTime, DateTime.Now) < 72)
                    {
                        var newFilePath = Path.Combine(destPath, file.Name);
                        // Only files confirmed to exist after the copy are added to the zip list.
                        File.Copy(file.FullName, newFilePath);
                        if (File.Exists(newFilePath))
                        {
                            fileList.Add(newFilePath);
                        }
                    }
                    
                }
                if (fileList.Count > 0)
                {
                    var localZipPath = Path.Combine(destPath, Guid.NewGuid()+".zip");
                    // The remote key depends only on the user name and the day, so a second upload
                    // on the same day targets the same key.
                    var zipPath = $"synerel/userlog/{Global.g_userName}/{DateTime.Now.ToString("yyyy-MM-dd")}.zip";
                    Compress.ZipFiles(fileList.ToArray(), localZipPath);
                    KsManagerBll.KsClouStoreInstance.UpLoadFile(zipPath, localZipPath);
                    // The local zip and temp folder are removed only after the upload call
                    // returns. If any step throws, the catch logs the error and the temp folder is
                    // left behind.
                    File.Delete(localZipPath);
                    FileHelper.DeleteDir(destPath, true);

                }
              
               
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
            
        }
    }
}
