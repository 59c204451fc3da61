/*
 * Shows a borderless course-detail panel for a live class: course type, session number, start time
 * and elapsed minutes, teacher and student rows with device icons, audio stability strips,
 * playback and microphone volume controls, and, on teacher clients, a list of other people in the
 * room with mic-invite buttons. The host creates it with thresholds and a user type and calls
 * SetClassSession before any audio or mic action. It then pushes room state through
 * UpdateCourseDetail, loss samples through the refresh methods, and mic events through OnUpMic,
 * OnDownMic, OnOtherJoin and OnOtherLeave. Most of these marshal to the UI thread with Invoke.
 * Loss samples build up in three lists that the picture boxes' Paint handlers draw, while
 * isOtherInRoom and the rows in flp_superviseClass carry mic state from one call to the next.
 */
using CCWin.SkinControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 课程详情
    /// </summary>
    public partial class CourseDetailForm : Form
    {
        #region 属性与委托

        #region LiveStatiscs

        /// <summary>
        /// Sets the bar count of the stability strips: NetWorkStatusPaint divides it by 4 and adds
        /// 1, so 164 gives 42 bars, and only the newest 42 samples are drawn.
        /// </summary>
        const int Statis_Seconds_Total = 164;
        const int Add_Meta_Seconde_Span = 4;

        #endregion


        /// <summary>
        /// 状态良好的网速阈值
        /// </summary>
        private int goodThresh = 80;
        /// <summary>
        /// 状态不良的网速阈值
        /// </summary>
        private int badThresh = 30;
        /// <summary>
        /// 窗口关闭事件（参数为无参数）
        /// </summary>
        public EventHandler CloseHandler;
        /// <summary>
        /// Signature for MuteHandle; btnMic_Click invokes it with the mute state after toggling, so
        /// true means the microphone has just been muted.
        /// </summary>
        public delegate void MuteDelegate(bool mute);
        /// <summary>
        /// 设置Mute的事件
        /// </summary>
        public MuteDelegate MuteHandle;


        /// <summary>
        /// 扬声器没有静音时的音量标签
        /// </summary>
        private uint volumeSpeakTag = 50;
        /// <summary>
        /// 是否静音
        /// </summary>
        public bool mute = false;
        /// <summary>
        /// 扬声器是否静音
        /// </summary>
        private bool bSpeaker = false;
        /// <summary>
        /// 老师用的状态数据
        /// </summary>
        List<NetStatusDrawMeta> netWorkStatusDataList_tea = null;
        /// <summary>
        /// 学生用的状态数据
        /// </summary>
        List<NetStatusDrawMeta> netWorkStatusDataList_stu = null;
        /// <summary>
        /// 其他人员用的状态数据
        /// </summary>
        List<NetStatusDrawMeta> netWorkStatusDataList_other = null;

        /// <summary>
        /// 用户人员类型
        /// </summary>
        private UserType curUserType = UserType.teacher;

        /// <summary>
        /// Set only through SetClassSession; every mute, volume and mic-invite call dereferences
        /// it, so those handlers throw a NullReferenceException while it is still null.
        /// </summary>
        private ClassSession classSession;

        /// <summary>
        /// 上课总时间
        /// </summary>
        private int classTotalSec = 0;

        /// <summary>
        /// 除老师以外其他人员相关信息（具体信息以数组形式返回）
        /// </summary>
        private List<ClientInfo> othersClientInfoList = new List<ClientInfo>();
        /// <summary>
        /// 除老师以外其他人员相关信息已经离开 但是需要保存用于显示（具体信息以数组形式返回）
        /// </summary>
        private List<ClientInfo> lastOthersClientInfoList = new List<ClientInfo>();

        #region mic
        /// <summary>
        /// 【连麦】是否另一方在课堂内
        /// </summary>
        volatile bool isOtherInRoom = false;
        /// <summary>
        /// 【连麦】是否已经处理过第一次别人再其他客户端的连麦状态
        /// </summary>
        volatile bool isHandledFirstMicStatus = false;
        /// <summary>
        /// 【连麦】最后一次操作连麦的人员
        /// </summary>
        string lastMicOpreationUsername = string.Empty;
        /// <summary>
        /// 【连麦】是否配置开启了一对一连麦功能
        /// </summary>
        bool isNeedShowMicButton = false;
        #endregion 
        #endregion


        /// <summary>
        /// 初始化课程详情界面
        /// </summary>
        /// <param name="goodthr">状态良好的网速阈值</param>
        /// <param name="badthr">状态不良的网速阈值</param>
        /// <param name="curtype">用户人员类型</param>
        public CourseDetailForm(int goodthr, int badthr, UserType curtype)
        {
            // Designer setup must run first, because every line below reads or changes controls it
            // creates.
            InitializeComponent();

            // The designer leaves btnMic hidden; the constructor makes it and the name and role
            // labels visible for both user types.
            btnMic.Visible = true;
            lbl_TeacherUserName.Visible = true;
            lbl_StuUserName.Visible = true;
            lbl_roleTeacher.Visible = true;
            lbl_roleStudent.Visible = true;
            this.curUserType = curtype;
            // Thresholds are kept only when 1 <= badthr <= goodthr <= 99; otherwise both fall back
            // together to 80 and 30. Example: (90, 40) is kept, (20, 50) fails goodthr < badthr,
            // (100, 40) fails goodthr > 99 and (50, 0) fails badthr < 1, and all three give 80/30.
            // Equal values such as (60, 60) pass.
            if (goodthr < badthr || goodthr > 99 || badthr < 1)
            {
                this.goodThresh = 80;
                this.badThresh = 30;
            }
            else
            {
                this.goodThresh = goodthr;
                this.badThresh = badthr;
            }
            // The three sample lists must exist before any refresh call, because
            // rewriteRefreshNetWorkStatus silently drops samples when its list is null.
            netWorkStatusDataList_tea = new List<NetStatusDrawMeta>();
            netWorkStatusDataList_stu = new List<NetStatusDrawMeta>();
            netWorkStatusDataList_other = new List<NetStatusDrawMeta>();

            // The in-class tip label is created here, before the init methods below add it to
            // panel_teaStuInfo; updateOtherInClassTip later sets its text, colour and position.
            slbl_otherInClassTip = new SkinLabel();
            slbl_otherInClassTip.AutoSize = true;
            slbl_otherInClassTip.Font = new Font("微软雅黑", 8.7f);

            // Applies theme colours to the sliders for non-teacher clients; Load calls it again
            // after the thumb shape is set.
            ColorChange();
            if (curtype == UserType.teacher)
            {
                // Clips the three tag labels to chamfered rectangles at their current designer
                // size; the region is not rebuilt when updateClassType later changes the
                // course-type text.
                this.drawRoundRect(lbl_courseType);
                this.drawRoundRect(lbl_roleTeacher);
                this.drawRoundRect(lbl_roleStudent);

                this.initTeacherCourseDetailUi();

                // Starts the background fetch of the mic-button setting. Until it finishes,
                // isNeedShowMicButton stays false, so observer rows added before then get their
                // mic button disabled.
                getShowMicButtonConfignation();
            }
            else
            {
                this.initStudentCourseDetailUi();
            }
        }

        /// <summary>
        /// Must be called before the user can use the mute, speaker or volume controls or send mic
        /// invites, since all of those go through this session.
        /// </summary>
        public void SetClassSession(ClassSession classSession)
        {
            this.classSession = classSession;
        }

        public delegate void OnObserverChangeHandle(List<ObserverAction> observerActions);
        public OnObserverChangeHandle onObserverChangeCallback;

        /// <summary>
        /// A null callback is ignored, so a callback that is already registered cannot be cleared
        /// through this method.
        /// </summary>
        public void SetClassObserverChangeCallback(OnObserverChangeHandle callback)
        {
            if (callback != null)
            {
                this.onObserverChangeCallback = callback;
            }
        }

        /// <summary>
        /// Chooses by Global.utype, not by the user type passed to the constructor; teacher clients
        /// keep the designer's blue slider colours.
        /// </summary>
        private void ColorChange()
        {
            //ColorSlider音量进度条
            if (Global.utype != UserType.teacher)
            {
                this.colorSlider_playbackVolume.BarInnerColor = UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_playbackVolume.BarOuterColor = UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_playbackVolume.BarPenColor = UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_playbackVolume.ElapsedInnerColor = UIThemeColor.MainUIColor;
                this.colorSlider_playbackVolume.ElapsedOuterColor = UIThemeColor.MainUIColor;
                this.colorSlider_playbackVolume.ThumbInnerColor = UIThemeColor.MainUIColor;
                this.colorSlider_playbackVolume.ThumbOuterColor = UIThemeColor.MainUIColor;
                this.colorSlider_playbackVolume.ThumbPenColor = UIThemeColor.MainUIColor;


                this.colorSlider_micVolume.BarInnerColor = UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_micVolume.BarOuterColor = UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_micVolume.BarPenColor = UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_micVolume.ElapsedInnerColor = UIThemeColor.MainUIColor;
                this.colorSlider_micVolume.ElapsedOuterColor = UIThemeColor.MainUIColor;
                this.colorSlider_micVolume.ThumbInnerColor = UIThemeColor.MainUIColor;
                this.colorSlider_micVolume.ThumbOuterColor = UIThemeColor.MainUIColor;
                this.colorSlider_micVolume.ThumbPenColor = UIThemeColor.MainUIColor;

            }
        }

        /// <summary>
        /// 课程详情界面加载
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void CourseDetailForm_Load(object sender, EventArgs e)
        {
            // Builds a 12 by 12 circle and uses the same path object as the thumb shape of both
            // sliders.
            GraphicsPath path = new GraphicsPath();
            path.AddPie(0, 35, 12, 12, 0, 360);
            this.colorSlider_playbackVolume.ThumbCustomShape = path;
            this.colorSlider_micVolume.ThumbCustomShape = path;
            ColorChange();

        }

        /// <summary>
        /// Student layout: adds the in-class tip, hides the third-party stability row and collapses
        /// the supervise list to the teacher and student block.
        /// </summary>
        private void initStudentCourseDetailUi()
        {
            panel_teaStuInfo.Controls.Add(slbl_otherInClassTip);
            panel_otherstabilityHint.Visible = false;

            this.shrinkFromSize(false, false);
        }

        /// <summary>
        /// Teacher layout starts the same way; observer rows and the third-party stability row
        /// appear later through updateOtherRoleClientInfo and the mic callbacks.
        /// </summary>
        private void initTeacherCourseDetailUi()
        {
            panel_teaStuInfo.Controls.Add(slbl_otherInClassTip);
            panel_otherstabilityHint.Visible = false;
            
            this.shrinkFromSize(false, false);
        }


        /// <summary>
        /// 设置基本信息
        /// </summary>
        public void SetBasicInfo()
        {
            // Calls itself again on the UI thread when called from another thread, so the label
            // writes below always run on the thread that owns the controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    SetBasicInfo();
                }));
            }
            else
            {
                // Local-test mode fills in fixed placeholder texts instead of reading the login
                // and session globals.
                if (Global.IsLocalTest == true)
                {
                    lbl_courseType.Text = "正式课";
                    lbl_SessionId.Text = "20180103";

                    if (curUserType == UserType.teacher)
                    {
                        lbl_StuUserName.Text = "PC测试学生";
                    }
                    else if (curUserType == UserType.student || curUserType == UserType.parent)
                    {
                        lbl_TeacherUserName.Text = string.Format("{0}老师", "PC测试");
                    }
                    lbl_courseBeginTime.Text = "2019年01月01日";
                    lbl_courseDuration.Text = "0";
                }
                else
                {
                    // The user's own name comes from the login data and the peer's from
                    // Global.g_peerName. The user type decides which label gets which, so both
                    // sides show the teacher on top and the student below. The stability-row
                    // captions use the same names cut to three characters plus an ellipsis.
                    if (curUserType == UserType.teacher)
                    {
                        lbl_StuUserName.Text = Global.g_peerName;
                        lbl_TeacherUserName.Text = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";
                        lbl_stuNetwork.Text = getEllipsisStr(Global.g_peerName, 3);
                        lbl_teaNetwork.Text = getEllipsisStr(Global.g_oLoginResponseData.teacherBasic.familyName + "老师", 3);
                    }
                    else if (curUserType == UserType.student || curUserType == UserType.parent)
                    {
                        lbl_TeacherUserName.Text = Global.g_peerName;
                        lbl_StuUserName.Text = Global.g_oLoginResponseData.RealName_ADD;
                        lbl_teaNetwork.Text = getEllipsisStr(Global.g_peerName, 3);
                        lbl_stuNetwork.Text = getEllipsisStr(Global.g_oLoginResponseData.RealName_ADD, 3);
                    }
                    // Start time, type, session id and duration come from the session globals.
                    // classTotalSec stays 0 in this code, so the duration reads 0 minutes until
                    // UpdateCourseDetail supplies the room duration.
                    updateClassStartTime(Global.g_startTime);
                    updateClassType(Global.g_lessonType);
                    updateClassSessionId(Global.g_sessionId);
                    updateClassDuration(classTotalSec);
                }
            }
        }

        #region UpdateBasicInfo

        /// <summary>
        /// 更改课程类型
        /// </summary>
        private void updateClassType(SchedulingLessonType classType)
        {
            // Each known lesson type shows its enum description with the character 课 removed and a
            // leading space, in its own colour, with the same colour at alpha 51 as background.
            // Types not listed leave the label as it was.
            if (classType == SchedulingLessonType.NORMALLESSON)
            {
                lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.NORMALLESSON, true).Replace("课", "");
                lbl_courseType.ForeColor = Color.FromArgb(63, 193, 125);
                lbl_courseType.BackColor = Color.FromArgb(51, 63, 193, 125);
            }
            else if (classType == SchedulingLessonType.TRIALLESSON)
            {
                lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.TRIALLESSON, true).Replace("课", "");
                lbl_courseType.ForeColor = Color.FromArgb(189, 16, 224);
                lbl_courseType.BackColor = Color.FromArgb(51, 189, 16, 224);
            }
            else if (classType == SchedulingLessonType.QALESSON)
            {
                lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.QALESSON, true).Replace("课", "");
                lbl_courseType.ForeColor = Color.FromArgb(255, 153, 1);
                lbl_courseType.BackColor = Color.FromArgb(51, 255, 153, 1);
            }
            else if (classType == SchedulingLessonType.SOFTCHECKLESSON)
            {
                lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.SOFTCHECKLESSON, true).Replace("课", "");
                lbl_courseType.ForeColor = Color.FromArgb(63, 193, 125);
                lbl_courseType.BackColor = Color.FromArgb(51, 63, 193, 125);
            }
        }
        /// <summary>
        /// 更新课堂sessionId
        /// </summary>
        private void updateClassSessionId(string sessionId)
        {
            lbl_SessionId.Text = sessionId;
        }
        /// <summary>
        /// 更新课堂持续时间
        /// </summary>
        private void updateClassDuration(int classDurationSec)
        {
            // Integer division drops partial minutes: 3725 seconds gives 62, and 59 seconds gives
            // 0.
            lbl_courseDuration.Text = (classDurationSec / 60).ToString();

            // The label is sized at about 10 px per digit and right-aligned against
            // lbl_durationRight, and lbl_durationLeft moves to sit just before it. With the
            // designer layout, text "62" gives width 19, so the number starts at 341 - 19 = 322
            // and lbl_durationLeft (width 29) moves to 293.
            lbl_courseDuration.Width = 10 * lbl_courseDuration.Text.Length - 1;
            lbl_courseDuration.Location = new Point(lbl_durationRight.Left - lbl_courseDuration.Width, lbl_durationRight.Top);
            lbl_durationLeft.Location = new Point(lbl_courseDuration.Left - lbl_durationLeft.Width, lbl_durationRight.Top);

        }

        /// <summary>
        /// 更新课程开始时间
        /// </summary>
        /// <param name="startTimeStamp">开始时间戳（毫秒）</param>
        private void updateClassStartTime(long startTimeStamp)
        {

            // A zero timestamp means the class has not started, so the placeholder text is shown.
            if (startTimeStamp == 0)
            {
                lbl_courseBeginTime.Text = "课程未开始";
            }
            else
            {
                // The text is built from Global.g_startTime, not from the parameter, as month.day
                // hours:minutes followed by 开始.
                lbl_courseBeginTime.Text = TimeHelper.ConvertLongToDateTime(Global.g_startTime).ToString("M.dd HH:mm") + "开始";
            }
            // Right-aligns the start time 5 px before lbl_durationLeft, so its position depends on
            // where updateClassDuration last placed that label.
            lbl_courseBeginTime.Location = new Point(lbl_durationLeft.Left - lbl_courseBeginTime.Width - 5, lbl_durationLeft.Top);
        }

        #endregion

        #region NetWorkStatus

        /// <summary>
        /// 刷新网络是否稳定
        /// </summary>
        public void refreshNetworkStatus(float udpLoss, float otherudpLoss)
        {
            // Marshals to the UI thread because the sample lists and picture boxes are only
            // touched there.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    refreshNetworkStatus(udpLoss, otherudpLoss);
                }));
            }
            else
            {
                //老师
                rewriteRefreshNetWorkStatus((int)(udpLoss * 100), ref netWorkStatusDataList_tea, pb_teaNetWorkStatus);
                //学生
                rewriteRefreshNetWorkStatus((int)(otherudpLoss * 100), ref netWorkStatusDataList_stu, pb_stuNetWorkStatus);
            }
        }

        /// <summary>
        /// 刷新其他网络是否稳定
        /// </summary>
        public void refreshOtherNetworkStatus(float udploss)
        {
            // Same marshalling for the third-party row; samples are added to its list even while
            // that row is hidden.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    refreshOtherNetworkStatus(udploss);
                }));
            }
            else
            {
                //其他人员
                rewriteRefreshNetWorkStatus((int)(udploss * 100), ref netWorkStatusDataList_other, pb_otherNetWorkStatus);
            }
        }

        /// <summary>
        /// 网速状态数据重写
        /// </summary>
        /// <param name="val">要添加的丢包数据</param>
        /// <param name="metalist">要添加到的列表</param>
        /// <param name="picbox">要刷新的图片框</param>
        private void rewriteRefreshNetWorkStatus(int val, ref List<NetStatusDrawMeta> metalist, PictureBox picbox)
        {
            // A missing list or picture box drops the sample without an error.
            if (metalist == null || picbox == null) return;
            // Callers pass the loss times 100, truncated, so 0.257 arrives as 25. Each sample
            // stores the thresholds and the mute flag as they are when it is added, so later
            // changes to either do not recolour older bars.
            NetStatusDrawMeta meta = new NetStatusDrawMeta(val, goodThresh, badThresh,mute);
            // Samples are only appended here. The paint method shows just the newest bars, and
            // only the third-party list is ever cleared, by showOtherNetworkStatus.
            metalist.Add(meta);
            // A hidden form skips the repaint; VisibleChanged invalidates the form when it is
            // shown again.
            if (this.Visible == true)
            {
                picbox.Invalidate();
            }
        }

        #endregion

        #region Update 总课程持续时间(名字、时间、类型）


        /// <summary>
        /// 更新课系信息
        /// </summary>
        /// <param name="roomState">课堂状态</param>
        public void UpdateCourseDetail(FenvaTix.Core.CoreApi.RoomStatusResult roomState, bool OtherReallyCorrectJoin)
        {
            // Marshals onto the UI thread before copying the room state into controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    UpdateCourseDetail(roomState, OtherReallyCorrectJoin);
                }));
            }
            else
            {

                //时间
                updateClassStartTime(Global.g_startTime);
                // roomState.duration is taken as seconds and shown in whole minutes.
                updateClassDuration(roomState.duration);

                #region 其他在班人员更新

                //客户端数量，输入数组长度即说出，角色：角色;设备：0，不知道 1 windows 2 android 3 ios 4 unknown phone 5 unkonwn pad 6 H5;用户名
                //PS：此处数据可为空
                if (roomState.othersClientInfo != null)
                {
                    // The teacher view counts the entries the room reports; this runs before
                    // updateOtherRoleClientInfo removes teacher entries from that list.
                    if (curUserType == UserType.teacher)
                    {
                        lbl_onlineNubmerHint.Text = string.Format("当前在线{0}人", roomState.othersClientInfo.Count);
                    }
                    else
                    {
                        // The student view counts itself as 1, plus one if the other party really
                        // joined and one more if isOtherInRoom is set; with both true it shows 3
                        // online.
                        int otherpersonNumber = 1;
                        if (OtherReallyCorrectJoin) otherpersonNumber++;
                        if (isOtherInRoom) otherpersonNumber++;
                        lbl_onlineNubmerHint.Text = string.Format("当前在线{0}人", otherpersonNumber);
                    }
                }
                // Runs even when othersClientInfo is null, so the in-class marker follows every
                // update.
                updateOtherInClassTip(OtherReallyCorrectJoin);

                // Refreshes the teacher and student device icons from the local and peer client
                // info.
                updateTeaStuRoleClientInfo(roomState);
                if (curUserType == UserType.teacher)
                {
                    // Compares the observer list with the previous one, updates the rows and may
                    // report the changes to the registered callback.
                    updateOtherRoleClientInfo(roomState);
                    //【连麦】第一次加入课堂显示连麦之前的状态
                    if (roomState.businessMcStatus == 1 && !isHandledFirstMicStatus)
                    {
                        // An existing mic session is restored at most once per form, because the
                        // flag is set whether or not the other party is present. When present,
                        // OnUpMic with an empty name falls back to the first student or parent
                        // row.
                        TalveLix.Log.LogManager.WriteInfo($"【连麦】first handled mic status, isOtherInRoom{isOtherInRoom}");
                        if (isOtherInRoom)
                        {
                            OnUpMic("", true);
                        }
                        isHandledFirstMicStatus = true;
                    }
                }
                else
                {
                    //学生端记录上一次在班人员信息，用于后续关闭网络质量显示
                    lastOthersClientInfoList = roomState.othersClientInfo;
                    //【连麦】第一次加入课堂显示连麦之前的状态
                    if (roomState.businessMcStatus == 1 && !isHandledFirstMicStatus)
                    {
                        // On the student side OnUpMic builds the teacher row from
                        // lastOthersClientInfoList, which was stored just above.
                        TalveLix.Log.LogManager.WriteInfo($"【连麦】first handled mic status, isOtherInRoom{isOtherInRoom}");
                        if (isOtherInRoom)
                        {
                            OnUpMic("", true);
                        }
                        isHandledFirstMicStatus = true;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Created in the constructor and placed in panel_teaStuInfo by the init methods; nothing
        /// in this class sets it back to null.
        /// </summary>
        SkinLabel slbl_otherInClassTip = null;
        private void updateOtherInClassTip(bool isOtherInClass)
        {

            // Dark grey text when the other party is in class, orange-red when absent.
            slbl_otherInClassTip.Text = isOtherInClass ? "(在课堂)" : "(不在课堂)";
            if (isOtherInClass == true)
            {
                slbl_otherInClassTip.ForeColor = Color.FromArgb(77, 77, 77);
            }
            else
            {
                slbl_otherInClassTip.ForeColor = Color.FromArgb(255, 77, 43);
            }
            // The role tags follow the width of the auto-sized name labels. The tip then follows
            // the other party's role tag: the student's when the viewer is a teacher, the
            // teacher's otherwise.
            lbl_roleTeacher.Location = new Point(lbl_TeacherUserName.Right,
            lbl_TeacherUserName.Top);

            lbl_roleStudent.Location = new Point(lbl_StuUserName.Right,
            lbl_StuUserName.Top);

            // Keeps the tip drawn above the other labels in the panel.
            slbl_otherInClassTip.BringToFront();
            if (curUserType == UserType.teacher)
            {
                slbl_otherInClassTip.Location = new Point(lbl_roleStudent.Right, 
                    lbl_roleStudent.Top);
            }
            else
            {
                slbl_otherInClassTip.Location = new Point(lbl_roleTeacher.Right, 
                    lbl_roleTeacher.Top);
            }
        }

        private void updateTeaStuRoleClientInfo(FenvaTix.Core.CoreApi.RoomStatusResult roomState)
        {
            // If any piece of client info is missing, the icons stay as they were.
            if ((roomState == null) || (roomState.clientInfo == null) || (roomState.otherClientInfo == null)) return;
            ClientInfo teaClient, stuClient;
            // clientInfo is the local client and otherClientInfo the peer, so the two are swapped
            // for the student view.
            if (curUserType == UserType.teacher)
            {
                teaClient = roomState.clientInfo;
                stuClient = roomState.otherClientInfo;
            }
            else
            {
                stuClient = roomState.clientInfo;
                teaClient = roomState.otherClientInfo;
            }
            if (teaClient != null && stuClient != null)
            {
                // Unknown devices fall back to the phone icon for the student row and the Windows
                // icon for the teacher row.
                setDeviceIcon(panel_StudentDevice, (Device)stuClient.device, Device.AndroidPhone);
                setDeviceIcon(panel_TeacherDevice, (Device)teaClient.device, Device.Windows);
            }
        }

        /// <summary>
        /// Teacher row shown on a student client during a mic session; rebuilt on each successful
        /// up-mic and removed on down-mic or leave.
        /// </summary>
        YxFudao_PC.Component.ClassSuperviseData stuOtherSuperviseControl = null;
        /// <summary>
        /// Teacher-side reference to the row last found by name in OnUpMic or OnDownMic.
        /// </summary>
        YxFudao_PC.Component.ClassSuperviseData teaOtherSuperviseControl = null;
        private void updateOtherRoleClientInfo(FenvaTix.Core.CoreApi.RoomStatusResult roomState)
        {
            // Turns a null list into an empty one and otherwise removes teacher entries in place,
            // so the caller's roomState object is changed too.
            if (roomState.othersClientInfo == null)
            {
                roomState.othersClientInfo = new List<ClientInfo>();
            }
            else
            {
                roomState.othersClientInfo.RemoveAll(p => p.role == (int)AppUserType.Teacher);
            }

            //其他的课堂人员信息记录，若有发生变化，则记录用于返回报告数据
            List<ClientInfo> commonOthersClientInfo;
            List<ClientInfo> otherArrivedList;
            List<ClientInfo> otherLeavedList;
            // This comparer decides which entries count as the same person from one update to the
            // next.
            OthersCientInfoEquality infoEquelity = new OthersCientInfoEquality();


            // Collects the join and leave actions passed to the observer callback.
            List<ObserverAction> observerActions = new List<ObserverAction>();

            // With no previous observers, every reported entry counts as an arrival. Otherwise,
            // those in both lists stayed, previous entries not among them left, and new entries
            // not among them arrived. Example: previous {A, B} and now {B, C} gives stayed {B},
            // left {A}, arrived {C}.
            if (othersClientInfoList.Count == 0)
            {
                commonOthersClientInfo = roomState.othersClientInfo;
                otherLeavedList = new List<ClientInfo>();
                otherArrivedList = roomState.othersClientInfo;
            }
            else
            {
                //共同课堂人员列表
                commonOthersClientInfo = othersClientInfoList.Intersect(roomState.othersClientInfo, infoEquelity).ToList();
                //有人离开了列表
                otherLeavedList = othersClientInfoList.Except(commonOthersClientInfo, infoEquelity).ToList();
                //有人到达了列表
                otherArrivedList = roomState.othersClientInfo.Except(commonOthersClientInfo, infoEquelity).ToList();
            }


            //移除离开成员信息
            foreach (var deleteInfoItem in otherLeavedList)
            {
                // Finds the row whose username matches the leaver, removes it from the panel and
                // drops that entry from othersClientInfoList.
                foreach (Control subItem in flp_superviseClass.Controls)
                {
                    if (subItem.GetType() != typeof(YxFudao_PC.Component.ClassSuperviseData))
                        continue;

                    YxFudao_PC.Component.ClassSuperviseData superData = (YxFudao_PC.Component.ClassSuperviseData)subItem;
                    if (superData != null && superData.GetSuperviseUsername() == deleteInfoItem.username)
                    {
                        flp_superviseClass.Controls.Remove(subItem);
                        othersClientInfoList.Remove(othersClientInfoList.Find(p => p.username == deleteInfoItem.username));
                    }
                }

                // A leave action is queued for each leaver, even when no matching row was found.
                ObserverAction act = new ObserverAction((AppUserType)deleteInfoItem.role, deleteInfoItem.username, false);
                observerActions.Add(act);
            }

            //新增加其他人员信息
            foreach (var addInfoItem in otherArrivedList)
            {
                // Each arrival gets a new row showing device, username and role description, and
                // the row keeps the ClientInfo for later checks such as the web-device test.
                YxFudao_PC.Component.ClassSuperviseData otherSuperviseControl = new YxFudao_PC.Component.ClassSuperviseData();
                otherSuperviseControl.SetSuperviseData(
                 addInfoItem.device,
                 addInfoItem.username,
                 EnumHelper.GetDescription((AppUserType)addInfoItem.role, true),
                 addInfoItem);
                //添加 设置连麦相关的事件
                if (addInfoItem.role == (int)AppUserType.Teacher)
                {
                    // Teacher entries never get a usable mic button.
                    otherSuperviseControl.SetSuperiseMicEnable(false);
                }

                if (!isNeedShowMicButton)
                {
                    // When the mic setting is off or has not loaded yet, every new row gets a
                    // disabled mic button.
                    otherSuperviseControl.SetSuperiseMicEnable(false);
                }

                //客户端到达时 显示是否开启连麦
                if (roomState.businessMcStatus == 1)
                {
                    // When the room already reports an active mic session, new rows start in the
                    // down-mic state.
                    otherSuperviseControl.SetSuperiseMicStatus(InviteMicOperationType.downMic);
                }

                // The row reports button clicks back through inviteMicOperationCallback.
                otherSuperviseControl.SetInviteMicClickCallback(inviteMicOperationCallback);

                // Each row sits on its own line in the flow panel, 14 px below the one before.
                otherSuperviseControl.Margin = new Padding(2, 14, 0, 0);
                flp_superviseClass.SetFlowBreak(otherSuperviseControl, true);
                flp_superviseClass.Controls.Add(otherSuperviseControl);

                // A field-by-field copy is stored, so changes to the room-state entry do not alter
                // the list used for the next comparison.
                ClientInfo clientInfoCopy = new ClientInfo();
                clientInfoCopy.role = addInfoItem.role;
                clientInfoCopy.device = addInfoItem.device;
                clientInfoCopy.appName = addInfoItem.appName;
                clientInfoCopy.appVersion = addInfoItem.appVersion;
                clientInfoCopy.model = addInfoItem.model;
                clientInfoCopy.network = addInfoItem.network;
                clientInfoCopy.username = addInfoItem.username;
                othersClientInfoList.Add(clientInfoCopy);

                ObserverAction act = new ObserverAction((AppUserType)addInfoItem.role, addInfoItem.username, true);
                observerActions.Add(act);
            }

            // Only teacher clients resize for observers and notify the callback, and only when
            // something changed. Example: one observer arrives, the list count becomes 1 and the
            // supervise area grows to its taller height.
            if (curUserType == UserType.teacher)
            {
                shrinkFromSize(othersClientInfoList.Count == 0 ? false : true, isOtherInRoom);
                if (observerActions != null && observerActions.Count > 0)
                {
                    if (onObserverChangeCallback != null)
                    {
                        onObserverChangeCallback(observerActions);
                    }
                }
            }
        }

        private void showOtherNetworkStatus(bool isShow, string username = "")
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    showOtherNetworkStatus(isShow, username);
                }));
            }
            else
            {
                // A non-empty name relabels the third-party row, cut to three characters plus an
                // ellipsis.
                if (!string.IsNullOrEmpty(username))
                {
                    lbl_otherNetwork.Text = getEllipsisStr(username, 3);
                }
                // Hiding clears that row's samples, so a later session starts with an empty strip;
                // the row's visibility itself is set by shrinkFromSize.
                if (isShow == false)
                {
                    netWorkStatusDataList_other.Clear();
                }
            }
        }

        /// <summary>
        /// Resizes the supervise list and shows or hides the third-party stability row; that row's
        /// visibility follows the isOtherInRoom field.
        /// </summary>
        private void shrinkFromSize(bool isShowOtherRole, bool isShowOtherNetStatus)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate ()
                    {
                        shrinkFromSize(isShowOtherRole, isShowOtherNetStatus);
                    }
                    ));
            }
            else
            {
                if (isShowOtherRole == true)
                {
                    // With the designer's 54 px info block, the area becomes 90 px when observer
                    // rows may be shown and 56 px otherwise.
                    flp_superviseClass.Height = panel_teaStuInfo.Height + 36;

                }
                else
                {
                    flp_superviseClass.Height = panel_teaStuInfo.Height + 2;
                }

                panel_otherstabilityHint.Visible = isOtherInRoom;
            }
            // Runs both on the direct UI-thread path and after Invoke returns.
            this.Invalidate();
        }
        #endregion

        #region sundry method
        /// <summary>
        /// 设置设备图标
        /// </summary>
        private void setDeviceIcon(Panel targetPanel, Device device, Device defaultType = Device.Windows)
        {
            // Windows, phones and pads each have their own icon. Any other value, web included,
            // uses the caller's default: the Windows icon when the default is Windows, the phone
            // icon for any other default.
            switch (device)
            {
                case Device.Windows:
                    {
                        targetPanel.BackgroundImage = YxFudao_PC.Properties.Resources.device_windows;
                        break;
                    }
                case Device.AndroidPhone:
                case Device.iOSPhone:
                    {
                        targetPanel.BackgroundImage = YxFudao_PC.Properties.Resources.device_phone;
                        break;
                    }
                case Device.AndroidPad:
                case Device.iOSPad:
                    {
                        targetPanel.BackgroundImage = YxFudao_PC.Properties.Resources.device_pad;
                        break;
                    }
                default:
                    {
                        if (defaultType == Device.Windows)
                            targetPanel.BackgroundImage = YxFudao_PC.Properties.Resources.device_windows;
                        else
                            targetPanel.BackgroundImage = YxFudao_PC.Properties.Resources.device_phone;
                        break;
                    }
            }



        }

        /// <summary>
        /// Picks the row that a mic event should update.
        /// </summary>
        private YxFudao_PC.Component.ClassSuperviseData getSuperviseDataByUsername(string username)
        {
            YxFudao_PC.Component.ClassSuperviseData superData = null;
            Control subItem;
            // With a name, the first row whose username equals it, or equals
            // lastMicOpreationUsername, wins.
            if (!string.IsNullOrEmpty(username))
            {
                foreach (var item in flp_superviseClass.Controls)
                {
                    subItem = (Control)item;
                    if (subItem.GetType() != typeof(YxFudao_PC.Component.ClassSuperviseData))
                        continue;
                    superData = (YxFudao_PC.Component.ClassSuperviseData)subItem;
                    string u1 = superData.GetSuperviseUsername();
                    if (superData != null && (u1 == username || u1 == lastMicOpreationUsername))
                    {
                        return superData;
                    }
                }
            }
            //如果是老师 找到当前已经连麦的学生
            foreach (var item in flp_superviseClass.Controls)
            {
                // With no match or an empty name, the first row whose role text is the student or
                // parent description is used; null when neither pass finds one.
                subItem = (Control)item;
                if (subItem.GetType() == typeof(YxFudao_PC.Component.ClassSuperviseData))
                {
                    superData = (YxFudao_PC.Component.ClassSuperviseData)subItem;
                    string sRoleStr = superData.GetSuperviseUserRole();
                    //如果是学生在连麦
                    if (sRoleStr == EnumHelper.GetDescription(AppUserType.Student, true) || sRoleStr == EnumHelper.GetDescription(AppUserType.Parent, true))
                    {
                        return superData;
                    }
                }
            }
            return null;
        }

        #endregion


        #region PictureBox Paint Event 
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">PaintEventArgs e</param>
        private void pb_teaNetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            // Each Paint handler draws its own sample list into its own box.
            NetWorkStatusPaint(netWorkStatusDataList_tea, pb_teaNetWorkStatus, e.Graphics);
        }
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">PaintEventArgs e</param>
        private void pb_stuNetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            NetWorkStatusPaint(netWorkStatusDataList_stu, pb_stuNetWorkStatus, e.Graphics);
        }
        private void pb_otherNetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            NetWorkStatusPaint(netWorkStatusDataList_other, pb_otherNetWorkStatus, e.Graphics);
        }

        private void NetWorkStatusPaint(List<NetStatusDrawMeta> datalist, PictureBox picbox, Graphics g)
        {
            // With no samples, nothing is drawn and the box keeps its background colour.
            if (datalist == null || datalist.Count == 0 || picbox == null || g == null) return;

            // 164 / 4 + 1 = 42 bars.
            int numCtrl = Statis_Seconds_Total / 4 + 1;
            int offset = 0;
            // Bars share the box width by integer division: the designer's 288 px gives 6 px per
            // bar, so 42 bars fill 252 px and the rest of the box stays blank.
            int iPitch = picbox.Width / numCtrl;
            // When there are more samples than bars, the oldest are skipped: with 50 samples the
            // offset is 8, and samples 8 to 49 fill bars 0 to 41 from left to right, newest on the
            // right.
            if (datalist.Count > numCtrl)
            {
                offset = datalist.Count - numCtrl;
            }
            for (int i = offset; i < datalist.Count; i++)
            {
                // Each bar spans the full box height less one pixel.
                Rectangle rect = new Rectangle((i - offset) * iPitch, 0, iPitch, picbox.Height - 1);

                // The bar colour comes from the sample, which fixed it from the loss value and
                // thresholds when it was created.
                SolidBrush sb = new SolidBrush(datalist[i].DrawColor);

                g.FillRectangle(sb, rect);
            }
        }
        #endregion

        #region ButtonEvent

        /// <summary>
        /// 静音麦克风
        /// </summary>
        public void btnMic_Click(object sender, EventArgs e)
        {
            // Calls without a sender are ignored, so code that calls this directly must pass one.
            if (sender == null) return;

            // Mutes when currently unmuted and unmutes otherwise; each way sets the icon and
            // writes a statistics event and a log line before the session's audio mute call.
            if (mute == false)
            {
                btnMic.Image = Resources.悬停录音关闭红色;
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsHttpApiRequestStart, StaticsEvent.静音开始.ToString());

                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LiveCourseLog, true), "CourseDetail Click mute true");

                classSession.Audio().Mute(true);

            }
            else
            {
                btnMic.Image = Resources.录音;
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsHttpApiRequestStart, StaticsEvent.静音结束.ToString());
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LiveCourseLog, true), "CourseDetail Click mute false");
                classSession.Audio().Mute(false);
            }
            // The flag flips only after the session call, and MuteHandle receives the new state.
            mute = !mute;
            if (MuteHandle != null) { MuteHandle(mute); }
        }

        /// <summary>
        /// Swaps in the hover image that matches the current mute state.
        /// </summary>
        private void btnMic_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 1);


        }

        /// <summary>
        /// Restores the resting image for the current mute state.
        /// </summary>
        private void btnMic_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 0);
        }

        /// <summary>
        /// 静音扬声器
        /// </summary>
        private void btnSpeak_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            // bSpeaker true means playback is silenced. Silencing sets the playing volume to 0,
            // and turning it back on restores volumeSpeakTag, which is 50 until the slider moves.
            if (bSpeaker == false)
            {
                btnSpeak.Image = (Global.utype == UserType.teacher ? Resources.声音关闭 : Resources.声音关闭_主题二);
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsHttpApiRequestStart, StaticsEvent.主讲不听开始.ToString());

                classSession.Audio().SetPlayingVolume(0);
            }
            else
            {
                btnSpeak.Image = (Global.utype == UserType.teacher ? Resources.声音 : Resources.声音_主题二);
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsHttpApiRequestStart, StaticsEvent.主讲不听结束.ToString());

                classSession.Audio().SetPlayingVolume((int)volumeSpeakTag);
            }
            // Flips the state only after the volume call.
            bSpeaker = !bSpeaker;

        }

        private void btnSpeak_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 1);


        }

        private void btnSpeak_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 0);
        }

        private void VolumeCharge(uint value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    VolumeCharge(value);
                }));
            }
            else
            {
                // A zero value shows the speaker-off icon and marks playback as silenced, so the
                // next speaker click restores sound instead of silencing it.
                if (0 == value)      //关闭音量
                {
                    btnSpeak.Image = (Global.utype == UserType.teacher ? Resources.声音关闭 : Resources.声音关闭_主题二);
                    bSpeaker = true;
                }
                else
                {
                    btnSpeak.Image = (Global.utype == UserType.teacher ? Resources.声音 : Resources.声音_主题二);
                    bSpeaker = false;
                }

                // Values above 100 are clamped, so 150 becomes 100; the stored value is the level
                // the speaker button later restores.
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 100)
                {
                    value = 100;
                }

                volumeSpeakTag = value;
                int volume = (int)(volumeSpeakTag * 254 / 100 + volumeSpeakTag * 255 % 100);
                // Passes the clamped 0 to 100 value to the session.
                classSession.Audio().SetPlayingVolume((int)volumeSpeakTag);
            }
        }

        /// <summary>
        /// status 1 means the pointer entered and 0 that it left; the image follows the button's
        /// mute state, and in most branches the theme chosen by Global.utype.
        /// </summary>
        private void SetTargetBtnBackImg(Button btn, int status)
        {
            if (btn == btnSpeak)
            {
                if (status == 1)
                {
                    if (bSpeaker == true)
                    {
                        btn.Image = (Global.utype == UserType.teacher ? Resources.悬停声音关闭 : Resources.声音关闭悬浮_主题二);
                    }
                    else
                    {
                        btn.Image = (Global.utype == UserType.teacher ? Resources.悬停声音 : Resources.声音悬浮_主题二);
                    }
                }
                else
                {
                    if (bSpeaker == true)
                    {
                        btn.Image = (Global.utype == UserType.teacher ? Resources.声音关闭 : Resources.声音关闭_主题二);
                    }
                    else
                    {
                        btn.Image = Resources.声音;
                    }
                }
            }
            else if (btn == btnMic)
            {
                if (status == 1)
                {
                    if (mute == false)
                    {
                        btn.Image = (Global.utype == UserType.teacher ? Resources.悬停录音 : Resources.录音_主题二);
                    }
                    else
                    {
                        btn.Image = Resources.录音关闭红色;
                    }
                }
                else
                {
                    if (mute == false)
                    {
                        btn.Image = Resources.录音;
                    }
                    else
                    {
                        btn.Image = Resources.悬停录音关闭红色;
                    }
                }
            }

        }

        #endregion

        #region 静音条 VolumeSplider


        /// <summary>
        /// Records a drag statistic and applies e.NewValue as the new playback level through
        /// VolumeCharge.
        /// </summary>
        private void colorSlider_playbackVolume_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null) return;
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsHttpApiRequestStart, StaticsEvent.拖拽扬声器音量滑块.ToString());


            VolumeCharge((uint)e.NewValue);
        }

        /// <summary>
        /// Passes the slider value straight to the recording volume; the designer limits this
        /// slider to 100 to 400, starting at 150.
        /// </summary>
        private void colorSlider_micVolume_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null) return;

            classSession.Audio().SetRecordingVolume(e.NewValue);
        }

        #endregion


        /// <summary>
        /// 课程详情窗口显隐事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void CourseDetailForm_VisibleChanged(object sender, EventArgs e)
        {
            // Repaints on show or hide, covering samples added while hidden, which skipped their
            // own repaint.
            this.Invalidate();
        }

        #region 【连麦】

        /// <summary>
        /// Handles a click on an observer row's mic button. The name is stored first so that
        /// getSuperviseDataByUsername can still find this row on later events.
        /// </summary>
        void inviteMicOperationCallback(object sender, string username, InviteMicOperationType opType)
        {
            //对某人点击了操作，修改这个人的状态
            TalveLix.Log.LogManager.WriteInfo($"【连麦】inviteMicOperationCallback username:{username} InviteMicOperationType:{opType.ToString()}");

            lastMicOpreationUsername = username;
            // sender is the row that raised the callback.
            ClassSuperviseData superData = sender as ClassSuperviseData;
            if (opType == InviteMicOperationType.upMic)
            {
                // Web clients are refused with a toast and no request is sent.
                if ((superData.ClientInfo as ClientInfo).device == (int)Device.Web)
                {
                    ShowToast("网页在线不支持邀请上麦");
                    return;
                }
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.StaticsHttpApiRequestStart, StaticsEvent.JXG_LX_Invite_UpMic.ToString(), "course", Global.g_sessionId);

                // The invite is sent only after the user confirms. The row switches to the cancel
                // state first, so a second click cancels the invite.
                FrmAlert frmAlert = new FrmAlert(AlertType.YesOrNo, "邀请上麦", "邀请上麦后，自动加入音视频通话及操作画板", "确定", "取消");
                frmAlert.YesHandler += new EventHandler(delegate (object s, EventArgs e)
                {
                    superData.SetSuperiseMicStatus(InviteMicOperationType.CancelMic);
                    classSession.inviteMic(username); ;
                });
                frmAlert.ShowDialog();

            }
            else if (opType == InviteMicOperationType.CancelMic)
            {
                // Cancelling returns the row to the invite state straight away.
                superData.SetSuperiseMicStatus(InviteMicOperationType.upMic);
                classSession.cancelInviteMic(username);
            }
            else if (opType == InviteMicOperationType.downMic)
            {
                // Only sends the request; the row changes when OnDownMic reports success.
                classSession.downMic(username);
            }
        }
        /// <summary>
        /// On teacher clients a refused invite returns the matching row, or the fallback student or
        /// parent row, to the invite state; acceptance is handled by OnUpMic.
        /// </summary>
        public void OnInviteMicResult(string username, bool isAgree)
        {
            TalveLix.Log.LogManager.WriteInfo($"【连麦】OnInviteMicResult username:{username} isAgree:{isAgree}");
            if (curUserType == UserType.teacher)
            {
                if (!isAgree)
                {
                    ClassSuperviseData CourseSuperData;
                    CourseSuperData = getSuperviseDataByUsername(username);
                    if (CourseSuperData != null)
                    {
                        CourseSuperData.SetSuperiseMicStatus(InviteMicOperationType.upMic);

                    }
                }

            }
        }
        public void OnUpMic(string username, bool isUpMicSuccess)
        {
            TalveLix.Log.LogManager.WriteInfo($"【连麦】OnUpMic username:{username} isUpMicSuccess:{isUpMicSuccess}");
            // All UI work runs through Invoke; the empty failure branch leaves the UI unchanged.
            this.Invoke(new MethodInvoker(() =>
            {
                if (!isUpMicSuccess)
                {
                }
                else
                {
                    if (curUserType == UserType.teacher)
                    {
                        // Teacher: the found row switches to the down-mic state, the third-party
                        // row takes its username and the layout expands.
                        teaOtherSuperviseControl = getSuperviseDataByUsername(username);
                        if (teaOtherSuperviseControl != null)
                        {
                            teaOtherSuperviseControl.SetSuperiseMicStatus(InviteMicOperationType.downMic);

                            showOtherNetworkStatus(true, teaOtherSuperviseControl.GetSuperviseUsername());
                            shrinkFromSize(true, true);
                        }
                    }
                    else
                    {
                        // Student: any earlier teacher row is removed and disposed before a new
                        // one is built.
                        if (stuOtherSuperviseControl != null)
                        {
                            if (stuOtherSuperviseControl.Parent != null)
                            {
                                stuOtherSuperviseControl.Parent.Controls.Remove(stuOtherSuperviseControl);
                            }
                            stuOtherSuperviseControl.Dispose();
                        }
                        if (lastOthersClientInfoList != null && lastOthersClientInfoList.Count > 0)
                        {

                            ClientInfo t = null;
                            // Looks up the reported name in the last observer list; if it is
                            // absent, the loop keeps the last student or parent entry in that
                            // list.
                            t = lastOthersClientInfoList.Find(p => p.username == username);
                            if (t == null)
                            {
                                //未找到时 取学生或家长的信息
                                for (int x = 0; x < lastOthersClientInfoList.Count; x++)
                                {
                                    if (lastOthersClientInfoList[x].role == (int)AppUserType.Parent || lastOthersClientInfoList[x].role == (int)AppUserType.Student)
                                    {
                                        t = lastOthersClientInfoList[x];
                                    }
                                }
                            }

                            if (t != null)
                            {
                                stuOtherSuperviseControl = new YxFudao_PC.Component.ClassSuperviseData();
                                // The student cannot operate the mic from this row, so its button
                                // is disabled.
                                stuOtherSuperviseControl.SetSuperiseMicEnable(false);
                                //显示平台分配给老师姓名
                                string superUserName = "老师";
                                if (!string.IsNullOrEmpty(t.username))
                                {
                                    // Shows only the first character of the username followed by
                                    // 老师; an empty name shows 老师 alone.
                                    superUserName = t.username.Substring(0, 1) + "老师";
                                }
                                stuOtherSuperviseControl.SetSuperviseData(
                                     t.device,
                                     superUserName,
                                     EnumHelper.GetDescription(AppUserType.Teacher, true),
                                     t);

                                stuOtherSuperviseControl.Margin = new Padding(2, 14, 0, 0);
                                flp_superviseClass.SetFlowBreak(stuOtherSuperviseControl, true);
                                flp_superviseClass.Controls.Add(stuOtherSuperviseControl);
                                showOtherNetworkStatus(true, superUserName);

                                // Expands the layout so the new row and the third-party stability
                                // row fit.
                                shrinkFromSize(true, true);
                            }
                        }
                    }
                }
            }));
        }
        public void OnDownMic(string username, bool isDownMicSuccess)
        {
            TalveLix.Log.LogManager.WriteInfo($"【连麦】OnDownMic username:{username} isDownMicSuccess:{isDownMicSuccess}");
            // Same marshalling; a failed down-mic changes nothing.
            this.Invoke(new MethodInvoker(() =>
            {
                if (!isDownMicSuccess)
                {
                }
                else
                {
                    if (curUserType == UserType.teacher)
                    {
                        // Teacher: the row, if found, goes back to the invite state, the
                        // third-party samples are cleared and the area stays tall for observers.
                        teaOtherSuperviseControl = getSuperviseDataByUsername(username);
                        if (teaOtherSuperviseControl != null)
                        {
                            teaOtherSuperviseControl.SetSuperiseMicStatus(InviteMicOperationType.upMic);
                        }

                        showOtherNetworkStatus(false, "");
                        shrinkFromSize(true, false);
                    }
                    else
                    {
                        // Student: the teacher row is removed and disposed and the area collapses.
                        if (stuOtherSuperviseControl != null)
                        {
                            if (stuOtherSuperviseControl.Parent != null)
                            {
                                stuOtherSuperviseControl.Parent.Controls.Remove(stuOtherSuperviseControl);
                            }
                            stuOtherSuperviseControl.Dispose();
                        }

                        showOtherNetworkStatus(false, "");
                        shrinkFromSize(false, false);
                    }
                }
            }));
        }
        public void OnOtherLeave()
        {
            TalveLix.Log.YxLogger.Info("【连麦】OnOtherLeave");
            this.Invoke(new MethodInvoker(() =>
            {
                // Cleared before the layout call so that shrinkFromSize hides the third-party row.
                isOtherInRoom = false;
                if (curUserType == UserType.teacher)
                {
                    showOtherNetworkStatus(false, "");
                    shrinkFromSize(true, false);
                }
                else
                {

                    if (stuOtherSuperviseControl != null)
                    {
                        if (stuOtherSuperviseControl.Parent != null)
                        {
                            stuOtherSuperviseControl.Parent.Controls.Remove(stuOtherSuperviseControl);
                        }
                        stuOtherSuperviseControl.Dispose();
                    }
                    showOtherNetworkStatus(false, "");
                    shrinkFromSize(false, false);
                }
            }));
        }
        public void OnOtherJoin()
        {
            TalveLix.Log.LogManager.WriteInfo("【连麦】OnOtherJoin");

            // Set at once, so UpdateCourseDetail counts the other party and the timer check below
            // sees it.
            isOtherInRoom = true;
            //查询连麦是否在进行，若在进行则显示
            System.Timers.Timer timer = new System.Timers.Timer(5000);
            // The timer fires once, 5000 ms after Start.
            timer.AutoReset = false;//设置是执行一次（false）还是一直执行(true)
            // The handler runs on a timer thread, which is why isOtherInRoom is volatile; OnUpMic
            // then switches to the UI thread through Invoke. If the other party left during the
            // wait, nothing is shown.
            timer.Elapsed += new System.Timers.ElapsedEventHandler((s, e) =>
            {
                TalveLix.Log.LogManager.WriteInfo($"【连麦】OnOtherJoin in TimerElapsed {isOtherInRoom}");

                if (!isOtherInRoom)
                {
                    return;
                }
                // The empty name makes the row lookup fall back to the first student or parent
                // row.
                OnUpMic("", true);
            });
            timer.Start();
        }

        #endregion

        /// <summary>
        /// Clips the label to an octagon with 2 px cut corners. For a 48 by 17 label the points run
        /// (2,0), (46,0), (48,2), (48,15), (46,17), (2,17), (0,15), (0,2).
        /// </summary>
        private void drawRoundRect(Label label)
        {
            float width = label.Width;
            float height = label.Height;
            PointF[] pointFs = new PointF[]
            {
                new PointF(2,0),
                new PointF(width-2,0),
                new PointF(width,2),
                new PointF(width,height-2),
                new PointF(width-2, height),
                new PointF(2, height),
                new PointF(0,height-2),
                new PointF(0,2)
            };
            GraphicsPath path = new GraphicsPath();
            path.AddLines(pointFs);
            // The region fixes the shape at the label's current size only.
            label.Region = new Region(path);
        }

        

        #region ToastMessage 
        /// <summary>
        /// Shows a short message centred on the parent form.
        /// </summary>
        private void ShowToast(string tip)
        {
            string msg = string.Format(tip);
            Graphics g = this.CreateGraphics();
            Font ft = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            // Measures the text at 18 px and adds 10 px of width for the toast box.
            SizeF sizeMessageBox = g.MeasureString(msg, ft);
            ToastShowControl.ShowToast(ToastType.None, msg, new SizeF(sizeMessageBox.Width + 10, sizeMessageBox.Height), Color.FromArgb(100, 0, 0, 0), Color.Black, null, ShowLocation.CenterParent, 2);
        }
        #endregion

        /// <summary>
        /// 获取省略号之前的部分
        /// </summary>
        private string getEllipsisStr(string originStr, int num)
        {
            // Strings of at most num characters come back unchanged; longer ones keep the first
            // num plus "...", so ("ABCDEF", 3) gives "ABC...". A null string throws.
            if (originStr.Length <= num)
            {
                return originStr;
            }
            else
            {
                return originStr.Substring(0, num) + "...";
            }
        }


        #region 【连麦】
        /// <summary>
        /// 获取连麦按钮是否显示的配置
        /// </summary>
        private void getShowMicButtonConfignation()
        {
            // Only teacher clients read this setting.
            if (curUserType != UserType.teacher)
            {
                return;
            }
            // The HTTP call runs on a thread-pool task so the constructor does not wait; on an
            // error or an empty result the flag keeps its current value.
            Task.Run(() =>
            {
                HttpResponseResult result = TeacherFlatApi.GetConfigurations("chuanmai");
                if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                {
                    confignations conf = (confignations)result.finaleObj;
                    if (conf != null)
                    {
                        // Only rows created after this assignment follow the setting.
                        isNeedShowMicButton = conf.status;
                        TalveLix.Log.LogManager.WriteInfo($"【连麦】getShowMicButtonConfignation status:{isNeedShowMicButton}");
                    }
                }
            });
        }
        #endregion
    }
}
