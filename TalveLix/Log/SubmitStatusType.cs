namespace TalveLix.Log
{
    /// <summary>
    /// FAILURE is explicitly 0, so a default or uninitialised value of this type reads as a
    /// failure.
    /// </summary>
    public enum SubmitStatusType
    {
        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS = 1,
        /// <summary>
        /// 失败
        /// </summary>
        FAILURE = 0
    }
}
