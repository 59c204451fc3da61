namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 返回结果类型
    /// </summary>
    public enum BaseResultType
    {
        /// <summary>
        /// 默认值 未知
        /// </summary>
        Default = 0,
        /// <summary>
        /// 获取成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 对方没有返回结果或请求失败
        /// </summary>
        Abort = 2,
        /// <summary>
        /// 网络异常
        /// </summary>
        WebException = 3,
        /// <summary>
        /// 其他异常
        /// </summary>
        OtherException = 4
    }
}
