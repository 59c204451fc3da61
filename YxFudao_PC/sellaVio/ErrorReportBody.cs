/*
 * Request and response shapes, most of them keyed by a quavirixId or a session ID. They cover
 * courseware error reports, feedback values, teacher and student judgements with a score and
 * comment, and used-courseware lists. They also cover picture usage and collection records,
 * praise, thanks and payments tied to a session, and a paged playback listing. None of the classes
 * has logic; each only groups public fields or properties.
 */
using System.Collections.Generic;
using sellaVio;
namespace sellaVio
{
    public class ErrorReportBody
    {
        //老师工作台-课件报错提交-课件是否有问题
        public string quavirixId;
        /// <summary>
        /// Integer codes for the chosen error points. They are sent together with the free-text
        /// description below.
        /// </summary>
        public List<int> errReportPoints;
        /// <summary>
        /// 课件报错描述
        /// </summary>
        public string errReportDescription;
    }
    public class FeedBack
    {
        public string quavirixId;
        public int feedback;  
    }
    public class Judgement
    {
        public string quavirixId;
        public int teacherJudgementScore;
        public string teacherJudgementComment;

    }
    /// <summary>
    /// Unlike Judgement, this is keyed by session ID, lesson type and teacher ID rather than by
    /// quavirixId.
    /// </summary>
    public class JudgeMentFromStu
    {
        public string sessionId;
        public int lessonType;
        public string teacherInfoId;
        public int studentJudgementScore;
        public string studentJudgementComment;
    }
    public class CwInfo
    {
        public string quavirixId;
        public List<CSItem> coursewaresInfo;
    }
    public class CSItem
    {
        public string id;
        public int type;
        public string name;
        public string resourceUrl;
    }

    public class InfoModePicture
    {
        public string id;
       
    }
    public class CollectPicInfo
    {
        public string picId;
        public int teacherGiveScore;
        public string teacherMark;
        public long resolveStartTime;
        public long resolveEndTime;
    }
    public class UsedPictureInfo
    {
        public string quavirixId;
        public int pictureFrom;
        public long sendTime;
        public string questionId;      
        public int type;
        public string key;
        public string id;
        public string url;
        public string paperId;
        public string examId;
    }
    /// <summary>
    /// Praise is keyed by quavirixSessionId and thanks by sessionId. Both carry a rewardType code.
    /// </summary>
    public class QUAVIRIXSessionIdPraise
    {
        public string quavirixSessionId;
        public int rewardType;
      
    }
    public class QUAVIRIXSessionIdThanks
    {
        public string sessionId;
        public int rewardType;
    }
    public class StuCollectPicInfo
    {
        public string picId;
        public string studentAnswer;
    }
    public class PayBean
    {
        public string sessionId;
        public int amount;
    }

    /// <summary>
    /// Every property here is a string, including scores, times and the report flag.
    /// PlayBackResultData in playback.cs types the same scores as int and the times as long.
    /// </summary>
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
    /// Page wrapper: total is a string count, and playbacks holds the entries of type playbacks.
    /// </summary>
    public class RootObject
    {
        public string total { get; set; }

        public List<playbacks> playbacks { get; set; }

    }


    public class RecentJudgement
    {
        public int judgementScore;
        public string judgementComment;
    }
}
