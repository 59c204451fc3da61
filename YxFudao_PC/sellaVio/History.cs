/*
 * Paging parameters for history lessons, plus the record shapes returned for them. The request
 * object clamps start and limit, and it builds the query string. It also keeps the fetched page in
 * lessons, so HasQueryAll can treat a short page as the end of the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace sellaVio
{
    public class GetHistoryCourseDataRequestParam
    {
        public string lessonType;
        public string studentId;
        public string searchContent;
        public int start;
        public int limit;
        public int total;
        /// <summary>
        /// A negative start becomes 0, and a limit below 1 becomes 20. For example, (-5, 0, "1")
        /// gives start 0 and limit 20.
        /// </summary>
        public GetHistoryCourseDataRequestParam(int start, int limit, string lessonType)
        {
            this.start = start;
            if (start < 0)
            {
                this.start = 0;
            }
            this.limit = limit;
            if (limit < 1)
            {
                this.limit = 20;
            }
            this.lessonType = lessonType;
        }

        //记录获取的历史课程数据
        public List<HistoryCourseLessons> lessons = new List<HistoryCourseLessons>();

        /// <summary>
        /// True when lessons holds fewer entries than limit, which marks the last page. Because
        /// lessons starts empty and limit is at least 1, this is true until a full page is stored.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (lessons != null && lessons.Count < limit)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Only lessonType, start and limit go into the string; studentId, searchContent and total
        /// are not sent. Example: lessonType "1,4", start 0, limit 20 give
        /// types=1,4&amp;start=0&amp;limit=20.
        /// </summary>
        public string GetHistoryCourseParamStr
        {
            get
            {
                //课次类型（type）：不得为空（获取指定类型数据，可以使用逗号分割的参数值以获取多个类型的课次信息，1- 常规课次，4-反馈课课次，5-当前课次，6-解锁课课次）
                string retStr = string.Format("types={0}", lessonType);
                retStr += string.Format("&start={0}&limit={1}", start, limit);
                return retStr;
            }
        }
    }
    public class HistoryCourseLessons
    {
        public int lessonType;   //FREE, CUSTOM. COURSE_PLAN
        public string lessonId;
        public string coursePlanId;
        public string lessonName;
        public long startTime;
        public long endTime;
        public int duration;
        public bool isPostLessonReportReady;
        public int studentJudgementScore;
        public string studentJudgementComment;
        public string teacherComment;
        public int realPeriods;
        public bool hadJournal;
        public string studentId;
        public string studentName;
        public string avatar;
        public bool isPlaybackReady;
        public bool isFdReportReady;
    }

    public class UsedCoursewares
    {
        public string id;
        public int type;
        public string name;
        public string url;
    }

    public class Homework
    {
        public string id;
        public long postTime;
        public long answerTime;
        public long judgeTime;
    }

    public class KnowledgePoints
    {
        public int type;
        public string id;
        public string name;
    }
}
