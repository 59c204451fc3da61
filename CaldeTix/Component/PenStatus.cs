namespace CaldeTix.Component
{
    /// <summary>
    /// Disabled is 0 and is the default. Enable = 1 and Leave = 2.
    /// </summary>
    public enum PenStatus
    {
        Disabled,
        /// <summary>
        /// 芯片启动完成
        /// </summary>
        Enable,
        /// <summary>
        /// 芯片启动完成，笔尖脱落
        /// </summary>
        Leave,
        /// <summary>
        /// Hover through DrawEnd take the values 3 to 6 in order.
        /// </summary>
        Hover,
        DrawBegin,
        Drawing,
        DrawEnd
    }
}
