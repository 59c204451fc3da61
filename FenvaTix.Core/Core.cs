/*
 * LorroRo is a static entry point: Init builds one shared RTM client, RTC engine, test proxy,
 * cache and login object, and the later calls reuse them, so Init must run first. Login, Join,
 * Dial, Accept and NewClassSesssion hand those shared objects to new call or session objects.
 * Incoming RTM calls go to the most recently added dial listener and run on the UI thread through
 * UIThread, which posts work to the main control.
 */
using System;
using System.Windows.Forms;
using FenvaTix.Core.RTC;
using FenvaTix.Core.RTM;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.Classroom;
using TalveLix.Log;
using WhiteBoardDll;
using System.Collections.Generic;
using System.Linq;
using FenvaTix.Core.CoreApi;
using System.IO;

using TalveLix.Cache;
using ValvadorJsonHelper = YxFudao_PC.UtilityHelper.JsonHelper;

namespace FenvaTix.Core
{

    /// <summary>
    /// Invoke returns at once: BeginInvoke queues func to run later on the thread that owns the
    /// control, and it throws if the control's handle has not been created.
    /// </summary>
    public class UIThread
    {
        Control mainControl;

        public UIThread(Control control)
        {
            mainControl = control;
        }

        public delegate void Func();

        public void Invoke(Func func)
        {
            mainControl.BeginInvoke((MethodInvoker)delegate() { func(); });
        }
    }

    public class LorroRo
    {
        /// <summary>
        /// Only the last-added listener gets calls; earlier ones take over once it is removed.
        /// Example: add A, add B, and B is called; remove B, and A is called.
        /// </summary>
        private static LinkedList<OnReceiveDialListener> onReceiveDialListeners = new LinkedList<OnReceiveDialListener>();

        private static RTM.YxRTM rtm;
        private static RTC.YxRTC rtc;
        private static RTC.RTCTest rtcTest;
        public static bool isCurrentTestEnv = false;
        private static RTLogin rtLogin;
        private static UIThread uiThread;
        public static UserInfo userInfo;
        public static FudaoConfig fudaoConfig = null;

        private static TalveLix.Cache.KVCache yxCache;
        public static int type = 100;
        private static IFileUploader fileUploader = null;

        /// <summary>
        /// config must be non-null, since its fields are read at once. Order matters: uiThread must
        /// exist before RTCTestProxy and RTLoginImpl take it, and the cache directory must exist
        /// before the INI cache and CacheConfig use it.
        /// </summary>
        public static void Init(Control mainControl, UserInfo userInfo, FudaoConfig config, IFileUploader fileUploader)
        {
            FenvaTixLogger.Info("Init");
            LorroRo.userInfo = userInfo;
            LorroRo.fileUploader = fileUploader;
            fudaoConfig = config;
            isCurrentTestEnv = fudaoConfig.isCurrentTestEnv;
            String agoraKey = isCurrentTestEnv ? FudaoGlobal.AGORA_APPID : FudaoGlobal.AGORA_APPID_RELEASE;
            uiThread = new UIThread(mainControl);

            rtm = new YxRTMImpl(agoraKey, userInfo);
            rtm.SetOnRTMReceiveCallListener((String uid, String content) =>
            {
                doOnRTMReceiveCall(uid, content);
            });

            rtc = new YxRTCImpl(agoraKey);
            rtc.SetSDKLogPath(fudaoConfig.runtimeDir);
            rtcTest = new RTCTestProxy(rtc.Test(), uiThread);

            createCacheDir(fudaoConfig.cacheDirPath);

            // Plain concatenation: a cacheDirPath of C:\cache gives C:\cache\Core.ini.
            yxCache = new TalveLix.Cache.Kernel32KVCache(fudaoConfig.cacheDirPath + "\\Core.ini");
            cacheConfig = new CacheConfig(fudaoConfig.cacheDirPath);
            cacheConfig.Init();
            rtLogin = new RTLoginImpl(userInfo, rtm, uiThread, cacheConfig, fileUploader);
            FenvaTixLogger.Info("Init complate");
        }

        private static void createCacheDir(string path)
        {
            if (!Directory.Exists(path))
            {
                FenvaTixLogger.Info(string.Format("createCacheDir:{0}", path));
                Directory.CreateDirectory(path);
            }
        }

        public static void SetLogProxy(IYxLog log)
        {
            FenvaTixLogger.Info("SetLogProxy");
            YxLogger.SetLogProxy(log);
        }

