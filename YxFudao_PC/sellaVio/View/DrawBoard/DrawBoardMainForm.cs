/*
 * Hosts the shared lesson blackboard: a user control that builds the drawing surface, the left
 * tool strip and its pop-up panels, and links the board to the lesson server connection. Outgoing
 * strokes, images, rotations, dock views, rewards and questions leave through
 * rewriteSendOutClassInfoCallBack, which converts them to the newer command objects. Incoming
 * server objects arrive in fuDaoServiceReceiveImplement, are converted back to the older command
 * types, and reach the board through ReceiveCmd. SetServerinfo must run after construction and
 * before the tool handlers, because it creates mMainBoard and those handlers use it. A one-second
 * timer and the server heartbeats share netResetHandle to report connection quality, and a message
 * filter hides pop-up panels once the mouse leaves them. A lesson can end from the close button, a
 * server notice or a network failure, and every one of these paths runs through startRemark and
 * CloseClassShow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Drawing.Drawing2D;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Timers;
using sellaVio.Class;
using sellaVio.Class.Drawing;
using sellaVio.Class.Fudao;
using sellaVio.Class.ReWriteTCP;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.Tcp;
using Fudaocmd;
using sellaVio.Class.TcpReceiveOp;
using sellaVio.UtilityHelper;
using sellaVio.Class.Audio;
using sellaVio.Class.FileOp;
using sellaVio.Class.TeacherFlat;
using sellaVio.View.Chat;
using sellaVio.View.CommonContrls;
using sellaVio.View.DrawBoard.Chart;
using sellaVio.View.DrawBoard.PenToolBar;
using sellaVio.View.DrawBoard.ShieldEye;
using sellaVio.View.DrawBoard.Text;
using sellaVio.View.Lesson;
using sellaVio.View.LoadDLG;
using sellaVio.View.Res;
using Signalingproto;
using sellaVio.Class.Statics;

namespace sellaVio.View.DrawBoard
{
    public partial class DrawBoardMainForm : UserControl, IMessageFilter
    {

        #region 引用外部DLL load cursor

        /// <summary>
        /// Win32 LoadCursorFromFile from User32. Only LoadCursorFromResource uses it, to turn a
        /// temporary cursor file on disk into a cursor handle.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        private static extern IntPtr LoadCursorFromFile(String str);

        /// <summary>
        /// Pen last applied to the board. btnBlack_Click and the pen panel callback copy the
        /// board's CurLocalDrawLinePen into it after they rebuild that pen.
        /// </summary>
        public Pen dbPen = new Pen(Color.Black, 2f);
        /// <summary>
        /// Font used for text insertion. frmTextFont_textFontCallBackHandle replaces it on the UI
        /// thread when the font panel reports a choice.
        /// </summary>
        public Font tFont = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        Color recordPenColor = Color.Black;
        /// <summary>
        /// Role passed to the constructor. It decides which buttons DrawBoardMainForm_Load shows,
        /// which close and rating paths run, and whether the today-time label is updated.
        /// </summary>
        public UserType mUserType = UserType.teacher;
        /// <summary>
        /// Record of the coursewares used in this lesson. SetServerinfo sets its session id and an
        /// empty list, the resource callbacks append items, and RewriteCloseSession posts it on a
        /// background worker when the lesson closes.
        /// </summary>
        CwInfo cwinfo = new CwInfo();

        /// <summary>
        /// Line width for the pen: 2 while the eraser button is current, otherwise 3. For example,
        /// btnBlack_Click makes btnBlack current before it reads this, so the board pen it builds
        /// is 3 wide. Eraser strokes use selectEraserWidth instead.
        /// </summary>
        private int penWidth
        {
            get
            {
                return curSeletedPenBtn == btnEraser ? 2 : 3;
            }
        }

        
        #endregion 引用外部DLL load cursor

        #region 测试命令与计时器

        /// <summary>
        /// Same signature as DrawBoard.SendTestCmd. mMainBoard_sendTestCmdCallBack passes the
        /// board's test commands on to whoever subscribed to sendTestCmdCallBack.
        /// </summary>
        public delegate void SendTestCmd(object cmd, SycDrawCmdType type);
        SendTestCmd sendTestCmdHandler;

        /// <summary>
        /// Three-second timer for the drawing load test. btn_test_Click creates it on first use,
        /// and ClearAll stops it and drops it.
        /// </summary>
        private System.Timers.Timer _opTicker = null;

        /// <summary>
        /// One-second timer created in the constructor. Each tick waits on netResetHandle to detect
        /// heartbeats that did not arrive.
        /// </summary>
        private System.Timers.Timer _netTicker = null;
        private int inNetTimer = 0;
        /// <summary>
        /// Re-entry guard shared by both timer handlers: 1 while a tick is running, 0 otherwise,
        /// switched with Interlocked.Exchange. Because the guard is shared, a network tick that
        /// finds a test tick running does nothing, and the reverse holds too.
        /// </summary>
        private int inTimer = 0;
        /// <summary>
        /// Count of finished test ticks, printed to the console after each one.
        /// </summary>
        private int testcout = 0;
        /// <summary>
        /// Static, so every instance of this control shares one value.
        /// frmTextFont_textFontCallBackHandle sets it to true on the UI thread.
        /// </summary>
        public static bool bTxtFontSel = false;       // 文字字体选择状态

        private bool bInsertImgDate = false;      //放在hua图片，只有在图片插入成功后发送结束时，才发最后一张图片的结束时间

        /// <summary>
        /// fuDaoServiceReceiveImplement signals this on every server heartbeat, and
        /// _netBarTicker_Tick waits on it. As an auto-reset event, one Set releases one wait, so a
        /// heartbeat counts for at most one tick.
        /// </summary>
        private AutoResetEvent netResetHandle = new AutoResetEvent(false);

        /// <summary>
        /// Lock-free accessors. Each add or remove builds a new combined delegate from the value
        /// just read. Interlocked.CompareExchange stores the result only if sendTestCmdHandler
        /// still holds that value; if another thread changed it in between, the loop reads again
        /// and retries, so no subscription is lost.
        /// </summary>
        public event SendTestCmd sendTestCmdCallBack
        {
            add
            {
                SendTestCmd cmditem;
                SendTestCmd oldValue;
                do
                {
                    oldValue = sendTestCmdHandler;
                    cmditem = (SendTestCmd)Delegate.Combine(oldValue, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange<SendTestCmd>(ref sendTestCmdHandler,
                    cmditem, oldValue) != oldValue);
            }
            remove
            {
                SendTestCmd cmditem;
                SendTestCmd oldValue;
                do
                {
                    oldValue = sendTestCmdHandler;
                    cmditem = (SendTestCmd)Delegate.Remove(oldValue, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange<SendTestCmd>(ref sendTestCmdHandler,
                    cmditem, oldValue) != oldValue);
            }
        }


        #endregion

        /// <summary>
        /// Builds the pop-up panels and the net timer but not the board. mMainBoard stays null
        /// until SetServerinfo runs, so that call must come before any handler that uses the board.
        /// </summary>
        public DrawBoardMainForm(UserType userType)
        {
            InitializeComponent();
            btnText.Visible = false;

            this.btnEraser.Visible = true;
            mUserType = userType;
            // 建课堂的时候就去绑定，从上课到下课，都不变
            if (!Global.IsLocalTest || (Global.IsLocalTest && mUserType == UserType.student))
            {
                // Binds the static server callbacks in every case except a teacher in local test
                // mode. When IsLocalTest is false, every role binds.
                InitialFudaoCallBack();
            }
            this.pictureBox_timeIcon.Visible = false;
            this.picChartShow.Visible = false;
            if (Global.g_userName == "demo_teacher01" || Global.g_userName == "13900000000" )
            {
                btn_test.Visible = false;
            }
            else
            {
                btn_test.Visible = false;
            }

            // Pop-up menu for btnSelect with two entries. Its click handler dispatches on the
            // item's text, so the strings added here and the strings compared below must match
            // exactly.
            mToolboxItemSeletecdDrawSelectFrm = new CommonContrls.ItemSelectedFrm();
            mToolboxItemSeletecdDrawSelectFrm.Size = new Size(80, 30);
            List<Object> itemlist = new List<Object>();
            itemlist.Add("锁定在黑板上");
            itemlist.Add("翻转选择图片");
            mToolboxItemSeletecdDrawSelectFrm.AddItems(itemlist, true);
            // Setting TopLevel to false turns the form into a child control, which lets it sit
            // inside panelDish.
            mToolboxItemSeletecdDrawSelectFrm.TopLevel = false;
            // Keeps the menu open after an item is clicked. btnLock_Click and btnRotate_Click hide
            // it themselves.
            mToolboxItemSeletecdDrawSelectFrm.HideAfterClickItem = false;
            mToolboxItemSeletecdDrawSelectFrm.BringToFront();
            mToolboxItemSeletecdDrawSelectFrm.ItemClickHandler += delegate (Object obj, EventArgs args)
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

            // Added to panelDish so the menu overlays the page area.
            this.panelDish.Controls.Add(mToolboxItemSeletecdDrawSelectFrm);

            mChartDrawBoardFrm = new Chart.ChartDrawBoard();
            this.mChartDrawBoardFrm.Visible = false;
            // Runs when the chart editor leaves edit mode. Focus returns to the board, both chart
            // panels hide, no function stays active, and IsInChartEditStatus goes false, so
            // JudgeChartEditStatusFirst stops prompting.
            mChartDrawBoardFrm.LeaveEditStatusHandler += delegate (Object s, EventArgs e)
            {
                this.mMainBoard.SetNextFocus();
                this.IsInChartEditStatus = false;
                this.mChartDrawBoardFrm.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                curOperateOtherBotton = null;
                SetFunctionBtnImageToDefault();
            };
            mChartDrawBoardFrm.ChartFinishedCallBack += new ChartDrawBoard.ChartFinishedHandle(mChartDrawBoardFrm_ChartFinishedCallBack);
            // The chart board sits in panelDish, hidden. SetServerinfo sizes it to match
            // panelDish.
            this.panelDish.Controls.Add(mChartDrawBoardFrm);

            mChartToolBarFrm = new Chart.ChartToolBar();
            mChartToolBarFrm.TopLevel = false;
            mChartToolBarFrm.BringToFront();
            // Choosing a chart style enters edit mode. The first choice opens the chart board over
            // the page, using the currently visible page image as its background. Later choices
            // made while it is open only add another shape in the current pen color.
            mChartToolBarFrm.ChartStyleSelectedCallBack += (cs) =>
            {
                this.IsInChartEditStatus = true;
                if (!mChartDrawBoardFrm.Visible)
                {
                    InsertImageMeta tmeta = mMainBoard.GetCurVisibleBoardImageMeta();
                    mChartDrawBoardFrm.ResetBckImg(tmeta);
                    mChartDrawBoardFrm.Visible = true;
                    mChartDrawBoardFrm.BringToFront();
                    mChartToolBarFrm.BringToFront();
                    mChartToolBarFrm.BringSkinToFront();
                }
                mChartDrawBoardFrm.AddMetaAccordingToChartStyle(cs, this.GetCurrentSelectedPenColor());
            };
            this.panelDish.Controls.Add(mChartToolBarFrm);


            // Each pop-up configured below is a non-top-level child of this control and stays out
            // of the taskbar. It therefore moves with the control and is shown or hidden by
            // setting Visible.
            this.frmEraserGuide.ShowInTaskbar = false;
            this.frmEraserGuide.BringSkinToFront();
            this.frmEraserGuide.TopLevel = false;
            this.frmEraserGuide.Parent = this;

            frmTextFont = new Text.FrmFont();
            frmTextFont.ShowInTaskbar = false;
            frmTextFont.BringSkinToFront();
            frmTextFont.frmFontSelectCallBack += new Text.FrmFont.FrmFontSelect(frmTextFont_textFontCallBackHandle);
            frmTextFont.TopLevel = false;
            frmTextFont.Parent = this;

            frmPenTool = new PenToolBar.FrmPenTool();
            frmPenTool.ShowInTaskbar = false;
            frmPenTool.BringSkinToFront();
            frmPenTool.frmPenSelectCallBack += new PenToolBar.FrmPenTool.FrmPenSelect(frmPenTool_frmPenSelectCallBack);
            frmPenTool.TopLevel = false;
            frmPenTool.Parent = this;

            frmEraserTool = new PenToolBar.FrmEraserTool();
            frmEraserTool.ShowInTaskbar = false;
            frmEraserTool.BringSkinToFront();
            frmEraserTool.frmEraserSelectCallBack += new PenToolBar.FrmEraserTool.FrmEraserSelect(frmEraserTool_frmEraserSelectCallBack);
            frmEraserTool.TopLevel = false;
            frmEraserTool.Parent = this;

            this.frmShield = new ShieldEye.FrmShield();
            frmShield.ShowInTaskbar = false;
            frmShield.BringSkinToFront();
            frmShield.sheildEyeColorCallBack += new FrmShield.ShieldEyeColorSelectHandle(frmShield_sheildEyeColorCallBack);
            frmShield.shieldTransparentValueCallBack += new FrmShield.ShieldTransparentValueHandle(frmShield_shieldTransparentValueCallBack);
            frmShield.TopLevel = false;
            frmShield.Parent = this;

            this.frmAudioTool = new sellaVio.View.DrawBoard.FrmAudioTool();
            frmAudioTool.ShowInTaskbar = false;
            frmAudioTool.BringSkinToFront();
            frmAudioTool.audioLibSelectedCallBack += new FrmAudioTool.AudioLibSelectedHandle(frmAudioTool_audioLibSelectedCallBack);
            frmAudioTool.TopLevel = false;
            frmAudioTool.Parent = this;
            // Network quality thresholds default to 80 and 30 and are replaced from the server
            // config when it carries netStateLevel. CreateCourseDetaiFrm repeats the same
            // defaults.
            int goodlevel = 80;
            int oklevel = 30;
            if (Global.g_BpConfig.netStateLevel != null)
            {
                goodlevel = Global.g_BpConfig.netStateLevel.net_state_good;
                oklevel = Global.g_BpConfig.netStateLevel.net_state_ok;
            }
            mCourseDetaiFrm = new CourseDetailForm(goodlevel, oklevel, mUserType);
            mCourseDetaiFrm.RefreshTodayTimeCallBack += new CourseDetailForm.RefreshTodayTimeDelegate(mCourseDetaiFrm_RefreshTodayTimeCallBack);
            // Places the detail panel just right of the lower button strip, with its bottom one
            // btnClose height above the strip's bottom. With the designer layout (strip bottom
            // 875, button height 56) and a panel 300 high, Y = 875 - 300 - 56 = 519.
            mCourseDetaiFrm.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);

            mCourseDetaiFrm.ShowInTaskbar = false;
            mCourseDetaiFrm.BringSkinToFront();
            mCourseDetaiFrm.TopLevel = false;
            mCourseDetaiFrm.Parent = this;
            mCourseDetaiFrm.Visible = false;


            // Elapsed is raised on a thread-pool thread, because no SynchronizingObject is set on
            // this timer.
            if (_netTicker == null)
            {
                _netTicker = new System.Timers.Timer(1000);
                _netTicker.Elapsed += new System.Timers.ElapsedEventHandler(_netBarTicker_Tick);
                _netTicker.AutoReset = true;
                _netTicker.Enabled = true;
                _netTicker.Start();
            }



            // Registers PreFilterMessage with the application message loop. CloseClassShow and
            // Dispose remove it.
            Application.AddMessageFilter(this);
            // Starts with the pen button wide and the eraser button narrow.
            setLeftPanelStyle(btnBlack);
        }

        /// <summary>
        /// Runs on a pool thread once a second. If no heartbeat signals netResetHandle within one
        /// second, the detail panel is refreshed with 1 and 0 in the positions where the heartbeat
        /// path passes udpLoss and otherUDPLoss. A tick that finds inTimer already at 1 does
        /// nothing.
        /// </summary>
        private void _netBarTicker_Tick(object sender, ElapsedEventArgs e)
        {
            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                // WaitOne blocks this pool thread for up to 1000 ms. If a heartbeat arrived since
                // the last tick, the call returns at once, because the event stays set until a
                // wait consumes it.
                if (!netResetHandle.WaitOne(1000))
                {
                    mCourseDetaiFrm.refreshCourseDetailForm(1f, 0f);
                }
                Interlocked.Exchange(ref inTimer, 0);
            }

        }

        /// <summary>
        /// Load handler that applies the role rules. Students and parents lose the teacher-only
        /// buttons. Teachers get the resource page, created once here, added to this control
        /// hidden, with its callbacks wired. Both roles then get the eye-care overlay and the
        /// non-selectable button style.
        /// </summary>
        private void DrawBoardMainForm_Load(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                this.btnSelect.Visible = false;
                this.btnUpload.Visible = false;
                this.btnChart.Visible = false;
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                this.lbl_TodayCourseTotalMin.Visible = false;
                this.pictureBox_timeIcon.Visible = false;
                this.btnAddRes.Visible = false;
            }
            else if (mUserType == UserType.teacher)
            {
                this.btnSelect.Visible = true;
                this.btnUpload.Visible = true;
                this.pictureBox_timeIcon.Visible = true;
                _resPage = new ResourceMain(ResourceMain.OpResourceForm.DrawBoard);
                _resPage.VisibleChanged += new EventHandler(_resPage_VisibleChanged);
                _resPage.ResourceSelectedCallBack += new ResourceMain.ResourceSelectedHandle(_resPage_ResourceSelectedCallBack);
                _resPage.CurAreaImageCallBack += new ResourceMain.CurAreaImageHandle(_resPage_CurAreaImageCallBack);
                _resPage.LessonImgShowItemSelectedCallBack += new ResourceMain.LessonImgShowItemSelectedHandle(_resPage_LessonImgShowItemSelectedCallBack);
                // Closing the resource page clears the function button images and the
                // active-button marker, then returns focus to the board.
                _resPage.CloseHanlder += delegate (Object s, EventArgs et)
                {
                    SetFunctionBtnImageToDefault();
                    curOperateOtherBotton = null;
                    this.mMainBoard.SetNextFocus();
                };
                if (!this.Controls.Contains(_resPage))
                {
                    this.Controls.Add(_resPage);
                }
                _resPage.Visible = false;

                btnAddRes.Visible = true;
            }

            InitFrmShieldEye();

            InitButtonStyle();
        }

        /// <summary>
        /// Creates the eye-care overlay as a separate top-most window, hidden until
        /// frmShield_sheildEyeColorCallBack shows it. It replaces the instance made by the field
        /// initializer.
        /// </summary>
        private void InitFrmShieldEye()
        {
            frmShieldEye = new ShieldEye.FrmShieldEye();
            frmShieldEye.ShowInTaskbar = false;
            frmShieldEye.BringToFront();
            frmShieldEye.Visible = false;
            frmShieldEye.TopMost = true;
        }

        /// <summary>
        /// btnText and btnAudio are not in this list, so they keep the default style.
        /// </summary>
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
        }

        /// <summary>
        /// Control.SetStyle is protected, so it is looked up and invoked through reflection on the
        /// button. Turning off ControlStyles.Selectable stops the button from receiving focus.
        /// </summary>
        private void SetButton(Button button)
        {
            Type t1 = button.GetType();
            System.Reflection.MethodInfo stm = t1.GetMethod("SetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod);
            stm.Invoke(button, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
        }

        /// <summary>
        /// Whenever the resource page hides, for any reason, btnUpload goes back to its normal
        /// image and focus returns to the board.
        /// </summary>
        void _resPage_VisibleChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!_resPage.Visible)
            {
                SetTargetBtnBackImg(this.btnUpload, 0);
                this.mMainBoard.SetNextFocus();
            }
        }

        Size mServerSize = new Size();
        /// <summary>
        /// Created by SetServerinfo; it is null before that call.
        /// </summary>
        DrawBoard mMainBoard;
        CourseDetailForm mCourseDetaiFrm;
        ResourceMain _resPage;
        CommonContrls.ItemSelectedFrm mToolboxItemSeletecdDrawSelectFrm;
        public int curShowIndexTemp;
        Chart.ChartToolBar mChartToolBarFrm;
        /// <summary>
        /// True while a chart is being drawn in mChartDrawBoardFrm. It is set when a style is
        /// chosen and cleared when the editor leaves edit mode.
        /// </summary>
        bool IsInChartEditStatus;
        Chart.ChartDrawBoard mChartDrawBoardFrm;
        Text.FrmFont frmTextFont;
        PenToolBar.FrmPenTool frmPenTool;
        PenToolBar.FrmEraserTool frmEraserTool;
        public FrmAudioTool frmAudioTool;
        /// <summary>
        /// frmShield and frmEraserGuide are built by field initializers, so they already exist when
        /// the constructor configures them.
        /// </summary>
        public ShieldEye.FrmShield frmShield = new ShieldEye.FrmShield();
        FrmEraserGuide frmEraserGuide = new FrmEraserGuide();
        /// <summary>
        /// Limits the 45-minute or 15-minute reminder to one showing per instance.
        /// </summary>
        bool isShowedCourseTip;

        /// <summary>
        /// Creates the board with a size taken from panelDish, minus the scroll bar width and a
        /// one-pixel fix, then wires its outgoing callbacks. With panelDish 1184 wide and xOffset
        /// 0, the size passed is 1184 - 0 - 18 - 1 = 1165 wide. Dock Fill then stretches the board
        /// control itself.
        /// </summary>
        public void SetServerinfo(Size serversize, int originnum)
        {
            int xOffset = 0;
            int witdthOffset = 18;// 滚动条宽度
            int fixReSz = 1;

            mServerSize = serversize;

            Size bsize = new Size(this.panelDish.Width - xOffset * 2 - witdthOffset - fixReSz, this.panelDish.Height);

            mMainBoard = new DrawBoard(this, bsize, xOffset);
            mMainBoard.Dock = DockStyle.Fill;
            this.panelDish.Controls.Add(mMainBoard);
            mMainBoard.SetServerInfo(mServerSize, originnum);
            mMainBoard.sendOutCmdCallBack += new DrawBoard.SendOutCmdHandle(rewriteSendOutClassInfoCallBack);
            mMainBoard.sendTestCmdCallBack += new DrawBoard.SendTestCmd(mMainBoard_sendTestCmdCallBack);
            mMainBoard.showABTextEdit += new DrawBoard.ShowABTextEditHandle(mMainBoard_showABTextEdit);

            
            // The pen button becomes current before the pen is built. GetCurrentSelectedPenColor
            // therefore falls to its last branch and returns black, and penWidth gives 3.
            curSeletedPenBtn = btnBlack;
            SetTargetBtnBackImg(curSeletedPenBtn, 1);
            mMainBoard.CurLocalDrawLinePen = new Pen(GetCurrentSelectedPenColor(), penWidth);

            loadCourseImgComp.HandleLoadNextImgItemCallBack += new LoadCwComponent.LoadNextImgItemHandle(loadCourseImgComp_HandleLoadNextImgItemCallBack);
            loadCourseImgComp.Visible = false;
            this.btn_CourseExtenInfo.Visible = true;
            this.lbl_TodayCourseTotalMin.Visible = false;
            this.pictureBox_timeIcon.Visible = false;

            if (this.mUserType == UserType.teacher)
            {
                this.lbl_TodayCourseTotalMin.Visible = true;
                this.pictureBox_timeIcon.Visible = true;
            }
            // Opens an audio statistics session unless in local test. The close handlers end it
            // through CloseCurTimesAudioStatis.
            if (!Global.IsLocalTest)
            {
                AudioStaticsBll.Instance.StartNewAudioSession(Global.getSessionID(), mUserType);
            }

            this.mChartDrawBoardFrm.Size = new Size(this.panelDish.Width, this.panelDish.Height);

            // Starts the courseware record with the session id and an empty list; the resource
            // callbacks append to it.
            cwinfo.quavirixId = Global.getSessionID();
            cwinfo.coursewaresInfo = new List<CSItem>();

        }



        /// <summary>
        /// Single entry point for pages that reach the board, used both by the load component and
        /// by selectImgCallback. Setting bInsertImgDate tells RewriteCloseSession that a teacher's
        /// last picture needs PatchLastPicture.
        /// </summary>
        private void loadCourseImgComp_HandleLoadNextImgItemCallBack(LessonImgMeta meta)
        {
            mMainBoard.InsertLessonImgData(meta);
            bInsertImgDate = true;
        }

        /// <summary>
        /// Delivers one command to the board on the UI thread. Off that thread it calls itself
        /// again through Invoke, which blocks the caller until the board has handled the command.
        /// Any exception is logged with the type and the command text and is not rethrown, so one
        /// bad command does not stop later ones. A null command is dropped.
        /// </summary>
        public void ReceiveCmd(object cmd, SycDrawCmdType type)
        {
            if (cmd == null)
            {
                return;
            }
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        ReceiveCmd(cmd, type);
                    }));
                }
                else
                {
                    mMainBoard.ReceivedCmd(cmd, type);
                }
            }
            catch (Exception err)
            {
                LogManager.WriteError(string.Format("接收消息报错：type = {0},cmd = {1},err = {2}", type.ToString(), cmd.ToString(), err.Message), err);
            }
        }

        /// <summary>
        /// Passes board test commands on to the subscribers of sendTestCmdCallBack. With no
        /// subscribers, the command is dropped.
        /// </summary>
        void mMainBoard_sendTestCmdCallBack(object cmd, SycDrawCmdType type)
        {
            if (sendTestCmdHandler != null)
            {
                sendTestCmdHandler(cmd, type);
            }

        }


        /// <summary>
        /// Converts each outgoing board command to its newer protocol object and sends it through
        /// FudaoServiceManager. cmd is cast to the class that matches type, so the two must agree.
        /// Types with no case here are not sent.
        /// </summary>
        void rewriteSendOutClassInfoCallBack(object cmd, SycDrawCmdType type)
        {

            if (cmd == null)
            {
                return;
            }

            switch (type)
            {
                case SycDrawCmdType.Line:
                    SyncDrawLinesCmd showmeta = (SyncDrawLinesCmd)cmd;
                    // Eraser strokes arrive as lines with drawtype Eraser and leave as an Erase
                    // message. Every other drawtype leaves as DrawPolyline.
                    if (showmeta.drawtype == DrawOpType.Eraser)
                    {
                        Fudaocmd.Erase erasecmd = NewAndOldObjectConvert.ConvertOldToNewEraseObject(showmeta);
                        FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetEraseCmdBytes(erasecmd)));
                    }
                    else
                    {
                        DrawPolyline newshowmeta = NewAndOldObjectConvert.ConvertOldToNewLineObject(showmeta);
                        FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetDrawPolylineCmdBytes(newshowmeta)));
                    }
                    break;
                case SycDrawCmdType.Imge:
                    SyncCompressImage image = (SyncCompressImage)cmd;
                    Fudaocmd.DrawBlobImage imagereal = NewAndOldObjectConvert.ConvertOldToNewImageObject(image);
                    FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetDrawBlobImageCmdBytes(imagereal)));
                    break;
                case SycDrawCmdType.Rotate:
                    SyncRotateCmd rotate = (SyncRotateCmd)cmd;
                    Fudaocmd.Rotate newrotate = new Fudaocmd.Rotate();
                    newrotate = NewAndOldObjectConvert.ConvertOldToNewRotateObject(rotate);
                    FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetRotateCmdBytes(newrotate)));
                    break;
                case SycDrawCmdType.Dock:
                    SyncDockViewCmd syncdockcmd = (SyncDockViewCmd)cmd;
                    // A docked view is announced with CreateDockView; any other dock status leaves
                    // as ControlDockView.
                    if (syncdockcmd.dockStatus == AddSchemeControl.DockStatus.Docked)
                    {
                        CreateDockView createdock = NewAndOldObjectConvert.ConvertOldToNewCreatDockObject(syncdockcmd);
                        FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetCreateDockViewCmdBytes(createdock)));
                    }
                    else
                    {
                        ControlDockView control = NewAndOldObjectConvert.ConvertOldToNewControlDockObject(syncdockcmd);
                        FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetControlDockView(control)));
                    }
                    break;
                case SycDrawCmdType.Reward:
                    SyncSendReward sendreward = (SyncSendReward)cmd;
                    SendReward newsendreward;
                    // A reward sent by the teacher passes true to the converter; any other sender
                    // uses the converter's default.
                    if (sendreward.sendFrom == RewardSendRole.Teacher)
                    {
                        newsendreward = NewAndOldObjectConvert.ConvertOldToNewRewardObject(sendreward, true);
                    }
                    else
                    {
                        newsendreward = NewAndOldObjectConvert.ConvertOldToNewRewardObject(sendreward);
                    }

                    FudaoServiceManager.Instance.SendMsg((FudaoServiceCommand.GetSendRewardCmdBytes(newsendreward)));
                    break;
                case SycDrawCmdType.Question:
                    SyncSendQuestion sendquestion = (SyncSendQuestion)cmd;
                    Fudaocmd.SendQuestion newsendquestion = NewAndOldObjectConvert.ConvertOldToNewQuestionObject(sendquestion);
                    FudaoServiceManager.Instance.SendMsg(FudaoServiceCommand.GetSendQuestionCmdBytes(newsendquestion));
                    break;
                default:
                    break;
            }
        }

        //黑板绘图区操作方式
        Button curSeletedPenBtn = new Button();
        /// <summary>
        /// The pen button that was current when the eraser was chosen, saved by btnEraser_Click.
        /// </summary>
        Button recordSeletedPenBtn = new Button();

        /// <summary>
        /// Shared pen color. GetCurrentSelectedPenColor may set it to Transparent for the eraser,
        /// and mMainBoard_showABTextEdit sets it to blue or green by role.
        /// </summary>
        Color selectPenColor = Color.Black;//默认为黑色的画笔
        /// <summary>
        /// Eraser width in pixels. The eraser panel sets it to 15, 30 or 60.
        /// </summary>
        int selectEraserWidth = 15;//默认为小的橡皮宽度
        /// <summary>
        /// 获取画笔的颜色
        /// </summary>
        /// <returns></returns>
        public Color GetCurrentSelectedPenColor()
        {
            // Matches the current button by Name against the pen panel's button names and also
            // writes the result into selectPenColor. btnBlack is named btnBlack, matches none of
            // them and falls to the last branch, so it returns black without changing
            // selectPenColor.
            if (curSeletedPenBtn.Name == "BlackPen")
            {
                return selectPenColor = Color.Black;
            }
            else if (curSeletedPenBtn.Name == "RedPen")
            {
                return selectPenColor = Color.Red;
            }
            else if (curSeletedPenBtn.Name == "BluePen")
            {
                return selectPenColor = Color.Blue;
            }
            else if (curSeletedPenBtn.Name == "GreenPen")
            {
                return selectPenColor = Color.Green;
            }
            else if (curSeletedPenBtn == btnEraser)
            {
                return selectPenColor = Color.Transparent;
            }
            else
            {
                return Color.Black;
            }

        }

        /// <summary>
        /// Eye-care overlay. InitFrmShieldEye replaces it and CloseClassShow sets it to null.
        /// </summary>
        ShieldEye.FrmShieldEye frmShieldEye = new ShieldEye.FrmShieldEye();
        /// <summary>
        /// Study record that RewriteCloseSession posts for a student when the lesson closes.
        /// </summary>
        StuLearnInfo stuLearnInfo = new StuLearnInfo();

        /// <summary>
        /// Pen button click. It recomputes the pen color and switches the board to line drawing.
        /// Then, if chart editing does not block it, it toggles the pen panel next to the button.
        /// </summary>
        private void btnBlack_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bhb.ToString(), false);           //LogV3黑板
            Button btn = (Button)sender;
            curSeletedPenBtn = btn;
            this.mMainBoard.SetMouseIcon(Cursors.Arrow);
            if (curSeletedPenBtn.Name == "btnBlack")
            {
                this.btnEraser.Image = global::sellaVio.Properties.Resources.橡皮常态;
                // selectPenColor may still hold Transparent from the eraser, so the color is
                // rebuilt from penFlag, which the pen panel sets: 0 black, 1 red, 2 blue, 3 green.
                if (penFlag == 0)
                {
                    selectPenColor = Color.Black;

                }
                else if (1 == penFlag)
                {
                    selectPenColor = Color.Red;
                }
                else if (2 == penFlag)
                {
                    selectPenColor = Color.Blue;
                }
                else if (3 == penFlag)
                {
                    selectPenColor = Color.Green;
                }
                if (selectPenColor == Color.Red)
                {
                    this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中红色;
                }
                else if (selectPenColor == Color.Green)
                {
                    this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中绿色;
                }
                else if (selectPenColor == Color.Blue)
                {
                    this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中蓝色;
                }
                else if (selectPenColor == Color.Black)
                {
                    this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中黑色;
                }
            }

            // These board changes are made before JudgeChartEditStatusFirst runs, so they stay in
            // place even if the user declines to leave chart editing.
            this.mMainBoard.CurrentDrawType = DrawOpType.Line;
            this.mMainBoard.CurLocalDrawLinePen = new Pen(selectPenColor, penWidth);
            dbPen = this.mMainBoard.CurLocalDrawLinePen;
            if (mMainBoard != null)
            {
                mMainBoard.HidePicGuide();
            }
            if (!JudgeChartEditStatusFirst())
            {
                return;
            }
            //文字绘制控件的操作
            if (this.frmTextFont.Visible || this.mChartToolBarFrm.Visible)
            {
                this.frmTextFont.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            }
            //工具面板的操作
            if (this.frmPenTool.Visible)
            {
                // A click while the pen panel is open closes it. A click while it is hidden opens
                // it beside the strip, at the button's height.
                SetFunctionBtnImageToDefault();
                this.frmPenTool.Visible = false;
            }
            else if (!this.frmPenTool.Visible)
            {
                this.SetFunctionBtnImageToDefault();
                this.frmPenTool.Visible = true;
                this.frmPenTool.BringToFront();
                this.frmPenTool.Location = new System.Drawing.Point(this.flp_LeftTool.Right + 2, btn.Location.Y);
            }
            setLeftPanelStyle(curSeletedPenBtn);
        }

        private void btnBlack_MouseHover(object sender, EventArgs e)
        {
            // Creates a new ToolTip on every hover event and sets the pen tip on btnBlack.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnBlack, "画笔");
        }

        /// <summary>
        /// Hovering the pen button opens the pen panel and closes the text, chart and eraser
        /// panels, so only one tool panel shows at a time.
        /// </summary>
        private void btnBlack_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            //文字绘制控件的操作
            if (this.frmTextFont.Visible || mChartToolBarFrm.Visible || this.frmEraserTool.Visible)
            {
                this.frmTextFont.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                this.frmEraserTool.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            }
            //工具面板的操作
            if (!this.frmPenTool.Visible)
            {
                this.SetFunctionBtnImageToDefault();
                this.frmPenTool.Visible = true;
                this.frmPenTool.BringToFront();
                this.frmPenTool.Location = new System.Drawing.Point(this.flp_LeftTool.Right + 2, btnBlack.Location.Y);
            }
        }

        private void btnBlack_MouseLeave(object sender, EventArgs e)
        {

        }

        private void btnBlack_MouseMove(object sender, MouseEventArgs e)
        {

        }

        //设置画笔的样式
        public void SetTargetBtnBackImg(Button btn, int status)//1为选择，0为正常
        {
            // Picks the image for a tool button. Status 1 gives the selected image and any other
            // value gives the normal one. For the eye-care, audio and course-detail buttons, a
            // visible pop-up forces the selected image whatever status says. btnBlack always gets
            // the black images, whatever color is active, and a button not listed here keeps its
            // image.
            if (btn == btnBlack)
            {
                if (status == 0)
                    btn.Image = global::sellaVio.Properties.Resources.画笔常态黑色;
                else
                    btn.Image = global::sellaVio.Properties.Resources.画笔选中黑色;
            }
            else if (btn == btnText)
            {
                if (status == 1)
                {
                    btn.Image = global::sellaVio.Properties.Resources.文本图标选中;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                }
            }
            else if (btn == btnEraser)
            {
                if (status == 1)
                {
                    btn.Image = global::sellaVio.Properties.Resources.橡皮选中;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.橡皮常态;
                }
            }
            else if (btn == btnSelect)
            {
                if (status == 1)
                {
                    btn.Image = global::sellaVio.Properties.Resources.selectPressed;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.selectDefault;
                }
            }
            else if (btn == btnUpload)
            {
                if (status == 1)
                {
                    btn.Image = global::sellaVio.Properties.Resources.nav_icon_wj__selected;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.nav_icon_wj__default;
                }
            }

            else if (btn == btnUploadImg)
            {
                if (status == 1)
                {
                    btn.Image = global::sellaVio.Properties.Resources.nav_icon_zp__selected;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.nav_icon_zp__default;
                }
            }
            else if (btn == btnChart)
            {
                if (status == 1)
                {
                    btn.Image = global::sellaVio.Properties.Resources.nav_icon_tx__selected;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
                }
            }
            else if (btn == btnShieldEye)
            {
                if (status == 1 || this.frmShieldEye.Visible)
                {
                    btn.Image = global::sellaVio.Properties.Resources.护眼模式选中;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.护眼模式未选;
                }
            }
            else if (btn == btnAudio)
            {
                if (status == 1 || this.frmAudioTool.Visible)
                {
                    btn.Image = global::sellaVio.Properties.Resources.lecture_icon_pressed;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.lecture_icon_default;
                }
            }
            else if (btn == btn_CourseExtenInfo)
            {
                if (status == 1 || this.mCourseDetaiFrm.Visible)
                {
                    btn.Image = global::sellaVio.Properties.Resources.shangke_icon_xiangqing_pressed;
                }
                else
                {
                    btn.Image = global::sellaVio.Properties.Resources.shangke_icon_xiangqing_disabled;
                }
            }
        }

        private void SetFunctionBtnImageToDefault()
        {
            // Resets only the three function buttons: chart, resource and upload image. The pen,
            // eraser, select and pop-up buttons are reset elsewhere.
            btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            btnUpload.Image = global::sellaVio.Properties.Resources.nav_icon_wj__default;
            btnUploadImg.Image = global::sellaVio.Properties.Resources.nav_icon_zp__default;
        }

        void mChartDrawBoardFrm_ChartFinishedCallBack(InsertImageMeta meta)
        {

            // The clone goes to DrawImgToLocalDock and is disposed here once that call returns.
            // meta itself is handed to InsertImage.
            InsertImageMeta localmeta = meta.Clone();
            mMainBoard.InsertImage(meta);

            mMainBoard.DrawImgToLocalDock(localmeta);
            localmeta.Dispose();
            // Focus moves to btnChart after the chart has been placed.
            btnChart.Focus();
        }

        private void btnChart_MouseHover(object sender, EventArgs e)
        {   
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnChart, "快捷图形");
        }

        /// <summary>
        /// Leaving the chart button drops its highlight unless chart is the active function.
        /// </summary>
        private void btnChart_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
            {
                return;
            }

            SetTargetBtnBackImg(this.btnChart, 0);
        }

        /// <summary>
        /// Opens the chart style panel and makes chart the active function. The panel sits at x =
        /// 1, with its bottom four btnClose heights above the lower strip's bottom. With bottom 875
        /// and height 56, that bottom edge is at 875 - 224 = 651. The resource page and select menu
        /// close, so only one pop-up shows.
        /// </summary>
        private void btnChart_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bkjtx.ToString(), false);
            // The chart hint is removed for good once the button is clicked.
            HidePicChartShow();
            Button btn = (Button)sender;
            curOperateOtherBotton = btnChart;
            if (this.frmTextFont.Visible || this.frmPenTool.Visible)
            {
                this.frmTextFont.Visible = false;
                this.frmPenTool.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
            }
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnChart, 1);
            this.mChartToolBarFrm.BringToFront();
            this.mChartToolBarFrm.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 4 * btnClose.Height);
            this.mChartToolBarFrm.Visible = true;
            if (this._resPage != null && this._resPage.Visible)
            {
                this._resPage.Visible = false;
            }
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the chart panel open while a move is reported inside the button's client area, and
        /// hides the panel as soon as a move is reported outside it.
        /// </summary>
        private void btnChart_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, btnChart.Width, btnChart.Height);

            if (!rect.Contains(e.Location))
            {
                this.mChartToolBarFrm.Visible = false;
                return;
            }

            this.mChartToolBarFrm.Visible = true;
            this.mChartToolBarFrm.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 4 * btnClose.Height);
            SetTargetBtnBackImg(btnChart, 1);
        }

        /// <summary>
        /// Gate that runs before tool changes. Outside chart editing it returns true. Inside, it
        /// asks the user: OK leaves edit mode and returns true, anything else returns false, and
        /// the caller stops.
        /// </summary>
        private bool JudgeChartEditStatusFirst()
        {
            if (IsInChartEditStatus)
            {
                FrmAlert alert = new FrmAlert(AlertType.YesOrNo, "退出编辑", "进行其他操作，请先退出发送图形，是否退出发送图形?", "退出", "取消");
                if (alert.ShowDialog() == DialogResult.OK)
                {
                    mChartDrawBoardFrm.LeaveEdit();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clicks on empty parts of the tool strip dismiss the board's picture guide. mMainBoard
        /// may still be null here if SetServerinfo has not run.
        /// </summary>
        private void flp_LeftTool_Click(object sender, EventArgs e)
        {
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }
        }

        /// <summary>
        /// Only a left click in the 25×25 square at the hint's top-right corner closes it. With the
        /// designer width of 261, that square spans x 236 to 260 and y 0 to 24.
        /// </summary>
        private void picChartShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int w = 25;
                Rectangle rect = new Rectangle(picChartShow.Width - w, 0, w, w);
                if (rect.Contains(e.Location))
                {
                    HidePicChartShow();
                }
            }
        }

        /// <summary>
        /// Hover highlight for the two upload buttons.
        /// </summary>
        private void OtherBtn_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 1);
        }

        /// <summary>
        /// Removes the hover highlight, except on btnBlack and on the active function button, which
        /// keeps its highlight until its action ends.
        /// </summary>
        private void OtherBtn_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
            {
                return;
            }
            if (btn != btnBlack)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        /// <summary>
        /// Lets the user pick a local picture and insert it. The file dialog offers JPG, BMP and
        /// PNG, and the chosen path goes to a maximized FrmImgSelector, which returns the image
        /// through selectImgCallback. Both dialogs are modal, so the button stays active until they
        /// close; it is then reset whether or not a file was chosen.
        /// </summary>
        private void btnUploadImage_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }
            if (!JudgeChartEditStatusFirst())
            {
                return;
            }
            if (this._resPage != null && this._resPage.Visible)
            {
                this._resPage.Visible = false;
            }
            if (mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                this.mChartToolBarFrm.Visible = false;
            }
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnUploadImg, 1);
            curOperateOtherBotton = btnUploadImg;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FrmImgSelector fsi = new FrmImgSelector(ImgSelectorMode.Show);
                fsi.StartPosition = FormStartPosition.CenterScreen;
                fsi.WindowState = FormWindowState.Maximized;
                fsi.ImgName = openFileDialog.FileName;
                fsi.selectDelegate = selectImgCallback;
                fsi.ShowDialog();
                openFileDialog.Dispose();
            }
            curOperateOtherBotton = null;
            SetTargetBtnBackImg(btnUploadImg, 0);
        }

        private void btnUploadImg_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnUploadImg, "上传图片");
        }

        /// <summary>
        /// Wraps a chosen image as a page and sends it down the same path as course pages. scaleY
        /// is fixed at 0.6, scaleX comes from the caller (0.6 by default), and Append places the
        /// page after the existing content. Off the UI thread the method calls itself again through
        /// Invoke.
        /// </summary>
        public void selectImgCallback(Image selectImg, double scalex = 0.6)
        {
            if(this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        selectImgCallback(selectImg,scalex);
                    }));
                    return;
                }
            LessonImgMeta limg = new LessonImgMeta();
            limg.m_eImgType = LessonImgType.PdfImg;
            InsertImageMeta tempMeta = new InsertImageMeta();
            tempMeta.srcImg = selectImg;
            tempMeta.scaleX = scalex;
            tempMeta.scaleY = 0.6;
            tempMeta.positionType = InsertImagePositionType.Append;
            tempMeta.imgType = InsertImageType.RGB;
            limg.insertImgMeta = tempMeta;
            this.loadCourseImgComp_HandleLoadNextImgItemCallBack(limg);
            
        }

        /// <summary>
        /// Shared by btnUpload and btnAddRes. If the resource page is open, a click closes it and
        /// clears the highlight. Otherwise it opens the page, first creating and wiring it if
        /// DrawBoardMainForm_Load did not (the non-teacher roles), and closes the chart panel and
        /// the select menu.
        /// </summary>
        private void btnUploadFile_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }
            if (!JudgeChartEditStatusFirst())
            {
                return;
            }
            if (this._resPage != null && this._resPage.Visible)
            {
                if (this._resPage != null)
                {
                    this._resPage.Visible = false;
                }
                SetTargetBtnBackImg(btnUpload, 0);
                curOperateOtherBotton = null;
                this.panel_left.Refresh();
                return;
            }

            SetFunctionBtnImageToDefault();
            curOperateOtherBotton = btnUpload;
            SetTargetBtnBackImg(btnUpload, 1);
            if (_resPage == null)
            {
                _resPage = new ResourceMain(ResourceMain.OpResourceForm.DrawBoard);
                _resPage.ResourceSelectedCallBack += new ResourceMain.ResourceSelectedHandle(_resPage_ResourceSelectedCallBack);
                _resPage.CurAreaImageCallBack += new ResourceMain.CurAreaImageHandle(_resPage_CurAreaImageCallBack);
                _resPage.LessonImgShowItemSelectedCallBack += new ResourceMain.LessonImgShowItemSelectedHandle(_resPage_LessonImgShowItemSelectedCallBack);
                // This location applies only to a page created here. The page made in
                // DrawBoardMainForm_Load keeps its default location.
                _resPage.Location = new System.Drawing.Point(132, 20);
                if (!this.Controls.Contains(_resPage))
                {
                    this.Controls.Add(_resPage);
                }
            }
            _resPage.Visible = true;
            _resPage.BringToFront();
            if (this.mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                this.mChartToolBarFrm.Visible = false;
            }
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bfszl.ToString(), false);       //LogV3我的资料
        }

        private void btnUpload_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnUpload, "我的资料");
        }

        /// <summary>
        /// A region image picked in the resource page is inserted through selectImgCallback with
        /// its scale, and btnAddRes hides once anything has been inserted this way.
        /// </summary>
        void _resPage_CurAreaImageCallBack(Image targetImage, double scale = 0.6)
        {
            if (btnAddRes.Visible)
            {
                btnAddRes.Visible = false;
            }
            selectImgCallback(targetImage, scale);
            SetTargetBtnBackImg(btnUpload, 0);
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// Only document resources are handled; other types do nothing and leave the upload
        /// highlight on. showMode 0 syncs the document to the board at local point (0, 0). Any
        /// other mode loads it through loadCourseImgComp and records it in cwinfo as type 1, so it
        /// is posted at close.
        /// </summary>
        void _resPage_ResourceSelectedCallBack(TeacherResource res)
        {
            if (res.ResType == ResourceType.DOCUMENT)
            {
                if (res.showMode == 0)
                {
                    SyncResource resource = new SyncResource();
                    resource.resourceLocalSavePath = res.localSaveFullPath;
                    resource.pointType = CoordinateType.Local;
                    resource.x = 0;
                    resource.y = 0;
                    resource.url = res.url;
                    resource.type = SyncResourceType.PdfOrWord;
                    this.mMainBoard.SynResourceData(resource);
                }
                else
                {
                    loadCourseImgComp.Visible = true;
                    var item = new CSItem();
                    item.id = res.id;
                    item.type = 1;
                    item.name = res.title;
                    item.resourceUrl = res.url;
                    cwinfo.coursewaresInfo.Add(item);
                    this.loadCourseImgComp.AddResource(res);
                }
                SetTargetBtnBackImg(btnUpload, 0);
                curOperateOtherBotton = null;
            }
        }

        /// <summary>
        /// An item chosen from the page preview goes to the load component. Its dataItem, when
        /// present, is also recorded in cwinfo.
        /// </summary>
        void _resPage_LessonImgShowItemSelectedCallBack(LessonImgShowItem item, object obj)
        {
            if (btnAddRes.Visible)
            {
                btnAddRes.Visible = false;
            }
            if (item.dataItem != null)
            {
                cwinfo.coursewaresInfo.Add(item.dataItem);
            }
            this.loadCourseImgComp.AddImgShowItem(item, obj);
            SetTargetBtnBackImg(btnUpload, 0);
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRotate_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bfztp.ToString(), false);        //LogV3小工具-翻;
            // Puts the board into rotate-area selection. The menu then closes and no function
            // stays active.
            mMainBoard.BeginToSelectRotateArea();

            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                SetTargetBtnBackImg(btnSelect, 0);
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            curOperateOtherBotton = null;
        }
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bsdhb.ToString(), false);
            // Same steps as rotate, but the board selects an area to dock.
            mMainBoard.BeginToSelectDockArea();

            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                SetTargetBtnBackImg(btnSelect, 0);
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// After the chart-edit gate, opens the select menu with its bottom five btnClose heights
        /// above the strip's bottom, which is 875 - 280 = 595 with the designer sizes. It also
        /// closes the resource page and the chart panel.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }
            if (!JudgeChartEditStatusFirst())
            {
                return;
            }
            curOperateOtherBotton = btnSelect;
            this.SetFunctionBtnImageToDefault();
            this.SetTargetBtnBackImg(btnUpload, 0);
            //工具的操作
            this.SetTargetBtnBackImg(btnSelect, 1);
            this.mToolboxItemSeletecdDrawSelectFrm.Visible = true;
            this.mToolboxItemSeletecdDrawSelectFrm.BringToFront();
            this.mToolboxItemSeletecdDrawSelectFrm.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 5 * btnClose.Height);
            if (this._resPage != null && this._resPage.Visible)
            {
                this._resPage.Visible = false;
            }
            if (this.mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                this.mChartToolBarFrm.Visible = false;
            }

        }

        /// <summary>
        /// Keeps the select menu open while a move is reported inside btnSelect and hides it once a
        /// move is reported outside.
        /// </summary>
        private void btnSelect_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Rectangle rect = new Rectangle(0, 0, btnSelect.Width, btnSelect.Height);
            if (!rect.Contains(e.Location))
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                return;
            }
            this.mToolboxItemSeletecdDrawSelectFrm.Visible = true;
            this.mToolboxItemSeletecdDrawSelectFrm.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 5 * btnClose.Height);
            SetTargetBtnBackImg(btnSelect, 1);
        }

        private void btnSelect_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnSelect, "黑板");
        }

        private void btnSelect_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
            {
                return;
            }
            SetTargetBtnBackImg(btn, 0);
        }

        //课堂结束时的处理
        public void RewriteCloseSession(ClassroomClosed.CloseType closetype, string title, string message)
        {
            // Runs this side of a lesson close for a given close reason, with an optional alert
            // title and message. It first moves to the UI thread, then sends the final data, then
            // picks a path by reason and role.
            Console.WriteLine(string.Format("closetype = {0}", closetype));
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    RewriteCloseSession(closetype, title, message);
                }));
                return;
            }

            //最后一张图片的赋值
            if (mUserType == UserType.teacher && bInsertImgDate)
            {
                // Teachers who inserted at least one page report the last page's time.
                mMainBoard.PatchLastPicture();
                Console.WriteLine(string.Format("最后一张图片时长发送给后端"));
            }

            //学习信息表
            else if (mUserType == UserType.student)
            {
                stuLearnInfo.type = 1;
                // Students post their study time. curTimesTotalSec is in seconds and duration in
                // milliseconds, so 1500 s becomes 1,500,000. When this is called from
                // fuDaoServiceReceiveImplement, curTimesTotalSec is reset only after this method
                // returns, so the value is still intact here.
                stuLearnInfo.duration = mCourseDetaiFrm.curTimesTotalSec * 1000;
                Console.WriteLine(string.Format("学习类型:{0},时长:{1}", stuLearnInfo.type.ToString(), stuLearnInfo.duration.ToString()));
                FudaoBeApi.PostStuLearningInfo(stuLearnInfo);
            }

            AudioStaticsBll.Instance.CloseCurTimesAudioStatis();


            // For any lesson type except LessonTypeFailLesson, the courseware record is posted on
            // a background worker and a close path is chosen below. A fail lesson skips all of
            // this.
            if (Global.g_xingLingToFudaoData.roomInfo.Type != Signalingproto.LessonType.LessonTypeFailLesson)
            {
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.DoWork += delegate (object s, DoWorkEventArgs r)
                {
                    TeacherFlatApi.PostUsedWares(cwinfo);
                };
                bgWorker.RunWorkerAsync();

                // Each branch pairs a close reason with a role. When the other side ended the
                // lesson or timed out, this side shows the message, runs startRemark and
                // CloseClassShow, stops the connection and sets the state to End. When the reason
                // names this side's own role as finishing, only the connection stops.
                if (closetype == ClassroomClosed.CloseType.StudentFinishClass && mUserType == UserType.teacher)   //学生结束教师端
                {
                    if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(message))
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, title, message);
                    }
                    Global.g_xingLingLoginSucc = true;
                    startRemark();
                    CloseClassShow();
                    FudaoServiceManager.Instance.StopConnectServer();
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                }
                else if (closetype == ClassroomClosed.CloseType.TeacherFinishClass && mUserType != UserType.teacher) //教师结束学生端
                {
                    if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(message))
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, title, message);
                    }
                    startRemark();
                    CloseClassShow();
                    FudaoServiceManager.Instance.StopConnectServer();
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                }
                else if (closetype == ClassroomClosed.CloseType.TeacherFinishClass && mUserType == UserType.teacher) //教师关闭的课堂辅导
                {
                    FudaoServiceManager.Instance.StopConnectServer();
                }
                else if (closetype == ClassroomClosed.CloseType.StudentFinishClass && mUserType != UserType.teacher)//学生端结束了学生端
                {
                    FudaoServiceManager.Instance.StopConnectServer();
                }
                else if (closetype == ClassroomClosed.CloseType.StudentTimeout && mUserType == UserType.teacher)  //学生超时了教师端
                {
                    Global.ShowAlertForm(this, AlertType.Toast, title, message);
                    startRemark();
                    CloseClassShow();
                    FudaoServiceManager.Instance.StopConnectServer();
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                }
                else if (closetype == ClassroomClosed.CloseType.TeacherTimeout && mUserType != UserType.teacher)   //教师超时了，对学生端而言
                {
                    Global.ShowAlertForm(this, AlertType.Toast, title, message);
                    startRemark();
                    CloseClassShow();
                    FudaoServiceManager.Instance.StopConnectServer();
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                }
                else if (closetype == ClassroomClosed.CloseType.ServerPushOut)
                {
                    // For a push-out, the alert, the connection stop and the End state apply only
                    // when both title and message are set. The board closes either way, without
                    // startRemark.
                    if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(message))
                    {
                        Global.ShowAlertForm(this, AlertType.Yes, title, message);
                        FudaoServiceManager.Instance.StopConnectServer();
                        FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                    }
                    CloseClassShow();
                }
                else if (closetype == ClassroomClosed.CloseType.StudentCmdError || closetype == ClassroomClosed.CloseType.TeacherAudioError)
                {
                    if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(message))
                    {
                        Global.ShowAlertForm(this, AlertType.Yes, title, message);
                        FudaoServiceManager.Instance.StopConnectServer();
                        FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.End;
                    }
                    startRemark();
                    CloseClassShow();
                }
                else
                {
                    // Any other reason closes with the remarks and leaves the state at Begin
                    // rather than End.
                    if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(message))
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, title, message);
                    }
                    startRemark();
                    CloseClassShow();
                    FudaoServiceManager.Instance.StopConnectServer();
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                }
            }
        }     

        //结束辅导按钮
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // End-lesson button. Audio statistics close first; what follows depends on the
            // connection state. Begin closes at once. Nomal asks for confirmation, and on yes
            // sends FinishClassroom directly and closes. ConnectAgain and ConnectEnd reset the
            // state to Begin and close. End closes and then resets to Begin. Any other state does
            // nothing.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bjslx.ToString(), false);
            AudioStaticsBll.Instance.CloseCurTimesAudioStatis();
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }
            Global.closeAlertNode();
            switch (FudaoServiceManager.tcpStatueNow)
            {
                case TcpStatue.TcpWorkStatue.Begin:
                    startRemark();
                    CloseClassShow();
                    break;
                case TcpStatue.TcpWorkStatue.Nomal:
                    Global.g_frmAlert = new FrmAlert(AlertType.YesOrNo, "结束辅导", "确实要结束本次辅导并关闭辅导桌面", "确认结束", "取消");
                    Global.g_frmAlert.YesHandler += delegate (Object obj, EventArgs args)
                    {
                        // Both flags are set before FinishClassroom is sent.
                        Global.g_sendClosedCmd = true;
                        Global.CloseClassNormal = true;
                        FinishClassroom finish = new FinishClassroom();
                        finish.reason = FinishClassroom.Reason.Normal;
                        finish.audioError = 0;
                        FudaoServiceManager.Instance.SendMsgDirectly(FudaoServiceCommand.GetFinishClassroomCmdBytes(finish));
                        startRemark();
                        CloseClassShow();

                    };
                    // Choosing cancel leaves the lesson running.
                    Global.g_frmAlert.NoHandler += delegate (Object obj, EventArgs args)
                    {
                    };
                    Global.g_frmAlert.ShowDialog();
                    break;
                case TcpStatue.TcpWorkStatue.ConnectAgain:
                case TcpStatue.TcpWorkStatue.ConnectEnd:
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    startRemark();
                    CloseClassShow();
                    break;
                case TcpStatue.TcpWorkStatue.End:
                    startRemark();
                    CloseClassShow();
                    FudaoServiceManager.tcpStatueNow = TcpStatue.TcpWorkStatue.Begin;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Teardown when the lesson ends. ClearAll stops both timers and resets the board. The
        /// board is then removed from its parent and the global reference is cleared. Audio shuts
        /// down, the main form goes back to the calendar, the audio mode returns to OldModule, and
        /// the eye-care overlay is zeroed, closed and released. After this frmShieldEye is null.
        /// Anything else that reads it afterwards throws; a second call to this method skips the
        /// overlay steps.
        /// </summary>
        public void CloseClassShow()
        {
            // ClearAll calls mMainBoard.Reset, so this method must not run before SetServerinfo.
            ClearAll();
            // Stops PreFilterMessage from running once teardown begins.
            Application.RemoveMessageFilter(this);

            if (Global.g_CurDrawBoard != null && Global.g_CurDrawBoard.Parent != null)
            {
                Global.g_CurDrawBoard.Parent.Controls.Remove(Global.g_CurDrawBoard);
            }
            Global.g_CurDrawBoard = null;
            GC.Collect();
            AudioMananger.Instance.ShutDownAudio();
            Global.CurrentFudaoData = null;
            Global.g_frmMain.ShowTargetForm(ShowFrmType.Calendar);
            Global.g_frmMain.SetLeftUsability(true);
            Global.g_getClosedCommand = false;
            Global.AudioLibModule = AudioMode.OldModule;
            if (frmShieldEye != null)
            {
                this.frmShield_shieldTransparentValueCallBack(0);
            }
            this.frmShield.Visible = false;
            if (frmShieldEye != null)
            {
                this.frmShieldEye.Visible = false;
                this.frmShieldEye.Close();
                this.frmShieldEye.Dispose();
                this.frmShieldEye = null;
            }
        }

        /// <summary>
        /// Resets the board and the load component and disposes the chart board. Each timer handler
        /// is removed with a new delegate of the same method and target, which delegate equality
        /// treats as the one that was added. Clearing _opTicker lets btn_test_Click build a fresh
        /// timer later.
        /// </summary>
        public void ClearAll()
        {
            mMainBoard.Reset();
            loadCourseImgComp.ClearAll();
            if (mChartDrawBoardFrm != null)
            {
                mChartDrawBoardFrm.Dispose();
                mChartDrawBoardFrm = null;
            }
            if (_opTicker != null)
            {
                _opTicker.Stop();
                _opTicker.Elapsed -= new System.Timers.ElapsedEventHandler(_opTestTicker_Tick);
                _opTicker.Enabled = false;
                _opTicker = null;
            }
            if (_netTicker != null)
            {
                _netTicker.Stop();
                _netTicker.Elapsed -= new System.Timers.ElapsedEventHandler(_netBarTicker_Tick);
                _netTicker.Enabled = false;
                _netTicker = null;
            }
        }

        /// <summary>
        /// Shows the end-of-lesson dialogs. Minutes start from the detail panel's total,
        /// TotalTotalSec / 60, and are replaced by the server total when GetCourseExtenInfo
        /// succeeds with a non-empty body. totalTime is in milliseconds, so 2,700,000 gives
        /// 2,700,000 / 1000 / 60 = 45. Every dialog here is modal, so the caller waits for them
        /// before moving on to CloseClassShow.
        /// </summary>
        private void startRemark()
        {
            Global.closeAlertNode();
            int totalmin = mCourseDetaiFrm.TotalTotalSec / 60;
            BaseResult result = FudaoHttpApi.GetCourseExtenInfo(XingLingToFudaoData.Instance.getFudaoServiceSessionId(), mUserType, null);
            if (result.type == BaseResultType.Success && !string.IsNullOrEmpty(result.result))
            {
                CourseExtenInfo courseinfo = JsonHelper.DeserializeJsonObj<CourseExtenInfo>(result.result);
                if (courseinfo != null)
                {
                    totalmin = courseinfo.data.totalTime / 1000 / 60;
                    Console.WriteLine("今日上课总时长为： #{0}# 分钟", totalmin.ToString());
                }
            }
            // Free lesson. Under 20 minutes only the teacher sees EndCourseShowForm and other
            // roles see nothing; from 20 minutes up each side rates the other. For example, 19
            // takes the first branch and 20 the second.
            if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeFree)
            {
                if (totalmin < 20)
                {
                    if (mUserType == UserType.teacher)
                    {
                        EndCourseShowForm form = new EndCourseShowForm();
                        form.ShowDialog();
                    }
                }
                else
                {
                    if (mUserType == UserType.teacher)
                    {
                        FrmEvaluateStudent evaluteform = new FrmEvaluateStudent();
                        evaluteform.ShowDialog();
                    }
                    else
                    {
                        FrmStuEvaluateTeacher evaluteform = new FrmStuEvaluateTeacher();
                        evaluteform.ShowDialog();
                    }
                }
            }
            // Formal lesson: rating appears only above 40 minutes, so exactly 40 shows nothing.
            if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeFormal)
            {
                if (totalmin > 40)
                {
                    if (mUserType == UserType.teacher)
                    {
                        FrmEvaluateStudent evaluteform = new FrmEvaluateStudent();
                        evaluteform.ShowDialog();
                    }
                    else
                    {
                        FrmStuEvaluateTeacher evaluteform = new FrmStuEvaluateTeacher();
                        evaluteform.ShowDialog();
                    }
                }
            }
            // Q&A lesson: students and parents rate the teacher at any length, and the teacher
            // sees nothing.
            if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeQA)
            {
                if (mUserType == UserType.student || mUserType == UserType.parent)
                {
                    FrmEvaluateTeacher evaluteform = new FrmEvaluateTeacher();
                    evaluteform.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the course detail panel, rebuilding it through CreateCourseDetaiFrm if it was
        /// disposed. If the rebuild fails, nothing else changes. The designer also wires this to
        /// MouseEnter, so hovering opens the panel.
        /// </summary>
        private void btn_CourseExtenInfo_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bskxq.ToString(), false);     //LogV3课时详情;
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }
            if (this.mCourseDetaiFrm == null || this.mCourseDetaiFrm.IsDisposed || this.mCourseDetaiFrm.Disposing)
            {
                if (!CreateCourseDetaiFrm())
                {
                    return;
                }
            }
            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
            if (!this.mCourseDetaiFrm.Visible)
            {
                this.mCourseDetaiFrm.BringToFront();
                this.mCourseDetaiFrm.BringSkinToFront();
                this.mCourseDetaiFrm.Visible = true;
            }
        }

        /// <summary>
        /// Raised as the cursor moves. Outside the button area the panel hides; inside it is
        /// repositioned and shown.
        /// </summary>
        private void btn_CourseExtenInfo_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
            Rectangle rect = new Rectangle(0, 0, btn_CourseExtenInfo.Width, btn_CourseExtenInfo.Height);
            if (!rect.Contains(e.Location))
            {
                this.mCourseDetaiFrm.Visible = false;
                return;
            }
            this.mCourseDetaiFrm.Location = new System.Drawing.Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
            this.mCourseDetaiFrm.Visible = true;
            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
        }

        private void btn_CourseExtenInfo_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
            {
                return;
            }
            SetTargetBtnBackImg(btn_CourseExtenInfo, 0);
        }

        /// <summary>
        /// Rebuilds the detail panel with the same thresholds as the constructor, adds it to this
        /// control, and wires its visibility and close events. Any exception returns false, so the
        /// caller skips showing it.
        /// </summary>
        private bool CreateCourseDetaiFrm()
        {
            try
            {
                int goodlevel = 80;
                int oklevel = 30;
                if (Global.g_BpConfig.netStateLevel != null)
                {
                    goodlevel = Global.g_BpConfig.netStateLevel.net_state_good;
                    oklevel = Global.g_BpConfig.netStateLevel.net_state_ok;
                }
                mCourseDetaiFrm = new CourseDetailForm(goodlevel, oklevel, mUserType);
                mCourseDetaiFrm.VisibleChanged += new EventHandler(mCourseDetaiFrm_VisibleChanged);
                mCourseDetaiFrm.CloseHandler += delegate (Object sd, EventArgs et)
                {
                    this.mMainBoard.SetNextFocus();
                };
                mCourseDetaiFrm.TopLevel = false;
                mCourseDetaiFrm.TopMost = true;
                this.Controls.Add(mCourseDetaiFrm);
                mCourseDetaiFrm.RefreshTodayTimeCallBack += new CourseDetailForm.RefreshTodayTimeDelegate(mCourseDetaiFrm_RefreshTodayTimeCallBack);
                mCourseDetaiFrm.Location = new System.Drawing.Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
                mCourseDetaiFrm.Visible = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps the button image in step with the panel's visibility.
        /// </summary>
        void mCourseDetaiFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (mCourseDetaiFrm != null)
            {
                if (mCourseDetaiFrm.Visible)
                {
                    SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
                }
                else
                {
                    SetTargetBtnBackImg(btn_CourseExtenInfo, 0);
                }
            }
        }

        /// <summary>
        /// Receives today's total seconds. Off the UI thread it calls itself again through Invoke.
        /// Students and parents return at once. The label shows whole minutes, so 2759 s shows 45.
        /// </summary>
        void mCourseDetaiFrm_RefreshTodayTimeCallBack(int totalsec)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    mCourseDetaiFrm_RefreshTodayTimeCallBack(totalsec);
                }));
                return;
            }
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                return;
            }
            if (!this.lbl_TodayCourseTotalMin.Visible)
            {
                this.lbl_TodayCourseTotalMin.Visible = true;
            }
            if (!this.pictureBox_timeIcon.Visible)
            {
                this.pictureBox_timeIcon.Visible = true;
            }
            this.lbl_TodayCourseTotalMin.Text = string.Format("今日上课时长：{0}分钟", totalsec / 60);
            if (mUserType == UserType.teacher)
            {
                //普通类型45分钟提示一次下课
                if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeFree || Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeFormal)
                {
                    // The test is equality on whole minutes, so the reminder fires only if a
                    // callback arrives while the total is between 2700 and 2759 s.
                    // isShowedCourseTip keeps it to one showing.
                    if (totalsec / 60 == 45 && !isShowedCourseTip)
                    {
                        ShowToast("已上课45分钟，记得下课哦");
                        isShowedCourseTip = true;
                    }
                }
                //答疑课15分钟下课提示
                else if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeQA)
                {
                    // Same rule at 15 minutes, that is, 900 to 959 s.
                    if (totalsec / 60 == 15 && !isShowedCourseTip)
                    {
                        ShowToast("已上课15分钟，记得下课哦");
                        isShowedCourseTip = true;
                    }  
                }
            }
            //时长标签位置调整
            int rightMargin = 28;
            // If the label would come within 28 px of its parent's right edge, it moves left and
            // the clock icon follows directly to its left. With a parent 1184 wide and a label 188
            // wide, X becomes 1184 - 28 - 188 = 968, and the 32-wide icon moves to 936.
            if (this.lbl_TodayCourseTotalMin.Parent != null && this.lbl_TodayCourseTotalMin.Right + rightMargin > this.lbl_TodayCourseTotalMin.Parent.Width)
            {
                this.lbl_TodayCourseTotalMin.Location = new Point(this.lbl_TodayCourseTotalMin.Parent.Width - rightMargin - this.lbl_TodayCourseTotalMin.Width, this.lbl_TodayCourseTotalMin.Location.Y);
                pictureBox_timeIcon.Location = new Point(this.lbl_TodayCourseTotalMin.Location.X - pictureBox_timeIcon.Width, this.lbl_TodayCourseTotalMin.Location.Y);
            }
        }

        /// <summary>
        /// Measures the text in an 18-pixel font to size the toast, then shows it centered on the
        /// parent over a translucent black background. The final argument, 2, is passed straight to
        /// ToastShowControl.
        /// </summary>
        private void ShowToast(string tip)
        {
            string message = string.Format(tip);
            Graphics g = CreateGraphics();
            Font f = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            SizeF size = g.MeasureString(message, f);
            ToastShowControl.ShowToast(ToastType.None, message,
                size, Color.FromArgb(100, 0, 0, 0), Color.Black, null, ShowLocation.CenterParent, 2);
        }

        /// <summary>
        /// Toggles the drawing load test. The first click creates a 3-second timer and relabels the
        /// button "stop". Later clicks stop the timer while the label reads "stop" and start it
        /// otherwise.
        /// </summary>
        private void btn_test_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (_opTicker == null)
            {
                _opTicker = new System.Timers.Timer(3000);
                _opTicker.Elapsed += new System.Timers.ElapsedEventHandler(_opTestTicker_Tick);
                _opTicker.AutoReset = true;
                _opTicker.Enabled = true;
                _opTicker.Start();
                this.btn_test.Text = "stop";
            }
            else
            {
                if (this.btn_test.Text == "stop")
                {
                    _opTicker.Stop();
                    this.btn_test.Text = "test";
                }
                else
                {
                    _opTicker.Start();
                }
            }
        }

        /// <summary>
        /// Each test tick picks a page and an offset from the clock. curindex = Ticks % 5 gives a
        /// page from 0 to 4, and y = curindex × page height + Ticks % page height. With a
        /// 1000-pixel page, curindex 2 and remainder 345, y is 2345. The tick then replays every
        /// txt stroke file in the test folder and inserts 1.jpg from the same folder at that point.
        /// </summary>
        private void _opTestTicker_Tick(object sender, ElapsedEventArgs e)
        {
            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                DateTime cur = DateTime.Now;
                int curindex = (int)(cur.Ticks % 5);
                Point offsetPoint = new Point(0, curindex * mMainBoard.RealPageSize.Height + (int)(DateTime.Now.Ticks % mMainBoard.RealPageSize.Height));
                List<string> testfile = new List<string>();
                testfile.AddRange(Directory.GetFiles(SysSettingBll.g_PelrozoTestDataPath));
                if (testfile.Count > 0)
                {
                    TestDrawLine(testfile, offsetPoint);
                }

                string testfilepath = System.IO.Path.Combine(SysSettingBll.g_PelrozoTestDataPath, "1.jpg");
                TestSendImg(testfilepath, offsetPoint);
                testcout++;
                Console.WriteLine("testcount = " + testcout);
                Interlocked.Exchange(ref inTimer, 0);
            }

        }

        /// <summary>
        /// Inserts the test image at offsetPoint in whole-document coordinates, at its natural size
        /// and scaled 0.9 by 0.6. A missing file is skipped.
        /// </summary>
        private void TestSendImg(string testimgfile, Point offsetPoint)
        {
            if (!File.Exists(testimgfile))
            {
                return;
            }
            InsertImageMeta data = new InsertImageMeta();
            data.srcImg = new Bitmap(FileHelper.ReadTargetFileToStream(testimgfile));
            data.scaleX = 0.9;
            data.scaleY = 0.6;
            data.pointyType = PointYType.AllPage;
            data.targetRect = new Rectangle(offsetPoint, data.srcImg.Size);
            data.positionType = InsertImagePositionType.StartPoint;
            data.imgType = InsertImageType.RGB;
            mMainBoard.InsertImage(data);
        }

        /// <summary>
        /// Each txt file is one stroke, and each line holds x and y separated by spaces. The first
        /// line begins the stroke, the last ends it, and the rest move it; a line without exactly
        /// two fields is skipped. Every point is offset by offsetPoint and shares one GUID as
        /// metaId. An empty file ends the whole method, so later files in the list are not drawn.
        /// </summary>
        private void TestDrawLine(List<string> testfileList, Point offsetPoint)
        {
            foreach (string testfilepath in testfileList)
            {
                if (File.Exists(testfilepath) && testfilepath.EndsWith("txt"))
                {
                    List<string> testLineObject = new List<string>();
                    testLineObject.AddRange(File.ReadAllLines(testfilepath));
                    if (testLineObject.Count == 0)
                    {
                        return;
                    }
                    string metaid = Guid.NewGuid().ToString();
                    for (int i = 0; i < testLineObject.Count; i++)
                    {
                        string temp = testLineObject[i];
                        string[] tempArray = temp.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (tempArray.Length == 2)
                        {
                            PointF point = new PointF();
                            point.X = (float)StringUtility.ToDoubleDefault(tempArray[0], 0);
                            point.Y = (float)StringUtility.ToDoubleDefault(tempArray[1], 0);
                            DrawMeta pointmeta = new DrawMeta();
                            pointmeta.dataSrc = DataFrom.Drawer;
                            pointmeta.drawPen = mMainBoard.CurLocalDrawLinePen;
                            // Page index from the offset, for example 2345 / 1000 = 2.
                            pointmeta.pageIndex = (int)(offsetPoint.Y / mMainBoard.RealPageSize.Height);
                            pointmeta.drawType = DrawOpType.Line;
                            pointmeta.pointyType = PointYType.AllPage;
                            pointmeta.metaId = metaid;
                            pointmeta.startPoint = PointAndRectHelper.GetPointAddOffset(point, offsetPoint);
                            pointmeta.endPoint = PointAndRectHelper.GetPointAddOffset(point, offsetPoint);
                            if (i == 0)
                            {
                                pointmeta.drawStatus = DrawStatusType.Begin;
                            }
                            else if (i == testLineObject.Count - 1)
                            {
                                pointmeta.drawStatus = DrawStatusType.End;
                            }
                            else
                            {
                                pointmeta.drawStatus = DrawStatusType.Move;
                            }
                            pointmeta.pointLsit.Add(point);
                            // Timer ticks arrive off the UI thread, so each point is marshalled
                            // with Invoke and drawn in order.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    this.mMainBoard.dp_LocalDrawLineEvent(pointmeta);
                                }));
                            }
                            else
                            {
                                this.mMainBoard.dp_LocalDrawLineEvent(pointmeta);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the chart hint from its parent as well as hiding it, so it stays gone for the
        /// rest of this control's life.
        /// </summary>
        private void HidePicChartShow()
        {
            picChartShow.Visible = false;
            if (picChartShow.Parent != null)
            {
                picChartShow.Parent.Controls.Remove(picChartShow);
            }
        }

        /// <summary>
        /// Teachers see the chart hint only while QuickToastShowBll reports it is still needed. It
        /// is placed 10 px below the chart panel's position. Other roles have it removed.
        /// </summary>
        public void ShowPicChartShow()
        {
            if (this.mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ChartBtn))
                {
                    this.picChartShow.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 4 * btnClose.Height + 10);
                    this.picChartShow.Visible = true;
                    sellaVio.Class.SystemSetting.QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ChartBtn, 1);
                }
            }
            else
            {
                HidePicChartShow();
            }

        }

        /// <summary>
        /// Turns an icon into a cursor: it writes the icon to a uniquely named temp file, loads
        /// that file with LoadCursorFromFile, then deletes the file. The using block closes the
        /// file before it is loaded.
        /// </summary>
        public static Cursor LoadCursorFromResource(Icon icono)
        {
            string tempfile = Path.GetTempPath() + Guid.NewGuid().ToString() + ".cur";
            using (FileStream fs = File.Open(tempfile, FileMode.Create))
                icono.Save(fs);
            Cursor curs = new Cursor(LoadCursorFromFile(tempfile));
            File.Delete(tempfile);
            return curs;
        }

        /// <summary>
        /// Function button whose pop-up or action is in progress, or null when none is. Its
        /// highlight survives mouse leave.
        /// </summary>
        private Button curOperateOtherBotton;

        /// <summary>
        /// Runs btnBlack_Click with btnBlack as the sender, so the pen, not the eraser, becomes
        /// current.
        /// </summary>
        public void SetBtnEraserBackImage()
        {
            btnBlack_Click(btnBlack, null);
        }

        /// <summary>
        /// Eraser click. It resets the pen button image, passes the chart-edit gate, switches the
        /// board to erasing with an eraser cursor, and toggles the eraser panel.
        /// </summary>
        private void btnEraser_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // Gives the pen button its unselected image in the current color. After
            // GetCurrentSelectedPenColor has run for the eraser, selectPenColor is Transparent and
            // none of these branches match.
            if (selectPenColor == Color.Black)
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔常态黑色;
            }
            else if (selectPenColor == Color.Red)
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔常态红色;
            }
            else if (selectPenColor == Color.Green)
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔常态绿色;
            }
            else if (selectPenColor == Color.Blue)
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔常态蓝色;
            }

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bxpc.ToString(), false);         //橡皮擦

            Button btn = (Button)sender;

            // Saved before the chart-edit gate, so it updates even if the user stays in chart
            // editing.
            recordSeletedPenBtn = curSeletedPenBtn;
            Console.WriteLine(string.Format("记录画笔颜色：{0}", recordSeletedPenBtn.Name));

            if (!JudgeChartEditStatusFirst())
            {
                return;
            }
            if (mMainBoard != null)
            {
                this.mMainBoard.HidePicGuide();
            }

            //文字绘制控件的操作
            if (this.frmTextFont.Visible || this.frmPenTool.Visible)
            {
                this.frmTextFont.Visible = false;
                this.frmPenTool.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            }
            // The eraser guide is shown beside the button only while QuickToastShowBll says it is
            // still needed.
            if (sellaVio.Class.SystemSetting.QuickToastShowBll.IsNeedToShow(QuickShowEnum.Eraser))
            {
                this.frmEraserGuide.Location = new Point(flp_LeftTool.Right + 2, btnEraser.Top + flp_LeftTool.Top);
                this.frmEraserGuide.Visible = true;
                sellaVio.Class.SystemSetting.QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Eraser, 3);
            }
            SetTargetBtnBackImg(btn, 1);
            // A new cursor is loaded from the resource on each click.
            Cursor cursor = LoadCursorFromResource(Properties.Resources.eraser1);
            mMainBoard.SetMouseIcon(cursor);
            curSeletedPenBtn = btn;
            // Eraser strokes use a Transparent pen of the chosen width: 15, 30 or 60.
            this.mMainBoard.CurLocalDrawLinePen = new Pen(GetCurrentSelectedPenColor(), selectEraserWidth);
            // A pending dock or rotate area selection keeps its mode; otherwise the board switches
            // to erasing.
            if (mMainBoard.CurrentDrawType != DrawOpType.RectDock && mMainBoard.CurrentDrawType != DrawOpType.RectRotate)
            {
                this.mMainBoard.CurrentDrawType = DrawOpType.Eraser;
            }
            // Toggles like the pen panel: an open eraser panel closes, and a hidden one opens
            // beside the strip at the eraser's height.
            if (this.frmEraserTool.Visible)
            {
                this.SetFunctionBtnImageToDefault();
                this.frmEraserTool.Visible = false;
            }
            else
            {
                this.SetFunctionBtnImageToDefault();
                this.frmEraserTool.Visible = true;
                this.frmEraserTool.BringToFront();
                this.frmEraserTool.Location = new System.Drawing.Point(this.flp_LeftTool.Right, curSeletedPenBtn.Location.Y);
            }
            setLeftPanelStyle(curSeletedPenBtn);
        }

        private void btnEraser_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnEraser, "橡皮擦，按住鼠标右键即可拖动擦除");
        }

        /// <summary>
        /// Hovering opens the eraser panel and closes the text, chart and pen panels.
        /// </summary>
        private void btnEraser_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            //文字绘制控件的操作
            if (this.frmTextFont.Visible || this.mChartToolBarFrm.Visible || this.frmPenTool.Visible)
            {
                this.frmTextFont.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                this.frmPenTool.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中; ;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            }
            //工具面板的操作
            if (!this.frmEraserTool.Visible)
            {
                this.SetFunctionBtnImageToDefault();
                this.frmEraserTool.Visible = true;
                this.frmEraserTool.BringToFront();
                this.frmEraserTool.Location = new System.Drawing.Point(this.flp_LeftTool.Right + 2, btnEraser.Location.Y);
            }
        }

        private void btnEraser_MouseLeave(object sender, EventArgs e)
        {
        }

        #region 画笔与橡皮的操作
        /// <summary>
        /// Last color chosen in the pen panel: 0 black, 1 red, 2 blue, 3 green. btnBlack_Click
        /// reads it. It starts at 0.
        /// </summary>
        private int penFlag;

        private void SetPenFlag(int intFlag)
        {
            this.penFlag = intFlag;
        }

        /// <summary>
        /// Applies a color chosen in the pen panel. It matches the button by Name and updates
        /// btnBlack's image, selectPenColor and penFlag, then switches the board to line drawing
        /// with that pen. An unknown name keeps the previous color. At the end btnBlack is current
        /// again, so later penWidth reads give 3.
        /// </summary>
        void frmPenTool_frmPenSelectCallBack(Button btn)
        {
            this.mMainBoard.SetMouseIcon(Cursors.Arrow);
            this.btnEraser.Image = global::sellaVio.Properties.Resources.橡皮常态;
            curSeletedPenBtn = btn;
            if (btn.Name == "BlackPen")
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中黑色;
                selectPenColor = Color.Black;
                SetPenFlag(0);
            }
            else if (btn.Name == "RedPen")
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中红色;
                selectPenColor = Color.Red;
                SetPenFlag(1);
            }
            else if (btn.Name == "BluePen")
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中蓝色;
                selectPenColor = Color.Blue;
                SetPenFlag(2);
            }
            else if (btn.Name == "GreenPen")
            {
                this.btnBlack.Image = global::sellaVio.Properties.Resources.画笔选中绿色;
                selectPenColor = Color.Green;
                SetPenFlag(3);
            }
            Console.WriteLine(string.Format("回调返回选中的画笔颜色：{0}", selectPenColor));
            this.mMainBoard.CurrentDrawType = DrawOpType.Line;
            this.mMainBoard.CurLocalDrawLinePen = new Pen(this.selectPenColor, penWidth);
            dbPen = mMainBoard.CurLocalDrawLinePen;
            recordPenColor = selectPenColor;
            if (this.frmPenTool.Visible)
            {
                btnBlack.Focus();
                this.frmPenTool.Visible = false;
            }
            curSeletedPenBtn = btnBlack;
            setLeftPanelStyle(btnBlack);
        }

        /// <summary>
        /// Maps the eraser panel's button to a width of 15, 30 or 60; an unknown name keeps the old
        /// width. It then runs btnEraser_Click to apply the width, and that call hides the eraser
        /// panel if it is still visible.
        /// </summary>
        void frmEraserTool_frmEraserSelectCallBack(Button btn)
        {
            if (btn.Name == "smallEraser")
            {
                selectEraserWidth = 15;
            }
            else if (btn.Name == "middleEraser")
            {
                selectEraserWidth = 30;
            }
            else if (btn.Name == "bigEraser")
            {
                selectEraserWidth = 60;
            }
            btnEraser_Click(btnEraser, null);
            setLeftPanelStyle(btnEraser);
        }

        /// <summary>
        /// Widens the active tool button to 75 and narrows the other to 56, on a strip fixed at 78
        /// wide.
        /// </summary>
        private void setLeftPanelStyle(Button btn)
        {
            panel_left.Width = 78;
            if (btn == btnEraser)
            {
                btnEraser.Width = 75;
                btnBlack.Width = 56;
            }
            else if (btn == btnBlack)
            {
                btnEraser.Width = 56;
                btnBlack.Width = 75;
            }
        }

        #endregion

        #region 写入文本的操作

        /// <summary>
        /// Stores a font chosen in the font panel. SetTxtFontStatus runs before the thread check,
        /// so a call from another thread reaches it once on that thread and once more inside
        /// Invoke. tFont and the static bTxtFontSel are set only on the UI thread. A null font is
        /// ignored.
        /// </summary>
        void frmTextFont_textFontCallBackHandle(Font txtFont)
        {
            if (txtFont == null)
            {
                return;
            }
            mMainBoard.SetTxtFontStatus(true);
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    frmTextFont_textFontCallBackHandle(txtFont);
                }));
            }
            else
            {
                Console.WriteLine(string.Format("选择的字体为:{0}", txtFont));
                tFont = txtFont;
                bTxtFontSel = true;
            }
        }

        /// <summary>
        /// The constructor hides btnText, so these text handlers run only if something shows it
        /// again. A click opens the font panel beside the button and closes the pen and chart
        /// panels.
        /// </summary>
        private void btnText_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            //点击文本的控件时，先把画笔的状态取消掉
            if (this.frmPenTool.Visible || this.mChartToolBarFrm.Visible)
            {
                this.frmPenTool.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            }
            this.SetFunctionBtnImageToDefault();
            this.frmTextFont.Visible = true;
            this.frmTextFont.BringToFront();
            this.frmTextFont.Location = new Point(flp_LeftTool.Right + 2, btn.Location.Y);
            this.SetTargetBtnBackImg(btn, 1);
        }

        private void btnText_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnText, "插入文本");
        }

        /// <summary>
        /// Leaving the button gives btnText focus and its normal image.
        /// </summary>
        private void btnText_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            btnText.Focus();
            SetTargetBtnBackImg(btnText, 0);

        }

        private void btnText_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, btnText.Width, btnText.Height);
            if (!rect.Contains(e.Location))
            {
                this.frmTextFont.Visible = false;
                return;
            }
            this.frmTextFont.Visible = true;
            this.frmTextFont.Location = new System.Drawing.Point(flp_LeftTool.Right + 2, btnText.Location.Y);
            SetTargetBtnBackImg(btnText, 1);
        }

        #endregion

        /// <summary>
        /// When the board starts a text edit, the cursor becomes an I-beam and selectPenColor is
        /// set by role: blue for teachers, green for students and parents.
        /// </summary>
        void mMainBoard_showABTextEdit(Point pt)
        {
            mMainBoard.SetMouseIcon(Cursors.IBeam);
            if (mUserType == UserType.teacher)
            {
                selectPenColor = Color.Blue;
            }
            else if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                selectPenColor = Color.Green;
            }

        }

        /// <summary>
        /// 设置各个辅助窗体的可见性
        /// </summary>
        /// <param name="bVisual"></param>
        public void SetFormVisual(bool bVisual)
        {
            // Acts only when one of these five pop-ups is visible. In that case all five take
            // bVisual and their buttons return to normal images. The eraser, audio and detail
            // panels are left alone.
            if (this.mToolboxItemSeletecdDrawSelectFrm.Visible || this.frmShield.Visible ||
                this.frmPenTool.Visible || this.mChartToolBarFrm.Visible ||
                this.frmTextFont.Visible)
            {
                this.mToolboxItemSeletecdDrawSelectFrm.Visible = bVisual;
                this.frmPenTool.Visible = bVisual;
                this.mChartToolBarFrm.Visible = bVisual;
                this.frmTextFont.Visible = bVisual;

                frmShield.Visible = bVisual;

                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
                this.btnShieldEye.Image = global::sellaVio.Properties.Resources.护眼模式未选;
            }

        }

        /// <summary>
        /// Closes the text, pen and chart panels and places the eye-care panel. Its bottom sits two
        /// close-button heights plus the detail button's height above the strip's bottom: with the
        /// designer sizes, Y = 875 - h - 112 - 56. The button image is then updated.
        /// </summary>
        private void btnShieldEye_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bhyms.ToString(), false);        //护眼模式

            Button btn = (Button)sender;
            curOperateOtherBotton = btnEraser;
            if (this.frmTextFont.Visible || this.frmPenTool.Visible || this.mChartToolBarFrm.Visible || this.frmAudioTool.Visible)
            {
                this.frmTextFont.Visible = false;
                this.frmPenTool.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
            }
            this.SetFunctionBtnImageToDefault();
            this.frmShield.BringToFront();
            this.frmShield.Location = new System.Drawing.Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - frmShield.Height - 2 * btnClose.Height - this.btn_CourseExtenInfo.Height);
            this.frmShield.Visible = true;
            SetTargetBtnBackImg(btnShieldEye, 1);
            if (frmShield.Visible)
            {
                frmShield.Visible = false;
            }
        }

        private void btnShieldEye_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnShieldEye, "护眼模式");
        }

        /// <summary>
        /// Shows the eye-care panel while a move is reported inside the button and hides it once a
        /// move is reported outside.
        /// </summary>
        private void btnShieldEye_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Rectangle rect = new Rectangle(0, 0, btnShieldEye.Width, btnShieldEye.Height);
            if (!rect.Contains(e.Location))
            {
                this.frmShield.Visible = false;
                return;
            }
            this.frmShield.Visible = true;
            this.frmShield.Location = new System.Drawing.Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - frmShield.Height - 2 * btnClose.Height - this.btn_CourseExtenInfo.Height);
            SetTargetBtnBackImg(btnShieldEye, 1);
        }

        private void btnShieldEye_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (btn == curSeletedPenBtn)
            {
                return;
            }

            SetTargetBtnBackImg(btn, 0);
        }

        /// <summary>
        /// Shows the eye-care overlay in the chosen mode with the chosen value.
        /// </summary>
        void frmShield_sheildEyeColorCallBack(ShieldEyeMode mode, float val)
        {
            this.frmShieldEye.Visible = true;
            this.frmShieldEye.ShowFrmShieldEyeMode(mode, val);
        }

        /// <summary>
        /// Passes the transparency to the overlay. CloseClassShow calls this with 0 before closing
        /// the overlay.
        /// </summary>
        void frmShield_shieldTransparentValueCallBack(float value)
        {
            this.frmShieldEye.SetFrmShieldEyeTransparent(value);
        }

        /// <summary>
        /// Closes the text, pen, chart and eye-care panels, then places the audio panel at the
        /// strip's right edge, one close-button height and one detail-button height above its
        /// bottom.
        /// </summary>
        private void btnAudio_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;

            if (this.frmTextFont.Visible || this.frmPenTool.Visible || this.mChartToolBarFrm.Visible || this.frmShield.Visible)
            {
                this.frmTextFont.Visible = false;
                this.frmPenTool.Visible = false;
                this.mChartToolBarFrm.Visible = false;
                this.frmShield.Visible = false;
                btnText.Image = global::sellaVio.Properties.Resources.文本图标未选中;
                this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
                this.btnShieldEye.Image = global::sellaVio.Properties.Resources.护眼模式未选;
            }
            this.SetFunctionBtnImageToDefault();
            this.frmAudioTool.BringToFront();
            this.frmAudioTool.Location = new System.Drawing.Point(this.flp_LeftDown.Right, this.flp_LeftDown.Bottom - frmAudioTool.Height - btnClose.Height - this.btn_CourseExtenInfo.Height);
            this.frmAudioTool.Visible = true;
            SetTargetBtnBackImg(btnAudio, 1);
            if (frmAudioTool.Visible)
            {
                frmAudioTool.Visible = false;
            }
        }

        private void btnAudio_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnAudio, "音频选择");
        }

        private void btnAudio_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Rectangle rect = new Rectangle(0, 0, btnAudio.Width, btnAudio.Height);
            if (!rect.Contains(e.Location))
            {
                this.frmAudioTool.Visible = false;
                return;
            }
            this.frmAudioTool.Visible = true;
            this.frmAudioTool.Location = new System.Drawing.Point(this.flp_LeftDown.Right, this.flp_LeftDown.Bottom - frmAudioTool.Height - btnClose.Height - this.btn_CourseExtenInfo.Height);
            SetTargetBtnBackImg(btnAudio, 1);
        }

        private void btnAudio_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (btn == curSeletedPenBtn)
            {
                return;
            }

            SetTargetBtnBackImg(btn, 0);
        }

        /// <summary>
        /// Switches the global audio mode and starts audio with the lesson server's IP and UDP
        /// port, the session id parsed with int.Parse, and the user type as an int. int.Parse
        /// throws FormatException for a non-numeric session id.
        /// </summary>
        void frmAudioTool_audioLibSelectedCallBack(AudioMode mode)
        {
            Global.AudioLibModule = mode;//音频选择
            Console.WriteLine(string.Format("音频模式:{0}", Global.AudioLibModule));
            int retcode = 0;
            AudioMananger.Instance.StartAudio(XingLingToFudaoData.Instance.getFudaoServiceIP(),
                XingLingToFudaoData.Instance.getFudaoServiceUdpPort(), int.Parse(XingLingToFudaoData.Instance.getFudaoServiceSessionId()),
                (int)Global.utype, ref retcode);

        }

        #region  关于防止鼠标划过前后页丢失记谱的问题
        /// <summary>
        /// Application-wide filter. It sees every message posted to this thread's loop and reacts
        /// only to 512, the mouse-move message, when that message's window belongs to a WinForms
        /// control. For each hover panel it tests the screen cursor against the button, widened to
        /// 80×56, and against the panel's area. Inside, a visible panel is repositioned and kept,
        /// and a hidden one stays hidden; outside, a visible panel hides and its button resets.
        /// Opening panels is left to the button handlers. It always returns false, so no message is
        /// consumed.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == 512)//鼠标移动消息)

            {
                if (msg.Msg == 513 || msg.Msg == 769)
                {
                    return false;
                }
                Control control = Control.FromHandle(msg.HWnd);
                if (control != null)
                {
                    Point pos = System.Windows.Forms.Control.MousePosition;

                    // top is the vertical start assumed for the pen and eraser panels, and offX
                    // widens each panel's tested area by 2 px.
                    int top = 34;
                    int offX = 2;

                    //画笔
                    Rectangle penFrmwithRect = this.RectangleToScreen(new Rectangle(this.flp_LeftTool.Right, top, frmPenTool.Width, frmPenTool.Height));
                    Rectangle btnBlackRect = btnBlack.RectangleToScreen(btnBlack.ClientRectangle);
                    Rectangle btnBlackWithRect = new Rectangle(btnBlackRect.Location, new Size(80, 56));
                    if (btnBlackWithRect.Contains(pos) || penFrmwithRect.Contains(pos))
                    {
                        if (!frmPenTool.Visible)
                        {
                            this.frmPenTool.Visible = false;
                        }
                        else
                        {
                            this.frmPenTool.Visible = true;
                            this.frmPenTool.Location = new System.Drawing.Point(this.flp_LeftTool.Right + 2, btnBlack.Location.Y);
                        }
                    }
                    else if (this.frmPenTool.Visible)
                    {
                        this.frmPenTool.Visible = false;
                    }

                    //橡皮
                    Rectangle eraserRect = btnEraser.RectangleToScreen(btnEraser.ClientRectangle);
                    Rectangle eraserRectWidth = new Rectangle(eraserRect.Location, new Size(80, 56));
                    // The eraser panel's area is taken to start btnBlack.Width below top.
                    Rectangle eraserFrmWithRect = new Rectangle(this.flp_LeftTool.Right, top + btnBlack.Width, frmEraserTool.Width, frmEraserTool.Height);
                    if (eraserRectWidth.Contains(pos) || eraserFrmWithRect.Contains(pos))
                    {
                        if (!frmEraserTool.Visible)
                        {
                            this.frmEraserTool.Visible = false;
                        }
                        else
                        {
                            this.frmEraserTool.Visible = true;
                            this.frmEraserTool.Location = new System.Drawing.Point(this.flp_LeftTool.Right, btnEraser.Location.Y);
                        }
                    }
                    else if (this.frmEraserTool.Visible)
                    {
                        this.frmEraserTool.Visible = false;
                    }

                    //快捷图形
                    Rectangle chartRect = btnChart.RectangleToScreen(btnChart.ClientRectangle);
                    Rectangle charRectWidth = new Rectangle(chartRect.Location, new Size(80, 56));
                    // The chart panel's area starts at the lower strip's right edge plus 2. Its Y
                    // is the button's screen Y, minus half of 56, plus 15.
                    Rectangle chartToolBarRect = new Rectangle(this.flp_LeftDown.Right + 2, charRectWidth.Y - charRectWidth.Height / 2 + 15,
                        this.mChartToolBarFrm.Width + offX, mChartToolBarFrm.Height);
                    if (charRectWidth.Contains(pos) || chartToolBarRect.Contains(pos))
                    {
                        if (!this.mChartToolBarFrm.Visible)
                        {
                            this.mChartToolBarFrm.Visible = false;
                        }
                        else
                        {
                            this.mChartToolBarFrm.Visible = true;
                            this.mChartToolBarFrm.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 4 * btnClose.Height);
                        }
                    }
                    else if (this.mChartToolBarFrm.Visible)
                    {
                        this.mChartToolBarFrm.Visible = false;
                        this.btnChart.Image = global::sellaVio.Properties.Resources.nav_icon_tx_default;
                    }

                    //工具链接(我的工具）
                    Rectangle selectRect = btnSelect.RectangleToScreen(btnSelect.ClientRectangle);
                    Rectangle selectRectWidth = new Rectangle(selectRect.Location, new Size(80, 56));
                    Rectangle toolRectWidth = new Rectangle(this.flp_LeftDown.Right + 2, selectRectWidth.Y - mToolboxItemSeletecdDrawSelectFrm.Height / 2 + 15, mToolboxItemSeletecdDrawSelectFrm.Width + offX, mToolboxItemSeletecdDrawSelectFrm.Height);
                    if (selectRectWidth.Contains(pos) || toolRectWidth.Contains(pos))
                    {
                        if (!this.mToolboxItemSeletecdDrawSelectFrm.Visible)
                        {
                            this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                        }
                        else
                        {
                            this.mToolboxItemSeletecdDrawSelectFrm.Visible = true;
                            this.mToolboxItemSeletecdDrawSelectFrm.Location = new System.Drawing.Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 5 * btnClose.Height);
                        }
                    }
                    else if (mToolboxItemSeletecdDrawSelectFrm.Visible)
                    {
                        this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                        this.btnSelect.Image = global::sellaVio.Properties.Resources.selectDefault;
                    }

                    //护眼模式
                    Rectangle shieldRect = btnShieldEye.RectangleToScreen(btnShieldEye.ClientRectangle);
                    Rectangle shieldRectWidth = new Rectangle(shieldRect.Location, new Size(80, 56));
                    Rectangle frmShiledRectWidth = new Rectangle(this.flp_LeftDown.Right + 2, shieldRectWidth.Y - btnShieldEye.Height / 2 + 15, frmShield.Width + offX, frmShield.Height);
                    if (frmShiledRectWidth.Contains(pos) || shieldRectWidth.Contains(pos))
                    {
                        if (!this.frmShield.Visible)
                        {
                            this.frmShield.Visible = false;
                        }
                        else
                        {
                            this.frmShield.Visible = true;
                            this.frmShield.Location = new System.Drawing.Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - frmShield.Height - 2 * btnClose.Height - this.btn_CourseExtenInfo.Height);
                            SetTargetBtnBackImg(btnShieldEye, 1);
                        }
                    }
                    else if (this.frmShield.Visible)
                    {
                        this.frmShield.Visible = false;
                        SetTargetBtnBackImg(btnShieldEye, 0);
                    }

                    //音频选择
                    Rectangle lectureRect = btnAudio.RectangleToScreen(btnAudio.ClientRectangle);
                    Rectangle lectureRectWidth = new Rectangle(lectureRect.Location, new Size(80, 56));
                    Rectangle frmlectureRectWidth = new Rectangle(this.flp_LeftDown.Right + 2, lectureRectWidth.Y - btnAudio.Height / 2 + 15, frmAudioTool.Width + offX, frmAudioTool.Height);
                    if (frmlectureRectWidth.Contains(pos) || lectureRectWidth.Contains(pos))
                    {
                        if (!this.frmAudioTool.Visible)
                        {
                            this.frmAudioTool.Visible = false;
                        }
                        else
                        {
                            this.frmAudioTool.Visible = true;
                            this.frmAudioTool.Location = new System.Drawing.Point(this.flp_LeftDown.Right, this.flp_LeftDown.Bottom - frmAudioTool.Height - btnClose.Height - this.btn_CourseExtenInfo.Height);
                            SetTargetBtnBackImg(btnAudio, 1);
                        }
                    }
                    else if (this.frmAudioTool.Visible)
                    {
                        this.frmAudioTool.Visible = false;
                        SetTargetBtnBackImg(btnAudio, 0);
                    }

                    //课时详情
                    Rectangle describeRect = btn_CourseExtenInfo.RectangleToScreen(btn_CourseExtenInfo.ClientRectangle);
                    Rectangle describeRectWidth = new Rectangle(describeRect.Location, new Size(80, 56));
                    // The detail panel's area ends 25 px below the button's bottom: Y = button Y -
                    // panel height + button height + 25.
                    Rectangle frmdescribeRectWidth = new Rectangle(this.flp_LeftDown.Right + 2, describeRectWidth.Y - mCourseDetaiFrm.Height + btn_CourseExtenInfo.Height + 25, mCourseDetaiFrm.Width + offX, mCourseDetaiFrm.Height);
                    if (frmdescribeRectWidth.Contains(pos) || describeRectWidth.Contains(pos))
                    {
                        if (!this.mCourseDetaiFrm.Visible)
                        {
                            this.mCourseDetaiFrm.Visible = false;
                        }
                        else
                        {
                            this.mCourseDetaiFrm.Location = new System.Drawing.Point(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
                            this.mCourseDetaiFrm.Visible = true;
                            SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
                        }
                    }
                    else if (this.mCourseDetaiFrm.Visible)
                    {
                        this.mCourseDetaiFrm.Visible = false;
                        SetTargetBtnBackImg(btn_CourseExtenInfo, 0);
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Assigns this control's handlers to the static callbacks of the socket and service
        /// managers. Plain assignment replaces whatever was there, so the last control to call this
        /// receives every event. With setonull true, only the two socket-manager delegates are
        /// cleared and the FudaoServiceManager delegates stay.
        /// </summary>
        public void InitialFudaoCallBack(bool setonull = false)
        {
            if (setonull)
            {
                FudaoSoketClientMananger.dlg_FudaoServerNotifyDelegate = null;
                FudaoSoketClientMananger.dlg_FudaoCodAndExtReceiveDelegate = null;
                return;
            }
            sellaVio.Class.Tcp.FudaoSoketClientMananger.dlg_FudaoCodAndExtReceiveDelegate =
                new FudaoSoketClientMananger.FudaoCodAndExtReceiveDelegate(dlg_FudaoCodAndExtReceiveDelegate);

            sellaVio.Class.ReWriteTCP.FudaoServiceManager.fuDaoServiceReceiveDelegate =
                new FudaoServiceManager.FuDaoServiceReceiveDelegate(fuDaoServiceReceiveImplement);

            sellaVio.Class.ReWriteTCP.FudaoServiceManager.fuDaoNetErrorDelegate =
                new FudaoServiceManager.FuDaoNetError(fuDaoNetErrorImplement);

            sellaVio.Class.ReWriteTCP.FudaoServiceManager.fuDaoNetTimeOutDelegate =
                new FudaoServiceManager.FuDaoNetTimeOut(fuDaoNetTimeOutImplement);

            sellaVio.Class.ReWriteTCP.FudaoServiceManager.FuDaoCloseDelegate =
                new FudaoServiceManager.FuDaoClose(fuDaoNetCloseImplement);
        }

        /// <summary>
        /// 网络超时的操作
        /// </summary>
        private void fuDaoNetTimeOutImplement()
        {
            // Server connection timed out. On the UI thread it closes open alerts, shows a modal
            // notice, then runs the remarks and closes the lesson.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    fuDaoNetTimeOutImplement();
                }));
                return;
            }

            {
                string title = "温馨提示";
                string message = "后台已多次自动帮你连接网络，但始终有问题，所以须关闭该课堂";
                //关闭所有的提示框
                Global.closeAlertNode();
                FrmAlert alert = new FrmAlert(AlertType.Yes, title, message, "知道了", "");
                alert.YesHandler += delegate (object sed, EventArgs args)
                    {
                        alert.Close();
                    };
                alert.TopMost = true;
                alert.ShowDialog();
            }
            startRemark();
            CloseClassShow();
        }



        /// <summary>
        /// 服务器关闭了课堂
        /// </summary>
        private void fuDaoNetCloseImplement()
        {
            // Server closed the lesson. Same sequence as the timeout, with a different notice.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    fuDaoNetCloseImplement();
                }));
                return;
            }

            {
                string title = "结束辅导";
                string message = "课堂已关闭，请点击“知道了”结束辅导";
                //关闭所有的提示框
                Global.closeAlertNode();
                FrmAlert alert = new FrmAlert(AlertType.Yes, title, message, "知道了", "");
                alert.YesHandler += delegate (object sed, EventArgs args)
                    {
                        alert.Close();
                    };
                alert.TopMost = true;
                alert.ShowDialog();
            }
            startRemark();
            CloseClassShow();
        }



        private void fuDaoNetErrorImplement()
        {
            // Network error: the alert offers reconnecting or ending the lesson, and either button
            // closes it. Ending also runs btnClose_Click with the alert's sender, which returns at
            // once if that sender is null. Choosing reconnect closes only the alert; the lesson
            // keeps running.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    fuDaoNetErrorImplement();
                }));
                return;
            }
            {
                string title = "网络错误";
                string message = "你目前的网络状态有问题，请稍等，正在自动进行网络连接";
                //关闭所有的提示框
                Global.closeAlertNode();
                FrmAlert alert = new FrmAlert(AlertType.YesOrNo, title, message, "重新连接", "结束课堂");
                alert.YesHandler += delegate (object sed, EventArgs args)
                    {
                        alert.Close();
                    };
                alert.NoHandler += delegate (object sed, EventArgs args)
                    {
                        alert.Close();
                        btnClose_Click(sed, args);
                    };
                alert.TopMost = true;
                alert.ShowDialog();
            }
        }

        /// <summary>
        /// Dispatches each object from the service by its exact runtime type, so a subclass matches
        /// no branch and is ignored. Drawing commands are converted to the older command classes
        /// and go through ReceiveCmd. Heartbeats, online notices and lesson closes are handled
        /// here. Off the UI thread it calls itself again through Invoke first.
        /// </summary>
        private void fuDaoServiceReceiveImplement(object instance)
        {
            if (instance == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    fuDaoServiceReceiveImplement(instance);
                }));
                return;
            }

            //进入教室的返回值
            if (instance.GetType() == typeof(Fudaocmd.EnterClassroomAck))
            {
                Fudaocmd.EnterClassroomAck enterclassackInstance = instance as Fudaocmd.EnterClassroomAck;
                // result 0 marks both the service and the lesson as running; any other value marks
                // both stopped.
                if (enterclassackInstance.result == 0)
                {
                    Global.g_fudaoServerRunning = true;
                    Global.g_IsFudaoRunning = true;
                }
                else
                {
                    Global.g_fudaoServerRunning = false;
                    Global.g_IsFudaoRunning = false;
                }
            }


            else if (instance.GetType() == typeof(Fudaocmd.ServerHeartbeat))
            {
                Fudaocmd.ServerHeartbeat receiveheartbeat = instance as Fudaocmd.ServerHeartbeat;
                Fudaocmd.ClientHeartbeat clientheartbeat = new Fudaocmd.ClientHeartbeat();
                clientheartbeat.serverTime = Global.g_fudaoServiceTime;
                clientheartbeat.timeInterval = Global.g_fudaoTimeInterval;
                // Each heartbeat writes the current lesson data as JSON to the reconnect file,
                // overwriting it, and signals netResetHandle so the next net tick reports no loss.
                string jsondata = JsonHelper.SerializeObject(Global.g_xingLingToFudaoData);
                File.WriteAllText(LocalConnectAgainData.localConnectAgainDataPath, jsondata);
                netResetHandle.Set();
                // The heartbeat's loss values go to the detail panel.
                mCourseDetaiFrm.refreshCourseDetailForm(receiveheartbeat.udpLoss, receiveheartbeat.otherUDPLoss);
            }
            else if (instance.GetType() == typeof(Fudaocmd.DrawPolyline))//线
            {
                Fudaocmd.DrawPolyline showmeta = instance as Fudaocmd.DrawPolyline;
                SyncDrawLinesCmd drawpolyline = NewAndOldObjectConvert.ConvertNewToOldLineObject(showmeta);
                ReceiveCmd(drawpolyline, SycDrawCmdType.Line);
            }
            else if (instance.GetType() == typeof(Fudaocmd.SendReward))//打赏
            {
                Fudaocmd.SendReward sendreward = instance as Fudaocmd.SendReward;
                SyncSendReward sendcmd = NewAndOldObjectConvert.ConvertNewToOldRewardObject(sendreward);
                ReceiveCmd(sendcmd, SycDrawCmdType.Reward);
            }
            else if (instance.GetType() == typeof(Fudaocmd.Erase))//橡皮擦
            {
                Fudaocmd.Erase erasemeta = instance as Fudaocmd.Erase;
                SyncDrawLinesCmd erasecmd = NewAndOldObjectConvert.ConvertNewToOldEraseObject(erasemeta);
                ReceiveCmd(erasecmd, SycDrawCmdType.Eraser);
            }
            else if (instance.GetType() == typeof(Fudaocmd.DrawBlobImage))
            {
                Fudaocmd.DrawBlobImage drawimage = instance as Fudaocmd.DrawBlobImage;
                SyncCompressImage imageold = NewAndOldObjectConvert.ConvertNewToOldImageObject(drawimage);
                ReceiveCmd(imageold, SycDrawCmdType.Imge);
            }
            else if (instance.GetType() == typeof(Fudaocmd.Rotate))
            {
                Fudaocmd.Rotate rotate = instance as Fudaocmd.Rotate;
                SyncRotateCmd synRotateCmd = NewAndOldObjectConvert.ConvertNewToOldRotateObject(rotate);
                ReceiveCmd(synRotateCmd, SycDrawCmdType.Rotate);
            }
            else if (instance.GetType() == typeof(Fudaocmd.CreateDockView))//plane
            {
                Fudaocmd.CreateDockView drawplane = instance as Fudaocmd.CreateDockView;
                SyncDockViewCmd syncdock = NewAndOldObjectConvert.ConvertNewToOldCreatDockObject(drawplane);
                ReceiveCmd(syncdock, SycDrawCmdType.Dock);
            }
            else if (instance.GetType() == typeof(Fudaocmd.ControlDockView))
            {
                Fudaocmd.ControlDockView drawplane = instance as Fudaocmd.ControlDockView;
                SyncDockViewCmd syncdock = NewAndOldObjectConvert.ConvertNewToOldControlDockObject(drawplane);
                ReceiveCmd(syncdock, SycDrawCmdType.Dock);
            }
            else if (instance.GetType() == typeof(Fudaocmd.SendQuestion))
            {
                Fudaocmd.SendQuestion questionproto = instance as Fudaocmd.SendQuestion;
                SyncSendQuestion syncsendquestion = NewAndOldObjectConvert.ConvertNewToOldQuestionObject(questionproto);
                ReceiveCmd(syncsendquestion, SycDrawCmdType.Question);
            }
            else if (instance.GetType() == typeof(Fudaocmd.ClassroomClosed))
            {
                Fudaocmd.ClassroomClosed closedmeta = instance as Fudaocmd.ClassroomClosed;
                // The close flags are set and the reconnect file deleted before any dialog shows.
                Global.g_getClosedCmd = true;
                Global.CloseClassNormal = true;
                File.Delete(LocalConnectAgainData.localConnectAgainDataPath);
                {
                    string titlequestion = "课堂关闭的原因";
                    string message = closedmeta.closeInfo;
                    // A type equal to the enum's default gets a fixed unknown-reason message. Each
                    // listed type replaces the server's closeInfo with a fixed text, and unlisted
                    // types keep closeInfo.
                    if (closedmeta.Type == default(ClassroomClosed.CloseType))
                    {
                        message = "未知原因";
                    }
                    else
                    {
                        switch (closedmeta.Type)
                        {
                            case ClassroomClosed.CloseType.ServerShutDown:
                                message = "服务器关闭";
                                break;
                            case ClassroomClosed.CloseType.ServerPushOut:
                                if (Global.utype == UserType.teacher)
                                {
                                    message = "您的账号被其他人登录了，现已将您下线，请及时修改您的密码！";
                                }
                                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                                {
                                    message = "您的老师由于账号重复登录问题被迫下线，请及时联系您的老师！";
                                }
                                else
                                {
                                    message = "未知原因";
                                }
                                break;
                            case ClassroomClosed.CloseType.TeacherFinishClass:
                                message = "教师主动结束课堂";
                                break;
                            case ClassroomClosed.CloseType.TeacherTimeout:
                                message = "教师离线时间超时";
                                break;
                            case ClassroomClosed.CloseType.TeacherAudioError:
                                message = "教师音频错误";
                                break;
                            case ClassroomClosed.CloseType.TeacherCmdError:
                                message = "教师端指令出错";
                                break;
                            case ClassroomClosed.CloseType.StudentFinishClass:
                                message = "学生主动结束课堂";
                                break;
                            case ClassroomClosed.CloseType.StudentTimeout:
                                message = "学生离线时间超时";
                                break;
                            case ClassroomClosed.CloseType.StudentAudioError:
                                message = "学生音频错误";
                                break;
                            case ClassroomClosed.CloseType.StudentCmdError:
                                message = "学生命令错误";
                                break;
                            default:
                                break;
                        }
                    }
                    // Push-out is handled here rather than in RewriteCloseSession. Audio stops and
                    // a modal alert shows; a teacher is then logged out, while other roles get the
                    // remarks and the close. The socket manager stops in both cases.
                    if (closedmeta.Type == ClassroomClosed.CloseType.ServerPushOut)
                    {
                        AudioMananger.Instance.ShutDownAudio();
                        Global.g_frmAlert = new FrmAlert(AlertType.Yes, titlequestion, message, "知道了", "");
                        Global.g_frmAlert.YesHandler += delegate (object sed, EventArgs args)
                            {
                                Global.g_frmAlert.Close();
                            };
                        Global.g_frmAlert.TopMost = true;
                        Global.g_frmAlert.BringToFront();
                        Global.g_frmAlert.ShowDialog();
                        if (Global.utype == UserType.teacher)
                        {
                            Global.g_frmMain.Logout();
                        }
                        else
                        {
                            startRemark();
                            CloseClassShow();
                        }
                        FudaoSoketClientMananger.Instance.StopConnectServer();
                    }
                    else if (Global.g_CurDrawBoard != null)
                    {
                        // Other reasons go to the control registered as Global.g_CurDrawBoard. If
                        // that is null, the close is not handled any further here.
                        Global.g_CurDrawBoard.RewriteCloseSession(closedmeta.Type, titlequestion, message);
                    }
                }
                // Reset only after the close handling above, so the student's study time has
                // already been read.
                mCourseDetaiFrm.curTimesTotalSec = 0;
            }
            else if (instance.GetType() == typeof(Fudaocmd.NotifyOnlineState))
            {
                Fudaocmd.NotifyOnlineState state = instance as Fudaocmd.NotifyOnlineState;
                // Online and offline toasts are suppressed for the first 2500 ms after
                // g_fudaoBeginTime.
                if (TimeHelper.GetTwoTimeDiffMS(Global.g_fudaoBeginTime, DateTime.Now) > 2500)
                {
                    string title = "注意";
                    string message = state.state == NotifyOnlineState.State.Online ? "对方上线了" : "对方下线了";
                    Global.ShowAlertForm(this, AlertType.Toast, title, message);
                }
            }
            else if (instance.GetType() == typeof(Fudaocmd.NotifyBFChange))
            {
                Fudaocmd.NotifyBFChange state = instance as Fudaocmd.NotifyBFChange;
                // Background and foreground notices are shown to teachers only.
                if (Global.utype == UserType.teacher)
                {
                    if (state.status == NotifyBFChange.Status.Background)
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, "注意", "学生将好分数辅导切换到后台，不能看到你写的内容了！");
                    }
                    else
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, "注意", "学生回到好分数辅导，可以看到黑板了！");
                    }
                }
            }
        }

        /// <summary>
        /// Socket-manager entry point. It forwards drawing commands straight to ReceiveCmd, with
        /// the argument order swapped.
        /// </summary>
        void dlg_FudaoCodAndExtReceiveDelegate(SycDrawCmdType cmdtype, object obj)
        {
            ReceiveCmd(obj, cmdtype);
        }



        /// <summary>
        /// Length of the current run of consecutive loss readings equal to 1.
        /// </summary>
        private int audioLossNum;
        /// <summary>
        /// 检测本地的网络状态及音频丢包率，以此来判断是否要明显提示
        /// </summary>
        /// <param name="udploss"></param>
        /// <returns></returns>
        private bool CheckLocalAudioGoodOrBad(float udploss)
        {
            // Counts consecutive loss readings of exactly 1; any other value resets the count. On
            // the fifth 1 in a row it returns true and starts again from 0. So 1,1,1,1,1 returns
            // true once, and 1,1,0,1 returns false throughout.
            bool isShouldToast = false;
            if (udploss == 1)
            {
                audioLossNum++;
            }
            else
            {
                audioLossNum = 0;
            }
            isShouldToast = false;
            if (audioLossNum > 4)
            {
                isShouldToast = true;
                audioLossNum = 0;
            }
            return isShouldToast;
        }

        /// <summary>
        /// Removes the message filter and clears the load component before the base disposal, so
        /// PreFilterMessage stops even if CloseClassShow never ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            loadCourseImgComp.ClearAll();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }//DrawBoard
}
