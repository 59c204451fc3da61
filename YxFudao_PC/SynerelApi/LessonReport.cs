using Newtonsoft.Json;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 课程报告
    /// </summary>
    public class LessonReport
    {
        /// <summary>
        /// 积极度（百分比）
        /// </summary>
        public int positiveDegree;
        /// <summary>
        /// 理解接受（百分比）
        /// </summary>
        public int comprehensionAcceptance;
        /// <summary>
        /// 学习建议
        /// </summary>
        public string suggestion;

    }
}
