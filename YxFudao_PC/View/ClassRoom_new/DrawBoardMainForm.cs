/*
 * Runs the classroom screen: a drawing board hosted in panelDish, with the tool windows, guides
 * and settings callbacks around it, which change by user type. The constructor builds the overlay
 * windows (item popup, chart board and toolbar, pen tool, shield, eraser guide) and registers the
 * control as an application-wide message filter. The Load handler sets up visibility and
 * teacher-only parts such as the resource page. SetServerinfo then takes the join-room result and
 * creates the whiteBoard, the class session and the pen state, and starts board recovery. Handlers
 * that touch whiteBoard or classSession assume SetServerinfo has already run, because both fields
 * stay null until then.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Component;
using YxFudao_PC.UtilityHelper;
using TalveLix;
using WhiteBoardDll;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using YxFudao_PC.View.ClassRoom_new;
using TalveLix.Log;
using System.Reflection;
using System.Management;
using log4net;
using KS3;
using System.Collections.Concurrent;
using YxFudao_PC.View.ClassRoom_old;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 课堂主界
    /// </summary>
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {

        #region 变量
        public CloseNewDrwaBoardMainFormDelegate CloseNewDrwaBoardMainFormHandler;
        public KickOutNewDrwaBoardMainFormDelegate KickOutNewDrwaBoardMainFormHandler;
        /// <summary>
        /// Three audio-quality queues, each declared with its own lock object below, so code
        /// working on one queue only needs that queue's lock.
        /// </summary>
        private Queue<AudioQuality> myQualityQueue = new Queue<AudioQuality>();
        private Queue<AudioQuality> remoteQualityQueue = new Queue<AudioQuality>();
        private Queue<AudioQuality> otherQualityQueue = new Queue<AudioQuality>();
        private object lockMyQueueObj = new object();
        private object lockRemoteQueueObj = new object();
        private object lockOtherQueueObj = new object();
        /// <summary>
        /// Filled from the constructor's agoralog argument; an empty string until then.
        /// </summary>
        private string agora_rtc_log_path = "";

        public Pen dbPen = new Pen(Color.Black, 2);
        public Font tFont = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);    //文字大小
        private Color recordPenColor = Color.Black;
        /// <summary>
        /// Stays null until SetServerinfo builds the board, so the chart, resource-page and eraser
        /// callbacks that call into it depend on that call having happened.
        /// </summary>
        private WhiteBoardDll.DrawBoard whiteBoard = null;

        /// <summary>
        /// Created by SetServerinfo with this control as its listener; the version-switch callback
        /// wired in Load calls SetCloseReason on it and needs it to be non-null.
        /// </summary>
        private FenvaTix.Core.Classroom.ClassSession classSession = null;
        private CourseDetailForm mCourseDetaiFrm;
        public UserType mUserType = UserType.teacher;

        /// <summary>
        /// Only a teacher gets a resource page (built in Load); for students and parents it stays
        /// null.
        /// </summary>
        private ResourceMain _resPage;

        #region wdz gift相关
        ItemSelectedFrm mToolboxItemSeletecdDrawSelectFrm = null;
        ChartToolBar mChartToolBarFrm;
        ChartDrawBoard mChartDrawBoardFrm;
        FrmPenTool frmPenTool;

        AnswerSelectedComponent ansSelectedComp = null;
        GifItemToolBar praiseGifToolBar;
        GifItemToolBar thxGiftTolBar;


        #region 抢答
        Thread threadShadow;
        GifItemMode gifItemMode;
        #endregion
        /// <summary>
        /// 评分和特水滴
        /// </summary>
        TeacherScoreDataManager _TeacherScoreDateManger;
        ScoreIndexHintModel currentScoreIndexMode;
        Point scoreBtnOriginPoint;
        public int curShowIndexTemp = 0;

        private CheckLessonImgDetailForm _checkLessonImgDetailFrm = null;
        #endregion

        /// <summary>
        /// Set to true when a chart style is picked on the chart toolbar and back to false when the
        /// chart board leaves edit mode.
        /// </summary>
        bool IsInChartEditStatus = false;
        /// <summary>
        /// SetServerinfo resets its quavirixId and courseware list each time a session is set up.
        /// </summary>
        SynerelApi.CwInfo cwinfo = new CwInfo();

        ClassFrontCoverProvider classFrontCoverProvider = null;

        System.Timers.Timer tickTime;
        public IMRoomFrm chatRoomFrm;
        public ChatRoomShadow chatRoomShadow;
        private Pen lastPenRecord = null;

        //锋利度布局layout使用
        float penWidth
        {
            // Width follows the selected tool button: 15 while the eraser button is current, 1.5
            // for anything else. It is read at use time, so with curSeletedPenBtn = btnBlack a new
            // pen gets 1.5, and after switching to btnEraser the same call gives 15.
            get
            {
                if (curSeletedPenBtn == btnEraser)
                {
                    return 15.0f;
                }
                else
                {
                    return 1.5f;
                }
            }
        }
        /// <summary>
        /// Holds the same value as the eraser width that penWidth returns.
        /// </summary>
        int selectEraserWidth = 15;

        //转盘
        RotateDrawBoard rotateDrawBoard = null;
        RotateDrawBoardPresenter rotateDrawBoardPresenter = null;

        //阴影
        public FrmShield frmShield = new FrmShield();
        private FrmEraserGuide frmEraserGuide = new FrmEraserGuide();
        int teacherQuitClassNoticeTime = 0;
        LessonReportNoticeTime lessonReportClassConfig;

        Color selectPenColor = Color.Black;

        /// <summary>
        /// Starts as a detached Button that matches no toolbar button, so penWidth returns 1.5
        /// until SetServerinfo selects btnBlack.
        /// </summary>
        Button curSeletedPenBtn = new Button();
        int penFlag = 0;

        FrmEraserTool frmEraserTool = null;
        FrmShieldEye frmShieldEye = new FrmShieldEye();
        StuLearnInfo stuLearnInfo = new StuLearnInfo();
        public string account = "";

        private ClassVideoFrmView videoFrmView;
        private ClassVideoPresenter videoPresenter;

        OpaqueCommand opcmd = new OpaqueCommand();
        Point startLocation = new Point(0, 0);
        Point MouseLocation = new Point(0, 0);
        bool MouseDownNomal = false;
        bool TeacherRealLeaveRoom = false;
        ClassToastShadow observerToastShadow;
        ObserverToast observerToast;
        int classTotalSecond = 0;
        bool dingring = false;
        bool otherReallyCorrectJoinClass = false;
        /// <summary>
        /// Volatile so that a write from one thread is seen by reads on other threads without
        /// locking.
        /// </summary>
        volatile bool forceClose = false;
        /// <summary>
        /// Created here, and initFreePeriodsBgWorker only recreates it if it is null; that method
        /// attaches the handlers but does not start the worker.
        /// </summary>
        BackgroundWorker bgWorkerFreePeriods = new BackgroundWorker();
        int curTotalMinutes;
        int numClass = 1;
        bool GifSendStatus = false;
        public Color pageBackGroundColor = Color.FromArgb(255, 255, 255);
        public int thanksClickTimes = 0;
        bool isAlreadyIn = false;
        int indexItem = 0;
        bool isAlreadyEntered = false;
        bool bAppear = false;
        FrmAlert frmImportantTip = new FrmAlert(AlertType.Yes, "重要提示", "本题为选择题，学生可以在答题卡上直接作答，提交后您可以看到学生的答案和正误。", "我知道了");
        DateTime mouseDownTime = DateTime.Now;
        double clickTimeSlash = 500;
        double clickToMoveSlash = 1000;
        private List<IndexScoreStatusHint> indexHintList = new List<IndexScoreStatusHint>();
        bool isDurationEffective = false;
        bool mute = false;//控制视频
        DateTime closeVideoTime = DateTime.Now.AddSeconds(-6);
        int retryRecoverTimes = 4;
        FrmAlert refreshTokenFrmAlert = null;
        FrmAlert m_alert = null;
        private ClassTeacherSetFrm classTeacherSetFrm = new ClassTeacherSetFrm();
        bool setClassEyeClassVisible = false;

        //老师自己设置麦克静音
        bool TeacherSetMicMute = false;

        Size drawBoardSize = new Size(0, 0);
        Button curOperateOtherBotton = null;


        //转盘
        bool isInRotateEditStatus = false;

        //robot电磁笔
        private RobotPenPointDataMeta curRobotPenPointData = null;

        List<DateTime> clickdtlist = new List<DateTime>();
        private ClassTipHelper classTipHelper = new ClassTipHelper();
        FrmEraserArea frmEraserArea = new FrmEraserArea();
        private List<QuestionDetailComponent> questionDetailFrmList = new List<QuestionDetailComponent>();
        //这里不能用Q2dTransferTempConfig.CancelValue，因为老后台反的2的CancelValue值是0
        int paddingval = 0;
        private DateTime joinRoomInterval = DateTime.MinValue;
        private OpaqueCommand opRecoveryCmd = new OpaqueCommand();
        private FrmAlert recoverFrmAlert = null;
        private IContainer components = null;
        public ClassToastFrm classToastFrm = null;
        public ClassToastShadow classToastShadow = null;
        private ClassToastShadow agoraDisconnectHintShadow = null;
        private DisconnectToast agoraDisconnectHint = null;
        private bool isCurMainFormMinmized = false;
        /// <summary>
        /// Every tracked disconnect type starts as Normal; a type missing from this table has no
        /// entry to look up.
        /// </summary>
        private Dictionary<DisconnectType, DisconnectStatus> disconnectStatusDic = new Dictionary<DisconnectType, DisconnectStatus>()
        {
            { DisconnectType.RTC_Disconnected, DisconnectStatus.Normal },
            { DisconnectType.RTM_Disconnected, DisconnectStatus.Normal },
            { DisconnectType.RTC_OtherDisconnected, DisconnectStatus.Normal }
        };
        #endregion

        #region 控件
        private Panel panelDraw;
        private Panel panelDish;
        private Button btnSelect;
        private Button btnUpload;
        private FlowLayoutPanel flp_LeftTool;
        private Button btnBlack;
        private PanelEx panel_left;
        private Button btnClose;
        private FlowLayoutPanel flp_LeftDown;
        private Button btn_CourseExtenInfo;
        private LoadCwComponent loadCourseImgComp;
        private Button btnUploadImg;
        private Button btnChart;
        private PictureBox picChartShow;
        private Button btnEraser;
        private PictureBox pictureBox_timeIcon;
        private SkinLabel lbl_TodayCourseTotalMin;
        private Button btnShieldEye;
        private Button btnAddRes;
        private Button btnEraserRect;
        private Panel panelIM;
        private Button btn_IMForm;
        private Button btnVideo;
        private ToastShowImgInfoControl Toast_PraiseGuide;
        private ToastShowImgInfoControl Toast_ThanksGuide;
        private ToastShowImgInfoControl Toast_ChooseAnswerGuide;
        private EllipsePicBox btn_Score;
        private Button btn_Thanks;
        private Button btn_Praise;
        private ToastShowImgInfoControl Toast_scoreGuide;
        private PictureBox picSetShow;
        #endregion

        /// <summary>
        /// Builds all overlay windows before any server data exists. The teacher-only praise and
        /// rotate set-up runs here, while role-dependent visibility waits for the Load handler.
        /// </summary>
        public DrawBoardMainForm(UserType userType, string agoralog)   //课堂界面(获取用户身份)
        {
            InitializeComponent();
            // Video stays disabled and imageless from the start; the rectangle eraser is hidden in
            // favour of the ordinary eraser.
            btnVideo.Enabled = false;
            btnVideo.Image = null;
            btnEraserRect.Visible = false;
            btnEraser.Visible = true;
            mUserType = userType;
            agora_rtc_log_path = agoralog;
            if (mUserType == UserType.teacher)
            {
                InitialPraiseRelated();
                initRotateFrm();
            }
            // One sync alert is built up front so it can be shown again while board data is being
            // recovered.
            recoverFrmAlert = new FrmAlert(AlertType.Yes, "提示", "正在同步数据，请稍等...", "退出课堂", "");
            pictureBox_timeIcon.Visible = false;
            picChartShow.Visible = false;
            picSetShow.Visible = false;
            //临时拖动控件
            mToolboxItemSeletecdDrawSelectFrm = new ItemSelectedFrm();
            // The popup is a non-top-level form so it can sit as a child inside panelDish.
            // HideAfterClickItem false keeps it open after a choice.
            mToolboxItemSeletecdDrawSelectFrm.Size = new System.Drawing.Size(80, 30);
            mToolboxItemSeletecdDrawSelectFrm.AddItems(new List<object>() { "锁定在黑板上", "翻转选择图片" }, true);
            mToolboxItemSeletecdDrawSelectFrm.TopLevel = false;
            mToolboxItemSeletecdDrawSelectFrm.HideAfterClickItem = false;
            mToolboxItemSeletecdDrawSelectFrm.BringToFront();
            // Dispatches on the item's text, so the two strings compared here must match the ones
            // passed to AddItems exactly; any other text does nothing.
            mToolboxItemSeletecdDrawSelectFrm.ItemClickHandler += (obj, args) =>
            {
                if (obj.ToString() == "锁定在黑板上")
                {
                    btnLock_Click(obj, args);
                }
                else if (obj.ToString() == "翻转选择图片")
                {
                    btnRotate_Click(obj, args);
                }
            };
            panelDish.Controls.Add(mToolboxItemSeletecdDrawSelectFrm);
            mChartDrawBoardFrm = new ChartDrawBoard();
            mChartDrawBoardFrm.Visible = false;
            // Leaving chart edit hands focus back to the board, hides both chart windows, clears
            // the button being worked on and resets the function button images.
            mChartDrawBoardFrm.LeaveEditStatusHandler += (s, e) =>
            {
                whiteBoard.SetNextFocus();
                IsInChartEditStatus = false;
                mChartDrawBoardFrm.Visible = false;
                mChartToolBarFrm.Visible = false;
                curOperateOtherBotton = null;
                SetFunctionBtnImageToDefault();
            };
            mChartDrawBoardFrm.ChartFinishedCallBack += mChartDrawBoardFrm_ChartFinishedCallBack;
            panelDish.Controls.Add(mChartDrawBoardFrm);
            mChartToolBarFrm = new ChartToolBar();
            mChartToolBarFrm.TopLevel = false;
            mChartToolBarFrm.BringToFront();
            // The first pick while the chart board is hidden grabs the current page's board canvas
            // as background and its cache canvas as the cut image, then shows the chart board and
            // toolbar on top. Later picks while it is visible only add a shape for the style in
            // the current pen colour.
            mChartToolBarFrm.ChartStyleSelectedCallBack += (ChartStyle cs) =>
            {
                IsInChartEditStatus = true;
                if (!mChartDrawBoardFrm.Visible)
                {
                    WhiteBoardDll.InsertImageMeta uiBkc = whiteBoard.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.UIPenBoardCanvas);//图片
                    mChartDrawBoardFrm.ResetBckImg(uiBkc, true);
                    WhiteBoardDll.InsertImageMeta uiCut = whiteBoard.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.UIPenCacheCanvas);//图片
                    mChartDrawBoardFrm.ResetCutImg(uiCut);
                    mChartDrawBoardFrm.Visible = true;
                    mChartDrawBoardFrm.BringToFront();
                    mChartToolBarFrm.BringToFront();
                    mChartToolBarFrm.BringSkinToFront();
                }
                mChartDrawBoardFrm.AddMetaAccordingToChartStyle(cs, GetCurrentSelectedPenColor());
            };
            panelDish.Controls.Add(mChartToolBarFrm);
            frmEraserGuide.ShowInTaskbar = false;
            frmEraserGuide.BringSkinToFront();
            frmEraserGuide.TopLevel = false;
            frmEraserGuide.Parent = this;
            frmPenTool = new FrmPenTool();
            frmPenTool.BringToFront();
            // The lambda reads penWidth when the pen tool calls back, not now, so it gets the
            // width for whichever button is current at that moment.
            frmPenTool.frmPenSelectCallBack += new FrmPenTool.FrmPenSelect(btn => frmPenTool_frmPenSelectCallBack(btn, penWidth));
            frmPenTool.TopLevel = true;
            frmPenTool.Owner = this.ParentForm;
            // Replaces the instance from the field initializer; the colour and transparency
            // callbacks are attached only to this new one.
            frmShield = new FrmShield();
            frmShield.ShowInTaskbar = false;
            frmShield.BringSkinToFront();
            frmShield.sheildEyeColorCallBack += new FrmShield.ShieldEyeColorSelectHandle(frmShield_sheildEyeColorCallBack);
            frmShield.shieldTransparentValueCallBack += new FrmShield.ShieldTransparentValueHandle(frmShield_shieldTransparentValueCallBack);
            frmShield.TopLevel = false;
            frmShield.Parent = this;
            initEraserToolFrm();

            //网络信号变化的阈值落在50-59 为临界值，属于不稳定
            //一开始过界的时候会导致网络信号值在50-55 55-59 变化，在50-55边界和55-59边界变化。
            //导致边界颜色闪动，所以取消改边界状态值。
            int goodNetThreshHold = 80;
            int okNetThreshHold = 30;
            if (Global.g_BpConfig != null && Global.g_BpConfig.netStateLevel != null)
            {
                goodNetThreshHold = Global.g_BpConfig.netStateLevel.net_state_good;
                okNetThreshHold = Global.g_BpConfig.netStateLevel.net_state_ok;
            }

            // Puts this control in the application's message loop so PreFilterMessage sees each
            // message before it is dispatched; it stays registered until RemoveMessageFilter is
            // called for it.
            Application.AddMessageFilter(this);
            setLeftPanelStyle(btnBlack);
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.hc_enter_classroom, true), "enter classroom");
            SetLeftBtnEnable(false);
        }


        #region 加载
        /// <summary>
        /// Runs once the control loads: it shows or hides tools by role, wires the settings window,
        /// and prepares toasts, guides and the free-period worker. Students and parents lose
        /// select, upload and chart; teachers get the resource page.
        /// </summary>
        private void DrawBoardMainForm_Load(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            loadCourseImgComp.Visible = false;
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                btnSelect.Visible = false;
                btnUpload.Visible = false;
                btnChart.Visible = false;
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                lbl_TodayCourseTotalMin.Visible = false;
                pictureBox_timeIcon.Visible = false;
                btnAddRes.Visible = true;
                btn_Praise.Visible = false;
                InitialThanks();
            }
            else if (mUserType == UserType.teacher)
            {
                btnSelect.Visible = true;
                btnUpload.Visible = true;
                pictureBox_timeIcon.Visible = true;

                // Teacher-only resource page. The Contains check stops it from being added to
                // Controls twice, and it starts hidden until the upload button opens it.
                _resPage = new ResourceMain(ResourceMain.OpResourceForm.DrawBoard);
                _resPage.VisibleChanged += _resPage_VisibleChanged;

                _resPage.ResourceSelectedCallBack += _resPage_ResourceSelectedCallBack;
                _resPage.CurAreaImageCallBack += _resPage_CurAreaImageCallBack;
                _resPage.LessonImgShowItemSelectedCallBack += _resPage_LessonImgShowItemSelectedCallBack;
                // Closing the resource page clears the active function button and returns focus to
                // the board.
                _resPage.CloseHanlder += (s, et) =>
                    {
                        SetFunctionBtnImageToDefault();
                        curOperateOtherBotton = null;
                        whiteBoard.SetNextFocus();
                    };

                if (!this.Controls.Contains(_resPage)) this.Controls.Add(_resPage);
                _resPage.Visible = false;

                btnAddRes.Visible = true;
                btn_Thanks.Visible = false;
            }
            btnShieldEye.Visible = false;
            classTeacherSetFrm.Owner = this.ParentForm;
            classTeacherSetFrm.SetClassExitClass += new ClassTeacherSetFrm.ClassExitClass(ExitClass);
            // Sets the version-switch close reason before closing, so the session ends with that
            // reason recorded.
            classTeacherSetFrm.SetClassChangeUiVersion += () =>
                {
                    YxStaticLoger.Instance.Log("swicth UI version");
                    classSession.SetCloseReason(FenvaTix.Core.Classroom.CloseReason.VersionSwitch);
                    CloseClassShow(true);
                };

            classTeacherSetFrm.SetClassEyeClass += new ClassTeacherSetFrm.ClassEyeClass(btnShieldEye_Click);
            classTeacherSetFrm.SetClassVideoCamera += new ClassTeacherSetFrm.ClassSetVideoCamera(localOpenOrCloseVideoCamera);
            classTeacherSetFrm.SetClassSetMute += new ClassTeacherSetFrm.ClassSetMute(CloseOrOpenMic);
            // The settings click handler is wired to MouseEnter, so just hovering over the close
            // button runs it.
            btnClose.MouseEnter += new EventHandler(btnClose_Click);
            btnClose.Image = Properties.Resources.课堂设置_主题1;
            InitFrmShieldEye();
            InitButtonStyle();
            InitButtonToolTip();
            SetClassImChatFrm();
            initClassToast();
            SetObserverToast();

            // Each call attaches another pair of handlers, so the worker would run its work and
            // completion twice if this ran again on the same worker.
            initFreePeriodsBgWorker();

            // All guide toasts and the score button start hidden; the guide methods that follow
            // decide which ones to show.
            btn_Score.Visible = false;
            Toast_scoreGuide.Visible = false;
            Toast_PraiseGuide.Visible = false;
            Toast_ThanksGuide.Visible = false;
            Toast_ChooseAnswerGuide.Visible = false;

            picChartShow.Visible = false;
            picSetShow.Visible = false;
            PraiseTeacherGuidShow();
            ThanksGuidSHow();
            InitialAnswerSelectedComponent();
            ShowPicChartShow();
            InitialThanks();

            UpdateToastStatusWithQos();
            doOnGetNoticeTimeConfig();
        }

        /// <summary>
        /// Replaces the field's instance with a hidden, top-most window that has no taskbar entry.
        /// </summary>
        private void InitFrmShieldEye()
        {
            frmShieldEye = new FrmShieldEye();
            frmShieldEye.ShowInTaskbar = false;
            frmShieldEye.BringToFront();
            frmShieldEye.Visible = false;
            frmShieldEye.TopMost = true;
        }
        private void InitButtonStyle()
        {
            SetButton(btnBlack);
            SetButton(btnEraser);
            SetButton(btnClose);
            SetButton(btn_CourseExtenInfo);
            SetButton(btnShieldEye);
            SetButton(btnSelect);
            SetButton(btnUpload);
            SetButton(btnUploadImg);
            SetButton(btnChart);
            SetButton(btn_IMForm);
            SetButton(btnVideo);
        }

        /// <summary>
        /// Uses reflection to call the protected Control.SetStyle with Selectable set to false, so
        /// a clicked tool button does not take keyboard focus away from the board.
        /// </summary>
        private void SetButton(Button button)
        {
            MethodInfo method = button.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod);
            method.Invoke(button, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, System.Windows.Forms.Application.CurrentCulture);
        }

        /// <summary>
        /// Each button gets its own ToolTip, and ShowAlways lets the tip appear even when the form
        /// is not active.
        /// </summary>
        private void InitButtonToolTip()
        {

            ToolTip toolTip0 = new ToolTip();
            toolTip0.ShowAlways = true;
            toolTip0.SetToolTip(btnBlack, "画笔");
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(btnChart, "快捷图形");
            ToolTip toolTip2 = new ToolTip();
            toolTip2.ShowAlways = true;
            toolTip2.SetToolTip(btnUploadImg, "上传图片");
            ToolTip toolTip3 = new ToolTip();
            toolTip3.ShowAlways = true;
            toolTip3.SetToolTip(btnUpload, "我的资料");
            ToolTip toolTip4 = new ToolTip();
            toolTip4.ShowAlways = true;
            toolTip4.SetToolTip(btnSelect, "黑板");
            ToolTip toolTip5 = new ToolTip();
            toolTip5.ShowAlways = true;
            toolTip5.SetToolTip(btnEraser, "按住鼠标左键即可拖动擦除");

            ToolTip toolTip6 = new ToolTip();
            toolTip6.ShowAlways = true;
            toolTip6.SetToolTip(btnShieldEye, "护眼模式");

            ToolTip toolTip7 = new ToolTip();
            toolTip7.ShowAlways = true;
            toolTip7.SetToolTip(btnVideo, "课堂视频");
        }

        /// <summary>
        /// Wires the free-period lookup to run in the background with its result handled on
        /// completion; it is started elsewhere.
        /// </summary>
        private void initFreePeriodsBgWorker()
        {
            if (bgWorkerFreePeriods == null)
            {
                bgWorkerFreePeriods = new BackgroundWorker();
            }
            bgWorkerFreePeriods.DoWork += new DoWorkEventHandler(GetFreePeriods_DoWork);
            bgWorkerFreePeriods.RunWorkerCompleted += new RunWorkerCompletedEventHandler(freePeriodsWorker_RunWorkerCompleted);

        }
        #endregion
        #region 资料部分
        /// <summary>
        /// When the resource page hides, the upload button goes back to image state 0 and focus
        /// returns to the board.
        /// </summary>
        private void _resPage_VisibleChanged(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            if (!_resPage.Visible)
            {
                SetTargetBtnBackImg(btnUpload, 0);
                whiteBoard.SetNextFocus();
            }

        }

        #endregion
        #region 课堂

        #region 公共属性

        /// <summary>
        /// Must run after construction and before any board use. It sizes and builds the board,
        /// creates the class session around it, sets the default pen, registers the robot-pen
        /// callback and finally starts recovery for the session.
        /// </summary>
        public void SetServerinfo(FenvaTix.Core.CoreApi.JoinRoomResult roomInfo)
        {
            int gridW = 0;
            int cursorSpace = 18;
            int heigh = 1;
            // The width leaves 18 for the cursor and 1 extra (gridW is 0): with panelDish 1000
            // wide the board gets 981, while the height is the panel's full height.
            drawBoardSize = new System.Drawing.Size(this.panelDish.Width - gridW * 2 - cursorSpace - heigh, this.panelDish.Height);
            string imgIndex = GetBackImageSaveFullPath();
            whiteBoard = new WhiteBoardDll.DrawBoard(drawBoardSize, gridW, imgIndex);
            whiteBoard.OnFlpScrollEvent += RefreshControlLocation;
            whiteBoard.OnMouseEventUpEvent += whiteBoard_OnMouseUpEvent;
            whiteBoard.Dock = DockStyle.Fill;
            panelDish.Controls.Add(whiteBoard);

            classFrontCoverProvider = new ClassFrontCoverProvider();
            // The session receives the board, the room data, an uploader and this control as its
            // listener, so session events come back to this class.
            classSession = LorroRo.NewClassSesssion(whiteBoard, roomInfo, new IFileUploaderImpl(), this);
            initClassUserVideoFrm(classSession);
            getUserVideoAuthority();

            // A front cover provider is attached only when the lesson type is defined; it is
            // created either way.
            if (Global.g_lessonType != SchedulingLessonType.UNDEFINELESSON)
            {
                classSession.SetFrontCoverProvider(classFrontCoverProvider);
            }

            // Tip settings are keyed by the session id under the data root, so each session keeps
            // its own.
            classTipHelper.InitClassTipConfig(roomInfo.sessionId.ToString(), Global.g_PelrozoDataRootPath);

            //初始化画笔
            curSeletedPenBtn = btnBlack;
            SetTargetBtnBackImg(curSeletedPenBtn, 1);
            // The pen starts as the selected colour at penWidth, which is 1.5 now that btnBlack is
            // current; the board switches to line drawing with the same values.
            lastPenRecord = new Pen(GetCurrentSelectedPenColor(), penWidth);
            whiteBoard.SwitchToDrawLineState(lastPenRecord.Color, lastPenRecord.Width);
            Global.g_isInClassRooom = true;
            // Each call adds one more subscription, so a second SetServerinfo on the same control
            // would handle each next-image request twice.
            loadCourseImgComp.HandleLoadNextImgItemCallBack += loadCourseImgComp_HandleLoadNextImgItemCallBack;
            btn_CourseExtenInfo.Visible = true;

            lbl_TodayCourseTotalMin.Visible = false;
            pictureBox_timeIcon.Visible = false;
            if (mUserType == UserType.teacher)
            {
                lbl_TodayCourseTotalMin.Visible = true;
                pictureBox_timeIcon.Visible = true;
            }
            CreateCourseDetaiFrm();

            mChartDrawBoardFrm.Size = new Size(panelDish.Width, panelDish.Height);
            // Rotate handling is wired only when the teacher's rotate board was built in the
            // constructor.
            if (rotateDrawBoard != null && mUserType == UserType.teacher)
            {
                whiteBoard.SetTransferRotateMetaHandler(TransferRotateMetaCallBack);
                rotateDrawBoard.Size = new Size(panelDish.Width, panelDish.Height);
            }
            initReciveEraserFrm();
            whiteBoard.SetReciveEraserHandler(ReciveEraserCallBack);
            // Each session starts with the current quavirixId and an empty courseware list.
            cwinfo.quavirixId = Global.g_quavirixId;
            setIMButtonPosition();
            cwinfo.coursewaresInfo = new List<CSItem>();


            //电磁笔
            if ((Global.IsLocalTest && mUserType == UserType.teacher) || !Global.IsLocalTest)
            {
                // The guard above is the same as !IsLocalTest or teacher, so only a local-test
                // student or parent skips the robot pen. A missing component only raises a toast,
                // and any exception is logged without stopping the set-up.
                try
                {
                    if (IsRobotDllExist())
                    {
                        RobotPenHelper.Instance.robotPenPostionCallBack += new RobotPenHelper.RobotPenPositionDelegate(Instance_robotPenPostionCallBack);

                    }
                    else
                    {
                        FrmAlert frmAlert = new FrmAlert(AlertType.Toast, "温馨提示", "电磁笔相关组件丢失，将无法使用电磁笔", "", "");
                        frmAlert.Show();
                    }
                }
                catch (Exception ex)
                {
                    YxLogger.Error(string.Format("【ERROR】SetServerInfo注册Robot笔回调失败:{0}" + ex.Message, ex));
                }
            }
            //从数据库中取出数据并恢复
            RecoveryDrawBoard(roomInfo.sessionId);
        }

        /// <summary>
        /// The normal path is the board image root plus the session id; a local test adds a fixed
        /// "teacher" folder below that, for example root/S1/teacher. The folder is created before
        /// the path is returned.
        /// </summary>
        public string GetBackImageSaveFullPath()
        {
            string imgIndex;
            if (!Global.IsLocalTest)
            {
                imgIndex = Path.Combine(SysSettingBll.g_PelrozoBoardImgPath, Global.g_sessionId);
                FileHelper.CreateDir(imgIndex);
                return imgIndex;
            }
            else
            {
                string localUserName = "teacher";
                imgIndex = Path.Combine(WhiteBoardDll.WhiteBoardSettingBll.g_PelrozoBoardImgPath, Global.g_sessionId, localUserName);
                WBFileHelper.CreateDir(imgIndex);
                return imgIndex;
            }
        }

        /// <summary>
        /// Takes one courseware page, uploads it in the background for a URL, and inserts it into
        /// the board on the UI thread. A grey overlay covers the draw panel while this runs.
        /// </summary>
        private void loadCourseImgComp_HandleLoadNextImgItemCallBack(LessonImgMeta meta)
        {
            if (meta == null) { return; }
            string imgurl = "";//上传返回的url
            string errormsg = "";
            BackgroundWorker uploadworker = new BackgroundWorker();
            // If the image can't be loaded or an exception is thrown, the page is not inserted
            // into the board.
            uploadworker.DoWork += delegate
            {
                try
                {
                    Image image = meta.GetImage();
                    if (image == null)
                    {
                        YxLogger.Warn("image is null");
                        return;
                    }
                    // The board draws the page's own image; a courseware page comes with its file path only.
                    meta.insertImgMeta.srcImg = image;
                    // The temp name is a new GUID under the temp root, so parallel uploads never
                    // clash.
                    string localpath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString());
                    // An image wider or taller than 2000 is saved as JPEG, anything else as PNG:
                    // 2400x1200 becomes .jpg and 1920x1080 becomes .png.
                    if (image.Width > 2000 || image.Height > 2000)
                    {
                        image.Save(localpath + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                        localpath = localpath + ".jpg";
                    }
                    else
                    {
                        image.Save(localpath + ".png", System.Drawing.Imaging.ImageFormat.Png);
                        localpath = localpath + ".png";
                    }
                    // The cached copy goes up through the program's cloud upload; its address becomes
                    // the page's URL, which the board sends to the other side. The temp file is
                    // removed and the page inserted into the board either way.
                    if (UtilityHelper.KsManagerBll.UploadImageAndGetUrl(localpath, ref imgurl, ref errormsg))
                    {
                        // The URL is replaced only when the upload succeeds; on failure the page
                        // keeps whatever m_sUrl it already had.
                        meta.m_sUrl = imgurl;
                    }
                    else
                    {
                        YxLogger.Warn("课堂内讲义图片上传失败: " + errormsg);
                    }
                    FileHelper.DeleteFile(localpath);
                    // Invoke runs the insertion on the UI thread and waits for it, since board
                    // controls must not be touched from the worker thread.
                    this.Invoke(new MethodInvoker(() => InsertLessonImgData(meta)));
                }
                catch (Exception ex)
                {
                    YxLogger.Error("课堂内学生篡改讲义" + ex.ToString());
                }
            };
            // RunWorkerCompleted fires when DoWork returns, after the upload, the temp file's
            // removal and the page's insertion.
            uploadworker.RunWorkerCompleted += delegate
            {
                // This also runs after an early return for a null image or a caught exception, so
                // the overlay never stays up.
                opcmd.HideOpaqueLayer();
            };
            opcmd.ShowOpaqueLayer(panelDraw, 150, true, "正在上传图片...");
            uploadworker.RunWorkerAsync();
        }

        /// <summary>
        /// 课件讲义数据加载
        /// </summary>
        public void SetClassCourseware(string coursewareId, string coursewareName)
        {
            // Only a teacher with a non-empty courseware id loads the class courseware; everyone
            // else just has the loader hidden. The try only covers starting the request, because
            // the BeginInvoke delegate runs later on the UI thread, outside it.
            try
            {

                //避免学生重入，干扰数据sss
                if (!string.IsNullOrEmpty(coursewareId) && mUserType == UserType.teacher)
                {
                    // The result callback may arrive on another thread, so BeginInvoke queues the
                    // handling onto the UI thread without blocking the caller.
                    CoursewarePresenter2 courcewarePresenter = new CoursewarePresenter2();
                    courcewarePresenter.GetClassCourseware(coursewareId, coursewareName,
                           (lessonImgMeta) =>
                           {

                               this.BeginInvoke((MethodInvoker)delegate
                               {

                                   // The class courseware goes into the courseware bar like one the
                                   // teacher picks from the resources.
                                   _resPage_LessonImgShowItemSelectedCallBack(lessonImgMeta, null);
                               });

                           });

                }
                else
                {
                    loadCourseImgComp.Visible = false;
                }

            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("【在线讲义】set class courseware exception id:{0}, error:{1}", coursewareId, ex));
            }

        }
        #endregion

        #endregion
    }
}
