/*
 * Starts a class in steps driven by the volatile state field. First the timeout timer starts, then
 * RTM login runs only if the user is not signed in yet, and then a thread-pool task posts the
 * lesson token to join the room. Login callbacks and the join task each check for the state they
 * expect before acting. So whichever of success, failure, timeout or Stop sets the state first
 * wins, and later events are dropped. succeed and fail both release the login listener and the
 * timer before reporting on the UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.ClassCall
{
    /// <summary>
    /// Starts a booked class from its lesson token: signs in to RTM first when this user is not
    /// signed in yet (students sign in only for class), then joins the room. The room info or the
    /// failure is reported once, on the UI thread; a start that takes longer than the timeout
    /// fails with START_TIMEOUT.
    /// </summary>
    public class NormalClassCall : IClassCall, OnRTMLoginListener
    {
        private YxRTM rtm;
        private UIThread uiThread;
        private string lessonToken;
        private UserInfo userInfo;
        private OnSuccess onSuccess;
        private OnFail onFail;
        private Timer timeoutTimer;
        private volatile State state = State.Start;

        public NormalClassCall(YxRTM rtm, UIThread uiThread, string lessonToken, UserInfo userInfo)
        {
            this.rtm = rtm;
            this.uiThread = uiThread;
            this.lessonToken = lessonToken;
            this.userInfo = userInfo;
        }

        public void SetOnStartSuccess(OnSuccess onSuccess)
        {
            this.onSuccess = onSuccess;
        }

        public void SetOnStartFail(OnFail onFail)
        {
            this.onFail = onFail;
        }

        public void Start(int tiemout)
        {
            FenvaTixLogger.Info(string.Format("NormalClassCall Start,timeout={0}", tiemout));
            state = State.Start;
            // The timeout is in milliseconds; with AutoReset false it fires once, on a thread-pool
            // thread.
            timeoutTimer = new Timer(tiemout);
            timeoutTimer.AutoReset = false;
            timeoutTimer.Elapsed += onTimeout;
            timeoutTimer.Start();

            if (rtm.LoginManager().HasLogged())
            {
                joinRoom();
            }
            else
            {
                // The state is set and the listener added before Login, so a success reported
                // straight away passes the check in OnRTMLoginSuccess.
                state = State.LoginRtm;
                rtm.LoginManager().AddOnRTMLoginListener(this);
                rtm.LoginManager().Login();
            }
        }

        public void Stop()
        {
            FenvaTixLogger.Info("NormalClassCall Stop");
            // Setting Stop makes a pending login callback, join task or timeout return without
            // reporting.
            state = State.Stop;
            release();
        }

        public void OnRTMLoginSuccess()
        {
            if (state != State.LoginRtm)
            {
                return;
            }
            // Removed before joining so a later login event does not reach this call again.
            rtm.LoginManager().RemoveOnRTMLoginListener(this);
            joinRoom();
        }

        public void OnRTMLoginFail(LoginErrorCode errorCode, int reason)
        {
            if (state != State.LoginRtm)
            {
                return;
            }
            fail(ErrorCodeConverter.LoginErrorCode2ClassCallStartErrorCode(errorCode), reason);
        }

        private void joinRoom()
        {
            state = State.JoinRoom;
            Task.Run(() =>
            {
                HfsfdHttpResult result = HfsfdRtcApi.PostJoinRoom(lessonToken);
                // The HTTP post blocks. A timeout or Stop during it changes the state, and the
                // room info is then dropped.
                if (state != State.JoinRoom)
                {
                    return;
                }
                JoinRoomResult roomInfo = result.finaleObj as JoinRoomResult;
                if (roomInfo != null)
                {
                    succeed(roomInfo);
                }
                else
                {
                    fail(ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code, ClassCallStartErrorCode.JOIN_ROOM_ERROR),
                        ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.JOIN_ROOM_ERROR, result.code));
                }
            });
        }

        private void onTimeout(object sender, ElapsedEventArgs e)
        {
            // Success and Stop mean the outcome is already settled. In LoginRtm or JoinRoom the
            // call fails with START_TIMEOUT, passing -1 where a server code would go.
            if (state == State.Success || state == State.Stop)
            {
                return;
            }
            FenvaTixStaticLog.Log(string.Format("normal class call timeout,state={0}", state));
            fail(ClassCallStartErrorCode.START_TIMEOUT,
                ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.START_TIMEOUT, -1));
        }

        private void succeed(JoinRoomResult roomInfo)
        {
            // The state changes before release, so a timeout firing meanwhile returns at its
            // check.
            state = State.Success;
            release();
            FenvaTixLogger.Info(string.Format("NormalClassCall success,sessionId={0}", roomInfo.sessionId));
            uiThread.Invoke(() =>
            {
                onSuccess?.Invoke(roomInfo);
            });
        }

        private void fail(ClassCallStartErrorCode errorCode, int reason)
        {
            state = State.Stop;
            release();
            FenvaTixLogger.Error(string.Format("NormalClassCall fail:errorCode={0},reason={1}", errorCode, reason));
            uiThread.Invoke(() =>
            {
                onFail?.Invoke(errorCode, reason);
            });
        }

        private void release()
        {
            rtm.LoginManager().RemoveOnRTMLoginListener(this);
            // timeoutTimer is null when Stop runs before Start.
            Timer timer = timeoutTimer;
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
