namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// RTM呼叫监听器
    /// </summary>
    public interface RTMCallListener
    {
        /// <summary>
        /// 远端已经接受呼叫
        /// </summary>
        /// <param name="data">数据</param>
        void OnRemoteAccepted(string data);

        /// <summary>
        /// 远端已经拒绝呼叫
        /// </summary>
        void OnRemoteRefused();

        /// <summary>
        /// 呼叫失败
        /// </summary>
        /// <param name="code">失败码</param>
        void OnFailure(int code);
    }
}
