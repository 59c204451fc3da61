/*
 * Drives the login window from start-up to the hand-off to the main form, keeping its results in
 * the shared Global state. When the form is first shown it covers itself with an opaque layer,
 * loads saved settings into the fields and starts a version-check thread; that thread removes the
 * layer and, if auto login is on, clicks login in code. A login click builds
 * Global.g_oLoginSessionData and runs LoginWorker, which sets up the session through the teacher
 * API or the student/parent API and fills Global.g_oLoginResponseData. loginWorker_Completed then
 * turns the response code into an error message or opens FrmMain and hides this form, and a second
 * worker fetches the client server config. The login button's text, "登录" or "取消登录", is the only
 * record of whether a login is in progress.
 */
using sellaVio.Class;
using sellaVio.Class.Statics;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.TeacherFlat;
using sellaVio.Class.Update;
using sellaVio.UtilityHelper;
using sellaVio.View;
using sellaVio.View.Update;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace sellaVio
{
    public partial class FrmLogin : CCWin.CCSkinMain
    {
        //蒙层
        OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// Starts with every hint bubble and the error label hidden; the contact label takes its
        /// colour and font from fields declared in the designer part.
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
            CenterToScreen();

            p_capsLock.Visible = false;
            p_plzInputUser.Visible = false;
            p_plzInputPwd.Visible = false;

            this.lbl_Errorinfo.Visible = false;
            this.lbl_contactInfo.ForeColor = LabelContactInfoForeColor;
            this.lbl_contactInfo.Font = LabelContactInfoFont;

        }
        /// <summary>
        /// The closing handler is attached on Load, so any later Close of this form ends the
        /// process. After a successful login the form is only hidden, so the main window keeps
        /// running.
        /// </summary>
        private void loginForm_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(loginForm_Closing);
            
        }
        private void loginForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Environment.Exit ends the whole process, not just this window, and it also runs for
            // the close button after its settings are saved.
            System.Environment.Exit(0);
        }

        #region 事件处理

        /// <summary>
        /// Order matters here. The overlay blocks input until PerformCheckVersionResult hides it,
        /// and Global.Init must run before InitUI reads the saved flags. The worker handlers are
        /// attached here because Shown is raised once per form. CheckVersion comes last because it
        /// starts the thread that may begin an auto login.
        /// </summary>
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            opcmd.ShowOpaqueLayer(this, 100, true);
            Global.Init();
            InitUI();
            LoginWorker.DoWork += new DoWorkEventHandler(Login_DoWork);
            LoginWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loginWorker_Completed);
            LoginWorker.WorkerSupportsCancellation = true;
            CheckVersion();
        }
        //初始化界面，显示数据
        public void InitUI()
        {
            Size = new Size(400, 416);
            MaximumSize = new Size(400, 416);
            MinimumSize = new Size(400, 416);
            BackColor = Color.FromArgb(255, 255, 255);
            bt_login.BaseColor = Color.FromArgb(29, 173, 246);
            bt_login.Size = new Size(340, 40);

            // Both branches restore the saved credentials; only the auto-login branch ticks auto
            // login. Example: b_autoLogin false and b_remPwd true fills both boxes and ticks only
            // "记住密码".
            if (Global.b_autoLogin)
            {
                tB_account.Text = Global.g_loginName;
                tB_password.Text = Global.g_loginPwd;
                cB_autoLogin.Checked = Global.b_autoLogin;
                cB_remPwd.Checked = Global.b_remPwd;
            }
            else if (Global.b_remPwd)
            {
                tB_account.Text = Global.g_loginName;
                tB_password.Text = Global.g_loginPwd;
                cB_remPwd.Checked = Global.b_remPwd;
            }
            // An empty box is hidden so that the panel's background image shows through. Clicking
            // the panel or pressing Tab in the other box makes it visible again.
            if (tB_account.Text == "")
            {
                tB_account.Visible = false;
            }
            if (tB_password.Text == "")
            {
                tB_password.Visible = false;
            }

            p_plzInputUser.Visible = false;
            p_plzInputPwd.Visible = false;
            p_capsLock.Visible = false;
            this.lbl_Errorinfo.Visible = false;
            // Reuses the role button handler to highlight the saved role and set Global.utype, and
            // logs one statistics event per role. Any other utype leaves all three buttons
            // unselected.
            if (Global.utype == UserType.teacher)
            {
                this.bt_UserType_Click(btn_Teacher, null);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bwsls.ToString());
            }
            else if (Global.utype == UserType.student)
            {
                this.bt_UserType_Click(bt_stu, null);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bwsxs.ToString());
            }
            else if (Global.utype == UserType.parent)
            {
                this.bt_UserType_Click(bt_Parent, null);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bwsjz.ToString());
            }
            // The version label appears only in the test environment; otherwise it stays hidden,
            // as the designer sets it.
            string extralStr = "";
            if (Global.IsTestEnv())
            {
                this.lbl_version.Visible = true;
                extralStr = "-测试环境";
                this.lbl_version.Text = string.Format("V{0}{1}", Utility.GetAppVersion(), extralStr);
            }

        }

        //登录操作
        private void Login_DoWork(Object obj, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The two-second pause is the only point where cancellation
            // is checked: a CancelLogin during the pause sets CancellationPending, and the worker
            // returns with e.Cancel before sending any request.
            Thread.Sleep(2000);
            if (LoginWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The control is touched through Invoke because this is a background thread. From here
            // on the button is disabled, so the request can't be cancelled; loginWorker_Completed
            // enables it again.
            this.Invoke(new MethodInvoker(() => { this.bt_login.Enabled = false; }));

            // A fresh response object for each attempt stops the previous attempt's code or SID
            // from leaking in. The API calls take it by ref and fill it.
            Global.g_oLoginResponseData = new LoginSessionResponseData();


            // With no session data the run is marked cancelled, so the completion handler only
            // clears the error text.
            if (Global.g_oLoginSessionData != null)
            {
                // The teacher path uses TeacherFlatApi; every other userType, meaning student or
                // parent, uses FudaoBeApi. teacherBasic is set to null before the fetch so that
                // loginWorker_Completed can read null as "no basic info".
                if (Global.g_oLoginSessionData.userType == (int)(UserType.teacher)) //老师
                {
                    if (TeacherFlatApi.SetTeacherFlatSession(Global.g_oLoginSessionData, ref Global.g_oLoginResponseData))
                    {
                        Global.g_oLoginResponseData.teacherBasic = null;
                        //获取基础信息
                        HttpResponseResult teacherInfoResult = TeacherFlatApi.GetBasicInfo();
                        if (teacherInfoResult.CurrentErrorType == EnumHttpErrorType.Success &&
                            teacherInfoResult.finaleObj != null)
                        {
                            Global.g_oLoginResponseData.teacherBasic = (BasicInfo_Teacher)teacherInfoResult.finaleObj;

                            Global.g_familyname = Global.g_oLoginResponseData.teacherBasic.name;
                        }
                    }

                    // The username is copied even when session setup fails, so it can be empty on
                    // the error paths.
                    Global.g_userName = Global.g_oLoginResponseData.username;
                }
                else //辅导学生
                {
                    if (FudaoBeApi.SetSession(Global.g_oLoginSessionData, ref Global.g_oLoginResponseData))
                    {
                        HttpResponseResult beInfoResult = FudaoBeApi.GetBasicInfo();
                        // beBasic is cleared before the result is checked, mirroring the teacher
                        // path, so a failed info call leaves it null for the binding check.
                        Global.g_oLoginResponseData.beBasic = null;
                        if (beInfoResult.CurrentErrorType == EnumHttpErrorType.Success &&
                                    beInfoResult.finaleObj != null)
                        {
                            Global.g_oLoginResponseData.beBasic = (BasicInfo_Be)beInfoResult.finaleObj;
                            Global.g_familyname = Global.g_oLoginResponseData.beBasic.name;
                        }
                    }

                    Global.g_userName = Global.g_oLoginResponseData.username;
                }
            }
            else
            {
                e.Cancel = true;
            }
            // A non-empty SID is stored as the "sid" cookie in BaseHttp before the completion
            // handler runs.
            if (Global.g_oLoginResponseData != null &&
            !String.IsNullOrEmpty(Global.g_oLoginResponseData.SID))
            {
                BaseHttp.AddCookie("sid", Global.g_oLoginResponseData.SID);
            }
        }
        //登录成功后的操作
        private void loginWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

            // Cancelled runs only clear the message. When the user cancelled, CancelLogin has
            // already reset the button and checkboxes.
            if (e.Cancelled)
            {
                this.ShowWrongPwdHint("");
                return;
            }

            if (Global.g_oLoginResponseData == null)
            {
                this.ShowWrongPwdHint("登录失败，未知错误！");
                CancelLogin();
                return;
            }

            // Maps the response code to a message: -200 is a local network failure, 1006 an
            // unknown account, 1007 a wrong password, and any other non-zero value an unknown
            // error. Each one restores the idle UI through CancelLogin; only code 0 goes on.
            if (Global.g_oLoginResponseData.code == -200)
            {
                this.ShowWrongPwdHint(string.Format("登录请求失败，请稍后重试!本地网络问题,ErrorCode:{0}", Global.g_oLoginResponseData.code));
                CancelLogin();
                return;
            }
            if (Global.g_oLoginResponseData.code == 1006)
            {
                this.ShowWrongPwdHint(string.Format("验证失败，账号不存在!ErrorCode:{0}", Global.g_oLoginResponseData.code));
                CancelLogin();
                return;
            }
            else if (Global.g_oLoginResponseData.code == 1007)
            {
                this.ShowWrongPwdHint(string.Format("验证失败，密码不正确!ErrorCode:{0}", Global.g_oLoginResponseData.code));
                CancelLogin();
                return;
            }
            else if (Global.g_oLoginResponseData.code != 0)
            {
                this.ShowWrongPwdHint(string.Format("验证失败，未知错误!ErrorCode:{0}", Global.g_oLoginResponseData.code));
                CancelLogin();
                return;
            }
            else
            {
                // Code 0 is not enough on its own: a teacher needs teacherBasic, and a student or
                // parent needs beBasic. Example: a parent gets code 0 but GetBasicInfo fails, so
                // beBasic is null and the binding message is shown.
                if (((Global.g_oLoginResponseData.teacherBasic == null) && (Global.utype == UserType.teacher))
                    ||
                    ((Global.g_oLoginResponseData.beBasic == null) && (Global.utype != UserType.teacher))
                    )
                {
                    this.ShowWrongPwdHint("请先联系工作人员绑定学生账号！");
                    CancelLogin();
                }
                else
                {
                    // On success the role, username and SID are copied into Global and the main
                    // form opens. The error text is cleared, and this form is hidden rather than
                    // closed, because closing would exit the process. Settings are saved last.
                    Global.g_oLoginResponseData.uType_ADD = Global.utype;
                    Global.g_userName = Global.g_oLoginResponseData.username;
                    Global.sid = Global.g_oLoginResponseData.SID;
                    this.ShowFrmMain(Global.utype);
                    this.ShowWrongPwdHint("");
                    this.Hide();
                    Global.SaveInitData();
                }
            }


            // Reached on success and on the binding failure; every other error path has already
            // returned.
            this.bt_login.Enabled = true;
            this.bt_login.Text = "登录";


            //更新服务器
            bgLoginComplete.DoWork += new DoWorkEventHandler(bgLoginComplete_DoWork);
            // The server config is fetched in the background after each completed login that gets
            // this far.
            bgLoginComplete.RunWorkerAsync();
            bgLoginComplete.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgLoginComplete_RunWorkerCompleted);
        }

        void bgLoginComplete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        //取得服务器配置
        void bgLoginComplete_DoWork(object sender, DoWorkEventArgs e)
        {
            // The config is chosen by role. Global.g_BpConfig is kept only when the result has at
            // least one msgServer; otherwise it becomes null, and the kept config is logged as
            // indented JSON.
            BPConfig config = new BPConfig();

            if (Global.g_oLoginSessionData.userType == (int)UserType.teacher) //老师
            {
                GetFPServerRes resp = new GetFPServerRes();
                config = TeacherFlatApi.GetTeacherClientConfig();
            }
            else if (Global.g_oLoginSessionData.userType == (int)UserType.student ||
                        Global.g_oLoginSessionData.userType == (int)UserType.parent
                     )
            {
                config = FudaoBeApi.GetBeClientServerConfig();
            }
            if (config != null &&
                config.msgServer != null &&
                config.msgServer.Count > 0)
            {
                Global.g_BpConfig = config;
                Utility.PrintInfo(Newtonsoft.Json.JsonConvert.SerializeObject(config, Newtonsoft.Json.Formatting.Indented).ToString(), true);
            }
            else
            {
                Global.g_BpConfig = null;
            }
        }

        //按钮触发登录事件
        private void bt_login_Click(object sender, EventArgs e)
        {
            // Also called with null arguments from the Enter key and from auto login. The session
            // data is cleared first, so a cancel click leaves none behind either.
            this.ShowWrongPwdHint("");
            Global.g_oLoginSessionData = null;
            if (bt_login.Text == "登录")
            {
                // Checks the account first and then the password, and shows only the hint for the
                // first empty field.
                if (string.IsNullOrEmpty(tB_account.Text))
                {
                    this.ShowUsernameEmptyHint();
                    this.HidePasswordEmptyHint();
                    return;
                }
                if (string.IsNullOrEmpty(tB_password.Text))
                {
                    this.ShowPasswordEmptyHint();
                    this.HideUsernameEmptyHint();
                    return;
                }
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bdl.ToString());

                // The chained assignments store the credentials in both _loginParam and Global in
                // one step.
                _loginParam.userName = Global.g_loginName = tB_account.Text;
                _loginParam.userPwd = Global.g_loginPwd = tB_password.Text;

                Global.g_oLoginSessionData = new UserLoginSessionData();
                Global.g_oLoginSessionData.username = _loginParam.userName;
                Global.g_oLoginSessionData.password = _loginParam.userPwd;
                // rememberMe and deviceType are sent unchanged on every attempt; only the
                // credentials and the role vary.
                Global.g_oLoginSessionData.rememberMe = true;
                Global.g_oLoginSessionData.userType = (int)Global.utype;
                Global.g_oLoginSessionData.deviceType = 3;
                Global.b_autoLogin = cB_autoLogin.Checked;
                Global.b_remPwd = cB_remPwd.Checked;

                // The button stays enabled with the cancel text so that the user can cancel during
                // the worker's pause; the checkboxes stay locked until CancelLogin.
                this.bt_login.Text = "取消登录";
                this.bt_login.Enabled = true;
                cB_autoLogin.Enabled = false;
                cB_remPwd.Enabled = false;
                // loginLock is the static object declared in the designer part, and it guards this
                // write to Global.g_ayncLogin.
                lock (loginLock)
                {
                    Global.g_ayncLogin = true;
                }
                // RunWorkerAsync throws while the worker is busy, so no second run is started
                // while a previous one is still finishing.
                if (!LoginWorker.IsBusy)
                {
                    LoginWorker.RunWorkerAsync(_loginParam);
                }


            }
            else if (bt_login.Text == "取消登录")
            {
                CancelLogin();
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bdl.ToString(), false);
        }
        /// <summary>
        /// Used by the cancel click and by every error path in the completion handler. CancelAsync
        /// after the worker has finished only sets the flag, and the next RunWorkerAsync clears it.
        /// </summary>
        private void CancelLogin()
        {
            bt_login.Text = "登录";
            this.bt_login.Enabled = true;
            cB_autoLogin.Enabled = true;
            cB_remPwd.Enabled = true;
            if (LoginWorker.WorkerSupportsCancellation)
            {
                LoginWorker.CancelAsync();
            }
        }
        //显示主窗口
        private void ShowFrmMain(UserType type)//登录
        {
            // FrmMain is shown modeless. NotifyShow may then block on a dialog, so on XP the login
            // form stays visible until that dialog closes, because Hide runs later.
            FrmMain fmain = new FrmMain(type);
            fmain.Show();
            NotifyShow();
        }

        private void NotifyShow()
        {
            string oSNameString = Utility.GetOSName();

            // Matches both letter cases of "xp" in the OS name and then shows FrmNotify modally.
            if (oSNameString.Contains("xp") || oSNameString.Contains("XP"))
            {
                Console.WriteLine(string.Format("系统版本名：{0}", oSNameString));
                FrmNotify notifyFrm = new FrmNotify();
                notifyFrm.ShowDialog();
            }

        }
        #endregion

        #region 显示/隐藏提示

        private void ShowUsernameEmptyHint()
        {
            // Converts the text box position, which is relative to its panel, into form
            // coordinates and places the bubble just under the box. Example: panel (30,165) plus
            // box left 44 and bottom 31 gives (74,196).
            p_plzInputUser.Location = new Point(p_userName.Left + tB_account.Left, p_userName.Top + tB_account.Bottom);
            p_plzInputUser.Show();
            p_plzInputUser.Visible = true;
            p_plzInputUser.BringToFront();
        }
        private void HideUsernameEmptyHint()
        {
            p_plzInputUser.Hide();
            p_plzInputUser.Visible = false;
            p_plzInputUser.SendToBack();
        }
        private void ShowPasswordEmptyHint()
        {
            // Same placement for the password box: panel (30,220) plus box left 44 and bottom 30
            // gives (74,250).
            p_plzInputPwd.Location = new Point(p_password.Left + tB_password.Left, p_password.Top + tB_password.Bottom);
            p_plzInputPwd.Show();
            p_plzInputPwd.Visible = true;
            p_plzInputPwd.BringToFront();
        }
        private void HidePasswordEmptyHint()
        {
            p_plzInputPwd.Hide();
            p_plzInputPwd.Visible = false;
            p_plzInputPwd.SendToBack();
        }
        private void ShowCapsLockHint(Point pt)
        {
            // The caller passes the position, so the same bubble can sit under either box.
            p_capsLock.Location = pt;
            p_capsLock.Show();
            p_capsLock.Visible = true;
            p_capsLock.BringToFront();
        }
        private void HideCapsLockHint()
        {
            p_capsLock.Hide();
            p_capsLock.Visible = false;
            p_capsLock.SendToBack();
        }

        #endregion

        #region 注册
        /// <summary>
        /// Opens the student signup page in Chrome and falls back to Internet Explorer when
        /// Process.Start reports that no new process was started.
        /// </summary>
        private void lL_reg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Process.Start("chrome.exe", string.Concat(Constants.BP_URL_PREFIX, @"user/signup/student")) == null) // 如果打不开chrome就用ie
                Process.Start("iexplore.exe", string.Concat(Constants.BP_URL_PREFIX, @"user/signup/student"));
        }
        #endregion
        //最大化-关闭-最小化按钮-------------------------------------------
        #region 最大化-关闭-最小化按钮
        //关闭按钮
        private void bt_close_Click(object sender, EventArgs e)
        {
            // Settings are saved before Close, because Close raises FormClosing, which exits the
            // process.
            Global.SaveInitData();
            this.Close();
        }

        /// <summary>
        /// Hides an empty box again when focus leaves, so the panel's background image shows.
        /// </summary>
        private void tB_account_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tB_account.Text))
            {
                tB_account.Hide();
            }
        }

        private void tB_password_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tB_password.Text))
            {
                tB_password.Hide();
            }
        }

        //关闭按钮鼠标悬浮样式
        private void bt_close_MouseMove(object sender, MouseEventArgs e)
        {
            // Together with the next two handlers, swaps the close button's image for hover, leave
            // and press.
            bt_close.BackgroundImage = Properties.Resources.closeHover;
        }
        //关闭按钮鼠标离开样式
        private void bt_close_MouseLeave(object sender, EventArgs e)
        {
            bt_close.BackgroundImage = Properties.Resources.closeDefault;
        }
        //关闭按钮鼠标按下样式
        private void bt_close_MouseDown(object sender, MouseEventArgs e)
        {
            bt_close.BackgroundImage = Properties.Resources.closePredded;
        }
        #endregion

        //密码事件----------------------------------------------------------
        #region 密码事件
        private void tB_password_Enter(object sender, EventArgs e)
        {
            // Entering the password box hides both empty-field hints and shows the caps-lock
            // bubble under this box if caps lock is on.
            HideUsernameEmptyHint();
            this.HidePasswordEmptyHint();

            if (IsKeyLocked(Keys.CapsLock)) //如果大写是开启的，那么应该给出友情提示
                ShowCapsLockHint(new Point(p_password.Left + tB_password.Left, p_password.Top + tB_password.Bottom));
        }

        private void tB_password_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equals Keys.Capital only when no modifier is held; suppressing it keeps the
            // key press from reaching the text box.
            if (e.KeyData == Keys.Capital) e.SuppressKeyPress = true; // 当大写锁定键按下时阻止事件传递
            if (e.KeyCode == Keys.Enter) //按回车切换
            {
                this.bt_login.Focus();
                // Enter runs the same handler as the button, so it either starts or cancels a
                // login depending on the button text.
                this.bt_login_Click(null, null); //按下回车，登录
                e.Handled = e.SuppressKeyPress = true;
            }
            // The bubble is shown only when the Caps key is pressed and IsKeyLocked reports the
            // lock on; any other key hides it.
            if (e.KeyCode == Keys.Capital && IsKeyLocked(Keys.CapsLock))
                ShowCapsLockHint(new Point(p_password.Left + tB_password.Left, p_password.Top + tB_password.Bottom));
            else
                HideCapsLockHint();

            // Tab moves to the account box and makes it visible, since an empty account box may be
            // hidden.
            if (e.KeyCode == Keys.Tab)
            {
                tB_account.Visible = true;
                tB_account.Focus();
                e.Handled = e.SuppressKeyPress = true;
            }
        }
        //用户名事件---------------------------------------------------
        #region 用户名事件
        private void tB_account_Enter(object sender, EventArgs e)
        {
            this.HideUsernameEmptyHint();
            this.HidePasswordEmptyHint();

            // Same check as on the password box, but the bubble is placed under the account box.
            if (IsKeyLocked(Keys.CapsLock))
                this.ShowCapsLockHint(new Point(p_userName.Left + tB_account.Left, p_userName.Top + tB_account.Bottom));
        }
        private void tB_account_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Capital && IsKeyLocked(Keys.CapsLock))
                ShowCapsLockHint(new Point(p_userName.Left + tB_account.Left, p_userName.Top + tB_account.Bottom));
            else
                HideCapsLockHint();

            // Tab moves to the password box and makes it visible.
            if (e.KeyCode == Keys.Tab)
            {
                tB_password.Visible = true;
                tB_password.Focus();
                e.Handled = e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter) //按回车切换
            {
                this.bt_login.Focus();
                this.bt_login_Click(null, null); //按下回车，登录
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        #endregion

        #endregion

        //label事件--------------------------------------------------------------------

        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            // The label turns red while pressed and returns to the link blue on release; only the
            // register label is wired to these handlers.
            Label sendlbl = (Label)sender;
            sendlbl.ForeColor = Color.Red;
        }
        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            Label sendlbl = (Label)sender;
            sendlbl.ForeColor = Color.FromArgb(29, 173, 246);
        }
        //---------------------------------------------------------------------------
        private void cB_autoLogin_Click(object sender, EventArgs e)
        {
            // Ticking or unticking auto login also ticks remember password, and unticking remember
            // password clears auto login. Through clicks alone, auto login is never left on
            // without remember password.
            if (!cB_remPwd.Checked)
            {
                cB_remPwd.Checked = true;
            }
        }

        private void cB_remPwd_Click(object sender, EventArgs e)
        {
            if (cB_autoLogin.Checked)
            {
                cB_autoLogin.Checked = false;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bjzmm.ToString());
        }
        /// <summary>
        /// CheckedChanged also fires for changes made in code, such as in InitUI and the click
        /// handlers, so Global.b_remPwd always matches the box. A statistics event is logged here
        /// and again in the click handler.
        /// </summary>
        private void cB_remPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (cB_remPwd.Checked)
            {
                Global.b_remPwd = true;
            }
            else
            {
                Global.b_remPwd = false;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bjzmm.ToString());
        }

        /// <summary>
        /// Mirrors the box into Global.b_autoLogin, which PerformCheckVersionResult reads on the
        /// next start-up.
        /// </summary>
        private void cB_autoLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (cB_autoLogin.Checked)
            {
                Global.b_autoLogin = true;
            }
            else
            {
                Global.b_autoLogin = false;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bzddl.ToString());
        }

        /// <summary>
        /// Each keystroke is copied into Global, so SaveInitData on close keeps whatever is typed,
        /// even without a login.
        /// </summary>
        private void tB_account_TextChanged(object sender, EventArgs e)
        {
            Global.g_loginName = tB_account.Text;

        }

        private void tB_password_TextChanged(object sender, EventArgs e)
        {
            Global.g_loginPwd = tB_password.Text;
        }

        /// <summary>
        /// Clicking the panel shows the hidden text box and moves focus into it.
        /// </summary>
        private void p_userName_Click(object sender, EventArgs e)
        {
            p_userName.Focus();
            tB_account.Visible = true;
            tB_account.Focus();
        }

        private void p_password_Click(object sender, EventArgs e)
        {
            p_password.Focus();
            tB_password.Visible = true;
            tB_password.Focus();
        }

        #region 绘制弹出提示区域
        /// <summary>
        /// Clips the panel to the shape of its bubble image; the Region is set again on every
        /// paint.
        /// </summary>
        private void p_plzInputUser_Paint(object sender, PaintEventArgs e)
        {
            p_plzInputUser.Region = Utility.GetRegion(Properties.Resources.hint1);
        }

        private void p_plzInputPwd_Paint(object sender, PaintEventArgs e)
        {
            p_plzInputPwd.Region = Utility.GetRegion(Properties.Resources.hint1);
        }

        private void p_capsLock_Paint(object sender, PaintEventArgs e)
        {
            p_capsLock.Region = Utility.GetRegion(Properties.Resources.hint2);
        }
        #endregion
        //显示错误
        private void ShowWrongPwdHint(string errorinfo = "")
        {
            // May be called from the worker thread, so it re-calls itself on the UI thread through
            // Invoke. An empty string hides the label.
            if (this.InvokeRequired)
            {
                MethodInvoker m = new MethodInvoker(() => { ShowWrongPwdHint(errorinfo); });
                this.Invoke(m);
            }
            else
            {
                if (string.IsNullOrEmpty(errorinfo))
                {
                    lbl_Errorinfo.Visible = false;
                    lbl_Errorinfo.Text = "";
                }
                else
                {
                    lbl_Errorinfo.Visible = true;
                    lbl_Errorinfo.Text = errorinfo;
                }

            }
        }
        /// <summary>
        /// 将所有角色选择按钮恢复到默认样式，包括按钮和容器
        /// </summary>
        /// <param name="targetbtn"></param>
        private void SetButtonDefaultStyle(Button targetbtn = null)
        {
            // First resets all three role buttons to a white face with a bordered panel, then
            // fills the target in blue and removes the border from its parent panel.
            bt_Parent.BackColor = Color.White;
            bt_Parent.ForeColor = Color.FromArgb(29, 173, 246);
            Panel_Parent.BorderStyle = BorderStyle.FixedSingle;

            btn_Teacher.BackColor = Color.White;
            btn_Teacher.ForeColor = Color.FromArgb(29, 173, 246);
            panel_Teacher.BorderStyle = BorderStyle.FixedSingle;

            bt_stu.BackColor = Color.White;
            bt_stu.ForeColor = Color.FromArgb(29, 173, 246);
            Panel_Stu.BorderStyle = BorderStyle.FixedSingle;

            if (targetbtn != null)
            {
                targetbtn.BackColor = Color.FromArgb(29, 173, 246);
                targetbtn.ForeColor = Color.White;
                View.CommonContrls.PanelEx panelTemp = (View.CommonContrls.PanelEx)targetbtn.Parent;
                if (panelTemp != null)
                {
                    panelTemp.BorderStyle = BorderStyle.None;
                }
            }
        }
        //显示登陆类型
        private void bt_UserType_Click(object sender, EventArgs e)
        {
            // A null sender selects the teacher role without clearing the error text.
            if (sender == null)
            {
                SetButtonDefaultStyle(btn_Teacher);
                Global.utype = UserType.teacher;
                return;
            }
            this.ShowWrongPwdHint("");

            Button btnTemp = (Button)sender;
            SetButtonDefaultStyle(btnTemp);

            // Any button other than the teacher and student buttons selects the parent role.
            if (btnTemp == btn_Teacher)
            {
                Global.utype = UserType.teacher;
            }
            else if (btnTemp == bt_stu)
            {
                Global.utype = UserType.student;
            }
            else
            {
                Global.utype = UserType.parent;
            }
        }

        //跳转注册页面
        private void l_register_Click(object sender, EventArgs e)
        {
            try
            {
                // Tries Chrome first and, when no process is reported, opens the URL through the
                // shell. Any exception from either start is ignored, and the statistics event is
                // logged in every case.
                if (Process.Start("chrome.exe", GetRegisterUrl()) == null) // 如果打不开chrome就用ie
                {
                    Process.Start(GetRegisterUrl());
                }
            }
            catch
            {
                //忽略异常情况
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bzczh.ToString());
        }
        private void lbl_ForgetPwd_Click(object sender, EventArgs e)
        {
            try
            {
                // Same launch sequence as the register link, with the password-recovery URL.
                if (Process.Start("chrome.exe", GetPwdUrl()) == null) // 如果打不开chrome就用ie
                {
                    Process.Start(GetPwdUrl());
                }
            }
            catch
            {
                //忽略异常情况
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.uc_dl_Bwjmm.ToString());
        }

        /// <summary>
        /// 获得注册链接
        /// </summary>
        /// <returns></returns>
        string GetRegisterUrl()
        {
            // Fills the template with the role's base URL and query. Example: a student with the
            // setting value X gives "X/account/register?userType=2". A role outside the three
            // cases returns the template still unformatted.
            string targetStr = @"{0}/account/register{1}";
            switch (Global.utype)
            {
                case UserType.student:
                    targetStr = string.Format(targetStr, ConfigurationHelper.getSetting("SYNEREL_Stu_Web_URL"), @"?userType=2");
                    break;
                case UserType.parent:
                    targetStr = string.Format(targetStr, ConfigurationHelper.getSetting("SYNEREL_Stu_Web_URL"), @"?userType=3");
                    break;
                case UserType.teacher:
                    targetStr = string.Format(targetStr, ConfigurationHelper.getSetting("SYNEREL_Teacher_Web_URL"), "");
                    break;
            }
            return targetStr;
        }
        /// <summary>
        /// 获得忘记密码链接
        /// </summary>
        /// <returns></returns>
        string GetPwdUrl()
        {
            // Same scheme as GetRegisterUrl, with the "find" path.
            string targetStr = @"{0}/account/find{1}";
            switch (Global.utype)
            {
                case UserType.student:
                    targetStr = string.Format(targetStr, ConfigurationHelper.getSetting("SYNEREL_Stu_Web_URL"), @"?userType=2");
                    break;
                case UserType.parent:
                    targetStr = string.Format(targetStr, ConfigurationHelper.getSetting("SYNEREL_Stu_Web_URL"), @"?userType=3");
                    break;
                case UserType.teacher:
                    targetStr = string.Format(targetStr, ConfigurationHelper.getSetting("SYNEREL_Teacher_Web_URL"), "");
                    break;
            }
            return targetStr;
        }




        /// <summary>
        /// Publishes this form in Global.g_frmLogin and starts a thread. The thread clears the temp
        /// data folder, fetches the latest version and creates a desktop shortcut when unins000.exe
        /// is absent. Any exception leaves laststVersion null. PerformCheckVersionResult then
        /// always runs, followed by the font download on the same thread.
        /// </summary>
        private void CheckVersion()
        {
            Utility.CalcuteVersionNumber(Utility.GetAppVersion().ToString());
            Global.g_frmLogin = this;
            Thread t = new Thread(new ParameterizedThreadStart(obj =>
            {
                try
                {
                    FileHelper.DeleteDir(SysSettingBll.g_TmpdataRootPath, false);
                    Global.IsTestEnv();
                    Global.laststVersion = CheckAutoUpdateBll.GetLastVersion();
                    string unins000Temp = System.IO.Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "unins000.exe");
                    if (!System.IO.File.Exists(unins000Temp))
                    {
                        ShortCutHelper.CreateShortcutOnDesktop("好分数辅导", Application.ExecutablePath);
                    }
                }
                catch (Exception ex)
                {
                    Global.laststVersion = null;
                    LogManager.WriteError(string.Concat("获取更新版本失败CheckVersion:", ex.Message), ex);
                }
                PerformCheckVersionResult(Global.laststVersion);
                DownLoadMathFontFiles();
            }));
            t.Start();
        }


        /// <summary>
        /// Runs on the UI thread and always removes the overlay. When no version data came back it
        /// returns early, which also skips auto login.
        /// </summary>
        private void PerformCheckVersionResult(LaststVersionData vn)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker m = new MethodInvoker(() => { PerformCheckVersionResult(vn); });
                this.Invoke(m);
            }
            else
            {
                opcmd.HideOpaqueLayer(this);
                if (Global.laststVersion == null)
                {

                    return;
                }

                Utility.CalcuteVersionNumber(Utility.GetAppVersion().ToString());
                long newNumber = vn.version.ToLongDefault();
                // Either flag opens the notice dialog, and confirming it hides this form and shows
                // the update form modally. Auto login runs after these dialogs close.
                if (Global.laststVersion.forceUpgrade == true || Global.laststVersion.needUpdate == true)
                {
                    InformNewVersionForm informFrm = new InformNewVersionForm(vn, true);
                    if (informFrm.ShowDialog() == DialogResult.OK)
                    {
                        this.Visible = false;
                        FrmUpdate updateFrm = new FrmUpdate(vn, true);
                        updateFrm.ShowDialog();
                    }
                }
                if (Global.b_autoLogin)
                {
                    bt_login_Click(null,null);
                }
            }
        }

        /// <summary>
        /// Downloads the font zip only when it is not already saved. Whenever the zip exists, the
        /// old fonts and glyphs folders are deleted and the zip is extracted again, so this happens
        /// on every start-up.
        /// </summary>
        private void DownLoadMathFontFiles()
        {
            if (!File.Exists(SysSettingBll.g_FudaoMathFontZipSaveFullPath))
            {
                string zipFileName = System.IO.Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, Guid.NewGuid().ToString() + ".zip");
                string url = @"https://prc.kss.ksyun.com" + SysSettingBll.g_FudaoMathLatexFontZipKey;
                int downLoadFileTimeOut = 800000;

                // A failed download is only logged, so it never ends the background thread
                // started in CheckVersion.
                try
                {
                    using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(url, downLoadFileTimeOut))
                    {
                        FileHelper.SafetySaveFile(ms, SysSettingBll.g_FudaoMathFontZipSaveFullPath, true);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(string.Concat("DownLoadMathFontFiles下载公式字体失败:", ex.Message), ex);
                }
            }
            try
            {
                if (File.Exists(SysSettingBll.g_FudaoMathFontZipSaveFullPath))
                {
                    FileHelper.DeleteDir(System.IO.Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, @"fonts"), true);
                    FileHelper.DeleteDir(System.IO.Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, @"glyphs"), true);
                    Compress.ZipExtract(SysSettingBll.g_FudaoMathFontZipSaveFullPath, SysSettingBll.g_FudaoMathFontSavePath);
                    // The flag is set only after a successful extraction. On failure the error is
                    // logged and the flag keeps its earlier value.
                    Global.g_IsMathLatexConfigLoadSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(string.Concat("DownLoadMathFontFiles下载公式字体失败:", ex.Message), ex);
            }
        }

    }
}
