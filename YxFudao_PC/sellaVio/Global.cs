/*
 * Holds the client's process-wide state as static fields and the helpers that load and save part
 * of it. That state covers login flags and credentials, the current tutoring session data, open
 * forms and connection flags. Init first makes sure User.ini exists, then loads the remembered
 * login from it, then applies two configuration switches; SaveInitData writes the log flag and the
 * user values back on exit. The path properties build folders under the application-data "pelrozo"
 * directory and create each folder whenever it is read. The alert and sound helpers keep one open
 * alert form and one SoundPlayer in static fields, closing or stopping the previous one first.
 */
namespace sellaVio
{
    using sellaVio.Class;
    using sellaVio.Class.Audio;
    using sellaVio.Class.Fudao;
    using sellaVio.Class.GrabClass;
    using sellaVio.Class.MessageSocketManager;
    using sellaVio.Class.NetCallback;
    using sellaVio.Class.Streaming;
    using sellaVio.Class.SystemSetting;
    using sellaVio.Class.TeacherFlat;
    using sellaVio.Properties;
    using sellaVio.UtilityHelper;
    using sellaVio.View.DrawBoard;

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;

    using Signalingproto;
    using System.Media;

    public static class Global
    {
        /// <summary>
        /// When true, getSessionID returns a fixed test id instead of reading
        /// g_xingLingToFudaoData.
        /// </summary>
        public static bool IsLocalTest = false;
        public static DrawBoardMainForm g_CurDrawBoard = null;
        public static FrmLogin g_frmLogin = null;
        public static FrmMain g_frmMain = null;
        public static FrmAlert g_frmAlert = null;
        public static FrmConnecting g_frmConnecting = null;

        public static bool g_IsLogin = false;
        /// <summary>
        /// Compares with mainThreadId, so a caller must store the UI thread's ManagedThreadId there
        /// before this property gives a meaningful answer.
        /// </summary>
        public static bool IsMainThread
        {
            get
            {
                return Thread.CurrentThread.ManagedThreadId == mainThreadId;
            }
        }

        /// <summary>
        /// 是否正确加载了Latex对应的config，这里主要是用于：公式离线输入与分享过来的content的兼容
        /// </summary>
        public static bool g_IsMathLatexConfigLoadSuccess = false;

        public static LaststVersionData laststVersion;

        /// <summary>
        /// 是否连线
        /// </summary>
        public static bool g_IsFudaoRunning = false;
        /// <summary>
        /// 是否长链接
        /// </summary>
        public static bool g_IsMsgClientRunning = false;

        public static int mainThreadId;
        public static string sid;
        /// <summary>
        /// Loaded from the Login/UTYPE key of User.ini as "1" teacher, "2" student, "3" parent, and
        /// written back in the same encoding by SaveUserDataWhenExit.
        /// </summary>
        public static UserType utype;
        public static uint teacher_type;
        public static string doudou;
        public static string credit;
        public static BPConfig g_BpConfig;
        /// <summary>
        /// 用于辅导过程中自动断开连接后是否自动连接。
        /// </summary>
        public static bool g_IsNeedToConnectToFudaoAutomatically = false;
        public static bool isBPContentOK = false;
        public static ConnectStatusType g_StartFudaoConnectStatus = ConnectStatusType.None;
        public static ServerList[] teaServerList;
        public static AppSettingsReader g_appSetting = new AppSettingsReader();
        public static bool g_ayncLogin = false;
        /// <summary>
        /// Holds the log file path chosen by InitLogSettingFromFile, either the appender's current
        /// file or the path recorded in log.ini.
        /// </summary>
        public static string g_lognewfilename = null;

        /// <summary>
        /// 是否已登录
        /// </summary>
        public static bool b_isLogin = false;
        /// <summary>
        /// 登录用户名
        /// </summary>
        public static string g_loginName = null;

        /// <summary>
        /// 登录密码
        /// </summary>
        public static string g_loginPwd = null;

        /// <summary>
        /// 昵称
        /// </summary>
        public static string g_userName = null;

        /// <summary>
        /// 是否自动登录
        /// </summary>
        public static bool b_autoLogin = false;
        /// <summary>
        /// 是否记住用户名与密码
        /// </summary>
        public static bool b_remPwd = false;

