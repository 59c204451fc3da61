/*
 * Mirrors a playback list response. RootObject holds a total and a list of playbacks, and each
 * playback keeps every field, including times, type and scores, as a string.
 */
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    public class playbacks
    {
        public string sessionId { get; set; }
        public string type { get; set; }
        public string studentId { get; set; }
        public string teacherId { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string url { get; set; }
        public string imageUrl { get; set; }
        public string studentJudgementScore { get; set; }
        public string studentJudgementComment { get; set; }
        public string teacherJudgementScore { get; set; }
        public string teacherJudgementComment { get; set; }
        public string lessonId { get; set; }
        public string lessonName { get; set; }
        public string studentName { get; set; }
        public string teacherFamilyName { get; set; }
        public string teacherAvatar { get; set; }
        public string subjectText { get; set; }
        public string reportGenerated { get; set; }
    }

    /// <summary>
    /// total is also a string here, so it must be parsed before any numeric use.
    /// </summary>
    public class RootObject
    {
        public string total { get; set; }
        public List<playbacks> playbacks { get; set; }
    }
}
