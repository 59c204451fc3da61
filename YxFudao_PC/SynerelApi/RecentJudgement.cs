using Newtonsoft.Json;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Read straight from JSON; both fields refer to trial lessons.
    /// </summary>
    public class RecentJudgement
    {
        /// <summary>
        /// 教师教学反馈评分（试听课）
        /// </summary>
        public int judgementScore;
        /// <summary>
        /// 教师教学反馈评语（试听课）
        /// </summary>
        public string judgementComment;
    }
}
