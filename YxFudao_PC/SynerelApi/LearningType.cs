namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Starts at 1; default(LearningType) is 0 and names no action.
    /// </summary>
    public enum LearningType
    {
        /// <summary>
        /// 查看课程详情(课程回放)
        /// </summary>
        VIEW_LESSON_SESSION = 1,
        /// <summary>
        /// 查看课程报告
        /// </summary>
        VIEW_LESSON_REPORT = 2,
        /// <summary>
        /// 提交作业
        /// </summary>
        ACK_HOMEWORK = 3,
        /// <summary>
        /// 查看作业分析报告
        /// </summary>
        VIEW_HOMEWORK_REPORT = 4,
        /// <summary>
        /// 回放
        /// </summary>
        VIEW_PLAYBACK = 5
    }
}
