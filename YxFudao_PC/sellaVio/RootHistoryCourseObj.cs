/*
 * Property-based versions of the history lesson shapes in History.cs. A root holds a total count
 * and a lesson list. The lesson, used-courseware, homework and knowledge-point records keep the
 * same names and types as HistoryCourseLessons, UsedCoursewares, Homework and KnowledgePoints, so
 * a change to one set usually needs the same change to the other.
 */
using System.Collections.Generic;

namespace sellaVio
{
    public class RootHistoryCourseObj
    {
        public int total { get; set; }

        public List<Lessons> lessons { get; set; }
    }

    public class Lessons
    {
        /// <summary>
        /// The field holds a numeric code, although the trailing comment lists names.
        /// </summary>
        public int lessonType { get; set; }   //FREE, CUSTOM. COURSE_PLAN

        public string lessonId { get; set; }

        public string coursePlanId { get; set; }

        public string lessonName { get; set; }

        public long startTime { get; set; }

        public long endTime { get; set; }

        public int duration { get; set; }

        public bool isPostLessonReportReady { get; set; }

        public int studentJudgementScore { get; set; }

        public string studentJudgementComment { get; set; }

        public string teacherComment { get; set; }

        public int realPeriods { get; set; }

        public bool hadJournal { get; set; }

        public string studentId { get; set; }

        public string studentName { get; set; }

        public string avatar { get; set; }

        public bool isPlaybackReady { get; set; }

        public bool isFdReportReady { get; set; }
    }

    public class UsedCoursewaresObj
    {
        public string id { get; set; }

        public int type { get; set; }

        public string name { get; set; }

        public string url { get; set; }
    }

    public class HomeworkObj
    {
        public string id { get; set; }

        public long postTime { get; set; }

        public long answerTime { get; set; }

        public long judgeTime { get; set; }
    }

    public class KnowledgePointsObj
    {
        public int type { get; set; }

        public string id { get; set; }

        public string name { get; set; }
    }
}