        public static void SetStaticLogProxy(StaticLog staticLog)
        {
            FenvaTixStaticLog.Init(staticLog);
        }

        public static void Login()
        {
            FenvaTixLogger.Info("Login");
            // RTM login is requested only for teachers; Student and Other pass false.
            bool loginRtm = (userInfo.GetUserType() == UserTypeCore.Teacher);
            rtLogin.Login(loginRtm);
        }

        public static void Logout()
        {
            FenvaTixLogger.Info("Logout");
            rtLogin.Logout();
        }
        /// <summary>
        /// Join, Dial and Accept each create a new call bound to the shared rtm and uiThread, both
        /// null before Init.
        /// </summary>
        public static IClassCall Join(String lessonToken)
        {
            FenvaTixLogger.Info(string.Format("Join lessonToken={0}", lessonToken));
            return new NormalClassCall(rtm, uiThread, lessonToken, userInfo);
        }

        public static IClassCall Dial(String teacher)
        {
            FenvaTixLogger.Info(string.Format("Dial teacher={0}", teacher));
            return new QAClassCall(rtm, uiThread, userInfo, teacher);
        }

        public static IClassCall Accept(String callerId)
        {
            return new AcceptQAClassCall(rtm, uiThread, userInfo, callerId);
        }

        /// <summary>
        /// Uses the fileUploader argument, not the one stored by Init.
        /// </summary>
        public static ClassSession NewClassSesssion(DrawBoard drawBoard, JoinRoomResult roomInfo, IFileUploader fileUploader, ClassSessionListener listener)
        {
            FenvaTixLogger.Info("NewClassSesssion");

            return new ClassSessionImplV2(drawBoard, roomInfo, userInfo, fudaoConfig, yxCache, rtm, rtc, uiThread, cacheConfig, fileUploader, listener);
        }

        public static RTCTest Test()
        {
            FenvaTixLogger.Info("Use Test");
            return rtcTest;
        }

        /// <summary>
        /// Assigned in Init and shared with RTLoginImpl and each class session.
        /// </summary>
        private static CacheConfig cacheConfig = null;

        /// <summary>
        /// Runs on the thread the RTM callback arrives on, and the lock guards the listener lookup.
        /// The content is parsed here, and only the chosen listener is posted to the UI thread, so
        /// removing it afterwards does not cancel that call. With no listener the content is not
        /// parsed and an error is logged.
        /// </summary>
        private static void doOnRTMReceiveCall(string callerId, string content)
        {
            FenvaTixLogger.Info(string.Format("recv call, callerId={0},content={1}", callerId, content));
            lock (onReceiveDialListeners)
            {
                OnReceiveDialListener listener = onReceiveDialListeners.LastOrDefault();
                if (listener != null)
                {
                    QAContent qaContent = ValvadorJsonHelper.DeserializeToObject<QAContent>(content);
                    uiThread.Invoke(() =>
                    {
                        listener.OnReceiveDial(callerId, qaContent);
                    });
                }
                else
                {
                    FenvaTixLogger.Error("no dial listener");
                }
            }
        }

        public static void AddOnRTLoginListener(OnRTStateChangedListener listener)
        {
            FenvaTixLogger.Info("AddOnRTLoginListener");
            rtLogin.AddOnRTLoginListener(listener);
        }

        public static void RemoveOnRTLoginListener(OnRTStateChangedListener listener)
        {
            FenvaTixLogger.Info("RemoveOnRTLoginListener");
            rtLogin.RemoveOnRTLoginListener(listener);
        }

        public static void AddOnReceiveDialListener(OnReceiveDialListener listener)
        {
            FenvaTixLogger.Info("AddOnReceiveDialListener");
            // Duplicates are allowed, and Remove drops only the first match.
            onReceiveDialListeners.AddLast(listener);
        }

        public static void RemoveOnReceiveDialListener(OnReceiveDialListener listener)
        {
            FenvaTixLogger.Info("RemoveOnReceiveDialListener");
            onReceiveDialListeners.Remove(listener);
        }

        /// <summary>
        /// Releases RTM then RTC; both fields must have been set by Init.
        /// </summary>
        public static void ReleaseResource()
        {
            rtm.Release();
            FenvaTixLogger.Info(string.Format("release rtm finish"));
            rtc.Release();
            FenvaTixLogger.Info(string.Format("release rtc finish"));
        }
    }
}
