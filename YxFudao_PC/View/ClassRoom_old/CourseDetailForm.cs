/*
 * Shows a borderless popup with one class session's details for the current role: the course tag,
 * course number, start time and minutes, the two main participants with device icons,
 * audio-stability strips and speaker/mic volume controls. SetBasicInfo fills the static fields.
 * UpdateCourseDetail is fed room status: it updates the online count and device icons, and on the
 * teacher side it diffs the observer list into ClassSuperviseData rows. refreshNetworkStatus and
 * refreshOtherNetworkStatus append one loss sample per call to lists that the Paint handlers draw
 * as coloured columns. The mic-link callbacks (OnUpMic, OnDownMic, OnOtherJoin, OnOtherLeave) add
 * or remove the peer's row and resize the layout through shrinkFromSize. Mute and volume calls go
 * through the ClassSession from SetClassSession, which must be set before any button or slider is
 * used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AgoraClrLibrary;
using YxFudao_PC.UtilityHelper;
using System.Windows.Forms;
using YxFudao_PC.Component;
using CCWin;
using CCWin.SkinControl;
using YxFudao_PC.SynerelApi;
using System.Threading;
using System.Threading.Tasks;
using YxFudao_PC.Properties;
using System.Timers;
using FenvaTix.Core.CoreApi;
using System.Linq;
using TalveLix.Log;
using TalveLix;
using FenvaTix.Core.Classroom;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class CourseDetailForm : Form
    {
        /// <summary>
        /// 注释：课堂总分钟数
        /// </summary>
        const int Statis_Seconds_Total = 164;
        /// <summary>
        /// 注释：添加新统计项的时间间隔
        /// </summary>
        const int Add_Meta_Seconde_Span = 4;
        /// <summary>
        /// 注释：课程详情关闭回调
        /// </summary>
        public EventHandler CloseHandler;
        /// <summary>
        /// Raised at the end of btnMic_Click with the new mute state, true meaning the microphone
        /// has just been muted.
        /// </summary>
        public MuteDelegate MuteHandle;
        public delegate void MuteDelegate(bool mute);
        /// <summary>
        /// 判断网络状况的门限。使用Good和Bad两个门限
        /// 大于等于Good是良好。等于Bad到Good之间是普通；小于Bad是差
        /// </summary>
        int goodThresh = 80;
        /// <summary>
        /// Both thresholds keep these defaults unless the constructor arguments pass its range
        /// check. They are copied into each NetStatusDrawMeta when a sample is recorded, so
        /// changing them later does not affect samples already stored.
        /// </summary>
        int badThresh = 30;
        /// <summary>
        /// 要处理的音量值
        /// </summary>        
        uint volumeSpeakTag = 50;
        /// <summary>
        /// Receives the added and removed observers from updateOtherRoleClientInfo. It is only
        /// called on the teacher side, and only when at least one action was produced.
        /// </summary>
        public OnObserverChangeHandle onObserverChangeCallback;
        public delegate void OnObserverChangeHandle(List<ObserverAction> observerActions);
        /// <summary>
        /// True while the microphone is muted. btnMic_Click toggles it, SetTargetBtnBackImg reads
        /// it to pick icons, and every new network sample is built with its value at that moment.
        /// </summary>
        public bool mute = false;
        /// <summary>
        /// 静音true；
        /// </summary>
        bool bSpeaker = false;
        /// <summary>
        /// 当前课程详情所属者为哪种类型用户
        /// </summary>
        UserType curUserType = UserType.teacher;
        /// <summary>
        /// Three sample histories: the teacher strip, the student strip, and the third strip for
        /// another participant. Each refresh call appends one entry, and painting uses only the
        /// newest 41. The only list ever emptied is the third one, by
        /// showOtherNetworkStatus(false).
        /// </summary>
        List<NetStatusDrawMeta> netWorkStatusDataList_tea;
        List<NetStatusDrawMeta> netWorkStatusDataList_stu;
        List<NetStatusDrawMeta> netWorkStatusDataList_other;
        /// <summary>
        /// Stays null until SetClassSession is called. The mute, speaker, volume and invite-mic
        /// paths all call methods on it directly.
        /// </summary>
        ClassSession classSession;
        /// <summary>
        /// Nothing in this class assigns it, so SetBasicInfo always shows 0 minutes. The real
        /// duration only appears once UpdateCourseDetail passes roomState.duration.
        /// </summary>
        int classTotalSec = 0;
        /// <summary>
        /// Teacher-side snapshot of the observers that currently have a ClassSuperviseData row.
        /// Each room status is diffed against it to decide which rows to add or remove.
        /// </summary>
        List<ClientInfo> othersClientInfoList = new List<ClientInfo>(); //其他在线者信息列表

        /// <summary>
        /// Student-side copy of the latest othersClientInfo list. OnUpMic searches it to build the
        /// row for the mic-linked peer.
        /// </summary>
        List<ClientInfo> lastOthersClientInfoList = new List<ClientInfo>();  //上一次 其他在线者信息列表
        /// <summary>
        /// Set by OnOtherJoin and cleared by OnOtherLeave. It is volatile because the timer
        /// callback in OnOtherJoin reads it on a thread-pool thread.
        /// </summary>
        volatile bool isOtherInRoom = false;           //当前其他角色是否课堂中
        /// <summary>
        /// Makes the MCING status in room polls trigger OnUpMic at most once for the life of this
        /// form.
        /// </summary>
        volatile bool isHandledFirstMicStatus = false;  //是否已经处理 连麦状态
        /// <summary>
        /// getSuperviseDataByUsername also accepts a row with this name. A later lookup can
        /// therefore still find the row last clicked, even when a callback reports a different
        /// username.
        /// </summary>
        string lastMicOpreationUsername = string.Empty;  //上一个连麦操作的用户名
        /// <summary>
        /// Written by a background task once the server configuration arrives. Observer rows
        /// created before that keep their mic control disabled.
        /// </summary>
        bool isNeedShowMicButton = false;                //是否展示连麦按钮
        /// <summary>
        /// Label created in code and added to panel_teaStuInfo by both init methods.
        /// updateOtherInClassTip places it after the peer's role tag.
        /// </summary>
        SkinLabel slbl_otherInClassTip;
        /// <summary>
        /// Student side only: the single row for the mic-linked peer. It is created in OnUpMic, and
        /// removed and disposed on down-mic or leave.
        /// </summary>
        ClassSuperviseData stuOtherSuperviseControl;
        /// <summary>
        /// Teacher side only: the observer row last looked up by OnUpMic or OnDownMic.
        /// </summary>
        ClassSuperviseData teaOtherSuperviseControl;
        /// <summary>
        /// goodthr and badthr are loss-percentage thresholds used for colouring the strips. curtype
        /// picks between the teacher layout and the student/parent layout.
        /// </summary>
        public CourseDetailForm(int goodthr, int badthr,UserType curtype)
        {
            // InitializeComponent must run before any control is touched. btnMic is hidden in the
            // designer and made visible here.
            InitializeComponent();
            this.btnMic.Visible = true;
            lbl_TeacherUserName.Visible = true;
            lbl_StuUserName.Visible = true;
            lbl_roleTeacher.Visible = true;
            lbl_roleStudent.Visible = true;
            this.curUserType = curtype;

            // A pair is accepted only when badthr >= 1, goodthr <= 99 and goodthr >= badthr. For
            // example, 90/40 is kept, while 100/40, 90/0 or 30/80 all fall back to 80/30. Equal
            // values such as 50/50 pass.
            if (goodthr < badthr || goodthr > 99 || badthr < 1)
            {
                goodThresh = 80;
                badThresh = 30;
            }
            else
            {
                goodThresh = goodthr;
                badThresh = badthr;
            }
            // The lists are created before either init branch runs, so the Paint handlers never
            // see null.
            netWorkStatusDataList_tea = new List<NetStatusDrawMeta>();
            netWorkStatusDataList_stu = new List<NetStatusDrawMeta>();
            netWorkStatusDataList_other = new List<NetStatusDrawMeta>();
            // The tip label is only configured here. Its text and position come later from
            // updateOtherInClassTip.
            slbl_otherInClassTip = new SkinLabel();
            slbl_otherInClassTip.AutoSize = true;
            slbl_otherInClassTip.Font = new Font("微软雅黑", 8.7f);

          
            // Called again from the Load handler.
            ColorChange();
            //当前用户为教师 
            if (curtype == UserType.teacher)
            {
                // Only the teacher layout clips the course-type and role tags to rounded corners.
                drawRoundRect(lbl_courseType);
                drawRoundRect(lbl_roleTeacher);
                drawRoundRect(lbl_roleStudent);
                initTeacherCourseDetailUi();
                // Starts an asynchronous configuration fetch; the constructor returns before it
                // completes.
                getShowMicButtonConfignation();
            }
            else
            {
                // Student and parent users get the same initial layout, but no configuration
                // fetch.
                initStudentCourseDetailUi();
            }
        }

        /// <summary>
        /// Must be called before the audio buttons or sliders are used.
        /// </summary>
        public void SetClassSession(ClassSession classSession)
        {
            this.classSession = classSession;
        }

        /// <summary>
        /// A null callback is ignored and any earlier one is kept.
        /// </summary>
        public void SetClassObserverChangeCallback(OnObserverChangeHandle callback)
        {
            if (callback != null)
            {
                onObserverChangeCallback = callback;
            }
        }
        /// <summary>
        /// Decides by the global Work.ClassRoom.Global.utype, not by curUserType. Any non-teacher
        /// user gets the theme colours on both sliders; teachers keep the blue set in the designer.
        /// </summary>
        private void ColorChange()
        {
            if (Work.ClassRoom.Global.utype != UserType.teacher)
            {
                colorSlider_playbackVolume.BarInnerColor = UIThemeColor.FrmMain_leftBarBackColor;
                colorSlider_playbackVolume.BarOuterColor = UIThemeColor.FrmMain_leftBarBackColor;
                colorSlider_playbackVolume.BarPenColor = UIThemeColor.FrmMain_leftBarBackColor;
                colorSlider_playbackVolume.ElapsedInnerColor = UIThemeColor.MainUIColor;
                colorSlider_playbackVolume.ElapsedOuterColor = UIThemeColor.MainUIColor;
                colorSlider_playbackVolume.ThumbInnerColor = UIThemeColor.MainUIColor;
                colorSlider_playbackVolume.ThumbOuterColor = UIThemeColor.MainUIColor;
                colorSlider_playbackVolume.ThumbPenColor = UIThemeColor.MainUIColor;

                colorSlider_micVolume.BarInnerColor = UIThemeColor.FrmMain_leftBarBackColor;
                colorSlider_micVolume.BarOuterColor = UIThemeColor.FrmMain_leftBarBackColor;
                colorSlider_micVolume.BarPenColor = UIThemeColor.FrmMain_leftBarBackColor;
                colorSlider_micVolume.ElapsedInnerColor = UIThemeColor.MainUIColor;
                colorSlider_micVolume.ElapsedOuterColor = UIThemeColor.MainUIColor;
                colorSlider_micVolume.ThumbInnerColor = UIThemeColor.MainUIColor;
                colorSlider_micVolume.ThumbOuterColor = UIThemeColor.MainUIColor;
                colorSlider_micVolume.ThumbPenColor = UIThemeColor.MainUIColor;
            }
        }

        /// <summary>
        /// Builds a 12x12 full-circle pie path and uses that one path instance as the thumb shape
        /// of both sliders. It then reapplies the theme colours.
        /// </summary>
        private void CourseDetailForm_Load(object sender, EventArgs e)
        {
            var shape = new System.Drawing.Drawing2D.GraphicsPath();
            shape.AddPie(0, 35, 12, 12, 0, 360);
            colorSlider_playbackVolume.ThumbCustomShape = shape;
            colorSlider_micVolume.ThumbCustomShape = shape;
            ColorChange();
        }

        /// <summary>
        /// Adds the in-class tip label, hides the third network strip and collapses the observer
        /// area to the two fixed participant rows.
        /// </summary>
        private void initStudentCourseDetailUi()
        {
            this.panel_teaStuInfo.Controls.Add(slbl_otherInClassTip);
            panel_otherstabilityHint.Visible = false;
            shrinkFromSize(false, false);
        }
        /// <summary>
        /// Does the same as the student variant. The teacher-specific parts are done in the
        /// constructor and in updateOtherRoleClientInfo.
        /// </summary>
        private void initTeacherCourseDetailUi()
        {
            this.panel_teaStuInfo.Controls.Add(slbl_otherInClassTip);
            panel_otherstabilityHint.Visible = false;
            shrinkFromSize(false, false);
        }
        /// <summary>
        /// 设置课程详情展示的基本信息
        /// </summary>
        public void SetBasicInfo()
        {
            // Re-enters itself on the UI thread through a blocking Invoke when called from another
            // thread.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = () => { SetBasicInfo(); };
                this.Invoke(mi);
            }
            else
            {
                //是否为debug本地测试
                if (Global.IsLocalTest)
                {
                    // Local test mode shows fixed sample values instead of reading the session
                    // globals.
                    this.lbl_courseType.Text = "正式课";
                    this.lbl_SessionId.Text = "20180103";
                    if (curUserType == UserType.teacher)
                    {
                        this.lbl_StuUserName.Text = "PC测试学生";
                    }
                    else if (curUserType == UserType.student || curUserType == UserType.parent)
                    {
                        this.lbl_TeacherUserName.Text = $"{"PC测试"}老师";
                    }
                    this.lbl_courseBeginTime.Text = "2019年01月01日";
                    this.lbl_courseDuration.Text = "0";

                }
                else //非debug
                {
                    // The teacher sees their own name from the login data and the peer from
                    // g_peerName. Student and parent users see the reverse.
                    if (curUserType == UserType.teacher)
                    {
                        this.lbl_StuUserName.Text = Global.g_peerName;
                        this.lbl_TeacherUserName.Text = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";

                        // The network-strip labels are cut to three characters plus "...", so
                        // "abcdef" becomes "abc...". Names of three characters or fewer are shown
                        // unchanged.
                        this.lbl_stuNetwork.Text = getEllipsisStr(Global.g_peerName, 3);
                        this.lbl_teaNetwork.Text = getEllipsisStr(Global.g_oLoginResponseData.teacherBasic.familyName + "老师", 3);
                    }
                    else if (curUserType == UserType.student || curUserType == UserType.parent)
                    {
                        this.lbl_TeacherUserName.Text = Global.g_peerName;
                        this.lbl_StuUserName.Text = Global.g_oLoginResponseData.RealName_ADD;
                        this.lbl_teaNetwork.Text = getEllipsisStr(Global.g_peerName, 3);
                        this.lbl_stuNetwork.Text = getEllipsisStr(Global.g_oLoginResponseData.RealName_ADD, 3);
                    }
                    // The start time is laid out first, relative to lbl_durationLeft, and then
                    // moved again by the next UpdateCourseDetail call.
                    updateClassStartTime(Global.g_startTime);
                    updateClassType(Global.g_lessonType);
                    updateClassSessionId(Global.g_sessionId);
                    updateClassDuration(classTotalSec);
                }

            }

        }

        /// <summary>
        /// 按课程类型设置课程类型标签
        /// </summary>
        /// <param name="classType"></param>
        private void updateClassType(SchedulingLessonType classType)
        {
            // The text is the enum's description with "课" removed and a leading space, which
            // leaves room inside the rounded tag. The background is the same colour as the text at
            // alpha 51, about 20% opacity. Any type not listed here leaves the label as it was.
            if (classType == SchedulingLessonType.NORMALLESSON)
            {//正式课类型，绿色
                this.lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.NORMALLESSON, true).Replace("课", "");
                this.lbl_courseType.ForeColor = Color.FromArgb(63, 193, 125);
                this.lbl_courseType.BackColor = Color.FromArgb(51,63, 193, 125);
            }
            else if (classType == SchedulingLessonType.TRIALLESSON)
            {//体验课类型，紫色
                this.lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.TRIALLESSON, true).Replace("课", "");
                this.lbl_courseType.ForeColor = Color.FromArgb(189, 16, 224);
                this.lbl_courseType.BackColor = Color.FromArgb(51, 189, 16, 224);
            }
            else if (classType == SchedulingLessonType.QALESSON)
            {//答疑课类型，橙色
                this.lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.QALESSON, true).Replace("课", "");
                this.lbl_courseType.ForeColor = Color.FromArgb(255, 153, 1);
                this.lbl_courseType.BackColor = Color.FromArgb(51, 255, 153, 1);
            }
            else if (classType == SchedulingLessonType.SOFTCHECKLESSON)
            {//试音课类型，绿色
                this.lbl_courseType.Text = " " + EnumHelper.GetDescription(SchedulingLessonType.SOFTCHECKLESSON, true).Replace("课", "");
                this.lbl_courseType.ForeColor = Color.FromArgb(63, 193, 125);
                this.lbl_courseType.BackColor = Color.FromArgb(51, 63, 193, 125);
            }
        }

        private void updateClassSessionId(string sessionId)
        {
            this.lbl_SessionId.Text = sessionId;
        }


        /// <summary>
        /// 按照时间长度显示课程时长
        /// </summary>
        /// <param name="classDurationSec"></param>
        private void updateClassDuration(int classDurationSec)
        {
            // Whole minutes, rounded down: 125 seconds shows "2".
            lbl_courseDuration.Text = (classDurationSec / 60).ToString();

            // The width is 10 px per digit minus 1. Both labels are then laid out right-to-left
            // from lbl_durationRight: "12" gets width 19 and Left 341-19=322, and "持续" ends at
            // 322.
            lbl_courseDuration.Width = 10 * lbl_courseDuration.Text.Length - 1;
            lbl_courseDuration.Location = new Point(this.lbl_durationRight.Left - lbl_courseDuration.Width, lbl_durationRight.Top);
            this.lbl_durationLeft.Location = new Point(lbl_courseDuration.Left - lbl_durationLeft.Width, lbl_durationRight.Top);
        }

        /// <summary>
        /// 设置课程开始时间
        /// </summary>
        /// <param name="startTimeStamp"></param>
        private void updateClassStartTime(long startTimeStamp)
        {
            // A timestamp of 0 means the class has not started.
            if (startTimeStamp == 0)
            {
                lbl_courseBeginTime.Text = "课程未开始";
            }
            else
            {
                // The value formatted here is read from Global.g_startTime, converted by
                // TimeHelper, and shown as month.day hour:minute followed by "开始".
                lbl_courseBeginTime.Text = TimeHelper.ConvertLongToDateTime(Global.g_startTime).ToString("M.dd HH:mm") + "开始";
            }
            // Placed 5 px left of lbl_durationLeft's current position. Because callers update the
            // start time before the duration, this uses the layout left by the previous
            // updateClassDuration call.
            this.lbl_courseBeginTime.Location = new Point(this.lbl_durationLeft.Left - this.lbl_courseBeginTime.Width - 5, lbl_durationLeft.Top);
        }

        /// <summary>
        /// 定时刷新网络状态
        /// </summary>
        public void refreshNetworkStatus(float udpLoss, float otherudpLoss)
        {
            // Invoke blocks the caller until the UI thread has recorded both samples.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.refreshNetworkStatus(udpLoss, otherudpLoss); };
                this.Invoke(mi);
            }
            else
            {
                //刷新教师网络详情
                rewriteRefreshNetWorkStatus((int)(udpLoss * 100), ref netWorkStatusDataList_tea, pb_teaNetWorkStatus);
                //刷新学生网络详情
                rewriteRefreshNetWorkStatus((int)(otherudpLoss * 100), ref netWorkStatusDataList_stu, pb_stuNetWorkStatus);
            }
        }

        /// <summary>
        /// 重写后针对显示其他角色
        /// </summary>
        /// <param name="udploss"></param>
        public void refreshOtherNetworkStatus(float udploss)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.refreshOtherNetworkStatus(udploss); };
                this.Invoke(mi);
            }
            else
            {
                // Feeds the third strip, which is shown only while another participant is
                // mic-linked.
                rewriteRefreshNetWorkStatus((int)(udploss * 100), ref netWorkStatusDataList_other, pb_otherNetWorkStatus);
            }
        }


        /// <summary>
        /// 重写后刷新画图函数接口
        /// </summary>
        /// <param name="val"></param>
        /// <param name="metalist"></param>
        /// <param name="picbox"></param>
        private void rewriteRefreshNetWorkStatus(int val, ref List<NetStatusDrawMeta> metalist, PictureBox picbox)
        {
            // Appends one sample built with the current thresholds and mute flag. Samples keep
            // accumulating while the form is hidden, and the repaint is requested only when it is
            // visible, so the next time it is shown the strip draws the full recent history.
            if (metalist == null || picbox == null)
                return;
            NetStatusDrawMeta meta = new NetStatusDrawMeta(val, goodThresh, badThresh, mute);
            metalist.Add(meta);
            if (this.Visible)
            {
                picbox.Invalidate();
            }
        }

        /// <summary>
        /// 定时刷新课程详情
        /// </summary>
        /// <param name="roomState"></param>
        public void UpdateCourseDetail(RoomStatusResult roomState, bool OtherReallyCorrectJoin)
        {
            // Blocks the calling thread on Invoke until the update has run on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.UpdateCourseDetail(roomState, OtherReallyCorrectJoin); };
                this.Invoke(mi);
            }
            else
            {
                updateClassStartTime(Global.g_startTime);
                // roomState.duration is in seconds, as updateClassDuration expects.
                updateClassDuration(roomState.duration);

                if (roomState.othersClientInfo != null)
                {
                    //如果当前用户是教师端
                    if (curUserType == UserType.teacher)
                    {
                        // The teacher count is the raw size of othersClientInfo, taken before
                        // updateOtherRoleClientInfo strips master and teacher entries from that
                        // same list.
                        lbl_onlineNubmerHint.Text = string.Format("当前在线{0}人", roomState.othersClientInfo.Count);
                    }
                    //如果当前用户不是教师端
                    else
                    {
                        // Student and parent users count themselves, plus one each for
                        // OtherReallyCorrectJoin and isOtherInRoom. Both true gives "当前在线3人"; both
                        // false gives 1.
                        int num = 1;
                        if (OtherReallyCorrectJoin) // base1下的教师端在线
                        {
                            num++;
                        }
                        if (isOtherInRoom) // 校验是否其他端在课堂中。 （校验在课堂中原因是因为：当iwb demo进入课堂后由于是base1 老师端和学生端还不是正确用户 引起base1下的学生端在线人数多问题）
                        {
                            num++;
                        }
                        lbl_onlineNubmerHint.Text = string.Format("当前在线{0}人", num);
                    }
                }

                // Repositions the role tags and the in-class tip each poll, because the auto-sized
                // name labels may have changed width.
                updateOtherInClassTip(OtherReallyCorrectJoin);
                updateTeaStuRoleClientInfo(roomState);

                if (curUserType == UserType.teacher)
                {
                    // This must run before the mic check below, so that a row for the linked user
                    // exists when OnUpMic looks it up.
                    updateOtherRoleClientInfo(roomState);
                    //连麦校验
                    if (roomState.businessMcStatus == (int)InviteMicStatus.MCING && !isHandledFirstMicStatus)
                    {   //1、针对老师端 用户体验优化。 在连麦状态下 提高用户体验需要显示其他角色网络信息以及各项数据
                        //2、针对学生/家长端 连麦后添加对教师端的其他角色数据进行 数据统计
                        LogManager.WriteInfo($"【连麦】first handled mic status, isOtherInRoom{isOtherInRoom}");

                        // The empty username skips the name search in getSuperviseDataByUsername,
                        // so the first student or parent row is marked as linked.
                        if (isOtherInRoom)
                        {
                            OnUpMic("", true);
                        }
                        // Set whether or not OnUpMic ran. If the peer arrives later, the
                        // OnOtherJoin timer performs the same step instead.
                        isHandledFirstMicStatus = true;
                    }
                }
                else
                {
                    // Stored for OnUpMic, which builds the peer's row from this list.
                    lastOthersClientInfoList = roomState.othersClientInfo;
                    //连麦校验
                    if (roomState.businessMcStatus == (int)InviteMicStatus.MCING && !isHandledFirstMicStatus)
                    {   //针对学生/家长端 连麦后添加对教师端的其他角色数据进行 数据统计
                        LogManager.WriteInfo($"【连麦】first handled mic status, isOtherInRoom{isOtherInRoom}");

                        if (isOtherInRoom)
                        {
                            // No entry matches the empty name, so OnUpMic falls back to the last
                            // parent or student entry in lastOthersClientInfoList.
                            OnUpMic("", true);
                        }
                        isHandledFirstMicStatus = true;
                    }
                }
            }
        }

        /// <summary>
        /// 更新在课堂中提示角色名称(老师||学生履历只会出现一个)
        /// </summary>
        /// <param name="isOtherInClass"></param>
        private void updateOtherInClassTip(bool isOtherInClass)
        {
            // The text switches between "in class" and "not in class", shown in grey or
            // red-orange.
            slbl_otherInClassTip.Text = isOtherInClass ? "(在课堂)" : "(不在课堂)";

            if (isOtherInClass)
            {
                slbl_otherInClassTip.ForeColor = Color.FromArgb(77, 77, 77);
            }
            else
            {
                slbl_otherInClassTip.ForeColor = Color.FromArgb(255, 77, 43);
            }

            // The role tags follow the right edge of the auto-sized name labels.
            lbl_roleTeacher.Location = new Point(lbl_TeacherUserName.Right, lbl_TeacherUserName.Top);
            lbl_roleStudent.Location = new Point(lbl_StuUserName.Right, lbl_StuUserName.Top);
            slbl_otherInClassTip.BringToFront();
            //如果当前用户是教师端 则依赖于角色 学生角色履历
            if (curUserType == UserType.teacher)
            {
                // The teacher side puts the tip after the student tag; student and parent users
                // get it after the teacher tag.
                slbl_otherInClassTip.Location = new Point(lbl_roleStudent.Right, lbl_roleStudent.Top);
            }
            //如果当前用户是学生或家长端 则依赖于角色 老师角色履历
            else
            {
                slbl_otherInClassTip.Location = new Point(lbl_roleTeacher.Right, lbl_roleTeacher.Top);
            }
        }

        /// <summary>
        /// 更新双方角色履历
        /// </summary>
        /// <param name="roomState"></param>
        private void updateTeaStuRoleClientInfo(RoomStatusResult roomState)
        {
            // Does nothing unless both this client's info and the peer's info are present.
            if (roomState == null || roomState.clientInfo == null || roomState.otherClientInfo == null)
            { return; }

            ClientInfo teacherInfo = null;
            ClientInfo studentInfo = null;

            // clientInfo always describes this user, so the role decides which panel each one
            // feeds.
            if (curUserType == UserType.teacher)
            {
                teacherInfo = roomState.clientInfo;
                studentInfo = roomState.otherClientInfo;
            }
            else
            {
                studentInfo = roomState.clientInfo;
                teacherInfo = roomState.otherClientInfo;
            }

            if (teacherInfo != null && studentInfo != null)
            {
                // An unrecognised device code falls back to the phone icon for the student and the
                // Windows icon for the teacher.
                setDeviceIcon(this.panel_StudentDevice, (Device)studentInfo.device, Device.android);
                setDeviceIcon(this.panel_TeacherDevice, (Device)teacherInfo.device, Device.windows_pc);
            }
        }

        /// <summary>
        /// 更新其他角色信息
        /// </summary>
        /// <param name="roomState"></param>
        private void updateOtherRoleClientInfo(RoomStatusResult roomState)
        {
            // Changes the caller's roomState. A null list is replaced with an empty one, and
            // master and teacher entries are removed before diffing.
            if (roomState.othersClientInfo == null)
            {
                roomState.othersClientInfo = new List<ClientInfo>();
            }
            else
            {
                //删除端多角色信息(当上层设置错误的角色时候 设置不显示 并记录)
                roomState.othersClientInfo.RemoveAll(p => p.role == (int)AppUserType.master || p.role == (int)AppUserType.teacher);
            }

            //本次 与 上次 相同的部分
            OthersCientInfoEquality oiqc = new OthersCientInfoEquality();
            List<ClientInfo> intersectList, deleteInfoList, newInfoList;
            // While nothing is shown, every entry counts as new and nothing is deleted.
            if (othersClientInfoList.Count == 0)
            {
                intersectList = roomState.othersClientInfo;
                deleteInfoList = new List<ClientInfo>();
                newInfoList = roomState.othersClientInfo;
            }
            else
            {
                // Sets are compared with OthersCientInfoEquality. Previous {A,B} against current
                // {B,C} gives intersect {B}, delete {A} and new {C}.
                intersectList = othersClientInfoList.Intersect(roomState.othersClientInfo, oiqc).ToList();
                deleteInfoList = othersClientInfoList.Except(intersectList, oiqc).ToList(); // 上次 与 相同的部分 的差集 在othersClientInfoList中的部分 要删除
                newInfoList = roomState.othersClientInfo.Except(intersectList, oiqc).ToList();  //本次 与 相同的部分 的差集 在roomState.othersClientInfo中的部分 需要添加
            }

            List<ObserverAction> observerActions = new List<ObserverAction>();
            //要删除的角色界面、数据
            foreach (var deleteInfoItem in deleteInfoList)
            {
                // Only ClassSuperviseData rows are inspected, which skips panel_teaStuInfo. Each
                // matching row is removed together with its snapshot entry.
                foreach (Control item in flp_superviseClass.Controls)
                {
                    if (item.GetType() != typeof(ClassSuperviseData))
                    { continue; }

                    ClassSuperviseData cs = (ClassSuperviseData)item;
                    if (cs != null && cs.GetSuperviseUsername() == deleteInfoItem.username)
                    {
                        flp_superviseClass.Controls.Remove(item);
                        othersClientInfoList.Remove(othersClientInfoList.Find(p => p.username == deleteInfoItem.username));
                    }
                }

                //添加要删除的行为。行为通过代理 触发返回回调到会话窗口
                ObserverAction observerAction = new ObserverAction((AppUserType)deleteInfoItem.role, deleteInfoItem.username, false);
                // false marks the observer as removed.
                observerActions.Add(observerAction);
            }

            foreach (var item in newInfoList)
            {
                // Each new observer gets a row that shows device, username and role description.
                ClassSuperviseData classSupervise = new ClassSuperviseData();
                classSupervise.SetSuperviseData(item.device, item.username, EnumHelper.GetDescription((AppUserType)item.role, true), item);
                //如果遍历到的对象是 教师/主管/助教端 屏蔽默认连麦
                if (item.role == (int)AppUserType.teacher ||
                    item.role == (int)AppUserType.master ||
                    item.role == (int)AppUserType.assistant ||
                    item.role == (int)AppUserType.iwbClient
                    )
                {
                    // Teacher, master, assistant and IWB-client roles can never be invited to the
                    // mic.
                    classSupervise.SetSuperiseMicEnable(false);
                }

                //是否显示连麦按钮   没有配置 则都不显示
                if (!isNeedShowMicButton)
                {
                    // With the configuration off or not yet loaded, no row offers the mic button.
                    classSupervise.SetSuperiseMicEnable(false);
                }

                //针对老师端 课堂第一个进来的用户不同步 正在连麦的状态 则显示上麦
                if (roomState.businessMcStatus == (int)InviteMicStatus.MCING)
                {
                    // If a mic link is already active, new rows start in the down-mic state.
                    classSupervise.SetSuperiseMicStatus(InviteMicOperationType.downMic);
                }
                classSupervise.SetInviteMicClickCallback(inviteMicOperationCallback);

                // The flow break keeps each row on its own line below the participant panel.
                classSupervise.Margin = new Padding(2, 14, 0, 0);
                flp_superviseClass.SetFlowBreak(classSupervise, true);
                flp_superviseClass.Controls.Add(classSupervise);

                //添加无用信息， yxboot需要
                ClientInfo ci = new ClientInfo();
                // The snapshot keeps its own ClientInfo with these fields copied, not the
                // roomState instance.
                ci.role = item.role;
                ci.device = item.device;
                ci.appName = item.appName;
                ci.appVersion = item.appVersion;
                ci.model = item.model;
                ci.network = item.network;
                ci.username = item.username;
                othersClientInfoList.Add(ci);

                //添加新角色成功的行为。行为通过代理 触发返回回调到会话窗口
                ObserverAction observerAction = new ObserverAction((AppUserType)item.role, item.username, true);
                // true marks the observer as added.
                observerActions.Add(observerAction);
            }

            //作为老师端需要触发yxboot对象新增与删除用户的相关操作
            if (curUserType == UserType.teacher)
            {
                //1、如果作为教师端
                shrinkFromSize((othersClientInfoList.Count != 0), isOtherInRoom);

                // Fires once per poll with all changes in a single list, and only if something
                // changed.
                if (observerActions != null && observerActions.Count > 0)
                {
                    if (onObserverChangeCallback != null)
                    {
                        onObserverChangeCallback(observerActions);
                    }
                }
            }
        }

        /// <summary>
        /// Only sets the name shown on the third strip and, when hiding, clears its history so the
        /// next link starts from an empty strip. The strip's visibility is decided in
        /// shrinkFromSize.
        /// </summary>
        private void showOtherNetworkStatus(bool isShow, string username = "")
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.showOtherNetworkStatus(isShow, username); };
                this.Invoke(mi);
            }
            else
            {
                //显示其他角色
                if (!string.IsNullOrEmpty(username))
                {
                    // The name is cut to three characters plus "...", as for the other strip
                    // labels.
                    lbl_otherNetwork.Text = getEllipsisStr(username, 3);
                }

                if (!isShow)
                {
                    netWorkStatusDataList_other.Clear();
                }
            }
        }

        /// <summary>
        /// 是否显示其他角色 重设大小
        /// </summary>
        /// <param name="isShowOtherRole"></param>
        /// <param name="isShowOtherNetStatus"></param>
        private void shrinkFromSize(bool isShowOtherRole, bool isShowOtherNetStatus)
        {
            // The observer area is the fixed participant panel height plus a margin: 54+36=90 px
            // with observer rows, otherwise 54+2=56 px. It scrolls when more rows exist.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { this.shrinkFromSize(isShowOtherRole, isShowOtherNetStatus); };
                this.Invoke(mi);
            }
            else
            {
                // Because flp_body auto-sizes, changing this height and the third strip's
                // visibility changes the form's overall height.
                if (isShowOtherRole)
                {
                    flp_superviseClass.Height = panel_teaStuInfo.Height + 36;
                }
                else
                {
                    flp_superviseClass.Height = panel_teaStuInfo.Height + 2;
                }

                //是否显示其他角色的 远端网络信息
                panel_otherstabilityHint.Visible = isOtherInRoom;

            }
            // Runs on the calling thread on both branches, after the Invoke has returned.
            this.Invalidate();
        }

        /// <summary>
        /// 设置设备类型
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private void setDeviceIcon(Panel targetPanel, Device device, Device defaultType = Device.windows_pc)
        {
            // Windows maps to the PC icon, Android and iOS to the phone icon, iPad and Android Pad
            // to the pad icon. Any other code uses defaultType, where windows_pc gives the PC icon
            // and anything else the phone icon.
            switch (device)
            {
                case Device.windows_pc:  //window 客户端
                    targetPanel.BackgroundImage = Resources.device_windows;
                    break;

                case Device.android:   //Android
                case Device.ios:       //IOS
                    targetPanel.BackgroundImage = Resources.device_phone;
                    break;

                case Device.ipad:      //Ipad
                case Device.android_pad:     //Android Pad
                    targetPanel.BackgroundImage = Resources.device_pad;
                    break;

                default:
                    if (defaultType == Device.windows_pc)
                        targetPanel.BackgroundImage = Resources.device_windows;
                    else
                        targetPanel.BackgroundImage = Resources.device_phone;
                    break;
            }
        }

        /// <summary>
        /// 根据指定用户名搜索 在flp中的UI
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        private ClassSuperviseData getSuperviseDataByUsername(string username)
        {
            // Returns the first row whose username equals username or lastMicOpreationUsername. If
            // no name was given, or none matches, it returns the first row whose role text is the
            // student or parent description, and null if there is neither.
            ClassSuperviseData classSuperviseData;
            Control innerControl;
            //优先级1、先查用户名
            if (!string.IsNullOrEmpty(username))
            {
                foreach (var item in flp_superviseClass.Controls)
                {
                    innerControl = (Control)item;

                    // Non-row children such as panel_teaStuInfo are skipped.
                    if (innerControl.GetType() != typeof(ClassSuperviseData))
                    {
                        continue;
                    }

                    classSuperviseData = (ClassSuperviseData)innerControl;
                    string tempUsername = classSuperviseData.GetSuperviseUsername();

                    if (classSuperviseData != null && (tempUsername == username || tempUsername == lastMicOpreationUsername))
                    {
                        return classSuperviseData;
                    }
                }
            }

            //优先级2、按学生/家长角色查找
            foreach (var item in flp_superviseClass.Controls)
            {
                innerControl = (Control)item;
                if (innerControl.GetType() != typeof(ClassSuperviseData))
                {
                    continue;
                }
                classSuperviseData = (ClassSuperviseData)innerControl;
                string role = classSuperviseData.GetSuperviseUserRole();

                // Roles are compared by their description text, the same string SetSuperviseData
                // received when the row was created.
                if ((role == EnumHelper.GetDescription(AppUserType.student, true) ||
                        role == EnumHelper.GetDescription(AppUserType.parent, true)))
                {
                    return classSuperviseData;
                }
            }

            return null;
        }

        /// <summary>
        /// Each strip repaints from its own sample list.
        /// </summary>
        private void pb_teaNetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            NetWorkStatusPaint(netWorkStatusDataList_tea, pb_teaNetWorkStatus, e.Graphics);
        }

        private void pb_stuNetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            NetWorkStatusPaint(netWorkStatusDataList_stu, pb_stuNetWorkStatus, e.Graphics);
        }

        private void pb_otherNetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            NetWorkStatusPaint(netWorkStatusDataList_other, pb_otherNetWorkStatus, e.Graphics);
        }

        /// <summary>
        /// 图片画图逻辑
        /// </summary>
        /// <param name="datalist"></param>
        /// <param name="picbox"></param>
        /// <param name="g"></param>
        private void NetWorkStatusPaint(List<NetStatusDrawMeta> datalist,
            PictureBox picbox, Graphics g)
        {
            // Draws nothing on an empty list, leaving the Ivory background.
            if (datalist == null || datalist.Count == 0 || picbox == null || g == null)
                return;

            int fivePercentCount = 41;
            int idxstart = 0;
            // The newest 41 samples are drawn as equal columns from the left. A 288 px strip gives
            // 7 px columns covering 287 px; with 50 samples idxstart is 9, so sample 9 lands at
            // x=0.
            int rectWidth = picbox.Width / fivePercentCount;
            if (datalist.Count > fivePercentCount)
            {
                idxstart = datalist.Count - fivePercentCount;
            }
            for (int i = idxstart; i < datalist.Count; i++)
            {
                Rectangle rect = new Rectangle((i - idxstart) * rectWidth, 0, rectWidth,
                    picbox.Height - 1);
                // The colour comes from the sample, which was fixed from the thresholds and mute
                // flag when it was recorded.
                SolidBrush brush = new SolidBrush(datalist[i].DrawColor);
                g.FillRectangle(brush, rect);
            }
        }


        /// <summary>
        /// Branches on the mute state before the click, updates the icon, records the statistics
        /// event, applies the mute through ClassSession, then flips the flag and notifies
        /// MuteHandle.
        /// </summary>
        public void btnMic_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (!mute)
            {
                btnMic.Image = Resources.悬停录音关闭红色;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Normal, ((int)StaticsEvent.CLASSROOM_CLICK_DETAIL_DISABLEAUDIO).ToString());
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.StaticBase1, true),"CourseDetail Click mute true");
                classSession.Audio().Mute(true);
            }
            else
            {
                btnMic.Image = Resources.录音;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Normal, ((int)StaticsEvent.CLASSROOM_CLICK_DETAIL_ENABLEAUDIO).ToString());
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.StaticBase1, true), "CourseDetail Click mute false");
                classSession.Audio().Mute(false);
            }

            mute = !mute;
            if (MuteHandle != null)
            {
                MuteHandle(mute);
            }
        }

        /// <summary>
        /// Hover shows the highlighted icon for the current mute state.
        /// </summary>
        private void btnMic_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;

            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 1);
        }

        /// <summary>
        /// Leaving restores the normal icon for the current mute state.
        /// </summary>
        private void btnMic_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;

            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 0);
        }

        /// <summary>
        /// bSpeaker true means the speaker is off. Turning it off sets playback volume 0, and
        /// turning it back on restores volumeSpeakTag, the last slider value (50 before any slider
        /// change). The slider position itself is not moved.
        /// </summary>
        private void btnSpeak_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (!bSpeaker) //关闭喇叭
            {
                btnSpeak.Image = Global.utype == UserType.teacher ? Resources.声音关闭 : Resources.声音关闭_主题二;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Normal, ((int)StaticsEvent.CLASSROOM_CLICK_DETAIL_DISABLESPEAK).ToString());
                classSession.Audio().SetPlayingVolume(0);
            }
            else  //开启喇叭
            {
                btnSpeak.Image = Global.utype == UserType.teacher ? Resources.声音 : Resources.声音_主题二;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Normal, ((int)StaticsEvent.CLASSROOM_CLICK_DETAIL_ENABLESPEAK).ToString());
                classSession.Audio().SetPlayingVolume((int)volumeSpeakTag);
            }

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

        /// <summary>
        /// Records the statistics event, then applies the new slider value through VolumeCharge.
        /// </summary>
        private void colorSlider_playbackVolume_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null) return;

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Normal, ((int)StaticsEvent.CLASSROOM_CLICK_DETAIL_ADJUSTVOLUME).ToString());
            VolumeCharge((uint)e.NewValue);
        }

        /// <summary>
        /// The mic slider runs from 100 to 400 (initially 150), and its value is passed to
        /// SetRecordingVolume unscaled.
        /// </summary>
        private void colorSlider_micVolume_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null) return;

            classSession.Audio().SetRecordingVolume(e.NewValue);
        }

        /// <summary>
        /// Forces a repaint when the popup is shown or hidden.
        /// </summary>
        private void CourseDetailForm_VisibleChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Keeps the speaker icon and flag in step with the slider: value 0 marks the speaker off,
        /// anything else marks it on.
        /// </summary>
        private void VolumeCharge(uint value)
        {
            if (this.InvokeRequired)
            {
                var ma = new MethodInvoker(() => { VolumeCharge(value); });
                this.Invoke(ma);
            }
            else
            {
                //根据输入的量更新音量
                if (0 == value)
                {
                    btnSpeak.Image = Global.utype == UserType.teacher ? Resources.声音关闭 : Resources.声音关闭_主题二;
                    bSpeaker = true;
                }
                else
                {
                    btnSpeak.Image = Global.utype == UserType.teacher ? Resources.声音 : Resources.声音_主题二;
                    bSpeaker = false;
                }

                // The value is capped at 100 and stored, so 130 is applied and remembered as 100;
                // btnSpeak_Click restores this stored value.
                if (value < 0)
                    value = 0;
                else if (value > 100)//防止音量超过允许的范围
                    value = 100;
                volumeSpeakTag = value;

                //应用窗口音频组件音量
                classSession.Audio().SetPlayingVolume((int)volumeSpeakTag);
            }
        }

        /// <summary>
        /// status 1 selects the hover icons and 0 the normal icons. Any other status, or a button
        /// other than these two, leaves the image unchanged.
        /// </summary>
        private void SetTargetBtnBackImg(Button btn, int status)
        {
            //如果状态为0，那么，默认状态。状态为1，鼠标悬浮进来的状态
            if (btn == btnSpeak)
            {
                if (status == 1)
                {
                    if (bSpeaker)
                    {
                        btn.Image = Work.ClassRoom.Global.utype == UserType.teacher ? Resources.悬停声音关闭 : Resources.声音关闭悬浮_主题二;
                    }
                    else
                    {
                        btn.Image = Work.ClassRoom.Global.utype == UserType.teacher ? Resources.悬停声音 : Resources.声音悬浮_主题二;
                    }
                }
                else if (status == 0)
                {
                    if (bSpeaker)
                    {
                        btn.Image = Work.ClassRoom.Global.utype == UserType.teacher ? Resources.声音关闭 : Resources.声音关闭_主题二;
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
                    if (!mute)
                    {
                        btn.Image = Work.ClassRoom.Global.utype == UserType.teacher ? Resources.悬停录音 : Resources.录音_主题二;
                    }
                    else
                    {
                        btn.Image = Resources.录音关闭红色;
                    }
                }
                else if (status == 0)
                {
                    if (!mute)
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


        /// <summary>
        /// Only the teacher side fetches this. It runs on a thread-pool task and reads the
        /// "chuanmai" configuration. Any failure or null result leaves isNeedShowMicButton false.
        /// </summary>
        private void getShowMicButtonConfignation()
        {
            if (curUserType != UserType.teacher)  //只针对老师端获取
            {
                return;
            }

            Task.Run(() =>
            {
                HttpResponseResult response = TeacherFlatApi.GetConfigurations("chuanmai");
                if (response.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && response.finaleObj != null)
                {
                    confignations rspData = (confignations)response.finaleObj;
                    if (rspData != null)
                    {
                        isNeedShowMicButton = rspData.status;
                        LogManager.WriteInfo($"【连麦】getShowMicButtonConfignation status:{isNeedShowMicButton}");
                    }
                }
            });
        }

        /// <summary>
        /// 邀请学生上下麦操作回调
        /// </summary>
        /// <param name="username"></param>
        /// <param name="opType"></param>
        private void inviteMicOperationCallback(object sender, string username, InviteMicOperationType opType)
        {
            // Handles clicks on a row's mic button. sender is expected to be the
            // ClassSuperviseData that was clicked.
            LogManager.WriteInfo($"【连麦】inviteMicOperationCallback username:{username} InviteMicOperationType:{opType.ToString()}");

            // Recorded before anything else, so later lookups in getSuperviseDataByUsername can
            // still find this row.
            lastMicOpreationUsername = username;  //记录上一个被点击的连麦按钮 主要优化为他人角色在被点击后马上退出系统情况处理

            ClassSuperviseData classSupervise = sender as ClassSuperviseData;
            // upMic moves the row to CancelMic only after the user confirms. CancelMic moves it
            // back to upMic and withdraws the invite. downMic only asks the session, and the row
            // changes when OnDownMic reports success.
            if (opType == InviteMicOperationType.upMic)
            {
                //iwb demo 用户暂时不做连麦
                if ((classSupervise.ClientInfo as ClientInfo).device == (int)Device.Base1Web)
                {
                    // Browser clients cannot be invited; the user is told so with a toast.
                    ShowToast("网页在线不支持邀请上麦");
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Normal, ((int)StaticsEvent.CLASSROOM_CLICK_APPLYMIC_UP).ToString(), "course", Work.ClassRoom.Global.g_sessionId);
                    FrmAlert fa = new FrmAlert(AlertType.YesOrNo, "邀请上麦", "邀请上麦后，自动加入音视频通话及操作画板", "确定", "取消");
                    // Declining the dialog leaves the row and the session unchanged.
                    fa.YesHandler += (s, e) =>
                    {
                        classSupervise.SetSuperiseMicStatus(InviteMicOperationType.CancelMic);
                        classSession.inviteMic(username);
                    };
                    fa.ShowDialog();
                }
            }
            else if (opType == InviteMicOperationType.CancelMic)
            {
                classSupervise.SetSuperiseMicStatus(InviteMicOperationType.upMic);
                classSession.cancelInviteMic(username);
            }
            else if (opType == InviteMicOperationType.downMic)
            {
                classSession.downMic(username);
            }
        }

        /// <summary>
        /// 邀请上麦回调
        /// </summary>
        /// <param name="username"></param>
        /// <param name="isAgree"></param>
        public void OnInviteMicResult(string username, bool isAgree)
        {
            // Only a refusal on the teacher side is handled here: the row goes back to upMic. An
            // accepted invite shows its result through OnUpMic.
            LogManager.WriteInfo($"【连麦】OnInviteMicResult username:{username} isAgree:{isAgree}");
            //教师端 只有 拒绝所带来的 界面直接上麦(同意由OnUpMic回调维护)
            if (curUserType == UserType.teacher && !isAgree)
            {
                ClassSuperviseData classSupervise = getSuperviseDataByUsername(username);
                if (classSupervise != null)
                {
                    classSupervise.SetSuperiseMicStatus(InviteMicOperationType.upMic);
                }
            }
        }

        /// <summary>
        /// 上麦回调
        /// </summary>
        /// <param name="username"></param>
        /// <param name="isUpMicSuccess"></param>
        public void OnUpMic(string username, bool isUpMicSuccess)
        {
            LogManager.WriteInfo($"【连麦】OnUpMic username:{username} isUpMicSuccess:{isUpMicSuccess}");
            // Invoke runs the body on the UI thread and blocks the caller until it finishes, so
            // the form's handle must already exist.
            this.Invoke(new MethodInvoker(() =>
            {
                if (isUpMicSuccess)
                {
                    //针对老师端 1、修改被连麦对象按钮状态。 2、网路信息界面显示远端对象名字并刷新
                    if (curUserType == UserType.teacher)
                    {
                        //1、修改按钮状态信息
                        teaOtherSuperviseControl = getSuperviseDataByUsername(username);
                        // Marks the row as linked, names the third strip after it, and expands the
                        // layout. Nothing changes if no row is found.
                        if (teaOtherSuperviseControl != null)
                        {
                            teaOtherSuperviseControl.SetSuperiseMicStatus(InviteMicOperationType.downMic);
                            //2、刷新显示信息
                            showOtherNetworkStatus(true, teaOtherSuperviseControl.GetSuperviseUsername());
                            shrinkFromSize(true, true);
                        }
                    }
                    //针对学生/家长端  1、修改或者添加连麦对象信息 2、网络信息界面显示老师名字
                    else
                    {
                        //1、修改或者添加连麦对象信息
                        if (stuOtherSuperviseControl != null)
                        {
                            // Any earlier peer row is removed and disposed first, so at most one
                            // row exists.
                            if (stuOtherSuperviseControl.Parent != null)
                            {
                                stuOtherSuperviseControl.Parent.Controls.Remove(stuOtherSuperviseControl);
                            }
                            stuOtherSuperviseControl.Dispose();
                        }
                        if (lastOthersClientInfoList != null && lastOthersClientInfoList.Count > 0)
                        {
                            // Looks up the exact username first; failing that, the loop keeps the
                            // last parent or student entry in the list.
                            ClientInfo clientInfo = lastOthersClientInfoList.Find(p => p.username == username);

                            if (clientInfo == null)
                            {
                                for (int i = 0; i < lastOthersClientInfoList.Count; i++)
                                {
                                    if (lastOthersClientInfoList[i].role == (int)AppUserType.parent ||
                                        lastOthersClientInfoList[i].role == (int)AppUserType.student)
                                    {
                                        clientInfo = lastOthersClientInfoList[i];
                                    }
                                }
                            }

                            //添加
                            if (clientInfo != null)
                            {
                                stuOtherSuperviseControl = new ClassSuperviseData();

                                stuOtherSuperviseControl.SetSuperiseMicEnable(false);

                                // The shown name is the first character plus "老师", so "abc"
                                // becomes "a老师", and an empty username gives just "老师".
                                string ellipsis = "老师";
                                if (!string.IsNullOrEmpty(clientInfo.username))
                                {
                                    ellipsis = clientInfo.username.Substring(0, 1) + "老师";
                                }

                                stuOtherSuperviseControl.SetSuperviseData(clientInfo.device, ellipsis, EnumHelper.GetDescription(AppUserType.teacher, true), clientInfo);
                                stuOtherSuperviseControl.Margin = new Padding(2, 14, 0, 0);
                                flp_superviseClass.SetFlowBreak(stuOtherSuperviseControl, true);
                                flp_superviseClass.Controls.Add(stuOtherSuperviseControl);

                                //2、修改网络信息
                                showOtherNetworkStatus(true, ellipsis);
                                shrinkFromSize(true, true);
                            }
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 下麦回调
        /// </summary>
        /// <param name="username"></param>
        /// <param name="isDownMicSuccess"></param>
        public void OnDownMic(string username, bool isDownMicSuccess)
        {
            // On success the teacher side sets the row back to upMic. The student side drops its
            // peer row. Both then clear the third strip's history.
            LogManager.WriteInfo($"【连麦】OnDownMic username:{username} isDownMicSuccess:{isDownMicSuccess}");

            this.Invoke(new MethodInvoker(() =>
            {
                if (isDownMicSuccess)
                {
                    //针对老师端 1、修改被连麦对象按钮状态。 2、网路信息界面显示远端对象名字并刷新
                    if (curUserType == UserType.teacher)
                    {
                        //1、修改连麦对象状态(教师端下线的情况优化所带来的问题)
                        teaOtherSuperviseControl = getSuperviseDataByUsername(username);
                        if (teaOtherSuperviseControl != null)
                        {
                            teaOtherSuperviseControl.SetSuperiseMicStatus(InviteMicOperationType.upMic);
                        }
                        showOtherNetworkStatus(false);
                        // The teacher side keeps the observer area expanded for its observer rows.
                        shrinkFromSize(true, false);
                    }
                    //针对学生/家长端  1、修改或者添加连麦对象信息 2、网络信息界面显示老师名字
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
                        showOtherNetworkStatus(false);
                        shrinkFromSize(false, false);
                    }
                }
            }));
        }
        /// <summary>
        /// 课堂中对方离开
        /// </summary>
        public void OnOtherLeave()
        {
            // Clears isOtherInRoom first, because shrinkFromSize reads it to hide the third strip.
            YxLogger.Info("【连麦】OnOtherLeave");
            this.Invoke(new MethodInvoker(() =>
            {
                isOtherInRoom = false;
                //1、针对老师端
                if (curUserType == UserType.teacher)
                {
                    //1、删除对方网络状态信息
                    showOtherNetworkStatus(false);
                    //2、重绘界面
                    shrinkFromSize(true, false);
                }
                //针对学生/家长端 1、删除老师角色界面(包含连麦界面) 2、删除老师网络状态信息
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
                    showOtherNetworkStatus(false);
                    shrinkFromSize(false, false);
                }
            }));
        }


        /// <summary>
        /// 课堂中对方进入
        /// </summary>
        public void OnOtherJoin()
        {
            // Sets the in-room flag at once, then re-checks it after a one-shot 5-second timer.
            LogManager.WriteInfo("【连麦】OnOtherJoin");
            isOtherInRoom = true;
            //针对学生端bug优化
            //1、bug描述：老师端在iwb demo后 学生端的在线人数 比正确的在课人数多1人。 所以当其他角色进入，isOtherInRoom状态会变为true 但是代码执行顺序问题
            // 会添加不必要的角色
            System.Timers.Timer timer = new System.Timers.Timer(5000);
            timer.AutoReset = false;
            timer.Elapsed += new ElapsedEventHandler((s, e) =>
            {
                // This runs on a thread-pool thread. If OnOtherLeave has cleared the flag by then,
                // nothing happens; otherwise OnUpMic marshals the update onto the UI thread.
                LogManager.WriteInfo($"【连麦】OnOtherJoin in TimerElapsed {isOtherInRoom}");
                if (!isOtherInRoom)
                {
                    return;
                }
                OnUpMic("", true);
            });
            timer.Start();
        }

        /// <summary>
        /// Clips the label to an octagon with 2 px corner cuts. For a 36x17 label the corners are
        /// at (2,0), (34,0), (36,2) and so on. The region uses the label's size at the time of this
        /// call.
        /// </summary>
        private void drawRoundRect(Label label)
        {
            float width = label.Width;
            float height = label.Height;
            PointF[] ps = new PointF[] { new PointF(2, 0),
                                 new PointF(width - 2,0),
                                 new PointF(width,2),
                                 new PointF(width,height-2),
                                 new PointF(width-2,height),
                                 new PointF(2,height),
                                 new PointF(0,height-2),
                                 new PointF(0,2)};

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddLines(ps);
            label.Region = new System.Drawing.Region(gp);
        }

        private void ShowToast(string tip)
        {
            // The text is measured at 18 px to size the toast, which is 10 px wider than the text
            // and centred on the parent.
            string str = string.Format(tip);
            System.Drawing.Graphics g = this.CreateGraphics();
            System.Drawing.Font font = new System.Drawing.Font("Microsoft YaHei UI", 18, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.SizeF strsize = g.MeasureString(str, font);
            ToastShowControl.ShowToast(ToastType.None, str, new System.Drawing.SizeF(strsize.Width + 10, strsize.Height), Color.FromArgb(100, 0, 0, 0), Color.Black, null, ShowLocation.CenterParent, 2);
        }

        /// <summary>
        /// Returns an empty string for null or empty input and leaves strings of up to num
        /// characters unchanged. Longer strings keep num characters plus "...", so num 3 turns
        /// "abcd" into "abc...".
        /// </summary>
        private string getEllipsisStr(string originStr, int num)
        {
            if (string.IsNullOrEmpty(originStr))
            {
                return string.Empty;
            }
            else if (originStr.Length <= num)
            {
                return originStr;
            }
            else
            {
                return originStr.Substring(0, num) + "...";
            }
        }
    }
}
