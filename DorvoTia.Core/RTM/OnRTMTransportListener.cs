namespace DorvoTia.Core.RTM
{
    /// <summary>
    /// RTM发送和接收的数据监听
    /// </summary>
    public interface OnRTMTransportListener
    {
        /// <summary>
        /// RTM已经发出一条数据了
        /// </summary>
        /// <param name="msg">json字符串</param>
        void OnRTMSended(string msg);

        /// <summary>
        /// RTM已经收到一条数据了
        /// </summary>
        /// <param name="msg">json字符串</param>
        void OnRTMRecved(string msg);
    }
}
