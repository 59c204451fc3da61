namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// RTM呼叫管理器
    /// </summary>
    public interface RTMCallManager
    {
        /// <summary>
        /// 向指定的ID发起呼叫
        /// </summary>
        /// <param name="uid">ID</param>
        void Call(string uid, string content);

        /// <summary>
        /// 取消呼叫（仅在呼叫中才需要取消）
        /// </summary>
        /// <param name="uid">ID</param>
        void Cancel(string uid);

        /// <summary>
        /// 添加一个新的呼叫监听器
        /// </summary>
        /// <param name="listener">监听器</param>
        void AddRTMCallListener(RTMCallListener listener);

        /// <summary>
        /// 移除一个呼叫监听器
        /// </summary>
        /// <param name="listener">监听器</param>
        void RemoveRTMCallListener(RTMCallListener listener);
    }
}
