/*
 * Holds the client's process-wide state in one static class: login identity and options, classroom
 * session ids and times, open forms, device info and config, and the data-folder paths. Most
 * values are properties whose setters also push the value into TalveLix.Common.Global, so both
 * classes see the same state. At startup, Init prepares the settings folder and loads the saved
 * login options from User.ini. At exit, SaveInitData writes the log flag and the login options
 * back out. Helpers here also show the single alert form, resolve the per-user message folders and
 * play notification sounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Common;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using YxFudao_PC.View.ClassRoom_new;
using YxFudao_PC.View.ClassRoom_old;
using System.IO;
using Im;
using System.Media;
using YxFudao_PC.Model;
using System.Diagnostics.Eventing.Reader;

namespace YxFudao_PC
{
    /// <summary>
    /// Process-wide login, classroom and session state. Most setters also copy the value into
    /// TalveLix.Common.Global so code built on that library sees the same state. Assigning the
    /// private backing field directly skips that copy and lets the two drift apart.
    /// </summary>
    public static class Global
    {
        public const string IMG_SAVE_EXTENSION = ".jpg";
        /// <summary>
        /// Log type of a manual rtc-log upload from the left menu ("上报问题"): the same type the
        /// classroom's manual upload (ClassForm) logs under.
        /// </summary>
        public const int AgoraLogType_Manual = (int)StaticLogInfoBll.LogType.RtcLogUploadTrigger;
        /// <summary>
        /// 当前客户端版本信息
        /// </summary>

        public static SynerelApi.LaststVersionData laststVersion = null;
        /// <summary>音频库模式 (the older classroom's AudioMananger picks its audio library by it)</summary>
        public static sellaVio.Class.Audio.AudioMode AudioLibModule = sellaVio.Class.Audio.AudioMode.OldModule;
        private static bool _Allisend = false;
        /// <summary>
        /// Pattern shared by the properties below: the getter reads only the local field, and the
        /// setter writes both copies. A value set only on TalveLix.Common.Global is not seen here.
        /// </summary>
        public static bool Allisend
        {
            get { return _Allisend;}
            set { _Allisend = value; TalveLix.Common.Global.Allisend = value; }
        }
        private static bool _IsLocalTest = false;
        /// <summary>
        /// When true, getSessionID returns the fixed id "testdraw" instead of g_sessionId.
        /// </summary>
        public static bool IsLocalTest
        {
            get { return _IsLocalTest; }
            set { _IsLocalTest = value;TalveLix.Common.Global.IsLocalTest = value; }
        }
        private static bool _BeforeClassDetecteorED = false;
        public static bool BeforeClassDetecteorED
        {
            get { return _BeforeClassDetecteorED; }
            set { _BeforeClassDetecteorED = value; TalveLix.Common.Global.BeforeClassDetecteorED = value; }
        }

        /// <summary>
        /// 上课窗口
        /// </summary>
        private static System.Windows.Forms.UserControl _g_OldDrawBoard = null;
        public static System.Windows.Forms.UserControl g_OldDrawBoard
        {
            get { return _g_OldDrawBoard; }
            set { _g_OldDrawBoard = value; TalveLix.Common.Global.g_OldDrawBoard = value; }
        }
        private static YxFudao_PC.View.ClassRoom_new.DrawBoardMainForm _g_NewDrawBoard = null;
        public static YxFudao_PC.View.ClassRoom_new.DrawBoardMainForm g_NewDrawBoard
        {
            get { return _g_NewDrawBoard; }
            set { _g_NewDrawBoard = value; TalveLix.Common.Global.g_NewDrawBoard = value; }
        }

        /// <summary>
        /// 已登录标识
        /// </summary>
        private static bool _g_IsLogin = false;
        public static bool g_IsLogin
        {
            get { return _g_IsLogin; }
            set { _g_IsLogin = value; TalveLix.Common.Global.g_IsLogin = value; }
        }
        private static bool _g_IsMathLatexConfigLoadSuccess = false;
        public static bool g_IsMathLatexConfigLoadSuccess
        {
            get { return _g_IsMathLatexConfigLoadSuccess; }
            set { _g_IsMathLatexConfigLoadSuccess = value; TalveLix.Common.Global.g_IsMathLatexConfigLoadSuccess = value; }
        }
        /// <summary>
        /// 登陆界面
        /// </summary>
        public static FrmLogin g_frmLogin = null;
        /// <summary>
        /// 主界面
        /// </summary>
        public static ComponentV2.NewForm.MainForm g_frmMain = null;

        /// <summary>
        /// 专门播放报警声音的界面
        /// </summary>
        public static FrmAlert g_frmAlert = null;
        /// <summary>
        /// 连接网络界面
        /// </summary>
        public static FrmConnecting g_frmConnecting = null;

        /// <summary>
        /// 当前网关的登录会话的sid
        /// </summary>
        private static string _g_loginRespondSid;
        public static string g_loginRespondSid
        {
            get { return _g_loginRespondSid; }
            set { _g_loginRespondSid = value; TalveLix.Common.Global.g_loginRespondSid = value; }
        }
        /// <summary>
        /// 进入教室菜单状态
        /// </summary>
        public static volatile EnterClassStatue g_EnterClassStatue = EnterClassStatue.None;

        /// <summary>
        /// 登录类型 老师,家长..
        /// </summary>
        private static UserType _utype;
        public static UserType utype
        {
            get
            {
                return _utype;
            }
            set
            {
                _utype = value;
                // The cast keeps the enum's numeric value, so UserType and AppUserType must agree
                // value by value for the mirrored copy to mean the same role.
                TalveLix.Common.Global.utype = (FenvaTix.Core.CoreApi.AppUserType)value;
            }
        }

        /// <summary>
        /// 上课时间段信息
        /// </summary>
        private static string _timetableid;
        public static string TimeTableID
        {
            get { return _timetableid;}
            set { _timetableid = value;TalveLix.Common.Global.TimeTableID = value; }
        }
        /// <summary>
        /// 是否已经登录
        /// </summary>
        public static bool b_isLogin = false;
        public static string g_lognewfilename = null;
        /// <summary>
        /// 登录账号
        /// </summary>
        private static string _g_loginName = null;
        public static string g_loginName
        {
            get
            {
                return _g_loginName;
            }
            set
            {
                _g_loginName = value;
                TalveLix.Common.Global.g_loginName = value;
            }
        }

        /// <summary>
        /// 登录账号密码
        /// </summary>
        private static string _g_loginPwd = null;
        public static string g_loginPwd
        {
            get
            {
                return _g_loginPwd;
            }
            set
            {
                _g_loginPwd = value;
                TalveLix.Common.Global.g_loginPwd = value;
            }
        }

        /// <summary>
        /// 登录账号名称
        /// </summary>
        private static string _g_userName = null;

        public static string g_userName
        {
            get
            {
                return _g_userName;
            }
            set
            {
                _g_userName = value;
                TalveLix.Common.Global.g_userName = value;
            }
        }
        /// <summary>
        /// 是否自动登录
        /// </summary>
        private static bool _b_autoLogin = false;
        public static bool b_autoLogin
        {
            get
            {
                return _b_autoLogin;
            }
            set
            {
                _b_autoLogin = value;
                TalveLix.Common.Global.b_autoLogin = value;
            }
        }
        /// <summary>
        /// 是否记住登录密码
        /// </summary>

        private static bool _b_remPwd = false;
        public static bool b_remPwd
        {
            get
            {
                return _b_remPwd;
            }
            set
            {
                _b_remPwd = value;
                TalveLix.Common.Global.b_remPwd = value;
            }
        }
        /// <summary>
        /// 是否身需要进入向导
        /// </summary>
        private static bool _b_NeedShowGuide = false;

        public static bool b_NeedShowGuide
        {
            get
            {
                return _b_NeedShowGuide;
            }
            set
            {
                _b_NeedShowGuide = value;
                TalveLix.Common.Global.b_NeedShowGuide = value;
            }
        }

        /// <summary>
        /// 登录账号真实名称
        /// </summary>
        private static string _g_familyname = null;
        public static string g_familyname
        {
            get
            {
                return _g_familyname;
            }
            set
            {
                _g_familyname = value;
                TalveLix.Common.Global.g_familyname = value;
            }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        private static string _g_userId = string.Empty;
        public static string g_userId
        {
            get
            {
                return _g_userId;
            }
            set
            {
                _g_userId = value;
                TalveLix.Common.Global.g_userId = value;
            }
        }

        /// <summary>
        /// 学科
        /// </summary>
        private static string _g_subject = "1";
        public static string g_subject
        {
            get
            {
                return _g_subject;
            }
            set
            {
                _g_subject = value;
                TalveLix.Common.Global.g_subject = value;
            }
        }
        /// <summary>
        /// 学段
        /// </summary>
        private static string _g_type = "1";
        public static string g_type
        {
            get
            {
                return _g_type;
            }
            set
            {
                _g_type = value;
                TalveLix.Common.Global.g_type = value;
            }
        }

        private static string _captchaId = null;
        public static string captchaId
        {
            get
            {
                return _captchaId;
            }
            set
            {
                _captchaId = value;
                TalveLix.Common.Global.captchaId = value;
            }
        }

        /// <summary>
        /// 是否使用答题的标识
        /// </summary>
        private static int _reCaptcha = 0;
        public static int reCaptcha
        {
            get
            {
                return _reCaptcha;
            }
            set
            {
                _reCaptcha = value;
                TalveLix.Common.Global.reCaptcha = value;
            }
        }

        /// <summary>
        /// 发布类型
        /// </summary>
        private static int _g_publishType = 1;
        public static int g_publishType
        {
            get
            {
                return _g_publishType;
            }
            set
            {
                _g_publishType = value;
                TalveLix.Common.Global.g_publishType = value;
            }
        }

        /// <summary>
        /// 升级类型
        /// </summary>
        private static int _g_updateType = 1;
        public static int g_updateType
        {
            get
            {
                return _g_updateType;
            }
            set
            {
                _g_updateType = value;
                TalveLix.Common.Global.g_updateType = value;
            }
        }

        /// <summary>
        /// 用户当前是否在教室中
        /// </summary>
        private static volatile bool _g_isInClassRooom = false;
        /// <summary>
        /// The backing field is volatile so reads from other threads see the latest value. The
        /// mirrored write to TalveLix.Common.Global is a separate store and is not atomic with it.
        /// </summary>
        public static bool g_isInClassRooom
        {
            get { return _g_isInClassRooom; }
            set { _g_isInClassRooom = value; TalveLix.Common.Global.g_isInClassRooom = value; }
        }

        //网关是否认证
        private static volatile bool _g_isGateAuthSuccess = false;
        public static bool g_isGateAuthSuccess
        {
            get { return _g_isGateAuthSuccess; }
            set { _g_isGateAuthSuccess = value; TalveLix.Common.Global.g_isGateAuthSuccess = value; }
        }
        //IM是否认证成功过
        private static volatile bool _g_isImAuthSuccess = false;
        public static bool g_isImAuthSuccess
        {
            get { return _g_isImAuthSuccess; }
            set { _g_isImAuthSuccess = value; TalveLix.Common.Global.g_isImAuthSuccess = value; }
        }

        //IM当前状态
        public static string g_ImNowStatus = EnumHelper.GetDescription(SynerelApi.ImServiceNowStatus.StatusUnAuthorized, true);

        /// <summary>
        /// 从进入教室地址中获取的教室相关命令
        /// </summary>
        private static string _g_sessionId = "";
        private static string _g_quavirixId = "";
        private static string _g_token = "";
        public static string g_sessionId
        {
            get { return _g_sessionId; }
            set { _g_sessionId = value; TalveLix.Common.Global.g_sessionId = value; }
        }
        public static string g_quavirixId
        {
            get { return _g_quavirixId; }
            set { _g_quavirixId = value; TalveLix.Common.Global.g_quavirixId = value; }
        }
        public static string g_token
        {
            get { return _g_token; }
            set { _g_token = value; TalveLix.Common.Global.g_token = value; }
        }
        /// <summary>
        /// 课文类型
        /// </summary>
        public static SchedulingLessonType g_lessonType = SchedulingLessonType.QALESSON;
        /// <summary>
        /// 进入教室开始时间
        /// </summary>
        private static long _g_startTime;
        public static long g_startTime
        {
            get { return _g_startTime; }
            set { _g_startTime = value; TalveLix.Common.Global.g_startTime = value; }
        }
        /// <summary>
        /// 上课开始时间
        /// </summary>
        private static DateTime _g_startNormalTime;
        public static DateTime g_startNormalTime
        {
            get { return _g_startNormalTime; }
            set { _g_startNormalTime = value; TalveLix.Common.Global.g_startNormalTime = value; }
        }
        /// <summary>
        /// 上课结束时间
        /// </summary>
        private static DateTime _g_endNormalTime;
        public static DateTime g_endNormalTime
        {
            get { return _g_endNormalTime; }
            set { _g_endNormalTime = value; TalveLix.Common.Global.g_endNormalTime = value; }
        }
        /// <summary>
        /// 当前账号的UserName
        /// </summary>
        private static string _g_peerUserName = "";
        public static string g_peerUserName
        {
            get { return _g_peerUserName;}
            set { _g_peerUserName = value;TalveLix.Common.Global.g_peerUserName = value; }
        }

        /// <summary>
        /// 对方的证书
        /// </summary>
        private static string _g_peerName;
        public static string g_peerName
        {
            get { return _g_peerName; }
            set { _g_peerName = value;TalveLix.Common.Global.g_peerName = value; }
        }
        /// <summary>
        /// 网关账号ID
        /// </summary>
        private static string _g_peerId;
        public static string g_peerId
        {
            get { return _g_peerId;}
            set { _g_peerId = value; TalveLix.Common.Global.g_peerId = value;}
        }
        /// <summary>
        /// 课程名称
        /// </summary>
        private static string _g_frontCoverLessonName;
        public static string g_frontCoverLessonName
        {
            get { return _g_frontCoverLessonName;}
            set { _g_frontCoverLessonName = value;TalveLix.Common.Global.g_frontCoverLessonName = value; }
        }
        /// <summary>
        /// 教师姓名
        /// </summary>
        private static string _g_frontCoverTeacherName;
        public static string g_frontCoverTeacherName
        {
            get { return _g_frontCoverTeacherName; }
            set { _g_frontCoverTeacherName = value; TalveLix.Common.Global.g_frontCoverTeacherName = value; }
        }
        /// <summary>
        /// 学科
        /// </summary>
        public static Subject g_frontCoverLessonSubject;
        /// <summary>
        /// 当前版本
        /// </summary>
        public static long g_curVersionNum = 0;
        /// <summary>
        /// 最新版本
        /// </summary>
        public static long g_lastVersionNum = 0;
        public static string g_coursewareId = null;
        public static string g_coursewareName = null;

        private static string _g_lessonKey = null;
        public static string g_lessonKey
        {
            get { return _g_lessonKey; }
            set { _g_lessonKey = value; TalveLix.Common.Global.g_lessonKey = value; }
        }
        private static string _g_lessonToken = null;
        public static string g_lessonToken
        {
            get { return _g_lessonToken; }
            set { _g_lessonToken = value; TalveLix.Common.Global.g_lessonToken = value; }
        }
        /// <summary>
        /// 当前课堂附加信息
        /// </summary>
        public static FudaoModelMeta g_oCurrentFudaoData = null;
        /// <summary>
        /// Unlike the properties above, this one is not copied to TalveLix.Common.Global. The
        /// public field g_oCurrentFudaoData can also be read or assigned directly, which skips the
        /// lazy creation below.
        /// </summary>
        public static FudaoModelMeta CurrentFudaoData
        {
            get
            {
                // Lazy default, so the getter never returns null. A placeholder built here has
                // fudaoType -1 and an empty stuUserName, which callers can use to tell that no
                // classroom data has been set.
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
                // Setting null is allowed. The next read then builds a fresh placeholder.
                g_oCurrentFudaoData = value;
            }
        }
        /// <summary>
        /// 当前用户登录服务器返回的用户信息（所有属性）
        /// </summary>
        public static SynerelApi.UserLoginSessionData g_oLoginSessionData;
        public static SynerelApi.LoginSessionResponseData g_oLoginResponseData;

        public static string g_localIP = "203.0.113.21";
        public static string doudou;
        public static string credit;
        /// <summary>
        /// 文件的回滚
        /// </summary>
        public static string g_rollback = null;

        public static bool g_sellerisupmic = false;

        public static int g_versionPlan = 0;

        #region 配置

        public static BPConfig g_BpConfig;
        public static ServerList[] teaServerList;

        public static bool isBeforeClassDetected = false;
        #endregion

        #region 初始化
        /// <summary>
        /// 程序启动时初始化
        /// </summary>
        public static void Init()
        {
            // Must run before the load below. It creates User.ini when it is missing, so the
            // File.Exists check in InitAutologAndRememberPwdFromFile passes even on a first run.
            SetFolderAuthority();

            #region 初始化登录信息
            // Fills the login properties through their setters, so the loaded values also reach
            // TalveLix.Common.Global.
            InitAutologAndRememberPwdFromFile();
            #endregion

            //【需求：课上需求优化】解决：qa-5410   社交、课上常用功能“新手引导”登录后首次课前准备页显示
            string showlastGuide = ConfigurationHelper.getSetting("isNeedToForceShowQuickGuide");
            // The flag is reset to "0" right after the file is deleted. The forced guide therefore
            // happens on one start only, until the setting is set to "1" again.
            if (showlastGuide == "1")
            {
                FileHelper.DeleteFile(YxFudao_PC.UtilityHelper.QuickToastShowBll.QuickToastShowSettingJsonFile);
                ConfigurationHelper.updateSetting("isNeedToForceShowQuickGuide", "0");
            }
        }

        /// <summary>
        /// 程序退出时保存数据
        /// </summary>
        public static void SaveInitData()
        {
            // Writes the clean-exit log flag first and then the login options. The two steps are
            // independent and write to different ini files.
            SaveLogWhenExit();
            SaveUserDataWhenExit();
        }
        /// <summary>
        /// 获取机器码设备信息
        /// </summary>
        public static void RefreshNetworkDevice()
        {
            // The network type is always set to "Wired". Nothing is detected here.
            if (g_deviceinfo != null)
            {
                //联网方式
                g_deviceinfo.Network = "Wired";
            }
        }
        
        public static Im.DeviceInfo g_deviceinfo = new Im.DeviceInfo();
        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <returns></returns>
        public static void SetDeviceInfo()
        {
            // The field is created at declaration but is public and can be set to null, so it is
            // recreated here before it is filled.
            if (g_deviceinfo == null)
            {
                g_deviceinfo = new Im.DeviceInfo();
            }
            g_deviceinfo.Os = Im.Os.Windows;
            g_deviceinfo.Model = YxFudao_PC.UtilityHelper.Utility.GetDeviceModelType();
            g_deviceinfo.appVersion = YxFudao_PC.UtilityHelper.Utility.GetAppVersion().ToString();
            g_deviceinfo.systemVersion = YxFudao_PC.UtilityHelper.Utility.GetOSName();
            g_deviceinfo.hardwareId = YxFudao_PC.UtilityHelper.Utility.GetCpuID();
           
            // Runs before the copy below, so the Network value it sets is one of the fields
            // mirrored into TalveLix.Common.Global.
            RefreshNetworkDevice();


            // Copied field by field into the existing object rather than replacing it. This
            // assumes TalveLix.Common.Global.g_deviceinfo is already non-null.
            TalveLix.Common.Global.g_deviceinfo.Os = g_deviceinfo.Os;
            TalveLix.Common.Global.g_deviceinfo.Model = g_deviceinfo.Model;
            TalveLix.Common.Global.g_deviceinfo.appVersion = g_deviceinfo.appVersion;
            TalveLix.Common.Global.g_deviceinfo.systemVersion = g_deviceinfo.systemVersion;
            TalveLix.Common.Global.g_deviceinfo.hardwareId = g_deviceinfo.hardwareId;
            TalveLix.Common.Global.g_deviceinfo.Network = g_deviceinfo.Network;

        }


        /// <summary>
        /// 设置程序文件夹权限
        /// </summary>
        private static void SetFolderAuthority()
        {
            string path = SysSettingBll.g_PelrozoInfoRootPath;
            string FacePath = SysSettingBll.g_PelrozoIconImgPath;
            string dataPath = SysSettingBll.g_PelrozoInfoRootPath;
            string userfile = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "User.ini");
            // Only the icon folder is created explicitly. The settings file below lives in
            // g_PelrozoInfoRootPath and relies on that folder existing.
            if (!Directory.Exists(FacePath))
            {
                Directory.CreateDirectory(FacePath);
            }
            // Creates an empty file when none exists. Dispose releases the handle from File.Create
            // right away, so the ini reads and writes that follow can open the file.
            if (!File.Exists(userfile)) File.Create(userfile).Dispose();
        }

        /// <summary>
        /// 初始化从本地文件中加载登录信息
        /// </summary>
        private static void InitAutologAndRememberPwdFromFile()
        {
            string userfile = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "User.ini");
            // SetFolderAuthority has already created the file, so this branch normally runs. On a
            // fresh, empty file every read below gets the default passed to it.
            if (File.Exists(userfile))
            {
                // The guide is shown unless ShowGuide is exactly "1". For example, a missing key
                // read with the default "0" sets b_NeedShowGuide to true.
                if (YxFudao_PC.UtilityHelper.Utility.ReadIniData("Login", "ShowGuide", "0", userfile) != "1")
                {
                    b_NeedShowGuide = true;
                }
                // Auto login implies a remembered password, so both flags are set and the saved
                // password is loaded. The REM check below can load it a second time, with the same
                // result.
                if (YxFudao_PC.UtilityHelper.Utility.ReadIniData("Login", "Auto", "0", userfile) == "1")
                {
                    b_autoLogin = true;
                    b_remPwd = true;
                    g_loginPwd = ReadRememberedPassword(userfile);
                }
                if (YxFudao_PC.UtilityHelper.Utility.ReadIniData("Login", "REM", "0", userfile) == "1")
                {
                    b_remPwd = true;
                    g_loginPwd = ReadRememberedPassword(userfile);
                }
                // Maps UTYPE 1, 2 and 3 to teacher, student and parent. Any other value, including
                // the default "0", falls back to teacher, the same fallback that
                // SaveUserDataWhenExit uses when writing.
                if (YxFudao_PC.UtilityHelper.Utility.ReadIniData("Login", "UTYPE", "0", userfile) == "1")
                    utype = UserType.teacher;
                else if (YxFudao_PC.UtilityHelper.Utility.ReadIniData("Login", "UTYPE", "0", userfile) == "2")
                    utype = UserType.student;
                else if (YxFudao_PC.UtilityHelper.Utility.ReadIniData("Login", "UTYPE", "0", userfile) == "3")
                    utype = UserType.parent;
                else
                    utype = UserType.teacher;
                // These go through the setters, so each one reaches TalveLix.Common.Global as
                // well. The default passed is "0", not empty.
                g_loginName = YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "userName", "0", userfile);
                g_userName = YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "g_userName", "0", userfile);
                g_subject = YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "g_subject", "0", userfile);
                g_type = YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "g_type", "0", userfile);
                // Unlike the fields above, the default passed for g_rollback is "false".
                g_rollback = YxFudao_PC.UtilityHelper.Utility.ReadIniData("RollBack", "g_rollback", "false", userfile);

            }

        }

        /// <summary>
        /// The password is kept protected for the current user (Utility.Encrypt). An entry that an
        /// earlier version wrote in plain text does not decrypt and is taken as it stands; the next
        /// save protects it.
        /// </summary>
        private static string ReadRememberedPassword(string userfile)
        {
            // The default passed is "0". An entry that fails to decrypt, including that default,
            // is returned as it stands.
            string saved = YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "password", "0", userfile);
            try
            {
                return YxFudao_PC.UtilityHelper.Utility.Decrypt(saved);
            }
            catch (Exception)
            {
                return saved;
            }
        }

        /// <summary>
        /// The flag is written only when LogManager.b_errorHappened is false. After a run with an
        /// error, log.ini keeps whatever flag it already had.
        /// </summary>
        public static void SaveLogWhenExit()
        {
            //如果程序正常退出
            if (!LogManager.b_errorHappened)
            {
                // Builds the path from %AppData%\pelrozo by string concatenation, not from
                // g_PelrozoDataRootPath, so the folder is not created here.
                string getpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                String path = getpath + "\\pelrozo\\log.ini";
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("log", "flag", "0", path);
            }
        }
        /// <summary>
        /// 程序退出时保存登录信息到文件中
        /// </summary>
        public static void SaveUserDataWhenExit()
        {
            // Writes into %AppData%\pelrozo\User.ini, while InitAutologAndRememberPwdFromFile
            // reads from g_PelrozoInfoRootPath. The saved values only load back if both resolve to
            // the same folder.
            string getpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            String path = getpath + "\\pelrozo\\User.ini";
            Object lockObj = new Object();
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("User", "userName", Global.g_loginName, path);
            }
            lock (lockObj)
            {
                // The password is saved, encrypted, only when remember-password or auto-login is
                // on. Otherwise an empty string overwrites the stored value. A null password is
                // encrypted as an empty string.
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("User", "password", (b_remPwd || b_autoLogin) ? YxFudao_PC.UtilityHelper.Utility.Encrypt(Global.g_loginPwd ?? "") : "", path);
            }
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("Login", "Auto", b_autoLogin ? "1" : "0", path);
            }
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("Login", "REM", b_remPwd ? "1" : "0", path);
            }
            lock (lockObj)
            {
                // Same mapping as the load in InitAutologAndRememberPwdFromFile: teacher 1,
                // student 2, parent 3. Any other type is written as 1.
                if (utype == UserType.teacher)
                    YxFudao_PC.UtilityHelper.Utility.WriteIniData("Login", "UTYPE", "1", path);
                else if (utype == UserType.student)
                    YxFudao_PC.UtilityHelper.Utility.WriteIniData("Login", "UTYPE", "2", path);
                else if (utype == UserType.parent)
                    YxFudao_PC.UtilityHelper.Utility.WriteIniData("Login", "UTYPE", "3", path);
                else
                    YxFudao_PC.UtilityHelper.Utility.WriteIniData("Login", "UTYPE", "1", path);
            }
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("User", "g_userName", Global.g_userName, path);
            }
            lock (lockObj)
            {
                // g_userId is written here, but InitAutologAndRememberPwdFromFile does not read it
                // back.
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("User", "g_userId", Global.g_userId, path);
            }
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("User", "g_subject", g_subject, path);
            }
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("User", "g_type", g_type, path);
            }
            lock (lockObj)
            {
                YxFudao_PC.UtilityHelper.Utility.WriteIniData("RollBack", "g_rollback", g_rollback, path);
            }
        }

        #endregion

        #region 扩展功能

        /// <summary>
        /// 展示提示框
        /// </summary>
        /// <param name="type"></param>
        /// <param name="message"></param>
        public static void ShowAlertForm(Control target, AlertType type, string title, string message, string sureInfo = "", string cancelInfo = "")
        {
            // With no target control there is no UI thread to show the alert on, so the call does
            // nothing.
            if (target == null)
            {
                return;
            }
            // Invoke blocks until the UI thread has run the same call again, this time with
            // InvokeRequired false. The form is therefore always created on the target control's
            // thread.
            if (target.InvokeRequired)
            {
                target.Invoke(new MethodInvoker(() => { ShowAlertForm(target, type, title, message, sureInfo, cancelInfo); }));
                return;
            }
            // Closes any alert or connecting form still open. At most one alert is referenced by
            // g_frmAlert at a time.
            closeAlertNode();
            g_frmAlert = new FrmAlert(type, title, message, sureInfo, cancelInfo);
            g_frmAlert.BringToFront();
            g_frmAlert.Show();
        }

        /// <summary>
        /// Each form is closed in its own try block, so an exception while closing the alert does
        /// not stop the connecting form from closing. Exceptions are swallowed silently.
        /// </summary>
        public static void closeAlertNode()
        {
            if (g_frmAlert != null)
            {
                try
                {
                    // Removal uses g_frmMain. If that call throws, the catch below runs and the
                    // lines that follow it are skipped, so g_frmAlert keeps its old value.
                    g_frmMain.Controls.Remove(g_frmAlert);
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
        /// 获取全局session的ID
        /// </summary>
        /// <returns></returns>
        public static string getSessionID()
        {
            // In local test mode, every caller gets the same fixed session id, whatever
            // g_sessionId holds.
            if (Global.IsLocalTest)
            {
                return "testdraw";
            }
            else
            {
                return g_sessionId;
            }
        }

        /// <summary>
        /// Only an Env setting of exactly "1" counts as production. A missing or different value
        /// makes this return true.
        /// </summary>
        public static bool IsTestEnv()
        {
            string isOnlinEnv = YxFudao_PC.UtilityHelper.ConfigurationHelper.getSetting("Env");
            if (isOnlinEnv != "1")
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// True only for a production (Env=1) build whose isPublishVersion setting is 1.
        /// </summary>
        public static bool IsPublishVersion()
        {
            if (YxFudao_PC.UtilityHelper.ConfigurationHelper.getSetting("Env") != "1")
            {
                return false;
            }
            return YxFudao_PC.UtilityHelper.ConfigurationHelper.getSetting("isPublishVersion") == "1";
        }

        #endregion


        #region 路径记录

        //辅导班儿在电脑中的数据路径
        public static string g_PelrozoDataRootPath
        {
            get
            {
                //得到AppData目录路径
                string appdataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // Every read ensures %AppData%\pelrozo exists, so callers can write into it at
                // once. The check repeats on each access.
                string datapath = Path.Combine(appdataPath, "pelrozo");
                FileHelper.CreateDir(datapath);
                return datapath;
            }
        }

        //辅导班儿在电脑中的配置路径
        public static string g_PelrozoConfigPath
        {
            get
            {
                // Resolves to %AppData%\pelrozo\config. Reading g_PelrozoDataRootPath first
                // ensures the parent folder exists before CreateDir runs here.
                string configPath = Path.Combine(g_PelrozoDataRootPath, "config");
                FileHelper.CreateDir(configPath);

                return configPath;
            }
        }

        //辅导班儿在电脑中的配置路径 设备相关配置文件全路径，保存下载通知对应的文件的完整路径
        public static string g_PelrozoDeviceConfigFilePath
        {
            get
            {
                //保存配置信息的文件 设备相关配置信息
                string confDeviceFilePath = Path.Combine(g_PelrozoConfigPath, "device.json");

                // Only the folder is ensured, through g_PelrozoConfigPath. The device.json file
                // itself is not created here.
                return confDeviceFilePath;
            }
        }

        public static string g_MessageDataPath
        {
            get
            {
                // Resolves to %AppData%\pelrozo\message, the parent of each user's folder below.
                string messageDataRootPath = Path.Combine(g_PelrozoDataRootPath, "message");
                FileHelper.CreateDir(messageDataRootPath);

                return messageDataRootPath;
            }
        }

        /// <summary>
        /// Requires a logged-in user name. Before login, this property throws, and so do
        /// g_ContactListFilePath and g_ImgSavePath, which are built on it.
        /// </summary>
        public static string g_CurrentUserMessageDic
        {
            get
            {
                if (string.IsNullOrEmpty(g_userName))
                {
                    throw new Exception("用户名非法，请重新登录");
                }

                // Per-user folder named after g_userName. For g_userName "abc" this is
                // %AppData%\pelrozo\message\abc.
                string currentUserMessageDic = Path.Combine(g_MessageDataPath, g_userName);

                FileHelper.CreateDir(currentUserMessageDic);

                return currentUserMessageDic;
            }
        }

        public static string g_ContactListFilePath
        {
            get
            {
                // For g_userName "abc", this is %AppData%\pelrozo\message\abc\contact. Only the
                // folder part is created.
                return Path.Combine(g_CurrentUserMessageDic, "contact");
            }
        }

        public static string g_ImgSavePath
        {
            get
            {
                // For g_userName "abc" this is %AppData%\pelrozo\message\abc\Image, created on
                // each read.
                string imgSavePath = Path.Combine(g_CurrentUserMessageDic, "Image");

                FileHelper.CreateDir(imgSavePath);

                return imgSavePath;
            }
        }
        #endregion
        
        
        /// <summary>
        /// Shared by PlayMedia, StopPlay and PlayClassTipRing. A non-null value means a looping
        /// sound started by PlayMedia may still be playing.
        /// </summary>
        public static SoundPlayer player = null;
 
        
        /// <summary>
        /// Acts as a toggle. When a player exists, the call stops it and does not play filepath.
        /// When none exists, the file is looped until StopPlay runs. A missing file is ignored.
        /// </summary>
        public static void PlayMedia(string filepath)
        {
            if (player != null)
            {
                StopPlay();
            }
            else
            {
                if (File.Exists(filepath))
                {
                    player = new SoundPlayer(filepath);
                    player.PlayLooping();
                }
            }
        }
        /// <summary>
        /// Stops and releases the current player and clears the field, so the next PlayMedia call
        /// starts playback again.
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
        /// Plays the file once. It uses the shared player field and leaves it null afterwards.
        /// </summary>
        public static void PlayClassTipRing(string filepath)
        {
            if (File.Exists(filepath))
            {
                // This assignment replaces any player already held in the field without calling
                // StopPlay on it first.
                player = new SoundPlayer(filepath);
                player.Play();
                player.Dispose();
                player = null;
            }        } 
        
      
    }
}
