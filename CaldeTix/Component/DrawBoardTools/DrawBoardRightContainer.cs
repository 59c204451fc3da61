/*
 * Hosts up to three stacked panels at (2,0): chat, common questions and, for Student users only,
 * resources. SelectBoard records the active panel by its caption string, shows it, gives every
 * panel the container's height and sizes the container's width to the active panel. Registered
 * with UIMessageDisptcher, it hides itself on a hook click outside itself and the top rectangle,
 * switches the resource panel's view on a document preview page, and hides on preview info. A
 * panel's lock flag prevents the hiding, and any panel's close event hides the whole container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Common;
using TalveLix.Component;
using TalveLix.Models;
using UserType = FenvaTix.Core.CoreApi.AppUserType;
using CaldeTix.Component.Resource;
using CaldeTix.Component.IM;
using CaldeTix.Component.More;

namespace CaldeTix.Component.DrawBoardTools {
    /// <summary>
    /// 功能选择容器
    /// </summary>
    public partial class DrawBoardRightContainer : UserControl, IUIMessageHandler {
        /// <summary>
        /// Reads the lock flag of the panel named by boardType; a null or unknown type gives false,
        /// and resources are null-checked because only students have that panel.
        /// </summary>
        public bool IsLockOn {
            get {
                if (boardType == "聊天")
                    return imBoard.IsLook;
                else if (boardType == "资源")
                    return resBoard != null && resBoard.IsLook;
                else if (boardType == "常见问题")
                    return questionBoard.IsLook;
                else
                    return false;
            }
        }

        private string selectModule = string.Empty;

        /// <summary>
        /// 模块打开次数统计
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> moduleDic = new System.Collections.Generic.Dictionary<string, int>();

        /// <summary>
        /// Panels sit at x=2 so the divider drawn at x=0 in OnPaint stays visible. An exception is
        /// written to the console and swallowed, skipping every later step, including message
        /// registration.
        /// </summary>
        public DrawBoardRightContainer() {
            InitializeComponent();
            try {
                imBoard = new FrmImDocker();
                imBoard.Location = new Point(2, 0);
                imBoard.SizeChanged += imBoard_SizeChanged;
                imBoard.CloseEvent += closeEvent;
                this.Controls.Add(imBoard);

                questionBoard = new ucCommonQuetion();
                questionBoard.Location = new Point(2, 0);
                // Shares the chat handler, which resizes only while chat is active, so
                // question-panel size changes never resize the container.
                questionBoard.SizeChanged += imBoard_SizeChanged;
                questionBoard.CloseEvent += closeEvent;
                this.Controls.Add(questionBoard);

                //试听课去掉右侧的资源窗口
                if (Global.utype == UserType.Student) {
                    // resBoard exists only for students (the program's user types have no separate
                    // paid student), and every other use sits behind the same check.
                    resBoard = new FrmResDocker();
                    resBoard.Location = new Point(2, 0);
                    resBoard.SizeChanged += resBoard_SizeChanged;
                    resBoard.CloseEvent += closeEvent;
                    this.Controls.Add(resBoard);
                }

                // Registration lets HandleMessage receive events; the designer's Dispose
                // unregisters.
                UIMessageDisptcher.Instance.RegisterMessageHandler(this);
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Closing any panel hides the whole container, not only that panel.
        /// </summary>
        private void closeEvent(object sender, EventArgs e) {
            Visible = false;
        }

        /// <summary>
        /// Adds 3 px to the panel width, e.g. 300 becomes 303.
        /// </summary>
        private void imBoard_SizeChanged(object sender, EventArgs e) {
            if (boardType == "聊天") {
                this.Width = imBoard.Width + 3;
            }
        }

        /// <summary>
        /// 功能选择转换
        /// </summary>
        /// <param name="boardType"></param>
        public void SelectBoard(string boardType) {
            // boardType is stored first because IsLockOn and the size handlers read it. Selecting
            // a panel clears its lock flag. An unknown string, or resources for a non-student,
            // only updates boardType; IsLockOn then returns false.
            this.boardType = boardType;
            if (boardType == "聊天") {
                imBoard.Visible = true;
                questionBoard.Visible = false;
                imBoard.IsLook = false;
                imBoard.Height = this.Height;
                questionBoard.Height = this.Height;
                this.Width = imBoard.Width + 3;

                if (Global.utype == UserType.Student) {
                    resBoard.Visible = false;
                    resBoard.Height = this.Height;
                }
            } else if (boardType == "资源") {
                //试听课去掉右侧的资源窗口
                if (Global.utype == UserType.Student) {
                    imBoard.Visible = false;
                    questionBoard.Visible = false;
                    imBoard.Height = this.Height;
                    questionBoard.Height = this.Height;
                    this.Width = resBoard.Width + 3;
                    resBoard.Location = new Point(2, 0);
                    resBoard.IsLook = false;
                    resBoard.Visible = true;
                    resBoard.Height = this.Height;
                }
            } else if (boardType == "常见问题") {
                imBoard.Visible = false;
                questionBoard.Visible = true;
                questionBoard.IsLook = false;
                imBoard.Height = this.Height;
                questionBoard.Height = this.Height;
                // Unlike chat and resources, no 3 px is added here.
                this.Width = questionBoard.Width;

                if (Global.utype == UserType.Student) {
                    resBoard.Visible = false;
                    resBoard.Height = this.Height;
                }
            }
        }

        /// <summary>
        /// Compared with Cursor.Position, so callers must pass screen coordinates; the default
        /// empty rectangle matches no point.
        /// </summary>
        private Rectangle topRectangle = new Rectangle(0, 0, 0, 0);

        public void SetTopRectangletoHookClick(Rectangle toprec) {
            topRectangle = toprec;
        }

        /// <summary>
        /// Draws a 1 px light grey divider down the left edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            using (Pen pen = new Pen(Color.FromArgb(238, 238, 238))) {
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, this.Height));
            }
            base.OnPaint(e);
        }

        private void resBoard_SizeChanged(object sender, System.EventArgs e) {
            if (boardType == "资源") {
                // Here the width matches the resource panel exactly, while SelectBoard adds 3 px
                // for the same panel.
                this.Width = resBoard.Width;
            }
        }

        /// <summary>
        /// The empty override does not call base.OnLoad, so the Load event is not raised for this
        /// control.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
        }

        #region IUIMessageHandler 成员 消息

        public virtual bool IsInterestEvent(string eventname) {
            if (eventname == "HookClick" ||
                eventname == "DocPreviewPage" ||
                eventname == "DocPreviewInfo") {
                return true;
            }
            return false;
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null) {
            if (eventname == "HookClick") {
                // hasconfirmDialog is static, so one set flag suppresses click-away hiding in
                // every container.
                if (!hasconfirmDialog) {
                    mouseClickEvent();
                }
            } else if (eventname == "DocPreviewPage") {
                if (Global.utype == UserType.Student) {
                    YxFudao_PC.SynerelApi.LessonImgMeta meta = data as YxFudao_PC.SynerelApi.LessonImgMeta;
                    // Any image type other than Document opens the "jiangyidetail" view; Document
                    // opens "docdetail".
                    if (meta.m_eImgType != YxFudao_PC.SynerelApi.LessonImgType.Document) {
                        resBoard.mainBoardSelect("jiangyidetail");
                    } else {
                        resBoard.mainBoardSelect("docdetail");
                    }
                }
            } else if (eventname == "DocPreviewInfo") {
                HideBoard();
            }
        }

        /// <summary>
        /// 隐藏面板
        /// </summary>
        private void HideBoard() {
            // The lock is checked before and again after marshalling, since Invoke re-enters this
            // method on the UI thread.
            if (IsLockOn) return;
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(HideBoard));
            } else {
                Visible = false;
            }
        }

        public virtual string GetHandlerName() {
            // Built from the instance hash code so each container registers under its own name.
            return "CaldeTix_" + GetHashCode().ToString();
        }

        #endregion IUIMessageHandler 成员 消息

        #region 当(鼠标停留在窗体上)或(锁定状态)或(TopRectangle上的按钮)时

        private void mouseClickEvent() {
            // Invoke blocks until the UI thread has run this. Before this panel has a window (never shown), Mono's
            // InvokeRequired is false and Invoke runs on the caller's thread, so the form under it is used, as .NET does.
            Control ui = IsHandleCreated || Parent == null ? this : Parent;
            if (ui.InvokeRequired) {
                ui.Invoke(new MethodInvoker(mouseClickEvent));
            } else {
                // The panel stays open while the cursor is over the container or the top
                // rectangle, or while the active panel is locked; IsDisposed is tested first.
                if (!this.IsDisposed && (RectangleToScreen(ClientRectangle).Contains(Cursor.Position) ||
                    topRectangle.Contains(Cursor.Position) || IsLockOn)) {
                    return;
                }
                Visible = false;

                //把常带问题界面恢复到打开之前的样子
                questionBoard.ResetUi();
            }
        }

        #endregion 当(鼠标停留在窗体上)或(锁定状态)或(TopRectangle上的按钮)时
    }
}
