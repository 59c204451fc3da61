namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// RTM接受呼叫相关监听
    /// </summary>
    public interface RTMAcceptCallListener
    {
        /// <summary>
        /// 远端取消呼叫
        /// </summary>
        void OnRTMAcceptCallRemoteCanceled();

        /// <summary>
        /// 失败
        /// </summary>
        /// <param name="code">错误代码</param>
        void OnRTMAcceptCallFailure(int code);

        /// <summary>
        /// Raised when the remote side has accepted, alongside the cancel and failure callbacks.
        /// </summary>
        void OnRTMAcceptCallRemoteAccepted();
    }
}
