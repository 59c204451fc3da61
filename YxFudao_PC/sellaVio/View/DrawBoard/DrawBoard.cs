/*
 * Runs a scrollable whiteboard made of equal-height DrawPage controls stacked in flp_MainPage, and
 * keeps it in step with a remote peer. Local strokes, erasures, images, rotations and dock views
 * come in from page events. They are cut into per-page pieces using board-wide Y values, drawn
 * here, then scaled to server coordinates and raised through sendOutCmdCallBack. ReceivedCmd takes
 * the same command types, scales them back and replays them through the same methods.
 * realPageSize, serverPageSize and drawBottom are shared by nearly every path, so SetServerInfo
 * must run before any drawing. Scoring, praise, thanks and multiple-choice answering sit on top,
 * split by user type.
 */
using sellaVio.Class;
using sellaVio.Class.Drawing;
using sellaVio.Class.ExceptionMeta;
using sellaVio.Class.ReWriteTCP;
using sellaVio.Class.RobotPen;
using sellaVio.Class.Scoring;
using sellaVio.Class.Socket;
using sellaVio.Class.Statics;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.TeacherFlat;
using sellaVio.Class.TeacherFlat.HttpDeliveryObj;
using sellaVio.Class.TeacherFlat.model;
using sellaVio.Class.VideoChart;
using sellaVio.External.IFlyTek;
using sellaVio.External.IFlyTek.vbHelper.lib.vbClass;
using sellaVio.FrmHint;
using sellaVio.Service_Element;
using sellaVio.View.CommonContrls;
using sellaVio.View.DrawBoard.AnswerRelate;
using sellaVio.View.DrawBoard.PraiseThanks;
using sellaVio.View.DrawBoard.Text;
using sellaVio.View.FrmHint;
using sellaVio.View.Res;
using sellaVio.View.VideoControls;
using Newtonsoft.Json;
using O2S.Components.PDFRender4NET;
using Signalingproto;
using Signalingproto.Dify;
using Signalingproto.Scoring;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static System.Drawing.Graphics;
using sellaVio.UtilityHelper;
namespace sellaVio.View.DrawBoard
{
    /// <summary>
    /// 画笔
    /// </summary>

    public class DrawBoard : UserControl, IDisposable
    {
        #region  事件的实现

        /// <summary>
        /// SendOut raises this instead of sendOutCmdCallBack when Global.IsLocalTest is set and the
        /// main form's user type is not teacher. With no handler attached the command is simply not
        /// delivered.
        /// </summary>
        public delegate void SendTestCmd(object cmd, SycDrawCmdType type);//内部测试使用模块委托
        public event SendTestCmd sendTestCmdCallBack;

        /// <summary>
        /// Carries every outgoing command built in this class, together with its SycDrawCmdType.
        /// Commands holding points or rectangles are already converted to server coordinates when
        /// they are raised here.
        /// </summary>
        public delegate void SendOutCmdHandle(object cmd, SycDrawCmdType type);
        public event SendOutCmdHandle sendOutCmdCallBack;

        /// <summary>
        /// Raised from dp_leftMouseClickHandle with the clicked point, and only while text mode is
        /// switched on through SetTxtFontStatus.
        /// </summary>
        public delegate void ShowABTextEditHandle(Point pt);
        public event ShowABTextEditHandle showABTextEdit;

        #endregion
        /// <summary>
        /// 数据操作互斥对象
        /// </summary>
        public static Object LockDataObject = new object();
        /// <summary>
        /// Replaced by the main form's user type in the constructor. Students and parents get the
        /// thanks button and the answer-selection form; teachers get scoring and praise.
        /// </summary>
        public UserType mUserType = UserType.teacher;
        public int Scroll_Bar_Wid = 18;
        public Color pageBackGroundColor = Color.FromArgb(255, 255, 255);
        public SolidBrush pageSoliBrush;
        public bool isDrawing;
        //用于判断本次点击是点还是画的时间控制变量
        DateTime mouseDownTime = DateTime.Now;
        /// <summary>
        /// A left press on btn_Score released within 500 ms counts as a click and opens the scoring
        /// form. The button only follows the mouse once it has been held for 1000 ms. A press
        /// released between 500 and 1000 ms therefore does neither, and only refreshes the button's
        /// snapshot background in btn_Score_MouseUp.
        /// </summary>
        double clickTimeSlash = 500;
        double clickToMoveSlash = 1000;
        //重要提示只会触发一次
        FrmImportantTips frmImportantTip = new FrmImportantTips();
        /// <summary>
        /// These overlays and the hint list below are children of the board itself, not of the
        /// scrolling panel. Each remembers a default position in board Y, and the refresh methods
        /// move them on every scroll so they appear to scroll with the pages.
        /// </summary>
        private List<QuestionDetailComponent> questionDetailFrmList = new List<QuestionDetailComponent>();
        private List<IndexScoreStatusHint> indexHintList = new List<IndexScoreStatusHint>();
        private List<TakeOperatioResult> takeOperationData = new List<TakeOperatioResult>();

        public DrawBoardMainForm mainDrawFrm;
        /// <summary>
        /// The stroke currently being batched for sending. DrawLineToLocalPage appends Move points
        /// to it and flushes it after 200 ms or on End. Null means no stroke is pending.
        /// </summary>
        private DrawMeta curDrawMetaWaitToSend;
        /// <summary>
        /// At most one dock view exists at a time. SyncDockFromData creates it on MaxDock when it
        /// is null, and disposes and nulls it on CloseDock.
        /// </summary>
        private DrawDock mCurDrawDock;
        /// <summary>
        /// Score model for the most recent lesson image; null until InsertLessonImgData has run
        /// once. TeacherScoreFrmShow and PatchLastPicture read it directly, and btn_Score stays
        /// hidden until it is set.
        /// </summary>
        private ScoreIndexHintModel currentScoreIndexMode;
        /// <summary>
        /// Created in the constructor for every user type, but its button is only visible on
        /// teacher boards. The thanks toolbar below is created in Load, for students and parents
        /// only.
        /// </summary>
        private GifItemToolBar praiseGifToolBar;
        private GifItemToolBar thxGiftTolBar;

        //当前使用的绘制笔类型（画线 画图）
        public DrawOpType CurrentDrawType = DrawOpType.Line;
        //当前读到的图片大小，画布中的页面大小会根据图片大小自适应，用于坐标转换，只记录一次。也可以修改这个Size变量
        private Size realPageSize = new Size(0, 0);
        /// <summary>
        /// The viewport in board coordinates: Y is the panel's scroll value and the height is the
        /// scroll LargeChange. It is refreshed on every scroll and by GetCurVisibleBoardImageMeta,
        /// and Instance_DrawMetaCallBack uses its top-left as the offset for incoming points.
        /// </summary>
        private Rectangle visualRect = new Rectangle();
        /// <summary>
        /// Per-page pieces of the current selection rectangle, in page-local coordinates.
        /// ClearDrawRectList empties it and repaints every page those pieces touched.
        /// </summary>
        public List<DrawMeta> CurDrawRectDataList = new List<DrawMeta>();
        /// <summary>
        /// Page size in the peer's coordinate space. It is zero until SetServerInfo runs, and every
        /// Build, Convert and split call below scales between it and realPageSize.
        /// </summary>
        public Size serverPageSize = new Size(0, 0);//远程绘画原板大小
        /// <summary>
        /// Example: a local page width of 1000 and a server width of 800 give 1.25, so a server
        /// point at X 400 lands at local X 500.
        /// </summary>
        public float coordinateScale = 1;//坐标转换比例=realWitdh/serverWidth

        /// <summary>
        /// The page height here is rewritten by SetServerInfo to keep the server aspect ratio. It
        /// is the divisor in every page-index calculation in this class: Y 2350 with height 1000
        /// gives index 2350/1000 + 1 = 3.
        /// </summary>
        public Size RealPageSize               //只读属性
        {   //返回当前属性的值
            get { return this.realPageSize; }
        }

        private Pen curLocalDrawLinePen = new Pen(Color.Black, 2f);
        /// <summary>
        /// The setter keeps the Pen it is given rather than a copy, and switches its caps and line
        /// join to round so joined segments have no square ends. SetCurrDrawLinePenType assigns a
        /// new 30-pixel transparent pen through it for erasing.
        /// </summary>
        public Pen CurLocalDrawLinePen
        {
            get
            {
                return curLocalDrawLinePen;
            }

            set
            {
                curLocalDrawLinePen = value;
                curLocalDrawLinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                curLocalDrawLinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                curLocalDrawLinePen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            }
        }
        /// <summary>
        /// Builds a new red 2-pixel Pen on every read, so each caller owns the instance it
        /// receives.
        /// </summary>
        public Pen CurLocalDrawRectPen
        {
            get
            {
                return new Pen(Color.Red, 2f);
            }
        }

        /// <summary>
        /// Keyed by GetDpkeyValByPageIndex, that is "drawpage" plus a 1-based index. Pages are only
        /// added in index order by CreateDrawPage and are only removed all at once by Reset, so
        /// Count is also the highest index.
        /// </summary>
        public Dictionary<string, DrawPage> drawPageDic = new Dictionary<string, DrawPage>();

        /// <summary>
        /// Each read combines the image root setting with BoardID and creates the folder if it is
        /// missing. Load reads it only for that side effect, and Reset deletes the same folder.
        /// </summary>
        public string DrawPageImageSaveRootPath
        {
            get
            {
                var p = Path.Combine(SysSettingBll.g_PelrozoBoardImgPath, BoardID);

                FileHelper.CreateDir(p);

                return p;
            }
        }

        /// <summary>
        /// A new GUID for each board instance, which gives each board its own image folder.
        /// </summary>
        public string BoardID = Guid.NewGuid().ToString();
        /// <summary>
        /// Time of the last applied page-state pass. RefreshAllPageImageState hands queued states
        /// to the pages only when more than 2000 ms have passed since this time, or 1000 ms while a
        /// PDF is loading.
        /// </summary>
        private DateTime _lastOpTime = DateTime.Now;
        /// <summary>
        /// The latest wanted storage state for each page index. Every refresh overwrites it, and it
        /// is cleared only after being applied.
        /// </summary>
        private Dictionary<int, ImgPageKeepState> _opDic = new Dictionary<int, ImgPageKeepState>();

        /// <summary>
        /// localsize gives the page width and a first height, which SetServerInfo later replaces.
        /// padingval becomes the left and right padding of the page panel and the height of
        /// panel_Top; when it is zero or less, panel_Top is hidden instead. The guide toasts
        /// started here ask QuickToastShowBll whether they still need to appear.
        /// </summary>
        public DrawBoard(DrawBoardMainForm frm, Size localsize, int padingval)
        {
            InitializeComponent();

            this.mUserType = frm.mUserType;

            InitialPraiseRelated();

            this.btn_Score.Visible = false;
            this.pic_ScoreGuid.Visible = false;
            this.Toast_scoreGuide.Visible = false;
            this.Toast_PraiseGuide.Visible = false;
            this.Toast_ThanksGuide.Visible = false;
            this.Toast_ChooseAnswerGuide.Visible = false;
            this.lbl_gifExpression.Visible = false;

            PraiseTeacherGuidShow();
            ThanksGuidSHow();

            this.realPageSize = localsize;
            this.mainDrawFrm = frm;
            this.flp_MainPage.Padding = new Padding(padingval, 0, padingval, 0);
            this.panel_Top.Width = localsize.Width;
            if (padingval <= 0)
            {
                panel_Top.Visible = false;
            }
            else
            {
                panel_Top.Height = padingval;
            }
            paddingval = padingval;

            try
            {
                if (IsRobotDllExist())
                {
                    RobotPenHelper.Instance = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets CreateDrawPage warn only once about reaching pageNum. InsertImage sets it back to
        /// true, so the warning can appear again after each inserted image.
        /// </summary>
        bool bHint = true;
        /// <summary>
        /// Maximum number of pages. It starts at 50 and is replaced by the lesson's coMaxPageNum
        /// when the BeginFudao notification reaches CurDrawBoardPageNum.
        /// </summary>
        int pageNum = 50;
        private void CurDrawBoardPageNum(BeginFudao begin)
        {
            pageNum = begin.deskInfo.coMaxPageNum;
        }

        /// <summary>
        /// Subscribes to the page-limit notification and routes wheel scrolling to the same handler
        /// as the scroll bar. It also starts the 3-second page-state timer once, then shows or
        /// hides controls by user type.
        /// </summary>
        private void DrawBoard_Load(object sender, EventArgs e)
        {
            SingalingServiceManager.ReciveBeginFudaoPageNumDelegate += CurDrawBoardPageNum;

            flp_MainPage.MouseWheel += new MouseEventHandler(this.flp_MainPage_MouseWheel);

            //确保图像保存目录存在
            var dpath = DrawPageImageSaveRootPath;

            //开启定时器刷新页面图像状态
            if (_opTicker == null)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread. The handler
                // therefore goes through RefreshAllPageImageState, which marshals to the UI thread
                // with Invoke.
                _opTicker = new System.Timers.Timer(3000); //3s
                _opTicker.Elapsed += _opDrawPageSaveTicker_Tick;
                _opTicker.AutoReset = true;
                _opTicker.Enabled = true;
                _opTicker.Start();
            }

            // pic_Guid covers the whole board. QuickToastShowBll decides whether it still has to
            // be shown and records that it was shown.
            if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.DrawBoard))
            {
                pic_Guid.Visible = true;
                QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.DrawBoard);
            }
            else
            {
                pic_Guid.Visible = false;
            }


            this.BackColor = this.pageBackGroundColor;

            // Students and parents get the thanks popup and the answer-selection form in place of
            // scoring and praise. The answer form is created here so that its submit and option
            // clicks can hide the choose-answer guide.
            if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
            {
                //学生界面禁用打分 发送奖励开关
                btn_Score.Visible = false;
                pic_ScoreGuid.Visible = false;
                Toast_scoreGuide.Visible = false;
                Toast_PraiseGuide.Visible = false;
                btn_Praise.Visible = false;

                InitialThanks();
                InitialAnswerSelectedComponent();
                ansSelectedComp.stuClickedSubmitBtnHandleCallBack += new AnswerSelectedComponent.StuClickedSubmitBtnHandle(ansSelectedComp_stuClickedSubmitBtnHandleCallBack);
                ansSelectedComp.stuClickedOptionBtnHandleCallBack += new AnswerSelectedComponent.StuClickedOptionBtnHandle(ansSelectedComp_stuClickedOptionBtnHandleCallBack);
            }
            else if (this.mUserType == UserType.teacher)
            {
                lbl_gifExpression.Visible = false;
                Toast_ChooseAnswerGuide.Visible = false;
                btn_Thanks.Visible = false;
            }
        }

        #region 自动存储管理
        private System.Timers.Timer _opTicker;
        /// <summary>
        /// Ticks run off the UI thread and can still arrive after Reset has detached and stopped
        /// the timer. RefreshAllPageImageState checks _opTicker for null before marshalling, so
        /// those late ticks are dropped.
        /// </summary>
        private void _opDrawPageSaveTicker_Tick(object sender, ElapsedEventArgs e)
        {
            if (sender == null)
            { return; }

            RefreshAllPageImageState();
        }

