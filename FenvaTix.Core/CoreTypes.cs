/*
 * Core public contracts: file upload, image load failure reasons, login state callbacks and login
 * control, incoming dial delivery, user identity and type, plus an internal login state enum.
 */
using FenvaTix.Core.ClassCall;

namespace FenvaTix.Core
{
    public delegate void Func0();

    public interface IFileUploader
    {
        /// <summary>
        /// Upload returns a string for the given file path and name.
        /// </summary>
        string Upload(string filePath, string fileName);
        void UploadRTCLog(string data);
    }

    /// <summary>
    /// Values run 0 to 5, then Other is 99.
    /// </summary>
    public enum LoadImageFailReason
    {
        OK = 0,
        ConnectFail = 1,
        Timeout = 2,
        NotFound = 3,
        SSLError = 4,
        OutOfMemory = 5,
        Other = 99,
    }

    public interface OnRTStateChangedListener
    {
        void OnRTLoginSuccess();
        void OnRTLoginFail(LoginErrorCode errorCode, int reason);
        void OnRTBanned();
        void OnRTKickout();
        void OnRTDisconnected();
        void OnRTReconnected();
    }

    public interface OnReceiveDialListener
    {
        /// <summary>
        /// LorroRo delivers this on the UI thread, with the content already parsed into QAContent.
        /// </summary>
        void OnReceiveDial(string student, QAContent content);
    }

    public interface RTLogin
    {
        /// <summary>
        /// LorroRo.Login passes true only when the user type is Teacher.
        /// </summary>
        void Login(bool loginRtm);
        void Logout();
        void AddOnRTLoginListener(OnRTStateChangedListener listener);
        void RemoveOnRTLoginListener(OnRTStateChangedListener listener);
    }

    /// <summary>
    /// Inside FenvaTix.Core.ClassCall, a plain "State" refers to the enum declared there, not this
    /// one.
    /// </summary>
    internal enum State
    {
        Login = 0,
        UpdateOnline = 1,
        LoginRtm = 2,
        LoginSuccess = 3,
        RtmDisconnet = 4,
        LoginFailure = 5,
        RtmClosed = 6,
        Logout = 7,
    }

    public interface UserInfo
    {
        string GetUserToken();
        string GetUsername();
        string GetUserRealName();
        UserTypeCore GetUserType();
        string GetLessonKey();
    }

    /// <summary>
    /// Teacher is 0, so default(UserTypeCore) is Teacher.
    /// </summary>
    public enum UserTypeCore
    {
        Teacher = 0,
        Student = 1,
        Other = 2,
    }
}
