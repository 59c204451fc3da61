/*
 * Runs a user's login sequence and passes connection changes on to a listener. Login records
 * whether the messaging login is wanted, then reports the user online on a background task. On
 * success it starts a repeating heartbeat timer, and either starts the messaging login or finishes
 * at once; it also uploads cached board files older than a day. A volatile state field gates most
 * steps, so late or repeated callbacks are logged and ignored. Events go only to the most recently
 * added listener, through the UI thread object. Logout stops the heartbeat and reports offline
 * before logging out of messaging.
 */
using System;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;
using System.Timers;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Linq;

namespace FenvaTix.Core
{
    public class RTLoginImpl : DefaultOnRTMStateChangedListenerImpl, RTLogin, OnRTMLoginListener
    {
        private const String TAG = "ClassCache";

        /// <summary>
        /// Listeners are kept in the order they were added, but every notification goes only to the
        /// last one. Adding a listener therefore silences the earlier ones until it is removed.
        /// </summary>
        private LinkedList<OnRTStateChangedListener> onRTStateChangedListeners
            = new LinkedList<OnRTStateChangedListener>();

        private YxRTM rtm;
        /// <summary>
        /// Set by Login and read later by updateOnline and Logout to decide whether the messaging
        /// login and logout run.
        /// </summary>
        private volatile bool hasLoginRtm;
        private UserInfo userInfo;
        private UIThread uiThread;
        /// <summary>
        /// volatile because it is read and written inside Task.Run bodies and timer and messaging
        /// callbacks, as well as on the calling thread.
        /// </summary>
        private volatile State state;
        private Timer heartbeatTimer;
        /// <summary>
        /// 24 hours in milliseconds: 1000 × 60 × 60 × 24 = 86,400,000. Cached board files last
        /// written longer ago than this are uploaded.
        /// </summary>
        private double MS24Hour = 1000.0 * 60 * 60 * 24;
        private IFileUploader fileUploader;
        private CacheConfig cacheConfig;

        public RTLoginImpl(UserInfo userInfo, YxRTM rtm, UIThread uiThread,
         CacheConfig cacheConfig, IFileUploader fileUploader)
        {
            this.userInfo = userInfo;
            this.rtm = rtm;
            this.uiThread = uiThread;
            this.cacheConfig = cacheConfig;
            this.fileUploader = fileUploader;
            // Registers for both messaging login results and messaging connection state changes,
            // so the OnRTM methods below receive those events.
            this.rtm.LoginManager().AddOnRTMLoginListener(this);
            this.rtm.AddOnRTMStateChangedListener(this);
            // AutoReset makes the timer fire again every RT_HEARTBEAT_INTERVAL milliseconds once
            // started. It is started only after the online report succeeds.
            heartbeatTimer = new Timer(FudaoGlobal.RT_HEARTBEAT_INTERVAL);
            heartbeatTimer.AutoReset = true;
            heartbeatTimer.Elapsed += beat;
        }

        public void Login(bool loginRtm)
        {
            // Both fields are set before the task starts, so updateOnline sees State.Login. The
            // caller returns at once and learns the outcome through a listener.
            hasLoginRtm = loginRtm;
            state = State.Login;
            Task.Run(() =>
            {
                // refreshCurNetwork starts its own task, so the online report does not wait for
                // the network check.
                this.refreshCurNetwork();
                updateOnline();
            });
        }

        private void updateOnline()
        {
            // Stops here if Logout changed the state before this task reached this point.
            if (state != State.Login) return;
            state = State.UpdateOnline;
            FenvaTixLogger.Info("updateOnline");
            FenvaTixStaticLog.Log("agora_rt_login",
                string.Format("online login token = {0}", userInfo.GetUserToken()));
            // A student user goes online as a student. Every other user type goes online as a teacher.
            AppUserType currRole = userInfo.GetUserType() == UserTypeCore.Student ? AppUserType.Student : AppUserType.Teacher;
            HfsfdHttpResult result = HfsfdRtcApi.PostUserOnline(userInfo.GetUserToken(), (int)currRole);
            // Success on this path means a non-null finaleObj; code and Success() are not
            // consulted.
            if (result.finaleObj != null)
            {
                heartbeatTimer.Start();
                FenvaTixStaticLog.Log("agora_rt_online", "online heartbeart start");
                FudaoTokenResult tokenInfo = (FudaoTokenResult)result.finaleObj;
                FenvaTixLogger.Info(string.Format("updateOnline success:uid={0}"
                    , tokenInfo.uid));
                // Without the messaging login, the online report alone completes the login.
                // doOnLoginSuccess accepts this because the state is still UpdateOnline.
                if (hasLoginRtm)
                {
                    loginRtm();
                }
                else
                {
                    doOnLoginSuccess();
                }

                // The cache check runs on its own task, so it does not hold up the login result.
                Task.Run(delegate () { CheckBackUpWihteBoardData(); });
            }
            else
            {
                FenvaTixLogger.Error("updateOnline fail");
                doOnLoginFail(LoginErrorCode.ONLINE_ERROR,
                    ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.ONLINE_ERROR, result.code));
            }
        }

