/*
 * Signs in to the messaging service. Login fetches a token over HTTP on a worker thread and then
 * calls agoraRtm.login with that token and the username; the SDK reports back through the four
 * handlers subscribed in the constructor. Each event goes only to the most recently added listener
 * of its kind, and hasLogged tracks the connection state across the caller, worker and callback
 * threads. RtmErrorCode holds connection-change reason numbers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core
{
    /// <summary>
    /// Agora RTM connection-change reasons the classroom reports as error details
    /// (RTM_BANNED = 20007, RTM_KICKOUT = 20008).
    /// </summary>
    public enum RtmErrorCode
    {
        LOGIN_FAILURE = 3,
        LOGIN_TIMEOUT = 4,
        INTERRUPTED = 5,
        BANNED = 7,
        KICKOUT = 8,
    }
}

namespace FenvaTix.Core.RTM
{
    /// <summary>
    /// Signs the user in to RTM under the username, with a token fetched from the core API. The
    /// login result goes to the last login listener; connection changes afterwards (reconnect,
    /// drop, ban, login elsewhere) go to the last state listener of the list YxRTMImpl shares.
    /// </summary>
    public class RTMLoginManagerImpl : RTMLoginManager
    {
        private rtmDll.AgoraRtm agoraRtm;
        private UserInfo userInfo;
        /// <summary>
        /// Supplied from outside and read here without a lock, whereas the login and logout lists
        /// are created by this class and always read under their own lock.
        /// </summary>
        private LinkedList<OnRTMStateChangedListener> onRTMStateChangedListeners;
        private LinkedList<OnRTMLoginListener> onRTMLoginListeners = new LinkedList<OnRTMLoginListener>();
        private LinkedList<OnRTMLogoutListener> onRTMLogoutListeners = new LinkedList<OnRTMLogoutListener>();
        /// <summary>
        /// Volatile because the worker thread, SDK callbacks and Logout write it while other
        /// threads read it through HasLogged.
        /// </summary>
        private volatile bool hasLogged = false;

        public RTMLoginManagerImpl(rtmDll.AgoraRtm agoraRtm, UserInfo userInfo, LinkedList<OnRTMStateChangedListener> onRTMStateChangedListeners)
        {
            this.agoraRtm = agoraRtm;
            this.userInfo = userInfo;
            this.onRTMStateChangedListeners = onRTMStateChangedListeners;

            // Nothing in this class unsubscribes these handlers, so they stay attached for as long
            // as agoraRtm lives.
            this.agoraRtm.onLoginSuccess += doOnLoginSuccess;
            this.agoraRtm.onLoginFailure += doOnLoginFailure;
            this.agoraRtm.onLogout += doOnLogout;
            this.agoraRtm.onConnectionStateChanged += doOnConnectionStateChanged;
        }

        /// <summary>
        /// Returns at once; the token request and the SDK login run on a worker thread.
        /// </summary>
        public void Login()
        {
            FenvaTixLogger.Info("【RTM】RTMLoginManager.Login");
            // The token request blocks, so it runs off the caller's thread, and every failure is
            // reported through the login listener instead of a return value.
            Task.Run(() =>
            {
                HfsfdHttpResult result = HfsfdRtcApi.GetAgoraRtmToken();
                AgoraTokenResult token = result.finaleObj as AgoraTokenResult;
                // The cast gives null both when the request failed and when the result is of
                // another type; either way the login stops here.
                if (token == null)
                {
                    FenvaTixStaticLog.Log("agora_rtm_login", string.Format("rtm token failure,reason={0}", result.code));
                    doOnLoginFail(LoginErrorCode.RTM_TOKEN_ERROR,
                        ErrorCodeConverter.GetLoginNetErrorReason(LoginErrorCode.RTM_TOKEN_ERROR, result.code));
                    return;
                }

                // A return of 0 means the request was accepted; success or failure arrives later
                // through onLoginSuccess or onLoginFailure.
                int ret = agoraRtm.login(token.rtmToken, userInfo.GetUsername());
                FenvaTixLogger.Debug(string.Format("【RTM】agoraRtm.login:ret={0}", ret));
                if (ret != 0)
                {
                    doOnLoginFail(LoginErrorCode.RTM_LOGIN_ERROR, ret);
                }
            });
        }

        public void Logout()
        {
            FenvaTixLogger.Info("【RTM】RTMLoginManager.Logout");
            // Cleared before calling the SDK, so HasLogged is false at once, even though onLogout
            // arrives later.
            hasLogged = false;
            int ret = agoraRtm.logout();
            FenvaTixLogger.Debug(string.Format("【RTM】agoraRtm.logout:ret={0}", ret));
        }

        public bool HasLogged()
        {
            return hasLogged;
        }

        private void doOnLoginSuccess()
        {
            // Set before the listener runs, so the listener already sees HasLogged as true.
            hasLogged = true;
            FenvaTixStaticLog.Log("agora_rtm_login", "rtm login success");
            OnRTMLoginListener listener;
            // Only choosing the listener is locked; the listener is called outside the lock, so a
            // slow listener does not block Add or Remove on other threads.
            lock (onRTMLoginListeners)
            {
                // Only the last listener added is notified; earlier ones hear nothing until the
                // later ones are removed, and with no listeners the event is dropped.
                listener = onRTMLoginListeners.LastOrDefault();
            }
            if (listener != null)
            {
                listener.OnRTMLoginSuccess();
            }
        }

        private void doOnLoginFailure(rtmDll.T_LOGIN_ERR_CODE code)
        {
            FenvaTixStaticLog.Log("agora_rtm_login", string.Format("rtm login failure,reason={0}", code));
            // The SDK code is passed as the reason; RTM_LOGIN_ERROR separates it from the token
            // path, whose reason comes from the HTTP result.
            doOnLoginFail(LoginErrorCode.RTM_LOGIN_ERROR, (int)code);
        }

        private void doOnLoginFail(LoginErrorCode errorCode, int reason)
        {
            hasLogged = false;
            OnRTMLoginListener listener;
            lock (onRTMLoginListeners)
            {
                listener = onRTMLoginListeners.LastOrDefault();
            }
            if (listener != null)
            {
                listener.OnRTMLoginFail(errorCode, reason);
            }
        }

        private void doOnLogout(rtmDll.T_LOGOUT_ERR_CODE code)
        {
            hasLogged = false;
            FenvaTixStaticLog.Log(string.Format("rtm logout,code={0}", code));
            OnRTMLogoutListener listener;
            lock (onRTMLogoutListeners)
            {
                listener = onRTMLogoutListeners.LastOrDefault();
            }
            if (listener != null)
            {
                listener.OnRTMLogout((int)code);
            }
        }

        private void doOnConnectionStateChanged(rtmDll.T_CONNECTION_STATE state, rtmDll.T_CONNECTION_CHANGE_REASON reason)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】connection state={0},reason={1}", state, reason));
            // Every state other than connected clears the flag, so a dropped connection makes
            // HasLogged false before any listener is told.
            hasLogged = state == rtmDll.T_CONNECTION_STATE.CONNECTION_STATE_CONNECTED;

            // With no state listener the change is still recorded in hasLogged but is not
            // reported.
            OnRTMStateChangedListener listener = onRTMStateChangedListeners.LastOrDefault();
            if (listener == null)
            {
                return;
            }
            // Only the six reasons listed reach the listener; any other reason is logged above and
            // otherwise ignored.
            switch (reason)
            {
                case rtmDll.T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_SUCCESS:
                    listener.OnRTMStateLoginSuccess();
                    break;
                case rtmDll.T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_FAILURE:
                    listener.OnRTMStateLoginFailure();
                    break;
                case rtmDll.T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_LOGIN_TIMEOUT:
                    listener.OnRTMStateLoginTimeout();
                    break;
                case rtmDll.T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_INTERRUPTED:
                    listener.OnRTMStateDisconnectd();
                    break;
                case rtmDll.T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_BANNED_BY_SERVER:
                    listener.OnRTMStateBanned();
                    break;
                case rtmDll.T_CONNECTION_CHANGE_REASON.CONNECTION_CHANGE_REASON_REMOTE_LOGIN:
                    listener.OnRTMStateKickout();
                    break;
            }
        }

        public void AddOnRTMLoginListener(OnRTMLoginListener listener)
        {
            lock (onRTMLoginListeners)
            {
                // A listener already in the list is not added again and is not moved to the end,
                // so re-adding it does not make it the one that is notified.
                if (!onRTMLoginListeners.Contains(listener))
                {
                    onRTMLoginListeners.AddLast(listener);
                }
            }
        }

        public void RemoveOnRTMLoginListener(OnRTMLoginListener listener)
        {
            lock (onRTMLoginListeners)
            {
                // Removing a listener that is not in the list does nothing.
                onRTMLoginListeners.Remove(listener);
            }
        }

        public void AddOnRTMLogoutListener(OnRTMLogoutListener listener)
        {
            lock (onRTMLogoutListeners)
            {
                if (!onRTMLogoutListeners.Contains(listener))
                {
                    onRTMLogoutListeners.AddLast(listener);
                }
            }
        }

        public void RemoveOnRTMLogoutListener(OnRTMLogoutListener listener)
        {
            lock (onRTMLogoutListeners)
            {
                onRTMLogoutListeners.Remove(listener);
            }
        }
    }
}