        /// <summary>
        /// Set at startup when User.ini's Login/ShowGuide is not "1"; SetGuideInvisible writes "1"
        /// so later starts leave it false.
        /// </summary>
        public static bool b_NeedShowGuide = false;

        /// <summary>
        /// Like the other DateTime.Now fields here, this is captured once, when the class is first
        /// used, not when a session starts.
        /// </summary>
        public static DateTime g_SelectTime = DateTime.Now;

        public static string g_questionId = null;

        public static string g_questionUrl = null;

        public static string g_answers = null;

        public static string g_alternativeAnswers = null;

        public static string g_difficult = null;

        public static int g_style = 1;

        public static string g_analysis = null;

        public static Int64 g_syncConnDelay = 0;

        public static bool g_xingLingLoginSucc = false;

        public static string g_teacherAnswer = null;

        public static BeginFudao g_xingLingToFudaoData = null;

        public static UserLoginSessionData g_oLoginSessionData = null;

        public static LoginSessionResponseData g_oLoginResponseData = null;

        /// <summary>
        /// Backing field for CurrentFudaoData; it stays null until the getter first runs or a value
        /// is assigned.
        /// </summary>
        private static FudaoModelMeta g_oCurrentFudaoData;

        /// <summary>
        /// 当前辅导数据
        /// </summary>
        public static FudaoModelMeta CurrentFudaoData
        {
            get
            {
                // Lazily builds a placeholder with fudaoType -1 and an empty stuUserName, so
                // readers never get null; assigning null through the setter makes the next read
                // build a fresh placeholder.
                if (g_oCurrentFudaoData == null)
                {
                    g_oCurrentFudaoData = new FudaoModelMeta();
                    g_oCurrentFudaoData.fudaoType = -1;
                    g_oCurrentFudaoData.stuUserName = "";
                }
                return g_oCurrentFudaoData;
            }
            set
            {
                g_oCurrentFudaoData = value;
            }
        }

        public static DateTime g_cancelRequestTeacherTime = DateTime.Now;
        public static bool g_cancelRequestTeacher = false;

        public static string g_teacherID = "";

        //本次辅导服务剩余时间
        public static Int64 g_fudaoServiceTime = 0;
        /// <summary>
        /// Length of the lesson in seconds.
        /// </summary>
        public static int g_fudaoTimeInterval = 0;//课程时长（秒）

        public static bool g_fudaoClassCloseNormal = true;
        //辅导服务器是否是运行状态
        public static bool g_fudaoServerRunning = false;

        public static bool g_isConnectAgain = false;
        public static bool needConnectAgain = false;

        public static DateTime g_fudaoBeginTime = DateTime.Now;

        public static bool g_getClosedCommand = false;
        public static bool g_sendClosedCmd = false;
        public static bool g_getClosedCmd = false;

        public static string gateHost = "10.10.254.7";
        public static string gatePort = "9102";
        public static bool CloseClassNormal = false;

        public static AudioMode AudioLibModule = AudioMode.OldModule;

        /// <summary>
        /// The order matters: SetFolderAuthority creates User.ini before
        /// InitAutologAndRememberPwdFromFile looks for it, and only then are the config switches
        /// read.
        /// </summary>
        public static void Init()
        {
            SetFolderAuthority();
            InitAutologAndRememberPwdFromFile();
            string isNeedToConnectToFudao = ConfigurationHelper.getSetting("isNeedToConnectToFudao"); // 发布版本：0，开发：1
            // Only an exact "0" turns automatic reconnection off; any other value, including "1",
            // turns it on.
            if (isNeedToConnectToFudao == "0")
            {
                g_IsNeedToConnectToFudaoAutomatically = false;
            }
            else
            {
                g_IsNeedToConnectToFudaoAutomatically = true;
            }

            string isNeedToForceShowQuickGuide = ConfigurationHelper.getSetting("isNeedToForceShowQuickGuide"); // 发布版本：0，开发：1
            // Deleting the saved quick-guide json makes the guide show again, and resetting the
            // setting to "0" limits this to a single start.
            if (isNeedToForceShowQuickGuide == "1")
            {
                FileHelper.DeleteFile(QuickToastShowBll.QuickToastShowSettingJsonFile);
                ConfigurationHelper.updateSetting("isNeedToForceShowQuickGuide", "0");
            }
        }

