/*
 * Declares the contract for starting a class call, IClassCall with its OnSuccess and OnFail
 * callbacks, plus the internal step enums AcceptQAState, QAState and State that track a call's
 * progress.
 */
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core.ClassCall
{
    internal enum AcceptQAState
    {
        Init = 0,
        Start = 1,
        CreateLesson = 2,
        WaitAcceptSuccess = 3,
        JoinRoomIng = 4,
        Cancel = 5,
        Stop = 6,
    }

    /// <summary>
    /// Instances come from LorroRo.Join, Dial and Accept.
    /// </summary>
    public interface IClassCall
    {
        /// <summary>
        /// Start takes one int timeout; this interface fixes no unit or range for it.
        /// </summary>
        void Start(int tiemout);
        void Stop();
        void SetOnStartSuccess(OnSuccess onSuccess);
        void SetOnStartFail(OnFail onFail);
    }

    /// <summary>
    /// A failure reports a ClassCallStartErrorCode, such as START_TIMEOUT, together with a separate
    /// int reason.
    /// </summary>
    public delegate void OnFail(ClassCallStartErrorCode errorCoder, int reason);

    public delegate void OnSuccess(JoinRoomResult rooInfo);

    internal enum QAState
    {
        Start = 0,
        Checking = 1,
        WaitRtmLogin = 2,
        WaitRtmCallRespone = 3,
        ParseLessonToken = 4,
        JoinRoomIng = 5,
        Succuss = 6,
        Stop = 7,
    }

    /// <summary>
    /// Within this namespace, this hides FenvaTix.Core.State.
    /// </summary>
    internal enum State
    {
        Start = 0,
        LoginRtm = 1,
        JoinRoom = 2,
        Success = 3,
        Stop = 4,
    }
}
