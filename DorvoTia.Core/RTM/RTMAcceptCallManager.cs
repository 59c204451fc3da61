namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// RTM接受呼叫管理器
    /// </summary>
    public interface RTMAcceptCallManager
    {
        /// <summary>
        /// 接受呼叫
        /// </summary>
        /// <param name="response">附属信息</param>
        void Accept(string response);

        /// <summary>
        /// 拒绝呼叫
        /// </summary>
        /// <param name="response">附属信息</param>
        void Refuse(string response);

        /// <summary>
        /// 添加呼叫相关监听器
        /// </summary>
        /// <param name="listener">监听</param>
        void AddRTMAcceptCallListener(RTMAcceptCallListener listener);

        /// <summary>
        /// Counterpart of AddRTMAcceptCallListener; pass the same instance that was added.
        /// </summary>
        void RemoveRTMAcceptCallListener(RTMAcceptCallListener listener);
    }
}
