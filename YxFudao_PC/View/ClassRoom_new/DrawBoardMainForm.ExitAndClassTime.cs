/*
 * Handles leaving the classroom, the end-of-lesson rating, the course-detail popup and
 * class-duration reminders for the drawing-board control. ExitClass picks a close path by lesson
 * type; CloseNormalclass asks for confirmation, then may call StartRemark and AsyncRealEndClass
 * before CloseClassShow, which runs ClearAll and tears down windows and global classroom state.
 * The notice-time settings are loaded in the background into lessonReportClassConfig and
 * teacherQuitClassNoticeTime; StartRemark and showEndClassTip read them later, so defaults are set
 * first. showEndClassTip starts bgWorkerFreePeriods, whose two handlers fetch the student's
 * remaining periods and show the matching end-of-class toast.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

using FenvaTix.Core;
using FenvaTix.Core.Classroom;

using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using RobotpenGateway;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {

        /// <summary>
        /// Tears down the classroom in a fixed order. The network-quality timer stops first so
        /// updateNetQuality no longer fires, then the RTC log upload and used-courseware post run
        /// off the UI thread. The class session is closed before ClearAll, and board images are
        /// deleted when deleImg is set or the teacher has really ended the lesson. Global classroom
        /// state is reset, child windows are hidden or disposed, and
        /// CloseNewDrwaBoardMainFormHandler is raised only at the very end.
        /// </summary>
        public void CloseClassShow(bool deleImg = false)
        {
            if (tickTime != null)
            {
                tickTime.Stop();
                tickTime.Dispose();
            }
            //异步上传声网rt日志
            Task.Run(() =>
            {
                string log_info = string.Format("agora log file upload, mode = {0}", "active close");
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.voice, true), log_info);
                // The zip path is the log path with ".zip" appended; FileHelper.UploadAgoraLog
                // receives both paths.
                string log_file_path_zip = this.agora_rtc_log_path + ".zip";
                FileHelper.UploadAgoraLog(this.agora_rtc_log_path, log_file_path_zip);
            });
            if (classSession != null)
            {
                classSession.Close();
            }
            // The courseware list is posted only when at least one item was recorded; the response
            // is not used.
            if (cwinfo != null && cwinfo.CourseWaresInfoList.Count > 0)
            {
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.DoWork += (s, r) =>
                {
                    HttpResponseResult uploadResult = TeacherFlatApi.PostUsedWares(cwinfo);
                };
                bgWorker.RunWorkerAsync();
            }
            ClearAll(deleImg || TeacherRealLeaveRoom);

            // Detaches the board control from its container before the global reference is
            // cleared, so nothing still points at a board that has been shut down.
            if (Global.g_NewDrawBoard != null && Global.g_NewDrawBoard.Parent != null)
            {
                Global.g_NewDrawBoard.Parent.Controls.Remove(Global.g_NewDrawBoard);
            }
            Global.g_NewDrawBoard = null;
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.GLOBAL, true), "exit classroom");
            GC.Collect();
            Global.CurrentFudaoData = null;
            Global.g_isInClassRooom = false;
            Global.g_startTime = 0;
            if (recoverFrmAlert != null && !recoverFrmAlert.IsDisposed &&  !recoverFrmAlert.Disposing)
            {
                 recoverFrmAlert.Visible = false;
            }
           
            // Resets the shield overlay's transparency to 0 before hiding it.
            frmShield_shieldTransparentValueCallBack(0);
            frmShield.Visible = false;

            //关闭眼睛收藏窗口
            if (frmShieldEye != null)
            {
                frmShieldEye.Visible = false;
                frmShieldEye.Close();
                frmShieldEye.Dispose();
                frmShieldEye = null;
            }

            if (_resPage != null)
            {
                _resPage.Close();
                _resPage.Dispose();
                _resPage = null;
            }
            if (chatRoomFrm != null)
            {
                chatRoomFrm.Visible = false;
                chatRoomShadow.Visible = false;
                chatRoomFrm.Dispose();
                chatRoomFrm = null;
            }
            closeRotateFrm();
            if (frmEraserArea != null)
            {
                frmEraserArea.Close();
            }
            closeObserverToast();
            closeAgoraDisconnectHint();
            closeClassToastHint();
            // The worker is cancelled and dropped only while it is still running.
            if (bgWorkerFreePeriods != null && bgWorkerFreePeriods.IsBusy)
            {
                bgWorkerFreePeriods.CancelAsync();
                bgWorkerFreePeriods.Dispose();
                bgWorkerFreePeriods = null;
            }

            //关闭视频流
            if (videoFrmView != null) { videoFrmView.ExitClassCloseAllVideoFrm(); }

            // Undoes the message filter registration that this control relies on as an
            // IMessageFilter, so it stops seeing application messages after exit.
            Application.RemoveMessageFilter(this);
            if (CloseNewDrwaBoardMainFormHandler != null)
                CloseNewDrwaBoardMainFormHandler();
        }

        // 老师退出教室（结束课程）
        private void CloseNormalclass()
        {
            // Length of the scheduled slot in whole minutes. The millisecond difference is cast to
            // int and then divided by 60000 in integer math, so 2,459,999 ms gives 40.
            int shortestTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.g_startNormalTime, Global.g_endNormalTime) / 60000;
            // A teacher who has reached the full slot length chooses between ending the lesson and
            // a short exit; a teacher below it goes to CloseClassBeforeFiveMinu instead.
            if (mUserType == UserType.teacher)
            {
                if (curTotalMinutes >= shortestTime)
                {
                    m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "请选择并确认退出方式", "下课", "短暂退出");
                    m_alert.bt_Close_Visible(true);
                    m_alert.YesHandler += new EventHandler((obj, args) =>
                    {
                        YxLogger.Info("【画板Info】:老师点击“下课”...");
                        m_alert.InvokeClose();
                        // A second confirmation replaces m_alert, because ending the lesson means
                        // the classroom cannot be entered again.
                        m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "选择下课后，本节课将被终止，不能再进入课堂，请确认是否要下课", "确认要下课", "我再想一想");
                        m_alert.bt_Close_Visible(false);
                        m_alert.YesHandler += new EventHandler((objtmp, argstmp) =>
                        {
                            YxLogger.Info("【画板Info】:老师点击“确认要下课”...");
                            m_alert.InvokeClose();
                            StartRemark();
                            AsyncRealEndClass();
                            // TeacherRealLeaveRoom is set before CloseClassShow, and ClearAll
                            // reads it there to decide whether board images are deleted.
                            TeacherRealLeaveRoom = true;
                            CloseClassShow(true);
                        });
                        m_alert.NoHandler += new EventHandler((objtmp, argstmp) =>
                        {
                            YxLogger.Info("【画板Info】:老师点击“我再想一想”...");
                            m_alert.InvokeClose();
                        });
                        m_alert.ShowDialog();
                    });
                    m_alert.NoHandler += new EventHandler((obj, args) =>
                    {
                        YxLogger.Info("【画板Info】:老师点击“短暂退出”...");
                        CloseClassShow(false);
                        m_alert.InvokeClose();
                    });
                    m_alert.ShowDialog();
                }
                else
                {
                    CloseClassBeforeFiveMinu();
                }
            }
            else
            {
                // Students and parents get a single confirmation, then the rating step and a close
                // that keeps the lesson open.
                m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "确认退出课堂？", "确认", "取消");
                m_alert.bt_Close_Visible(true);
                m_alert.YesHandler += new EventHandler((obj, args) =>
                {
                    m_alert.InvokeClose();
                    StartRemark();
                    CloseClassShow(false);
                });
                m_alert.NoHandler += new EventHandler((obj, args) => m_alert.InvokeClose());
                m_alert.ShowDialog();
            }

        }

        /// <summary>
        /// Sends the end-class request on a BackgroundWorker thread using the current lesson token.
        /// DoWork stores true or false in Result, and the completed handler shows a top-most
        /// failure toast when it is false.
        /// </summary>
        internal static void AsyncRealEndClass()
        {
            BackgroundWorker work = new BackgroundWorker();
            work.DoWork += (s, r) =>
            {
                HttpResponseResult healthRequestResult = TeacherFlatApi.DeleteClassroom(Global.g_lessonToken);
                if (healthRequestResult.CurrentErrorType != ErrorCode.SUCCESS)
                {
                    r.Result = false;
                    YxLogger.Error("【ERROR】下课失败！");
                }
                else
                {
                    r.Result = true;
                    YxLogger.Info("发送下课成功");
                }
                LogManager.WriteInfo(string.Format("发送下课:{0}", r.Result));
            };
            work.RunWorkerCompleted += (s, e) =>
            {
                if (!(bool)e.Result)
                {
                    FrmAlert alert = new FrmAlert(AlertType.Toast, "下课失败", "你目前的下课操作失败", "", "") { TopMost = true };
                    alert.ShowDialog();
                }
            };
            work.RunWorkerAsync();
        }

        #region 退出课堂
        /// <summary>
        /// Opens the teacher settings frame just to the right of the lower-left button panel, with
        /// its bottom 25 pixels below that panel's bottom.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            this.classTeacherSetFrm.Location = new Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - classTeacherSetFrm.Height + 25);
            this.classTeacherSetFrm.Visible = true;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            Button btn = (Button)sender;
            // The button that currently owns an open popup keeps its highlighted image.
            if (btn == curOperateOtherBotton)
                return;

            SetTargetBtnBackImg(btnClose, 0);
        }

        /// <summary>
        /// Entry point for leaving the classroom. It does nothing while isDurationEffective is
        /// false or during a local test, records a quit-click statistic, and then sends QA lessons
        /// to CloseQAclass. Normal, trial and soft-check lessons go to CloseNormalclass; any other
        /// type is only logged.
        /// </summary>
        private void ExitClass()
        {
            if (!isDurationEffective) return;
            YxLogger.Info("【画板Info】:点击退出课堂...");
            if (Global.IsLocalTest) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.action, StaticsEvent.teacherNormalClass_ClickQuitClass.ToString());
            if (Global.g_lessonType == SchedulingLessonType.QALESSON)
            {
                CloseQAclass();
            }
            else if (Global.g_lessonType == SchedulingLessonType.NORMALLESSON || Global.g_lessonType == SchedulingLessonType.TRIALLESSON || Global.g_lessonType == SchedulingLessonType.SOFTCHECKLESSON)
            {
                CloseNormalclass();
            }
            else
            {
                YxLogger.Error("【ERROR】关闭课堂,课堂类型错误");
            }
        }
        #endregion

        /// <summary>
        /// True only when both the pen gateway DLL and its USB wrapper DLL are present in the
        /// running root path.
        /// </summary>
        private bool IsRobotDllExist()
        {
            string robotPenPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "RobotpenGateway.dll");
            string robotWrapperPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "RobotUsbWrapper.dll");
            if (File.Exists(robotPenPath) && File.Exists(robotWrapperPath))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Turns pen events into real mouse input on the board. An event equal to the last one
        /// handled is ignored. Disabled and Enable states show a toast, and Leave does nothing.
        /// Every other state moves the system cursor to the mapped point; DrawBegin also sends a
        /// left-button press and DrawEnd a left-button release, so a pen stroke becomes a mouse
        /// drag.
        /// </summary>
        private void Instance_robotPenPostionCallBack(RobotPenPointDataMeta datameta)
        {
            int Offset = 55;
            if (datameta == null)
                return;
            if (curRobotPenPointData != null && curRobotPenPointData.IsSame(datameta) == true)
                return;
            // The mapping height defaults to the primary working-area height plus 30, but the
            // parent's height is used whenever the control has a parent.
            int screenHeightDefault = Screen.PrimaryScreen.WorkingArea.Height + 30;
            if (this.Parent != null)
            {
                screenHeightDefault = this.Parent.Height;
            }
            // The mapping area is the real page width widened by Offset (55), and the point origin
            // is shifted by -55 to match. Both feed GetPointToDrawBoard.
            Size curangRange = new Size(whiteBoard.RealPageSize.Width + Offset, screenHeightDefault);
            if (datameta.ePenStatus == PenStatus.Disabled)
            {
                this.curRobotPenPointData = datameta;
                FrmAlert alert = new FrmAlert(AlertType.Toast, "罗伯特手写笔-P1", "手写笔不可用", "", "");
                alert.ShowDialog();
            }
            else if (datameta.ePenStatus == PenStatus.Enable)
            {
                this.curRobotPenPointData = datameta;
                FrmAlert alert = new FrmAlert(AlertType.Toast, "罗伯特手写笔-P1", "手写笔已连接", "", "");
                alert.ShowDialog();
            }
            else if (datameta.ePenStatus == PenStatus.Leave)
            {

            }
            else
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                Point drawPoint = datameta.GetPointToDrawBoard(new Point(-Offset, 0), curangRange, ScreenStyle.Horizon);
                Point ScreenPoint = this.PointToScreen(drawPoint);
                Win32.SetCursorPos(ScreenPoint.X, ScreenPoint.Y);
                if (datameta.ePenStatus == PenStatus.DrawBegin)
                {
                    Win32.mouse_event((int)Win32.MouseEventFlags.LEFTDOWN, 0, 0, 0, 0);
                }
                if (datameta.ePenStatus == PenStatus.DrawEnd)
                {
                    Win32.mouse_event((int)Win32.MouseEventFlags.LEFTUP, 0, 0, 0, 0);
                }
            }
            // The last event is stored for every state, including Leave, so the duplicate check at
            // the top compares against it.
            this.curRobotPenPointData = datameta;
        }

        #region clear
        /// <summary>
        /// Resets the board and drops per-class resources; deleImg is passed to whiteBoard.Reset.
        /// CloseClassShow calls it with deleImg or TeacherRealLeaveRoom.
        /// </summary>
        public void ClearAll(bool deleImg = false)
        {
            if (ansSelectedComp != null)
            {
                ansSelectedComp.Visible = false;
                ansSelectedComp.Close();
                ansSelectedComp.Dispose();
                ansSelectedComp = null;
            }
            whiteBoard.Reset(deleImg);
            try
            {
                // The pen callback is touched only when the pen DLLs exist; the empty catch
                // swallows any exception from unsubscribing.
                if (IsRobotDllExist())
                {
                    RobotPenHelper.Instance.robotPenPostionCallBack -= Instance_robotPenPostionCallBack;
                }
            }
            catch { }
            loadCourseImgComp.ClearAll();
            if (mChartDrawBoardFrm != null)
            {
                mChartDrawBoardFrm.Dispose();
                mChartDrawBoardFrm = null;
            }
        }
        #endregion

        private void StartRemark()
        {
            // Passes this control's user type, total class seconds and loaded notice-time config
            // to the static overload.
            StartRemark(mUserType, classTotalSecond, lessonReportClassConfig);
        }

        /// <summary>The rating at the end of a lesson, also shown by version 2's ClassMainForm.</summary>
        internal static void StartRemark(UserType mUserType, int classTotalSecond, LessonReportNoticeTime lessonReportClassConfig)
        {
            // Defaults in minutes, used when no config has been loaded.
            int formalLessonNoticeTime = 25;
            int freeLessonNoticeTime = 20;
            if (lessonReportClassConfig != null)
            {
                formalLessonNoticeTime = lessonReportClassConfig.formalLesson;
                freeLessonNoticeTime = lessonReportClassConfig.freeLesson;
            }
            // Soft-check lessons get no rating. In QA lessons only non-teachers rate the teacher.
            if (Global.g_lessonType == SchedulingLessonType.SOFTCHECKLESSON)
            {
                return;
            }
            else if (Global.g_lessonType == SchedulingLessonType.QALESSON)
            {
                //教师答疑课模块                             
                if (mUserType != UserType.teacher)
                {
                    FrmStuEvaluateTeacher frmEvaluateTeacher = new FrmStuEvaluateTeacher();
                    frmEvaluateTeacher.ShowDialog();
                }
            }
            else//正式课试听课模块
            {
                // The minimum class length a student needs before rating: freeLesson minutes for
                // trial lessons, formalLesson minutes for normal lessons, and 0 for any other
                // type. With formalLesson 25, the student form appears only once classTotalSecond
                // reaches 1500.
                int nCanChangeTime = 0;
                if (Global.g_lessonType == SchedulingLessonType.TRIALLESSON)
                {
                    nCanChangeTime = freeLessonNoticeTime;
                }
                else if (Global.g_lessonType == SchedulingLessonType.NORMALLESSON)
                {
                    nCanChangeTime = formalLessonNoticeTime;
                }
                int nRealClassTime = classTotalSecond;
                // Teachers always get the student evaluation form for normal, trial and other
                // non-QA lessons, whatever the class length.
                if (mUserType == UserType.teacher)
                {
                    FrmEvaluateStudent6040 FrmEvaluateTeacher = new FrmEvaluateStudent6040() { TopMost = true };
                    FrmEvaluateTeacher.ShowDialog();
                }
                else
                {
                    if (mUserType != UserType.teacher && nRealClassTime >= nCanChangeTime * 60)
                    {
                        FrmStuEvaluateTeacher frmStuEvaluateTeacher = new FrmStuEvaluateTeacher() { TopMost = true };
                        frmStuEvaluateTeacher.ShowDialog();
                    }
                }

            }
        }

        #region 课程详情
        private void btn_CourseExtenInfo_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            YxLogger.Info("【画板Info】:点击课程详情...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.action, StaticsEvent.teaStu_ClickHelp.ToString());

            // The detail form is created lazily and again after it has been disposed; if creation
            // fails, the click is dropped.
            if ((mCourseDetaiFrm == null || mCourseDetaiFrm.IsDisposed || mCourseDetaiFrm.Disposing))
            {
                if (!CreateCourseDetaiFrm())
                    return;
            }

            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);

            if (!mCourseDetaiFrm.Visible)
            {
                mCourseDetaiFrm.BringToFront();
                mCourseDetaiFrm.Visible = true;
            }

            whiteBoard.SetNextFocus();
            // Rapid-click detection. The first three clicks are only time-stamped. Later, if the
            // first and last stamps are within 2000 ms, the video quick-show is offered and the
            // list is kept, so each later click offers it again. Otherwise the list is cleared,
            // and this click is not recorded.
            if (clickdtlist.Count >= 3)
            {
                double difft = TimeHelper.GetTwoTimeDiffMS(clickdtlist[0], clickdtlist[clickdtlist.Count - 1]);
                if (difft <= 2000)
                {
                    //弹出托尾
                    if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Video))
                    {
                        QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Video, 1);
                    }

                }
                else
                {
                    clickdtlist.Clear();
                }
            }
            else
            {
                clickdtlist.Add(DateTime.Now);
            }


        }

        /// <summary>
        /// Shows the detail form while the cursor is inside the button's own bounds and hides it
        /// once the cursor leaves them. This reads mCourseDetaiFrm, so the form must already exist.
        /// </summary>
        private void btn_CourseExtenInfo_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;

            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);

            Rectangle panelrect = new Rectangle(0, 0, btn_CourseExtenInfo.Width, btn_CourseExtenInfo.Height);
            if (!panelrect.Contains(e.Location))
            {
                mCourseDetaiFrm.Visible = false;
            }
            else
            {
                // Places the form beside the lower-left panel, lifted by its own height plus the
                // close button's height so it sits above the close button.
                mCourseDetaiFrm.Location = new Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
                mCourseDetaiFrm.Visible = true;
                SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
            }

            whiteBoard.SetNextFocus();
        }

        private void btn_CourseExtenInfo_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
                return;

            SetTargetBtnBackImg(btn_CourseExtenInfo, 0);
        }

        /// <summary>
        /// Builds the course-detail form, wires its mute and close callbacks, embeds it in this
        /// control hidden, and starts the network-quality timer. It returns false on any exception,
        /// and the click handler then aborts.
        /// </summary>
        private bool CreateCourseDetaiFrm()
        {
            try
            {
                // Network-quality thresholds as percentages; the board config overrides both when
                // it has a netStateLevel section.
                int NetStateGood = 80;     // 信号质量优秀(80%)    1级：0~20%  2级：20%~40%  3级：40%~60%   4级：60%~80%  5级：80%~100%
                int NetStateOk = 30;       // 信号质量一般(30%)

                if (Global.g_BpConfig != null && Global.g_BpConfig.netStateLevel != null)
                {
                    NetStateGood = Global.g_BpConfig.netStateLevel.net_state_good;
                    NetStateOk = Global.g_BpConfig.netStateLevel.net_state_ok;
                }

                mCourseDetaiFrm = new CourseDetailForm(NetStateGood, NetStateOk, mUserType);
                mCourseDetaiFrm.SetClassSession(this.classSession);
                mCourseDetaiFrm.SetClassObserverChangeCallback(onObserverChange);
                mCourseDetaiFrm.VisibleChanged += new EventHandler(this.mCourseDetaiFrm_VisibleChanged);
                //设置
                mCourseDetaiFrm.MuteHandle += new CourseDetailForm.MuteDelegate(e =>
                {
                    // Muting from the detail form is copied to the mute field, the teacher
                    // settings frame and TeacherSetMicMute so all three agree.
                    mute = e;
                    this.classTeacherSetFrm.SetBtn_Mute(e);
                    TeacherSetMicMute = e;
                    SetTargetBtnBackImg(btnClose, 0);
                });
                mCourseDetaiFrm.CloseHandler += new EventHandler((sd, et) =>
                {
                    //获取焦点
                    whiteBoard.SetNextFocus();
                });
                // 一定要设置为非顶层窗口，否则最小化画板，课程详情窗口会在桌面最前端。
                mCourseDetaiFrm.TopLevel = false;
                mCourseDetaiFrm.TopMost = true;
                this.Controls.Add(mCourseDetaiFrm);
                mCourseDetaiFrm.Location = new Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
                mCourseDetaiFrm.Visible = false;
                mCourseDetaiFrm.ShowInTaskbar = false;
                mCourseDetaiFrm.SetBasicInfo();

                //间隔更新网络质量
                if (tickTime == null)
                {
                    tickTime = new System.Timers.Timer(2000);
                    tickTime.Elapsed += new ElapsedEventHandler(updateNetQuality);
                    tickTime.AutoReset = true;
                    tickTime.Enabled = true;
                }
                tickTime.Start();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void mCourseDetaiFrm_VisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion 
        /// <summary>
        /// Updates the teacher-side duration label; students and parents never see it. The text
        /// comes from curTotalMinutes, not from totalSec.
        /// </summary>
        private void updateClassTotalTime(int totalSec)
        {
            if (mUserType == UserType.student || mUserType == UserType.parent)
                return;
       
            if (!lbl_TodayCourseTotalMin.Visible)
            {
                lbl_TodayCourseTotalMin.Visible = true;
            }
            if (!pictureBox_timeIcon.Visible)
            {
                pictureBox_timeIcon.Visible = true;
            }
            //设置位置
            if (this.IsHandleCreated)
            {
                // The label update runs through Invoke so it happens on the UI thread, and only
                // once the handle exists, because Invoke needs one.
                MethodInvoker action = () =>
                {
                    lbl_TodayCourseTotalMin.Text = string.Format("本节课上课时长：{0}分钟", curTotalMinutes);
                    var RightBorder = 28;
                    if (lbl_TodayCourseTotalMin.Parent != null)
                    {
                        // Keeps the label 28 pixels from the parent's right edge. With parent
                        // width 1000 and a 200-wide label at x 850, the right edge 1050 plus 28
                        // exceeds 1000, so the label moves to x 772 and the icon sits just left of
                        // it.
                        if (lbl_TodayCourseTotalMin.Right + RightBorder > lbl_TodayCourseTotalMin.Parent.Width)
                        {
                            lbl_TodayCourseTotalMin.Location = new Point(lbl_TodayCourseTotalMin.Parent.Width - RightBorder - lbl_TodayCourseTotalMin.Width, lbl_TodayCourseTotalMin.Location.Y);
                            pictureBox_timeIcon.Location = new Point(lbl_TodayCourseTotalMin.Location.X - pictureBox_timeIcon.Width, lbl_TodayCourseTotalMin.Location.Y);
                        }
                    } 
                };
                this.Invoke(action);
            }
        }

        /// <summary>
        /// Teachers and students load the rating thresholds from different endpoints; both set
        /// defaults first.
        /// </summary>
        private void doOnGetNoticeTimeConfig()
        {
            if (mUserType == UserType.teacher)
            {
                doOnGetTeaNoticeTimeConfig();
            }
            else
            {
                doOnGetStuNoticeTimeConfig();
            }
        }

        private void doOnGetTeaNoticeTimeConfig()
        {
            // Defaults of 25 and 20 minutes are set synchronously so StartRemark has values while
            // the request is pending or if it fails.
            lessonReportClassConfig = new LessonReportNoticeTime();
            lessonReportClassConfig.formalLesson = 25;
            lessonReportClassConfig.freeLesson = 20;
            BackgroundWorker bwGetNoticeTime = new BackgroundWorker();
            bwGetNoticeTime.DoWork += (s, e) =>
            {
                HttpResponseResult reTime = TeacherFlatApi.GetSubcribeConfig();
                if (reTime.CurrentErrorType == ErrorCode.SUCCESS && reTime.finaleObj != null)
                {
                    TeacherClassTimeConfig config = (TeacherClassTimeConfig)reTime.finaleObj;
                    // The teacher quit-notice minutes come from the same response and are used by
                    // showEndClassTip and the free-period toast.
                    teacherQuitClassNoticeTime = config.qcNoticeTime;
                    if (config.lessonReportNoticeTime != null)
                    {
                        lessonReportClassConfig = config.lessonReportNoticeTime;
                        LogManager.WriteInfo(string.Format("【6040】教师下课提醒时间为：{0},正式课最小评价时长为：{1},试听课最小评价时长为：{2}", config.qcNoticeTime, config.lessonReportNoticeTime.formalLesson, config.lessonReportNoticeTime.freeLesson));

                    }
                }
            };
            bwGetNoticeTime.RunWorkerAsync();

        }

        private void doOnGetStuNoticeTimeConfig()
        {
            lessonReportClassConfig = new LessonReportNoticeTime();
            lessonReportClassConfig.formalLesson = 25;
            lessonReportClassConfig.freeLesson = 20;
            BackgroundWorker bwGetNoticeTime = new BackgroundWorker();
            bwGetNoticeTime.DoWork += (s, e) =>
            {
                // Students take their rating thresholds from the appointment lesson config; only
                // the thresholds are copied from it.
                HttpResponseResult getSchedulingConfigResult = FudaoBeApi.GetAppointmentLessonConfig();
                if (getSchedulingConfigResult.CurrentErrorType == ErrorCode.SUCCESS && getSchedulingConfigResult.finaleObj != null)
                {
                    SubcribeConfig subConfig = (SubcribeConfig)getSchedulingConfigResult.finaleObj;
                    if (subConfig != null && subConfig.lessonReportNoticeTime != null)
                    {
                        lessonReportClassConfig = subConfig.lessonReportNoticeTime;
                        LogManager.WriteInfo(string.Format("【6040】学生正式课最小评价时长为：{0},试听课最小评价时长为：{1}",subConfig.lessonReportNoticeTime.formalLesson, subConfig.lessonReportNoticeTime.freeLesson));
                    }
                }
            };
            bwGetNoticeTime.RunWorkerAsync();

        }


        #region 课程时长判断
        /// <summary>
        /// 课时校验
        /// </summary>
        /// <param name="curTotalMintus">当前上课分钟数</param>
        private void showEndClassTip(int curTotalMintus)
        {
            // Same whole-minute slot length as in CloseNormalclass.
            int shortestTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.g_startNormalTime, Global.g_endNormalTime) / 60000;
            // Each reminder is shown once per class, gated by classTipHelper. Non-QA teachers
            // start the remaining-period lookup exactly when curTotalMinutes equals the slot
            // length minus teacherQuitClassNoticeTime, so with 40 and 5 that is minute 35. QA
            // teachers get a fixed toast at minute 15.
            if (Global.g_lessonType != SchedulingLessonType.QALESSON && mUserType == UserType.teacher && classTipHelper.IsShowedClassTip() == false)
            {
                if (curTotalMinutes == shortestTime - teacherQuitClassNoticeTime)
                {
                    // The lookup is not restarted while a previous run is still busy.
                    if (!bgWorkerFreePeriods.IsBusy)
                    {
                        bgWorkerFreePeriods.RunWorkerAsync();
                    }
                }
            }
            else if (Global.g_lessonType == SchedulingLessonType.QALESSON && mUserType == UserType.teacher && classTipHelper.IsShowedClassTip() == false)
            {
                if (curTotalMinutes == 15)
                {
                    ShowToast(EnumHelper.GetDescription(TeacherToastText.TextQA15miniutes, true));
                    classTipHelper.UpdateClassTipConfig();
                }
            }
        }

        /// <summary>
        /// Adds up the student's remaining periods: bound periods count only when their teacherId
        /// equals the current user, and every standard package period counts. A null response or
        /// empty lists give 0.
        /// </summary>
        private void GetFreePeriods_DoWork(object sender, DoWorkEventArgs e)
        {
            FreeClassBalance result = TeacherFlatApi.GetStuFreeClassBalance(Global.g_peerId);
            int MaxRemainTime = 0;
            if (result != null)
            {
                if (result.boundPeriod != null && result.boundPeriod.Count != 0)
                {
                    foreach (BoundPeriod obj in result.boundPeriod)
                    {
                        if (obj == null) continue;
                        if (obj.teacherId == Global.g_userId) MaxRemainTime += obj.value;
                        
                    }
                    LogManager.WriteInfo(string.Format("【6040】学生剩余对应老师绑定课时数量：{0}", MaxRemainTime));
                }

                if (result.standardClassPackagePeriod != null && result.standardClassPackagePeriod.Count != 0)
                {
                    foreach(YxFudao_PC.SynerelApi.standardClassPackagePeriod obj in result.standardClassPackagePeriod)
                    {
                        if (obj == null) continue;
                        MaxRemainTime += obj.value;
                    }
                    LogManager.WriteInfo(string.Format("【6040】学生剩余绑定课时+标准课时数量：{0}", MaxRemainTime));
                }
            }
            e.Result = MaxRemainTime;
        }

        //根据剩余课时
        private void freePeriodsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Builds one of four tips from whether the remaining periods are zero and whether the
            // notice minutes are zero. For example, 0 periods with a 5-minute notice gives "5"
            // followed by the TextTimeToClassOverAfterMinutes text.
            int freeTime = (int)e.Result;
            bool bOut = (freeTime == 0);
            int curMinuter = teacherQuitClassNoticeTime;
            string tip = "";
            if (bOut && curMinuter == 0)
            {
                tip = EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver, true);
            }
            else if (bOut && curMinuter != 0)
            {
                tip = string.Format("{0}{1}"
                    , curMinuter
                    , EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOverAfterMinutes, true));
            }
            else if (!bOut && curMinuter == 0)
            {
                tip = string.Format("{0}"
                   , EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver2, true));
            }
            else if (!bOut && curMinuter != 0)
            {
                tip = string.Format("{0}{1}"
                   , curMinuter
                   , EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver2AfterMinutes, true));
            }
            ClassJoinLeaveToast(tip, 5);
            LogManager.WriteInfo(string.Format("【6040】学生剩余课时是否用完：{0}", bOut));
            // Marks the tip as shown so showEndClassTip does not start the lookup again.
            classTipHelper.UpdateClassTipConfig();
        }

        /// <summary>
        /// Measures the text with an 18-pixel font so the toast is sized to fit it, then shows it
        /// centred on the parent.
        /// </summary>
        private void ShowToast(string tip)
        {
            string text = string.Format(tip);
            Graphics grap = this.CreateGraphics();
            Font font = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            SizeF siz = grap.MeasureString(text, font);
            ToastShowControl.ShowToast(ToastType.None, text, siz, Color.FromArgb(100, 0, 0, 0), Color.Black, null, ShowLocation.CenterParent, 2);
        }
      
        #endregion

        /// <summary>
        /// Hides the chart picture and also removes it from its parent's controls.
        /// </summary>
        private void HidePicChartShow()
        {
            this.picChartShow.Visible = false;
            if (this.picChartShow.Parent != null)
            {
                this.picChartShow.Parent.Controls.Remove(this.picChartShow);
            }
        }
    }
}