        #endregion
        /// <summary>
        /// A 0/1 flag set with Interlocked.Exchange. A refresh that starts while another is still
        /// running is skipped instead of nested.
        /// </summary>
        private int refreshPageTimer = 0;
        /// <summary>
        /// Called by the timer and on every scroll. For each page it takes the distance from the
        /// page's OffsetY to the scroll value in page heights. Within scn it picks Image, between
        /// scn and 2×scn Memory, and beyond that File. Normally scn is 5: with height 1000 and
        /// scroll 0, a page at 7000 is Memory and one at 12000 is File.
        /// </summary>
        private void RefreshAllPageImageState() //do it every 3s
        {
            if (InvokeRequired)
            {
                if (_opTicker == null)
                { return; }

                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        RefreshAllPageImageState();
                    }));
                }
                catch
                { }
            }
            else
            {
                if (Interlocked.Exchange(ref refreshPageTimer, 1) == 0)
                {

                    // Time since the last applied pass. The states computed below are recorded on
                    // every call, but are handed to the pages only once this exceeds
                    // two_screen_ms.
                    double timen = TimeHelper.GetTwoTimeDiffMS(_lastOpTime, DateTime.Now);

                    int two_screen_ms = 2000;
                    int scn = 5;

                    //如果loading就快点
                    bool bLoading = true;
                    // While SynResourceData is rendering a PDF, the interval drops to 1000 ms and
                    // the Image band to 2 pages. bLoading becomes false, which removes the Memory
                    // band, so every page farther than 2 pages goes straight to File.
                    if (isLoadingPDF)
                    {
                        two_screen_ms = 1000;
                        scn = 2;
                        bLoading = false;
                    }

                    int curscrollvauetop = this.flp_MainPage.VerticalScroll.Value;

                    foreach (var item in drawPageDic.Values)
                    {
                        var cha = Math.Abs(item.OffsetY - curscrollvauetop) / realPageSize.Height;

                        ImgPageKeepState state = ImgPageKeepState.Image;

                        if (cha <= scn)
                        {
                            state = ImgPageKeepState.Image;
                        }
                        else if (bLoading && cha > scn && cha <= scn * 2)
                        {
                            state = ImgPageKeepState.Memory;
                        }
                        else
                        {
                            state = ImgPageKeepState.File;
                        }

                        //记录
                        if (!_opDic.ContainsKey(item.PageIndex))
                        {
                            _opDic.Add(item.PageIndex, state);
                        }
                        else
                        {
                            _opDic[item.PageIndex] = state;
                        }
                    }

                    //超过间隔时间才执行
                    if (timen > two_screen_ms)
                    {
                        #region 修改保存图像
                        _lastOpTime = DateTime.Now;

                        //提取记录
                        List<int> keylist = _opDic.Keys.ToList();

                        // The keys are copied to a list before looping. Indexes whose page is no
                        // longer in drawPageDic are skipped.
                        for (int i = 0; i < keylist.Count; i++)
                        {
                            var pageindex = keylist[i];

                            var dp = GetTargetDpByPageIndex(pageindex);
                            if (dp != null)
                            {
                                dp.SetPageState(_opDic[pageindex]);
                            }
                        }

                        //清空记录
                        _opDic.Clear();
                        #endregion
                    }

                    Interlocked.Exchange(ref refreshPageTimer, 0);
                }
            }

        }

        /// <summary>
        /// Moves the system cursor to the first point, then shifts every point by the viewport's
        /// top-left so viewport-relative input becomes board coordinates. The stroke is replayed
        /// through dp_LocalDrawLineEvent with a 1-pixel pen in the current colour, which is
        /// disposed afterwards. The meta is changed in place: its point list is replaced and it is
        /// marked AllPage.
        /// </summary>
        private void Instance_DrawMetaCallBack(DrawMeta drawmeta)
        {
            Point p;
            PointF offsetPoint;
            if (drawmeta.pointLsit.Count > 0)
            {
                p = Point.Round(drawmeta.pointLsit[0]);
                var serverPoint = this.PointToScreen(p);
                Win32.SetCursorPos(serverPoint.X, serverPoint.Y);
            }
            List<PointF> targetlist = new List<PointF>();
            offsetPoint = new PointF(visualRect.X, visualRect.Y);
            drawmeta.pointLsit.ForEach(vp =>
            {
                PointF pp = new PointF(vp.X, vp.Y);
                pp = PointAndRectHelper.GetPointAddOffset(pp, offsetPoint);
                targetlist.Add(pp);
            });
            drawmeta.drawPen = new Pen(this.CurLocalDrawLinePen.Color, 1f);
            drawmeta.pageIndex = (int)(offsetPoint.Y / this.RealPageSize.Height);
            drawmeta.pointyType = PointYType.AllPage;
            drawmeta.pointLsit = targetlist;

            this.dp_LocalDrawLineEvent(drawmeta);
            drawmeta.drawPen.Dispose();
        }

        RobotPenPointDataMeta curRobotPenPointData;
        /// <summary>
        /// Turns pen reports into system mouse input on the board. A report equal to the previous
        /// one is ignored, and a null report does nothing.
        /// </summary>
        private void Instance_robotPenPostionCallBack(RobotPenPointDataMeta datameta)
        {
            int margin_right = 55;
            Point pt;
            Size ss;
            if (datameta == null)
            {
                return;
            }
            if (curRobotPenPointData != null && curRobotPenPointData.IsSame(datameta))
            {
                return;
            }
            // The mapping area is as tall as the parent, or, without a parent, as the primary
            // screen's working height plus 30. Its width is the page width plus the 55-pixel right
            // margin, and the origin is shifted 55 pixels left to match.
            int heitVal = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height + 30;
            if (this.Parent != null)
            {
                heitVal = this.Parent.Height;
            }
            ss = new Size(realPageSize.Width + margin_right, heitVal); //降低偏移量
            FrmAlert frm;
            // NotWork and Enable only show a modal toast. Every other status except Leave moves
            // the real cursor. DrawBegin and DrawEnd also inject a left button press or release,
            // so pen strokes reach the pages as ordinary mouse drawing.
            if (datameta.ePenStatus == PenStatus.NotWork)
            {
                curRobotPenPointData = datameta;
                frm = new FrmAlert(AlertType.Toast, "罗伯特手写笔-P1", "手写笔不可用", "", "");
                frm.ShowDialog();
            }
            else if (datameta.ePenStatus == PenStatus.Enable)
            {
                curRobotPenPointData = datameta;
                frm = new FrmAlert(AlertType.Toast, "罗伯特手写笔-P1", "手写笔已连接", "", "");
                frm.ShowDialog();
            }
            else if (datameta.ePenStatus != PenStatus.Leave)
            {
                pt = datameta.GetPointToDrawBoard(new Point(-margin_right, 0), ss, ScreenStyle.Horizon);
                var serverPoint = this.PointToScreen(pt);
                Win32.SetCursorPos(serverPoint.X, serverPoint.Y);

                if (datameta.ePenStatus == PenStatus.DrawBegin)
                {
                    Win32.mouse_event(Win32.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                }
                if (datameta.ePenStatus == PenStatus.DrawEnd)
                {
                    Win32.mouse_event(Win32.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                }
            }
            // Remembered for the IsSame check above, so an identical repeated report changes
            // nothing.
            curRobotPenPointData = datameta;
        }

        int paddingval = 0;
        /// <summary>
        /// Must be able to run on the UI thread after the board has a parent. It fixes the local
        /// page height from the server aspect ratio, creates the first originnum pages, lays out
        /// the side buttons against Parent's size and registers the pen callback.
        /// </summary>
        public void SetServerInfo(Size serversize, int originnum)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetServerInfo(serversize, originnum);
                }));
                return;
            }
            this.serverPageSize = serversize;
            // Example: local width 1000 and server size 800×1131 give a scale of 1.25. The local
            // page height becomes 1413, since 1131×1.25 is 1413.75 and the cast truncates. Every
            // page created afterwards uses that height.
            this.coordinateScale = (float)this.realPageSize.Width / (float)this.serverPageSize.Width;
            this.realPageSize.Height = (int)(this.serverPageSize.Height * this.coordinateScale);
            // Pages are created only after the height is fixed, because CreateDrawPage sizes and
            // positions each page from RealPageSize. A count of zero or less becomes 5 there.
            CreateDrawPage(originnum);

            // Side buttons are right-aligned in Parent, leaving room for the padding and the
            // 18-pixel scroll bar. Praise and thanks share one position, since only one of them is
            // visible for a given user type. The up/down pair is centred vertically, and btn_Score
            // sits below bt_toDown.
            int adjustBtnH = 0;
            int adjustBtnVal = this.btn_Praise.Height + this.bt_toUp.Height + 120;
            this.btn_Praise.Location = new Point(this.Parent.Width - this.bt_toUp.Width - paddingval - Scroll_Bar_Wid - 23 - 5, (this.Parent.Height - adjustBtnVal) / 2);
            this.Toast_PraiseGuide.Location = new Point(this.btn_Praise.Location.X - Toast_PraiseGuide.Width, this.btn_Praise.Location.Y - 10);
            this.btn_Thanks.Location = new Point(this.Parent.Width - this.bt_toUp.Width - paddingval - Scroll_Bar_Wid - 23 - 5, (this.Parent.Height - adjustBtnVal) / 2);
            this.Toast_ThanksGuide.Location = new Point(this.btn_Thanks.Location.X - Toast_ThanksGuide.Width, this.btn_Thanks.Location.Y - 10);
            adjustBtnH = this.bt_toUp.Height + this.bt_toDown.Height + 34;
            this.bt_toUp.Location = new Point(this.Parent.Width - this.bt_toUp.Width - paddingval - Scroll_Bar_Wid - 20, (this.Parent.Height - adjustBtnH) / 2);
            this.bt_toDown.Location = new Point(this.bt_toUp.Location.X, this.bt_toUp.Location.Y + adjustBtnH - this.bt_toDown.Height);

            int adjustBtnH2 = this.btn_Score.Height + this.bt_toDown.Height + 34;
            this.btn_Score.Location = new Point(this.Parent.Width - this.btn_Score.Width - paddingval - Scroll_Bar_Wid - 9, this.bt_toDown.Location.Y + adjustBtnH2 - this.btn_Score.Height);
            this.Toast_scoreGuide.Location = new Point(this.btn_Score.Location.X - this.Toast_scoreGuide.Width, this.btn_Score.Location.Y);
            this.pic_ScoreGuid.Location = new Point(this.btn_Score.Location.X - this.pic_ScoreGuid.Width, this.btn_Score.Location.Y);

            SetAnsSelectedComponentLocation();

            //注册罗伯特手写笔
            if ((Global.IsLocalTest && mainDrawFrm.mUserType == UserType.teacher) || (!Global.IsLocalTest))
            {
                try
                {
                    if (IsRobotDllExist())
                    {
                        RobotPenHelper.Instance.robotPenPostionCallBack += Instance_robotPenPostionCallBack;
                    }
                    else
                    {
                        var frm = new FrmAlert(AlertType.Toast, "温馨提示", "电磁笔相关组件丢失，将无法使用电磁笔", "", "");
                        frm.Show();
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError("SetServerInfo注册Robot笔回调失败：" + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Takes the board back to empty. It closes the answer form, detaches the pen callback and
        /// stops and drops the page-state timer. It then disposes every page, clears the selection
        /// and deletes this board's image folder. Dispose calls it as its first step.
        /// </summary>
        public void Reset()
        {
            if (this.ansSelectedComp != null)
            {
                ansSelectedComp.Visible = false;
                ansSelectedComp.Close();
                ansSelectedComp.Dispose();
                ansSelectedComp = null;
            }
            //取消注册罗伯特手写笔
            try
            {
                if (IsRobotDllExist())
                {
                    RobotPenHelper.Instance.robotPenPostionCallBack -= Instance_robotPenPostionCallBack;
                }
            }
            catch
            { }

            if (_opTicker != null)
            {
                _opTicker.Elapsed -= _opDrawPageSaveTicker_Tick;
                _opTicker.Stop();
                _opTicker = null;
            }

            CurrentDrawType = DrawOpType.Line;
            foreach (var dpitem in drawPageDic.Values)
            {
                dpitem.Dispose();
            }
            drawPageDic.Clear();
            ClearDrawRectList();
            // Reading DrawPageImageSaveRootPath creates the folder again if needed just before it
            // is deleted, so the delete always has a folder to remove.
            FileHelper.DeleteDir(this.DrawPageImageSaveRootPath, true);

        }

        /// <summary>
        /// Moves keyboard focus to bt_toDown. InsertLessonImgData calls it after each lesson image.
        /// </summary>
        public void SetNextFocus()
        {
            this.bt_toDown.Focus();
        }

        /// <summary>
        /// Asks the score manager to retry its pending uploads. Skipped in local test mode and when
        /// no lesson image was ever inserted, because the manager is then null.
        /// </summary>
        public void CloseAndDoFinalJob()
        {
            if (_TeacherScoreDateManger != null && !Global.IsLocalTest)
            { _TeacherScoreDateManger.CheckAllAndUploadAgain(); }
        }

        /// <summary>
        /// The key format shared by page creation and every lookup: index 3 gives "drawpage3".
        /// </summary>
        public string GetDpkeyValByPageIndex(int pageindex)
        {
            return string.Format("drawpage{0}", pageindex);
        }
        /// <summary>
        /// Returns null for an unknown name instead of throwing. The loops below simply skip pages
        /// that are not there.
        /// </summary>
        public DrawPage GetTargetDp(string dpname)
        {
            if (drawPageDic != null && drawPageDic.ContainsKey(dpname))
            {
                return drawPageDic[dpname];
            }
            return null;
        }

        /// <summary>
        /// Captures what is currently on screen, lines and images over the local background, as an
        /// image meta placed at the viewport's board position.
        /// </summary>
        public InsertImageMeta GetCurVisibleBoardImageMeta()
        {
            // The viewport is the full page width and LargeChange pixels down from the scroll
            // value. It can span two pages, which CopySelectedImage joins into one image.
            this.visualRect = new Rectangle(0, this.flp_MainPage.VerticalScroll.Value, this.RealPageSize.Width, this.flp_MainPage.VerticalScroll.LargeChange);
            DrawMeta drawpoint = new DrawMeta();
            drawpoint.pointyType = PointYType.AllPage;
            drawpoint.startPoint = new Point(visualRect.Left, visualRect.Top);
            drawpoint.endPoint = new Point(visualRect.Right, visualRect.Bottom);
            var metalist = this.SplitDrawRectToMetaList(ref drawpoint);
            Rectangle Rect = Rectangle.Round(PointAndRectHelper.getPointsRect(drawpoint.startPoint, drawpoint.endPoint));
            Image src = this.CopySelectedImage(metalist, CaptureCanvasLevel.LineAndImageWithLocalBg);

            var insertImgMeta = new InsertImageMeta()
            {
                srcImg = src,
                targetRect = Rect,
                imgType = InsertImageType.RGB,
                scaleX = 0,
                scaleY = 0,
                pointyType = PointYType.AllPage,
                positionType = InsertImagePositionType.StartPoint
            };
            return insertImgMeta;
        }


        /// <summary>
        /// Converts an index to a key and looks it up. Null when that page has not been created
        /// yet.
        /// </summary>
        public DrawPage GetTargetDpByPageIndex(int pageindex)
        {
            string dpkeyname = GetDpkeyValByPageIndex(pageindex);
            return GetTargetDp(dpkeyname);
        }

        /// <summary>
        /// 创建后续绘画页面
        /// </summary>
        /// <param name="createnum"></param>
        public void CreateDrawPage(int createnum = 1)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CreateDrawPage(createnum);
                }));
            }
            else
            {
                // A request for zero or fewer pages is treated as 5.
                if (createnum <= 0)
                {
                    createnum = 5;
                }
                List<DrawPage> loaclDrawPageList = new List<DrawPage>();


                // Pages are appended only while the count is below pageNum. Each new page takes
                // index Count+1 and sits at Y = Count × page height, so with height 1000 the
                // fourth page gets index 4 and top 3000. The loop stops as soon as pageNum is
                // reached, so fewer than createnum pages may be added.
                if (this.drawPageDic.Count < pageNum)
                {

                    for (int i = 0; i < createnum; i++)
                    {
                        int newitemindex = this.drawPageDic.Count + 1;
                        Rectangle newitemrect = new Rectangle(0, this.drawPageDic.Count * this.RealPageSize.Height, this.RealPageSize.Width, this.RealPageSize.Height);

                        // Each page reports strokes, selections, eraser areas and mouse actions
                        // back to this board through the handlers wired below. These handlers are
                        // where all local drawing enters the board.
                        DrawPage loaclDrawPage = new DrawPage(this.pageBackGroundColor, this, newitemindex, newitemrect, DataFrom.Drawer, null, null);
                        loaclDrawPage.LocalDrawRectEvent += new DrawPage.DrawRectHandle(dp_LocalDrawRectEvent);
                        loaclDrawPage.LocalDrawLineEvent += new DrawPage.DrawLineHandle(dp_LocalDrawLineEvent);
                        loaclDrawPage.LocalDrawEraserAreaEvent += new DrawPage.DrawEraserAreaHandle(dp_LocalDrawEraserAreaEvent);
                        loaclDrawPage.rightMouseDownEvent += new DrawPage.RightMouseDownHandle(dp_rightMouseDownEvent);
                        loaclDrawPage.leftMouseClickHandle += new DrawPage.LeftMouseClickHandle(dp_leftMouseClickHandle);
                        loaclDrawPage.rightMouseDownEraserFinishCallBack += new DrawPage.RightMouseDownEraserFinishHandle(dp_rightMouseDownEraserFinishCallBack);

                        loaclDrawPage.Name = GetDpkeyValByPageIndex(newitemindex);
                        this.drawPageDic.Add(loaclDrawPage.Name, loaclDrawPage);
                        loaclDrawPageList.Add(loaclDrawPage);
                        this.flp_MainPage.Controls.Add(loaclDrawPage);

                        if (this.drawPageDic.Count >= this.pageNum)
                            break;
                    }

                    UpdatePageIndex();
                }
                else
                {
                    // Shown once; bHint stays false until InsertImage resets it.
                    if (this.drawPageDic.Count >= this.pageNum && bHint)
                    {
                        ToastShowControl.ShowToast(ToastType.Warning, "已达最大页数，无法增加，建议重新开始新课堂");
                        bHint = false;
                    }
                }

            }
        }

        private void UpdatePageIndex()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    UpdatePageIndex();
                }));
            }
        }

        bool bSelTxtFont = false;
        public void SetTxtFontStatus(bool bSel)
        {
            bSelTxtFont = bSel;
        }

        public bool currTextFontSel = false;

        /// <summary>
        /// Any left click hides the main form's floating visuals. In text mode it also raises
        /// showABTextEdit at the click point and returns to the main form's line pen. bSelTxtFont
        /// itself is left unchanged.
        /// </summary>
        private void dp_leftMouseClickHandle(Point lpt)
        {
            mainDrawFrm.SetFormVisual(false);
            if (bSelTxtFont)
            {
                if (showABTextEdit != null)
                {
                    showABTextEdit(lpt);
                }

                //设置按钮颜色
                this.CurLocalDrawLinePen = mainDrawFrm.dbPen;
                this.CurrentDrawType = DrawOpType.Line;
                mainDrawFrm.SetBtnEraserBackImage();
            }
        }

        /// <summary>
        /// Ends a right-button erase: restores the main form's line pen and Line mode, refreshes
        /// the eraser button image and puts back the arrow cursor.
        /// </summary>
        private void dp_rightMouseDownEraserFinishCallBack()
        {
            this.CurLocalDrawLinePen = mainDrawFrm.dbPen;
            this.CurrentDrawType = DrawOpType.Line;
            mainDrawFrm.SetBtnEraserBackImage();
            SetMouseIcon(Cursors.Arrow);
        }

        /// <summary>
        /// A right press switches to the wide eraser pen and a cursor loaded from an embedded
        /// cursor resource. dp_rightMouseDownEraserFinishCallBack switches back.
        /// </summary>
        private void dp_rightMouseDownEvent()
        {
            SetCurrDrawLinePenType();

            Cursor c = new Cursor(new System.IO.MemoryStream(Properties.Resources.eraser));
            SetMouseIcon(c);
        }

        private void SetCurrDrawLinePenType()
        {
            //右键擦除的画笔比较大
            CurLocalDrawLinePen = new Pen(Color.Transparent, 30f);
            this.CurrentDrawType = DrawOpType.Eraser;
        }

        /// <summary>
        /// Makes sure pages exist down to endpointy, plus a margin of addnum extra pages. It runs
        /// on the UI thread under the static LockDataObject, which every DrawBoard instance shares.
        /// </summary>
        private bool CheckAndCreateDrawPage(float endpointy, int addnum = 5)
        {
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new Func<bool>(() => CheckAndCreateDrawPage(endpointy, addnum)));
            }
            lock (LockDataObject)
            {
                // An addnum outside 1 to 19 falls back to 5.
                if (addnum <= 0 || addnum >= 20)
                {
                    addnum = 5;
                }
                int pagenum = drawPageDic.Count;
                // Example: height 1000, 3 pages and endpointy 2500 give needpage 3. Because 3 is
                // not less than 3, needadd = 0 + 5 and CreateDrawPage is asked for 5 more pages,
                // still capped by pageNum. Reaching the last existing page is enough to add pages.
                int needpage = (int)(endpointy / RealPageSize.Height) + 1;
                if (needpage >= pagenum)
                {
                    int needadd = needpage - pagenum + addnum;
                    // A jump of more than 100 pages is refused and reported as false. Callers then
                    // drop the stroke or image instead of drawing it.
                    if (needadd > 100)
                    {
                        return false;
                    }
                    CreateDrawPage(needadd);
                }
            }
            return true;
        }

        private int drawBottom = 0;         //用于画面没有绘画内容的时候的判定参数
        /// <summary>
        /// The lowest board Y that holds content. It only grows: through SetDrawBottom,
        /// AddQuestionDetailFrm and AddIndexScoreHint. It is used to skip erasing blank space and
        /// to place Append and NextPage images.
        /// </summary>
        public int DrawBottom           //只读属性
        {   //返回当前属性的值
            get { return this.drawBottom; }
        }

        /// <summary>
        /// Keeps the maximum, so drawing higher up the board never raises the bottom back up.
        /// </summary>
        private void SetDrawBottom(float endpointy)
        {
            if (this.drawBottom < endpointy)
            {
                this.drawBottom = (int)endpointy;
            }
        }

        /// <summary>
        /// 根据给定的高度及滚动力度比例值决定是否移动页面滚动条位置
        /// </summary>
        private void SetToVisible(float targety, bool forcescroll, float scaleval)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetToVisible(targety, forcescroll, scaleval);
                }));
            }
            else
            {
                // The target scroll puts targety scaleval × LargeChange below the viewport top,
                // clamped at 0. Example: targety 3000, LargeChange 500 and scale 0.4 give a scroll
                // value of 2800.
                int targetScrollValue = (int)targety - (int)(this.flp_MainPage.VerticalScroll.LargeChange * scaleval);
                if (targetScrollValue < 0)
                {
                    targetScrollValue = 0;
                }
                // When not forced, nothing moves if targety is already between the scroll value
                // and that value plus the control's height. Remote strokes use this so the view
                // stays still while the peer draws inside it.
                if (!forcescroll && this.flp_MainPage.VerticalScroll.Value < targety && targety < this.flp_MainPage.VerticalScroll.Value + this.Height)
                {
                    return;
                }
                // A value outside Minimum to Maximum-1 is ignored rather than clamped, so a target
                // past the end of the content leaves the scroll position unchanged.
                if (targetScrollValue < this.flp_MainPage.VerticalScroll.Maximum && targetScrollValue >= this.flp_MainPage.VerticalScroll.Minimum)
                {
                    this.flp_MainPage.VerticalScroll.Value = targetScrollValue;
                    // The scroll handler is then run by hand, so toolbars, overlays and page
                    // states follow the new position.
                    SetScrollBar();
                    this.flp_MainPage_Scroll(null, null);
                }


            }
        }

        public void SetScrollBar()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetScrollBar();
                }));
            }
            else
            {
                // Realigns AutoScrollPosition with the current DisplayRectangle offset.
                // DisplayRectangle.Top is negative when scrolled, hence the sign change.
                this.flp_MainPage.AutoScrollPosition = new Point(0, -this.flp_MainPage.DisplayRectangle.Top);

            }
        }

        /// <summary>
        /// Keeps everything tied to the scroll position current: the viewport rectangle, any open
        /// selection toolbar, page storage states and both overlay lists.
        /// </summary>
        private void flp_MainPage_Scroll(object sender, ScrollEventArgs e)
        {
            this.visualRect = new Rectangle(0, this.flp_MainPage.VerticalScroll.Value, this.RealPageSize.Width, this.flp_MainPage.VerticalScroll.LargeChange);
            if (rotateToolbar != null && rotateToolbar.Visible && curSelectedMeta != null)
            {
                ShowRotateImgToolbar(curSelectedMeta);
            }
            if (selectDockImgToolbal != null && selectDockImgToolbal.Visible && curSelectedMeta != null)
            {
                ShowSelectDockImgToolBar(curSelectedMeta);
            }
            //refreshimg
            RefreshAllPageImageState();
            RefreshQuestionDetailFrmLocation();
            RefreshIndexScoreHintLocation();
        }
        private void flp_MainPage_MouseWheel(object sender, MouseEventArgs e)
        {
            flp_MainPage_Scroll(null, null);
        }

        #region 绘中框选画面系列
        /// <summary>
        /// 当前选中区域的的DrawMeta
        /// </summary>
        DrawMeta curSelectedMeta = null;
        /// <summary>
        /// 框选状态判定器 回调
        /// </summary>
        /// <param name="pointmeta" > 起始终止的DrawMeta</param>
        /// <param name="isfinished"> 是否是选择的结束 </param>
        private void dp_LocalDrawRectEvent(DrawMeta pointmeta, bool isfinished)
        {
            // Called on every move of a selection drag, so the dashed rectangle is cleared and
            // redrawn each time. curSelectedMeta ends up as this same meta, converted to board
            // coordinates by SplitDrawRectToMetaList.
            curSelectedMeta = DrawRectToPages(pointmeta);
            if (isfinished)
            {
                this.Cursor = Cursors.Default;
                // The toolbar is chosen by the mode set through BeginToSelectRotateArea or
                // BeginToSelectDockArea. Showing it switches the mode to None, so further drags do
                // not start a new selection.
                switch (this.CurrentDrawType)
                {
                    case DrawOpType.RectRotate:
                        ShowRotateImgToolbar(pointmeta);
                        break;
                    case DrawOpType.RectDock:
                        ShowSelectDockImgToolBar(pointmeta);
                        break;
                }
            }
        }

        /// <summary>
        /// 获取选择区域中功能按钮的位置，如果为空，返回默认位置
        /// </summary>
        /// <returns></returns>
        private Point GetSelectFuncCtrlLocation(DrawMeta pointmeta, Control targetctrl)
        {
            // Right-aligns the control under the selection, in viewport coordinates. Example: rect
            // right 800, control width 200 and padding 20 give X 620. Bottom 2600, padding 20 and
            // scroll 2000 give Y 620.
            Point p = new Point();
            if (pointmeta == null || targetctrl == null)
            {
                return p;
            }
            var rect = PointAndRectHelper.getPointsRect(pointmeta.startPoint, pointmeta.endPoint);
            p.X = (int)(rect.Right - targetctrl.Width + this.paddingval);
            // If right alignment would push the control past the left padding, it is aligned to
            // the selection's left edge instead.
            if (p.X < this.paddingval)
            {
                p.X = (int)(rect.Left + this.paddingval);
            }
            p.Y = (int)(rect.Bottom + this.paddingval - this.flp_MainPage.VerticalScroll.Value);
            return p;
        }

        public void ClearDrawRectList()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ClearDrawRectList();
                }));
            }
            else
            {
                // Pages touched by the old pieces are collected before the list is cleared. They
                // are repainted only after the list is empty, so each repaint happens without the
                // rectangle.
                var pagedplist = new List<DrawPage>();
                foreach (var item in this.CurDrawRectDataList)
                {
                    var dp = GetTargetDp(GetDpkeyValByPageIndex(item.pageIndex));
                    if (dp != null)
                    {
                        pagedplist.Add(dp);
                    }
                }
                this.CurDrawRectDataList.Clear();
                //清除
                if (pagedplist.Count > 0)
                {
                    pagedplist.ForEach(p =>
                    {
                        p.RefreshPic();
                    });
                }
            }
        }

        /// <summary>
        /// 计算与DP的交互绘画区域 画虚线框
        /// </summary>
        /// <param name="pointmeta">选择区域的DrawMeta</param>
        /// <returns>返回的选择区域的DrawMeta</returns>
        public DrawMeta DrawRectToPages(DrawMeta pointmeta)
        {
            //清除
            this.ClearDrawRectList();
            // The meta passed in is converted to board coordinates by the split and returned, so
            // the caller receives the same object in AllPage form.
            CurDrawRectDataList.AddRange(this.SplitDrawRectToMetaList(ref pointmeta));
            foreach (var item in this.CurDrawRectDataList)
            {
                DrawPage dp = this.GetTargetDpByPageIndex(item.pageIndex);
                if (dp != null)
                {
                    dp.RefreshPic();
                }
            }
            return pointmeta;
        }


        /// <summary>
        /// 拆分整张图为 页图 存在List中
        /// </summary>
        /// <param name="pointmeta">DrawMeta</param>
        /// <returns></returns>
        public List<DrawMeta> SplitDrawRectToMetaList(ref DrawMeta pointmeta)
        {
            // Returns null for a null meta. Otherwise it changes the meta in place to board
            // coordinates with X kept inside the page, and returns one page-local piece for each
            // page the rectangle crosses.
            List<DrawMeta> metalist = new List<DrawMeta>();
            if (pointmeta == null)
            {
                return null;
            }
            if (pointmeta.pointyType == PointYType.OnePage)
            {
                // A page-local meta is made board-wide first: page 3 at height 1000 adds 2000 to
                // both Y values.
                int fixval = (pointmeta.pageIndex - 1) * this.RealPageSize.Height;
                pointmeta.startPoint.Y = fixval + pointmeta.startPoint.Y;
                pointmeta.endPoint.Y = fixval + pointmeta.endPoint.Y;
                pointmeta.pointyType = PointYType.AllPage;
            }
            // X is clamped to 1 through width-1 and the top Y to at least 1. The end Y is left as
            // it is, so a selection can reach past the last page.
            if (pointmeta.startPoint.X < 0)
            {
                pointmeta.startPoint.X = 1;
            }
            if (pointmeta.endPoint.X > this.RealPageSize.Width)
            {
                pointmeta.endPoint.X = this.RealPageSize.Width - 1;
            }

            if (pointmeta.startPoint.Y < 0)
            {
                pointmeta.startPoint.Y = 1;
            }
            //修复起始点在第一页上，终点在偏二页的情况
            int realstartpageindex = (int)(pointmeta.startPoint.Y / this.RealPageSize.Height) + 1;
            // Example: height 1000 and a rectangle from Y 900 to 1300 give start page 1 and end
            // page 2, with a height of 400.
            int realendpageindex = (int)(pointmeta.endPoint.Y / this.RealPageSize.Height) + 1;
            float realheight = pointmeta.endPoint.Y - pointmeta.startPoint.Y;
            for (int pi = realstartpageindex; pi <= realendpageindex; pi++)
            {
                int targetpagetopy = (pi - 1) * this.RealPageSize.Height;
                DrawMeta dpointmeta = pointmeta.Clone();
                dpointmeta.pageIndex = pi;
                dpointmeta.pointyType = PointYType.OnePage;
                dpointmeta.startPoint = new PointF(pointmeta.startPoint.X, pointmeta.startPoint.Y - targetpagetopy);
                // Each piece keeps the full selection height measured from its own page top, so
                // pieces reach past their page. In the example, page 1 gets 900 to 1300 and page 2
                // gets -100 to 300.
                dpointmeta.endPoint = new PointF(dpointmeta.endPoint.X, dpointmeta.startPoint.Y + realheight);
                metalist.Add(dpointmeta);
            }
            return metalist;
        }
        /// <summary>
        /// 根据获取的选择区域 获取页图列表中具体的某张图 返回为Image列表
        /// </summary>
        /// <param name="metalist">选择区域的DrawMeta集合</param>
        /// <returns>返回整张图 跨页部分在原position连接</returns>
        public Image CopySelectedImage(List<DrawMeta> metalist, CaptureCanvasLevel canvaslevel)
        {
            // Returns null for a null or empty list. Otherwise each piece is captured at the given
            // layer level, the pieces are joined top to bottom by ImageHelper.JoinImage and then
            // disposed, leaving the caller owning only the joined image.
            if (metalist == null || metalist.Count == 0)
            {
                return null;
            }
            List<Image> imglist = new List<Image>();
            for (int i = 0; i < metalist.Count; i++)
            {
                DrawPage dp = this.GetTargetDpByPageIndex(metalist[i].pageIndex);
                if (dp != null)
                {
                    var targetimg = dp.CaptureTargetArea(metalist[i], canvaslevel);
                    if (targetimg != null)
                    {
                        imglist.Add(targetimg);
                    }
                }
            }
            var result = ImageHelper.JoinImage(imglist);
            imglist.ForEach(p => { p.Dispose(); });
            imglist.Clear();
            return result;
        }


        /// <summary>
        /// 根据选择框选的区域 擦除相应的图像 分到每一页
        /// </summary>
        /// <param name="metalist"></param>
        /// <returns></returns>
        public void EraseSelectedArea(List<DrawMeta> metalist)
        {
            // Each piece is erased on its own page and missing pages are skipped. Nothing is sent
            // to the peer from here.
            if (metalist == null || metalist.Count == 0)
            {
                return;
            }
            for (int i = 0; i < metalist.Count; i++)
            {
                DrawPage dp = this.GetTargetDpByPageIndex(metalist[i].pageIndex);
                if (dp != null)
                {
                    dp.EraseTargetArea(metalist[i]);
                }
            }

        }

        #endregion
        /// <summary>
        /// 画板上绘制线的代理响应函数
        /// </summary>
        /// <param name="pointmeta"></param>
        public void dp_LocalDrawLineEvent(DrawMeta pointmeta)
        {
            // The shared path for strokes from local pages, the pen callback and ReceivedCmd. It
            // marshals to the UI thread and drops board-wide eraser strokes whose top lies below
            // drawBottom, since nothing is drawn there. It then draws on the pages and the dock.
            // Exceptions are swallowed, so a failing stroke is lost without notice.
            if (pointmeta == null)
            {
                return;
            }
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        dp_LocalDrawLineEvent(pointmeta);
                    }));
                }
                else
                {
                    if (pointmeta.drawType == DrawOpType.Eraser && pointmeta.pointyType == PointYType.AllPage)
                    {
                        Rectangle chektop = Rectangle.Round(PointAndRectHelper.getPointsRect(pointmeta.startPoint, pointmeta.endPoint));
                        if (chektop.Top > this.drawBottom)
                        {
                            return;
                        }
                    }
                    DrawLineToLocalPage(pointmeta);
                    DrawLineToLocalDock(pointmeta);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Draws a stroke on every page it crosses, grows pages and drawBottom for lines, and then
        /// either batches the stroke for sending or scrolls to it. Which happens depends on where
        /// the stroke came from.
        /// </summary>
        private void DrawLineToLocalPage(DrawMeta pointmeta)
        {
            if (pointmeta.pointLsit == null || pointmeta.pointLsit.Count == 0) //没有中间点的情况
            {
                // Dock strokes keep their coordinates. Other page-local strokes get (pageIndex-1)
                // × height added: Y 120 on page 2 with height 1000 becomes 1120.
                if (pointmeta.pointyType == PointYType.OnePage && pointmeta.dataSrc != DataFrom.Dock)
                {
                    int fixval = (pointmeta.pageIndex - 1) * this.RealPageSize.Height;
                    pointmeta.startPoint.Y = fixval + pointmeta.startPoint.Y;
                    pointmeta.endPoint.Y = fixval + pointmeta.endPoint.Y;
                    pointmeta.pointyType = PointYType.AllPage;
                }
                PointF sp = pointmeta.startPoint;
                PointF ep = pointmeta.endPoint;
                bool flag = true;
                // The endpoints are ordered top to bottom to find the page range. flag records a
                // swap so each piece can be drawn in the stroke's original direction.
                if (sp.Y > ep.Y)
                {
                    sp = pointmeta.endPoint;
                    ep = pointmeta.startPoint;
                    flag = false;
                }

                float editspbottom = ep.Y;
                if (pointmeta.drawType == DrawOpType.Line)
                {
                    // For lines, pages are created before drawing. If CheckAndCreateDrawPage
                    // refuses, the stroke is neither drawn nor sent.
                    if (!this.CheckAndCreateDrawPage(ep.Y))
                    {
                        return;
                    }
                }
                //修复起始点在第一页上，终点在偏二页的情况
                int realstartpageindex = (int)(sp.Y / this.RealPageSize.Height) + 1;
                int realendpageindex = (int)(ep.Y / this.RealPageSize.Height) + 1;
                // Example: height 1000 and a segment from Y 900 to 1100. Page 1 receives 900 to
                // 1100 and page 2 receives -100 to 100, each relative to its own top.
                for (int pi = realstartpageindex; pi <= realendpageindex; pi++)
                {
                    int targetpagetopy = (pi - 1) * this.RealPageSize.Height;
                    DrawMeta dpointmeta = pointmeta.Clone();
                    dpointmeta.pageIndex = pi;
                    dpointmeta.drawType = pointmeta.drawType;
                    dpointmeta.pointyType = PointYType.OnePage;
                    dpointmeta.startPoint = new PointF(sp.X, sp.Y - targetpagetopy);
                    dpointmeta.endPoint = new PointF(ep.X, ep.Y - targetpagetopy);
                    if (flag == false)
                    {
                        dpointmeta.startPoint = new PointF(ep.X, ep.Y - targetpagetopy);
                        dpointmeta.endPoint = new PointF(sp.X, sp.Y - targetpagetopy);
                    }

                    DrawPage dp = GetTargetDpByPageIndex(pi);
                    if (dp != null)
                    {
                        dp.DrawLine(dpointmeta);
                    }
                }
                // Only lines move drawBottom; eraser strokes leave it unchanged.
                if (pointmeta.drawType == DrawOpType.Line)
                {
                    this.SetDrawBottom(editspbottom);
                }
            }
            else //有中间点的情况
            {
                // Point-list strokes get the same page-to-board offset applied to every point.
                if (pointmeta.pointyType == PointYType.OnePage && pointmeta.dataSrc != DataFrom.Dock)
                {
                    int fixval = (pointmeta.pageIndex - 1) * this.RealPageSize.Height;
                    for (int i = 0; i < pointmeta.pointLsit.Count; i++)
                    {
                        pointmeta.pointLsit[i] = new PointF(pointmeta.pointLsit[i].X, fixval + pointmeta.pointLsit[i].Y);
                    }
                    pointmeta.pointyType = PointYType.AllPage;
                }
                pointmeta.startPoint = pointmeta.pointLsit[0];
                pointmeta.endPoint = pointmeta.pointLsit[pointmeta.pointLsit.Count - 1];
                Dictionary<int, DrawPage> dpdic = new Dictionary<int, DrawPage>();
                float editspbottom = 0;
                int pageindex;
                DrawPage tdp;
                // Collects the distinct existing pages touched by any point, along with the lowest
                // point. Each of those pages then receives a full copy of the stroke, not a cut
                // piece. For example, points at Y 950 and 1050 send the whole stroke to pages 1
                // and 2.
                foreach (var tdpitem in pointmeta.pointLsit)
                {
                    if (tdpitem.Y > editspbottom)
                    {
                        editspbottom = tdpitem.Y;
                    }
                    pageindex = (int)(tdpitem.Y / this.RealPageSize.Height) + 1;
                    if (!dpdic.ContainsKey(pageindex))
                    {
                        tdp = this.GetTargetDpByPageIndex(pageindex);
                        if (tdp != null)
                        {
                            dpdic.Add(pageindex, tdp);
                        }
                    }
                }
                foreach (var dpitem in dpdic.Values)
                {
                    dpitem.DrawLine(pointmeta.Clone());
                }
                // For point-list lines, pages are extended and drawBottom raised after drawing,
                // using the lowest point.
                if (pointmeta.drawType == DrawOpType.Line)
                {
                    if (!this.CheckAndCreateDrawPage(editspbottom))
                    {
                        return;
                    }
                    this.SetDrawBottom(editspbottom);
                }
            }
            //同步在线数据
            if ((pointmeta.dataSrc == DataFrom.Drawer) || (pointmeta.dataSrc == DataFrom.Dock))
            {
                // A Begin, a missing pending stroke or one without a metaId starts a new batch.
                // Any points still pending are sent first as one command, without the
                // de-duplication and splitting done by SendOutDrawMeta. The new pending meta is a
                // clone that already holds this event's points.
                if (pointmeta.drawStatus == DrawStatusType.Begin || curDrawMetaWaitToSend == null || string.IsNullOrEmpty(curDrawMetaWaitToSend.metaId))
                {
                    if (curDrawMetaWaitToSend != null && curDrawMetaWaitToSend.pointLsit.Count != 0)
                    {
                        SyncDrawLinesCmd curSendCmd = SyncCmdBll.BuildSyncDrawLines(this.curDrawMetaWaitToSend, this.realPageSize, this.serverPageSize);
                        this.SendOut(curSendCmd, SycDrawCmdType.Line);
                    }
                    curDrawMetaWaitToSend = pointmeta.Clone();
                }
                else
                {
                    // Move points of the same stroke build up in the pending meta. Once 200 ms
                    // have passed since its drawTime, they are sent and the batch restarts at the
                    // latest end point, so a one-second stroke goes out in roughly five batches.
                    if (pointmeta.drawStatus == DrawStatusType.Move && pointmeta.metaId == curDrawMetaWaitToSend.metaId)
                    {
                        double dd = 200;
                        double diff = TimeHelper.GetTwoTimeDiffMS(curDrawMetaWaitToSend.drawTime, pointmeta.drawTime);
                        curDrawMetaWaitToSend.pointLsit.AddRange(pointmeta.pointLsit);
                        if (diff > dd)
                        {
                            SendOutDrawMeta(curDrawMetaWaitToSend);
                            curDrawMetaWaitToSend.pointLsit.Clear();
                            curDrawMetaWaitToSend.drawTime = pointmeta.drawTime;
                            curDrawMetaWaitToSend.startPoint = pointmeta.endPoint;
                            curDrawMetaWaitToSend.endPoint = pointmeta.endPoint;
                        }
                    }
                    else if (pointmeta.drawStatus == DrawStatusType.End && pointmeta.metaId == curDrawMetaWaitToSend.metaId)
                    {
                        // End adds the final points, sends the batch and clears the pending
                        // stroke.
                        curDrawMetaWaitToSend.pointLsit.AddRange(pointmeta.pointLsit);
                        SendOutDrawMeta(curDrawMetaWaitToSend);
                        curDrawMetaWaitToSend.pointLsit.Clear();
                        curDrawMetaWaitToSend = null;
                    }
                    else
                    {
                        // Any other status, or a metaId that differs from the pending one, is sent
                        // on its own. The pending batch is then dropped without being sent.
                        SendOutDrawMeta(pointmeta);
                        curDrawMetaWaitToSend = null;
                    }
                }
            }
            else if (pointmeta.dataSrc == DataFrom.Remote)  //如果是远端 判断是否需要滚动查看
            {
                // Remote strokes inside the open dock area do not scroll the board.
                if ((mCurDrawDock != null) && (mCurDrawDock.IsDrawMetaInDockArea(pointmeta)))
                {
                    return;
                }
                SetToVisible(pointmeta.startPoint.Y, false, 0.4f); //第二个参数表示强制滚动变量，第三个scaleval是滚动力度的比例
            }
        }

        /// <summary>
        /// Sends a stroke in pieces after removing consecutive repeated points. The meta's own
        /// point list is cleared and refilled for each piece, so on return it holds only the last
        /// piece; callers clear it or drop the meta afterwards.
        /// </summary>
        private void SendOutDrawMeta(DrawMeta pointmeta)
        {
            List<PointF> targetlist = new List<PointF>();
            pointmeta.pointLsit.ForEach(vp =>
            {
                if (targetlist.Count == 0)
                {
                    targetlist.Add(vp);
                }
                else if (targetlist.Count > 0)
                {
                    var last = targetlist[targetlist.Count - 1];
                    if (last.X != vp.X || targetlist[targetlist.Count - 1].Y != vp.Y)
                    {
                        targetlist.Add(vp);
                    }
                }
            });

            //分段发送
            int maxcount = 30;
            // Pieces hold up to 30 points, and each piece after the first starts with the previous
            // piece's last point so the segments connect. 65 points give pieces of 30, 31 and 6.
            // Since loopnum is count/30 + 1, 60 points also give three pieces, the last holding
            // only the repeated point, and an empty list still sends one empty piece.
            int loopnum = targetlist.Count / maxcount + 1;
            PointF lastPonint = new PointF();
            for (int i = 0; i < loopnum; i++)
            {
                pointmeta.pointLsit.Clear();
                if (i != 0)
                {
                    pointmeta.pointLsit.Add(lastPonint);
                }
                for (int j = (i * maxcount); j < ((i + 1) * maxcount) && j < targetlist.Count; j++)
                {
                    pointmeta.pointLsit.Add(targetlist[j]);
                    lastPonint = targetlist[j];
                }

                // SyncCmdBll scales each piece from realPageSize to serverPageSize before it is
                // sent.
                SyncDrawLinesCmd curSendCmd = SyncCmdBll.BuildSyncDrawLines(pointmeta, this.realPageSize, this.serverPageSize);
                this.SendOut(curSendCmd, SycDrawCmdType.Line);
            }
        }

        /// <summary>
        /// Only board-wide strokes are mirrored into the dock; page-local ones are skipped.
        /// </summary>
        private void DrawLineToLocalDock(DrawMeta pointmeta)
        {
            if (mCurDrawDock == null || pointmeta == null || pointmeta.pointyType == PointYType.OnePage)
            {
                return;
            }
            mCurDrawDock.DrawLine(pointmeta);
        }

        /// <summary>
        /// Passes an image to the open dock view. Does nothing when there is no dock or no image.
        /// </summary>
        public void DrawImgToLocalDock(InsertImageMeta imgmeta)
        {
            if (mCurDrawDock == null || imgmeta == null)
            {
                return;
            }
            mCurDrawDock.DrawImg(imgmeta);
        }

        /// <summary>
        /// 画板上绘制橡皮擦的代理响应函数
        /// </summary>
        /// <param name="rectmeta"></param>
        private void dp_LocalDrawEraserAreaEvent(DrawMeta rectmeta)
        {
            // Turns an erased area into an image of what remains and sends it to the peer. Nothing
            // is drawn locally here.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    dp_LocalDrawEraserAreaEvent(rectmeta);
                }));
            }
            else
            {
                // Areas entirely below drawBottom are ignored, and areas reaching past it are cut
                // at it. With drawBottom 2000, an area from 1800 to 2300 becomes 1800 to 2000, and
                // one starting at 2100 is skipped.
                if (rectmeta.startPoint.Y >= this.drawBottom)
                {
                    return;
                }
                if (rectmeta.endPoint.Y > this.drawBottom)
                {
                    rectmeta.endPoint = new PointF(rectmeta.endPoint.X, this.drawBottom);
                }
                var metalist = SplitDrawRectToMetaList(ref rectmeta);

                Rectangle syncrect = Rectangle.Round(PointAndRectHelper.getPointsRect(rectmeta.startPoint, rectmeta.endPoint));
                // The area is captured with a white background and sent as an eraser-type image.
                // ReceivedCmd in this class disposes eraser images without drawing them.
                Image syncimage = CopySelectedImage(metalist, CaptureCanvasLevel.LineAndImageWithWhiteBg);
                this.syncImageToRemote(syncimage, syncrect, SyncImageShowType.eraser);
            }
        }

        /// <summary>
        /// 插入图片,并且根据滚动条对局部进行重绘
        /// </summary>
        /// <param name="insertimgmeta">插入图片信息</param>
        /// <param name="isNeedSendToRemote">是否需要同步到远端</param>
        /// <param name="appendval">图片底部追加的间距</param>
        public int InsertImage(InsertImageMeta insertimgmeta, bool isNeedSendToRemote, int appendval = 10)
        {
            // Returns the Y where the image was placed, or 0 when nothing was drawn because the
            // input was null or the page limit was hit, so 0 also matches an image placed at the
            // top. The meta may have its size, position and image changed, and it is disposed
            // before returning.
            if (insertimgmeta == null || insertimgmeta.srcImg == null)
            {
                return 0;
            }
            // An X outside 0 to width-3 is reset to 0, and a negative Y to 0.
            if (insertimgmeta.targetRect.X < 0 || insertimgmeta.targetRect.X >= this.realPageSize.Width - 2)
            {
                insertimgmeta.targetRect.X = 0;
            }
            if (insertimgmeta.targetRect.Y < 0)
            {
                insertimgmeta.targetRect.Y = 0;
            }
            // Append places the image at drawBottom. NextPage places it at the top of the page
            // after drawBottom's page, or at 0 on an empty board. StartPoint keeps targetRect.Y.
            switch (insertimgmeta.positionType)
            {
                case InsertImagePositionType.Append:
                    {
                        insertimgmeta.targetRect.Y = this.drawBottom;
                        break;
                    }
                case InsertImagePositionType.NextPage:
                    {
                        if (this.drawBottom == 0)
                        {
                            insertimgmeta.targetRect.Y = 0;
                        }
                        else
                        {
                            // Example: height 1000 and drawBottom 1450 give (1450/1000 + 1) × 1000
                            // = 2000.
                            insertimgmeta.targetRect.Y = ((this.drawBottom / this.realPageSize.Height) + 1) * this.realPageSize.Height;
                        }
                        break;
                    }
            }

            Size imgsize = new Size();
            //X和Y
            if (insertimgmeta.scaleX > 0)
            {
                // A positive scaleX sets the width as a fraction of the page and copies the same
                // factor into scaleY. Otherwise the width requested in targetRect is used.
                imgsize.Width = (int)(this.realPageSize.Width * insertimgmeta.scaleX);
                insertimgmeta.scaleY = insertimgmeta.scaleX;
            }
            else
            {
                imgsize.Width = insertimgmeta.targetRect.Width;
            }

            //如果width==0和height==0则scalex=1 scaley=1
            //如果height==0 则等比例缩放
            //如果height>0 则高度不成比例
            if (insertimgmeta.scaleY == 1 && insertimgmeta.scaleX == 1)
            {
                // A scale of 1 on both axes fills the full page height. A scaleY of 0 takes the
                // requested height as it is.
                imgsize.Height = this.realPageSize.Height;
            }
            else if (insertimgmeta.scaleY == 0)
            {
                imgsize.Height = insertimgmeta.targetRect.Height;
            }
            else
            {
                if (insertimgmeta.targetRect.Height == 0)
                {
                    insertimgmeta.targetRect.Height = insertimgmeta.srcImg.Height;
                }
                // Otherwise the height follows the image's aspect ratio, using the image's own
                // height when none was requested. Example: scaleX 0.5 on a 1000-wide page gives
                // width 500, and an 800×600 image then gets height 600×500/800 = 375.
                imgsize.Height = insertimgmeta.targetRect.Height * imgsize.Width / insertimgmeta.srcImg.Width;
            }
            // The width is cut so the image ends one pixel inside the page: X 300 with width 800
            // on a 1000-wide page becomes 699.
            if (imgsize.Width + insertimgmeta.targetRect.X > this.realPageSize.Width - 1)
            {
                imgsize.Width = this.realPageSize.Width - insertimgmeta.targetRect.X - 1;
            }

            insertimgmeta.targetRect.Width = imgsize.Width;
            insertimgmeta.targetRect.Height = imgsize.Height;

            //如果是黑白图片 需要设置为灰度图
            if (insertimgmeta.imgType == InsertImageType.Dither)
            {
                // Dither images are replaced by a grayscale copy and the original is disposed, so
                // callers must not keep using the image they passed in.
                Image temp = ImageHelper.MakeGrayscale(insertimgmeta.srcImg);
                insertimgmeta.srcImg.Dispose();
                insertimgmeta.srcImg = temp;
            }
            int imgBottom = insertimgmeta.targetRect.Bottom;
            // Inserting re-enables the page-limit warning in CreateDrawPage.
            bHint = true;
            // Pages are created down to the image bottom before drawing; if that is refused,
            // nothing is drawn and 0 is returned.
            if (!this.CheckAndCreateDrawPage(imgBottom))
            {
                return 0;
            }
            //开始需要绘制的页面
            int realstartpageindex = insertimgmeta.targetRect.Y / this.realPageSize.Height + 1;
            int realendpageindex = insertimgmeta.targetRect.Bottom / this.realPageSize.Height + 1;
            // Example: an image at Y 1800 with height 500 on height-1000 pages is drawn on page 2
            // at local Y 800 and on page 3 at local Y -200. Each per-page clone is disposed after
            // drawing.
            for (int pi = realstartpageindex; pi <= realendpageindex; pi++)
            {
                int targettop = (pi - 1) * this.realPageSize.Height;
                var newimgmeta = insertimgmeta.Clone();
                newimgmeta.pointyType = PointYType.OnePage;
                newimgmeta.targetRect.X = insertimgmeta.targetRect.X;
                newimgmeta.targetRect.Y = insertimgmeta.targetRect.Y - targettop;
                DrawPage dp = this.GetTargetDpByPageIndex(pi);
                if (dp != null)
                {
                    dp.DrawImage(newimgmeta);
                    newimgmeta.Dispose();
                }
            }
            // appendval leaves a gap below the image before the next Append insert: 10 pixels by
            // default, 0 for the question placeholder.
            SetDrawBottom(imgBottom + appendval);
            // The forced scroll puts the image top a fifth of a LargeChange below the viewport
            // top.
            SetToVisible(insertimgmeta.targetRect.Y, true, 0.2f);

            //需要同步
            if (isNeedSendToRemote)
            {
                // Only the final placed image and rectangle are sent, in local coordinates;
                // syncImageToRemote converts them.
                this.syncImageToRemote(insertimgmeta.srcImg, insertimgmeta.targetRect, insertimgmeta.imgShowType);
            }

            int ycord = insertimgmeta.targetRect.Y;
            insertimgmeta.Dispose();
            return ycord;
        }

        /// <summary>
        /// 同步远端图片
        /// </summary>
        /// <param name="targetimage"></param>
        /// <param name="suggestedRect"></param>
        public void syncImageToRemote(Image targetimage, Rectangle suggestedRect, SyncImageShowType imgshowtype = SyncImageShowType.normal)
        {
            // Wraps the image in a SyncCompressImage marked as local coordinates, passing it
            // through ResizeImage at its own size. A null image sends nothing.
            if (targetimage == null)
            {
                return;
            }
            SyncCompressImage compimg = new SyncCompressImage()
            {
                dataId = new DateTime().Millisecond,
                rect = suggestedRect,
                pointType = CoordinateType.Local,
                imgShowType = imgshowtype,
                image = ImageHelper.ResizeImage(targetimage, new Size(targetimage.Width, targetimage.Height)),
            };
            // split() may break the image into several pieces. Each is scaled to server
            // coordinates and sent as its own Imge command.
            List<SyncCompressImage> cimgList = compimg.split();
            foreach (var imgitem in cimgList)
            {
                imgitem.ConvertRectToServerPoint(this.realPageSize, this.serverPageSize);
                SendOut(imgitem, SycDrawCmdType.Imge);
            }
        }

        /// <summary>
        /// Puts the board into rotate-selection mode with a cross cursor. An open dock-selection
        /// toolbar is closed first, along with its dashed rectangle.
        /// </summary>
        public void BeginToSelectRotateArea()
        {
            this.CurrentDrawType = DrawOpType.RectRotate;
            this.Cursor = Cursors.Cross;
            if (selectDockImgToolbal != null && selectDockImgToolbal.Visible)
            {
                this.selectDockImgToolbal.Visible = false;
                this.ClearDrawRectList();
            }
        }

        RotateImgToolbar rotateToolbar;
        /// <summary>
        /// The toolbar is created once, added above the pages and reused; each call only moves it
        /// under the new selection.
        /// </summary>
        private void ShowRotateImgToolbar(DrawMeta pointmeta)
        {
            if (rotateToolbar == null)
            {
                rotateToolbar = new RotateImgToolbar();
                this.Controls.Add(rotateToolbar);
                rotateToolbar.BringToFront();
                rotateToolbar.dlg_cancelSelectRotateImg = new RotateImgToolbar.cancelSelectRotateImg(CancelRotateToobarCallBack);
                rotateToolbar.dlg_rotateSelectImg = new RotateImgToolbar.rotateSelectImg(RotateSelectImgCallBack);
            }
            rotateToolbar.Visible = true;
            rotateToolbar.Location = GetSelectFuncCtrlLocation(pointmeta, rotateToolbar);
            this.CurrentDrawType = DrawOpType.None;
        }

        /// <summary>
        /// Rotates the current selection locally, then sends the same rotation to the peer. A
        /// selection with zero width or height does nothing.
        /// </summary>
        public void RotateSelectImgCallBack(ImageRotateType type)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    RotateSelectImgCallBack(type);
                }));
            }
            else
            {
                SyncRotateCmd rotatecmd = new SyncRotateCmd();
                rotatecmd.rect = Rectangle.Round(PointAndRectHelper.getPointsRect(curSelectedMeta.startPoint, curSelectedMeta.endPoint));
                rotatecmd.RotateType = type;
                rotatecmd.pointType = CoordinateType.Local;
                if (rotatecmd.rect.Width <= 0 || rotatecmd.rect.Height <= 0)
                {
                    return;
                }
                // The local rotation runs first, while the command still holds local coordinates.
                // Only after that is it converted to server coordinates for sending.
                this.SyncRotateLocalImage(rotatecmd, this.CurDrawRectDataList, true);

                rotatecmd.ConvertToServerRect(this.realPageSize, this.serverPageSize);
                this.SendOut(rotatecmd, SycDrawCmdType.Rotate);
            }
        }

        /// <summary>
        /// Replays a rotation on the board. Peer commands arrive in server coordinates and are made
        /// local here; RotateSelectImgCallBack's local command also passes through this call before
        /// it is sent.
        /// </summary>
        private void SyncRotateLocalImage(SyncRotateCmd rotatecmd, List<DrawMeta> metalist, bool needshowrect = false)
        {
            rotatecmd.ConvertToLocalRect(this.realPageSize, this.serverPageSize);
            // Strokes and pictures are captured as separate layers before the area is erased. Both
            // are reinserted rotated at the same rectangle, strokes as shape and pictures as
            // normal, without being sent, because the rotate command is what the peer replays.
            Image lineimg = CopySelectedImage(metalist, CaptureCanvasLevel.LineLevel);
            Image picimg = CopySelectedImage(metalist, CaptureCanvasLevel.ImageLevel);
            this.EraseSelectedArea(metalist);
            InsertImageMeta lineInsertImage = TransformRotateImg(lineimg, rotatecmd.RotateType, rotatecmd.rect);
            lineInsertImage.imgShowType = SyncImageShowType.shape;
            InsertImage(lineInsertImage, false, 10);

            InsertImageMeta picInsertImage = TransformRotateImg(picimg, rotatecmd.RotateType, rotatecmd.rect);
            picInsertImage.imgShowType = SyncImageShowType.normal;
            InsertImage(picInsertImage, false, 10);
            // For a local rotation, the selection moves to the rotated rectangle and the rotate
            // toolbar is shown again, so the user can keep rotating.
            if (needshowrect)
            {
                this.curSelectedMeta.startPoint = lineInsertImage.targetRect.Location;
                this.curSelectedMeta.endPoint = new Point(lineInsertImage.targetRect.Right, lineInsertImage.targetRect.Bottom);
                this.CurrentDrawType = DrawOpType.RectRotate;
                dp_LocalDrawRectEvent(curSelectedMeta, true);
            }
        }
        /// <summary>
        /// The scroll value is saved first and written back last, so hiding the toolbar, moving
        /// focus and repainting leave the view where it was.
        /// </summary>
        public void CancelRotateToobarCallBack()
        {
            int curretnscroollval = this.flp_MainPage.VerticalScroll.Value;
            rotateToolbar.Visible = false;
            bt_toDown.Focus();
            ClearDrawRectList();
            this.CurrentDrawType = DrawOpType.Line;
            this.flp_MainPage.VerticalScroll.Value = curretnscroollval;
        }

        /// <summary>
        /// Rotates the given image in place and wraps it in a StartPoint meta at rect. Left
        /// rotation turns it 270 degrees, right rotation 90 degrees, and the HorizFlip option 180
        /// degrees.
        /// </summary>
        public InsertImageMeta TransformRotateImg(Image img, ImageRotateType type, Rectangle rect)
        {
            InsertImageMeta rotateimagemeta = new InsertImageMeta();
            rotateimagemeta.srcImg = img;
            rotateimagemeta.targetRect = rect;
            rotateimagemeta.imgType = InsertImageType.RGB;
            rotateimagemeta.scaleX = 0;
            rotateimagemeta.scaleY = 0;
            rotateimagemeta.pointyType = PointYType.AllPage;
            rotateimagemeta.positionType = InsertImagePositionType.StartPoint;
            if (type == ImageRotateType.ImageRotateTypeLeftRotate)
            {
                rotateimagemeta.srcImg.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (type == ImageRotateType.ImageRotateTypeRightRotate)
            {
                rotateimagemeta.srcImg.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (type == ImageRotateType.ImageRotateTypeHorizFlip)
            {
                rotateimagemeta.srcImg.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
            if (type == ImageRotateType.ImageRotateTypeLeftRotate || type == ImageRotateType.ImageRotateTypeRightRotate)
            {
                var topLeft = rect.Location;
                // For quarter turns, width and height swap around the same top-left: (100, 200,
                // 300×150) becomes (100, 200, 150×300).
                var bottomRight = new Point(topLeft.X + rect.Height, topLeft.Y + rect.Width);
                rotateimagemeta.targetRect= PointAndRectHelper.getPointsRect(topLeft, bottomRight);
            }           
            return rotateimagemeta;
        }

        Rectangle selectRect = new Rectangle();
        /// <summary>
        /// Closes an open rotate toolbar first. With no dock it enters dock-selection mode; with a
        /// dock already open, it asks that dock to maximise through the same status callback the
        /// dock uses.
        /// </summary>
        public void BeginToSelectDockArea()
        {
            if (rotateToolbar != null && rotateToolbar.Visible)
            {
                rotateToolbar.Visible = false;
                this.ClearDrawRectList();
            }
            if (mCurDrawDock == null)
            {
                this.CurrentDrawType = DrawOpType.RectDock;
                this.Cursor = Cursors.Cross;
            }
            else
            {
                mCurDrawDock_DockStatusChangeCallBack(DockCmdStatus.MaxDock);
            }
        }

        SelectDockImg selectDockImgToolbal;

        /// <summary>
        /// The toolbar is created once and reused; showing it switches the mode to None, so further
        /// drags do not draw.
        /// </summary>
        private void ShowSelectDockImgToolBar(DrawMeta pointmeta)
        {
            if (selectDockImgToolbal == null)
            {
                selectDockImgToolbal = new SelectDockImg();
                this.Controls.Add(selectDockImgToolbal);
                selectDockImgToolbal.BringToFront();
                selectDockImgToolbal.dlg_CancleHander += new SelectDockImg.CancelHandler(selectDockCancelCallback);
                selectDockImgToolbal.dlg_SureHander += new SelectDockImg.SureHandler(selectDockSureCallback);

            }
            selectDockImgToolbal.Visible = true;
            selectDockImgToolbal.Location = GetSelectFuncCtrlLocation(pointmeta, selectDockImgToolbal);

            this.CurrentDrawType = DrawOpType.None;
        }

        /// <summary>
        /// Confirms the dock selection: builds a local MaxDock command for it, creates the dock and
        /// sends the command, then clears the selection and returns to line drawing.
        /// </summary>
        private void selectDockSureCallback()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    selectDockSureCallback();
                }));
            }
            else
            {
                Rectangle sureRect = Rectangle.Round(PointAndRectHelper.getPointsRect(curSelectedMeta.startPoint, curSelectedMeta.endPoint));
                // Selections narrower than 80 pixels are refused with a modal alert, and the
                // selection stays in place.
                if (sureRect.Width < 80)
                {
                    var frm = new FrmAlert(AlertType.Toast, "", "框选的宽度太小，请重新框选", "", "");
                    frm.ShowDialog();
                    return;
                }
                SyncDockViewCmd creatDockCmd = new SyncDockViewCmd(sureRect);
                creatDockCmd.pointType = CoordinateType.Local;
                this.SyncDockFromData(creatDockCmd, curSelectedMeta, true);
                this.ClearDrawRectList();
                selectDockImgToolbal.Visible = false;
                this.CurrentDrawType = DrawOpType.Line;
            }
        }

        /// <summary>
        /// 执行同步绘画命令后调用的函数
        /// </summary>
        /// <param name="pointmeta"></param>
        private void SyncDockFromData(SyncDockViewCmd dockcmd, DrawMeta pointmeta, bool isneedsendout)
        {
            // Applies a dock command locally, from either side, and sends it when isneedsendout is
            // true. A null command does nothing.
            if (dockcmd == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SyncDockFromData(dockcmd, pointmeta, isneedsendout);
                }));
            }
            else
            {
                // MaxDock from the peer is converted to local coordinates. Without a selection
                // meta, one is built from the command rectangle.
                if (dockcmd.dockStatus == DockCmdStatus.MaxDock)
                {
                    if (dockcmd.pointType == CoordinateType.Server)
                    {
                        dockcmd.ConvertToLocalRect(this.realPageSize, this.serverPageSize);
                    }
                    if (pointmeta == null)
                    {
                        pointmeta = new DrawMeta()
                        {
                            pointyType = PointYType.AllPage,
                            startPoint = new Point(dockcmd.rect.Left, dockcmd.rect.Top),
                            endPoint = new Point(dockcmd.rect.Right, dockcmd.rect.Bottom)
                        };
                    }
                    // Strokes and pictures are captured as separate layers from the selected area
                    // and handed to the new dock. The board content itself is not erased.
                    List<DrawMeta> metalist = this.SplitDrawRectToMetaList(ref pointmeta);
                    var Targetsyncrect = Rectangle.Round(PointAndRectHelper.getPointsRect(pointmeta.startPoint, pointmeta.endPoint));
                    Image lineimg = this.CopySelectedImage(metalist, CaptureCanvasLevel.LineLevel);
                    Image picimg = this.CopySelectedImage(metalist, CaptureCanvasLevel.ImageLevel);
                    InsertImageMeta lineimgmeta = new InsertImageMeta();
                    lineimgmeta.srcImg = lineimg;
                    lineimgmeta.targetRect = Targetsyncrect;
                    lineimgmeta.imgType = InsertImageType.RGB;
                    lineimgmeta.scaleX = 0;
                    lineimgmeta.scaleY = 0;
                    lineimgmeta.pointyType = PointYType.AllPage;
                    lineimgmeta.positionType = InsertImagePositionType.StartPoint;
                    InsertImageMeta picimgmeta = new InsertImageMeta();
                    picimgmeta.srcImg = picimg;
                    // A dock is created only when none exists. Its DockID is written into the
                    // command so the peer can match later status changes to it.
                    if (mCurDrawDock == null)
                    {
                        mCurDrawDock = new DrawDock(this.pageBackGroundColor, lineimgmeta, picimgmeta, this);
                        this.Controls.Add(mCurDrawDock);
                        //自身坐标系的起始位置都是0
                        mCurDrawDock.Location = new Point(0, 0);
                        mCurDrawDock.DockStatusChangeCallBack += new DrawDock.ChangeDockStatusHandle(mCurDrawDock_DockStatusChangeCallBack);
                        mCurDrawDock.BringToFront();
                        mCurDrawDock.Visible = true;
                        mCurDrawDock.Show();
                        dockcmd.setSyncCodataId(mCurDrawDock.DockID);
                    }
                }
                else
                {
                    // Other statuses are forwarded to the open dock. CloseDock also disposes the
                    // dock and restores the scroll position that disposing it might change.
                    if (mCurDrawDock != null)
                    {
                        dockcmd.setSyncCodataId(mCurDrawDock.DockID);
                        mCurDrawDock.StatusChange(dockcmd.dockStatus);
                        if (dockcmd.dockStatus == DockCmdStatus.CloseDock)
                        {
                            int currentscroolval = this.flp_MainPage.VerticalScroll.Value;
                            mCurDrawDock.Dispose();
                            mCurDrawDock = null;
                            this.flp_MainPage.VerticalScroll.Value = currentscroolval;
                        }
                    }
                }
                // The command is converted to server coordinates only after local use. It is left
                // in server form afterwards.
                if (isneedsendout)
                {
                    dockcmd.ConvertToServerRect(this.realPageSize, this.serverPageSize);
                    this.SendOut(dockcmd, SycDrawCmdType.Dock);
                }
            }
        }

        /// <summary>
        /// 内部状态改变对应的回调函数
        /// </summary>
        /// <param name="targetstatus"></param>
        private void mCurDrawDock_DockStatusChangeCallBack(DockCmdStatus targetstatus)
        {
            // Relays a status change raised by the dock itself, sending it to the peer. It is
            // reached only while mCurDrawDock is set, because DockID is read from it.
            int curretnscroollval = this.flp_MainPage.VerticalScroll.Value;
            this.bt_toDown.Focus();
            SyncDockViewCmd creatDockCmd = new SyncDockViewCmd(targetstatus, mCurDrawDock.DockID);
            SyncDockFromData(creatDockCmd, null, true);
            this.flp_MainPage.VerticalScroll.Value = curretnscroollval;
        }

        private void selectDockCancelCallback()
        {
            int curretnscroollval = this.flp_MainPage.VerticalScroll.Value;
            selectDockImgToolbal.Visible = false;
            ClearDrawRectList();
            this.CurrentDrawType = DrawOpType.Line;
            this.flp_MainPage.VerticalScroll.Value = curretnscroollval;
        }

        /// <summary>
        /// Loads a shared PDF or image onto the board on a worker thread, behind an overlay. When
        /// isneedtosendout is true, it also sends the resource to the peer straight away, without
        /// waiting for the load.
        /// </summary>
        public void SynResourceData(SyncResource res, bool isneedtosendout, Stream filestream = null)
        {
            OpaqueCommand cmd = new OpaqueCommand();
            // The overlay covers the board while loading and is removed in the finally block on
            // the worker thread.
            cmd.ShowOpaqueLayer(this, 125, true, "正在下载文件...");
            res.ConvertPoint(this.realPageSize, this.serverPageSize, CoordinateType.Local);
            Thread t = new Thread(() =>
            {
                try
                {
                // An existing local copy is read when its path is set and the file exists;
                // otherwise the file is downloaded from res.url, with 300000 passed to the
                // download call.
                if (filestream == null)
                {
                    if (!string.IsNullOrEmpty(res.resourceLocalSavePath) && System.IO.File.Exists(res.resourceLocalSavePath))
                    {
                        filestream = FileHelper.ReadTargetFileToStream(res.resourceLocalSavePath);
                    }
                    else
                    {
                        filestream = Utility.DownLoadFileToMemoryStream(res.url, 300000);
                    }
                }
                switch (res.type)
                {
                    case SyncResourceType.PdfOrWord:
                        // The flag makes RefreshAllPageImageState use its faster, smaller settings
                        // while the pages are rendered.
                        isLoadingPDF = true;
                        O2S.Components.PDFRender4NET.PDFFile pdf = O2S.Components.PDFRender4NET.PDFFile.Open(filestream);
                        for (int i = 0; i < pdf.PageCount; i++)
                        {
                            try
                            {
                                // Each PDF page is rendered at 96 dpi and centred on board page
                                // i+1, whatever drawBottom is. A page that throws
                                // ArgumentException is logged and skipped, and the loop continues.
                                Image newimg = pdf.GetPageImage(i, 96);
                                int offsety = realPageSize.Height * i;
                                InsertImageMeta newimgmeta = CreateResourceImgMeta(newimg, offsety);
                                InsertImage(newimgmeta, false, 10);
                                cmd.UpdateShowText(string.Format("PDF转图片...{0}/{1}", i + 1, pdf.PageCount));
                                newimg.Dispose();
                            }
                            catch (ArgumentException ae)
                            {
                                if (ae.InnerException != null)
                                {
                                    sellaVio.Utility.PrintInfo(ae.InnerException.ToString(), false);
                                }
                                else
                                {
                                    sellaVio.Utility.PrintInfo(ae.ToString(), false);
                                }
                            }
                        }
                        pdf.Dispose();
                        isLoadingPDF = false;
                        break;
                    case SyncResourceType.JPEG:
                    case SyncResourceType.PNG:
                    case SyncResourceType.BMP:
                        InsertImageMeta imgmeta = new InsertImageMeta();
                        imgmeta.srcImg = Image.FromStream(filestream);
                        imgmeta.scaleX = 0;
                        imgmeta.scaleY = 0;
                        // Images are requested at 60% of the page in both directions and placed on
                        // the page after drawBottom.
                        imgmeta.targetRect = new Rectangle(0, 0, (int)(this.realPageSize.Width * 0.6), (int)(this.realPageSize.Height * 0.6));
                        imgmeta.pointyType = PointYType.AllPage;
                        imgmeta.positionType = InsertImagePositionType.NextPage;
                        imgmeta.imgType = InsertImageType.RGB;
                        InsertImage(imgmeta, false, 10);
                        break;
                    default:
                        break;
                }
                }
                catch (Exception ex)
                {
                    sellaVio.Utility.PrintInfo("SynResourceData加载资源失败：" + ex.ToString(), false);
                }
                finally
                {
                    // Runs on success and on failure alike, so the flag is always cleared and the
                    // overlay always hidden.
                    isLoadingPDF = false;
                    cmd.HideOpaqueLayer(null);
                }
                GC.Collect();
            });
            t.Start();
            // The resource's points are converted to server coordinates for sending.
            if (isneedtosendout)
            {
                res.ConvertPoint(this.realPageSize, this.serverPageSize, CoordinateType.Server);
                SendOut(res, SycDrawCmdType.Resource);
            }
        }

        /// <summary>
        /// True only while SynResourceData is rendering a PDF.
        /// </summary>
        private bool isLoadingPDF = false;

        /// <summary>
        /// Fits the image inside one page while keeping its aspect ratio, and centres it on the
        /// page at offsety. Example: a 1000×1414 page and an 816×1056 image give ratios 0.816 and
        /// 0.747, so the width is fitted: width 1000, height 1056×1000/816 = 1294, X 0 and Y
        /// (1414-1294)/2 = 60 plus offsety.
        /// </summary>
        private InsertImageMeta CreateResourceImgMeta(Image src, int offsety)
        {
            InsertImageMeta creimgMeta = new InsertImageMeta();
            creimgMeta.srcImg = src;
            creimgMeta.scaleX = 0;
            creimgMeta.scaleY = 0;
            creimgMeta.positionType = InsertImagePositionType.NextPage;
            creimgMeta.imgType = InsertImageType.RGB;
            float scalex = (float)src.Width / this.realPageSize.Width;
            float scaley = (float)src.Height / this.realPageSize.Height;
            float zoom = 1;
            if (scalex < scaley)
            {
                creimgMeta.targetRect.Width = (int)((src.Width * this.realPageSize.Height * zoom / src.Height));
                creimgMeta.targetRect.Height = (int)(this.realPageSize.Height * zoom);
            }
            else
            {
                creimgMeta.targetRect.Height = (int)((src.Height * this.realPageSize.Width * zoom / src.Width));
                creimgMeta.targetRect.Width = (int)(this.realPageSize.Width * zoom);
            }
            creimgMeta.targetRect.X = (this.realPageSize.Width - creimgMeta.targetRect.Width) / 2;
            creimgMeta.targetRect.Y = (this.realPageSize.Height - creimgMeta.targetRect.Height) / 2 + offsety;
            creimgMeta.pointyType = PointYType.AllPage;
            // The final StartPoint overrides the earlier NextPage, so InsertImage keeps the
            // centred Y computed here.
            creimgMeta.positionType = InsertImagePositionType.StartPoint;
            return creimgMeta;
        }


        #region 处理向外发送绘画相关命令

        /// <summary>
        /// The single exit for every outgoing command; a null command is ignored.
        /// </summary>
        private void SendOut(object cmd, SycDrawCmdType type)
        {
            if (cmd != null)
            {
                if (Global.IsLocalTest && mainDrawFrm.mUserType != UserType.teacher)
                {
                    if (sendTestCmdCallBack != null)
                    {
                        sendTestCmdCallBack(cmd, type);
                    }
                }
                else
                {
                    if (this.sendOutCmdCallBack != null)
                    {
                        this.sendOutCmdCallBack(cmd, type);
                    }
                }
            }
        }

        /// <summary>
        /// 处理接受到的远端绘画命令
        /// </summary>
        /// <param name="cmd">绘画命令对象</param>
        /// <param name="type">绘画类型</param>
        public void ReceivedCmd(object cmd, SycDrawCmdType type)
        {
            // Applies a command received from the peer on the UI thread. Its points and rectangles
            // are converted from server coordinates. Nothing handled here is sent back.
            if (cmd == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ReceivedCmd(cmd, type);
                }));
            }
            else
            {
                if (cmd == null)
                {
                    return;
                }
                switch (type)
                {
                    case SycDrawCmdType.Line:
                        //变换点大小
                        SyncDrawLinesCmd scd = (SyncDrawLinesCmd)cmd;
                        // Line and Eraser commands become DrawMeta objects in local coordinates
                        // and take the same path as local strokes, with the meta marked so it is
                        // not re-sent.
                        DrawMeta dpoint = SyncCmdBll.GetDrawMetaInfoFromLinCmd(scd, this.realPageSize, this.serverPageSize);
                        dp_LocalDrawLineEvent(dpoint);
                        break;
                    case SycDrawCmdType.Eraser:
                        SyncDrawLinesCmd ecd = (SyncDrawLinesCmd)cmd;
                        DrawMeta epoint = SyncCmdBll.GetEraserDrawMetaInfoFromLinCmd(ecd, this.realPageSize, this.serverPageSize);
                        dp_LocalDrawLineEvent(epoint);
                        break;
                    case SycDrawCmdType.Imge:
                        //变换点大小
                        SyncCompressImage imgcmd = (SyncCompressImage)cmd;
                        // Eraser images are disposed and dropped without drawing.
                        if (imgcmd.imgShowType == SyncImageShowType.eraser)
                        {
                            imgcmd.image.Dispose();
                            return;
                        }
                        imgcmd.ConvertRectToLocalPoint(this.realPageSize, this.serverPageSize);
                        InsertImageMeta newimgmeta = new InsertImageMeta();
                        newimgmeta.srcImg = imgcmd.image;
                        newimgmeta.imgShowType = imgcmd.imgShowType;
                        newimgmeta.pointyType = PointYType.AllPage;
                        newimgmeta.positionType = InsertImagePositionType.StartPoint;
                        newimgmeta.targetRect = imgcmd.rect;
                        // The received rectangle is drawn one pixel taller than it arrived.
                        newimgmeta.targetRect.Height += 1;
                        newimgmeta.scaleX = 0;
                        newimgmeta.scaleY = 0;
                        InsertImage(newimgmeta, false, 10);
                        break;
                    case SycDrawCmdType.Rotate:
                        // The rectangle is made local and split into pages, then replayed through
                        // SyncRotateLocalImage without re-showing the selection.
                        SyncRotateCmd sr = (SyncRotateCmd)cmd;
                        sr.ConvertToLocalRect(this.realPageSize, this.serverPageSize);

                        DrawMeta drawmetapoint = new DrawMeta();
                        drawmetapoint.startPoint = sr.rect.Location;
                        drawmetapoint.endPoint = new Point(sr.rect.Right, sr.rect.Bottom);
                        drawmetapoint.pointyType = PointYType.AllPage;
                        var selpages = SplitDrawRectToMetaList(ref drawmetapoint);
                        this.SyncRotateLocalImage(sr, selpages, false);
                        break;
                    case SycDrawCmdType.Dock:
                        SyncDockViewCmd sd = (SyncDockViewCmd)cmd;
                        // Dock and resource commands are applied with sending turned off.
                        SyncDockFromData(sd, null, false);
                        break;
                    case SycDrawCmdType.Resource:
                        SyncResource res = (SyncResource)cmd;
                        SynResourceData(res, false);
                        break;
                    case SycDrawCmdType.Reward:
                        SyncSendReward reAward = (SyncSendReward)cmd;
                        ReceivedSyncSendRewardData(reAward);
                        break;
                    case SycDrawCmdType.Question:
                        SyncSendQuestion question = (SyncSendQuestion)cmd;
                        ReceiveSyncSendQuestionData(question);
                        break;
                }

            }
        }

        #endregion

        #region 习题卡内容相关

        /// <summary>
        /// Places a question overlay at drawBottom and reserves its height. It sends a title image
        /// of that strip to the peer and fills the strip locally with white. A null meta does
        /// nothing.
        /// </summary>
        public void AddQuestionDetailFrm(LessonImgMeta meta, int index)
        {
            if (meta == null)
            {
                return;
            }
            // The full-size detail form is created once, as a non-top-level child hidden until an
            // overlay asks to show it.
            if (_checkLessonImgDetailFrm == null)
            {
                _checkLessonImgDetailFrm = new CheckLessonImgDetailForm(CheckLessonImgDetailForm.ShowMode.Max);
                _checkLessonImgDetailFrm.TopLevel = false;
                _checkLessonImgDetailFrm.Visible = false;
                _checkLessonImgDetailFrm.Location = new Point(5, 1);
                this.Controls.Add(_checkLessonImgDetailFrm);
            }

            QuestionDetailComponent qFrm = new QuestionDetailComponent(meta);
            Point drawbottompoint = new Point(0, this.drawBottom);
            qFrm.SetDefaultLocation(drawbottompoint);
            qFrm.SetCurShowIndexText(index.ToString());
            // Maximising an overlay loads that overlay's own meta into the shared detail form and
            // shows it at the top.
            qFrm.ShowMaxHandler += delegate (object s, EventArgs r)
            {
                _checkLessonImgDetailFrm.SetLessonMeta(meta);

                _checkLessonImgDetailFrm.Location = new Point(_checkLessonImgDetailFrm.Location.X, 1);
                _checkLessonImgDetailFrm.BringToFront();
                _checkLessonImgDetailFrm.Visible = true;

                _checkLessonImgDetailFrm.curShowMode = CheckLessonImgDetailForm.ShowMode.Max;
            };
            this.questionDetailFrmList.Add(qFrm);
            this.Controls.Add(qFrm);
            qFrm.BringToFront();
            qFrm.Focus();
            // jpg lessons show the overlay with SetQfrmVisual(false); other image types with true.
            if (meta.m_eImgType == LessonImgType.jpg)
            {
                qFrm.SetQfrmVisual(false);
            }
            else
            {
                qFrm.SetQfrmVisual(true);
            }
            qFrm.Show();
            this.RefreshQuestionDetailFrmLocation();
            // drawBottom is raised by the overlay's height before the strip is filled, so later
            // Append and NextPage images go below the overlay.
            this.drawBottom += qFrm.Height;

            // The peer receives a drawn title image for the strip. Locally the strip is a white
            // image behind the overlay control.
            Rectangle syncrect = new Rectangle(drawbottompoint.X, drawbottompoint.Y, this.realPageSize.Width, qFrm.Height);
            var syncimag = qFrm.DrawStuQuestionIndexTitleImg(index, syncrect.Width, syncrect.Height);
            this.syncImageToRemote(syncimag, syncrect);

            InsertImageMeta imgmeta = new InsertImageMeta();
            imgmeta.srcImg = ImageHelper.CreateImage(new SolidBrush(Color.White), syncrect.Width, syncrect.Height);
            imgmeta.targetRect = syncrect;
            imgmeta.imgType = InsertImageType.RGB;
            imgmeta.scaleX = 0;
            imgmeta.scaleY = 0;
            imgmeta.pointyType = PointYType.AllPage;
            imgmeta.positionType = InsertImagePositionType.StartPoint;
            imgmeta.imgShowType = SyncImageShowType.normal;
            // appendval 0 here, because drawBottom already includes the strip.
            InsertImage(imgmeta, false, 0);
        }

        /// <summary>
        /// Shows a centred score-status hint for the previous image at drawBottom, reserves its
        /// height plus 10 pixels and sends the hint's image to the peer. Either model being null
        /// does nothing.
        /// </summary>
        public void AddIndexScoreHint(int index, UserType user, ScoreIndexHintModel scoreHintIndexMode, ScoreIndexHintModel preScoreHintIndexMode)
        {
            if (scoreHintIndexMode == null || preScoreHintIndexMode == null)
            {
                return;
            }
            IndexScoreStatusHint statusHint = new IndexScoreStatusHint();
            Point drawbottompoint = new Point((this.ClientSize.Width - statusHint.Width) / 2, this.drawBottom);
            statusHint.SetDefaultLocation(drawbottompoint);
            // The display uses the previous model and its hasScore flag; scoreHintIndexMode is
            // only checked for null.
            statusHint.SetCurShowIndex(user, preScoreHintIndexMode, preScoreHintIndexMode.hasScore);
            this.indexHintList.Add(statusHint);
            this.Controls.Add(statusHint);
            statusHint.BringToFront();
            statusHint.Show();
            this.drawBottom += statusHint.Height + 10;

            var imgRET = statusHint.DrawStuIndexCourseEndImg(index, false);
            int wd = imgRET.Width;
            int wh = imgRET.Height;
            // The sent image is centred on the hint's centre. Client width 1000 and hint width 400
            // put the hint at X 300, centred at 500, so a 600-wide image is sent at X 200.
            int ssx = drawbottompoint.X + statusHint.Width / 2;
            int ssy = drawbottompoint.Y;
            int teamx = ssx - wd / 2;
            int teamy = ssy;
            this.syncImageToRemote(imgRET, new Rectangle(teamx, teamy, wd, wh));
        }

        /// <summary>
        /// Overlays keep a default position in board Y. Default Y 3000, padding 20 and scroll 2500
        /// place one at 520 in the control.
        /// </summary>
        private void RefreshIndexScoreHintLocation()
        {
            foreach (var item in this.indexHintList)
            {
                var p = item.GetDefaultLocaitonPoint();
                var yfix = p.Y + this.paddingval - this.flp_MainPage.VerticalScroll.Value;
                item.Location = new Point(item.Location.X, yfix);
            }
        }

        private void RefreshQuestionDetailFrmLocation()
        {
            foreach (var item in this.questionDetailFrmList)
            {
                var p = item.GetDefaultLocaitonPoint();
                var yfix = p.Y + this.paddingval - this.flp_MainPage.VerticalScroll.Value;

                item.Location = new Point(item.Location.X, yfix);
            }
        }
        #endregion

        #region 翻页按钮
        /// <summary>
        /// Moves up by more than one screen. Value 2000 and LargeChange 500 give a target of 1500,
        /// and the 0.4 scale in SetToVisible makes the scroll 1300, clamped at 0.
        /// </summary>
        private void bt_toUp_Click(object sender, EventArgs e)
        {
            int targety = this.flp_MainPage.VerticalScroll.Value - this.flp_MainPage.VerticalScroll.LargeChange;
            if (targety <= 0)
            {
                targety = 0;
            }
            SetToVisible(targety, true, 0.4f);
            UpdatePageIndex();
        }

        /// <summary>
        /// Moves down by less than one screen. Value 2000 and LargeChange 500 give a target of
        /// 2500, and SetToVisible scrolls to 2300.
        /// </summary>
        private void bt_toDown_Click(object sender, EventArgs e)
        {
            int targety = this.flp_MainPage.VerticalScroll.Value + this.flp_MainPage.VerticalScroll.LargeChange;
            SetToVisible(targety, true, 0.4f);
            UpdatePageIndex();
        }
        #endregion


        #region 画笔
        CheckLessonImgDetailForm _checkLessonImgDetailFrm;
        #endregion


        #region 打分部分
        TeacherScoreDataManager _TeacherScoreDateManger;

        /// <summary>
        /// 在课堂中插入图片：1.把图片画上去 2.把图片信息放到List 3.发送习题卡信息 4.判断习题卡类型 5.创建ScoreModel看情况放入list 
        /// </summary>
        /// <param name="meta"></param>
        int indexItem = 0;
        /// <summary>
        /// Becomes true the first time a choice question is inserted on a teacher board, so the
        /// important-tip dialog is tried at most once per board. QuickToastShowBll decides
        /// separately whether it actually appears.
        /// </summary>
        bool bAppear = false;
        /// <summary>
        /// Adds one lesson image. Each image gets the next 1-based index and a score model, and its
        /// upload starts. On a teacher board it also gets a hint for the previous image and a
        /// question overlay, and the score button is shown. Null input does nothing.
        /// </summary>
        public void InsertLessonImgData(LessonImgMeta meta)
        {
            if (meta == null || meta.insertImgMeta == null)
            {
                return;
            }
            indexItem++;

            // The manager is created on first use. Its upload callback sends the question command
            // to the peer once an image is uploaded.
            if (_TeacherScoreDateManger == null)
            {
                _TeacherScoreDateManger = new TeacherScoreDataManager(this.mUserType);
                _TeacherScoreDateManger.ImgUploadDelegateCallBack += GenerateAndSendQuestionCmd;
                _TeacherScoreDateManger.Reset();
            }
            this.currentScoreIndexMode = _TeacherScoreDateManger.AddNewScoreModel(indexItem);
            _TeacherScoreDateManger.UpLoadInsertImgMeta(meta, indexItem, this.mUserType);

            if (mUserType == UserType.teacher)
            {
                // Index 1 has no previous model, so the first image gets no hint.
                var preSocreHintIndexMode = _TeacherScoreDateManger.GetTargetModel(indexItem - 1);
                if (preSocreHintIndexMode != null)
                {
                    AddIndexScoreHint(preSocreHintIndexMode.index, UserType.teacher, currentScoreIndexMode, preSocreHintIndexMode);
                }

                // The hint and overlay are placed before the image and both raise drawBottom, so
                // an Append or NextPage image lands below them. The image is sent to the peer; the
                // overlays reach it as their own images.
                AddQuestionDetailFrm(meta, indexItem);

                InsertImage(meta.insertImgMeta, true);

                this.btn_Score.Visible = true;
                btn_Score.ShowText = string.Format("第{0}张打分", indexItem.ToString());

                // The score guide is tried only for the first image on this board.
                if (isAlreadyEntered == false)
                { PicScoreGuidShow(); }

                if (bAppear == false)
                {
                    if ((meta.questionObj != null) && ((meta.questionObj.QuesStyle == QuestionStyle.MULTI_CHOICE) || (meta.questionObj.QuesStyle == QuestionStyle.SINGLE_CHOICE)))
                    {
                        FrmImportantTipShow();
                        bAppear = true;
                    }
                }
            }
            else
            {
                InsertImage(meta.insertImgMeta, true);
            }
            this.SetNextFocus();
            isAlreadyEntered = true;
        }

        /// <summary>
        /// 选择题教师重要提示Show
        /// </summary>
        private void FrmImportantTipShow()
        {
            // Teacher boards only, and only while QuickToastShowBll still wants the tip shown. It
            // is modal, and the showing is recorded after it closes.
            if (mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.FrmImportantTip))
                {
                    frmImportantTip.ShowDialog();
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.FrmImportantTip);
                }
            }

        }

        /// <summary>
        /// isAlreadyEntered is set at the end of every InsertLessonImgData call. isAlreadyIn is set
        /// the first time a student receives a question with options.
        /// </summary>
        bool isAlreadyEntered = false;
        bool isAlreadyIn = false;
        /// <summary>
        /// Sends a question command for an uploaded image, using the image's originId when no id is
        /// given. Students treat a command whose options are empty as having nothing to answer.
        /// </summary>
        private void GenerateAndSendQuestionCmd(LessonImgMeta meta, string questionid = "")
        {
            if (meta == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(questionid))
            {
                questionid = meta.originId;
            }
            // Single and multiple choice send their options and answers joined with commas, for
            // example options "A,B,C,D" and answers "B".
            if (meta.questionObj != null && (meta.questionObj.QuesStyle == QuestionStyle.SINGLE_CHOICE || meta.questionObj.QuesStyle == QuestionStyle.MULTI_CHOICE))
            {
                SyncSendQuestion question = new SyncSendQuestion();
                question.questionId = questionid;
                question.options = string.Join(",", meta.questionObj.options.ToArray());
                question.answers = string.Join(",", meta.questionObj.answers.ToArray());
                question.stuanswers = "";
                SendOut(question, SycDrawCmdType.Question);
            }
            else
            {
                SyncSendQuestion question = new SyncSendQuestion();
                question.questionId = questionid;
                question.options = "";
                question.answers = "";
                question.stuanswers = "";
                SendOut(question, SycDrawCmdType.Question);
            }

        }

        #endregion

        #region 拦截鼠标 滚轮消息事件
        public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
        {
            if (msg.Msg == 0x200)
            {
                if (msg.Msg == 0x201 || msg.Msg == 0x300) return false;

                Control curControl = System.Windows.Forms.Control.FromHandle(msg.HWnd);
                if (curControl != null)
                {

                    //鼠标处于这个控件上
                    Point mousePos = System.Windows.Forms.Control.MousePosition;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置鼠标样式
        /// </summary>
        /// <param name="cur"></param>
        public void SetMouseIcon(Cursor cur)
        {
            this.Cursor = cur;
        }
        #endregion

        #region 设置按钮状态相关

        /// <summary>
        /// Clicking the full-board guide hides it and lets the main form show its own chart guide.
        /// </summary>
        private void pic_Guid_Click(object sender, EventArgs e)
        {
            if (sender == null) { return; }

            HidePicGuide();
        }

        public void HidePicGuide()
        {
            this.pic_Guid.Visible = false;
            if (mainDrawFrm != null)
            {
                mainDrawFrm.ShowPicChartShow();
            }
        }
        /// <summary>
        /// 判断罗伯特笔相关动态链接库是否存在
        /// </summary>
        /// <returns></returns>
        private bool IsRobotDllExist()
        {
            // True only when both pen DLLs are in the running root folder. It is checked before
            // every use of RobotPenHelper.Instance in this class.
            string dllpath1 = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "RobotpenGateway.dll");
            string dllpath2 = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "RobotUsbWrapper.dll");
            if (File.Exists(dllpath1) && File.Exists(dllpath2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 按钮状态设置相关

        /// <summary>
        /// A status of 0 means the pointer is outside the button or the popup is closed; any other
        /// value means inside or open. Only btn_Score switches between two different images.
        /// </summary>
        public void SetTargetBtnBackImg(Control btn, int status)
        {
            if (btn == btn_Praise)                                  //表扬按键状态
            {
                if (status == 0)                                    //在按钮区域之外
                {
                    this.btn_Praise.Image = Properties.Resources.表情互动;
                }
                else                                                //在按钮区域之内
                {
                    this.btn_Praise.Image = Properties.Resources.表情互动;
                }
            }
            else if (btn == btn_Thanks)
            {
                if (status == 0)                                    //在按钮区域之外
                {
                    this.btn_Praise.Image = Properties.Resources.表情互动;
                }
                else                                                //在按钮区域之内
                {
                    this.btn_Praise.Image = Properties.Resources.表情互动;
                }
            }
            else if (btn == btn_Score)                              //打分按键状态
            {
                if (status == 0)                                    //在按钮区域之外
                {
                    this.btn_Score.Image = Properties.Resources.connectclass_img_btn_default;

                }
                else                                                //在按钮区域之内
                {
                    this.btn_Score.Image = Properties.Resources.connectclass_img_btn_pressed;
                }
            }
        }

        #region 表扬模块
        /// <summary>
        /// Builds the teacher's reward popup. Choosing an item sends the reward, and opening or
        /// closing the popup updates the button image.
        /// </summary>
        private void InitialPraiseRelated()
        {
            praiseGifToolBar = new GifItemToolBar(true, this.mUserType);
            praiseGifToolBar.eventPraiseThanksSelectSendCallBack += praiseGifToolBar_eventPraiseThanksSelectSendCallBack;
            praiseGifToolBar.dlg_PopupVisibleDelegate += new GifItemToolBar.PopupVisibleDelegate(praiseGifToolBar_dlg_PopupVisibleDelegate);
        }

        /// <summary>
        /// SetTargetBtnBackImg实现
        /// </summary>
        /// <param name="visible">是否显示</param>
        private void praiseGifToolBar_dlg_PopupVisibleDelegate(bool visible)
        {
            if (visible)
            {
                SetTargetBtnBackImg(btn_Praise, 1);
            }
            else
            {
                SetTargetBtnBackImg(btn_Praise, 0);
            }
        }

        /// <summary>
        /// 老师表扬显示
        /// </summary>
        public void PraiseTeacherGuidShow()
        {
            // Teacher boards only. QuickToastShowBll decides whether the praise guide still needs
            // to appear, and the call records the showing with a count of 2.
            if (this.mUserType == UserType.teacher && QuickToastShowBll.IsNeedToShow(QuickShowEnum.Praise))
            {
                Toast_PraiseGuide.StartShow(Toast_PraiseGuide.Location);
                QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Praise, 2);
            }
        }

        /// <summary>
        /// Records a statistics event, then opens the reward popup to the left of the button at
        /// offset (5, 30).
        /// </summary>
        private void btn_Praise_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bfsryby.ToString());

            praiseGifToolBar.ShowPopupAtLeft(btn_Praise, new Point(5, 30));

            return;
        }

        /// <summary>
        /// Shows the reward animation for a received reward on the UI thread. Teacher rewards are
        /// shown to the student, and student thanks are shown to the teacher.
        /// </summary>
        public void ReceivedSyncSendRewardData(SyncSendReward sendReawrd)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ReceivedSyncSendRewardData(sendReawrd);
                }));
            }
            else
            {
                if (sendReawrd.sendFrom == RewardSendRole.Teacher)
                {
                    Font desFnt = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                    Color desColor = Color.FromArgb(51, 51, 3);
                    Size imgSize = new Size(245, 255);
                    Size desRect = new Size(220, 200);
                    Size disSize = new Size(245, 25);

                    Image iconImg;
                    // Reward types 1 to 5 pick an icon; any other value uses the first icon.
                    switch (sendReawrd.rewardType)
                    {
                        case 1:
                            iconImg = Properties.Resources.学生赞;
                            break;
                        case 2:
                            iconImg = Properties.Resources.学生666;
                            break;
                        case 3:
                            iconImg = Properties.Resources.学生棒棒哒;
                            break;
                        case 4:
                            iconImg = Properties.Resources.学生Perfect;
                            break;
                        case 5:
                            iconImg = Properties.Resources.学生VeryGood;
                            break;
                        default:
                            iconImg = Properties.Resources.学生赞;
                            break;
                    }

                    string toastShowStr = string.Format("老师表扬了你，奖励你2学分！");
                    // A synchronous task-operation request on the UI thread. With no error and
                    // data returned, the credit text is used when the first result's rewardNum is
                    // 5 or less, and the encouragement text otherwise. On an error the first text
                    // stays.
                    var p = FudaoBeApi.PostQUAVIRIXTaskOperation(2001);
                    var errorType = p.CurrentErrorType;
                    var data = p.finaleObj;
                    var takeP = (List<TakeOperatioResult>)data;
                    if (errorType == HttpCommonErrorType.NoError && p.finaleObj != null)
                    {
                        if (takeP.Count != 0 && takeP[0].rewardNum <= 5)
                        {
                            toastShowStr = string.Format("老师表扬了你，奖励你2学分！");
                        }
                        else
                        {
                            toastShowStr = string.Format("老师表扬了你，要继续努力哦！");
                        }
                    }
                    GifItemMode.ShowItemMode(iconImg, toastShowStr, desFnt, desColor, this.pageBackGroundColor, imgSize, desRect, disSize, ShowLocation.CenterScreen, 2);
                }
                else if (sendReawrd.sendFrom == RewardSendRole.Student)
                {
                    // Thanks types 1 to 4 pick an icon, any other value the first one, and the
                    // text is fixed.
                    Font desFnt = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                    Color desColor = Color.FromArgb(51, 51, 3);
                    Size imgSize = new Size(245, 255);
                    Size desRect = new Size(220, 200);
                    Size disSize = new Size(245, 25);

                    Image iconImg;
                    switch (sendReawrd.rewardType)
                    {
                        case 1:
                            iconImg = Properties.Resources.老师送花;
                            break;
                        case 2:
                            iconImg = Properties.Resources.老师送心;
                            break;
                        case 3:
                            iconImg = Properties.Resources.老师太棒了;
                            break;
                        case 4:
                            iconImg = Properties.Resources.老师谢谢;
                            break;
                        default:
                            iconImg = Properties.Resources.老师送花;
                            break;
                    }

                    string toastShowStr = string.Format("学生向你表示了感谢！");
                    GifItemMode.ShowItemMode(iconImg, toastShowStr, desFnt, desColor, this.pageBackGroundColor, imgSize, desRect, disSize, ShowLocation.CenterScreen, 2);
                }

            }

        }

        /// <summary>
        /// Sends the chosen reward to the student, shows the same animation to the teacher and
        /// reports the praise for this session on a background worker. A null item does nothing.
        /// </summary>
        private void praiseGifToolBar_eventPraiseThanksSelectSendCallBack(GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    praiseGifToolBar_eventPraiseThanksSelectSendCallBack(gifitem);
                }));
            }
            else
            {
                SyncSendReward sendReward = new SyncSendReward()
                {
                    sendFrom = RewardSendRole.Teacher,
                    rewardType = gifitem.rewardType
                };
                //需要发送命令
                SendOut(sendReward, SycDrawCmdType.Reward);

                Font desFnt = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                Color desColor = Color.FromArgb(51, 51, 3);
                Size imgSize = new Size(245, 255);
                Size desRect = new Size(220, 200);
                Size disSize = new Size(245, 25);

                Image iconImg;
                switch (sendReward.rewardType)
                {
                    case 1:
                        iconImg = Properties.Resources.学生赞;
                        break;
                    case 2:
                        iconImg = Properties.Resources.学生666;
                        break;
                    case 3:
                        iconImg = Properties.Resources.学生棒棒哒;
                        break;
                    case 4:
                        iconImg = Properties.Resources.学生Perfect;
                        break;
                    case 5:
                        iconImg = Properties.Resources.学生VeryGood;
                        break;
                    default:
                        iconImg = Properties.Resources.学生赞;
                        break;
                }

                string toastshowStr = string.Format("已表扬学生{0}", gifitem.discripition);

                GifItemMode.ShowItemMode(iconImg, toastshowStr, desFnt, desColor, this.pageBackGroundColor, imgSize, desRect, disSize, ShowLocation.CenterParent, 2);

                #region 表扬计次模块
                //老师表扬/感谢计次
                QUAVIRIXSessionIdPraise sessionPraise = new QUAVIRIXSessionIdPraise();
                // The session ID and reward type are posted off the UI thread; the result is not
                // read.
                sessionPraise.quavirixSessionId = Global.getSessionID();
                sessionPraise.rewardType = gifitem.rewardType;
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(delegate (object s, DoWorkEventArgs args)
                {
                    TeacherFlatApi.PostQUAVIRIXSessionIdPraise(sessionPraise);
                });
                bw.RunWorkerAsync();
                #endregion
            }
        }

        private void btn_Praise_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            // Hover images change only while the popup is closed, so an open popup keeps its
            // button state.
            if (praiseGifToolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 1);
            }
        }

        private void btn_Praise_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            //鼠标经过任意状态下停留 是否需要显示弹出列表信息 是：不管样式是否相同 都悬浮。否：在外面就恢复默认值。在里面悬浮
            if (praiseGifToolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }
        #endregion

        #region 感谢模块

        /// <summary>
        /// 感谢类ToolBar初始化
        /// </summary>
        public void InitialThanks()
        {
            // Builds the student's thanks popup, created in Load for students and parents only.
            thxGiftTolBar = new GifItemToolBar(true, this.mUserType);
            thxGiftTolBar.eventPraiseThanksSelectSendCallBack += thxGiftTolBar_eventPraiseThanksSelectSendCallBack;
            thxGiftTolBar.dlg_PopupVisibleDelegate += new GifItemToolBar.PopupVisibleDelegate(thxGiftTolBar_dlg_PopupVisibleDelegate);
        }

        /// <summary>
        /// Within this class the count only goes up, once per thanks sent. Once it reaches 10,
        /// btn_Thanks_Click shows a modal notice instead of the popup.
        /// </summary>
        public int thanksClickTimes = 0;

        /// <summary>
        /// SetTargetBtnBackImg回调
        /// </summary>
        /// <param name="visible">是否显示</param>
        private void thxGiftTolBar_dlg_PopupVisibleDelegate(bool visible)
        {
            if (visible)
            {
                SetTargetBtnBackImg(btn_Thanks, 1);
            }
            else
            {
                SetTargetBtnBackImg(btn_Thanks, 0);
            }
        }

        /// <summary>
        /// 学生感谢Guide
        /// </summary>
        private void ThanksGuidSHow()
        {
            // Student and parent boards only. QuickToastShowBll decides whether the thanks guide
            // still needs to appear.
            if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Thanks))
                {
                    Toast_ThanksGuide.StartShow(Toast_ThanksGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Thanks, 2);
                }
            }
        }

        private void btn_Thanks_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bdz.ToString());

            // The limit is checked before the popup opens. The counter itself is increased when an
            // item is actually sent.
            if (thanksClickTimes >= 10)
            {
                var nf = new FrmAlert(AlertType.Yes, "操作提示", "有点频繁哦，下节课再感谢吧~");
                nf.ShowDialog();
                return;
            }
            thxGiftTolBar.ShowPopupAtLeft(btn_Thanks, new Point(5, 30));
        }

        /// <summary>
        /// Sends the chosen thanks to the teacher, shows the animation and reports the thanks on a
        /// background worker. A null item does nothing.
        /// </summary>
        private void thxGiftTolBar_eventPraiseThanksSelectSendCallBack(GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    thxGiftTolBar_eventPraiseThanksSelectSendCallBack(gifitem);
                }));
            }
            else
            {
                SyncSendReward sendReward = new SyncSendReward()
                {
                    sendFrom = RewardSendRole.Student,
                    rewardType = gifitem.rewardType
                };
                //需要发送命令
                SendOut(sendReward, SycDrawCmdType.Reward);

                Font desFnt = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                Color desColor = Color.FromArgb(51, 51, 3);
                Size imgSize = new Size(245, 255);
                Size desRect = new Size(220, 200);
                Size disSize = new Size(245, 25);

                Image iconImg;
                switch (sendReward.rewardType)
                {
                    case 1:
                        iconImg = Properties.Resources.老师送花;
                        break;
                    case 2:
                        iconImg = Properties.Resources.老师送心;
                        break;
                    case 3:
                        iconImg = Properties.Resources.老师太棒了;
                        break;
                    case 4:
                        iconImg = Properties.Resources.老师谢谢;
                        break;
                    default:
                        iconImg = Properties.Resources.老师送花;
                        break;
                }

                #region 感谢计次
                thanksClickTimes++;
                string distr = string.Format("");
                // A synchronous task-operation request on the UI thread. The animation text stays
                // empty unless the request succeeds with data, and then depends on whether the
                // first result's rewardNum is 5 or less.
                var p = FudaoBeApi.PostQUAVIRIXTaskOperation(2002);
                var errorType = p.CurrentErrorType;
                var data = p.finaleObj;
                var takeP = (List<TakeOperatioResult>)data;
                if (errorType == HttpCommonErrorType.NoError && p.finaleObj != null)
                {
                    if (takeP.Count != 0 && takeP[0].rewardNum <= 5)
                    {
                        distr = string.Format("已发出感谢，奖励你2学分！");
                    }
                    else
                    {
                        distr = string.Format("老师已收到你的感谢！");
                    }
                }

                GifItemMode.ShowItemMode(iconImg, distr, desFnt, desColor, this.pageBackGroundColor, imgSize, desRect, disSize, ShowLocation.CenterParent, 2);

                QUAVIRIXSessionIdThanks sessionIdThanks = new QUAVIRIXSessionIdThanks();
                sessionIdThanks.sessionId = Global.getSessionID();
                sessionIdThanks.rewardType = gifitem.rewardType;
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(delegate (object s, DoWorkEventArgs args)
                {
                    FudaoBeApi.PostQUAVIRIXSessionIdThanks(sessionIdThanks);
                });
                bw.RunWorkerAsync();
                #endregion
            }
        }
        private void btn_Thanks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            if (thxGiftTolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 1);
            }
        }

        private void btn_Thanks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button btn = (Button)sender;
            //鼠标经过任意状态下停留 是否需要显示弹出列表信息 是：不管样式是否相同 都悬浮。否：在外面就恢复默认值。在里面悬浮
            if (thxGiftTolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }
        #endregion

        #region 打分模块
        /// <summary>
        /// Only a left press inside the 25×25 square at (0, 25) of the guide image closes it.
        /// </summary>
        private void pic_ScoreGuid_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                int temp = 25;
                Rectangle CloseBtnRect = new Rectangle(0, temp, temp, temp);
                if (CloseBtnRect.Contains(e.Location))
                {
                    HidePicScoreGuid();
                }
            }
        }

        /// <summary>
        /// The guide is removed from its parent as well as hidden, so later PicScoreGuidShow calls
        /// cannot bring it back.
        /// </summary>
        private void HidePicScoreGuid()
        {
            this.pic_ScoreGuid.Visible = false;
            if (this.pic_ScoreGuid.Parent != null)
            {
                this.pic_ScoreGuid.Parent.Controls.Remove(this.pic_ScoreGuid);
            }
        }
        /// <summary>
        /// 打分GUideShow
        /// </summary>
        private void PicScoreGuidShow()
        {
            // Teacher boards only; on any other board the guide is removed.
            if (this.mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ScoreBtn))
                {
                    this.pic_ScoreGuid.Visible = true;
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ScoreBtn, 2);
                }
            }
            else
            {
                HidePicScoreGuid();
            }
        }

        private void btn_Score_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Control btn = (Control)sender;
            SetTargetBtnBackImg(btn, 1);
        }

        private void btn_Score_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Control btn = (Control)sender;
            SetTargetBtnBackImg(btn, 0);
        }

        Point scoreBtnOriginPoint;
        /// <summary>
        /// Stores the press time and the point inside the button. MouseMove and MouseUp use them to
        /// tell a click from a drag.
        /// </summary>
        private void btn_Score_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                mouseDownTime = DateTime.Now;
                scoreBtnOriginPoint = e.Location;
            }
        }

        /// <summary>
        /// Drags the button once it has been held for at least 1000 ms. The new position is the
        /// press offset applied to the current location, clamped to the control's client area minus
        /// the button size and a 25-pixel margin.
        /// </summary>
        private void btn_Score_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Control ctr = sender as Control;
            int borderRight = this.ClientSize.Width - this.btn_Score.Width - 25;
            int bordeBottom = this.ClientSize.Height - this.btn_Score.Height - 25;
            if (e.Button == MouseButtons.Left)
            {
                if (TimeHelper.GetTwoTimeDiffMS(mouseDownTime, DateTime.Now) < clickToMoveSlash)
                {
                    return;
                }
                var movedp = ctr.Location;
                Point newpoint = new Point(movedp.X + (e.X - this.scoreBtnOriginPoint.X), ctr.Location.Y + (e.Y - this.scoreBtnOriginPoint.Y));
                if (newpoint.X < 0)
                {
                    newpoint.X = 0;
                }
                if (newpoint.X > borderRight)
                {
                    newpoint.X = borderRight;
                }
                if (newpoint.Y < 0)
                {
                    newpoint.Y = 0;
                }
                if (newpoint.Y > bordeBottom)
                {
                    newpoint.Y = bordeBottom;
                }
                ctr.Location = newpoint;
            }
        }

        /// <summary>
        /// A release within 500 ms of the press opens the scoring form. Any other release takes a
        /// screenshot of the screen under the button as its new background, disposing the previous
        /// one.
        /// </summary>
        private void btn_Score_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (TimeHelper.GetTwoTimeDiffMS(mouseDownTime, DateTime.Now) < clickTimeSlash)
                {
                    TeacherScoreFrmShow();
                    return;
                }
            }
            // The snapshot is copied from the screen at the button's current position, so it shows
            // whatever is drawn there at that moment, the button included.
            if (btn_Score.BackgroundImage != null)
            {
                btn_Score.BackgroundImage.Dispose();
                btn_Score.BackgroundImage = null;
            }
            Size imgsize = btn_Score.Size;
            Bitmap newimg = new Bitmap(imgsize.Width, btn_Score.Size.Height);
            Graphics g = Graphics.FromImage(newimg);
            Point sp = btn_Score.Parent.PointToScreen(btn_Score.Location);
            g.CopyFromScreen(sp, new Point(0, 0), newimg.Size);
            btn_Score.BackgroundImage = newimg;
        }

        /// <summary>
        /// Opens the scoring form only when the current image has not been scored. Confirming in
        /// the form stores the score and elapsed time, posts both, and marks the button as scored.
        /// </summary>
        public void TeacherScoreFrmShow()
        {
            if (!currentScoreIndexMode.hasScore)
            {
                var frm = new FrmScore();
                frm.SetFrmScoreIndex(currentScoreIndexMode);
                // endTime is the milliseconds since the lesson began. hasScore is set before
                // posting, so a second click does nothing.
                frm.ScoreValDelegateCallBack += new FrmScore.ScoreValDelegate((val) =>
                {
                    currentScoreIndexMode.endTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.CurrentFudaoData.beginTime, DateTime.Now);
                    currentScoreIndexMode.hasScore = true;
                    currentScoreIndexMode.teacherScoreValue = val;
                    _TeacherScoreDateManger.PostCurIndexModelResoleTimeInfo(currentScoreIndexMode.index);
                    _TeacherScoreDateManger.PostCurIndexModelScoreVal(currentScoreIndexMode.index);
                });
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btn_Score.ShowText = string.Format("第{0}张已打分", currentScoreIndexMode.index);
                    SetTargetBtnBackImg(btn_Score, 1);
                    ToastShowControl.ShowToast(ToastType.Success, "打分成功！");
                }
                else
                {
                    SetTargetBtnBackImg(btn_Score, 0);
                }
            }
        }

        /// <summary>
        /// Stores and posts the elapsed time for the latest image without a score; needs at least
        /// one inserted lesson image.
        /// </summary>
        public void PatchLastPicture()
        {
            //已拍教材页数传ScoreIndexHintModel index
            this.currentScoreIndexMode.endTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.CurrentFudaoData.beginTime, DateTime.Now);
            _TeacherScoreDateManger.PostCurIndexModelResoleTimeInfo(currentScoreIndexMode.index);
        }
        /// <summary>
        /// A click on the score button hides the score guide if it is showing.
        /// </summary>
        private void btn_Score_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (this.pic_ScoreGuid.Visible)
            {
                this.pic_ScoreGuid.Visible = false;
            }
        }
        #endregion

        #region ---------------------------销毁按钮 选择题部分----------------------
        /// <summary>
        /// 析构选择题功能模块
        /// </summary>
        public void DisposeAnsSelectedComp()
        {
            // Hides and disposes the answer-selection form and forgets it; safe when none exists.
            if (this.ansSelectedComp != null)
            {
                this.ansSelectedComp.Visible = false;
                this.ansSelectedComp.Dispose();
                this.ansSelectedComp = null;
            }
        }

        /// <summary>
        /// 选择题Show
        /// </summary>
        private void BtnChooseAnswerGuidShow()
        {
            // Student and parent boards only. QuickToastShowBll decides whether the choose-answer
            // guide still needs to appear.
            if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.StuAnswerBtn))
                {
                    Toast_ChooseAnswerGuide.StartShow(Toast_ChooseAnswerGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.StuAnswerBtn, 2);
                }
            }
        }
        #endregion
        #endregion

        #region 选择题答题相关
        AnswerSelectedComponent ansSelectedComp;
        /// <summary>
        /// ansComponent析构初始化
        /// </summary>
        private void InitialAnswerSelectedComponent()
        {
            // Any previous form is disposed first, so each board holds one top-most answer form at
            // a time. Its answer and visibility events are wired here.
            DisposeAnsSelectedComp();
            ansSelectedComp = new AnswerSelectedComponent();
            ansSelectedComp.ShowInTaskbar = false;
            ansSelectedComp.BringToFront();
            ansSelectedComp.Visible = false;
            ansSelectedComp.TopMost = true;
            ansSelectedComp.stuSendQuestionAnswerHandleCallBack += new AnswerSelectedComponent.StuSendQuestionAnswerHandle(ansSelectedComp_stuSendQuestionAnswerHandleCallBack);
            ansSelectedComp.VisibleChanged += new EventHandler(ansSelectedComp_VisibleChanged);
        }


        /// <summary>
        /// AnsSelectedComp可见性改变事件。把图标和Component的位置定位于屏幕，确保在最顶层。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ansSelectedComp_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the form becomes visible it is repositioned next to the board and raised
            // to the top.
            if (sender == null)
            {
                return;
            }
            if (ansSelectedComp.Visible)
            {
                this.SetAnsSelectedComponentLocation();
                this.ansSelectedComp.BringToFront();
                this.ansSelectedComp.TopMost = true;
            }
        }
        /// <summary>
        /// Places the answer form below bt_toDown at the board's right edge, and puts the guide 62
        /// pixels left of and 15 pixels below it. The form's visual rectangle is set to the board's
        /// client area.
        /// </summary>
        private void SetAnsSelectedComponentLocation()
        {
            if (this.ansSelectedComp == null)
            {
                return;
            }
            int temp = this.ansSelectedComp.Height + this.bt_toDown.Height + 34;
            Point targetBtnLoc = new Point(this.Width - this.ansSelectedComp.Width - this.paddingval - this.Scroll_Bar_Wid - 9, this.bt_toDown.Location.Y + temp - this.ansSelectedComp.Height);
            // The form is a top-level window when it has no parent, so its position and visual
            // rectangle are converted to screen coordinates. That conversion needs this board to
            // have a Parent.
            if (this.ansSelectedComp.Parent == null)
            {
                targetBtnLoc = this.PointToScreen(targetBtnLoc);
            }
            this.ansSelectedComp.Location = targetBtnLoc;
            int leftval = 62;
            int topval = 15;
            this.Toast_ChooseAnswerGuide.Location = new Point(ansSelectedComp.Location.X - leftval, ansSelectedComp.Location.Y + topval);

            Rectangle visualrect = new Rectangle();
            visualrect.Location = new Point(0, 0);
            if (this.ansSelectedComp.Parent == null)
            {
                visualrect.Location = this.Parent.PointToScreen(this.Location);
            }
            visualrect.Size = this.ClientSize;
            ansSelectedComp.visualRect = visualrect;
        }


        /// <summary>
        /// 接收的SyncSendQuestion数据
        /// </summary>
        /// <param name="sendQuestion"></param>
        public void ReceiveSyncSendQuestionData(SyncSendQuestion sendQuestion)
        {
            // On student boards, hands an incoming question to the answer form. On teacher boards,
            // shows a modal dialog with the student's answer and whether it was right.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ReceiveSyncSendQuestionData(sendQuestion);
                }));
            }
            else
            {
                if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
                {
                    if (ansSelectedComp == null)
                    {
                        InitialAnswerSelectedComponent();
                    }
                    ansSelectedComp.SetQuestion(sendQuestion);
                    // A question with options counts as a choice question. The guide is shown and
                    // the form positioned only for the first one.
                    if (sendQuestion.options != "")
                    {
                        if (!isAlreadyIn)
                        {
                            BtnChooseAnswerGuidShow();
                            SetAnsSelectedComponentLocation();
                        }
                        isAlreadyIn = true;
                    }

                }

                // Teachers receive the student's answer as a question command and see the
                // comparison against the correct answer.
                if (this.mUserType == UserType.teacher)
                {
                    #region 选择题答题判断代码
                    //判断Answers和stdAnswer是否一致
                    if (sendQuestion.IsStuanswersSameWithAnswer)
                    {
                        string strMsg = string.Format("学生选择的是{0} 答案是{1}，学生作正确，快夸奖学生吧~", sendQuestion.stuanswers, sendQuestion.answers);
                        FrmAlert frm = new FrmAlert(AlertType.Yes, "学生作答结果", strMsg);
                        frm.SetBtnYesText(string.Format("知道了"));
                        frm.ShowDialog();
                    }
                    else
                    {
                        string strMsg = string.Format("学生选择的是{0} 答案是{1}，学生作答错误，了解孩子错在哪里，并解决孩子问题吧~", sendQuestion.stuanswers, sendQuestion.answers);
                        FrmAlert frm = new FrmAlert(AlertType.Yes, "学生作答结果", strMsg);
                        frm.SetBtnYesText(string.Format("知道了"));
                        frm.ShowDialog();
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// ansSelectedComp学生回答后调用
        /// </summary>
        /// <param name="syncStuSendQuestion"></param>
        private void ansSelectedComp_stuSendQuestionAnswerHandleCallBack(SyncSendQuestion syncStuSendQuestion)
        {
            // Sends the student's answer and hides the choose-answer guide. On student boards it
            // then shows praise for a right answer or an encouraging toast for a wrong one. A null
            // answer does nothing.
            if (syncStuSendQuestion == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ansSelectedComp_stuSendQuestionAnswerHandleCallBack(syncStuSendQuestion);
                }));
                // The marshalled call does all the work, so this return keeps the feedback below
                // from running twice.
                return;
            }
            else
            {
                this.SendOut(syncStuSendQuestion, SycDrawCmdType.Question);
                if (this.Toast_ChooseAnswerGuide.Visible)
                {
                    Toast_ChooseAnswerGuide.Visible = false;
                }
            }
            // The student's feedback runs on the UI thread after the answer has been sent.
            if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
            {
                #region 作答结果判断代码
                // A right answer plays the reward animation with no text.
                if (syncStuSendQuestion.IsStuanswersSameWithAnswer)
                {
                    #region 修改方案
                    Font desFnt = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                    Color desColor = Color.FromArgb(51, 51, 3);
                    Size imgSize = new Size(245, 255);
                    Size desRect = new Size(220, 200);
                    Size disSize = new Size(245, 25);
                    Image iconImg = Properties.Resources.学生666;
                    string toastShowStr = string.Format("");
                    GifItemMode.ShowItemMode(iconImg, toastShowStr, desFnt, desColor, this.pageBackGroundColor, imgSize, desRect, disSize, ShowLocation.CenterParent, 2);
                    #endregion
                }
                else
                {
                    // A wrong answer shows a transparent toast sized to the measured text.
                    string toastStr = string.Format("不对哦,问问老师吧~继续加油相信你");
                    Graphics g = this.CreateGraphics();

                    Font desFnt = new Font("Microsoft YaHei UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                    var sizeDis = g.MeasureString(toastStr, desFnt);
                    ToastShowControl.ShowToast(ToastType.None, toastStr, sizeDis, Color.Transparent, Color.FromArgb(119, 135, 149), null, ShowLocation.CenterScreen, 2);
                }
                #endregion
            }
            this.ansSelectedComp.BringToFront();//保险起见Top化
            this.ansSelectedComp.TopMost = true;//保险起见Top化
        }

        /// <summary>
        /// Any interaction with the answer form hides the choose-answer guide.
        /// </summary>
        private void ansSelectedComp_stuClickedSubmitBtnHandleCallBack()
        {
            if (this.Toast_ChooseAnswerGuide.Visible)
            {
                Toast_ChooseAnswerGuide.Visible = false;
            }
        }
        private void ansSelectedComp_stuClickedOptionBtnHandleCallBack()
        {
            if (this.Toast_ChooseAnswerGuide.Visible)
            {
                Toast_ChooseAnswerGuide.Visible = false;
            }
        }

        #endregion
        //文字
        FrmABTextEdit frmTextBox;

        /// <summary>
        /// TextBox初始化
        /// </summary>
        private void InitialFrmTextBxoComponent()
        {
            DisposeFrmTextBxoComp();
            this.frmTextBox = new FrmABTextEdit();
            this.frmTextBox.ShowInTaskbar = false;
            this.frmTextBox.BringToFront();
            this.frmTextBox.Visible = false;
            this.frmTextBox.TopMost = true;
        }

        /// <summary>
        /// 响应TextBox依赖的DB析构
        /// </summary>
        private void DisposeFrmTextBxoComp()
        {
            if (this.frmTextBox != null)
            {
                this.frmTextBox.Visible = false;
                this.frmTextBox.Dispose();
                this.frmTextBox = null;
            }
        }

        /// <summary>
        /// Reset runs first, so pages, the timer, the pen callback and the image folder are
        /// released before the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Reset();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawBoard));
            this.flp_MainPage = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.btn_Thanks = new System.Windows.Forms.Button();
            this.btn_Praise = new System.Windows.Forms.Button();
            this.lbl_gifExpression = new System.Windows.Forms.Label();
            this.bt_toUp = new System.Windows.Forms.Button();
            this.bt_toDown = new System.Windows.Forms.Button();
            this.pic_ScoreGuid = new System.Windows.Forms.PictureBox();
            this.pic_Guid = new System.Windows.Forms.PictureBox();
            this.Toast_ThanksGuide = new sellaVio.FrmHint.ToastShowImgInfoControl();
            this.Toast_PraiseGuide = new sellaVio.FrmHint.ToastShowImgInfoControl();
            this.Toast_ChooseAnswerGuide = new sellaVio.FrmHint.ToastShowImgInfoControl();
            this.btn_Score = new sellaVio.View.CommonContrls.EllipsePicBox();
            this.Toast_scoreGuide = new sellaVio.FrmHint.ToastShowImgInfoControl();
            this.flp_MainPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ScoreGuid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Guid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Score)).BeginInit();
            this.SuspendLayout();
            // 
            // flp_MainPage
            // 
            this.flp_MainPage.AutoScroll = true;
            this.flp_MainPage.BackColor = System.Drawing.SystemColors.Control;
            this.flp_MainPage.Controls.Add(this.panel_Top);
            this.flp_MainPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_MainPage.Location = new System.Drawing.Point(0, 0);
            this.flp_MainPage.Margin = new System.Windows.Forms.Padding(4);
            this.flp_MainPage.Name = "flp_MainPage";
            this.flp_MainPage.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.flp_MainPage.Size = new System.Drawing.Size(1043, 541);
            this.flp_MainPage.TabIndex = 1;
            this.flp_MainPage.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_MainPage_Scroll);
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.panel_Top.Location = new System.Drawing.Point(17, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(1004, 19);
            this.panel_Top.TabIndex = 0;
            // 
            // btn_Thanks
            // 
            this.btn_Thanks.BackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Thanks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Thanks.FlatAppearance.BorderSize = 0;
            this.btn_Thanks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Thanks.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Thanks.ForeColor = System.Drawing.Color.Transparent;
            this.btn_Thanks.Image = global::sellaVio.Properties.Resources.表情互动;
            this.btn_Thanks.Location = new System.Drawing.Point(451, 266);
            this.btn_Thanks.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Thanks.Name = "btn_Thanks";
            this.btn_Thanks.Size = new System.Drawing.Size(55, 50);
            this.btn_Thanks.TabIndex = 72;
            this.btn_Thanks.TabStop = false;
            this.btn_Thanks.UseVisualStyleBackColor = false;
            this.btn_Thanks.Click += new System.EventHandler(this.btn_Thanks_Click);
            this.btn_Thanks.MouseEnter += new System.EventHandler(this.btn_Thanks_MouseEnter);
            this.btn_Thanks.MouseLeave += new System.EventHandler(this.btn_Thanks_MouseLeave);
            // 
            // btn_Praise
            // 
            this.btn_Praise.BackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Praise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Praise.FlatAppearance.BorderSize = 0;
            this.btn_Praise.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Praise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Praise.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Praise.ForeColor = System.Drawing.Color.Transparent;
            this.btn_Praise.Image = global::sellaVio.Properties.Resources.表情互动;
            this.btn_Praise.Location = new System.Drawing.Point(504, 254);
            this.btn_Praise.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Praise.Name = "btn_Praise";
            this.btn_Praise.Size = new System.Drawing.Size(55, 50);
            this.btn_Praise.TabIndex = 71;
            this.btn_Praise.TabStop = false;
            this.btn_Praise.UseVisualStyleBackColor = false;
            this.btn_Praise.Click += new System.EventHandler(this.btn_Praise_Click);
            this.btn_Praise.MouseEnter += new System.EventHandler(this.btn_Praise_MouseEnter);
            this.btn_Praise.MouseLeave += new System.EventHandler(this.btn_Praise_MouseLeave);
            // 
            // lbl_gifExpression
            // 
            this.lbl_gifExpression.BackColor = System.Drawing.Color.Transparent;
            this.lbl_gifExpression.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_gifExpression.Image = ((System.Drawing.Image)(resources.GetObject("lbl_gifExpression.Image")));
            this.lbl_gifExpression.Location = new System.Drawing.Point(333, 125);
            this.lbl_gifExpression.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_gifExpression.Name = "lbl_gifExpression";
            this.lbl_gifExpression.Size = new System.Drawing.Size(140, 125);
            this.lbl_gifExpression.TabIndex = 1;
            this.lbl_gifExpression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_toUp
            // 
            this.bt_toUp.BackColor = System.Drawing.Color.Transparent;
            this.bt_toUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_toUp.BackgroundImage")));
            this.bt_toUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_toUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_toUp.FlatAppearance.BorderSize = 0;
            this.bt_toUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_toUp.ForeColor = System.Drawing.Color.Black;
            this.bt_toUp.Location = new System.Drawing.Point(41, 0);
            this.bt_toUp.Margin = new System.Windows.Forms.Padding(4);
            this.bt_toUp.Name = "bt_toUp";
            this.bt_toUp.Size = new System.Drawing.Size(35, 32);
            this.bt_toUp.TabIndex = 9;
            this.bt_toUp.TabStop = false;
            this.bt_toUp.UseVisualStyleBackColor = false;
            this.bt_toUp.Click += new System.EventHandler(this.bt_toUp_Click);
            // 
            // bt_toDown
            // 
            this.bt_toDown.BackColor = System.Drawing.Color.Transparent;
            this.bt_toDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_toDown.BackgroundImage")));
            this.bt_toDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_toDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_toDown.FlatAppearance.BorderSize = 0;
            this.bt_toDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_toDown.ForeColor = System.Drawing.Color.Black;
            this.bt_toDown.Location = new System.Drawing.Point(0, 0);
            this.bt_toDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.bt_toDown.Name = "bt_toDown";
            this.bt_toDown.Size = new System.Drawing.Size(35, 32);
            this.bt_toDown.TabIndex = 6;
            this.bt_toDown.TabStop = false;
            this.bt_toDown.UseVisualStyleBackColor = false;
            this.bt_toDown.Click += new System.EventHandler(this.bt_toDown_Click);
            // 
            // pic_ScoreGuid
            // 
            this.pic_ScoreGuid.Image = global::sellaVio.Properties.Resources.connectclass_icon_score;
            this.pic_ScoreGuid.Location = new System.Drawing.Point(133, 0);
            this.pic_ScoreGuid.Margin = new System.Windows.Forms.Padding(4);
            this.pic_ScoreGuid.Name = "pic_ScoreGuid";
            this.pic_ScoreGuid.Size = new System.Drawing.Size(321, 75);
            this.pic_ScoreGuid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_ScoreGuid.TabIndex = 1;
            this.pic_ScoreGuid.TabStop = false;
            this.pic_ScoreGuid.Visible = false;
            this.pic_ScoreGuid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_ScoreGuid_MouseDown);
            // 
            // pic_Guid
            // 
            this.pic_Guid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Guid.Image = global::sellaVio.Properties.Resources.tutor_img_scyd;
            this.pic_Guid.Location = new System.Drawing.Point(0, 0);
            this.pic_Guid.Margin = new System.Windows.Forms.Padding(4);
            this.pic_Guid.Name = "pic_Guid";
            this.pic_Guid.Size = new System.Drawing.Size(1043, 541);
            this.pic_Guid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Guid.TabIndex = 1;
            this.pic_Guid.TabStop = false;
            this.pic_Guid.Click += new System.EventHandler(this.pic_Guid_Click);
            // 
            // Toast_ThanksGuide
            // 
            this.Toast_ThanksGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_ThanksGuide.CloseClickRect = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.Toast_ThanksGuide.Location = new System.Drawing.Point(436, 98);
            this.Toast_ThanksGuide.Margin = new System.Windows.Forms.Padding(5);
            this.Toast_ThanksGuide.Name = "Toast_ThanksGuide";
            this.Toast_ThanksGuide.ShowImg = global::sellaVio.Properties.Resources.connectclass_icon_remind;
            this.Toast_ThanksGuide.ShowSeconds = 2;
            this.Toast_ThanksGuide.Size = new System.Drawing.Size(192, 75);
            this.Toast_ThanksGuide.TabIndex = 75;
            // 
            // Toast_PraiseGuide
            // 
            this.Toast_PraiseGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_PraiseGuide.CloseClickRect = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.Toast_PraiseGuide.Location = new System.Drawing.Point(628, 98);
            this.Toast_PraiseGuide.Margin = new System.Windows.Forms.Padding(5);
            this.Toast_PraiseGuide.Name = "Toast_PraiseGuide";
            this.Toast_PraiseGuide.ShowImg = global::sellaVio.Properties.Resources.connectclass_icon_praise_guide;
            this.Toast_PraiseGuide.ShowSeconds = 2;
            this.Toast_PraiseGuide.Size = new System.Drawing.Size(356, 75);
            this.Toast_PraiseGuide.TabIndex = 74;
            // 
            // Toast_ChooseAnswerGuide
            // 
            this.Toast_ChooseAnswerGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_ChooseAnswerGuide.CloseClickRect = new System.Drawing.Rectangle(200, 18, 25, 25);
            this.Toast_ChooseAnswerGuide.Location = new System.Drawing.Point(361, 232);
            this.Toast_ChooseAnswerGuide.Margin = new System.Windows.Forms.Padding(5);
            this.Toast_ChooseAnswerGuide.Name = "Toast_ChooseAnswerGuide";
            this.Toast_ChooseAnswerGuide.ShowImg = global::sellaVio.Properties.Resources.connectclass_tost_tj;
            this.Toast_ChooseAnswerGuide.ShowSeconds = 20000;
            this.Toast_ChooseAnswerGuide.Size = new System.Drawing.Size(307, 75);
            this.Toast_ChooseAnswerGuide.TabIndex = 73;
            // 
            // btn_Score
            // 
            this.btn_Score.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Score.Image = global::sellaVio.Properties.Resources.connectclass_img_btn_default;
            this.btn_Score.Location = new System.Drawing.Point(17, 22);
            this.btn_Score.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Score.Name = "btn_Score";
            this.btn_Score.ShowText = "";
            this.btn_Score.Size = new System.Drawing.Size(69, 65);
            this.btn_Score.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Score.TabIndex = 1;
            this.btn_Score.TabStop = false;
            this.btn_Score.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Score.Visible = false;
            this.btn_Score.Click += new System.EventHandler(this.btn_Score_Click);
            this.btn_Score.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseDown);
            this.btn_Score.MouseEnter += new System.EventHandler(this.btn_Score_MouseEnter);
            this.btn_Score.MouseLeave += new System.EventHandler(this.btn_Score_MouseLeave);
            this.btn_Score.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseMove);
            this.btn_Score.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Score_MouseUp);
            // 
            // Toast_scoreGuide
            // 
            this.Toast_scoreGuide.BackColor = System.Drawing.Color.Transparent;
            this.Toast_scoreGuide.CloseClickRect = new System.Drawing.Rectangle(8, 18, 20, 20);
            this.Toast_scoreGuide.Location = new System.Drawing.Point(665, 0);
            this.Toast_scoreGuide.Margin = new System.Windows.Forms.Padding(5);
            this.Toast_scoreGuide.Name = "Toast_scoreGuide";
            this.Toast_scoreGuide.ShowImg = global::sellaVio.Properties.Resources.connectclass_icon_score;
            this.Toast_scoreGuide.ShowSeconds = 2000;
            this.Toast_scoreGuide.Size = new System.Drawing.Size(320, 75);
            this.Toast_scoreGuide.TabIndex = 1;
            // 
            // DrawBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Toast_ThanksGuide);
            this.Controls.Add(this.Toast_PraiseGuide);
            this.Controls.Add(this.Toast_ChooseAnswerGuide);
            this.Controls.Add(this.btn_Score);
            this.Controls.Add(this.btn_Thanks);
            this.Controls.Add(this.btn_Praise);
            this.Controls.Add(this.lbl_gifExpression);
            this.Controls.Add(this.bt_toUp);
            this.Controls.Add(this.bt_toDown);
            this.Controls.Add(this.pic_ScoreGuid);
            this.Controls.Add(this.Toast_scoreGuide);
            this.Controls.Add(this.pic_Guid);
            this.Controls.Add(this.flp_MainPage);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DrawBoard";
            this.Size = new System.Drawing.Size(1043, 541);
            this.Load += new System.EventHandler(this.DrawBoard_Load);
            this.flp_MainPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ScoreGuid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Guid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Score)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The scrolling panel holding panel_Top followed by the DrawPage controls in creation
        /// order. This class treats its VerticalScroll.Value as the board Y at the top of the
        /// viewport.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp_MainPage;
        /// <summary>
        /// A spacer at the top of the page flow, padingval pixels tall and page-wide, or hidden
        /// when padingval is zero or less.
        /// </summary>
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Button bt_toUp;
        private System.Windows.Forms.Button bt_toDown;
        private System.Windows.Forms.PictureBox pic_Guid;
        private System.Windows.Forms.Label lbl_gifExpression;
        private System.Windows.Forms.Button btn_Praise;
        private System.Windows.Forms.Button btn_Thanks;
        /// <summary>
        /// The draggable score button. It starts hidden and is shown by InsertLessonImgData on
        /// teacher boards.
        /// </summary>
        private sellaVio.View.CommonContrls.EllipsePicBox btn_Score;
        private sellaVio.FrmHint.ToastShowImgInfoControl Toast_scoreGuide;
        private sellaVio.FrmHint.ToastShowImgInfoControl Toast_ChooseAnswerGuide;
        private sellaVio.FrmHint.ToastShowImgInfoControl Toast_PraiseGuide;
        private sellaVio.FrmHint.ToastShowImgInfoControl Toast_ThanksGuide;
        private System.Windows.Forms.PictureBox pic_ScoreGuid;
        #endregion
    }
}
