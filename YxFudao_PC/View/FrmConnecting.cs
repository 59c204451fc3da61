/*
 * Shows a small fixed-size dialog while a tutoring connection is pending and reports how it ended
 * through the CloseFrmCallBack event. The first constructor sets up either a teacher mode or a
 * student mode. Teacher mode shows Accept and Reject and fetches the student's display name on a
 * background thread to fill in the hint. Student mode shows a single cancel button and a fixed
 * waiting message. The second constructor sets the show flag for a hint mode, which polls
 * Global.g_EnterClassStatue every second and closes the form once the status reaches EnterClasing.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CCWin;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    public partial class FrmConnecting : GuiMain
    {
        /// <summary>
        /// Handlers receive the button that ended the dialog. cbt_ok_Click and the hint-mode cancel
        /// raise it without closing the form; the other paths raise it just before Close.
        /// </summary>
        public delegate void CloseFrmHandle(CloseType ctype);
        public event CloseFrmHandle CloseFrmCallBack;

        /// <summary>
        /// Worker that looks up the student's name in teacher mode; IsBackground keeps it from
        /// holding the process open.
        /// </summary>
        private System.Threading.Thread connectThr = null;
        /// <summary>
        /// Values passed to CloseFrmCallBack: OK is 0, Cancel 1 and Reject 2.
        /// </summary>
        public enum CloseType
        {
            OK=0,
            Cancel,
            Reject
        }
        
        /// <summary>
        /// Defaults to teacher, and the hint-mode constructor never changes it, so any hint-mode
        /// check of curType takes the teacher branch.
        /// </summary>
        UserType curType = UserType.teacher;
        string teacherAccout ="";
        string stuUserName = "";
        /// <summary>
        /// Format string whose {0} receives the looked-up student name; the first constructor
        /// replaces it with showhint.
        /// </summary>
        string m_sShowHint = "{0}";
        /// <summary>
        /// username is the student's account when type is teacher and the teacher's account
        /// otherwise. showhint is displayed as-is until the name lookup reformats it.
        /// </summary>
        public FrmConnecting(UserType type,string username, string tile,string showhint)
        {
            InitializeComponent();
            ColorChange();
            this.StartPosition = FormStartPosition.CenterScreen;
            curType = type;
            if (curType == UserType.teacher)
            {
                stuUserName = username;
                bt_close.Visible = true;
            }
            else
            {
                teacherAccout = username;
            }
            this.m_sShowHint = showhint;
            this.lbl_Title.Text = tile;
            this.l_smallFont.Text = showhint;
        }

        /// <summary>
        /// True in hint mode: Load starts the status poll instead of a connection flow, and the OK
        /// and cancel buttons raise OK without closing.
        /// </summary>
        bool show = false;
        public FrmConnecting(string tile, string showhint,bool show)
        {
            InitializeComponent();
            ColorChange();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.l_smallFont.Text = showhint;
            this.lbl_Title.Text = tile;
            this.btn_OK.Visible = false;
            this.btn_Cancel.Visible = false;
            this.btn_Reject.Visible = false;
            this.btn_Cancel.Text = "知道了";
            this.show = show;
        }

        /// <summary>
        /// Applies the shared theme colours over the designer colours; both constructors call it
        /// right after InitializeComponent.
        /// </summary>
        void ColorChange()
        {
            p_topBar.BackColor = UIThemeColor.MainUIColor;
            bt_close.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
        }

        /// <summary>
        /// Picks the flow by mode: hint mode polls every 1000 ms, otherwise the teacher or student
        /// connection setup runs.
        /// </summary>
        private void FrmConnecting_Load(object sender, EventArgs e)
        {
            if (!show)
            {
                if (curType == UserType.teacher)
                {
                    PerformTeacherReceiveConnect();
                }
                else
                {
                    PerformStuConnectToTeacher(teacherAccout);
                }
            }
            else
            {
                PerformTimelyHint(1000);
            }
        }

        /// <summary>
        /// Shows Accept and Reject, then resolves the student's account on a worker thread so the
        /// HTTP call does not block the UI. Only a SUCCESS result with a non-null finaleObj updates
        /// the hint; exceptions are logged and the original hint stays.
        /// </summary>
        void PerformTeacherReceiveConnect()
        {
            btn_OK.Visible = true;
            btn_Reject.Visible = true;
            btn_Cancel.Visible = false;
            connectThr = new Thread(new ThreadStart(() =>
            {
                try
                {
                    HttpResponseResult result1 = TeacherFlatApi.GetUsernameConversion(stuUserName);
                    if (result1 != null && result1.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result1.finaleObj != null)
                    {
                        UsernameInfoConversion usernameinfo = (UsernameInfoConversion)result1.finaleObj;
                        MethodInvoker m = delegate
                        {
                            l_smallFont.Text = string.Format(m_sShowHint, usernameinfo.name);
                        };
                        if (this.InvokeRequired)
                        {
                            this.Invoke(m);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(string.Format("获取学生: {0}相关信息失败!", stuUserName) + ex.Message, ex);
                }
            }));
            connectThr.IsBackground = true;
            connectThr.Start();
        }

        /// <summary>
        /// Student mode shows only the cancel button, relabels it, and writes the waiting message
        /// once.
        /// </summary>
        void PerformStuConnectToTeacher(string teacherusername)
        {
            btn_OK.Visible = false;
            btn_Reject.Visible = false;
            this.btn_Cancel.Visible = true;
            btn_Cancel.Text = "取消申请";
            PerformTimelyRefreshMsg(OpRefreshType.ConnectFudaoStatus, 1000);
        }

        /// <summary>
        /// Outside hint mode both roles hide the form, raise Cancel and close it; the student
        /// branch clears Global.CurrentFudaoData first.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (!show)
            {
                if (curType == UserType.teacher)
                {
                    this.Visible = false;
                    if (CloseFrmCallBack != null)
                    {
                        CloseFrmCallBack(CloseType.Cancel);
                    }
                    this.Close();
                }
                else
                {
                    Global.CurrentFudaoData = null;
                    
                    this.Visible = false;
                   if (CloseFrmCallBack != null)
                   {
                       CloseFrmCallBack(CloseType.Cancel);
                   }
                    this.Close();
                }
            }
            else
            {
                // Hint mode leaves the form open; it closes when the poll sees EnterClasing or
                // through the close button.
                if (CloseFrmCallBack != null)
                {
                    CloseFrmCallBack(CloseType.OK);
                }
            }
        }

        /// <summary>
        /// Disables and hides Accept and Reject before anything else, so no second result can be
        /// raised from them. A teacher also stops playback and records an FF_REJECT statistic.
        /// </summary>
        private void btn_Reject_Click(object sender, EventArgs e)
        {
            // bt_close_Click passes btn_Reject as the sender, so its call gets past this check.
            if (sender == null)
                return;
            this.btn_Reject.Enabled = false;
            this.btn_OK.Enabled = false;
            this.btn_Reject.Visible = false;
            this.btn_Cancel.Visible = true;
            this.btn_OK.Visible = false;
            if (curType == UserType.teacher)
            {
                Global.StopPlay();
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.client_operation,StaticsEvent.FF_REJECT.ToString());
            }
            this.Visible = false;
            if (CloseFrmCallBack != null)
            {
                CloseFrmCallBack (CloseType.Reject);
            }
            this.Close();
        }

        /// <summary>
        /// Outside hint mode it locks the buttons as reject does, and for a teacher it stops
        /// playback and logs FF_AGREE. It then raises OK without closing the form.
        /// </summary>
        private void cbt_ok_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (!show)
            {
                this.btn_Reject.Enabled = false;
                this.btn_OK.Enabled = false;
                this.btn_Reject.Visible = false;
                this.btn_Cancel.Visible = true;
                this.btn_OK.Visible = false;
                if (curType == UserType.teacher)
                {
                    Global.StopPlay();
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.client_operation, StaticsEvent.FF_AGREE.ToString());
                }
                if (CloseFrmCallBack != null)
                {
                    CloseFrmCallBack(CloseType.OK);
                }
            }
            else
            {
                if (CloseFrmCallBack != null)
                {
                    CloseFrmCallBack(CloseType.OK);
                }
            }
        }

        /// <summary>
        /// Created only by PerformTimelyHint; FormClosing, the close button and the Elapsed handler
        /// each stop, dispose and null it.
        /// </summary>
        System.Timers.Timer frmTimer = null;

        /// <summary>
        /// Writes one fixed waiting message through UpdateMessgage.
        /// </summary>
        public void PerformTimelyRefreshMsg(OpRefreshType optype, double inverval)
        {
            UpdateMessgage(string.Format("正在申请答疑上课,请耐心等待..."));
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so every label update and
        /// the final Close are marshalled to the UI thread.
        /// </summary>
        public void PerformTimelyHint(double inverval)
        {
            this.frmTimer = new System.Timers.Timer(inverval);
            this.frmTimer.AutoReset = true;
            this.frmTimer.Enabled = true;
            // Each tick shows the description of the current enter-class status. Reaching
            // EnterClasing stops the timer and closes the form.
            this.frmTimer.Elapsed += (object sender, System.Timers.ElapsedEventArgs args) =>
            {
                string desc = EnumHelper.GetDescription(Global.g_EnterClassStatue, true);
                UpdateMessgage(desc);
                if (Global.g_EnterClassStatue == EnterClassStatue.EnterClasing)
                {
                    if (frmTimer != null)
                    {
                        frmTimer.Stop();
                        frmTimer.Dispose();
                        frmTimer = null;
                    }
                    // BeginInvoke queues Close without waiting, so the timer thread never blocks
                    // on the UI thread.
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(Close));
                    else
                        Close();
                }
            };
            this.frmTimer.Start();
        }

        /// <summary>
        /// Off the UI thread it Invokes itself, and the UI-thread pass sets the label. The
        /// isClosing and IsDisposed checks run on both passes, so nothing is written once closing
        /// starts.
        /// </summary>
        public void UpdateMessgage(string targetstr)
        {
            if (isClosing)
                return;
            if(this.IsDisposed)
                return;
            MethodInvoker m = delegate
            {
                UpdateMessgage(targetstr);
            };
            if (this.InvokeRequired)
            {
                this.Invoke(m);
            }
            else
            {
                l_smallFont.Text = targetstr;
            }
        }

        /// <summary>
        /// Set in FormClosing and in Dispose; while true, UpdateMessgage returns without touching
        /// the label.
        /// </summary>
        bool isClosing = false;
        private void FrmConnecting_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClosing = true;
            if (this.frmTimer!=null)
            {
                this.frmTimer.Stop();
                this.frmTimer.Dispose();
                this.frmTimer = null;
            }
        }


        /// <summary>
        /// Wired to the top bar, title, body panel and hint label, so a single left click on any of
        /// them starts dragging the window.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            //允许拖放窗口
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Mouse capture is released before the system-command message so that the window's
                // own move loop can track the drag.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x112, 0xF012, 0);
            }
        }

        /// <summary>
        /// In hint mode this branch takes the reject path, because the hint constructor leaves
        /// curType at teacher; that path raises Reject and closes the form. Outside hint mode the
        /// timer is stopped, Cancel is raised and the form closes without being hidden first.
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            if (show)
            {
                if (curType == UserType.teacher)
                {
                    btn_Reject_Click(this.btn_Reject,null);
                }else{}
            }
            else
            {
                if (this.frmTimer != null)
                {
                    this.frmTimer.Stop();
                    this.frmTimer.Dispose();
                    this.frmTimer = null;
                }
                if (CloseFrmCallBack != null)
                {
                    CloseFrmCallBack(CloseType.Cancel);
                }
                this.Close();
            }
        }
    }
}
