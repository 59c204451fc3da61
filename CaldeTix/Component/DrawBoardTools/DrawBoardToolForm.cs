/*
 * Hosts the drawing-board tool layer: a borderless form whose WhiteSmoke background is also its
 * TransparencyKey, so only its tool panels, pop-ups and spinner show over the class window beneath
 * it. It registers with UIMessageDisptcher when constructed, and HandleMessage routes named events
 * (tips, network state, observers, thanks/praise gifs, scoring, answer clicker, loading spinner,
 * courseware list) to private show methods, most of which move their work onto the UI thread with
 * BeginInvoke or Invoke. init, run on Load, builds the right-side container, toasts, chart board,
 * toolbar, video window and media sliders. Toolbar clicks and hovers toggle the sub-panels, and
 * the panels' callbacks push pen, eraser, shape, blackboard, gif and image actions to
 * WhiteBoardManager. Dispose unregisters the handler before closing the windows this form created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using WhiteBoardDll;
using TalveLix.Models;
using UserType = FenvaTix.Core.CoreApi.AppUserType;
using TalveLix.Component;
using TalveLix.Util;
using TalveLix.Log;
using YxFudao_PC.View.ClassRoom_new;
using CaldeTix.Component.ThanksPraise;
using CaldeTix.Process.Common;
using CaldeTix.Process.Common.Config;
using CaldeTix.Process.WhiteBoard;
using CaldeTix.Component.Score;
using CaldeTix.Component.Guide;
using CaldeTix.Process.Media;
using CaldeTix.Component.Resource;
using ChartStyle = TalveLix.Models.ChartStyle;

namespace CaldeTix.Component.DrawBoardTools
{
    public partial class DrawBoardToolForm : Form,IUIMessageHandler
    {
        #region UI field

        /// <summary>
        /// Right-docked panel created in init; its boardType decides what ShowImBoard and
        /// ShowResBoard report. It is null until Load has run, so those properties and
        /// ShowRightContainer throw NullReferenceException if used earlier.
        /// </summary>
        private DrawBoardRightContainer rightContainer;
        /// <summary>
        /// State tip toast; closeClassToastHint sets it to null, and showDisconnectHint then treats
        /// the state tip as not showing.
        /// </summary>
        private ClassToastFrm classStateTipToast = null;
        private ClassToastShadow classStateTipToastShadow = null;
        /// <summary>
        /// Network-disconnect toast; showDisconnectHint recreates it through
        /// initClassNetworkTipToast if closeClassNetworkTipToast has nulled it.
        /// </summary>
        private DisconnectToast classNetworkTipToast = null;
        private ClassToastShadow classNetworkTipToastShadow = null;
        /// <summary>
        /// Shadow window for the observer toast; unlike the other two shadows it is owned by
        /// ParentForm rather than Owner.
        /// </summary>
        private ClassToastShadow observerToastShadow = null;
        private ObserverToast observerToast = null;
        /// <summary>
        /// Chart surface handed to WhiteBoardManager through SetChartFrm in initChartDrawBoard.
        /// </summary>
        private ChartDrawBoard chartDrawBoard = null;
        private int nowStage = 0;
        /// <summary>
        /// Set by OnFormMinimize; while true, toasts are shown with their visible flag false so
        /// they stay hidden until the main window is restored.
        /// </summary>
        private bool isCurMainFormMinmized = false;
        /// <summary>
        /// Screen rectangle stored by ClassMainFormTopBottonRectangle and passed to the right
        /// container in init and to both guide backgrounds. Rectangle is a struct, so init hands
        /// over the value held at Load time; later calls only reach guides created afterwards.
        /// </summary>
        private Rectangle topBottonRec = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Video window created and shown-then-hidden in initVideo; it becomes visible only through
        /// the callbacks in getVideoAuth.
        /// </summary>
        private ClassVideoFrmView videoFrm;

        /// <summary>
        /// True only while the right container is visible with board type "聊天".
        /// </summary>
        public bool ShowImBoard
        {
            get
            {
                if (this.rightContainer.Visible && this.rightContainer.boardType == "聊天")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True only while the right container is visible with board type "资源";
        /// DrawBoardToolForm_KeyPress uses it to decide whether Enter is forwarded.
        /// </summary>
        public bool ShowResBoard
        {
            get
            {
                if (this.rightContainer.Visible && this.rightContainer.boardType == "资源")
                    return true;
                else
                    return false;
            }
        }

        #endregion UI field

        #region Resource switch

        /// <summary>
        /// Upper limit on how many times CheckShowGuide may open the answer-click guide over this
        /// form's lifetime; each display decrements it, so at most two guides appear.
        /// </summary>
        private int showGuideTimes = 2;

        /// <summary>
        /// Floating courseware list, created with the form, configured in
        /// InitUsedCoursewaresInClassComboBox, filled and placed by the
        /// ShowCoursewaresComboBoxEvent message and disposed in Dispose.
        /// </summary>
        private FloaterWindowShadow usedCoursewaresInClassComboBox = new FloaterWindowShadow();

        #endregion Resource switch

        /// <summary>
        /// Registration happens here, before Load, so messages can arrive before init has built the
        /// toasts, container and chart board.
        /// </summary>
        public DrawBoardToolForm()
        {
            InitializeComponent();
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        /// <summary>
        /// All runtime setup is deferred to Load, so an Owner assigned before Show is already in
        /// place when initVideo and the toast setup read this.Owner.
        /// </summary>
        private void DrawBoardToolForm_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// Order matters: the score click handler and right container come first, the toasts and
        /// chart board next, and the toolbar after them because initToolStrip places the sub-panels
        /// relative to the toolbar's computed position.
        /// </summary>
        private void init()
        {
            ucSocreIndex.ClickHandler += this.teacherScoreIndexClickCallback;

            rightContainer = new DrawBoardRightContainer();
            rightContainer.Dock = DockStyle.Right;
            rightContainer.Visible = false;
            rightContainer.BringToFront();
            // Passes the top rectangle as it stands now; a later ClassMainFormTopBottonRectangle
            // call does not update the container.
            rightContainer.SetTopRectangletoHookClick(topBottonRec);
            this.Controls.Add(this.rightContainer);

            initClassStateTipToast();

            initClassNetworkTipToast();

            initObserverToast();

            initChartDrawBoard();

            initToolStrip();

            initVideo();

            initHook();

            initMedia();

            InitUsedCoursewaresInClassComboBox();

            // KeyPreview lets the form's KeyPress handler see keys typed while a child control has
            // focus, which DrawBoardToolForm_KeyPress needs for Enter.
            KeyPreview = true;
        }

        #region Base function

        /// <summary>
        /// Moves and resizes the form to rect; the resize triggers OnSizeChanged, which recentres
        /// the loading spinner.
        /// </summary>
        public void SetClientRectangle(Rectangle rect)
        {
            this.Location = new Point(rect.X, rect.Y);
            this.Size = new Size(rect.Width, rect.Height);
        }

        /// <summary>
        /// Only stores the rectangle; neither the right container nor an already open guide is
        /// updated.
        /// </summary>
        public void ClassMainFormTopBottonRectangle(Rectangle toprec)
        {
            topBottonRec = toprec;
        }

        /// <summary>
        /// From a non-UI thread it re-enters itself through Invoke, which is synchronous, so the
        /// caller waits until the board has been selected and brought to the front.
        /// </summary>
        public void ShowRightContainer(string boardType)
        {
            if(this.InvokeRequired)
            {
                MethodInvoker action = () =>this.ShowRightContainer(boardType);
                this.Invoke(action);
            }
            else
            {
                this.rightContainer.Visible = true;
                this.rightContainer.SelectBoard(boardType);
                this.rightContainer.BringToFront();
            }
        }

        /// <summary>
        /// Dispatches on the exact event name; names not matched here are ignored. Each event
        /// expects a fixed payload shape, and a payload of the wrong type throws
        /// InvalidCastException or NullReferenceException inside the branch.
        /// </summary>
        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            // After disposal the message is dropped so late dispatches do not touch disposed
            // controls.
            if (this.IsDisposed)
                return;

            if (eventname == "ShowClassStateTip")
            {
                // Payload is object[] { string tip, int seconds }; per showClassStateTip, seconds
                // 0 keeps the tip up, a positive value hides it after that time and a negative
                // value uses the default time.
                object[] recData = data as object[];
                string tip = (string)recData[0];
                int seconds = (int)recData[1];
                showClassStateTip(tip, seconds);
            }
            else if (eventname == "ShowClassNetworkTip")
            {
                showDisconnectHint((string)data);
            }
            else if (eventname == "HideClassNetworkTip")
            {
                // true hides the hint through HideHint; false only hides the windows and raises
                // the toast's priority, which is what a state tip uses to take the top slot
                // temporarily.
                bool isonlytip = (bool)data;
                hideNetworkTipToast(isonlytip);
            }
            else if (eventname == "ShowObersverTip")
            {
                showObserverChange(data);
            }
            else if (eventname == "GifThanks")
            {
                showGifThanks(true, data);
            }
            else if (eventname == "GifPraise")
            {
                showGifThanks(false, data);
            }
            else if (eventname == "PictureTeacherSendQuestionHint")
            {
                showTeacherSendQuestionHintFrm();
            }
            else if (eventname == "PictureTeacherShowScoreIndexContrl")
            {
                showTeacherScoreIndexControl(data);
            }
            else if (eventname == "QuestionStudentAnsewerRight")
            {
                showStudentAnswerResult(data);
            }
            else if (eventname == "QuestionTeacherJudgeStudentAnswer")
            {
                showTeacherJudgeStudentAnswer(data);
            }
            else if (eventname == "QuestionStudentRecive")
            {
                showStudentAnswerClicker(data);
            }
            else if (eventname == "HookClick")
            {
                // Clears the toolbar's pen/rubber icon, then hides every sub-panel the mouse is
                // not over.
                this.ucToolStrip1.ResetPenRubber(null);
                HideAllTooBoard();
            }
            else if (eventname == "DocPreviewPage")
            {
                // A document preview opens the right container on its "资源" board.
                ShowRightContainer("资源");
            }
            else if (eventname == "WhiteBoardLoading")
            {
                bool show = (bool)data;
                // Invoke is synchronous, so the sender waits until the spinner's visibility has
                // changed; payload must be a bool.
                this.Invoke((MethodInvoker)(() => { this.picLoading.Visible = show; }));
            }
            else if (eventname == "ShowCoursewaresComboBoxEvent")
            {
                // Names longer than 11 characters are cut to their first 11 plus "...", so a
                // 15-character name becomes 14 characters. The items in the sender's list are
                // changed in place.
                List<FloaterWindowItemInfo> datas = (List<FloaterWindowItemInfo>)data;
                datas.ForEach((FloaterWindowItemInfo c) =>
                {
                    if (c.Name.Length > 11)
                        c.Name =  c.Name.Substring(0, 11) + "...";
                });
                this.usedCoursewaresInClassComboBox.TriangleCenter = true;
                this.usedCoursewaresInClassComboBox.InitControlItemV3(datas);
                // X centres the list under the course label: CoursePoint.X + ucNextPage1.X − (list
                // width − CourseLength) / 2; with the designer values 156 and 758, CourseLength 0
                // and a 300-pixel list, X = 156 + 758 − 150 = 764. Y adds the form's own
                // Location.Y to the label's position.
                this.usedCoursewaresInClassComboBox.Location = new Point(this.ucNextPage1.CoursePoint.X + this.ucNextPage1.Location.X
                    - (this.usedCoursewaresInClassComboBox.ClientSize.Width - this.ucNextPage1.CourseLength) / 2, this.ucNextPage1.CoursePoint.Y+this.Location.Y+ this.ucNextPage1.Location.Y);
                // Posted with BeginInvoke, so it runs after this handler returns; the list is
                // shown first and then resized to its hideSize.
                MethodInvoker action = () => {
                    usedCoursewaresInClassComboBox.Show();
                    this.usedCoursewaresInClassComboBox.Size = this.usedCoursewaresInClassComboBox.hideSize;
                };
                this.BeginInvoke(action);
            }
            else if (eventname == "CloseCoursewaresComboBoxEvent")
            {
                // Hidden asynchronously through BeginInvoke, matching the show path.
                MethodInvoker action = () => { usedCoursewaresInClassComboBox.Hide(); };
                this.BeginInvoke(action);
            }
        }

        /// <summary>
        /// The name is built from the instance's hash code, so each registered form reports its own
        /// handler name.
        /// </summary>
        public string GetHandlerName()
        {
            return "CaldeTix_" + this.GetHashCode().ToString();
        }

        /// <summary>
        /// Keep this list in step with the branches of HandleMessage; a name accepted here but not
        /// handled there is silently ignored.
        /// </summary>
        public bool IsInterestEvent(string eventname)
        {
            if (eventname == "ShowClassStateTip"
                || eventname == "ShowClassNetworkTip"
                || eventname == "HideClassNetworkTip"
                || eventname == "ShowObersverTip"
                || eventname == "GifThanks"
                || eventname == "GifPraise"
                || eventname == "PictureTeacherSendQuestionHint"
                || eventname == "PictureTeacherShowScoreIndexContrl"
                || eventname == "QuestionStudentAnsewerRight"
                || eventname == "QuestionTeacherJudgeStudentAnswer"
                || eventname == "QuestionStudentRecive"
                || eventname == "HookClick"
                || eventname == "DocPreviewPage"
                || eventname == "WhiteBoardLoading"
                || eventname == "ShowCoursewaresComboBoxEvent"
                || eventname == "CloseCoursewaresComboBoxEvent"
                )
            {
                return true;
            }

            return false;
        }
        #endregion Base function

        #region video

        /// <summary>
        /// Show followed by Visible = false creates the window while keeping it hidden; the window
        /// is owned by this form's Owner as it stands at Load.
        /// </summary>
        private void initVideo()
        {
            videoFrm = new ClassVideoFrmView();
            this.videoFrm.Location = new Point(63, 80);
        videoFrm.SetOwnerForm(this.Owner);
            this.videoFrm.BringToFront();
            this.videoFrm.Show();
            this.videoFrm.Visible = false;
        }

        /// <summary>
        /// Asks the video window to close all of its video windows; nothing happens if initVideo
        /// has not run.
        /// </summary>
        private void closeVideoFrm()
        {
            if (this.videoFrm != null)
            {
                this.videoFrm.ExitClassCloseAllVideoFrm();
            }
        }

        /// <summary>
        /// Wires the video manager and the video window to each other before requesting
        /// authorisation, and so must follow Load, which creates videoFrm.
        /// </summary>
        public void CheckVideoAuth()
        {
            MediaManager.GetInstance().GetVideoManger().SetClassVideoView(this.videoFrm);
            videoFrm.SetClassVideoPresenter(MediaManager.GetInstance().GetVideoManger());

            getVideoAuth();
        }

        /// <summary>
        /// Passes three callbacks to the video manager, which decides which of them to run: action2
        /// shows the window and opens video, action3 hides the window, action1 shows the video
        /// notice.
        /// </summary>
        public void getVideoAuth()
        {
            Action action2 = () =>
            {
                this.videoFrm.Visible = true;
                MediaManager.GetInstance().OpenVideo(true);
            };
            Action action3 = () =>
            {
                this.videoFrm.Visible = false;
            };
            Action action1 = () =>
            {
                showVideoHint(null);
            };
            MediaManager.GetInstance().GetVideoManger().GetVideoAuth(action2, action3, action1);
        }

        /// <summary>
        /// Posted to the UI thread and shown modally. For a teacher, confirming with OK updates the
        /// video hint config; for a student, OK posts a request to close the video windows. The
        /// data argument is not read.
        /// </summary>
        private void showVideoHint(object data)
        {
            this.BeginInvoke((MethodInvoker)delegate {
                FrmAlert dlg = new FrmAlert();
                if (Global.GetUsertype() == UserType.Teacher)
                {
                    string str = "尊敬的老师：\n本次课堂已开启视频上课功能，为了给学生更好的上课体验，视频上课中需要注意您的上课环境和行为举止，谢谢配合！";
                    dlg.ShowDialog("公告", str, "我知道了", string.Empty, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        MediaManager.GetInstance().GetVideoManger().UpdateVideoHintConfig();
                    }
                }
                else
                {
                    string str = "学生你好：\n为了给您更好的上课体验，" + Global.GetOtherNickname() + "开启了视频上课功能，上课中需要注意您的上课环境和行为举止，谢谢配合！";
                    dlg.ShowDialog("公告", str, "我知道了", string.Empty, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        MediaManager.GetInstance().PostCloseVideoWindows();
                    }
                }
            });
            
        }

        #endregion

        #region class state tip toast

        /// <summary>
        /// The toast and its shadow are separate windows owned by this form's Owner. When the state
        /// tip times out, the network toast's priority is dropped and, if it is still in its shown
        /// state, it is shown again, visible only if the main window is not minimised.
        /// </summary>
        private void initClassStateTipToast()
        {
            classStateTipToastShadow = new ClassToastShadow();
            classStateTipToastShadow.Owner = this.Owner;

            classStateTipToast = new ClassToastFrm();
            classStateTipToast.SetOwnerShadow(classStateTipToastShadow);
            classStateTipToast.SetShowTimeoutAction(() =>
            {
                if (classNetworkTipToast != null)
                {
                    classNetworkTipToast.SetPriority(false);

                    if (classNetworkTipToast.GetShowState())
                    {
                        classNetworkTipToast.ShowToastHint(!isCurMainFormMinmized, "");
                    }
                }
            });
        }

        /// <summary>
        /// 关闭顶部悬浮框
        /// </summary>
        private void closeClassToastHint()
        {
            // Setting the field to null afterwards turns later showClassStateTip calls into no-ops
            // and lets showDisconnectHint treat the state tip as absent.
            if (classStateTipToast != null)
            {
                classStateTipToast.CloseAll();
            }

            classStateTipToast = null;
        }

        /// <summary>
        /// 系统消息
        /// </summary>
        /// <param name="tip">内容</param>
        /// <param name="seconds">如果0，消息框一直显示；>0依据设定的时间后消失；负数为失败消息，为默认时间后消失；</param>
        private void showClassStateTip(string tip,int seconds = -1)
        {
            // From another thread the call is queued with BeginInvoke and returns at once, without
            // waiting for the tip to show.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => this.showClassStateTip(tip,seconds);
                this.BeginInvoke(action);
            }
            else
            {
                // Does nothing once closeClassToastHint has run or before init has created the
                // toast.
                if (classStateTipToastShadow != null && classStateTipToast != null)
                {
                    classStateTipToast.ShowToastHint(true, tip, seconds);

                    // Showing a state tip hides the network toast with raised priority instead of
                    // calling HideHint, so the state tip's timeout action can bring it back.
                    hideNetworkTipToast(false);
                }
            }
        }

        #endregion class state tip toast

        #region class network tip toast

        /// <summary>
        /// Builds the network toast and its shadow; also used to recreate them after
        /// closeClassNetworkTipToast.
        /// </summary>
        private void initClassNetworkTipToast()
        {
            classNetworkTipToastShadow = new ClassToastShadow();
            classNetworkTipToastShadow.Owner = this.Owner;

            classNetworkTipToast = new DisconnectToast();
            classNetworkTipToast.SetOwnerShadow(classNetworkTipToastShadow);
        }

        /// <summary>
        /// 关闭网络断开提示框
        /// </summary>
        private void closeClassNetworkTipToast()
        {
            if (classNetworkTipToast != null)
            {
                classNetworkTipToast.CloseAll();
            }

            // Set to null so showDisconnectHint knows to build a new toast.
            classNetworkTipToast = null;
        }

        /// <summary>
        /// Marshalled with BeginInvoke when called off the UI thread.
        /// </summary>
        private void showDisconnectHint(string text)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => this.showDisconnectHint(text);
                this.BeginInvoke(action);
            }
            else
            {
                // Already showing: a repeated disconnect message neither re-shows the toast nor
                // replaces its text.
                if (classNetworkTipToast != null && classNetworkTipToast.GetShowState())
                {
                    return;
                }

                if (classNetworkTipToast == null)
                {
                    initClassNetworkTipToast();
                }

                // Visible only if the main window is not minimised and no state tip is showing;
                // otherwise the toast is shown hidden and later revealed by the state tip's
                // timeout action or by OnFormMinimize(false).
                bool isVisibile = (!isCurMainFormMinmized) && (classStateTipToast == null || !classStateTipToast.GetShowState());
                classNetworkTipToast.ShowToastHint(isVisibile, text);
            }
        }

        /// <summary>
        /// 隐藏顶部网络消息
        /// </summary>
        private void hideNetworkTipToast(bool isChangeHintShowState = true)
        {
            // Asynchronous through BeginInvoke when called off the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => this.hideNetworkTipToast(isChangeHintShowState);
                this.BeginInvoke(action);
            }
            else
            {
                if (classNetworkTipToast == null)
                {
                    return;
                }

                // true clears the hint through HideHint; false hides the toast and its shadow and
                // raises priority without calling HideHint.
                if(isChangeHintShowState)
                {
                    classNetworkTipToast.HideHint();
                }
                else
                {
                    classNetworkTipToast.SetPriority(true);
                    classNetworkTipToast.Visible = false;
                    // The shadow is a separate window and must be hidden as well, or it would
                    // remain on screen.
                    classNetworkTipToastShadow.Visible = false;
                }
            }
        }

        #endregion class network tip toast

        #region observer toast

        /// <summary>
        /// Places the toast 20 pixels from the right and 35 from the bottom of the primary screen's
        /// working area; with a 1920×1040 area and a 300×100 toast it sits at (1600, 905). The
        /// size-change handler repeats the calculation and moves the shadow, so the toast stays
        /// anchored bottom-right as it grows.
        /// </summary>
        private void initObserverToast() {
            observerToastShadow = new ClassToastShadow();
            observerToastShadow.Owner = this.ParentForm;

            observerToast = new ObserverToast();
            observerToast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - observerToast.Width - 20, Screen.PrimaryScreen.WorkingArea.Height - observerToast.Height - 35);
            observerToast.SetFormShadow(observerToastShadow);
            observerToast.SetSizeChangeHandle(() =>
            {
                observerToast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - observerToast.Width - 20, Screen.PrimaryScreen.WorkingArea.Height - observerToast.Height - 35);
                observerToastShadow.Location = observerToast.Location;
            });
        }

        /// <summary>
        /// Posted to the UI thread; a null or empty list is ignored, and a payload that is not a
        /// List&lt;ObserverAction&gt; throws.
        /// </summary>
        private void showObserverChange(object data)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                List<ObserverAction> observers = (List<ObserverAction>)data;
                if (observers != null && observers.Count > 0)
                    observerToast.OnObserverChanged(observers);
            });
        }

        /// <summary>
        /// Only the toast is closed here; the field keeps its reference.
        /// </summary>
        private void closeObserverToast() {
            if (observerToast != null) {
                observerToast.CloseAll();
            }
        }

        #endregion observer toast

        #region tool strip

        /// <summary>
        /// All sub-panels start hidden and the toolbar is built in teacher or student mode. The
        /// toolbar is centred vertically: with the form height 720 and toolbar height 366, Y = (720
        /// − 366) / 2 = 177. The sub-panels sit at the toolbar's right edge at offsets 10, 50, 90,
        /// 130 and 210 from its top, and the student thumbs-up shares offset 130 with the
        /// blackboard. These positions use the height at Load; OnSizeChanged does not move them.
        /// </summary>
        private void initToolStrip()
        {
            this.ucToolPenBoard1.Visible = false;
            this.ucToolRubberBoard1.Visible = false;
            this.ucToolConvenientGraphics1.Visible = false;
            this.ucToolBlackBoard1.Visible = false;
            this.ucToolTeacherThumbsup1.Visible = false;
            this.ucToolStudentThumbsup1.Visible = false;
            if (Global.GetUsertype() == UserType.Teacher)
                this.ucToolStrip1.InitToolStrip(true);
            else
                this.ucToolStrip1.InitToolStrip(false);
            this.ucToolStrip1.Location = new Point(3, (this.Height - ucToolStrip1.Height) / 2);
            this.ucToolStrip1.ToolsStripMouseClickHandle += new MouseEventHandler(toolStripClickHandle);
            this.ucToolStrip1.toolsStripMouseEnterLeaveHandle  += new ucToolStrip.ToolsStripMouseEnterLeaveHandle(toolsStripShowAndHideHandle);

            this.ucToolPenBoard1.Location=new Point(ucToolStrip1.Right, ucToolStrip1.Top + 10);
           this.ucToolRubberBoard1.Location = new Point(ucToolStrip1.Right, ucToolStrip1.Top + 50);
            this.ucToolConvenientGraphics1.Location=new Point(ucToolStrip1.Right, ucToolStrip1.Top + 90);
            this.ucToolBlackBoard1.Location = new Point(ucToolStrip1.Right, ucToolStrip1.Top + 130);
            this.ucToolTeacherThumbsup1.Location = new Point(ucToolStrip1.Right, ucToolStrip1.Top + 210);
            this.ucToolStudentThumbsup1.Location = new Point(ucToolStrip1.Right, ucToolStrip1.Top + 130);
            this.ucToolConvenientGraphics1.initShape();
            this.ucToolTeacherThumbsup1.initImageAndText();
            this.ucToolStudentThumbsup1.initImageAndText();

            // The eraser width slider is limited to 15–300.
            this.ucToolRubberBoard1.SetSlidebarMaxAndMinValue(15, 300);
            initToolHandler();
        }

        /// <summary>
        /// Each panel's callback forwards the user's choice to WhiteBoardManager and then updates
        /// the toolbar icon: the pen sets an icon in the pen's colour, the other tools clear it
        /// with null.
        /// </summary>
        private void initToolHandler()
        {
            this.ucToolPenBoard1.PenChangeAction = (Pen pen) =>
            {
                WhiteBoardManager.GetInstance().SetClassPen(pen.Color, pen.Width);
                ucToolStrip1.ResetPenRubber(UI.getPenIcon(pen.Color));
            };

            this.ucToolRubberBoard1.RubberChangeAction = (int width) =>
            {
                WhiteBoardManager.GetInstance().SetClassEraser(width);
            };

            this.ucToolConvenientGraphics1.StyleSelectedAction=(int style)=>
            {
                 WhiteBoardManager.GetInstance().ChartSelect((ChartStyle)style);
                ucToolStrip1.ResetPenRubber(null);
            };

            // isDock true selects an area to dock from the current board image and does nothing if
            // a dock already exists; false selects an area and an angle to rotate.
            this.ucToolBlackBoard1.BlackBoardSelectedAction = (bool isDock) =>
            {
                if(isDock)
                {
                    if (WhiteBoardManager.GetInstance().IsDockExist())
                    {
                        return;
                    }

                    var imgmeta=WhiteBoardManager.GetInstance().GetImageMeta();
                    ScreenShotForm screenShotForm = new ScreenShotForm(imgmeta.srcImg, false, ScreenShotType.dockboard);
                    screenShotForm.Size = Size;
                    screenShotForm.Location = Location;
                    if (screenShotForm.ShowDialog() == DialogResult.OK)
                    {
                        // The selected zone's Y is shifted down by imgmeta.targetRect.Y before it
                        // is sent; a zone at Y 40 with targetRect.Y 100 is sent at Y 140, while X
                        // and size pass through unchanged.
                        WhiteBoardManager.GetInstance().DockAreaSelectedCompleted(new Rectangle(new Point(screenShotForm.imgsrczone.X, screenShotForm.imgsrczone.Y + imgmeta.targetRect.Y), screenShotForm.imgsrczone.Size));
                    }
                }
                else
                {
                    var imgmeta = WhiteBoardManager.GetInstance().GetImageMeta();
                    ScreenShotForm screenShotForm = new ScreenShotForm(imgmeta.srcImg, false, ScreenShotType.rotate);
                    screenShotForm.Size =Size;
                    screenShotForm.Location = Location;
                    if (screenShotForm.ShowDialog() == DialogResult.OK)
                    {
                        Rectangle globalRotateRect = new Rectangle(new Point(screenShotForm.imgsrczone.X, screenShotForm.imgsrczone.Y + imgmeta.targetRect.Y), screenShotForm.imgsrczone.Size);

                        // Angle 0 returns at once, so nothing is sent and the toolbar reset at the
                        // end is skipped. 90, 180 and 270 map to c90, c180 and c270; any other
                        // angle keeps c0 and is still sent.
                        ImageRotateType rotatetype = ImageRotateType.c0;
                        if (screenShotForm.rotatedegree == 0)
                        {
                            rotatetype = ImageRotateType.c0;
                            return;
                        }
                        else if (screenShotForm.rotatedegree == 90)
                        {
                            rotatetype = ImageRotateType.c90;
                        }
                        else if (screenShotForm.rotatedegree == 180)
                        {
                            rotatetype = ImageRotateType.c180;
                        }

                        else if (screenShotForm.rotatedegree == 270)
                        {
                            rotatetype = ImageRotateType.c270;
                        }

                        WhiteBoardManager.GetInstance().rotateEditCompleted(globalRotateRect, rotatetype);
                    }
                }

                ucToolStrip1.ResetPenRubber(null);
            };

            // One callback serves both thumbs-up panels: it sends the chosen gif type and
            // description and clears the toolbar icon.
            Action<int,string> gifaction = (int type,string desc) =>
            {
                WhiteBoardManager.GetInstance().SendGif(type,desc);
                ucToolStrip1.ResetPenRubber(null);
            };
            this.ucToolTeacherThumbsup1.TeacherThumbsupSelectedAction = gifaction;
            this.ucToolStudentThumbsup1.StudentThumbsupSelectedAction = gifaction;
        }

        /// <summary>
        /// Switches the toolbar to pen mode through ucToolStrip.SetToPen.
        /// </summary>
        public void SetToolToPen()
        {
            this.ucToolStrip1.SetToPen();
        }

        /// <summary>
        /// Posted to the UI thread. Each panel and media control stays visible only while the mouse
        /// is inside its zone, so a click inside an open panel does not close it. It then pushes
        /// CloseNextPageCoursewaresEvent with payload { 1 }.
        /// </summary>
        public void HideAllTooBoard()
        {
            this.BeginInvoke((MethodInvoker)delegate {
                this.ucToolPenBoard1.Visible = this.ucToolPenBoard1.CheckMousePosInZoom();
                this.ucToolRubberBoard1.Visible = this.ucToolRubberBoard1.CheckMousePosInZoom();
                this.ucToolConvenientGraphics1.Visible = this.ucToolConvenientGraphics1.CheckMousePosInZoom();
                this.ucToolBlackBoard1.Visible = this.ucToolBlackBoard1.CheckMousePosInZoom();
                this.ucToolTeacherThumbsup1.Visible = this.ucToolTeacherThumbsup1.CheckMousePosInZoom();
                this.ucToolStudentThumbsup1.Visible = this.ucToolStudentThumbsup1.CheckMousePosInZoom();
                this.ucMC_Lou.Visible = this.ucMC_Lou.CheckMousePosInZoom();
                this.ucMC_Mic.Visible = this.ucMC_Mic.CheckMousePosInZoom();

                if (usedCoursewaresInClassComboBox.CheckMousePosInZoom())
                    usedCoursewaresInClassComboBox.Show();
                else
                    usedCoursewaresInClassComboBox.Hide();

                UIMessageDisptcher.Instance.PushMessage("CloseNextPageCoursewaresEvent", new object[] { 1 }, 0);
            });
        }

        /// <summary>
        /// Guide overlays; gb is set by Guideform and closed by closeguide, gb2 is set by
        /// CheckShowGuide and closed by closeguide2.
        /// </summary>
        private GuideBackground gb = null;
        private GuideBackground2 gb2 = null;

        /// <summary>
        /// Posted to the UI thread; when GuideManager asks for the general guide, it opens a
        /// working-area-sized overlay owned by this form that highlights the toolbar's screen
        /// rectangle together with topBottonRec.
        /// </summary>
        public void Guideform()
        {
            this.BeginInvoke((MethodInvoker)delegate {
                bool isneedguide = GuideManager.GetInstance().IsNeedClassGuide(GuideType.GeneralGuide_new);
                if (isneedguide)
                {
                    gb = new GuideBackground();
                    gb.StartPosition = FormStartPosition.Manual;
                    gb.Location = new Point(0, 0);
                    gb.Size = Screen.PrimaryScreen.WorkingArea.Size;
                    gb.Owner = this;
                    gb.SetHighLightRectangle(this.RectangleToScreen(new Rectangle(this.ucToolStrip1.Location, this.ucToolStrip1.Size)), topBottonRec);
                    gb.Show();
                    gb.endGuide  += new MouseEventHandler(closeguide);
                }
            });
        }

        /// <summary>
        /// Records the general guide as done, then closes the overlay; it is only subscribed in
        /// Guideform, after gb has been assigned.
        /// </summary>
        private void closeguide(object sender, MouseEventArgs e)
        {
            GuideManager.GetInstance().UpdateClassTipConfig(GuideType.GeneralGuide_new);
            gb.Close();
        }

        /// <summary>
        /// Same as closeguide, for the answer-click guide in gb2.
        /// </summary>
        private void closeguide2(object sender, MouseEventArgs e)
        {
            GuideManager.GetInstance().UpdateClassTipConfig(GuideType.StudentAnswerClickGuide);
            gb2.Close();
        }

        /// <summary>
        /// Branches on the clicked button's Name, so a renamed button is ignored; a sender that is
        /// not a Control throws. Pen and rubber apply the panel's current setting straight away, so
        /// picking the tool reuses the last chosen colour, width or eraser size.
        /// </summary>
        private void toolStripClickHandle(object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl.Name == "btn_Pen")
            {
                Pen curpen=ucToolPenBoard1.GetPen();
                WhiteBoardManager.GetInstance().SetClassPen(curpen.Color, curpen.Width);
                this.ucToolPenBoard1.Visible = true;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Teacher_DrawBoardClickState, StaticsEvent.Teacher_DrawBoard_OpenPen.ToString());
            }
            else if (ctrl.Name == "btn_Rubber")
            {
                int curwidth=ucToolRubberBoard1.GetRubber();
                WhiteBoardManager.GetInstance().SetClassEraser(curwidth);
                this.ucToolRubberBoard1.Visible = true;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Teacher_DrawBoardClickState, StaticsEvent.Teacher_DrawBoard_OpenRubber.ToString());
            }
            else if (ctrl.Name == "btn_Shape")
            {
                this.ucToolConvenientGraphics1.Visible = true;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Teacher_DrawBoardClickState, StaticsEvent.Teacher_DrawBoard_OpenShape.ToString());
            }
            else if (ctrl.Name == "btn_Blackboard")
            {
               
                    this.ucToolBlackBoard1.Visible = true;
                
            }
            else if (ctrl.Name == "btn_Thumbsup")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Teacher_DrawBoardClickState, StaticsEvent.Teacher_DrawBoard_OpenPicks.ToString());
                if (Global.GetUsertype() == UserType.Teacher)
                    this.ucToolTeacherThumbsup1.Visible = true;
                else
                    this.ucToolStudentThumbsup1.Visible = true;
            }
            else if (ctrl.Name == "btn_Photo")
            {
                // Only the chosen file path is used; cancelling leaves filesource empty.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Teacher_DrawBoardClickState, StaticsEvent.Teacher_DrawBoard_Picture.ToString());
                string filesource = string.Empty;
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Multiselect = false;
                fileDialog.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png|JPEG|*.jpeg";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    filesource = fileDialog.FileName;
                }
                // The icon is cleared before the file check, so cancelling the dialog also resets
                // it.
                ucToolStrip1.ResetPenRubber(null);

                if (string.IsNullOrEmpty(filesource) || !File.Exists(filesource))
                {
                    return;
                }

                // Spinner on while sending; every send result turns it off again.
                this.Invoke((MethodInvoker)(() => { this.picLoading.Visible = true; }));

                // The result callback hides the spinner through Invoke; state 1 shows a
                // send-failure toast, −999 shows the 1500-pixel size-limit toast for 5, and other
                // states only hide the spinner.
                WhiteBoardManager.GetInstance().SendLocalImage(filesource,
                    ((state) => {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            this.picLoading.Visible = false;
                            if (state == 1)
                                this.showToast("发送失败");
                            else if (state == -999)
                                this.showToast("请将图片的宽和高限制在1500像素范围内",5);
                        }));
                    })
                    );
            }
            else if (ctrl.Name == "btn_Screenshot")
            {
                // Takes a full-screen snapshot, lets the user clip it in a maximised form,
                // previews the clip, and only after both dialogs return OK sends it with the
                // factor 0.8f.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Teacher_DrawBoardClickState, StaticsEvent.Teacher_DrawBoard_Cut.ToString());
                Image src = ImageHelper.GetScreenSnapshot();
                ScreenShotForm screenShotForm = new ScreenShotForm(src, true, ScreenShotType.screenshot);
                screenShotForm.WindowState = FormWindowState.Maximized;
                if (screenShotForm.ShowDialog() == DialogResult.OK)
                {
                    FrmClipImgPreview frmClipImgPreview = new FrmClipImgPreview(screenShotForm.ClipImg);
                    if (frmClipImgPreview.ShowDialog() == DialogResult.OK)
                    {
                        this.Invoke((MethodInvoker)(() => { this.picLoading.Visible = true; }));
                        WhiteBoardManager.GetInstance().sendImage(screenShotForm.ClipImg, 0.8f, (state) =>
                        {
                            this.Invoke((MethodInvoker)(() => {
                                this.picLoading.Visible = false;
                                if (state == 1)
                                    this.showToast("发送失败");
                            }));
                            
                        });
                    }
                }

                // Runs whether the user completed or cancelled the screenshot.
                ucToolStrip1.ResetPenRubber(null);

            }
        }

        /// <summary>
        /// Every sub-panel is hidden first, so at most one is visible; the hovered button's panel
        /// is then shown when enterleave is true and stays hidden when false.
        /// </summary>
        private void toolsStripShowAndHideHandle(object sender, bool enterleave)
        {
            this.ucToolPenBoard1.Visible = false;
            this.ucToolRubberBoard1.Visible = false;
            this.ucToolConvenientGraphics1.Visible = false;
            this.ucToolBlackBoard1.Visible = false;
            this.ucToolTeacherThumbsup1.Visible = false;
            this.ucToolStudentThumbsup1.Visible = false;
            

            Control ctrl = sender as Control;
            if (ctrl.Name == "btn_Pen")
            {
                this.ucToolPenBoard1.Visible = enterleave;
            }
            else if (ctrl.Name == "btn_Rubber")
            {
                this.ucToolRubberBoard1.Visible = enterleave;
            }
            else if (ctrl.Name == "btn_Shape")
            {
                this.ucToolConvenientGraphics1.Visible = enterleave;
            }
            else if (ctrl.Name == "btn_Blackboard")
            {
                this.ucToolBlackBoard1.Visible = enterleave;
            }
            else if (ctrl.Name == "btn_Thumbsup")
            {   
                if (Global.GetUsertype() == UserType.Teacher)
                    this.ucToolTeacherThumbsup1.Visible = enterleave;
                else
                    this.ucToolStudentThumbsup1.Visible = enterleave;
            }
        }
        #endregion tool strip

        #region chart drawboard

        /// <summary>
        /// A hidden chart surface sized to the form at Load and registered with WhiteBoardManager;
        /// later resizes do not change its size.
        /// </summary>
        private void initChartDrawBoard()
        {
            chartDrawBoard = new ChartDrawBoard();
            chartDrawBoard.Visible = false;
            chartDrawBoard.Size = new Size(this.Width, this.Height);
            this.Controls.Add(chartDrawBoard);
            WhiteBoardManager.GetInstance().SetChartFrm(chartDrawBoard);
        }

        /// <summary>
        /// Disposes the chart surface; the WhiteBoardManager registration is left as it is.
        /// </summary>
        private void closeChartDrawBoard()
        {
            if (chartDrawBoard != null)
            {
                chartDrawBoard.Dispose();
            }
        }

        #endregion chart drawboard

        #region gif thanks praise

        /// <summary>
        /// Payload is object[] { int gifId, string name }. The animation is shown for 3000 over the
        /// Owner when there is one, otherwise over this form.
        /// </summary>
        private void showGifThanks(bool isThanksMode, object data)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                object[] recdata = (object[])data;
                int gifid = (int)recdata[0];
                string teachername = (string)recdata[1];
                Image img = UI.getThanksPraiseGifImage(isThanksMode, gifid);
                Form parent = this;
                if (this.Owner != null)
                {
                    parent = this.Owner;
                }
                FrmThanksPraise.ShowLoading(parent, img, teachername, 3000);
            });
        }

        #endregion gif thanks praise

        #region score index

        /// <summary>
        /// Posted to the UI thread and shown modally.
        /// </summary>
        public void showTeacherSendQuestionHintFrm()
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                FrmSendQuestionHint teacherScoreFrm = new FrmSendQuestionHint();
                teacherScoreFrm.ShowDialog();
            });
        }

        /// <summary>
        /// Payload is the page index as an int; each call resets the scored flag and shows the
        /// score index control.
        /// </summary>
        private void showTeacherScoreIndexControl(object data)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                int index = (int)data;
                this.ucSocreIndex.PageIndex = index;
                this.ucSocreIndex.IsScored = false;
                this.ucSocreIndex.Visible = true;
            });
        }

        /// <summary>
        /// Opens the scoring dialog only when there is a current score entry that has no score yet.
        /// On completion the control is marked scored, the score and mark are posted with −1, and
        /// the dialog closes itself.
        /// </summary>
        private void teacherScoreIndexClickCallback(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                ScoreIndexHintModel scoreinfo = WhiteBoardManager.GetInstance().GetCurrentScoreIndexMode();
                if (scoreinfo == null || scoreinfo.hasScore)
                {
                    return;
                }
                FrmTeacherScore teacherScoreFrm = new FrmTeacherScore();
                teacherScoreFrm.socreMarkCompletedHandler = (int score, string mark)=> {
                    this.ucSocreIndex.IsScored = true;

                    WhiteBoardManager.GetInstance().PostExplainScoreDetail(score, mark, -1);
                    teacherScoreFrm.Close();
                };
                teacherScoreFrm.SetInfo(scoreinfo.index);
                teacherScoreFrm.ShowDialog();
            });
        }

        #endregion score index

        #region answer click
        /// <summary>
        /// Payload is object[] { bool display, string pubTime, string groupID, string imageUrl };
        /// the clicker is filled in, shown and set to status false.
        /// </summary>
        private void showStudentAnswerClicker(object data)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                Console.WriteLine(this.ucAnswerClicker.Location);
                object[] recData = (object[])data;
                bool display = (bool)recData[0];
                string pubTime = (string)recData[1];
                string groupID = (string)recData[2];
                string imageUrl = (string)recData[3];
                this.ucAnswerClicker.SetInfo(display,pubTime,groupID, imageUrl);
                this.ucAnswerClicker.Visible = true;
                this.ucAnswerClicker.changeStatus(false);
            });
        }

        /// <summary>
        /// Payload is a bool; a wrong answer shows an encouragement toast, a right one shows the
        /// praise gif with id 3 and an empty name, which showGifThanks posts again.
        /// </summary>
        private void showStudentAnswerResult(object data)
        {
            this.BeginInvoke((MethodInvoker)delegate
        {
            bool isright = (bool)data;
            if (!isright)
            {
                string text = string.Format("不对哦,问问老师吧~继续加油相信你");
                this.showToast(text);
            }
            else
            {
                this.showGifThanks(false, new object[] { 3, "" });
            }
        });
        }

        /// <summary>
        /// Shows the payload string modally in an alert titled "学生作答结果".
        /// </summary>
        private void showTeacherJudgeStudentAnswer(object data)
        {
            this.BeginInvoke((MethodInvoker)delegate
        {
            FrmAlert dlg = new FrmAlert();
            dlg.ShowDialog("学生作答结果", (string)data, "",  MessageBoxButtons.OK, MessageBoxIcon.None);
        });
        }
        #endregion answer click

        #region media

        /// <summary>
        /// The loudspeaker slider is set with (0, 100, 50) and the microphone slider with (100,
        /// 400, 150). The last argument is true for the loudspeaker and true for the microphone
        /// only for a teacher. Both start hidden.
        /// </summary>
        private void initMedia() {
            this.ucMC_Lou.InfoSlideBar(0, 100, 50, MediaType.Lou, true);
            this.ucMC_Mic.InfoSlideBar(100, 400, 150, MediaType.Mic,Global.GetUsertype() == UserType.Teacher);
            this.ucMC_Lou.Visible = false;
            this.ucMC_Mic.Visible = false;
        }

        /// <summary>
        /// Toggles only the control that matches type, but moves both to location.X − 10 and Y 3.
        /// </summary>
        public void ShowMediaControl( MediaType type,Point location) {
            if (type == MediaType.Lou) {
                if (!this.ucMC_Lou.Visible)
                    this.ucMC_Lou.Visible = true;
                else
                    this.ucMC_Lou.Visible = false; 
            }
            else if (type == MediaType.Mic) {
                if (!this.ucMC_Mic.Visible)
                    this.ucMC_Mic.Visible = true;
                else
                    this.ucMC_Mic.Visible = false;
            }
            this.ucMC_Lou.Location = new Point(location.X - 10, 3);
            this.ucMC_Mic.Location = new Point(location.X-10, 3);
        }

        #endregion

        #region Toast

        /// <summary>
        /// Measures the text at an 18-pixel font to size the toast, then shows it centred on screen
        /// with showtime 2; a payload that is not a string throws.
        /// </summary>
        private void showToast(object data)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => this.showToast(data);
                this.BeginInvoke(action);
            }
            else
            {
                string text=(string)data;
                var g = this.CreateGraphics();

                var size = g.MeasureString(text, new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel));
                YxFudao_PC.View.ToastShowControl.ShowToast(YxFudao_PC.View.ToastType.None, text, size, Color.FromArgb(100, 0, 0, 0), Color.Black, null, YxFudao_PC.View.ShowLocation.CenterScreen, 2);
            }
        }

        /// <summary>
        /// Same as the one-argument overload, but with the display time chosen by the caller.
        /// </summary>
        private void showToast(object data, int showtime)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => this.showToast(data, showtime);
                this.BeginInvoke(action);
            }
            else
            {
                string text = (string)data;
                var g = this.CreateGraphics();

                var size = g.MeasureString(text, new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel));
                YxFudao_PC.View.ToastShowControl.ShowToast(YxFudao_PC.View.ToastType.None, text, size, Color.FromArgb(100, 0, 0, 0), Color.Black, null, YxFudao_PC.View.ShowLocation.CenterScreen, showtime);
            }
        }

        #endregion Toast

        #region Hook

        private void initHook()
        {
        }

        #endregion Hook

        #region Form Resize
        /// <summary>
        /// Recentres the loading spinner: in a 1024×720 form a 37×36 picture lands at ((1024 − 37)
        /// / 2, (720 − 36) / 2) = (493, 342), because integer division drops the half pixel.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            picLoading.Location = new Point((this.Width - picLoading.Width) / 2, (this.Height - picLoading.Height) / 2);
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Tells the video manager about the change, then stores the flag. On restore the state tip
        /// takes precedence and keeps the network toast hidden with raised priority; only when no
        /// state tip is showing is a pending network toast shown again at normal priority.
        /// </summary>
        public void OnFormMinimize(bool isMinimize) {
           
            if(this.videoFrm!=null&&MediaManager.GetInstance().GetVideoManger()!=null)
            {
                MediaManager.GetInstance().GetVideoManger().OnVideoParentFormResize(isMinimize);
            }

            isCurMainFormMinmized = isMinimize;

            if (!isCurMainFormMinmized)
            {
                if (classStateTipToast != null && classStateTipToast.GetShowState())
                {
                    classStateTipToast.ShowToastHint(true, "", -1);
                    hideNetworkTipToast(false);
                }
                else if (classNetworkTipToast != null && classNetworkTipToast.GetShowState())
                {
                    classNetworkTipToast.SetPriority(false);
                    classNetworkTipToast.ShowToastHint(true, "");
                }
            }
        }
        #endregion

        #region close
        /// <summary>
        /// Unregisters first so no messages are handled during teardown, closes every window this
        /// form created, then calls base.Dispose().
        /// </summary>
        public void Dispose()
        {
            UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            closeClassToastHint();
            closeClassNetworkTipToast();
            closeObserverToast();
            closeChartDrawBoard();
            closeVideoFrm();
            DisposeUsedCoursewaresInClassComboBox();
            base.Dispose();
        }

        /// <summary>
        /// Each time the next-page control becomes visible, the answer-click guide may be shown.
        /// </summary>
        private void ucNextPage1_VisibleChanged(object sender, EventArgs e)
        {
            if (ucNextPage1.Visible)
            {
                CheckShowGuide();
            }
        }

        /// <summary>
        /// Returns when the display quota is used up or a previous guide is still open. Otherwise,
        /// if GuideManager asks for it, it opens an overlay that highlights ucNextPage1's screen
        /// rectangle and spends one display.
        /// </summary>
        private void CheckShowGuide()
        {
            if (this.showGuideTimes <= 0 || (gb2 != null && !gb2.IsDisposed))
                return;
            bool isneedguide = GuideManager.GetInstance().IsNeedClassGuide(GuideType.StudentAnswerClickGuide);
            if (isneedguide)
            {
                this.showGuideTimes--;
                gb2 = new GuideBackground2();
                gb2.StartPosition = FormStartPosition.Manual;
                gb2.Location = new Point(0, 0);
                gb2.Size = Screen.PrimaryScreen.WorkingArea.Size;
                gb2.Owner = this;
                gb2.SetHighLightRectangle(this.RectangleToScreen(new Rectangle(this.ucNextPage1.Location, this.ucNextPage1.Size)), topBottonRec);
                gb2.Show();
                gb2.endGuide += new MouseEventHandler(closeguide2);
            }
        }

        #endregion close

        #region Resource switch

        /// <summary>
        /// The list is owned by this form and placed by hand; a click on one of its items is
        /// handled by usedCoursewaresInClassComboBox_ChangeSelectEvent.
        /// </summary>
        private void InitUsedCoursewaresInClassComboBox()
        {
            this.usedCoursewaresInClassComboBox.Owner = this;
            this.usedCoursewaresInClassComboBox.StartPosition = FormStartPosition.Manual;
            this.usedCoursewaresInClassComboBox.FwsItemMouseClick += new Action<string, object>(usedCoursewaresInClassComboBox_ChangeSelectEvent);
        }

        /// <summary>
        /// Forwards the choice as ChangeCoursewaresEvent with payload { name, data }, then hides
        /// the list.
        /// </summary>
        private void usedCoursewaresInClassComboBox_ChangeSelectEvent(string itemSelectString, object itemSelectData)
        {
            UIMessageDisptcher.Instance.PushMessage("ChangeCoursewaresEvent", new object[] { itemSelectString, itemSelectData }, 0);
            this.usedCoursewaresInClassComboBox.Hide();
        }

        private void DisposeUsedCoursewaresInClassComboBox()
        {
            if (this.usedCoursewaresInClassComboBox != null)
            {
                this.usedCoursewaresInClassComboBox.Dispose();
            }
        }

        /// <summary>
        /// Only the toolbar's own visibility changes; open sub-panels keep theirs.
        /// </summary>
        public void ShowHideUcToolStrip(bool isShow) 
        {
            this.ucToolStrip1.Visible = isShow;
            this.ucToolStrip1.Visible = isShow;
        }

        /// <summary>
        /// Enter while the "资源" board is open pushes EnterKeyPressSearchEvent; it relies on
        /// KeyPreview, which init sets.
        /// </summary>
        private void DrawBoardToolForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) && this.ShowResBoard)
            {
                UIMessageDisptcher.Instance.PushMessage("EnterKeyPressSearchEvent");
            }
        }

        #endregion
    }
}
