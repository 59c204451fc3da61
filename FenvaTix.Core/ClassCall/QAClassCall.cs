/*
 * Drives the student's call through states held in the volatile state field. These are Checking
 * for the server check, WaitRtmLogin when RTM sign-in is needed, WaitRtmCallRespone while the
 * invitation rings, then ParseLessonToken, JoinRoomIng and finally Succuss or Stop. Each callback
 * and each thread-pool task acts only in the state it expects, so late answers after a timeout,
 * failure or Stop are dropped. The teacher side, AcceptQAClassCall, answers with the JSON of the
 * lesson it created, and OnRemoteAccepted reads lessonToken from it to join that room. release
 * removes both RTM listeners and disposes the timer before any outcome is reported.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;
using YxFudao_PC.UtilityHelper;

namespace FenvaTix.Core.ClassCall
{
    /// <summary>
    /// A student's question call to a teacher: checks that the student may call, signs in to RTM
    /// when needed, rings the teacher with an RTM invitation, reads the lesson token the teacher
    /// answers with, and joins that room. The outcome is reported once, on the UI thread.
    /// </summary>
    public class QAClassCall : IClassCall, OnRTMLoginListener, RTMCallListener
    {
        private YxRTM rtm;
        private UIThread uiThread;
        private UserInfo userInfo;
        private string teacher;
        private OnSuccess onSuccess;
        private OnFail onFail;
        private Timer timeoutTimer;
        private volatile QAState state = QAState.Start;

        public QAClassCall(YxRTM rtm, UIThread uiThread, UserInfo userInfo, string teacher)
        {
            this.rtm = rtm;
            this.uiThread = uiThread;
            this.userInfo = userInfo;
            this.teacher = teacher;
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
            FenvaTixLogger.Info(string.Format("QAClassCall Start,teacher={0},timeout={1}", teacher, tiemout));
            state = QAState.Start;
            // The timeout is in milliseconds and fires once, on a thread-pool thread, whatever
            // step the call has reached.
            timeoutTimer = new Timer(tiemout);
            timeoutTimer.AutoReset = false;
            timeoutTimer.Elapsed += onTimeout;
            timeoutTimer.Start();

            state = QAState.Checking;
            Task.Run(() =>
            {
                HfsfdHttpResult result = HfsfdRtcApi.PostStudentQACheck(teacher);
                // The check blocks this task. A Stop or timeout during it leaves the state
                // changed, and the result is dropped.
                if (state != QAState.Checking)
                {
                    return;
                }
                // A failed check ends the call with an error derived from result.code and
                // CHECK_CALL_ERROR.
                if (!result.Success())
                {
                    fail(ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code, ClassCallStartErrorCode.CHECK_CALL_ERROR),
                        ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.CHECK_CALL_ERROR, result.code));
                    return;
                }
                // This runs on the task's thread, so call() may start the invitation off the UI
                // thread.
                if (rtm.LoginManager().HasLogged())
                {
                    call();
                }
                else
                {
                    // The state is set and the listener added before Login, so a success reported
                    // straight away is not lost.
                    state = QAState.WaitRtmLogin;
                    rtm.LoginManager().AddOnRTMLoginListener(this);
                    rtm.LoginManager().Login();
                }
            });
        }

        /// <summary>
        /// Cancels the ringing invitation, if any; no callback follows.
        /// </summary>
        public void Stop()
        {
            FenvaTixLogger.Info("QAClassCall Stop");
            // Only a ringing invitation is cancelled. Before that state there is none, and after
            // the teacher answered there is nothing left to cancel.
            if (state == QAState.WaitRtmCallRespone)
            {
                rtm.CallManager().Cancel(teacher);
            }
            state = QAState.Stop;
            release();
        }

        public void OnRTMLoginSuccess()
        {
            if (state != QAState.WaitRtmLogin)
            {
                return;
            }
            rtm.LoginManager().RemoveOnRTMLoginListener(this);
            call();
        }

        public void OnRTMLoginFail(LoginErrorCode errorCode, int reason)
        {
            if (state != QAState.WaitRtmLogin)
            {
                return;
            }
            fail(ErrorCodeConverter.LoginErrorCode2ClassCallStartErrorCode(errorCode), reason);
        }

        private void call()
        {
            // The state and the listener are in place before Call, so an answer arriving at once
            // passes the check in OnRemoteAccepted.
            state = QAState.WaitRtmCallRespone;
            rtm.CallManager().AddRTMCallListener(this);
            // The invitation carries only the student's real name, as JSON.
            QAContent content = new QAContent();
            content.realname = userInfo.GetUserRealName();
            rtm.CallManager().Call(teacher, JsonHelper.SerializeObject(content));
        }

        /// <summary>
        /// The teacher accepted; data is the JSON of the lesson the teacher created for this call.
        /// </summary>
        public void OnRemoteAccepted(string data)
        {
            if (state != QAState.WaitRtmCallRespone)
            {
                return;
            }
            // Once the call is answered, the call listener is no longer needed, and the new state
            // stops a second answer from being handled.
            rtm.CallManager().RemoveRTMCallListener(this);
            state = QAState.ParseLessonToken;
            CreateLessonResult lesson = null;
            // Malformed JSON is logged and leaves lesson null, so it ends in the same failure as a
            // missing token.
            try
            {
                lesson = JsonHelper.DeserializeToObject<CreateLessonResult>(data);
            }
            catch (Exception ex)
            {
                FenvaTixLogger.Error(string.Format("QAClassCall parse lesson token fail:{0}", data), ex);
            }
            // An empty or missing lessonToken also fails, because joining needs it.
            if (lesson == null || string.IsNullOrEmpty(lesson.lessonToken))
            {
                fail(ClassCallStartErrorCode.PARSE_LESSON_TOKEN_JSON_ERROR,
                    ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.PARSE_LESSON_TOKEN_JSON_ERROR, -1));
                return;
            }
            joinRoom(lesson.lessonToken);
        }

        public void OnRemoteRefused()
        {
            if (state != QAState.WaitRtmCallRespone)
            {
                return;
            }
            // A refusal by the teacher reports CALLER_USER_REFUSED, with -1 in place of a server
            // code.
            fail(ClassCallStartErrorCode.CALLER_USER_REFUSED,
                ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.CALLER_USER_REFUSED, -1));
        }

        /// <summary>
        /// code is the SDK's invitation error; 60000 plus the code names it when that is a known
        /// error (1 offline, 3 expired), any other code is CALLER_OTHER_ERROR.
        /// </summary>
        public void OnFailure(int code)
        {
            if (state != QAState.WaitRtmCallRespone)
            {
                return;
            }
            // For example, code 1 gives 60001. A sum that is not a member falls back to
            // CALLER_OTHER_ERROR, and the raw code is passed as the reason.
            int value = (int)ClassCallStartErrorCode.CALLER_OTHER_ERROR + code;
            ClassCallStartErrorCode errorCode = Enum.IsDefined(typeof(ClassCallStartErrorCode), value)
                ? (ClassCallStartErrorCode)value : ClassCallStartErrorCode.CALLER_OTHER_ERROR;
            fail(errorCode, code);
        }

        private void joinRoom(string lessonToken)
        {
            // Set before the task so a timeout while joining still fails the call, and the task
            // then drops a result that arrives later.
            state = QAState.JoinRoomIng;
            Task.Run(() =>
            {
                HfsfdHttpResult result = HfsfdRtcApi.PostJoinRoom(lessonToken);
                if (state != QAState.JoinRoomIng)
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
            QAState current = state;
            if (current == QAState.Succuss || current == QAState.Stop)
            {
                return;
            }
            FenvaTixStaticLog.Log(string.Format("qa class call timeout,state={0}", current));
            // A timeout while the invitation rings cancels it before failing; in the other states
            // the call only fails.
            if (current == QAState.WaitRtmCallRespone)
            {
                rtm.CallManager().Cancel(teacher);
            }
            fail(ClassCallStartErrorCode.START_TIMEOUT,
                ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.START_TIMEOUT, -1));
        }

        private void succeed(JoinRoomResult roomInfo)
        {
            // Succuss is set before release, so a timeout firing meanwhile returns instead of
            // reporting a failure.
            state = QAState.Succuss;
            release();
            FenvaTixLogger.Info(string.Format("QAClassCall success,sessionId={0}", roomInfo.sessionId));
            uiThread.Invoke(() =>
            {
                onSuccess?.Invoke(roomInfo);
            });
        }

        private void fail(ClassCallStartErrorCode errorCode, int reason)
        {
            state = QAState.Stop;
            release();
            FenvaTixLogger.Error(string.Format("QAClassCall fail:errorCode={0},reason={1}", errorCode, reason));
            uiThread.Invoke(() =>
            {
                onFail?.Invoke(errorCode, reason);
            });
        }

        private void release()
        {
            rtm.LoginManager().RemoveOnRTMLoginListener(this);
            rtm.CallManager().RemoveRTMCallListener(this);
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
