/*
 * Runs the teacher's answer to an incoming question call as a state machine kept in the volatile
 * state field. Thread-pool tasks, the System.Timers timer and RTM callbacks all read and write
 * that field. Start moves through CreateLesson and WaitAcceptSuccess to JoinRoomIng. Every
 * callback or finished task first checks that the state is still the one it expects, so results
 * arriving after Stop, a cancel, a failure or a timeout are dropped. release removes the listener
 * added in the constructor and disposes the timer.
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
    /// The teacher's side of a student's question call. From creation it listens for the caller
    /// cancelling; Start creates the question lesson, accepts the invitation with that lesson
    /// (JSON) as the answer and, once the accept went through, joins the room. Stop before the
    /// accept refuses the invitation. The outcome is reported once, on the UI thread.
    /// </summary>
    public class AcceptQAClassCall : IClassCall, RTMAcceptCallListener
    {
        private YxRTM rtm;
        private UIThread uiThread;
        private UserInfo userInfo;
        private string callerId;
        private string lessonToken;
        private OnSuccess onSuccess;
        private OnFail onFail;
        private Timer timeoutTimer;
        /// <summary>
        /// Init lasts until Start. Start runs only from Init, so a second Start, or a Start after
        /// Stop, does nothing.
        /// </summary>
        private volatile AcceptQAState state = AcceptQAState.Init;

        public AcceptQAClassCall(YxRTM rtm, UIThread uiThread, UserInfo userInfo, string callerId)
        {
            this.rtm = rtm;
            this.uiThread = uiThread;
            this.userInfo = userInfo;
            this.callerId = callerId;
            // Registered at construction, so a cancel can arrive before Start. It stays registered
            // until Stop, a failure or success calls release.
            this.rtm.AcceptCallManager().AddRTMAcceptCallListener(this);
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
            if (state != AcceptQAState.Init)
            {
                return;
            }
            FenvaTixLogger.Info(string.Format("AcceptQAClassCall Start,callerId={0},timeout={1}", callerId, tiemout));
            state = AcceptQAState.Start;
            // The timeout is in milliseconds and, with AutoReset false, fires once on a
            // thread-pool thread.
            timeoutTimer = new Timer(tiemout);
            timeoutTimer.AutoReset = false;
            timeoutTimer.Elapsed += onTimeout;
            timeoutTimer.Start();

            state = AcceptQAState.CreateLesson;
            Task.Run(() =>
            {
                HfsfdHttpResult result = HfsfdRtcApi.PostTeacherCreateQAlesson(callerId);
                // The HTTP call blocks this task. If Stop or a timeout changed the state
                // meanwhile, the lesson is dropped and nothing is accepted.
                if (state != AcceptQAState.CreateLesson)
                {
                    return;
                }
                CreateLessonResult lesson = result.finaleObj as CreateLessonResult;
                if (lesson == null)
                {
                    // Without a lesson there is nothing to answer with, so the invitation is
                    // refused before the failure is reported, as Stop and the timeout also do in
                    // this phase.
                    rtm.AcceptCallManager().Refuse("");
                    fail(ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(result.code, ClassCallStartErrorCode.CREATE_CLASS_ERROR),
                        ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.CREATE_CLASS_ERROR, result.code));
                    return;
                }
                lessonToken = lesson.lessonToken;
                // The state moves before Accept so the accepted callback, which can arrive on
                // another thread straight away, passes its check and finds lessonToken already
                // set.
                state = AcceptQAState.WaitAcceptSuccess;
                // The caller's QAClassCall parses this JSON and joins the room with the
                // lessonToken inside it.
                rtm.AcceptCallManager().Accept(JsonHelper.SerializeObject(lesson));
            });
        }

        /// <summary>
        /// Refuses the invitation when it has not been accepted yet; no callback follows.
        /// </summary>
        public void Stop()
        {
            FenvaTixLogger.Info("AcceptQAClassCall Stop");
            AcceptQAState current = state;
            // Only these states still have an unanswered invitation; once Accept was sent, Stop
            // just ends the call locally.
            if (current == AcceptQAState.Init || current == AcceptQAState.Start || current == AcceptQAState.CreateLesson)
            {
                rtm.AcceptCallManager().Refuse("");
            }
            // Stop makes every pending task and callback return at its state check, so nothing is
            // reported after this.
            state = AcceptQAState.Stop;
            release();
        }

        public void OnRTMAcceptCallRemoteAccepted()
        {
            if (state != AcceptQAState.WaitAcceptSuccess)
            {
                return;
            }
            joinRoom();
        }

        public void OnRTMAcceptCallRemoteCanceled()
        {
            AcceptQAState current = state;
            // A cancel is ignored once the accept went through (JoinRoomIng) or the call has
            // already ended.
            if (current == AcceptQAState.JoinRoomIng || current == AcceptQAState.Cancel || current == AcceptQAState.Stop)
            {
                return;
            }
            // Unlike fail, this leaves the state at Cancel, and the other checks treat Cancel like
            // Stop.
            state = AcceptQAState.Cancel;
            notifyFail(ClassCallStartErrorCode.CALLED_USER_CANCELED,
                ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.CALLED_USER_CANCELED, -1));
        }

        /// <summary>
        /// code is the SDK's invitation error; 80000 plus the code names it when that is a known
        /// error (3 expired), any other code is CALLED_OTHER_ERROR.
        /// </summary>
        public void OnRTMAcceptCallFailure(int code)
        {
            AcceptQAState current = state;
            if (current == AcceptQAState.JoinRoomIng || current == AcceptQAState.Cancel || current == AcceptQAState.Stop)
            {
                return;
            }
            // For example, code 3 gives 80003. A sum that is not a member of
            // ClassCallStartErrorCode falls back to CALLED_OTHER_ERROR, and the raw code goes out
            // as the reason.
            int value = (int)ClassCallStartErrorCode.CALLED_OTHER_ERROR + code;
            ClassCallStartErrorCode errorCode = Enum.IsDefined(typeof(ClassCallStartErrorCode), value)
                ? (ClassCallStartErrorCode)value : ClassCallStartErrorCode.CALLED_OTHER_ERROR;
            fail(errorCode, code);
        }

        private void joinRoom()
        {
            // Set before the task starts so a timeout while joining still fails the call, while
            // Stop makes the task drop its result.
            state = AcceptQAState.JoinRoomIng;
            Task.Run(() =>
            {
                HfsfdHttpResult result = HfsfdRtcApi.PostJoinRoom(lessonToken);
                if (state != AcceptQAState.JoinRoomIng)
                {
                    return;
                }
                JoinRoomResult roomInfo = result.finaleObj as JoinRoomResult;
                if (roomInfo != null)
                {
                    // The state becomes Stop before the callback is queued, so a timeout racing in
                    // returns instead of reporting a failure after success.
                    state = AcceptQAState.Stop;
                    release();
                    FenvaTixLogger.Info(string.Format("AcceptQAClassCall success,sessionId={0}", roomInfo.sessionId));
                    uiThread.Invoke(() =>
                    {
                        onSuccess?.Invoke(roomInfo);
                    });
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
            AcceptQAState current = state;
            if (current == AcceptQAState.Cancel || current == AcceptQAState.Stop)
            {
                return;
            }
            FenvaTixStaticLog.Log(string.Format("accept qa class call timeout,state={0}", current));
            // Before the accept was sent, the invitation is still open and is refused. In
            // WaitAcceptSuccess or JoinRoomIng the call only fails.
            if (current == AcceptQAState.Start || current == AcceptQAState.CreateLesson)
            {
                rtm.AcceptCallManager().Refuse("");
            }
            fail(ClassCallStartErrorCode.START_TIMEOUT,
                ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.START_TIMEOUT, -1));
        }

        private void fail(ClassCallStartErrorCode errorCode, int reason)
        {
            state = AcceptQAState.Stop;
            notifyFail(errorCode, reason);
        }

        private void notifyFail(ClassCallStartErrorCode errorCode, int reason)
        {
            release();
            FenvaTixLogger.Error(string.Format("AcceptQAClassCall fail:errorCode={0},reason={1}", errorCode, reason));
            uiThread.Invoke(() =>
            {
                onFail?.Invoke(errorCode, reason);
            });
        }

        private void release()
        {
            rtm.AcceptCallManager().RemoveRTMAcceptCallListener(this);
            // The field is null when Stop runs before Start, hence the check.
            Timer timer = timeoutTimer;
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
