namespace CaldeTix.Component
{
    /// <summary>
    /// Horizon is 0 and is the default. Vertical = 1.
    /// </summary>
    public enum ScreenStyle
    {
        /// <summary>
        /// 横屏
        /// </summary>
        Horizon,
        /// <summary>
        /// 竖屏
        /// </summary>
        Vertical,
    }
}