        private void CheckBackUpWihteBoardData()
        {
            // If the cache path is unset or missing, it is only initialised; nothing is uploaded
            // on that run.
            if (string.IsNullOrEmpty(cacheConfig.classDataCachePath) || !Directory.Exists(cacheConfig.classDataCachePath))
            {
                cacheConfig.Init();
            }
            else
            {
                // Counts files in all subdirectories only to return early when the folder is
                // empty. The upload loop itself looks only at top-level .ops files.
                if (Directory.GetFiles(cacheConfig.classDataCachePath, "*.*", SearchOption.AllDirectories).LongLength <= 0) return;
                DirectoryInfo currDir = new DirectoryInfo(cacheConfig.classDataCachePath);
                FileInfo[] files = currDir.GetFiles("*.ops");
                foreach (FileInfo file in files)
                {
                    // The text before the first '-' in the file's string form is taken as the
                    // session id; for example, 12345-x.ops gives 12345.
                    string[] channelNames = file.ToString().Split('-');
                    // The difference is absolute. For example, a file last written 25 hours ago
                    // gives 90,000,000 ms, which is above the limit, so it is uploaded.
                    double diff = GetTwoTimeDiffMS(file.LastWriteTime, DateTime.Now);
                    if (diff > MS24Hour)
                    {
                        PostBackUpWihiteBoardData(channelNames[0], file);
                    }
                }
            }
        }


        private double GetTwoTimeDiffMS(DateTime start, DateTime end)
        {
            return Math.Abs((end - start).TotalMilliseconds);
        }

        private void PostBackUpWihiteBoardData(string sessionId, FileInfo file)
        {
            // The upload name joins the session id, today's date as yyyyMMdd and the username with
            // '-'. The string the uploader returns is then sent as the url, together with the
            // session id parsed to an int.
            string currDate = DateTime.Now.ToString("yyyyMMdd");
            string currChannelName = sessionId + "-" + currDate + "-" + userInfo.GetUsername();
            string currS3Key = fileUploader.Upload(file.FullName, currChannelName);
            // int.Parse throws if the text before the first '-' is not an integer.
            HfsfdHttpResult result = HfsfdRtcApi.PostBoardChannel(int.Parse(sessionId), currS3Key);
            if (result.Success())
            {
                FenvaTixLogger.Info(string.Format("{0} post board data success", TAG));
                FenvaTixStaticLog.Log("draw board data upload success");
                // The local file is deleted only after the server accepts the key. On failure it
                // stays, and a later successful online report checks it again.
                File.Delete(file.FullName);
            }
            else
            {
                FenvaTixLogger.Error(string.Format("{0} post board data failure:reason={1}",
                    TAG, result.code));
                FenvaTixStaticLog.Log(string.Format("draw board data upload failure,reason={0}",
                    result.code));
            }
        }

        private void loginRtm()
        {
            // Continues only from UpdateOnline, so a Logout in between stops the messaging login.
            if (state != State.UpdateOnline)
            {
                return;
            }

            state = State.LoginRtm;
            FenvaTixLogger.Info("login rtm");
            rtm.LoginManager().Login();
        }


        public void Logout()
        {
            // The state is set first so that pending login steps see Logout and stop.
            state = State.Logout;
            heartbeatTimer.Stop();
            FenvaTixStaticLog.Log("agora_rt_online", "online heartbeart stop");
            Task.Run(delegate()
            {
                // The messaging session is logged out whenever it was used, whether or not the
                // offline report succeeds. Otherwise doOnLogout only logs the offline error code.
                HfsfdHttpResult result = HfsfdRtcApi.PostUserOFFline();
                if (result.Success())
                {
                    FenvaTixLogger.Info("PostUserOFFline success");
                    if (hasLoginRtm)
                    {
                        FenvaTixLogger.Info("logout rtm");
                        rtm.LoginManager().Logout();
                    }
                    else
                    {
                        doOnLogout(ErrorCodeConverter.GetLoginNetErrorReason(
                            LoginErrorCode.OFFLINE_ERROR, result.code));
                    }
                }
                else
                {
                    int errorCode = ErrorCodeConverter.GetLoginNetErrorReason(
                        LoginErrorCode.OFFLINE_ERROR, result.code);
                    FenvaTixLogger.Error(string.Format("PostUserOFFline fail:reason={0}",
                        errorCode));
                    if (hasLoginRtm)
                    {
                        FenvaTixLogger.Error("logout rtm");
                        rtm.LoginManager().Logout();
                    }
                    else
                    {
                        doOnLogout(ErrorCodeConverter.GetLoginNetErrorReason(
                    LoginErrorCode.OFFLINE_ERROR, result.code));
                    }
                }
            });
        }