        /// <summary>
        /// Meant for application exit: the log.ini flag is written first, then every User.ini
        /// value.
        /// </summary>
        public static void SaveInitData()
        {
            SaveLogWhenExit();
            SaveUserDataWhenExit();
        }

        /// <summary>
        /// Returns the full path of every file under the folder at any depth. Top-level files come
        /// first, then each subfolder's whole tree in turn; for example, a root holding a.txt and
        /// sub\b\c.txt yields root\a.txt, then root\sub\b\c.txt. A missing folder makes GetFiles
        /// throw DirectoryNotFoundException.
        /// </summary>
        public static List<string> FindFile(string sSourcePath)
        {
            List<string> strListFile = new List<string>();

            DirectoryInfo theFolder = new DirectoryInfo(sSourcePath);

            // 遍历文件
            FileInfo[] fileInfoArray = theFolder.GetFiles("*.*", SearchOption.TopDirectoryOnly);
            foreach (FileInfo _File in fileInfoArray)
            {
                strListFile.Add(_File.FullName);
            }

            // 遍历文件夹
            DirectoryInfo[] dirInfoArray = theFolder.GetDirectories();
            foreach (DirectoryInfo _Dir in dirInfoArray)
            {
                // AllDirectories makes this pick up files nested at any depth below each top-level
                // subfolder.
                FileInfo[] fileArray = _Dir.GetFiles("*.*", SearchOption.AllDirectories);
                foreach (FileInfo _File in fileArray)
                {
                    strListFile.Add(_File.FullName);
                }
            }
            return strListFile;
        }

