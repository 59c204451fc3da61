namespace TalveLix.Component.Old
{
    /// <summary>
    /// 【通知的对象类型枚举】
    /// </summary>
    public enum OpRefreshType
    {
        /// <summary>
        /// 不通知
        /// </summary>
        None = 0,
        /// <summary>
        /// 通知培训任务主界面，Fudao按钮修改状态
        /// </summary>
        ConnectFudaoStatus = 1
    }
}
