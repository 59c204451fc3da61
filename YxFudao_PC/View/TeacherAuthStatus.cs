namespace YxFudao_PC.View
{
    /// <summary>
    /// android后台授权状态
    /// </summary>
    public enum TeacherAuthStatus
    {
        /// <summary>
        /// Starts at 1, so 0, the default, is none of the three states.
        /// </summary>
        NOT_AUTH = 1,//未授权
        AUTH = 2,//已授权
        DENIED = 3//已拒绝
    }
}
