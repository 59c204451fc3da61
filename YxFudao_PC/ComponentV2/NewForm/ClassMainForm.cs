// Stands in for the missing ClassMainForm (the classroom window of class version 2, written from
// its caller MainForm.NotifyEnterRoomHandle, which opens it modally with the room info the join
// returned and a config table holding "rtcLogPath", and expects DialogResult OK when the lesson is
// left normally and Abort when the user was put out of it and must sign in again).
// It hosts the new-UI classroom kit of 004 (CaldeTix): the whiteboard of the one core
// (WhiteBoardDll.DrawBoard) under the kit's transparent tool layer DrawBoardToolForm, with the
// class session of the one core (LorroRo.NewClassSesssion) handed to the kit's WhiteBoardManager
// and MediaManager. As the session's listener it passes the core's callbacks on to the kit (board
// sync, questions, gifts, video) and shows the tips the kit's tool layer draws ("ShowClassStateTip",
// "ShowClassNetworkTip"); it shows the board-recovery progress the kit reports
// ("RecoverDrawBoardData..."), and leaves the lesson on its exit button, on a core error and when
// the kit reports a kick-out ("ShowClassKickoutHint"). The exit button ends a lesson as the older
// board does (DrawBoardMainForm.ExitClass): the teacher's 下课 sends the kit's "TryFinishClass",
// which ends the lesson on the server; each side gets the older board's rating.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CaldeTix.Component.DrawBoardTools;
using CaldeTix.Process.Media;
using CaldeTix.Process.WhiteBoard;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using TalveLix.Component;
using TalveLix.Log;
using WhiteBoardDll;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.VersionController;
using YxFudao_PC.View;
using YxFudao_PC.View.ClassRoom_new;
using FrmAlert = YxFudao_PC.View.FrmAlert;
using KitConstants = CaldeTix.Component.Constants;
using KitGlobal = CaldeTix.Process.Common.Config.Global;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public class ClassMainForm : Form, ClassSessionListener, IUIMessageHandler
    {
        private readonly JoinRoomResult roomInfo;
        private readonly string rtcLogPath;

        private Panel pnlTop;
        private Label lblTitle;
        private Button btnUploadLog;
        private Button btnMin;
        private Button btnExit;
        private Button btnChat;
        private Button btnRes;
        private Panel panelBody;

        private DrawBoard whiteBoard;
        private ClassSession classSession;
        private DrawBoardToolForm toolForm;
        private FrmAlert recoverAlert;
        private bool isLeaving = false;
        private bool isClassFinished = false;
        private int classTotalSecond = 0;

        public ClassMainForm(object classInfo, Hashtable config)
        {
            this.roomInfo = classInfo as JoinRoomResult;
            this.rtcLogPath = config == null ? "" : config["rtcLogPath"] as string;
            InitializeComponent();
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        #region 进入课堂

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (roomInfo == null)
            {
                LogManager.WriteError("[ClassMainForm] no room info, the classroom is not opened");
                leaveClass(DialogResult.OK);
                return;
            }
            // Opened from the message loop, as .NET raises Shown inside ShowDialog's loop: Mono raises it before its
            // modal loop disables every other form, which then took the tool layer and the alerts opened here too.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    openClass();
                }
                catch (Exception ex)
                {
                    LogManager.WriteError("[ClassMainForm] open classroom failed: " + ex.Message, ex);
                    leaveClass(DialogResult.OK);
                }
            }));
        }

        /// <summary>
        /// Builds the board, the class session on it and the kit's managers, lays the tool layer
        /// over the board and starts the recovery, which opens the session once the pages exist.
        /// </summary>
        private void openClass()
        {
            KitGlobal.SetRoomInfo(roomInfo);
            Global.g_isInClassRooom = true;

            // The board keeps 18 px for its scroll bar and 1 px of margin, as the older board does.
            Size boardSize = new Size(Math.Max(1, panelBody.ClientSize.Width - 18 - 1), Math.Max(1, panelBody.ClientSize.Height));
            whiteBoard = new DrawBoard(boardSize, 0, WhiteBoardManager.GetInstance().DrawBoardImageSavePath);
            whiteBoard.Dock = DockStyle.Fill;
            panelBody.Controls.Add(whiteBoard);

            classSession = LorroRo.NewClassSesssion(whiteBoard, roomInfo, new IFileUploaderImpl(), this);
            WhiteBoardManager.GetInstance().Init(classSession, whiteBoard);
            MediaManager.GetInstance().Init(classSession);

            toolForm = new DrawBoardToolForm();
            toolForm.Owner = this;
            placeToolForm();
            toolForm.Show();
            watchToolFormControls();
            toolForm.CheckVideoAuth();
            // The kit's first-time guide of the tool bar (shown until the user has gone through it once).
            toolForm.Guideform();

            showRecoverAlert();
            WhiteBoardManager.GetInstance().StartRecoverData();
        }

        /// <summary>The tool layer lies exactly over the board; the top bar stays free.</summary>
        private void placeToolForm()
        {
            if (toolForm == null || toolForm.IsDisposed) return;
            toolForm.SetClientRectangle(panelBody.RectangleToScreen(panelBody.ClientRectangle));
            toolForm.ClassMainFormTopBottonRectangle(pnlTop.RectangleToScreen(pnlTop.ClientRectangle));
        }

        [DllImport("gdi32")]
        private static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);
        [DllImport("gdi32")]
        private static extern int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode);
        [DllImport("gdi32")]
        private static extern bool DeleteObject(IntPtr obj);
        [DllImport("user32")]
        private static extern int SetWindowRgn(IntPtr hwnd, IntPtr region, bool redraw);
        private const int RGN_OR = 2;

        /// <summary>
        /// The tool layer's TransparencyKey colour is see-through on Windows (a layered window); Mono cannot do that, so
        /// there the layer is cut to the union of its visible controls (tool bars, page bar, ...) and the board under
        /// it shows and takes the pen. Kept in step with those controls' visibility and bounds.
        /// </summary>
        private void watchToolFormControls()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return;
            EventHandler reshape = (s, e) => shapeToolForm();
            foreach (Control c in toolForm.Controls)
            {
                c.VisibleChanged += reshape;
                c.LocationChanged += reshape;
                c.SizeChanged += reshape;
            }
            toolForm.ControlAdded += (s, e) =>
            {
                e.Control.VisibleChanged += reshape;
                e.Control.LocationChanged += reshape;
                e.Control.SizeChanged += reshape;
                shapeToolForm();
            };
            toolForm.SizeChanged += reshape;
            shapeToolForm();
        }

        private void shapeToolForm()
        {
            if (toolForm == null || toolForm.IsDisposed || !toolForm.IsHandleCreated) return;
            IntPtr region = CreateRectRgn(0, 0, 0, 0);
            foreach (Control c in toolForm.Controls)
            {
                if (!c.Visible) continue;
                IntPtr part = CreateRectRgn(c.Left, c.Top, c.Right, c.Bottom);
                CombineRgn(region, region, part, RGN_OR);
                DeleteObject(part);
            }
            SetWindowRgn(toolForm.Handle, region, true);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            placeToolForm();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (toolForm == null || toolForm.IsDisposed) return;
            toolForm.OnFormMinimize(this.WindowState == FormWindowState.Minimized);
            if (this.WindowState != FormWindowState.Minimized)
            {
                placeToolForm();
            }
        }

        #endregion

        #region 画板恢复

        private void showRecoverAlert()
        {
            recoverAlert = new FrmAlert(AlertType.Yes, "提示", "正在恢复本节课画板的历史内容，请稍等...", "退出课堂", "");
            // The alert has no close button: its only way out is leaving the classroom.
            recoverAlert.bt_Close_Visible(false);
            recoverAlert.YesHandler += (s, args) =>
            {
                WhiteBoardManager.GetInstance().StopRecoverData();
                recoverAlert.InvokeClose();
                leaveClass(DialogResult.OK);
            };
            recoverAlert.TopMost = true;
            recoverAlert.Show(this);
        }

        private void onRecoverError(bool isLastTime)
        {
            FrmAlert alert;
            if (isLastTime)
            {
                alert = new FrmAlert(AlertType.Yes, "提示", "画板历史内容多次同步失败，无法上课，建议您及时联系跟进老师，对本节课结算做合适处理", "退出课堂", "");
            }
            else
            {
                alert = new FrmAlert(AlertType.YesOrNo, "提示", "画板历史内容同步失败，请检查当前网络质量", "退出课堂", "继续同步");
            }
            alert.bt_Close_Visible(false);
            alert.YesHandler += (s, args) =>
            {
                alert.InvokeClose();
                leaveClass(DialogResult.OK);
            };
            alert.NoHandler += (s, args) =>
            {
                alert.InvokeClose();
                if (recoverAlert != null && !recoverAlert.IsDisposed) recoverAlert.InvokeShow();
                WhiteBoardManager.GetInstance().RetryRecoverData();
            };
            alert.TopMost = true;
            alert.Show(this);
        }

        #endregion

        #region 退出课堂

        /// <summary>
        /// As the older board's exit for a timetable lesson (Q&A calls open the older board): the
        /// teacher may end it (下课) once its scheduled length has passed, or leave for a while; others leave.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (isTeacher && classTotalSecond / 60 >= (int)TimeHelper.GetTwoTimeDiffMS(Global.g_startNormalTime, Global.g_endNormalTime) / 60000)
            {
                confirm("请选择并确认退出方式", "下课", "短暂退出", () => confirm("选择下课后，本节课将被终止，不能再进入课堂，请确认是否要下课", "确认要下课", "我再想一想",
                    () => UIMessageDisptcher.Instance.PushMessage(KitConstants.TRY_FINISH_CLASS)), () => leaveClass(DialogResult.OK));
            }
            else
            {
                confirm("确定要退出课堂吗？", "退出课堂", "取消", () => { if (!isTeacher) startRemark(); leaveClass(DialogResult.OK); });
            }
        }

        private void confirm(string message, string yes, string no, Action onYes, Action onNo = null)
        {
            FrmAlert alert = new FrmAlert(AlertType.YesOrNo, "提示", message, yes, no);
            alert.YesHandler += (s, args) => { alert.InvokeClose(); onYes(); };
            alert.NoHandler += (s, args) => { alert.InvokeClose(); if (onNo != null) onNo(); };
            alert.TopMost = true;
            alert.ShowDialog(this);
        }

        /// <summary>The teacher's 下课, as the older board's: the rating, the end-class request, then leaving.</summary>
        private void finishClass()
        {
            isClassFinished = true;
            startRemark();
            DrawBoardMainForm.AsyncRealEndClass();
            leaveClass(DialogResult.OK);
        }

        private void startRemark()
        {
            DrawBoardMainForm.StartRemark(Global.utype, classTotalSecond, WhiteBoardManager.GetInstance().LessonReportClassConfig);
        }

        /// <summary>
        /// Closes the session and the kit's windows once, then ends the dialog with result (OK: the
        /// lesson was left; Abort: the user was put out and must sign in again).
        /// </summary>
        private void leaveClass(DialogResult result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => leaveClass(result)));
                return;
            }
            if (isLeaving) return;
            isLeaving = true;
            YxLogger.Info(string.Format("[ClassMainForm] leave classroom, result={0}", result));
            UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            try
            {
                if (classSession != null)
                {
                    if (result == DialogResult.Abort) classSession.SetCloseReason(FenvaTix.Core.Classroom.CloseReason.KickOut);
                    classSession.Close();
                }
                if (recoverAlert != null && !recoverAlert.IsDisposed) recoverAlert.Close();
                if (toolForm != null && !toolForm.IsDisposed)
                {
                    toolForm.Dispose();
                    toolForm.Close();
                }
                WhiteBoardManager.GetInstance().DisposeWorkerFreePeriods();
                WhiteBoardManager.GetInstance().Dispose(isClassFinished);
            }
            catch (Exception ex)
            {
                LogManager.WriteError("[ClassMainForm] leave classroom: " + ex.Message, ex);
            }
            Global.g_isInClassRooom = false;
            this.DialogResult = result;
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A close from the system menu or the task bar leaves the lesson like the exit button.
            if (!isLeaving)
            {
                e.Cancel = true;
                leaveClass(DialogResult.OK);
                return;
            }
            base.OnFormClosing(e);
        }

        private void btnUploadLog_Click(object sender, EventArgs e)
        {
            // As in the older classroom window: the rtc log is zipped and uploaded on a worker
            // thread while the feedback form is open.
            Task.Run(() =>
            {
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.RtcLogUploadTrigger, true), "agora log file upload, mode = manual");
                try
                {
                    if (!string.IsNullOrEmpty(rtcLogPath))
                    {
                        FileHelper.UploadAgoraLog(rtcLogPath, rtcLogPath + ".zip");
                    }
                    StaticLogInfoBll.Instance.ForceUploadLog(false, true);
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(string.Format("手动上传日志出现异常:{0}", ex.Message));
                }
            });
            FrmClassFeedback frm = new FrmClassFeedback();
            frm.ShowDialog(this);
        }

        #endregion

        #region 课堂提示

        private void showStateTip(string tip, int seconds)
        {
            UIMessageDisptcher.Instance.PushMessage(KitConstants.SHOW_CLASS_STATE_TIP, new object[] { tip, seconds });
        }

        private bool isTeacher
        {
            get { return Global.utype == SynerelApi.UserType.teacher; }
        }

        private void runOnForm(Action action)
        {
            if (this.IsDisposed || !this.IsHandleCreated || isLeaving) return;
            this.BeginInvoke(new MethodInvoker(() => action()));
        }

        #endregion

        #region IUIMessageHandler

        public bool IsInterestEvent(string eventname)
        {
            return eventname == KitConstants.RECOVERING_DRAWBOARD_DATA
                || eventname == KitConstants.RECOVER_DRAWBOARD_DATA_COMPLETE
                || eventname == KitConstants.RECOVER_DRAWBOARD_DATA_ERROR
                || eventname == KitConstants.SHOW_CLASS_KICKOUT_HINT
                || eventname == KitConstants.TRY_FINISH_CLASS;
        }

        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == KitConstants.RECOVERING_DRAWBOARD_DATA)
            {
                runOnForm(() => { if (recoverAlert != null && !recoverAlert.IsDisposed) recoverAlert.UpdateMessgage(data as string); });
            }
            else if (eventname == KitConstants.RECOVER_DRAWBOARD_DATA_COMPLETE)
            {
                runOnForm(() => { if (recoverAlert != null && !recoverAlert.IsDisposed) recoverAlert.Close(); });
            }
            else if (eventname == KitConstants.RECOVER_DRAWBOARD_DATA_ERROR)
            {
                bool isLastTime = data is bool && (bool)data;
                runOnForm(() => onRecoverError(isLastTime));
            }
            else if (eventname == KitConstants.SHOW_CLASS_KICKOUT_HINT)
            {
                leaveClass(DialogResult.Abort);
            }
            else if (eventname == KitConstants.TRY_FINISH_CLASS)
            {
                runOnForm(finishClass);
            }
        }

        public string GetHandlerName()
        {
            return "ClassMainForm_" + this.GetHashCode();
        }

        #endregion

        #region ClassSessionListener

        public void OnClassSessionSyncStart()
        {
            WhiteBoardManager.GetInstance().OnSyncStart();
        }

        public void OnClassSessionSyncProgress(int curr, int total)
        {
            WhiteBoardManager.GetInstance().OnSyncProgress(curr, total);
        }

        public void OnClassSessionSyncCompleted()
        {
            WhiteBoardManager.GetInstance().OnSyncCompleted();
        }

        public void OnClassSessionSyncError()
        {
            WhiteBoardManager.GetInstance().OnSyncError();
        }

        public void OnClassSessionClassFinished()
        {
            YxLogger.Info("【ClassSession】课堂结束");
            isClassFinished = true;
            showStateTip(isTeacher ? EnumHelper.GetDescription(TeacherToastText.TextClassOver) : EnumHelper.GetDescription(StudentToastText.TextClassOver), -1);
        }

        /// <summary>
        /// The core has already closed the session. A sign-in of the same account in another room
        /// (RTM kick-out) ends the dialog with Abort; any other error is shown and ends it with OK.
        /// </summary>
        public void OnClassSessionError(ClassSessionErrorCode errorCode, int reason)
        {
            LogManager.WriteError(string.Format("【课堂错误】errorCode={0}, reason={1}", errorCode, reason));
            if (errorCode == ClassSessionErrorCode.RTM_KICKOUT)
            {
                leaveClass(DialogResult.Abort);
                return;
            }
            runOnForm(() =>
            {
                var alert = new FrmAlert(AlertType.Yes, "提示", string.Format("课堂出现异常（{0}:{1}），请退出课堂后重新进入", (int)errorCode, reason), "退出课堂", "");
                alert.bt_Close_Visible(false);
                alert.YesHandler += (s, args) =>
                {
                    alert.InvokeClose();
                    leaveClass(DialogResult.OK);
                };
                alert.ShowDialog(this);
            });
        }

        public void OnClassSessionWarning(ClassSessionWarningCode warningCode, int reason)
        {
            LogManager.WriteInfo(string.Format("【课堂警告】warningCode={0}, reason={1}", warningCode, reason));
        }

        public void OnClassSessionDisconnected()
        {
            UIMessageDisptcher.Instance.PushMessage(KitConstants.SHOW_CLASS_NETWORK_TIP, "网络断开，正在重连... 请稍等");
        }

        public void OnClassSessionReconnected()
        {
            UIMessageDisptcher.Instance.PushMessage(KitConstants.HIDE_CLASS_NETWORK_TIP, true);
        }

        public void OnClassSessionDisconnected(bool isOtherSide, bool isRtcDisconnect)
        {
            var description = ClassDisconnectTipHelper.GetDisconnectDescriptionType(ClassDisconnectTipHelper.GetDisconnectType(isOtherSide, isRtcDisconnect));
            UIMessageDisptcher.Instance.PushMessage(KitConstants.SHOW_CLASS_NETWORK_TIP, EnumHelper.GetDescription(description, true));
        }

        public void OnClassSessionReconnected(bool isOtherSide, bool isRtcDisconnect)
        {
            UIMessageDisptcher.Instance.PushMessage(KitConstants.HIDE_CLASS_NETWORK_TIP, true);
        }

        /// <summary>Only a lost link on this side offers to leave; the other side's is only logged.</summary>
        public void OnClassSessionConnectLost(bool isOtherSide, bool isRtcDisconnect)
        {
            LogManager.WriteInfo(string.Format("【网络提醒】连接超时 isOtherSide={0}, isRtc={1}", isOtherSide, isRtcDisconnect));
            if (isOtherSide) return;
            runOnForm(() =>
            {
                var description = ClassDisconnectTipHelper.GetConnectionStateChangeErrorDescriptionType(isOtherSide, isRtcDisconnect, true);
                var alert = new FrmAlert(AlertType.YesOrNo, "提示", EnumHelper.GetDescription(description, true), "退出课堂", "稍后退出");
                alert.bt_Close_Visible(false);
                alert.YesHandler += (s, args) =>
                {
                    alert.InvokeClose();
                    leaveClass(DialogResult.OK);
                };
                alert.NoHandler += (s, args) => { alert.InvokeClose(); };
                alert.TopMost = true;
                alert.ShowDialog(this);
            });
        }

        public void OnClassSessionNotifyJoinRtcFail()
        {
            runOnForm(() =>
            {
                var alert = new FrmAlert(AlertType.YesOrNo, "提示", "链接失败，请检查网络后重试", "退出课堂", "重新连接");
                alert.bt_Close_Visible(false);
                alert.YesHandler += (s, args) =>
                {
                    alert.InvokeClose();
                    leaveClass(DialogResult.OK);
                };
                alert.NoHandler += (s, args) =>
                {
                    alert.InvokeClose();
                    classSession.RetryNotifyJoinRtc();
                };
                alert.TopMost = true;
                alert.ShowDialog(this);
            });
        }

        public void OnClassSessionOtherStateChanged(Liveroom.ClientStatus state)
        {
            switch (state)
            {
                case Liveroom.ClientStatus.LossNetwork:
                    showStateTip(EnumHelper.GetDescription(UserStatusText.TextSix), 3);
                    break;
                case Liveroom.ClientStatus.Background:
                    showStateTip(EnumHelper.GetDescription(UserStatusText.TextSeven), 3);
                    break;
                case Liveroom.ClientStatus.Online:
                    showStateTip(EnumHelper.GetDescription(UserStatusText.TextEight), 3);
                    break;
                case Liveroom.ClientStatus.Offline:
                    showStateTip(EnumHelper.GetDescription(UserStatusText.TextTen), 3);
                    break;
            }
        }

        public void OnClassSessionOtherJoinRoom(bool before)
        {
            YxLogger.Info(string.Format("【对方已在课堂】:{0}", before));
            string tip;
            if (before)
            {
                tip = isTeacher ? EnumHelper.GetDescription(TeacherToastText.TextStudnetAlreadyInClassroom) : EnumHelper.GetDescription(StudentToastText.TextTeacherAlreadyEnterClassRoom);
            }
            else
            {
                tip = isTeacher ? EnumHelper.GetDescription(TeacherToastText.TextStudentEnterClassroom) : EnumHelper.GetDescription(StudentToastText.TextTeacherEntered);
            }
            showStateTip(tip, 3);
        }

        public void OnClassSessionOtherLeaveRoom()
        {
            YxLogger.Info("【对方离开课堂】");
            showStateTip(isTeacher ? EnumHelper.GetDescription(TeacherToastText.TextStudentExitClassroom) : EnumHelper.GetDescription(StudentToastText.TextTeacherExitClassRoom), 3);
        }

        public void OnClassSessionReceiveQuestion(SyncSendQuestion question)
        {
            WhiteBoardManager.GetInstance().OnReciveQuestion(question);
        }

        public void OnClassSessionReceiveGif(SyncSendReward gifInfo)
        {
            WhiteBoardManager.GetInstance().OnReciveGif(gifInfo);
        }

        public void OnClassSessionRemoteEnableVideo(bool enable)
        {
            var video = MediaManager.GetInstance().GetVideoManger();
            if (video != null) runOnForm(() => video.UpdateRemoteVideoStatus(enable));
        }

        public void OnClassSessionRemoteEnableCamera(bool enable)
        {
            var video = MediaManager.GetInstance().GetVideoManger();
            if (video != null) runOnForm(() => video.UpdateVideoCanvasStatus(enable));
        }

        public void OnClassSessionOtherEnableVideo(bool enable)
        {
            var video = MediaManager.GetInstance().GetVideoManger();
            if (video != null) runOnForm(() => video.UpdateOtherVideoStatus(enable));
        }

        public void OnClassSessionOtherEnableCamera(bool enable)
        {
            LogManager.WriteInfo(string.Format("【第三方摄像头】enable={0}", enable));
        }

        // The kit's tool layer draws no link-quality meter, so the quality reports are not shown.
        public void OnClassSessionLocalAudioQuality(AudioQuality quality)
        {
        }

        public void OnClassSessionRemoteAudioQuality(AudioQuality quality)
        {
        }

        public void OnClassSessionOtherAudioQuality(AudioQuality quality)
        {
        }

        public void OnClassSessionRefreshRoomState(RoomStatusResult roomState)
        {
            LogManager.WriteInfo("【ClassSession】房间状态刷新");
            if (isLeaving) return;
            // The lesson's length so far, for the kit's end-of-lesson tips and the rating.
            classTotalSecond = roomState.duration;
            // The teacher's 在线 list (the kit's ucMemberList) follows the room's members.
            List<ClientInfo> members = new List<ClientInfo> { roomState.clientInfo };
            if (roomState.othersClientInfo != null) members.AddRange(roomState.othersClientInfo);
            foreach (string name in new[] { roomInfo.lessonInfo.teacherUsername, roomInfo.lessonInfo.studentUsername })
                if (!members.Exists(m => m != null && m.username == name)) UIMessageDisptcher.Instance.PushMessage(KitConstants.LIST_REMOVE_USER, name);
            foreach (ClientInfo m in members) UIMessageDisptcher.Instance.PushMessage(KitConstants.LIST_UPDATE_USER, m);
            WhiteBoardManager.GetInstance().showEndClassTip(roomState.duration / 60);
        }

        /// <summary>The session's rtc token is about to expire: confirming renews it (ReAuth).</summary>
        public void OnClassSessionWillExpire()
        {
            YxLogger.Info("【RTC Token】即将过期");
            runOnForm(() =>
            {
                var alert = new FrmAlert(AlertType.Yes, "温馨提示", "您保持在课堂时间很久了，注意保护眼睛哦！", "我知道了", "");
                alert.YesHandler += (s, args) =>
                {
                    alert.InvokeClose();
                    classSession.ReAuth();
                };
                alert.TopMost = true;
                alert.ShowDialog(this);
            });
        }

        public void OnClassSessionUpMic(string realname, bool isUpMicSuccess)
        {
            LogManager.WriteInfo(string.Format("【上麦】{0}:{1}", realname, isUpMicSuccess));
        }

        public void OnClassSessionDownMic(string realname, bool isDownMicSuccess)
        {
            LogManager.WriteInfo(string.Format("【下麦】{0}:{1}", realname, isDownMicSuccess));
        }

        public void OnClassSessionInviteMicResult(string realname, bool isAgree)
        {
            LogManager.WriteInfo(string.Format("【邀请上麦】{0}:{1}", realname, isAgree));
        }

        public void OnClassSessionJoinRtc()
        {
            LogManager.WriteInfo("【RTC】加入音视频频道");
        }

        public void OnClassSessionLeaveRtc()
        {
            LogManager.WriteInfo("【RTC】离开音视频频道");
        }

        #endregion

        private Button topButton(string text, int width, EventHandler click)
        {
            Button btn = new Button();
            btn.Dock = DockStyle.Right;
            btn.Width = width;
            btn.Text = text;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ForeColor = Color.White;
            btn.BackColor = Color.Transparent;
            btn.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btn.Cursor = Cursors.Hand;
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblTitle = new Label();
            this.panelBody = new Panel();
            this.btnExit = topButton("退出课堂", 90, btnExit_Click);
            this.btnMin = topButton("—", 40, (s, e) => { this.WindowState = FormWindowState.Minimized; });
            this.btnUploadLog = topButton("上报问题", 90, btnUploadLog_Click);
            // The kit's side panel (DrawBoardToolForm.ShowRightContainer) is opened from the top bar: chat and resources.
            this.btnChat = topButton("聊天", 60, (s, e) => { if (toolForm != null && !toolForm.IsDisposed) toolForm.ShowRightContainer("聊天"); });
            this.btnRes = topButton("资源", 60, (s, e) => { if (toolForm != null && !toolForm.IsDisposed) toolForm.ShowRightContainer("资源"); });
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Text = string.Format(YxFudao_PC.UtilityHelper.Constants.ApplicationChineseName + " V{0}{1}-{2}", YxFudao_PC.UtilityHelper.Utility.GetAppVersion(), Global.IsTestEnv() ? "-测试环境" : "", VersionHelper.Instance.InnerNewVersion);
            this.pnlTop.BackColor = Global.utype == SynerelApi.UserType.student ? Color.FromArgb(29, 173, 246) : Color.FromArgb(244, 102, 75);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 38;
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.btnChat);
            // The kit builds its resource board for students only (DrawBoardRightContainer).
            if (Global.utype == SynerelApi.UserType.student) this.pnlTop.Controls.Add(this.btnRes);
            this.pnlTop.Controls.Add(this.btnUploadLog);
            this.pnlTop.Controls.Add(this.btnMin);
            this.pnlTop.Controls.Add(this.btnExit);
            this.panelBody.BackColor = Color.White;
            this.panelBody.Dock = DockStyle.Fill;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1280, 904);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.Text = YxFudao_PC.UtilityHelper.Constants.ApplicationChineseName;
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