        /// <summary>
        /// Runs on a timer thread each interval. The request goes out on a separate task and its
        /// result is not inspected.
        /// </summary>
        public void beat(Object source, ElapsedEventArgs e)
        {
            FenvaTixLogger.Info(string.Format("RT heartbeat"));
            Task.Run(delegate ()
            {
                HfsfdRtcApi.PostUpdateOnlineStatus(rtm.IsOnline());
            });
        }

        public void OnRTMLoginSuccess()
        {
            FenvaTixLogger.Info("login rtm success");
            doOnLoginSuccess();
        }

        public void OnRTMLoginFail(LoginErrorCode errorCode, int reason)
        {
            FenvaTixLogger.Error("login rtm fail");
            doOnLoginFail(errorCode, reason);
        }

        public void OnRTMLogout(int code)
        {
            FenvaTixLogger.Info("rtm logout");
            doOnLogout(code);
        }


        /// <summary>
        /// Accepts success from UpdateOnline (no messaging login) or LoginRtm (messaging login). A
        /// success that arrives after Logout, or a second success, is only logged.
        /// </summary>
        private void doOnLoginSuccess()
        {
            if (state != State.UpdateOnline && state != State.LoginRtm)
            {
                FenvaTixLogger.Info(string.Format(
                    "RTLogin doOnLoginSuccess,before state is not OK,state={0}", state));
                return;
            }

            state = State.LoginSuccess;
            FenvaTixLogger.Info("RTLogin doOnLoginSuccess");
            lock (onRTStateChangedListeners)
            {
                OnRTStateChangedListener lastListener = onRTStateChangedListeners.LastOrDefault();
                if (lastListener != null)
                {
                    uiThread.Invoke(delegate ()
                    {
                        lastListener.OnRTLoginSuccess();
                    });
                }
                AppUserType currRole = userInfo.GetUserType() == UserTypeCore.Student ? AppUserType.Student : AppUserType.Teacher;

                FenvaTixStaticLog.Log(string.Format("online login success, role = {0}", (int)currRole));
            }
        }

        private void doOnLoginFail(LoginErrorCode errorCode, int reason)
        {
            if (state != State.UpdateOnline && state != State.LoginRtm)
            {
                FenvaTixLogger.Info(string.Format(
                    "login fail:errorCode={0},reason={1},before state is not OK,state={2}"
                    , errorCode, reason, state));
                return;
            }

            state = State.LoginFailure;

            FenvaTixLogger.Info(string.Format(
                "login fail:errorCode={0},reason={1}", errorCode, reason));
            lock (onRTStateChangedListeners)
            {
                OnRTStateChangedListener lastListener = onRTStateChangedListeners.LastOrDefault();
                if (lastListener != null)
                {
                    // The logged code adds reason to the code unless the code's digits already end
                    // with the reason's digits. For example, code 1000 with reason 5 gives 1005,
                    // while code 1005 with reason 5 stays 1005. The listener still receives
                    // errorCode and reason unchanged.
                    int currErrorCode = (int)errorCode;
                    int _errorCode = currErrorCode;
                    if (!currErrorCode.ToString().EndsWith(reason.ToString()))
                    {
                        _errorCode = (int)errorCode + reason;
                    }
                    uiThread.Invoke(delegate ()
                    {
                        lastListener.OnRTLoginFail(errorCode, reason);
                    });
                    FenvaTixStaticLog.Log(string.Format("online login failure,reason={0}", _errorCode));
                }
            }
        }


        /// <summary>
        /// Only logs; no listener is told about the logout.
        /// </summary>
        private void doOnLogout(int code)
        {
            FenvaTixLogger.Info(string.Format("doOnLogout :code{0}", code));
        }

