/*
 * Builds a teacher's left navigation panel: a head image with an online-status dot, the user's
 * name, a three-entry list menu and two bottom items that open popup secondary menus. The three
 * popups are created in the Load handler, placed next to whatever opened them by converting
 * control coordinates to screen coordinates, and hidden whenever another popup opens or the list
 * selection changes. Popup clicks arrive as the clicked item's text and are routed by string
 * comparison to dialogs, cache clearing, software update, logout, online-status changes or log
 * upload. Network and file work runs on background threads, and results are marshalled back to the
 * UI thread before any control is touched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaldeTix;
using CaldeTix.Component.Feedback;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ComponentV2.More;
using FrmUpdate = YxFudao_PC.ComponentV2.More.FrmUpdate;
using FrmAlert = YxFudao_PC.ComponentV2.Common.FrmAlert;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using System.IO;
using System.ComponentModel;
using YxFudao_PC.ComponentV2.VertifyQuestion;
using System.Threading.Tasks;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public partial class TeacherLeftMune : UserControl
    {
        /// <summary>
        /// Popup menus for the More item, the head image's status dot and the Help item; they stay
        /// null until the Load handler builds them.
        /// </summary>
        private SecondaryMune sm_more;
        private SecondaryMune sm_online;
        private SecondaryMune sm_help;
        /// <summary>
        /// Cached update window, reused across clicks until it has been disposed.
        /// </summary>
        private FrmUpdate _frmUpdate = null;
        private FrmFeedback _frmFeedback = null;

        /// <summary>
        /// Raised with the inner list menu's new index, after the bottom items are deselected and
        /// all popups are hidden.
        /// </summary>
        public event SelectIndexChangeDlg SelectIndexChangeEvent;
        /// <summary>
        /// Raised only after the user confirms logout in the More popup, with both arguments null,
        /// so handlers must not read sender or e.
        /// </summary>
        public event MouseEventHandler IsReturnToLoginForm;

        public string HeadImageUrl
        {
            // Write-only: the URL is downloaded off the UI thread, and the default head image is
            // shown in the meantime.
            set
            {
                string v = value;
                if (!string.IsNullOrEmpty(v))
                {
                    Image headImage = null;
                    // The download runs on the thread pool, and the continuation uses BeginInvoke
                    // because the control may only be changed on its own thread; if the download
                    // yields null, the default image simply stays.
                    Task.Run(() => { headImage = Utility.HeadUrlToImage(v); }).ContinueWith(t =>
                    {
                        if (headImage != null)
                            this.BeginInvoke(new MethodInvoker(() => { hi_UserHeadImage.HeadImageIcon = headImage; }));

                    });
                }
                // When the setter runs on the UI thread, the queued BeginInvoke cannot run until
                // this setter returns, so the default image is always applied first and the
                // downloaded one replaces it later. An empty URL leaves only the default.
                hi_UserHeadImage.HeadImageIcon = Properties.Resources.headdefault;
            }
        }
        public string UserName
        {
            get { return lbl_UserName.Text; }
            set { lbl_UserName.Text = value; }
        }
        /// <summary>
        /// 获取设置选中的选项
        /// </summary>
        public int ItemSelectIndex
        {
            // Passes straight through to the inner list menu; the designer starts it at -1.
            get { return lm_TeacherLeftMune.SelectIndex; }
            set { lm_TeacherLeftMune.SelectIndex = value; }
        }
        public TeacherLeftMune()
        {
            InitializeComponent();
            // Each data object pairs the icon for the unselected state, the icon for the selected
            // state and the caption for one list entry.
            LeftMuneItemData lmi_WdkbData = new LeftMuneItemData();
            LeftMuneItemData lmi_WdxxData = new LeftMuneItemData();
            LeftMuneItemData lmi_WdzyData = new LeftMuneItemData();

            lmi_WdkbData.LeftMuneItemDisabledImage = Properties.Resources.icon_kebiao;
            lmi_WdkbData.LeftMuneItemSelectedImage = Properties.Resources.icon_kebiao2;
            lmi_WdkbData.LeftMuneItemText = "我的课表";
            lmi_WdxxData.LeftMuneItemDisabledImage = Properties.Resources.icon_xiaoxi;
            lmi_WdxxData.LeftMuneItemSelectedImage = Properties.Resources.icon_xiaoxi2;
            lmi_WdxxData.LeftMuneItemText = "我的消息";
            lmi_WdzyData.LeftMuneItemDisabledImage = Properties.Resources.list_icon_resources;
            lmi_WdzyData.LeftMuneItemSelectedImage = Properties.Resources.list_icon_resources2;
            lmi_WdzyData.LeftMuneItemText = "我的资源";
            // The entries appear in the menu in the order they are added here: timetable,
            // messages, resources.
            lm_TeacherLeftMune.AddLeftMenuItem.Add(lmi_WdkbData);
            lm_TeacherLeftMune.AddLeftMenuItem.Add(lmi_WdxxData);

            lm_TeacherLeftMune.AddLeftMenuItem.Add(lmi_WdzyData);
            lm_TeacherLeftMune.DefaultColor = Color.FromArgb(32, 151, 255);
            // The inner menu's selection event is routed through SelectIndexChange so the popups
            // and bottom items are reset before outside subscribers hear of it.
            lm_TeacherLeftMune.SelectIndexChangeEvent += new SelectIndexChangeDlg(SelectIndexChange);
            // Clicking the status dot on the head image opens the online-status popup.
            hi_UserHeadImage.OnlineStateMouseClick += new MouseEventHandler(onlineStateMouseClickHandle);
        }
        private void SelectIndexChange(int index)
        {
            lmi_More.Selected = false;
            lmi_Help.Selected = false;
            // These null checks matter because the popups exist only after Load, and the selection
            // can change before Load, for example through ItemSelectIndex.
            if (sm_more != null)
                sm_more.Hide();
            if (sm_online != null)
                sm_online.Hide();
            if (sm_help != null)
                sm_help.Hide();
            if (SelectIndexChangeEvent != null)
            {
                SelectIndexChangeEvent(index);
            }
        }

        private void onlineStateMouseClickHandle(object sender, MouseEventArgs e)
        {
            sm_more.Hide();
            sm_help.Hide();
            // Anchors the popup just inside the head image's lower-right corner. With the designer
            // layout (location 30,44, size 62×62), Right is 92 and Bottom is 106, so the point is
            // (80, 102) in this control's coordinates before the conversion to screen coordinates.
            Point size = new Point(hi_UserHeadImage.Right - 12, hi_UserHeadImage.Bottom - 4);
            sm_online.Location = this.PointToScreen(size);
            sm_online.Show();
        }
        /// <summary>
        /// 加载老师左导航菜单
        /// </summary>
        private void StudentLeftMune_Load(object sender, EventArgs e)
        {
            // The popups are built here rather than in the constructor because they take
            // ParentForm as their owner, and ParentForm is null until the control has been placed
            // on a form.
            initmore();
            initonline();
            inithelp();
        }
        private void initmore()
        {
            List<SecondaryMuneItemData> data = new List<SecondaryMuneItemData>();
            // Item texts double as routing keys: moreButtonMouseClickHandle compares the clicked
            // text against these exact strings, so both places must change together.
            sm_more = new SecondaryMune();
            SecondaryMuneItemData item_jsz = new SecondaryMuneItemData();
            item_jsz.setImage = null;
            item_jsz.ItemText = "设备检测";
            SecondaryMuneItemData item_dtcs = new SecondaryMuneItemData();
            item_dtcs.setImage = null;
            item_dtcs.ItemText = "答题测试";
            SecondaryMuneItemData item_qlhc = new SecondaryMuneItemData();
            item_qlhc.setImage = null;
            item_qlhc.ItemText = "清理缓存";
            SecondaryMuneItemData item_rjsj = new SecondaryMuneItemData();
            item_rjsj.setImage = null;
            item_rjsj.ItemText = "软件升级";
            SecondaryMuneItemData item_tc = new SecondaryMuneItemData();
            item_tc.setImage = null;
            item_tc.ItemText = "退出";
            data.Add(item_jsz);
            data.Add(item_dtcs);
            data.Add(item_qlhc);
            data.Add(item_rjsj);
            data.Add(item_tc);
            sm_more.InitLayoutItem(data);
            // Manual start position lets the click handler set Location in screen coordinates
            // before Show.
            sm_more.StartPosition = FormStartPosition.Manual;
            sm_more.ShowIcon = false;
            sm_more.ShowInTaskbar = false;
            sm_more.Owner = this.ParentForm;
            sm_more.MoreButtonMouseClick += new MouseEventHandler(moreButtonMouseClickHandle);

        }
        private void moreButtonMouseClickHandle(object sender, MouseEventArgs e)
        {
            // The popup passes the clicked item's text as sender, so each branch is selected by
            // comparing that string.
            if ((string)sender == "设备检测")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_DeviceCheck.ToString());
                YxFudao_PC.View.DeviceDetectionMainFrmPresenter presenter = new YxFudao_PC.View.DeviceDetectionMainFrmPresenter();
                presenter.ShowDeviceDetectionMainFrm();
            }
            else if ((string)sender == "答题测试")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage, StaticsEvent.HomePage_JoinTest.ToString());
                VertifyQuestionTestForm testForm = new VertifyQuestionTestForm();
                testForm.StartPosition = FormStartPosition.CenterScreen;
                testForm.ShowDialog();
            }
            else if ((string)sender == "清理缓存")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage, StaticsEvent.HomePage_DeleteLocalData.ToString());
                FrmAlert frmAlert = new FrmAlert();
                // Confirmation dialog; only a Cancel result stops the clear, and that cancellation
                // is also recorded.
                frmAlert.ShowDialog("清理缓存", "您确认清除缓存？", "将会清除掉我的资源中的在线讲义、pdf缓存到本地的图片，以及画板数据。",
                           System.Windows.Forms.MessageBoxButtons.OKCancel,
                           MessageBoxIcon.None);
                if (frmAlert.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage, StaticsEvent.HomePage_DeleteLocalDataCancel.ToString());
                    return;
                }
                // Deletion runs on a BackgroundWorker so the UI stays responsive. Because the
                // worker is created on the UI thread, its completion handler runs back on that
                // thread and can show the toast.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += (s, ea) =>
                {
                    // Both cache directories are passed to the delete helper when either one
                    // exists.
                    if (Directory.Exists(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoDataRootPath) || Directory.Exists(Global.g_ImgSavePath))
                    {
                        YxFudao_PC.UtilityHelper.FileHelper.DelectLocalCacheFielDir(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoDataRootPath);
                        YxFudao_PC.UtilityHelper.FileHelper.DelectLocalCacheFielDir(Global.g_ImgSavePath);
                    }
                };
                bw.RunWorkerCompleted += (s, ea) =>
                {
                    ToastShowControl.ShowToast(ToastType.Success, "您已成功清除缓存", this, ShowLocation.CenterScreen, 2);
                };
                bw.RunWorkerAsync();
            }
            else if ((string)sender == "软件升级")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Soft.ToString());
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so the
                // same instance is reused until something disposes it.
                if (_frmUpdate == null || _frmUpdate.IsDisposed)
                    _frmUpdate = new FrmUpdate(Global.laststVersion, false);
                _frmUpdate.ShowDialog();
            }
            else if ((string)sender == "退出")
            {
                FrmAlert frmAlert = new FrmAlert();
                frmAlert.ShowDialog("退出", "您确认退出当前账号？", "",
                           System.Windows.Forms.MessageBoxButtons.OKCancel,
                           MessageBoxIcon.None);
                // Logout proceeds only when the confirmation is not cancelled; this control does
                // nothing further itself and leaves the return to login to subscribers.
                if (frmAlert.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    return;
                if (IsReturnToLoginForm != null)
                {
                    IsReturnToLoginForm(null, null);
                }
            }
        }
        private void lmi_More_MouseClick(object sender, MouseEventArgs e)
        {
            // The click is recorded first. Then the other popups are hidden and the list menu and
            // the Help item are deselected, so only More appears selected.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage, StaticsEvent.HomePage_more.ToString());
            sm_help.Hide();
            sm_online.Hide();
            lm_TeacherLeftMune.SetListAllItemSelectedToFalse();
            lmi_More.Selected = true;
            lmi_Help.Selected = false;
            // Places the popup to the right of the More item with its bottom aligned to the item's
            // bottom. With the designer values (location 0,634, size 123×66), the point is (123,
            // 700 minus the popup's height).
            Point point = new Point(lmi_More.Right, lmi_More.Bottom - sm_more.Height);
            sm_more.Location = this.PointToScreen(point);
            sm_more.Show();
        }
        private void initonline()
        {
            List<SecondaryMuneItemData> data = new List<SecondaryMuneItemData>();
            SecondaryMuneItemData item_myStudent = new SecondaryMuneItemData();
            // Each status entry carries the same icon that changeOnlineDotImage later puts on the
            // head image's dot for that status.
            item_myStudent.setImage = Properties.Resources.icon_teacherState_zaixian;
            item_myStudent.ItemText = "在线";
            SecondaryMuneItemData item_studentSee = new SecondaryMuneItemData();
            item_studentSee.setImage = Properties.Resources.icon_teacherState_bukejian;
            item_studentSee.ItemText = "我的学生不可见";
            SecondaryMuneItemData item_freeStudent = new SecondaryMuneItemData();
            item_freeStudent.setImage = Properties.Resources.icon_teacherState_sueshengkejian;
            item_freeStudent.ItemText = "我的学生可见";
            SecondaryMuneItemData item_freeStudent2 = new SecondaryMuneItemData();
            item_freeStudent2.setImage = Properties.Resources.icon_teacherState_sijingkejian;
            item_freeStudent2.ItemText = "只对试听学生可见";
            SecondaryMuneItemData item_Invisible = new SecondaryMuneItemData();
            item_Invisible.setImage = Properties.Resources.icon_teacherState_yinshen;
            item_Invisible.ItemText = "完全隐身";
            data.Add(item_myStudent);
            data.Add(item_studentSee);
            data.Add(item_freeStudent);
            data.Add(item_freeStudent2);
            data.Add(item_Invisible);
            sm_online = new SecondaryMune();
            // This popup uses the status layout and the TeaOnlineMouseClick event instead of the
            // plain list used by More and Help.
            sm_online.InitOnlineMune(data);
            sm_online.StartPosition = FormStartPosition.Manual;
            sm_online.ShowIcon = false;
            sm_online.ShowInTaskbar = false;
            sm_online.Owner = this.ParentForm;
            sm_online.TeaOnlineMouseClick += new MouseEventHandler(onlineMouseClickHandle);
        }

        private void onlineMouseClickHandle(object sender, MouseEventArgs e)
        {
            // The clicked item's text selects the status to request; text matching none of the
            // cases does nothing.
            string ItemText = (string)sender;
            switch (ItemText)
            {
                /// 在线
                case "在线":
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Status_Online.ToString());
                    SetStatus(TeacherSelfOnlineStatus.ONLINE);
                    break;
                /// 我的学生不可见
                case "我的学生不可见":
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Status_OnlyTeacherCanSeeMe.ToString());
                    SetStatus(TeacherSelfOnlineStatus.INVISIBLE_FOR_MY_STUDENT);
                    break;
                /// 我的学生可见
                case "我的学生可见":
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Status_OnlyMyStudentSeeMe.ToString());
                    SetStatus(TeacherSelfOnlineStatus.ONLY_MY_STUDENT);
                    break;
                /// 只对试听学生可见
                case "只对试听学生可见":
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Status_OnlyFreeStudentSeeMe.ToString());
                    SetStatus(TeacherSelfOnlineStatus.ONLY_FREE_STUDENT);
                    break;
                /// 完全隐身
                case "完全隐身":
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Status_Invisible.ToString());
                    SetStatus(TeacherSelfOnlineStatus.INVISIBLE);
                    break;
            }
        }
        /// <summary>
        /// The status request runs on the thread pool. The dot is updated only after the server
        /// replies, never optimistically.
        /// </summary>
        private void SetStatus(TeacherSelfOnlineStatus targetstatus)
        {
            Task.Run(() =>
                {
                    HttpResponseResult rsp =
                        TeacherFlatApi.SetOnlineStatus(
                            targetstatus);
                    // Any error code other than SUCCESS is treated as a failure, and the dot
                    // update is told so.
                    if (rsp.CurrentErrorType != ErrorCode.SUCCESS)
                    {
                        this.changeOnlineDotImage(targetstatus, false);
                    }
                    else
                        this.changeOnlineDotImage(targetstatus, true);
                });
        }
        /// <summary>
        /// Runs on the UI thread. When called from the status task, it re-invokes itself
        /// synchronously through Invoke and then takes the else branch.
        /// </summary>
        private void changeOnlineDotImage(TeacherSelfOnlineStatus state, bool success)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(() =>
                 {
                     this.changeOnlineDotImage(state, success);
                 });
                this.Invoke(d);
            }
            else
            {
                // On success, the dot shows the icon matching the requested status, the same icons
                // used in the status popup.
                if (success)
                {
                    switch (state)
                    {
                        /// 在线
                        case TeacherSelfOnlineStatus.ONLINE:
                            hi_UserHeadImage.OnlineDotImage = Properties.Resources.icon_teacherState_zaixian;
                            break;
                        /// 我的学生不可见
                        case TeacherSelfOnlineStatus.INVISIBLE_FOR_MY_STUDENT:
                            hi_UserHeadImage.OnlineDotImage = Properties.Resources.icon_teacherState_bukejian;
                            break;
                        /// 我的学生可见
                        case TeacherSelfOnlineStatus.ONLY_MY_STUDENT:
                            hi_UserHeadImage.OnlineDotImage = Properties.Resources.icon_teacherState_sueshengkejian;
                            break;
                        /// 只对试听学生可见
                        case TeacherSelfOnlineStatus.ONLY_FREE_STUDENT:
                            hi_UserHeadImage.OnlineDotImage = Properties.Resources.icon_teacherState_sijingkejian;
                            break;
                        /// 完全隐身
                        case TeacherSelfOnlineStatus.INVISIBLE:
                            hi_UserHeadImage.OnlineDotImage = Properties.Resources.icon_teacherState_yinshen;
                            break;
                    }
                }
                else
                {
                    // On failure, a warning toast is shown and the dot is set to the fully
                    // invisible icon, whatever status was requested.
                    ToastShowControl.ShowToast(ToastType.Warning, "无法切换到在线状态，请稍后重试!", this, ShowLocation.CenterParent, 2);
                    hi_UserHeadImage.OnlineDotImage = Properties.Resources.icon_teacherState_yinshen;
                }
            }
        }
        private void inithelp()
        {
            List<SecondaryMuneItemData> data = new List<SecondaryMuneItemData>();
            // Item texts are matched in helpButtonMouseClickHandle, as with the More popup.
            sm_help = new SecondaryMune();
            SecondaryMuneItemData item_cjwt = new SecondaryMuneItemData();
            item_cjwt.setImage = null;
            item_cjwt.ItemText = "常见问题";
            SecondaryMuneItemData item_zxkf = new SecondaryMuneItemData();
            item_zxkf.setImage = null;
            item_zxkf.ItemText = "在线客服";
            SecondaryMuneItemData item_wtfk = new SecondaryMuneItemData();
            item_wtfk.setImage = null;
            item_wtfk.ItemText = "问题反馈";
            SecondaryMuneItemData item_sbwt = new SecondaryMuneItemData();
            item_sbwt.setImage = null;
            item_sbwt.ItemText = "上报问题";
            data.Add(item_cjwt);
            data.Add(item_zxkf);
            data.Add(item_wtfk);
            data.Add(item_sbwt);
            sm_help = new SecondaryMune();
            sm_help.InitLayoutItem(data);
            sm_help.StartPosition = FormStartPosition.Manual;
            sm_help.ShowIcon = false;
            sm_help.ShowInTaskbar = false;
            sm_help.Owner = this.ParentForm;
            // The Help popup reuses the More popup's list layout and click event, but routes to
            // its own handler.
            sm_help.MoreButtonMouseClick += new MouseEventHandler(helpButtonMouseClickHandle);
        }
        private void lmi_Help_MouseClick(object sender, MouseEventArgs e)
        {
            // This mirrors lmi_More_MouseClick: only Help is marked selected, and the other popups
            // are hidden before this one is positioned.
            lm_TeacherLeftMune.SetListAllItemSelectedToFalse();
            lmi_More.Selected = false;
            lmi_Help.Selected = true;
            sm_more.Hide();
            sm_online.Hide();
            // Aligned like the More popup: right of the Help item, bottom to bottom. Help sits at
            // y 568 with height 66, so its bottom is at 634.
            Point point = new Point(lmi_Help.Right, lmi_Help.Bottom - sm_help.Height);
            sm_help.Location = this.PointToScreen(point);
            sm_help.Show();
        }
        private void helpButtonMouseClickHandle(object sender, MouseEventArgs e)
        {
            // Each branch opens a modal dialog, so the handler returns only after that dialog
            // closes.
            if ((string)sender == "常见问题")
            {/// 常见问题
                CommonQuetion cq = new CommonQuetion();
                cq.StartPosition = FormStartPosition.CenterScreen;
                cq.ShowDialog();
            }
            else if ((string)sender == "在线客服")
            {/// 在线客服
                QuetionFeedBack dialog = new QuetionFeedBack();
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ShowDialog();
            }
            else if ((string)sender == "问题反馈")
            {/// 问题反馈
                FrmFeedBack dlg = new FrmFeedBack();
                dlg.SetBaseButtonColor(true);
                dlg.ShowDialog();
            }
            else if ((string)sender == "上报问题")
            {/// 上报问题
                // Upload work runs on the thread pool. Only the final toast is marshalled back to
                // the UI thread.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HomePage_CS, StaticsEvent.HomePage_Feedback2.ToString());
                System.Action OperAction = () =>
                {
                    //write log
                    LogManager.WriteInfo(string.Format("【INFO】rtc log file upload."));
                    string logMsg = string.Format("agora log file upload, mode = {0}", "manual");
                    YxStaticLoger.Instance.LogWithType(
                        EnumHelper.GetDescription((StaticLogInfoBll.LogType)Global.AgoraLogType_Manual, true),
                        logMsg);
                    //上传rtc日志
                    try
                    {
                        // The RTC log is zipped and uploaded first. An exception there is logged,
                        // and execution still continues to upFeedback.
                        var zipRtcLogFile = "agora_rtc_log.log.zip";
                        FileHelper.UploadAgoraLog("agora_rtc_log.log", zipRtcLogFile);

                        StaticLogInfoBll.Instance.ForceUploadLog(false,true);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError(string.Format("手动上传日志出现异常:{0}", ex.Message));
                    }
                    // upFeedback catches its own exceptions, so the success toast is queued after
                    // both steps, even when either one has logged an error.
                    upFeedback();

                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ToastShowControl.ShowToast(ToastType.Success, "日志上传成功！", this, ShowLocation.CenterScreen, 1);
                    }));
                };
                Task.Run(OperAction);
            }
        }
        /// <summary>
        /// 打包近三天的本地日志并上传
        /// </summary>
        private void upFeedback()
        {
            //将要上传到zip文件列表
            string logpath = Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoRunningRootPath, "log");
            // Each upload gets a fresh temporary folder named by a new GUID. Copied file names
            // therefore cannot collide with an earlier run, and the whole folder can be removed
            // afterwards.
            string zippath = Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString());
            YxFudao_PC.UtilityHelper.FileHelper.CreateDir(zippath);
            DirectoryInfo TheFolder = new DirectoryInfo(logpath);
            //遍历文件夹
            FileInfo[] fi = TheFolder.GetFiles();
            List<string> filepathlist = new List<string>();
            // The main log.txt is zipped from where it lies. Only files from the log folder are
            // copied into the temporary folder.
            filepathlist.Add(Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoRunningRootPath, "log.txt"));

            #region 复制log文件夹中72小时内最新文件
            try
            {
                foreach (FileInfo f in fi)
                {
                    // A file is included when the helper's hour difference between its creation
                    // time and now is below 72. For example, a file created 50 hours ago is
                    // copied, and one created 80 hours ago is skipped.
                    if (TimeHelper.GetTowTimeDiffHours(f.CreationTime, DateTime.Now) < (24 * 3))
                    {
                        var fpath = Path.Combine(zippath, f.Name);
                        // Any copy that throws ends the loop and skips the zip and upload, because
                        // the catch below covers the whole block.
                        File.Copy(f.FullName, fpath);
                        if (File.Exists(fpath))
                        {
                            filepathlist.Add(fpath);
                        }
                    }
                }
                if (filepathlist.Count > 0)
                {
                    // 压缩文件
                    var zippath_single = Path.Combine(zippath, Guid.NewGuid() + ".zip");
                    // The key holds only the user name and the date, so every upload by the same
                    // user on the same day targets the same object, e.g.
                    // synerel/userlog/{user}/yyyy-MM-dd.zip.
                    var cloud_singlepath = string.Format("synerel/userlog/{0}/{1}.zip", Global.g_userName, DateTime.Now.ToString("yyyy-MM-dd"));
                    // All collected paths, both the original log.txt and the copies, go into one
                    // zip inside the temporary folder.
                    YxFudao_PC.UtilityHelper.Compress.ZipFiles(filepathlist.ToArray(), zippath_single);
                    //上传文件到ks3
                    YxFudao_PC.UtilityHelper.KsManagerBll.KsClouStoreInstance.UpLoadFile(cloud_singlepath, zippath_single);
                    // The local zip is deleted after the upload call, and then the temporary
                    // folder with its copies is removed.
                    File.Delete(zippath_single);
                    //清除临时目录
                    YxFudao_PC.UtilityHelper.FileHelper.DeleteDir(zippath, true);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller gets no signal that the upload failed.
                LogManager.WriteError(ex.Message, ex);
            }
            #endregion
        }
    }
}
