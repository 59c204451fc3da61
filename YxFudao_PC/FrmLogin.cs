/*
 * Runs the login window of the desktop client, from start-up checks to opening the main form. The
 * constructor fills a FudaoConfig for the core library with the OS caption and architecture,
 * device model, CPU id and the UDP time offset, and sends a UDP time probe. On Shown it covers the
 * form with an opaque layer and initialises Global and the UI. It then runs two version checks in
 * parallel; their combined result either opens an upgrade dialog or calls checkAutoLogin. A login
 * click builds Global.g_oLoginSessionData and starts LoginWorker. Login_DoWork opens a teacher or
 * student/parent session, and loginWorker_Completed turns the response code into a captcha check,
 * an error, or the main form. State moves mostly through static Global fields, and the login
 * button's text doubles as the idle/cancel state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CCWin;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Management;
using YxFudao_PC.GaldaNo;
using TalveLix;
using TalveLix.Log;
using YxFudao_PC.YxLog;
using YxFudao_PC.View;
using YxFudao_PC.Component;
using YxFudao_PC.PicVerification;
using YxFudao_PC.Properties;
using FenvaTix.Core;
using YxFudao_PC.VersionController;
using Newtonsoft.Json;

namespace YxFudao_PC
{
    public partial class FrmLogin : CCSkinMain
    {
        /// <summary>
        /// Created anew each time ShowVertificationFrm runs; its success callback decides whether
        /// the completion handler resends the login.
        /// </summary>
        private PicVerification.FrmVertification vertification;
        /// <summary>
        /// Overlay owned by this form and given its size and position while the picture check is
        /// open; it is closed after the check window closes.
        /// </summary>
        private BgShadow background_shadow;
        /// <summary>
        /// These two are assigned and configured by InitializeComponent: the panel is the "enter
        /// account" hint bubble and the label is its text.
        /// </summary>
        private Label label2;
        private Panel p_plzInputUser;

        /// <summary>
        /// One worker serves every attempt; its DoWork and completion handlers are attached once in
        /// FrmLogin_Shown.
        /// </summary>
        private BackgroundWorker LoginWorker = new BackgroundWorker();
        /// <summary>
        /// Holds the trimmed credentials and is passed as the worker argument, though Login_DoWork
        /// reads Global.g_oLoginSessionData rather than this argument.
        /// </summary>
        private SynerelApi.LoginParam _loginParam = new LoginParam();
        /// <summary>
        /// Colour and font applied to the contact label in the constructor, replacing the values
        /// InitializeComponent gave it.
        /// </summary>
        private Color LabelContactInfoForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        private Font LabelContactInfoFont = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Mask shown in FrmLogin_Shown and hidden once the version checks report, or before an
        /// update runs in publishPlatformUpgrade.
        /// </summary>
        private OpaqueCommand opcmd = new OpaqueCommand();
        /// <summary>
        /// Replaced by a fresh worker after each completed login that gets past the error checks,
        /// so each one carries a single DoWork handler.
        /// </summary>
        private BackgroundWorker bgLoginComplete = new BackgroundWorker();

        /// <summary>
        /// Sent to the core library as appVersion in the constructor.
        /// </summary>
        private string version = Utility.GetAppVersion().ToString();
        /// <summary>
        /// Relative log file name handed both to FudaoConfig and to the main form.
        /// </summary>
        private string agora_sdk_log_savePath = "agora_rtc_log.log";

        //登录加锁
        static object loginLock = new object();

        /// <summary>
        /// The UDP probe goes out before the config is filled, and the config copies
        /// UdpHelper.Instance.timeDiff as it stands at that moment.
        /// </summary>
        public FrmLogin()
        {
            // InitializeComponent has to run first, as every later step touches the controls it
            // creates.
            InitializeComponent();
            //initial event tracking module - only in test env
            initEventTestModule();

            CenterToScreen();

            // Hint panels and the error label start hidden; only the Show* helpers and
            // ShowWrongPwdHint make them visible.
            p_capsLock.Visible = false;
            p_plzInputUser.Visible = false;
            p_plzInputPwd.Visible = false;
            lbl_Errorinfo.Visible = false;
            lbl_contactInfo.ForeColor = LabelContactInfoForeColor;
            lbl_contactInfo.Font = LabelContactInfoFont;            

            //增加udp获取时间差设置
            SendUdpToGetTimeSpan();

            // The config gets the data root path and the log file name; the following lines fill
            // in the environment fields.
            FenvaTix.Core.FudaoConfig fd_config = new FenvaTix.Core.FudaoConfig(SysSettingBll.g_PelrozoDataRootPath, agora_sdk_log_savePath);

            fd_config.isCurrentTestEnv = Global.IsTestEnv();
            fd_config.appVersion = version;

            // Both start empty, so the config and the log line still get a value when the WMI
            // query is skipped or returns no rows.
            string operatingSystem = "";
            string systemType = "";

            // Mono on Linux has no WMI (ManagementObjectSearcher.Get throws NotImplementedException): both strings stay empty.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            using (ManagementObjectSearcher search = new ManagementObjectSearcher("select * from Win32_OperatingSystem"))
            {
                // Only the first Win32_OperatingSystem row is read; the break ends the loop after
                // it.
                foreach (ManagementObject mObject in search.Get())
                {
                    // Caption is the OS product name and OSArchitecture a text such as "64-bit";
                    // both are turned into strings here.
                    operatingSystem = mObject["Caption"].ToString();
                    systemType = mObject["OSArchitecture"].ToString();
                    break;
                }
            }

            //系统版本和统计接口要求一直，直接用OSInfo
            fd_config.systemVersion = operatingSystem;

            // The three parts are joined with no separator, for example caption + "64-bit" + the
            // model text, giving one string.
            fd_config.mode = string.Format("{0}{1}{2}", fd_config.systemVersion, systemType, Utility.GetDeviceModelType());//系统版本 + 系统架构 + 品牌
            //硬件id保存到配置文件
            fd_config.hardwareID = Utility.GetCpuID();

            //udp时间差设置
            fd_config.udpClientServerTimeSpan = UdpHelper.Instance.timeDiff;

            // The log proxy is installed before Init is called.
            FenvaTix.Core.LorroRo.SetLogProxy(new YxLogImpl());

            //解析参数
            FenvaTix.Core.LorroRo.Init(this, new FudaoUserInfoImpl(), fd_config, new IFileUploaderImpl());

            //记录硬件信息日志，方便分析客户登录失败原因
            YxLogger.Info($"【测试环境】:{fd_config.isCurrentTestEnv}，【app版本号】:{fd_config.appVersion}，【制造商mode】:{fd_config.mode},【系统版本】:{fd_config.systemVersion},【硬件id】:{fd_config.hardwareID},【系统架构】:{systemType}");

            //初始化版本更新助手
            VersionHelper.Instance.SetMainControl(this);
            // Both upgrade helpers get this form as their main control; doVersionUpgradeCheck
            // later calls CheckVersion on each.
            UpgradeHelper.Instance.SetMainControl(this);

            // Publishes this instance globally so other code can reach the login form.
            Global.g_frmLogin = this;
        }

        /// <summary>
        /// 发送udp获取时间差
        /// </summary>
        public void SendUdpToGetTimeSpan()
        {
            // Every exception in this method is swallowed, so the constructor carries on with
            // whatever address and port were set before the failure.
            try
            {
                //正式测试环境配置
                if (Global.IsTestEnv())
                {
                    // The host comes from a config key, a separate one for the test environment,
                    // and falls back to a built-in host name when the key is empty; it is then
                    // resolved to an IP.
                    UtilityHelper.UdpHelper.Instance.udpAddress = UtilityHelper.NetWorkHelper.GetIpFromHost(string.IsNullOrEmpty(ConfigurationHelper.getSetting("NTP_HOST_Test_Use")) ? "ntp-test.example" : ConfigurationHelper.getSetting("NTP_HOST_Test_Use"));
                }
                else
                {
                    UtilityHelper.UdpHelper.Instance.udpAddress = UtilityHelper.NetWorkHelper.GetIpFromHost(string.IsNullOrEmpty(ConfigurationHelper.getSetting("NTP_HOST")) ? "ntp.example" : ConfigurationHelper.getSetting("NTP_HOST"));
                }
                // A missing or non-numeric NTP_PORT falls back to 9651; for example "abc" fails
                // TryParse and gives 9651.
                int ntpPort; UtilityHelper.UdpHelper.Instance.udoPort = int.TryParse(ConfigurationHelper.getSetting("NTP_PORT"), out ntpPort) ? ntpPort : 9651;

                // If resolving the host gave nothing, no listener is started and nothing is sent.
                if (string.IsNullOrEmpty(UtilityHelper.UdpHelper.Instance.udpAddress)) return;

                //程序启动就先设置监听
                UtilityHelper.UdpHelper.Instance.ReceiveUdpMsg();

                //服务器的 1970年1月1日 0点0分0秒到客户端所在的时间 的毫秒数    一旦服务器的时间变化 客户还有udp要响应 服务器更新时间后  1970年1月1日 0点0分0秒都会跟着变化
                long timeLong = TimeHelper.ConvertDataTimeToLong(System.DateTime.Now);
                // The millisecond value is passed through TimeHelper.BigLittleEnd before it
                // becomes bytes.
                long timeLongReflect = TimeHelper.BigLittleEnd(timeLong);
                // BitConverter.GetBytes writes the 8-byte long in the machine's native byte order;
                // that array is the whole datagram.
                byte[] data_time = BitConverter.GetBytes(timeLongReflect);

                // The listener was started before this send, so a reply that comes back at once
                // still has a receiver.
                UtilityHelper.UdpHelper.Instance.SendUdpMsg(data_time);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 改变控件颜色
        /// </summary>
        private void ColorChange()
        {
            // Applies the role theme; it runs after InitUI on Shown and again after the role
            // chooser closes, reading Global.utype each time.
            label_back.ForeColor = UIThemeColor.MainUIColor;
            lbl_ForgetPwd.ForeColor = UIThemeColor.MainUIColor;
            l_register.ForeColor = UIThemeColor.MainUIColor;
            bt_login.BackColor = UIThemeColor.MainUIColor;
            bt_login.BaseColor = UIThemeColor.MainUIColor;
            bt_login.BorderColor = UIThemeColor.MainUIColor;

            // Teachers get the blue hover and pressed colours (DodgerBlue, SkyBlue); every other
            // user type gets OrangeRed and DarkOrange.
            bt_login.DownBaseColor = Global.utype == UserType.teacher ? Color.DodgerBlue : Color.OrangeRed;
            bt_login.GlowColor = Global.utype == UserType.teacher ? Color.DodgerBlue : Color.OrangeRed;
            bt_login.MouseBaseColor = Global.utype == UserType.teacher ? Color.SkyBlue : Color.DarkOrange;
            //复选框图片
            cB_remPwd.SelectedDownBack = Global.utype == UserType.teacher ? Resources.checkSelected : Resources.勾选_主题二;
            // The ticked-box image follows the same rule: checkSelected for teachers, the
            // second-theme image for everyone else.
            cB_remPwd.SelectedMouseBack = Global.utype == UserType.teacher ? Resources.checkSelected : Resources.勾选_主题二;
            cB_remPwd.SelectedNormlBack = Global.utype == UserType.teacher ? Resources.checkSelected : Resources.勾选_主题二;

            cB_autoLogin.SelectedDownBack = Global.utype == UserType.teacher ? Resources.checkSelected : Resources.勾选_主题二;
            cB_autoLogin.SelectedMouseBack = Global.utype == UserType.teacher ? Resources.checkSelected : Resources.勾选_主题二;
            cB_autoLogin.SelectedNormlBack = Global.utype == UserType.teacher ? Resources.checkSelected : Resources.勾选_主题二;
        }

        /// <summary>
        /// The close handler is attached here, not in InitializeComponent, so closing this form
        /// always ends the process.
        /// </summary>
        private void loginForm_Load(object sender, EventArgs e)
        {
            FormClosed += new FormClosedEventHandler(loginForm_Closed);

            // Device info and the math-font download run on the thread pool, off the UI thread.
            Task.Run(() =>
            {
                Global.SetDeviceInfo();
                //公式字体下载
                DownLoadMathFontFiles();
            });
        }



        /// <summary>
        /// Runs once when the form first appears; the mask stays up until doVersionUpgradeResult
        /// hides it.
        /// </summary>
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            //显示遮罩
            opcmd.ShowOpaqueLayer(this, 100, true, "");
            // Runs before InitUI, which reads the stored credentials and the auto-login and
            // remember-password flags from Global.
            Global.Init();
            //载入UI
            InitUI();
            //载入颜色
            ColorChange();
            //登录线程
            LoginWorker.DoWork += new DoWorkEventHandler(Login_DoWork);
            // The handlers are attached before the version check, because its result can call
            // checkAutoLogin, which starts the worker.
            LoginWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loginWorker_Completed);
            // CancelLogin calls CancelAsync, which throws on a BackgroundWorker that does not
            // support cancellation.
            LoginWorker.WorkerSupportsCancellation = true;
            //检测版本更新
            doVersionUpgradeCheck();
        }

        /// <summary>
        /// Because the whole process exits here, a successful login hides this form instead of
        /// closing it.
        /// </summary>
        void loginForm_Closed(object sender, FormClosedEventArgs e)
        {
            //正常用户使用退出  
            Environment.Exit(0);
        }
        /// <summary>
        /// 初始化函数
        /// 按UI进行初始化操作
        /// </summary>
        public void InitUI()
        {
            //对界面进行初始化
            this.Size = new Size(400, 416);
            // Locks the window to 400 by 416, the same as the minimum and maximum set by
            // InitializeComponent.
            this.MaximumSize = new Size(400, 416);
            this.MinimumSize = new Size(400, 416);
            this.BackColor = Color.FromArgb(255, 255, 255);
            bt_login.Size = new Size(340, 40);

            //是否自动登录
            if (Global.b_autoLogin == true)
            {
                // With auto-login on, both stored credentials and both boxes are restored. Setting
                // Checked raises CheckedChanged, which writes the Global flags again and logs a
                // click statistic.
                tB_account.Text = Global.g_loginName;
                tB_password.Text = Global.g_loginPwd;
                cB_autoLogin.Checked = Global.b_autoLogin;
                cB_remPwd.Checked = Global.b_remPwd;
            }
            else if (Global.b_remPwd == true)
            {
                // With only remember-password on, the credentials are restored but the auto-login
                // box is left as it is.
                tB_account.Text = Global.g_loginName;
                tB_password.Text = Global.g_loginPwd;
                cB_remPwd.Checked = Global.b_remPwd;
            }

            // An empty box is hidden so that the panel's background image shows; clicking the
            // panel or pressing Tab shows the box again.
            if (tB_account.Text == "")
                tB_account.Visible = false;
            if (tB_password.Text == "")
                tB_password.Visible = false;

            //提示信息是否显示
            p_plzInputUser.Visible = false;
            p_plzInputPwd.Visible = false;
            p_capsLock.Visible = false;
            lbl_Errorinfo.Visible = false;

            #region 测试环境下显示版本号
            string appInfo = "";
            if (Global.IsTestEnv())
            {
                lbl_version.Visible = true;
                appInfo = "-测试环境";
                lbl_version.Text = string.Format("V{0}{1}", Utility.GetAppVersion(), appInfo);
            }
            #endregion
        }
        /// <summary>
        /// 登录启动线程
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Login_DoWork(object obj, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so every control access below goes through Invoke.
            System.Threading.Thread.Sleep(1000);//可是用来避免短暂的重复登陆

            // Cancellation is checked once, after the pause; a cancel that arrives during the
            // pause means no request is sent.
            if (LoginWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // Invoke blocks until the UI thread has disabled the button; loginWorker_Completed
                // enables it again.
                this.Invoke(new MethodInvoker(() =>
                {
                    bt_login.Enabled = false;
                }));

                //post
                Global.g_oLoginResponseData = new LoginSessionResponseData();

                // The session is null only when the login button was clicked in its cancel state,
                // because bt_login_Click clears it before cancelling.
                if (Global.g_oLoginSessionData != null)
                {
                    // userType 1 is the teacher path; 2 and 3 go to the student/parent API.
                    if (Global.g_oLoginSessionData.userType == 1)//老师
                    {
                        // Basic info is fetched only when the session call succeeds. teacherBasic
                        // is cleared first, so a failed info call leaves it null, which the
                        // completion handler reports as not bound.
                        if (SynerelApi.TeacherFlatApi.SetTeacherFlatSession(Global.g_oLoginSessionData, ref Global.g_oLoginResponseData))
                        {
                            Global.g_oLoginResponseData.teacherBasic = null;
                            HttpResponseResult rrTeacherInfo = SynerelApi.TeacherFlatApi.GetBasicInfo();
                            if (rrTeacherInfo.CurrentErrorType == ErrorCode.SUCCESS && rrTeacherInfo.finaleObj != null)
                            {
                                Global.g_oLoginResponseData.teacherBasic = (SynerelApi.BasicInfo_Teacher)rrTeacherInfo.finaleObj;
                                //返回教师姓名
                                Global.g_familyname = Global.g_oLoginResponseData.teacherBasic.name;
                            }
                        }
                        //username属性在父类ResponseBase
                        Global.g_userName = Global.g_oLoginResponseData.username;
                    }
                    else//学生(2),家长(3)
                    {
                        // Same sequence as the teacher path, but through the student/parent API
                        // and into beBasic.
                        if (SynerelApi.FudaoBeApi.SetSession(Global.g_oLoginSessionData, ref Global.g_oLoginResponseData))
                        {
                            HttpResponseResult rrBeInfo = SynerelApi.FudaoBeApi.GetBasicInfo();
                            Global.g_oLoginResponseData.beBasic = null;
                            if (rrBeInfo.CurrentErrorType == ErrorCode.SUCCESS && rrBeInfo.finaleObj != null)
                            {
                                Global.g_oLoginResponseData.beBasic = (SynerelApi.BasicInfo_Be)rrBeInfo.finaleObj;
                                //获取返回学生姓名
                                Global.g_familyname = Global.g_oLoginResponseData.beBasic.name;
                            }
                        }

                        Global.g_userName = Global.g_oLoginResponseData.username;
                    }
                }
                else
                {
                    // Ends as a cancel; the completion handler then only clears the error text.
                    e.Cancel = true;
                }

                //登陆成功用cookie刷新服务器日志
                if (Global.g_oLoginResponseData != null && !string.IsNullOrEmpty(Global.g_oLoginResponseData.SID))
                {
                    // Once a session id comes back it is added as the "sid" cookie, so later
                    // requests through BaseHttp carry it.
                    BaseHttp.AddCookie("sid", Global.g_oLoginResponseData.SID);
                }
            }
        }

        /// <summary>
        /// 启动线程退出后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void  loginWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread; a cancelled run or a cleared session only clears the error
            // label, because CancelLogin has already restored the button.
            if (e.Cancelled || Global.g_oLoginSessionData == null)
            {
                ShowWrongPwdHint("");
            }
            else
            {
                //返回的登陆结果为空
                if (Global.g_oLoginResponseData == null)
                {
                    // No response object means an unknown error, and the button is reset to its
                    // idle state.
                    ShowWrongPwdHint(EnumHelper.GetDescription(LoginResult.UNKNOW, true));
                    CancelLogin();
                }
                else
                {
                    // Student and parent accounts need the picture check on code 1010 or 1;
                    // teachers on 1011 or 1. ShowVertificationFrm is modal and sets DialogResult
                    // before it returns.
                    if(Global.g_oLoginSessionData.userType == 2 || Global.g_oLoginSessionData.userType == 3) //学生和家长端登录，需要验证码
                    {
                        if(Global.g_oLoginResponseData.code == 1010 || Global.g_oLoginResponseData.code == 1) //需要验证码 or 第一次登陆
                        {
                            ShowWrongPwdHint("");
                            ShowVertificationFrm();
                        }
                    }
                    else if(Global.g_oLoginSessionData.userType == 1) //老师端
                    {
                        if (Global.g_oLoginResponseData.code == 1011 || Global.g_oLoginResponseData.code == 1) //需要验证码
                        {
                            ShowWrongPwdHint("");
                            ShowVertificationFrm();
                        }
                    }
                    // Only the picture check sets DialogResult: its success callback sets OK, and
                    // the login is then sent again with the captcha answer, and that run's result
                    // is handled instead; a check closed without success sets No, and processing
                    // stops here (ShowVertificationFrm has already cancelled the login). Both are
                    // reset to None. Every other value falls through to the code checks below.
                    if(DialogResult == DialogResult.OK) //验证通过，继续登录
                    {
                        DialogResult = DialogResult.None;
                        Global.g_oLoginSessionData.reCaptcha = Global.reCaptcha;
                        Global.g_oLoginSessionData.captchaId = Global.captchaId;
                        // The same session object is resent, now carrying the captcha answer, and
                        // this handler runs again for that attempt.
                        LoginWorker.RunWorkerAsync(_loginParam);
                        return;
                    }
                    if(DialogResult == DialogResult.No) //取消验证
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }	

                    // Codes -200, 1006 and 1007 show that code's own description; for example 1006
                    // gives its LoginResult description followed by "ErrorCode:1006".
                    if(Global.g_oLoginSessionData.userType == 2 || Global.g_oLoginSessionData.userType == 3) //学生和家长端登录，需要增加意外处理
                    {
                        if (Global.g_oLoginResponseData.code == -200 || Global.g_oLoginResponseData.code == 1006 
                            || Global.g_oLoginResponseData.code == 1007)
                        {
                            ShowWrongPwdHint(string.Format(EnumHelper.GetDescription((LoginResult)Global.g_oLoginResponseData.code, true)+ "ErrorCode:{0}",Global.g_oLoginResponseData.code));
                            CancelLogin();
                            return;
                        }
                        else if(Global.g_oLoginResponseData.code != 0)
                        {
                            ShowWrongPwdHint(string.Format(EnumHelper.GetDescription(LoginResult.UNKNOW, true) + "ErrorCode:{0}",Global.g_oLoginResponseData.code));
                            CancelLogin();
                            return;
                        }
                        else if((Global.g_oLoginResponseData.teacherBasic == null && Global.utype == UserType.teacher) || (Global.g_oLoginResponseData.beBasic == null && Global.utype != UserType.teacher))
                        {
                            ShowWrongPwdHint(EnumHelper.GetDescription(LoginResult.NO_BIND, true));
                            CancelLogin();
                        }
                        else
                        {
                            DoLoginSuccsss();
                        }
                    }
                    else if(Global.g_oLoginSessionData.userType == 1) //老师端登录，需判断验证状态
                    {
                        // The teacher path applies the same error rules as the student/parent one.
                        if (Global.g_oLoginResponseData.code == -200 || Global.g_oLoginResponseData.code == 1006
                            || Global.g_oLoginResponseData.code == 1007)
                        {
                            ShowWrongPwdHint(string.Format(EnumHelper.GetDescription((LoginResult)Global.g_oLoginResponseData.code, true) + "ErrorCode:{0}", Global.g_oLoginResponseData.code));
                            CancelLogin();
                            return;
                        }
                        else if (Global.g_oLoginResponseData.code != 0) //未知错误  
                        {
                            ShowWrongPwdHint(string.Format(EnumHelper.GetDescription(LoginResult.UNKNOW, true) + "ErrorCode:{0}", Global.g_oLoginResponseData.code));
                            CancelLogin();
                            return;
                        }
                        else if ((Global.g_oLoginResponseData.teacherBasic == null && Global.utype == UserType.teacher) || (Global.g_oLoginResponseData.beBasic == null && Global.utype != UserType.teacher))
                        {
                            ShowWrongPwdHint(EnumHelper.GetDescription(LoginResult.NO_BIND, true));
                            CancelLogin();
                        }
                        else
                        {
                            DoLoginSuccsss();
                        }
                    }
                    // Reached only on success or not-bound; every other error path has returned
                    // after CancelLogin.
                    bt_login.Enabled = true;
                    bt_login.Text = "登录";     //登录完成改为登录


                    //异步获取配置mqs地址
                    bgLoginComplete = new BackgroundWorker();
                    // On the worker's thread: pick the best gateway, then fetch the server config
                    // for the user's role.
                    bgLoginComplete.DoWork += (s, r) =>
                    {
                        //从文档中解析出最优的网关地址
                        ClassModeBll.Instance.PingBestGateAddress();
                        //获取服务器配置
                        BPConfig bp = new BPConfig();
                        if (Global.g_oLoginSessionData.userType == 1)
                        {
                            GetFPServerRes fp = new GetFPServerRes();
                            bp = SynerelApi.TeacherFlatApi.GetTeacherClientConfig();
                        }
                        else if (Global.g_oLoginSessionData.userType == 2 || Global.g_oLoginSessionData.userType == 3)
                        {
                            bp = SynerelApi.FudaoBeApi.GetBeClientServerConfig();
                        }

                        //版本接口与BP接口保持数据一致
                        if (bp != null && bp.msgServer!=null && bp.msgServer.Count>0)
                        {
                            Global.g_BpConfig = bp;
                            // The kept config is written to the log as indented JSON.
                            Utility.PrintInfo(JsonConvert.SerializeObject(bp, Newtonsoft.Json.Formatting.Indented).ToString(), true);
                        }
                        else
                        {
                            //获取失败默认TestBP配置
                            Global.g_BpConfig = null; 
                        }                        
                    };
                    bgLoginComplete.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Log upload, event saving and saving the init data run in the background, and any failure
        /// there is ignored, so it never blocks entry to the main form.
        /// </summary>
        private void DoLoginSuccsss()
        {
            Task.Run(() =>
            {
                try
                {
                    //上传日志
                    TalveLix.Log.StaticLogInfoBll.Instance.ForceUploadWhenLogin();
                    //保存事件
                    TalveLix.Log.StaticsBll.Instance.ForceSaveEvent(false);
                    //保存屬性到本地，方便離線啟動
                    Global.SaveInitData();
                }
                catch (Exception) { }
            });

            //填充用户信息
            Global.g_oLoginResponseData.uType_ADD = Global.utype;
            // A null user name is replaced by a fixed marker text, so later code that uses
            // g_userName gets a non-null string.
            Global.g_userName = Global.g_oLoginResponseData.username;
            if(Global.g_userName == null)
            {
                Global.g_userName = "LoginResponse null";
            }
            Global.g_loginRespondSid = Global.g_oLoginResponseData.SID;
            #region 登录页login界面直接进入教辅端
            // The main form opens before this form hides. Hide is used instead of Close, because
            // closing would run loginForm_Closed and exit the process.
            ShowFrmMain(Global.utype,this.agora_sdk_log_savePath);//跳转到后台软件
            ShowWrongPwdHint("");
            Hide();
            // Unlocks the boxes that BtnLoginStateSetCancel disabled when the attempt began.
            cB_autoLogin.Enabled = true;
            cB_remPwd.Enabled = true;
            #endregion
        }


            /// <summary>
            /// 按下登录按钮
            /// handler
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
        private void bt_login_Click(object sender, EventArgs e)
        {
            // The button text is the state: "登录" starts an attempt and "取消登录" cancels one.
            ShowWrongPwdHint("");

            //dispose he last object
            Global.g_oLoginSessionData = null;

            //判断是否按下登录
            if (bt_login.Text == "登录")
            {
                // Only null or empty text counts as missing; "  " passes this check and is trimmed
                // to "" below.
                if (string.IsNullOrEmpty(tB_account.Text))
                {
                    ShowUsernameEmptyHint();
                    HidePasswordEmptyHint();
                }
                else if (string.IsNullOrEmpty(tB_password.Text))
                {
                    ShowPasswordEmptyHint();
                    HideUsernameEmptyHint();
                }
                else
                {
                    // The chained assignment stores the trimmed text both in _loginParam and in
                    // Global, replacing the untrimmed copy that TextChanged wrote.
                    _loginParam.userName = Global.g_loginName = tB_account.Text.Trim();
                    _loginParam.userPwd = Global.g_loginPwd = tB_password.Text.Trim();

                    //post
                    Global.g_oLoginSessionData = new UserLoginSessionData();
                    Global.g_oLoginSessionData.username = _loginParam.userName;
                    Global.g_oLoginSessionData.password = _loginParam.userPwd;
                    // rememberMe is always sent as true, whatever the boxes show.
                    Global.g_oLoginSessionData.rememberMe = true;
                    // The enum is sent as its number; the completion handler compares it with 1
                    // for teacher and 2 or 3 for student and parent.
                    Global.g_oLoginSessionData.userType = (int)Global.utype;
                    Global.g_oLoginSessionData.deviceType = 3; //桌面端为3 //教辅端0.未知  1.HFSFD 2. JSMHW  3.DESKTOP
                    // The slider captcha answer (if one was solved) goes with this attempt.
                    Global.g_oLoginSessionData.reCaptcha = Global.reCaptcha;
                    Global.g_oLoginSessionData.captchaId = Global.captchaId;
                    // The box states are copied into Global when the attempt is submitted; the
                    // boxes stay locked until it ends.
                    Global.b_autoLogin = cB_autoLogin.Checked;
                    Global.b_remPwd = cB_remPwd.Checked;

                    // The button changes to its cancel state before the worker starts, so a second
                    // click cancels.
                    BtnLoginStateSetCancel();

                    // A click while a previous run is still busy starts nothing new; that run's
                    // completion handler decides the result.
                    if (!LoginWorker.IsBusy)
                    {
                        LoginWorker.RunWorkerAsync(_loginParam);
                    }
                }
            }
            else if (bt_login.Text == "取消登录")
            {
                CancelLogin();
            }
        }

        /// <summary>
        /// 取消登录
        /// </summary>
        private void CancelLogin()
        {
            // Also called from the error paths and from the picture check, after the worker has
            // already finished.
            bt_login.Text = "登录";
            bt_login.Enabled = true;

            //解除复选框不可用状态
            cB_autoLogin.Enabled = true;
            cB_remPwd.Enabled = true;

            // CancelAsync only raises CancellationPending. A cancel that arrives after the check
            // at the top of Login_DoWork does not stop the request, and the completion handler
            // still runs with Cancelled false; it ends as a cancel, as bt_login_Click has cleared
            // the session data.
            if(LoginWorker.WorkerSupportsCancellation == true)
            {
                // When the worker is idle this only sets a flag, and the next RunWorkerAsync
                // clears it, so it does not cancel the next attempt.
                LoginWorker.CancelAsync();
            }

        }

        /// <summary>
        /// 登陆状态设定，复位情况设定为取消情况，取消点击后复位为登陆状态
        /// </summary>
        private void BtnLoginStateSetCancel()
        {
            //设置按钮可用
            if (bt_login.Text == "登录")
            {
                // Acts only in the idle state, so calling it again during an attempt changes
                // nothing.
                bt_login.Text = "取消登录";
                bt_login.Enabled = true;
                //启动锁定复选框
                cB_autoLogin.Enabled = false;
                // Locking the boxes keeps the flags copied at submit unchanged until the attempt
                // ends.
                cB_remPwd.Enabled = false;
            }
        }
        /// <summary>
        /// 显示borderForm
        /// </summary>
        /// <param name="type"></param>
        private void ShowFrmMain(UserType type,string rtclog)
        {
            // The main form gets the role and the log file name and is shown modelessly; the
            // global reference lets other code reach it.
            YxFudao_PC.ComponentV2.NewForm.MainForm FmMain = new YxFudao_PC.ComponentV2.NewForm.MainForm(type, rtclog);
            Global.g_frmMain = FmMain;
            FmMain.Show();
            YxLogger.Info($"登录成功:{DateTime.Now}");
            // The kickout status is reset on every successful login, and the gate connection (chat) starts.
            SocketChannelManager.Instance.isKickoutStatus = FudaoKickout.KickoutStatus.UnKickout;
            SocketChannelManager.Instance.Start();
            // Writes a statistics record of type Login for the success.
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.Login, true), "login success");
        }

        /// <summary>
        /// 显示验证码界面
        /// </summary>
        private void ShowVertificationFrm()
        {
            //清空错误提示
            ShowWrongPwdHint("");
            //取消登陆
            CancelLogin();

            //创建阴影窗口           
            background_shadow = new BgShadow();
            // The shadow is not shown in the taskbar and sits exactly over this form.
            background_shadow.ShowInTaskbar = false;
            background_shadow.Visible = true;
            background_shadow.Owner = this;
            background_shadow.Size = new Size(this.Width, this.Height);
            background_shadow.Location = this.Location;

            
            //创建验证窗口
            vertification = new FrmVertification();

            //成功回调
            vertification.OnVertificationSuccessEvent += delegate()
            {
                // The toast size comes from measuring the text in a 14-pixel font on this form's
                // graphics.
                string text = string.Format(" 图形码校验成功! ");
                Graphics graphics = this.CreateGraphics();
                Font text_font = new System.Drawing.Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF Size1 = graphics.MeasureString(text, text_font);
                ToastShowControl.ShowToast(ToastType.None, text, Size1, Color.White, Color.Black, this, View.ShowLocation.CenterParent, 2);
                //继续走登录流程
                if(Global.g_oLoginResponseData.code == 1007)
                {
                    ShowWrongPwdHint(string.Format(EnumHelper.GetDescription((LoginResult)Global.g_oLoginResponseData.code, true)+ "ErrorCode:{0}",Global.g_oLoginResponseData.code));
                    CancelLogin();
                }
                else
                {
                    BtnLoginStateSetCancel();
                    // Setting OK here makes the completion handler send the login again with
                    // the captcha answer.
                    DialogResult = DialogResult.OK;
                }

            };
            // ShowDialog blocks until the check window closes; the shadow is closed only after
            // that. A check closed without success (its close button) is a cancel.
            vertification.ShowDialog();
            if (DialogResult != DialogResult.OK) DialogResult = DialogResult.No;


            // Once ShowDialog has returned the check window is hidden, so the shadow is hidden and
            // closed.
            if (vertification.Visible == false)
            {
                if (background_shadow != null)
                {
                    background_shadow.Visible = false;
                    background_shadow.Close();
                }
            }
        }

        #region Show And Hide hint
        private void ShowUsernameEmptyHint()    //用户名为空时弹出提示框
        {
            // The bubble sits just under the text box; with the sizes set by InitializeComponent
            // that is (30+44, 142+31) = (74, 173).
            p_plzInputUser.Location = new Point(p_userName.Left + tB_account.Left, p_userName.Top + tB_account.Bottom);
            p_plzInputUser.Show();
            p_plzInputUser.Visible = true;
            p_plzInputUser.BringToFront();
        }

        private void HideUsernameEmptyHint()
        {
            p_plzInputUser.Hide();
            p_plzInputUser.Visible = false;
            // SendToBack puts the hidden bubble behind the input panels it overlaps.
            p_plzInputUser.SendToBack();
        }

        private void ShowPasswordEmptyHint()    //密码为空时弹出提示框
        {
            // With the sizes set by InitializeComponent this gives (30+44, 196+30) = (74, 226),
            // just under the password box.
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

        private void ShowCapsLockHint(Point pt)     //大小写锁定为打开状态时弹出提示框
        {
            // The caller passes the position, under whichever box has focus.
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

        /// <summary>
        /// Only the first click closes; the flag is never reset, because the form goes away once
        /// close finishes.
        /// </summary>
        bool isCloseClicked = false;//避免重复点击导致的异常
        private void bt_close_Click(object sender, EventArgs e)
        {
            if (isCloseClicked)
                return;
            isCloseClicked = true;
            close();
        }

        /// <summary>
        /// An empty box is hidden again when focus leaves, so the panel's background shows.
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
        /// <summary>
        /// 按下返回按钮
        /// 返回选择角色界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_back_Click(object sender, EventArgs e)
        {
            // Modal role chooser; ColorChange reads Global.utype again once it closes.
            FrmLoginRoleChoose frmRoleChoose = new FrmLoginRoleChoose();

            frmRoleChoose.ShowDialog();

            //颜色更改
            ColorChange();
        }


        /// <summary>
        /// 按下关闭按钮时呈现悬停背景图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_close_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image while the pointer moves over the close button.
            bt_close.BackgroundImage = Resources.closeHover;
        }
        /// <summary>
        /// 鼠标移开loginForm将close按钮背景图片设置为默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_close_MouseLeave(object sender, EventArgs e)
        {
            // Back to the default image when the pointer leaves.
            bt_close.BackgroundImage = Resources.closeDefault;
        }
        /// <summary>
        /// 鼠标左键按下close按钮时切换背景图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_close_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image while the mouse button is down.
            bt_close.BackgroundImage = Resources.closePredded;
        }




        /// <summary>
        /// Entering either box hides both empty hints and shows the caps hint only if Caps Lock is
        /// on.
        /// </summary>
        private void tB_password_Enter(object sender, EventArgs e)
        {
            HideUsernameEmptyHint();
            HidePasswordEmptyHint();
            if (Control.IsKeyLocked(Keys.Capital))
                ShowCapsLockHint(new Point(p_password.Left + tB_password.Left, p_password.Top + tB_password.Bottom));
        }

        private void tB_password_KeyDown(object sender, KeyEventArgs e)
        {
            // A bare Caps Lock press has its key press suppressed; the hint logic below still
            // runs.
            if (e.KeyData == Keys.Capital)
            {
                e.SuppressKeyPress = true;
            }
            // Enter submits as a click would; the handler ignores its null arguments.
            if (e.KeyCode == Keys.Enter)
            {
                bt_login.Focus();
                bt_login_Click(null, null);
                e.SuppressKeyPress = e.Handled = true;
            }
            // The hint shows only when Caps Lock itself is pressed and locked; any other key hides
            // it.
            if (e.KeyCode == Keys.Capital && Control.IsKeyLocked(Keys.Capital))
                ShowCapsLockHint(new Point(p_password.Left + tB_password.Left, p_password.Top + tB_password.Bottom));
            else
                HideCapsLockHint();
            // Tab shows the account box, moves focus to it and stops default Tab handling.
            if (e.KeyCode == Keys.Tab)
            {
                tB_account.Visible = true;
                tB_account.Focus();
                e.SuppressKeyPress = e.Handled = true;
            }
        }

        private void tB_account_Enter(object sender, EventArgs e)
        {
            HideUsernameEmptyHint();
            HidePasswordEmptyHint();
            if (Control.IsKeyLocked(Keys.Capital))
                ShowCapsLockHint(new Point(p_userName.Left + tB_account.Left, p_userName.Top + tB_account.Bottom));
        }

        private void tB_account_KeyDown(object sender, KeyEventArgs e)
        {
            // Same caps rule as in the password box, with the hint under the account box.
            if (e.KeyCode == Keys.Capital && Control.IsKeyLocked(Keys.Capital))
                ShowCapsLockHint(new Point(p_userName.Left + tB_account.Left, p_userName.Top + tB_account.Bottom));
            else
                HideCapsLockHint();
            // Tab shows the password box and moves focus to it.
            if (e.KeyCode == Keys.Tab)
            {
                tB_password.Visible = true;
                tB_password.Focus();
                e.SuppressKeyPress = e.Handled = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                bt_login.Focus();
                bt_login_Click(null, null);
                e.SuppressKeyPress = e.Handled = true;
            }
        }

        /// <summary>
        /// Any click on auto-login, whether it ticks or unticks it, makes sure remember-password is
        /// ticked.
        /// </summary>
        private void cB_autoLogin_Click(object sender, EventArgs e)
        {
            if (!cB_remPwd.Checked)
                cB_remPwd.Checked = true;
        }

        /// <summary>
        /// Any click on remember-password, whether it ticks or unticks it, clears auto-login.
        /// </summary>
        private void cB_remPwd_Click(object sender, EventArgs e)
        {
            if (cB_autoLogin.Checked)
                cB_autoLogin.Checked = false;
        }

        private void cB_remPwd_CheckedChanged(object sender, EventArgs e)
        {
            // The Global flag mirrors the box. The statistic is recorded on every change,
            // including those made by InitUI and the click handlers.
            if (cB_remPwd.Checked)
                Global.b_remPwd = true;
            else
                Global.b_remPwd = false;
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Login_自动记住密码点击.ToString());
        }

        private void cB_autoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Same mirroring and statistic for auto-login.
            if (cB_autoLogin.Checked)
                Global.b_autoLogin = true;
            else
                Global.b_autoLogin = false;
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Login_点击自动登录.ToString());
        }

        private void tB_account_TextChanged(object sender, EventArgs e)
        {
            // The raw text goes to Global on each edit; bt_login_Click later overwrites it with
            // the trimmed value.
            Global.g_loginName = tB_account.Text;
        }

        private void tB_password_TextChanged(object sender, EventArgs e)
        {
            Global.g_loginPwd = tB_password.Text;
        }

        /// <summary>
        /// Clicking the panel's placeholder shows the box and focuses it, undoing the hide done on
        /// Leave or in InitUI.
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

        /// <summary>
        /// Each paint cuts the panel's region to the shape of the hint image, so only the bubble is
        /// drawn.
        /// </summary>
        private void p_plzInputUser_Paint(object sender, PaintEventArgs e)
        {
            p_plzInputUser.Region = Utility.GetRegion(Resources.hint1);
        }

        private void p_plzInputPwd_Paint(object sender, PaintEventArgs e)
        {
            p_plzInputPwd.Region = Utility.GetRegion(Resources.hint1);
        }

        private void p_capsLock_Paint(object sender, PaintEventArgs e)
        {
            p_capsLock.Region = Utility.GetRegion(Resources.hint2);
        }

        /// <summary>
        /// Safe to call from the worker or the pool; off the UI thread it calls itself again
        /// through Invoke. Empty text hides and clears the label.
        /// </summary>
        private void ShowWrongPwdHint(string errorinfo = "")
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowWrongPwdHint(errorinfo);
                }));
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
        /// First starts the browser executable with the URL; if Start returns null, or throws and
        /// the error is logged, the URL is opened through the shell instead.
        /// </summary>
        private void l_register_Click(object sender, EventArgs e)
        {
            try
            {
                //使用谷歌浏览器
                if (Process.Start("chrome.exe", GetRegisterUrl()) == null)
                {
                    Process.Start(GetRegisterUrl());
                }
            }
            catch (Exception ex)
            {
                YxLogger.Info($"【Error】：点击注册账号链接发生异常：{ex.Message}");
                Process.Start(GetRegisterUrl());
            }

            // A click statistic is recorded whichever way the page was opened.
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Login_点击注册串位修复.ToString());
        }

        /// <summary>
        /// Same launch and fallback order as the register link, using the find-password URL.
        /// </summary>
        private void lbl_ForgetPwd_Click(object sender, EventArgs e)
        {
            try
            {
                if (Process.Start("chrome.exe", GetPwdUrl()) == null)
                {
                    Process.Start(GetPwdUrl());
                }
            }
            catch (Exception ex)
            {
                YxLogger.Info($"【Error】：点击忘记密码发生异常：{ex.Message}");
                Process.Start(GetPwdUrl());
            }

            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Click, TalveLix.Log.StaticsEvent.Login_忘记密码串位修复.ToString());
        }


        /// <summary>
        /// For a student this gives the student web base + "/account/register?userType=2"; for a
        /// teacher, the teacher base with no query. Any other Global.utype returns the unfilled
        /// template.
        /// </summary>
        private string GetRegisterUrl()
        {
            string url = @"{0}/account/register{1}";

            switch (Global.utype)
            {
                case UserType.student:
                    url = string.Format(url,
                        ConfigurationHelper.getSetting("HFSFD_Stu_Web_URL"),
                        "?userType=2");
                    break;
                case UserType.parent:
                    url = string.Format(url,
                        ConfigurationHelper.getSetting("HFSFD_Stu_Web_URL"),
                        "?userType=3");
                    break;
                case UserType.teacher:
                    url = string.Format(url,
                        ConfigurationHelper.getSetting("HFSFD_Teacher_Web_URL"),
                        "");
                    break;
            }

            return url;
        }

        /// <summary>
        /// Same rules as GetRegisterUrl with the "/account/find" path.
        /// </summary>
        private string GetPwdUrl()
        {
            string url = @"{0}/account/find{1}";

            switch (Global.utype)
            {
                case UserType.student:
                    url = string.Format(url,
                        ConfigurationHelper.getSetting("HFSFD_Stu_Web_URL"),
                        "?userType=2");
                    break;
                case UserType.parent:
                    url = string.Format(url,
                        ConfigurationHelper.getSetting("HFSFD_Stu_Web_URL"),
                        "?userType=3");
                    break;
                case UserType.teacher:
                    url = string.Format(url,
                        ConfigurationHelper.getSetting("HFSFD_Teacher_Web_URL"),
                        "");
                    break;
            }

            return url;
        }

        /// <summary>
        /// Runs both checks in parallel; each callback writes only the locals captured here, and
        /// the result step reads them after both tasks finish.
        /// </summary>
        private void doVersionUpgradeCheck()
        {
            bool isPublishPlatfromUpgrade = false;
            LaststVersionData publishPlatformVersionData = null;
            bool isClientVersionUpgrade = false;
            bool isClientVersionForceUpgrade = false;
            string clientVersionUpgradeDesc = string.Empty;

            var task1 = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // The second callback marks a client upgrade with its forced flag and description;
                // the first and third leave the flag false.
                VersionHelper.Instance.CheckVersion(
                    false,
                    () =>
                    {
                        isClientVersionUpgrade = false;
                    },
                    (isForceUpgrade, upgradeDesc) =>
                    {
                        isClientVersionUpgrade = true;
                        isClientVersionForceUpgrade = isForceUpgrade;
                        clientVersionUpgradeDesc = upgradeDesc;
                    },
                    () =>
                    {
                        isClientVersionUpgrade = false;
                    }
                );
            });

            var task2 = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // The second callback keeps the newest version data; the other two leave the
                // platform flag false.
                UpgradeHelper.Instance.CheckVersion(
                    false,
                    () =>
                    {
                        isPublishPlatfromUpgrade = false;
                    },
                    (newestVersionData) =>
                    {
                        isPublishPlatfromUpgrade = true;
                        publishPlatformVersionData = newestVersionData;
                    },
                    () =>
                    {
                        isPublishPlatfromUpgrade = false;
                    });
            });

            // The continuation runs on a pool thread, so doVersionUpgradeResult moves to the UI
            // thread itself.
            System.Threading.Tasks.Task.WhenAll(new System.Threading.Tasks.Task[] { task1, task2 })
                .ContinueWith(p =>
                {
                    doVersionUpgradeResult(isPublishPlatfromUpgrade, publishPlatformVersionData, isClientVersionUpgrade, isClientVersionForceUpgrade, clientVersionUpgradeDesc);
                });
        }

        /// <summary>
        /// 版本检测结果
        /// </summary>
        /// <param name="isPublishPlatfromUpgrade"></param>
        /// <param name="publishPlatformVersionData"></param>
        /// <param name="isClientVersionUpgrade"></param>
        /// <param name="isClientVersionForceUpgrade"></param>
        /// <param name="clientVersionUpgradeDesc"></param>
        private void doVersionUpgradeResult(
            bool isPublishPlatfromUpgrade,
            LaststVersionData publishPlatformVersionData,
            bool isClientVersionUpgrade,
            bool isClientVersionForceUpgrade,
            string clientVersionUpgradeDesc)
        {
            //版本检测完成，关闭遮罩
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // The mask is hidden before any dialog appears.
                opcmd.HideOpaqueLayer(this);

                //强制更新优先级最高
                if (isClientVersionUpgrade
                    && isClientVersionForceUpgrade)
                {
                    // A forced client upgrade wins. For example, client not forced but platform
                    // forced still gives a forced client dialog; with no upgrade from either check
                    // it goes straight to checkAutoLogin.
                    clientVersionUpgrade(true, clientVersionUpgradeDesc);
                }
                else if (isClientVersionUpgrade
                    && !isClientVersionForceUpgrade)
                {
                    if (isPublishPlatfromUpgrade
                        && publishPlatformVersionData != null
                        && publishPlatformVersionData.forceUpgrade)
                    {
                        clientVersionUpgrade(true, clientVersionUpgradeDesc);
                    }
                    else if (isPublishPlatfromUpgrade
                        && publishPlatformVersionData != null
                        && !publishPlatformVersionData.forceUpgrade)
                    {
                        clientVersionUpgrade(false, clientVersionUpgradeDesc);
                    }
                    else if (!isPublishPlatfromUpgrade)
                    {
                        clientVersionUpgrade(false, clientVersionUpgradeDesc);
                    }
                }
                else if (!isClientVersionUpgrade)
                {
                    if (isPublishPlatfromUpgrade
                        && publishPlatformVersionData != null
                        && publishPlatformVersionData.forceUpgrade)
                    {
                        // With no client upgrade, any platform upgrade, forced or not, opens the
                        // platform dialog.
                        publishPlatformUpgrade(publishPlatformVersionData);
                    }
                    else if (isPublishPlatfromUpgrade
                        && publishPlatformVersionData != null
                        && !publishPlatformVersionData.forceUpgrade)
                    {
                        publishPlatformUpgrade(publishPlatformVersionData);
                    }
                    else if (!isPublishPlatfromUpgrade)
                    {
                        checkAutoLogin();
                    }
                }
            }));
        }

        /// <summary>
        /// Modal dialog whose three handlers lead either to the upgrade form, to closing the app,
        /// or on to auto-login.
        /// </summary>
        private void clientVersionUpgrade(bool isForceUpgrade, string clientVersionUpgradeDesc)
        {
            InformUpgradeVersionFrm clientUpgradeFrm = new InformUpgradeVersionFrm();
            clientUpgradeFrm.SetVersionInfo(isForceUpgrade, clientVersionUpgradeDesc);
            clientUpgradeFrm.UpdateHandle = () =>
            {
                //更新客户端版本
                VersionHelper.Instance.ShowUpgradeFrm(true);
            };
            clientUpgradeFrm.CancelHandle = () =>
            {
                // Cancelling a forced upgrade closes the application; cancelling an optional one
                // carries on with auto-login.
                if (isForceUpgrade)
                {
                    close();
                }
                else
                {
                    //用户取消升级，进行自动登录检测
                    checkAutoLogin();
                }
            };
            clientUpgradeFrm.IgnoreHandle = () =>
            {
                // The skipped version is recorded before auto-login is tried.
                VersionHelper.Instance.IgnoreVersion();
                checkAutoLogin();
            };
            clientUpgradeFrm.ShowDialog();
        }

        private void publishPlatformUpgrade(LaststVersionData publishPlatformVersionData)
        {
            InformNewVersionForm frmInform = new InformNewVersionForm(publishPlatformVersionData, true);
            // On OK the login form is hidden and the update runs modally; auto-login is tried
            // afterwards either way.
            if (frmInform.ShowDialog() == DialogResult.OK)
            {
                opcmd.HideOpaqueLayer(this);
                this.Visible = false;

                //启动自动升级更新模块
                FrmUpdate yUpdate = new FrmUpdate(publishPlatformVersionData, true);
                yUpdate.ShowDialog();
            }

            checkAutoLogin();
        }

        /// <summary>
        /// 检测是否自动登录
        /// </summary>
        public void checkAutoLogin()
        {
            // May be reached from a pool thread, so it calls itself again through Invoke on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { checkAutoLogin(); }));
            }
            else
            {
                //登录
                try
                {
                    //自动登录
                    if (Global.b_autoLogin == true)
                    {
                        // Goes through the same validation as a manual click; errors are logged
                        // instead of shown.
                        bt_login_Click(null, null);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError($"自动登陆异常：{ex.ToString()}");
                }
            }

        }
        /// <summary>
        /// 下载数学公式字体文件
        /// </summary>
        private void DownLoadMathFontFiles()
        {
            // Downloads only when the zip is not on disk yet. This step is outside the try, so a
            // download failure leaves the method and skips extraction.
            if (!File.Exists(SysSettingBll.g_FudaoMathFontZipSaveFullPath))
            {
                string tempZipFileFullPath = Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, Guid.NewGuid().ToString() + ".zip");
                // The zip key is appended to the base URL as it is, with no separator added.
                string url = ConfigurationHelper.getSetting("HFSFD_FONTS_URL"); if (string.IsNullOrEmpty(url)) url = "https://fonts-bucket.example";
                url += SysSettingBll.g_FudaoMathLatexFontZipKey;
                using (System.IO.MemoryStream ms = Utility.DownLoadFileToMemoryStream(url, 800000))
                {
                    UtilityHelper.FileHelper.SafetySaveFile(ms, SysSettingBll.g_FudaoMathFontZipSaveFullPath, true);
                }
            }
            try
            {
                // Whenever the zip exists, the fonts and glyphs folders are deleted and
                // re-extracted on each start, then the LaTeX component is initialised.
                if (File.Exists(SysSettingBll.g_FudaoMathFontZipSaveFullPath))
                {
                    //清除公式文件夹
                    FileHelper.DeleteDir(Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "fonts"), true);
                    FileHelper.DeleteDir(Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "glyphs"), true);

                    Compress.ZipExtract(SysSettingBll.g_FudaoMathFontZipSaveFullPath, SysSettingBll.g_FudaoMathFontSavePath);
                    Global.g_IsMathLatexConfigLoadSuccess = true;
                    LatexBll.Inital();
                }
            }catch(Exception ex)
            {
                // On failure the success flag keeps whatever value it already had.
                YxLogger.Error($"【ERROR】DownLoadMathFontFiles下载公式字体失败:.{ex}{ex.Message}");
            }
        }

        /// <summary>
        /// for event tracking module and other module only in test env
        /// </summary>
        /// <returns></returns>
        private bool isNeedEventTest()
        {
            // Only the exact text "1" enables it; a missing key or any other value does not.
            return ConfigurationHelper.getSetting("isNeedActionEventTest") == "1";
        }

        /// <summary>
        /// 初始化事件跟踪模块
        /// </summary>
        private void initEventTestModule()
        {
            // The tracking window opens only when both the setting and the test environment hold.
            if (!isNeedEventTest() || !Global.IsTestEnv()) return;


            //初始化
            FrmEventTracking FrmEventTrack = new FrmEventTracking();
            FrmEventTrack.Show();
        }

        /// <summary>
        /// Saves data and releases the core library's resources in the background, then closes the
        /// form on the UI thread.
        /// </summary>
        private void close()
        {
            Task.Run(() =>
            {
                try
                {
                    //保存屬性到本地，方便離線啟動
                    Global.SaveInitData();

                    //保存事件
                    TalveLix.Log.StaticsBll.Instance.ForceSaveEvent(false);
                    LogManager.WriteInfo("【登陆】before release tasks completed");

                    // Resources are released after data and events are saved.
                    FenvaTix.Core.LorroRo.ReleaseResource();
                    LogManager.WriteInfo("【登陆】release agora resource completed");
                }
                catch (Exception ex)
                {
                    LogManager.WriteError($"【登陆】release exception：{ex.ToString()}");
                }
            }).ContinueWith((Task task) =>
            {
                // The continuation runs whether the save step failed or not; Close raises
                // FormClosed, and loginForm_Closed then exits the process.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Close();
                }));
            });
        }
    }
}