        /// <summary>
        /// Moves LoginSuccess to RtmClosed and leaves any other state as it is.
        /// </summary>
        private void doOnClose(LoginErrorCode errorCode, int reason)
        {
            if (state == State.LoginSuccess)
            {
                state = State.RtmClosed;
            }
        }
        private void refreshCurNetwork()
        {
            // Runs in its own task, so callers return before the global network value is updated.
            Task.Run(delegate ()
            {
                FenvaTixLogger.Debug("检查网络状态");
                // The status text is compared with a fixed Chinese string for wireless. Any other
                // value counts as wired.
                if (ValvadorUtility.GetCurNetStatus() == "使用无线网络")
                {
                    FudaoGlobal.g_curNetWorkStatus = Network.Wifi;
                }
                else
                {
                    FudaoGlobal.g_curNetWorkStatus = Network.Wired;
                }
                FenvaTixLogger.Info(string.Format("RTLogin refreshCurNetwork:{0}", FudaoGlobal.g_curNetWorkStatus));
            });
        }

        public override void OnRTMStateLoginSuccess()
        {
            // A reconnection is reported only after a drop that was recorded as RtmClosed.
            if (state != State.RtmClosed)
            {
                FenvaTixLogger.Error(string.Format(
                    "RTLogin OnRTMStateLoginSuccess,before state is not OK,state={0}", state));
                return;
            }
            FenvaTixLogger.Info("RTLogin OnRTMStateLoginSuccess");
            state = State.LoginSuccess;
            this.refreshCurNetwork();
            lock (onRTStateChangedListeners)
            {
                OnRTStateChangedListener lastListener = onRTStateChangedListeners.LastOrDefault();
                if (lastListener != null)
                {
                    uiThread.Invoke(delegate ()
                    {
                        lastListener.OnRTReconnected();
                    });
                }
            }
        }

        public override void OnRTMStateDisconnectd()
        {
            // The base handler runs before the state check, so it sees every disconnect, even one
            // this class then ignores.
            base.OnRTMStateDisconnectd();
            if (state != State.LoginSuccess)
            {
                FenvaTixLogger.Error("RTLogin OnRTMStateDisconnectd,before State is not OK");
                return;
            }
            state = State.RtmClosed;
            FenvaTixLogger.Info("RTLogin OnRTMStateDisconnectd");

            lock (onRTStateChangedListeners)
            {
                OnRTStateChangedListener lastListener = onRTStateChangedListeners.LastOrDefault();
                if (lastListener != null)
                {
                    uiThread.Invoke(delegate ()
                    {
                        lastListener.OnRTDisconnected();
                    });
                }
            }
        }

        /// <summary>
        /// Follows the disconnect pattern: it acts only from LoginSuccess and moves to RtmClosed,
        /// which lets OnRTMStateLoginSuccess report a later reconnect.
        /// </summary>
        public override void OnRTMStateBanned()
        {
            base.OnRTMStateBanned();
            if (state != State.LoginSuccess)
            {
                return;
            }
            state = State.RtmClosed;
            FenvaTixLogger.Info("RTLogin OnRTMStateBanned");
            lock (onRTStateChangedListeners)
            {
                OnRTStateChangedListener lastListener = onRTStateChangedListeners.LastOrDefault();
                if (lastListener != null)
                {
                    uiThread.Invoke(delegate ()
                    {
                        lastListener.OnRTBanned();
                    });
                }
            }
        }

        public override void OnRTMStateKickout()
        {
            base.OnRTMStateKickout();
            if (state != State.LoginSuccess)
            {
                return;
            }
            state = State.RtmClosed;
            FenvaTixLogger.Info("RTLogin OnRTMStateKickout");
            lock (onRTStateChangedListeners)
            {
                OnRTStateChangedListener lastListener = onRTStateChangedListeners.LastOrDefault();
                if (lastListener != null)
                {
                    uiThread.Invoke(delegate ()
                    {
                        lastListener.OnRTKickout();
                    });
                }
            }
        }



        /// <summary>
        /// Duplicates are allowed. The newest addition becomes the one that receives events.
        /// </summary>
        public void AddOnRTLoginListener(OnRTStateChangedListener listener)
        {
            lock (onRTStateChangedListeners)
            {
                onRTStateChangedListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTLoginListener(OnRTStateChangedListener listener)
        {
            lock (onRTStateChangedListeners)
            {
                // LinkedList.Remove drops only the first matching node, so a listener that was
                // added twice stays registered once.
                onRTStateChangedListeners.Remove(listener);
            }

        }


    }
}
