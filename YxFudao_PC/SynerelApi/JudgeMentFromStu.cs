using Newtonsoft.Json;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 学生课时评价结构体
    /// </summary>
    public class JudgeMentFromStu
    {
        /// <summary>
        /// 课程统一id
        /// </summary>
        public string sessionId;
        /// <summary>
        /// 课程类型 1-试听课  2-常规课
        /// </summary>
        public int lessonType;

        /// <summary>
        /// 老师用户id
        /// </summary>
        public string teacherInfoId;

		/// <summary>
		/// 学生打分
		/// </summary>
		public int studentJudgementScore;

        /// <summary>
        /// 学生点评
        /// </summary>
        public string studentJudgementComment;
    }
}
