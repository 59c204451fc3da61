using Newtonsoft.Json;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 教研员点评的结构体
    /// </summary>
    public class Judgement
    {
        /// <summary>
        /// 课程统一id
        /// </summary>
        public string quavirixId;

        /// <summary>
        /// 打分
        /// </summary>
        public int teacherJudgementScore;

        /// <summary>
        /// 点评语
        /// </summary>
        public string teacherJudgementComment;
    }
}
