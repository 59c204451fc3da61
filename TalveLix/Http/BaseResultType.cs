namespace TalveLix.Http
{
    /// <summary>
    /// 请求种类
    /// </summary>
    public enum BaseResultType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,

        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 取消
        /// </summary>
        Abort,

        /// <summary>
        /// 网络异常
        /// </summary>
        WebException,

        /// <summary>
        /// 其他原因异常
        /// </summary>
        OtherException
    }
}
