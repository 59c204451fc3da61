/*
 * Runs the login window's back-end work from a lazily created singleton: Init prepares the core
 * library, server time sync, math fonts, device info and paths; CheckUpgrade runs two version
 * checks in parallel and turns their combined outcome into one UI message; Login sends the session
 * request on a worker task and reports the outcome. Results are never returned to the caller;
 * every outcome is pushed to UIMessageDisptcher under a string key such as LoginSuccess,
 * LoginFail, ClientVersionUpgrade, PublishPlatformUpgrade, DllError or NotUpgrade.
 * SetLoginUiControl must be called before Init, because Init hands the stored control to the core
 * library and both version helpers. Login and CancelLogin coordinate through two volatile flags.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Api;
using TalveLix.Common;
using TalveLix.Component;
using TalveLix.Log;
using TalveLix.Util;
using FenvaTix.Core;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.VersionController;
using YxFudao_PC.View;
using YxFudao_PC.GaldaNo;

namespace YxFudao_PC.ProcessV2.Login
{
    /// <summary>
    /// 登录业务逻辑处理类
    /// </summary>
    public class LoginProcessManager
    {
        /// <summary>
        /// 登录结果枚举类
        /// </summary>
        public enum LoginResultCode
        {
            /// <summary>
            /// Each member's Description is the failure text that handleLoginResult passes to
            /// doLoginFail through EnumHelper.GetDescription; any server code listed here is
            /// reported with its own text.
            /// </summary>
            [Description("登录失败，未知错误!")]
            UNKNOW = 1000,

            /// <summary>
            /// Because -1 is a defined member, a response code of -1 is caught by the
            /// Enum.IsDefined check in handleLoginResult before its generic negative-code branch is
            /// reached.
            /// </summary>
            [Description("登录失败，请稍后重试!")]
            JSON_ERROR = -1,

            [Description("验证失败，账号不存在!")]
            NOT_FOUND = 1006,

            [Description("验证失败，密码不正确!")]
            NOT_MATCH = 1007,

            /// <summary>
            /// Teacher and student codes share the same text but keep separate values, so either
            /// backend's code is matched by Enum.IsDefined.
            /// </summary>
            [Description("登录失败，超过限制次数!")]
            TEACHER_NOT_ENOUGH = 1011,

            /// <summary>
            /// The captcha mismatch has one value per backend, 5072 on the teacher path and 2100 on
            /// the other, both mapping to the same message.
            /// </summary>
            [Description("图形验证码不匹配！")]
            TEACHER_POST_USER_CAPTCHA_NOT_MATCH = 5072,

            [Description("登录失败，超过限制次数!")]
            STUDENT_NOT_ENOUGH = 1010,

            [Description("图形验证码不匹配！")]
            STUDENT_POST_USER_CAPTCHA_NOT_MATCH = 2100
        }

        /// <summary>
        /// 登录业务逻辑实例
        /// </summary>
        private static LoginProcessManager instance;

        /// <summary>
        /// 获得登录业务逻辑实例
        /// </summary>
        public static LoginProcessManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check under
                // lockObj stops two threads that both saw null from each building their own
                // instance.
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new LoginProcessManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 登录界面控件
        /// </summary>
        private Control uiControl;

        /// <summary>
        /// 登录线程运行标记
        /// </summary>
        private volatile bool isLoginThreadRunning = false;

        /// <summary>
        /// 需要登录标记
        /// </summary>
        private volatile bool isLogin = false;

        /// <summary>
        /// 构造登录业务逻辑类
        /// </summary>
        private LoginProcessManager()
        {
        }

        /// <summary>
        /// Keep this before Init: initFudaoCore passes the stored control to the core library and
        /// to VersionHelper and UpgradeHelper, which otherwise receive null.
        /// </summary>
        public void SetLoginUiControl(Control control)
        {
            this.uiControl = control;
        }

        /// <summary>
        /// initFudaoCore runs first so the logger and core library are set up before the later
        /// steps, whose errors go through YxLogger; the font download and device info steps start
        /// background tasks, so Init returns before they finish.
        /// </summary>
        public void Init()
        {
            initFudaoCore();
            updateServerTimeInterval();
            downLoadMathFontFiles();
            setDeviceInfo();
            initBasePathConfig();
            initUiVersion();
        }

        public void CheckUpgrade()
        {
            doVersionUpgradeCheck();
        }

        /// <summary>
        /// isLogin is set before the running check, so a second call during an in-flight request
        /// re-arms an attempt that CancelLogin had cleared, without starting another request; the
        /// running request's result is then reported.
        /// </summary>
        public void Login(string account, string password)
        {
            isLogin = true;
            if (isLoginThreadRunning) return;
            // Both objects are created on the calling thread and captured by the worker and the
            // continuation, so the continuation reads whatever the worker filled in.
            UserLoginSessionData loginRequest = new UserLoginSessionData();
            LoginSessionResponseData loginResponse = new LoginSessionResponseData();
            Task.Run(() =>
            {
                isLoginThreadRunning = true;
                loginRequest.username = account;
                loginRequest.password = password;
                loginRequest.rememberMe = true;
                // Global.utype decides below whether the teacher API or FudaoBeApi handles the
                // session and which client receives the cookies.
                loginRequest.userType = (int)Global.utype;
                loginRequest.deviceType = 3; //PC端
                // Credentials and the request are stored globally before any network call, so they
                // are kept even when the login fails.
                Global.g_loginName = loginRequest.username;
                Global.g_loginPwd = loginRequest.password;
                Global.g_oLoginSessionData = loginRequest;
                if (loginRequest.userType == (int)UserType.teacher)
                {//老师
                    // The response is passed by ref and may be replaced by the API; only after a
                    // successful session is the profile fetched, and teacherBasic is cleared first
                    // so a failed profile call leaves it null, which handleLoginResult treats as
                    // failure.
                    if (TeacherFlatApi.SetTeacherFlatSession(loginRequest, ref loginResponse))
                    {
                        loginResponse.teacherBasic = null;
                        HttpResponseResult result = TeacherFlatApi.GetBasicInfo();
                        if (result.CurrentErrorType == 0 && result.finaleObj != null)
                        {
                            loginResponse.teacherBasic = (BasicInfo_Teacher)result.finaleObj;
                            Global.g_familyname = loginResponse.teacherBasic.name;
                            Global.g_userName = loginResponse.username;
                        }
                    }
                }
                else
                {
                    if (FudaoBeApi.SetSession(loginRequest, ref loginResponse))
                    {
                        // Same pattern as the teacher path: beBasic ends up null unless the
                        // profile call succeeds with a result object.
                        HttpResponseResult result = FudaoBeApi.GetBasicInfo();
                        loginResponse.beBasic = null;
                        if (result.CurrentErrorType == 0 && result.finaleObj != null)
                        {
                            loginResponse.beBasic = (BasicInfo_Be)result.finaleObj;
                            Global.g_familyname = loginResponse.beBasic.name;
                            Global.g_userName = loginResponse.username;
                        }
                    }
                }
                // Published whether or not the session call succeeded, so other code can read the
                // last response.
                Global.g_oLoginResponseData = loginResponse;
                // The shared HTTP layer's cookie container, now holding the session cookies, is
                // handed to the matching API client so its later requests reuse the logged-in
                // session.
                CookieContainer cookiesContainer = BaseHttp.Cookies;
                if (loginRequest.userType == (int)UserType.teacher)
                {//老师
                    TeacherApi.Instance.Cookies = cookiesContainer;
                }
                else
                {
                    StudentApi.Instance.Cookies = cookiesContainer;
                }
            }).ContinueWith(task =>
            {
                // ContinueWith runs whether the worker completed or threw; the running flag is
                // cleared first so a new Login can start, and if CancelLogin ran meanwhile the
                // result is dropped without any UI message.
                isLoginThreadRunning = false;
                if (isLogin == false) return;
                handleLoginResult(loginRequest, loginResponse);
            });
        }

        /// <summary>
        /// 取消登录
        /// </summary>
        public void CancelLogin()
        {
            // Only suppresses reporting; a request already in flight still completes and still
            // updates the globals and cookies.
            isLogin = false;
        }

        /// <summary>
        /// 处理登录结果
        /// </summary>
        /// <param name="loginRequest">登录请求数据对象</param>
        /// <param name="loginResponse">登录响应数据对象</param>
        private void handleLoginResult(UserLoginSessionData loginRequest, LoginSessionResponseData loginResponse)
        {
            //----如果登录异常了直接返回
            if (loginResponse == null)
            {
                // The session calls take the response by ref, so it may have been replaced with
                // null; that case is reported with the UNKNOW text and code -1.
                doLoginFail(EnumHelper.GetDescription(LoginResultCode.UNKNOW, true), -1);
                return;
            }
            //----系统返回错误码，根据错误码返回错误信息
            if (Enum.IsDefined(typeof(LoginResultCode), loginResponse.code))
            {
                // Known server codes map straight to their own text; for example code 1007 yields
                // the NOT_MATCH message and 1007 is passed on as the error code.
                doLoginFail(EnumHelper.GetDescription((LoginResultCode)loginResponse.code, true), loginResponse.code);
                return;
            }
            // Reached only for codes outside the enum: a negative code, or a missing profile for
            // the account type (beBasic for userType 2 or 3, teacherBasic for 1), gets the
            // JSON_ERROR text but keeps the original code; for example code 0 with userType 1 and
            // no teacherBasic fails here. Other userType values skip the profile check.
            if (loginResponse.code < 0 || ((loginResponse.beBasic == null && loginRequest.userType == 3) || (loginResponse.beBasic == null && loginRequest.userType == 2) || (loginResponse.teacherBasic == null && loginRequest.userType == 1)))
            {
                doLoginFail(EnumHelper.GetDescription(LoginResultCode.JSON_ERROR, true), loginResponse.code);
            }
            else
            {
                // Only code 0 with the required profile counts as success; any other positive code
                // not in the enum, such as 1234, gets the UNKNOW text.
                if (loginResponse.code == 0)
                {//--登录成功
                    doLoginSuccess();
                }
                else
                {
                    doLoginFail(EnumHelper.GetDescription(LoginResultCode.UNKNOW, true), loginResponse.code);
                }
            }
        }

        /// <summary>
        /// The UI is told first, then the gateway ping, log upload and path setup run on a
        /// background task, so errors in them never change the reported success.
        /// </summary>
        public void doLoginSuccess()
        {
            UIMessageDisptcher.Instance.PushMessage("LoginSuccess", null);

            Task.Run(() =>
            {
                ClassModeBll.Instance.PingBestGateAddress();
                setLog();
                // Path configuration also runs in Init; calling it again here repeats it once the
                // login has completed.
                initBasePathConfig();
            });
        }

        private void doLoginFail(string errorDescription, int errorCode = -1)
        {
            // The UI handler receives the payload in this order, description at index 0 and code
            // at index 1.
            object[] objData = new object[] { errorDescription, errorCode };
            UIMessageDisptcher.Instance.PushMessage("LoginFail", objData);
        }

        private void setLog()
        {
            // Upload and save failures are caught and only logged, so the background steps after
            // login are not aborted by them.
            try
            {
                TalveLix.Log.StaticLogInfoBll.Instance.ForceUploadWhenLogin();
                TalveLix.Log.StaticsBll.Instance.ForceSaveEvent(false);
                Global.SaveInitData();//因为登录方式改变，因此登录成功后记录
            }
            catch (Exception ex)
            {
                LogManager.WriteError(string.Format("【DoLoginSuccsss】日志上传异常：{0}" + ex, ex.Message));
            }
        }

        #region 版本升级检测处理

        /// <summary>
        /// 检测版本升级
        /// </summary>
        private void doVersionUpgradeCheck()
        {
            // These locals are captured by the callbacks below; each task writes only its own
            // variables, and WhenAll ensures both have finished before the results are read. If a
            // helper never calls back, the defaults here stand.
            bool isPublishPlatfromUpgrade = false;
            LaststVersionData publishPlatformVersionData = null;
            bool isClientVersionUpgrade = false;
            bool isClientVersionForceUpgrade = false;
            string clientVersionUpgradeDesc = string.Empty;
            Task t1 = Task.Factory.StartNew(() =>
            {
                // The first and third callbacks both leave the flag false, so those two outcomes
                // are treated alike; only the second reports an upgrade together with its force
                // flag and description.
                VersionHelper.Instance.CheckVersion(false,
                                () => { isClientVersionUpgrade = false; },
                                (bool isForceUpgrade, string upgradeDesc) =>
                                {
                                    isClientVersionUpgrade = true;
                                    isClientVersionForceUpgrade = isForceUpgrade;
                                    clientVersionUpgradeDesc = upgradeDesc;
                                },
                                () => { isClientVersionUpgrade = false; });
            });
            Task t2 = Task.Factory.StartNew(() =>
            {
                // Same shape for the platform check: only the middle callback sets the flag and
                // stores the newest version data.
                UpgradeHelper.Instance.CheckVersion(false,
                            () => { isPublishPlatfromUpgrade = false; },
                            (LaststVersionData newestVersionData) =>
                            {
                                isPublishPlatfromUpgrade = true;
                                publishPlatformVersionData = newestVersionData;
                            },
                            () => { isPublishPlatfromUpgrade = false; });
            });
            // The continuation runs after both tasks end, including when one of them faults, so
            // the UI always gets some outcome from the evaluation.
            Task.WhenAll(t1, t2).ContinueWith((p) =>
                doVersionUpgradeResult(isPublishPlatfromUpgrade, publishPlatformVersionData
                                             , isClientVersionUpgrade, isClientVersionForceUpgrade, clientVersionUpgradeDesc));
        }

        /// <summary>
        /// 检测版本升级 处理
        /// </summary>
        /// <param name="isPublishPlatfromUpgrade">是否发布平台有升级</param>
        /// <param name="publishPlatformVersionData">发布平台的最新版本号</param>
        /// <param name="isClientVersionUpgrade">客户端是否有升级</param>
        /// <param name="isClientVersionForceUpgrade">客户端是否有强制升级</param>
        /// <param name="clientVersionUpgradeDesc">客户端是否有升级描述</param>
        private void doVersionUpgradeResult(bool isPublishPlatfromUpgrade, LaststVersionData publishPlatformVersionData,
            bool isClientVersionUpgrade, bool isClientVersionForceUpgrade, string clientVersionUpgradeDesc)
        {
            object[] objData = null;
            // Client upgrade takes precedence: a forced client upgrade is reported as forced, and
            // an optional one becomes forced when the platform upgrade is forced. For example, an
            // optional client upgrade plus a forced platform upgrade pushes ClientVersionUpgrade
            // with true; the boolean in objData is the forced flag.
            if (isClientVersionUpgrade == true && isClientVersionForceUpgrade == true)
            {
                objData = new object[2] { true, clientVersionUpgradeDesc };
                UIMessageDisptcher.Instance.PushMessage("ClientVersionUpgrade", objData, 0);
            }
            else if (isClientVersionUpgrade == true && isClientVersionForceUpgrade == false)
            {
                if (isPublishPlatfromUpgrade == true && publishPlatformVersionData != null && publishPlatformVersionData.forceUpgrade == true)
                {
                    objData = new object[2] { true, clientVersionUpgradeDesc };
                    UIMessageDisptcher.Instance.PushMessage("ClientVersionUpgrade", objData, 0);
                }
                else if (isPublishPlatfromUpgrade == true && publishPlatformVersionData != null && publishPlatformVersionData.forceUpgrade == false)
                {
                    objData = new object[2] { false, clientVersionUpgradeDesc };
                    UIMessageDisptcher.Instance.PushMessage("ClientVersionUpgrade", objData, 0);
                }
                else if (isPublishPlatfromUpgrade == false)
                {
                    objData = new object[2] { false, clientVersionUpgradeDesc };
                    UIMessageDisptcher.Instance.PushMessage("ClientVersionUpgrade", objData, 0);
                }
            }
            else if (isClientVersionUpgrade == false)
            {
                // Without a client upgrade, the platform data is pushed as the message payload in
                // both the forced and the optional case, so the receiver reads forceUpgrade from
                // the data itself.
                if (isPublishPlatfromUpgrade == true && publishPlatformVersionData != null && publishPlatformVersionData.forceUpgrade == true)
                {
                    UIMessageDisptcher.Instance.PushMessage("PublishPlatformUpgrade", publishPlatformVersionData, 0);
                }
                else if (isPublishPlatfromUpgrade == true && publishPlatformVersionData != null && publishPlatformVersionData.forceUpgrade == false)
                {
                    UIMessageDisptcher.Instance.PushMessage("PublishPlatformUpgrade", publishPlatformVersionData, 0);
                }
                else if (isPublishPlatfromUpgrade == false)
                {
                    // The DLL check runs only when neither check found an upgrade; the result
                    // defaults to true and an exception also counts as a pass, so the outcome is
                    // NotUpgrade unless CheckDll returns false.
                    bool checkDllResult = true;
                    try
                    {
                        string dllConfigContent = Resources.DllConfig;
                        checkDllResult = DllCheckHelper.CheckDll(dllConfigContent);
                    }
                    catch (Exception ex)
                    {
                        checkDllResult = true;
                        LogManager.WriteError(string.Format("[LoginProcessManager:doVersionUpgradeResult] 校验dll文件发生失败 {0}", ex));
                    }
                    if (!checkDllResult)
                    {
                        UIMessageDisptcher.Instance.PushMessage("DllError");
                    }
                    else
                    {
                        UIMessageDisptcher.Instance.PushMessage("NotUpgrade");
                    }
                }
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Log proxies are set before LorroRo.Init, so the core library logs through them from its
        /// first call; the test-environment flag is then copied to both API clients.
        /// </summary>
        private void initFudaoCore()
        {
            FenvaTix.Core.FudaoConfig coreConfig = createCoreConfig();

            YxLogger.Init(false);
            FenvaTix.Core.LorroRo.SetLogProxy(new YxLogImpl());
            FenvaTix.Core.LorroRo.SetStaticLogProxy(YxStaticLoger.Instance);
            FenvaTix.Core.LorroRo.Init(uiControl, new FudaoUserInfoImpl(), coreConfig, new IFileUploaderImpl());

            YxLogger.Info(string.Format("【测试环境】:{0}，【app版本号】:{1}，【制造商mode】:{2},【系统版本】:{3},【硬件id】:{4}",
                coreConfig.isCurrentTestEnv, coreConfig.appVersion, coreConfig.mode, coreConfig.systemVersion, coreConfig.hardwareID));
            VersionHelper.Instance.SetMainControl(uiControl);
            UpgradeHelper.Instance.SetMainControl(uiControl);
            StudentApi.Instance.IsTestEnv = Global.IsTestEnv();
            TeacherApi.Instance.IsTestEnv = Global.IsTestEnv();
        }

        private FenvaTix.Core.FudaoConfig createCoreConfig()
        {
            // The config takes the data root path and a log file name; the rest of its fields are
            // filled in below.
            FenvaTix.Core.FudaoConfig tempConfig = new FenvaTix.Core.FudaoConfig(SysSettingBll.g_PelrozoDataRootPath, "agora_rtc_log.log");
            String os = "";
            String ccode = "";
            // Only the first Win32_OperatingSystem instance is read; if the query returns none,
            // the caption and architecture stay empty strings.
            using (System.Management.ManagementObjectSearcher osSearcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem"))
            {
                foreach (System.Management.ManagementObject objOS in osSearcher.Get())
                {
                    os = objOS["Caption"].ToString();//操作系统
                    ccode = objOS["OSArchitecture"].ToString();//操作系统位数
                    break;
                }
            }

            tempConfig.isCurrentTestEnv = Global.IsTestEnv();
            tempConfig.appVersion = Utility.GetAppVersion().ToString();
            tempConfig.systemVersion = os;
            // mode joins the OS caption, the architecture and the device model with no separators.
            tempConfig.mode = string.Format("{0}{1}{2}", tempConfig.systemVersion, ccode, Utility.GetDeviceModelType());
            tempConfig.hardwareID = Utility.GetCpuID();
            // Reads the time difference held at this moment; Init runs this before
            // updateServerTimeInterval, so the value from that method's sync is not yet in place.
            tempConfig.udpClientServerTimeSpan = UdpHelper.Instance.timeDiff;

            return tempConfig;
        }

        private void updateServerTimeInterval()
        {
            //获取IP地址（根据环境变量获取）
            if (Global.IsTestEnv())
            {
                // The time host comes from configuration for the current environment, with a
                // built-in host as fallback, and is resolved to an IP address.
                string ntpHost = ConfigurationHelper.getSetting("NTP_HOST_Test_Use");
                if (string.IsNullOrEmpty(ntpHost)) ntpHost = "test-timeserver.example";
                UdpHelper.Instance.udpAddress = NetWorkHelper.GetIpFromHost(ntpHost);
            }
            else
            {
                string ntpHost = ConfigurationHelper.getSetting("NTP_HOST");
                if (string.IsNullOrEmpty(ntpHost)) ntpHost = "timeserver.example";
                UdpHelper.Instance.udpAddress = NetWorkHelper.GetIpFromHost(ntpHost);
            }
            int ntpPort;
            // A missing or non-numeric NTP_PORT falls back to 9651.
            if (!int.TryParse(ConfigurationHelper.getSetting("NTP_PORT"), out ntpPort)) ntpPort = 9651;
            UdpHelper.Instance.udoPort = ntpPort;
            // If the host could not be resolved to an address, no listener is started and no time
            // request is sent.
            if (string.IsNullOrEmpty(UdpHelper.Instance.udpAddress))
            {
                return;
            }

            //开启监听
            UdpHelper.Instance.ReceiveUdpMsg();
            //发送UDP包,计算时间差
            long time = TimeHelper.ConvertDataTimeToLong(System.DateTime.Now);

            // The timestamp passes through TimeHelper.BigLittleEnd before BitConverter.GetBytes,
            // which writes the machine's native byte order.
            long bigTime = TimeHelper.BigLittleEnd(time);

            byte[] data = BitConverter.GetBytes(bigTime);

            UdpHelper.Instance.SendUdpMsg(data);
        }

        private void downLoadMathFontFiles()
        {
            // The whole step runs in the background and catches all errors, so a failed download
            // only logs and leaves the LaTeX flag unset.
            Task.Run(() =>
            {
                try
                {
                    // The download happens only when the zip is missing; an existing zip is
                    // reused, but it is still extracted again on every Init.
                    if (File.Exists(SysSettingBll.g_FudaoMathFontZipSaveFullPath) == false)
                    {
                        string zipFileName = System.IO.Path.Combine(SysSettingBll.g_FudaoMathFontSavePath,
                                                                    (Guid.NewGuid().ToString() + ".zip"));
                        //公式共享字体库
                        string fontHost = ConfigurationHelper.getSetting("HFSFD_FONTS_URL");
                        if (string.IsNullOrEmpty(fontHost)) fontHost = "http://fontstore.example";
                        // The URL is the configured host, or the built-in fallback, joined
                        // directly with the zip key, so the host value must end where the key
                        // begins.
                        string fontUrl = fontHost + SysSettingBll.g_FudaoMathLatexFontZipKey;

                        MemoryStream stream = Utility.DownLoadFileToMemoryStream(fontUrl, 800000);//80*10000
                        using (stream)
                        {
                            FileHelper.SafetySaveFile(stream, SysSettingBll.g_FudaoMathFontZipSaveFullPath, true);
                        }
                    }
                    //下载的公式字体库文件不存在
                    if (File.Exists(SysSettingBll.g_FudaoMathFontZipSaveFullPath) == false)
                    {
                        // A failed download leaves no zip, so extraction and LaTeX setup are
                        // skipped.
                        return;
                    }

                    //删除释放路径下的fonts目录
                    FileHelper.DeleteDir(System.IO.Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "fonts"), true);
                    //删除释放路径下的glyphs目录
                    FileHelper.DeleteDir(System.IO.Path.Combine(SysSettingBll.g_FudaoMathFontSavePath, "glyphs"), true);

                    // The old fonts and glyphs directories are deleted first, so the extraction
                    // does not mix new files with leftovers.
                    Compress.ZipExtract(SysSettingBll.g_FudaoMathFontZipSaveFullPath, SysSettingBll.g_FudaoMathFontSavePath);
                    // The flag is set before LatexBll.Inital; if that call throws, the flag stays
                    // true and only the error is logged.
                    Global.g_IsMathLatexConfigLoadSuccess = true;
                    //初始化Latex库
                    LatexBll.Inital();
                }
                catch (Exception ex)
                {
                    YxLogger.Error(string.Format("【ERROR】DownLoadMathFontFiles下载公式字体失败:.{0}" + ex.Message, ex));
                }
            });
        }

        private void setDeviceInfo()
        {
            // Device info is collected in the background; Init does not wait for it.
            Task.Run(() =>
            {
                Global.SetDeviceInfo();
            });
        }

        private void initBasePathConfig()
        {
            ConfigerHelper.Instance.InitBaseConfigPath();
        }

        private void initUiVersion()
        {
            // Reads the version key from log.ini with "false" as default; only the exact string
            // "True" enables the new UI, so "true" or a missing file leaves it off.
            var configFile = System.IO.Path.Combine(Global.g_PelrozoDataRootPath, "log.ini");
            var uiVersion = Utility.ReadIniData("UiVersion", "version", "false", configFile);
            TalveLix.Common.Global.IsNewVersionUi = uiVersion == "True";
        }

        #endregion

        /// <summary>
        /// A static readonly initializer is in place before Instance can first run, so the lock
        /// object always exists when it is needed.
        /// </summary>
        private static readonly object lockObj = new object();
    }
}
