/*
 * Paging parameters for playback queries, plus the result record for each session. The request
 * keeps the fetched page in PlayBackResult and builds the query string from types, start and
 * limit. HasQueryAll treats a page shorter than limit as the end.
 */
using System.Collections.Generic;
using sellaVio.UI.PageStudentFlat;
using Newtonsoft.Json;

namespace sellaVio
{
    public class PlayBackDataRequestParam
    {
        public string types;
        public int start;       // 1   
        public int limit;       // 20
        public string total;    // "223"
        public int subject;
        public string studentId = "";
        public string teacherId = "";
        public List<PlayBackResultData> PlayBackResult = new List<PlayBackResultData>();
        public string subjectText = "";
        /// <summary>
        /// Unlike the history and teacher parameter classes, this constructor clamps nothing. A
        /// limit of 0 makes HasQueryAll always false, since no count is below 0.
        /// </summary>
        public PlayBackDataRequestParam(int st, int lt, string coursetype)
        {
            this.start = st;
            this.limit = lt;
            this.types = coursetype;
        }
        /// <summary>
        /// PlayBackResult starts as an empty list, so this is true before any page is stored
        /// whenever limit is above 0.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (PlayBackResult != null && PlayBackResult.Count < limit)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// studentId, teacherId, subject and subjectText are not added. Example: types "1", start
        /// 1, limit 20 give types=1&amp;start=1&amp;limit=20.
        /// </summary>
        public string GetParamStr
        {
            get
            {
                //课次类型（type）：不得为空（获取指定类型数据，可以使用逗号分割的参数值以获取多个类型的课次信息，1- 常规课次，4-反馈课课次，5-当前课次，6-解锁课课次）
                string retStr = string.Format("types={0}", types);
                retStr += string.Format("&start={0}&limit={1}", start, limit);
                return retStr;
            }
        }


    }
    public class PlayBackResultData
    {
        public string sessionId;
        public int type;       //1
        public string studentId;
        public string studentName;
        public string teacherId;
        public string teacherFamilyName;
        public long startTime;      //1490755200000       
        public long endTime;        //1490758800000   
        public string url;
        public string imageUrl;
        public int studentJudgementScore;   //4 
        public string studentJudgementComment;
        public int teacherJudgementScore;       //5
        public string teacherJudgementComment;
        public string lessonId;
        public string lessonName;
        public string teacherAvatar;
        public int subject;             //2
        public string subjectText;      //"数学"
        public string coursePlanId;

        /// <summary>
        /// Reading this property replaces a null teacherFamilyName with an empty string.
        /// </summary>
        public string TeacherShowName
        {
            get
            {
                if (teacherFamilyName == null)
                {
                    teacherFamilyName = "";
                }
                return teacherFamilyName + "老师";
            }
        }
    }
}