        /// <summary>
        /// Only creates the icon image folder and an empty User.ini when they are missing; it does
        /// not change any access rights.
        /// </summary>
        private static void SetFolderAuthority()
        {
            string pelrozoDataPath = SysSettingBll.g_PelrozoInfoRootPath;
            string pelrozoIconImgPath = SysSettingBll.g_PelrozoIconImgPath;
            string logpath = SysSettingBll.g_PelrozoInfoRootPath;
            string filepath = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "User.ini");
            {
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(pelrozoIconImgPath))
                {
                    Directory.CreateDirectory(pelrozoIconImgPath);
                }
                if (!File.Exists(filepath))
                {
                    // File.Create returns an open stream; disposing it at once releases the handle
                    // so later ini reads and writes can open the file.
                    File.Create(filepath).Dispose();
                }
            }
        }

        #region  读写ini文件，保存用户数据
        /// <summary>
        /// A log.ini flag of "1" at startup means the last exit did not reset it, because
        /// SaveLogWhenExit writes "0" only when no error was logged. In that case the previous log
        /// path is reused. The flag is then set to "1" for this run, together with the chosen path.
        /// </summary>
        private static void InitLogSettingFromFile()
        {
            try
            {
                // If LogManager's static setup failed, reading the appender throws
                // TypeInitializationException; the text is shown in a message box and
                // g_lognewfilename keeps its previous value.
                g_lognewfilename = LogManager._fileappender.File;
            }
            catch (TypeInitializationException ex)
            {
                MessageBox.Show(ex.ToString());
            }

            string logpath = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "log.ini");
            if (Utility.ReadIniData("log", "flag", "0", logpath) == "1")
            {
                g_lognewfilename = Utility.ReadIniData("log", "path", "", logpath);
            }
            Utility.WriteIniData("log", "flag", "1", logpath);
            Utility.WriteIniData("log", "path", g_lognewfilename, logpath);
        }

        public static string g_familyname = null;
        public static string g_fullname = null;
        public static bool b_stuCreditShowAgain = true;
        //初始化读取保存的登录状态以及登录用户数据
        private static void InitAutologAndRememberPwdFromFile()
        {
            string filepath = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "User.ini");
            if (File.Exists(filepath))
            {
                // A missing key reads as "0", so a fresh or empty User.ini turns the guide on.
                if (Utility.ReadIniData("Login", "ShowGuide", "0", filepath) != "1")
                {
                    b_NeedShowGuide = true;
                }
                // Auto-login also sets b_remPwd, so the password is saved again at exit; the REM
                // branch below then reads the same two values a second time.
                if (Utility.ReadIniData("Login", "Auto", "0", filepath) == "1")
                {
                    b_autoLogin = true;
                    b_remPwd = true;
                    g_loginName = Utility.ReadIniData("User", "userName", "0", filepath);
                    g_loginPwd = ReadRememberedPassword(filepath);
                }
                if (Utility.ReadIniData("Login", "REM", "0", filepath) == "1")
                {
                    b_remPwd = true;
                    g_loginName = Utility.ReadIniData("User", "userName", "0", filepath);
                    g_loginPwd = ReadRememberedPassword(filepath);
                }
                //读取学生是否持续弹幕学分及答对加豆状态
                if (Utility.ReadIniData("ShowCredit", "showAagain", "0", filepath) == "1")
                {
                    b_stuCreditShowAgain = true;
                }
                // A missing key or any other value leaves utype unchanged.
                if (Utility.ReadIniData("Login", "UTYPE", "0", filepath) == "1")
                {
                    utype = UserType.teacher;
                }
                else if (Utility.ReadIniData("Login", "UTYPE", "0", filepath) == "2")
                {
                    utype = UserType.student;
                }
                else if (Utility.ReadIniData("Login", "UTYPE", "0", filepath) == "3")
                {
                    utype = UserType.parent;
                }
            }
        }

        //记住的密码按当前用户加密保存（Utility.Encrypt）；旧版本写下的明文解不开，按原样读出，下次保存时加密
        private static string ReadRememberedPassword(string filepath)
        {
            // A missing key comes back as "0"; since any exception from Decrypt falls back to the
            // raw text, that "0" can end up as the password.
            string saved = Utility.ReadIniData("User", "password", "0", filepath);
            try
            {
                return Utility.Decrypt(saved);
            }
            catch (Exception)
            {
                return saved;
            }
        }

        /// <summary>
        /// After a logged error the flag keeps the "1" set at startup, so the next
        /// InitLogSettingFromFile reuses the same log path.
        /// </summary>
        private static void SaveLogWhenExit()
        {
            if (!LogManager.b_errorHappened)
            {
                string localapp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string logpath = localapp + @"\pelrozo\log.ini";
                Utility.WriteIniData("log", "flag", "0", logpath);
            }
        }

        /// <summary>
        /// Writes every remembered User.ini value, each in its own lock on a newly created object.
        /// </summary>
        private static void SaveUserDataWhenExit()
        {
            string localapp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string filepath = localapp + @"\pelrozo\User.ini";
            lock (new object())
            {
                Utility.WriteIniData("User", "userName", g_loginName, filepath);
            }
            lock (new object())
            {
                // With neither remember nor auto-login set, the stored password is overwritten
                // with an empty string; a null g_loginPwd is encrypted as an empty string.
                Utility.WriteIniData("User", "password", (b_remPwd || b_autoLogin) ? Utility.Encrypt(g_loginPwd ?? "") : "", filepath);
            }
            lock (new object())
            {
                Utility.WriteIniData("Login", "Auto", b_autoLogin ? "1" : "0", filepath);
            }
            lock (new object())
            {
                Utility.WriteIniData("Login", "REM", b_remPwd ? "1" : "0", filepath);
            }
            lock (new object())
            {
                Utility.WriteIniData("ShowCredit", "showAagain", b_stuCreditShowAgain ? "1" : "0", filepath);
            }
            lock (new object())
            {
                if (utype == UserType.teacher)
                {
                    Utility.WriteIniData("Login", "UTYPE", "1", filepath);
                }
                else if (utype == UserType.student)
                {
                    Utility.WriteIniData("Login", "UTYPE", "2", filepath);
                }
                else if (utype == UserType.parent)
                {
                    Utility.WriteIniData("Login", "UTYPE", "3", filepath);
                }
                else
                {
                    // Any other utype is saved as "1", so the next start loads the user as a
                    // teacher.
                    Utility.WriteIniData("Login", "UTYPE", "1", filepath);
                }
            }
        }

        #endregion

        public static Icon GetIcon()
        {
            return Resources.好分数辅导logo1;
        }

        /// <summary>
        /// Outside test mode this dereferences g_xingLingToFudaoData and its sessionInfo, so it
        /// throws NullReferenceException when either is null.
        /// </summary>
        public static string getSessionID()
        {
            if (IsLocalTest)
            {
                return "testdraw";
            }
            return g_xingLingToFudaoData.sessionInfo.sessionId;
        }

        /// <summary>
        /// Only an Env value of exactly "1" counts as non-test; any other value, including a
        /// missing one, counts as test.
        /// </summary>
        public static bool IsTestEnv()
        {
            string Enviroment = ConfigurationHelper.getSetting("Env");
            if (Enviroment != ("1"))//本地开发
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs both Env "1" and isPublishVersion "1"; a test environment is never a publish
        /// version.
        /// </summary>
        public static bool IsPublishVersion()
        {
            string Enviroment = ConfigurationHelper.getSetting("Env");
            if (Enviroment != ("1"))//本地开发
            {
                return false;
            }
            String isPublishVersion = ConfigurationHelper.getSetting("isPublishVersion");
            if (isPublishVersion == ("1"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With a login form open, the alert is shown non-modally on that form's thread through
        /// ShowAlertForm; otherwise a modal toast blocks the caller until it is closed.
        /// </summary>
        public static void ShowToastAlertFrm(string title, string message)
        {
            if (g_frmLogin != null)
            {
                ShowAlertForm(g_frmLogin, AlertType.Toast, title, message);
            }
            else
            {
                FrmAlert alert = new FrmAlert(AlertType.Toast, title, message);
                alert.ShowDialog();
            }
        }

        /// <summary>
        /// 展示提示框
        /// </summary>
        /// <param name="type"></param>
        /// <param name="message"></param>
        public static void ShowAlertForm(Control target, AlertType type, string title, string message, string sureInfo = "", string cancelInfo = "")
        {
            // With a null target nothing is shown, and the previous alert is also left open.
            if (target == null)
            {
                return;
            }
            // Invoke blocks until the call has run on the target's UI thread, where this method
            // runs again, so the form is always created on that thread.
            if (target.InvokeRequired)
            {
                target.Invoke(new MethodInvoker(() => { ShowAlertForm(target, type, title, message, sureInfo, cancelInfo); }));
                return;
            }
            // Closing the previous alert and connecting form first keeps at most one g_frmAlert
            // open.
            closeAlertNode();
            g_frmAlert = new FrmAlert(type, title, message, sureInfo, cancelInfo);
            g_frmAlert.BringToFront();
            g_frmAlert.Show();
        }

        /// <summary>
        /// Each form is closed and disposed inside its own try, so a failure on the alert does not
        /// stop the connecting form from closing. An exception before the null assignment leaves
        /// that field still set.
        /// </summary>
        public static void closeAlertNode()
        {
            if (g_frmAlert != null)
            {
                try
                {
                    if (g_frmMain != null)
                    {
                        g_frmMain.Controls.Remove(g_frmAlert);
                    }
                    g_frmAlert.Close();
                    g_frmAlert.Dispose();
                    g_frmAlert = null;
                }
                catch
                {
                }
            }

            if (g_frmConnecting != null)
            {
                try
                {
                    g_frmConnecting.Close();
                    g_frmConnecting.Dispose();
                    g_frmConnecting = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every read rebuilds the path and creates the folder; the properties below chain on this
        /// one, so each level exists once it is read.
        /// </summary>
        public static string g_PelrozoDataRootPath
        {
            get
            {
                string localapp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string pelrozoInfoPath = Path.Combine(localapp, "pelrozo");
                FileHelper.CreateDir(pelrozoInfoPath);

                return pelrozoInfoPath;
            }
        }

        public static string g_PelrozoConfigPath
        {
            get
            {
                string configPath = Path.Combine(g_PelrozoDataRootPath, "config");
                FileHelper.CreateDir(configPath);
                return configPath;
            }
        }

        public static string g_PelrozoDeviceConfigFilePath
        {
            get
            {
                string path = Path.Combine(g_PelrozoConfigPath, "device.json");
                return path;
            }
        }

        public static string g_MessageDataPath
        {
            get
            {
                string messageDataPath = Path.Combine(g_PelrozoDataRootPath, "message");
                FileHelper.CreateDir(messageDataPath);

                return messageDataPath;
            }
        }

        /// <summary>
        /// 每个用户自己不同的消息文件夹
        /// </summary>
        public static string g_CurrentUserMessageDic
        {
            get
            {
                // Because this throws, every per-user path below can only be used after g_userName
                // has been set.
                if (string.IsNullOrEmpty(g_userName))
                {
                    throw new Exception("用户名非法，请重新登录");
                }
                string userMessageDataDic = Path.Combine(g_MessageDataPath, g_userName);
                FileHelper.CreateDir(userMessageDataDic);

                return userMessageDataDic;
            }
        }


        public static string g_ContactListFilePath
        {
            get
            {
                // Only builds the file path; unlike the folder properties it creates nothing.
                return Path.Combine(g_CurrentUserMessageDic, "contact");
            }
        }

        public static string g_ImgSavePath
        {
            get
            {
                string imgSaveDic = Path.Combine(g_CurrentUserMessageDic, "Image");
                FileHelper.CreateDir(imgSaveDic);

                return imgSaveDic;
            }
        }

        /// <summary>播放
        /// 
        /// </summary>
        /// <param name="filepath">文件路径</param>
        public static void PlayMedia(string filepath)
        {
            // Acts as a toggle: while a sound is playing, a call stops it and returns without
            // starting the new file. For example, PlayMedia(a) loops a, PlayMedia(b) only stops a,
            // and a second PlayMedia(b) starts b.
            if (player != null)
            {
                StopPlay();
                return;
            }
            // A path to a missing file starts nothing and leaves player null.
            if (File.Exists(filepath))
            {
                player = new SoundPlayer(filepath);
                player.PlayLooping();
            }
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public static void StopPlay()
        {
            if (player != null)
            {
                player.Stop();
                player.Dispose();
                player = null;
            }
        }
        /// <summary>
        /// The single looping player shared by PlayMedia and StopPlay; null means nothing is
        /// playing.
        /// </summary>
        public static SoundPlayer player;
        /// <summary>
        /// 判断是否需要强制显示到教室的除灰引导
        /// </summary>
        /// <returns></returns>
        public static bool IsNeedToForceShowDrawGuide()
        {
            // 如果是通过强制引导设置（isNeedToForceShowQuickGuide）生成的，则返回true
            string isNeedToForceShowQuickGuide = ConfigurationHelper.getSetting("isNeedToForceShowQuickGuide"); // 发布版本：0，开发：1
            // The forced case deletes the guide json but leaves the setting at "1", so every call
            // returns true until SetGuideInvisible resets it.
            if (isNeedToForceShowQuickGuide == "1")
            {
                FileHelper.DeleteFile(QuickToastShowBll.QuickToastShowSettingJsonFile);
                return true;
            }

            //如果是之前没有玩过到教室的，则返回true
            if (b_NeedShowGuide == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Persists ShowGuide "1" and clears the force setting but leaves b_NeedShowGuide
        /// unchanged, so IsNeedToForceShowDrawGuide can still return true during this run.
        /// </summary>
        public static void SetGuideInvisible()
        {
            string localapp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string filepath = localapp + @"\pelrozo\User.ini";
            lock (new object())
            {
                Utility.WriteIniData("Login", "ShowGuide", "1", filepath);
            }

            ConfigurationHelper.updateSetting("isNeedToForceShowQuickGuide", "0");
        }

        /// <summary>
        /// 学生端辅导页面记录因授权线上的弹幕问题而弹出购买学分框的action日志值
        /// </summary>
        public static string GetStuCreditFrmShowAgainParam
        {
            // Only builds the json path under the info root; no file is created.
            get
            {
                string filePath = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "StuCreditFrmShow.json");
                return filePath;
            }
        }
    }
}
