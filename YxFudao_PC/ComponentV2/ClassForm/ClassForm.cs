/*
 * Hosts a class session in one window. The constructor stores the class payload and RTC log path;
 * on Load the payload picks a UI version, sets the title and, for versions 0 and 1, embeds a
 * drawing board in panelBody. The board's exit and kick-out events close the form with OK or
 * Abort. Top-bar buttons toggle an embedded help panel, minimize the window, or upload the RTC log
 * in the background while a feedback dialog opens.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using YxFudao_PC.VersionController;
using YxFudao_PC.View;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.ComponentV2.ClassForm
{
    public partial class ClassForm : BaseForm
    {
        /// <summary>
        /// Created on the first help click and reused until it is disposed; each click toggles this
        /// one instance between shown and hidden.
        /// </summary>
        private FrmCustomerService frmCustomerServer;
        private object classData;
        /// <summary>
        /// Passed to the drawing board, and used as the base of the upload zip path
        /// ("&lt;path&gt;.zip").
        /// </summary>
        private string rtcLogPath;
        /// <summary>
        /// Stays 0 until ClassForm_Load runs, so a click before Load behaves like version 0.
        /// </summary>
        private int uiVersion;

        public ClassForm(object data, string rtcLogPath)
        {
            InitializeComponent();
            this.classData = data;
            this.rtcLogPath = rtcLogPath;
            // Any user type other than Student gets an orange-red top bar instead of the
            // designer's blue.
            if (TalveLix.Common.Global.utype != FenvaTix.Core.CoreApi.AppUserType.Student)
            {
                pnlTop.BackColor = Color.FromArgb(244, 102, 75);
            }
        }

        #region 加载课堂

        private void ClassForm_Load(object sender, EventArgs e)
        {
            // classData must be an object[] whose [0] is a boxed int (0 = old UI, 1 = new UI; both
            // open the board of the one class core) and whose [1] is its JoinRoomResult. Any other
            // version leaves panelBody empty, but uiVersion is still stored.
            var offlineRoomInfo = classData as object[];
            int version = (int)offlineRoomInfo[0];
            // uiVersion is read again by btn_uploadLog_MouseClick to pick the matching feedback form.
            this.uiVersion = version;
            setTitle(version);
            if (version == 0 || version == 1)
            {
                TalveLix.Log.YxStaticLoger.Instance.Log("use old UI version");
                var drawBoardForm = new DrawBoardMainForm(Global.utype, rtcLogPath);
                panelBody.Controls.Add(drawBoardForm);
                drawBoardForm.Dock = DockStyle.Fill;
                // The `as` cast gives null if [1] is not a JoinRoomResult, and that null is what
                // SetServerinfo receives.
                var result = offlineRoomInfo[1] as FenvaTix.Core.CoreApi.JoinRoomResult;
                drawBoardForm.SetServerinfo(result);
                // The courseware is preselected only when both the global id and the global name
                // are non-empty.
                if (!string.IsNullOrEmpty(YxFudao_PC.Global.g_coursewareId) && !string.IsNullOrEmpty(YxFudao_PC.Global.g_coursewareName))
                {
                    drawBoardForm.SetClassCourseware(YxFudao_PC.Global.g_coursewareId, YxFudao_PC.Global.g_coursewareName);
                }
                // Stored in a global so other code can reach the active board.
                Global.g_NewDrawBoard = drawBoardForm;
                Global.g_NewDrawBoard.CloseNewDrwaBoardMainFormHandler += () => { classExitHandle(); };
                Global.g_NewDrawBoard.KickOutNewDrwaBoardMainFormHandler += () => { classKickoutHandle(); };
            }
        }

        private void classExitHandle()
        {
            // BeginInvoke queues the close on the form's UI thread, so the board may raise the
            // event from any thread. OK marks a normal exit.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }));
        }

        private void classKickoutHandle()
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Abort lets whoever reads DialogResult tell a kick-out apart from a normal exit.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }));
        }

        #endregion

        private void setTitle(int uiVersion)
        {
            // Any value other than 0 uses the new inner version. The title reads "好分数辅导 V<app
            // version>[-测试环境]-<inner version>", with the middle part only in the test environment.
            string version = uiVersion == 0 ? VersionHelper.Instance.InnerOldVersion : VersionHelper.Instance.InnerNewVersion;
            this.lbl_Version.Text = string.Format("好分数辅导 V{0}{1}-{2}", Utility.GetAppVersion(), Global.IsTestEnv() ? "-测试环境" : "", version);
        }

        private void btn_CustService_MouseClick(object sender, MouseEventArgs e)
        {
            // Recreated when it was never built or was disposed after closing.
            if (this.frmCustomerServer == null || this.frmCustomerServer.IsDisposed)
            {
                this.frmCustomerServer = new FrmCustomerService();
                this.frmCustomerServer.Closehandler += delegate(object s, EventArgs r) { this.Refresh(); };
                // With TopLevel off and Parent set to this form, the panel is a child control
                // inside the window, not a separate window.
                this.frmCustomerServer.TopLevel = false;
                this.frmCustomerServer.TopMost = true;
                this.frmCustomerServer.Parent = this;
                this.frmCustomerServer.ShowInTaskbar = false;
                this.frmCustomerServer.ShowIcon = false;
                this.frmCustomerServer.Visible = false;
                this.frmCustomerServer.BringToFront();
            }
            if (this.frmCustomerServer != null)
            {
                if (!this.frmCustomerServer.Visible)
                {
                    // Shown 200 pixels left of the upload-log button's left edge, just under the
                    // top bar.
                    this.frmCustomerServer.Location = new Point(this.btn_uploadLog.Left - 200, this.btn_uploadLog.Bottom);
                    this.frmCustomerServer.Visible = true;
                }
                else
                {
                    this.frmCustomerServer.Visible = false;
                }
            }

        }

        private void btnMin_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btn_uploadLog_MouseClick(object sender, MouseEventArgs e)
        {
            // Runs on the thread pool so that zipping and uploading do not block the UI. The
            // feedback dialog below opens without waiting for it.
            Task.Run(() =>
            {
                LogManager.WriteInfo(string.Format("【INFO】rtc log file upload."));
                var logStr = string.Format("agora log file upload, mode = {0}", "manual");
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.RtcLogUploadTrigger, true), logStr);
                try
                {
                    string zipFilePath = this.rtcLogPath + ".zip";
                    FileHelper.UploadAgoraLog(this.rtcLogPath, zipFilePath);
                    StaticLogInfoBll.Instance.ForceUploadLog(false, true);
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(string.Format("手动上传日志出现异常:{0}", ex.Message));
                }
                // The success toast is queued back on the UI thread. It also shows when the upload
                // threw, because the catch only logs.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    ToastShowControl.ShowToast(ToastType.Success, "已触发日志上传！", btn_uploadLog);
                }));
            });
            // Versions 0 and 1 open the same feedback form; any other value opens none.
            if (uiVersion == 0)
            {
                YxFudao_PC.View.ClassRoom_new.FrmClassFeedback frm = new YxFudao_PC.View.ClassRoom_new.FrmClassFeedback();
                frm.ShowDialog();
            }
            else if (uiVersion == 1)
            {
                YxFudao_PC.View.ClassRoom_new.FrmClassFeedback frm = new YxFudao_PC.View.ClassRoom_new.FrmClassFeedback();
                frm.ShowDialog();
            }
        }
    }
}
