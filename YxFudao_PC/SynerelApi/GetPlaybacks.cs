using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{

    /// <summary>
    /// 历史课程搜索请求参数
    /// </summary>
    public class PlayBackDataRequestParam
    {
        /// <summary>
        /// Defaults to 100 here and in the constructor, and it is always sent in the query.
        /// </summary>
        public int subject = 100;  

        /// <summary>
        /// 课程类型
        /// 课程类型 1-试听课 2-常规课
        /// </summary>
        public string types;
        /// <summary>
        /// 分页起始位置
        /// </summary>
        public int start;

        /// <summary>
        /// 每页单位数量
        /// </summary>
        public int limit;

        /// <summary>
        /// 课程总数
        /// </summary>
        public string total;

        /// <summary>
        /// These are not part of GetParamStr.
        /// </summary>
        public string studentId = "";
        public string teacherId = "";

        /// <summary>
        /// 搜索回来的结果
        /// </summary>
        public List<PlayBackResultData> PlayBackResult = new List<PlayBackResultData>();

        public string subjectText = "";

        /// <summary>
        /// Unlike TeacherDataRequestParam, start and limit are not clamped. With limit 0,
        /// HasQueryAll can never be true.
        /// </summary>
        public PlayBackDataRequestParam(int st, int lt,string coursetype, int subject=100)
        {
            start = st;
            limit = lt;
            types = coursetype;

            this.subject = subject;
        }

        /// <summary>
        /// PlayBackResult starts as an empty list, so this is true before any result is added
        /// whenever limit is above 0.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (PlayBackResult != null)
                {
                    if (PlayBackResult.Count < limit)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Example: types "2", subject 100, start 20, limit 10 gives
        /// "types=2&amp;subject=100&amp;start=20&amp;limit=10". A null types prints as "types=".
        /// </summary>
        public string GetParamStr
        {
            get
            {
                string str = string.Format("types={0}&subject={1}", types, subject);
                str += string.Format("&start={0}&limit={1}",start, limit);
                return str;
            }
        }
    }

    /// <summary>
    /// 课程搜索结构
    /// </summary>
    public class PlayBackResultData
    {
        //大课字段

        /// <summary>
        /// 课程 sessionId
        /// </summary>
        public string sessionId;

        /// <summary>
        /// 课程类型
        /// 课程类型 1-试听课 2-常规课
        /// </summary>
        public int type;

        /// <summary>
        /// 学生 studentId
        /// </summary>
        public string studentId;

        /// <summary>
        /// 学生名称studentName
        /// </summary>
        public string studentName;

        /// <summary>
        /// 老师 teacherId
        /// </summary>
        public string teacherId;

        /// <summary>
        /// 老师名称 teacherNickname
        /// </summary>
        [JsonProperty(PropertyName = "teacherFamilyName")]
        public string teacherFamilyName;

        /// <summary>
        /// Like TeacherData.TeacherShowName, this overwrites a null teacherFamilyName with "".
        /// </summary>
        public string TeacherShowName
        {
            get
            {
                if(teacherFamilyName==null)
                {
                    teacherFamilyName = "";
                }

                return teacherFamilyName + "老师";
            }
        }

        /// <summary>
        /// 开始时间 startTime
        /// </summary>
        public long startTime;

        /// <summary>
        /// 结束时间 endTime
        /// </summary>
        public long endTime;

        /// <summary>
        /// 课程回看地址 url
        /// </summary>
        public string url;

        /// <summary>
        /// 课程图片地址 imageUrl
        /// </summary>
        public string imageUrl;

        /// <summary>
        /// 课程评分 scoreQuantity
        /// </summary>
        public int studentJudgementScore;

        /// <summary>
        /// 学生点评 scoreComment
        /// </summary>
        public string studentJudgementComment;

        /// <summary>
        ///　teacherJudgementScore
        /// </summary>
        public int teacherJudgementScore;

        /// <summary>
        /// 　teacherJudgementComment
        /// </summary>
        public string teacherJudgementComment;

        /// <summary>
        /// 课节Id lessonId
        /// </summary>
        public string lessonId;

        /// <summary>
        /// 课节 Id lessonName
        /// </summary>
        public string lessonName;

        /// <summary>
        /// 老师头像地址
        /// </summary>
        public string teacherAvatar;

        /// <summary>
        /// 科目类型 subject 这个是数值1-6
        /// 科目对应列表
        /// 0-不限科目，4-初中数学，5-高中数学，6-高中英语
        /// Image（1） Basics（3）
        /// </summary>
        public int subject;

        /// <summary>
        /// 比如数学，语文
        /// </summary>
        public string subjectText;
       
        /// <summary>
        /// 课程体系id，只有从课程体系的过来的可以有
        /// </summary>
        public string coursePlanId;
    }
}
