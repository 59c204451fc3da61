/*
 * Data shapes and helpers for a teacher's certification status and self-test. They cover fetching
 * random questions, recording the teacher's answers and a check result for each question,
 * uploading those, and reading past test records. GetRandomTestQuestionMetaList copies each
 * received question into a new object numbered from 1. Each Questions object can turn itself into
 * an UpLoadAnswers entry for upload.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace sellaVio
{
    public class GetTeacherVertifyStatusData
    {
        public int authStatus;
        public bool dataCheckStatus;
        public bool interviewTrainStatus;
        public bool noFreeLesson;
        public bool furtherTrainStatus;
        public bool examStatus;
        public int onlineType;
        //当authStatus==ApplyStatusEnum.DENIED的时候为 1 时才展示【重新提交】按钮
        public int authCanceledCount;
        public int furtherTrainPassNum;
    }

    public class GetRandomTestQuestion
    {
        public int questionsNum;
    }

    public class GetRandomTestQuestionResult
    {
        public List<Questions> questions;
        /// <summary>
        /// Copies each question into a new Questions object and sets indexQuestion to its position
        /// counted from 1. The answer lists are shared by reference, not copied, and teaAns,
        /// checkResult and localPath start fresh. questions must not be null.
        /// </summary>
        public List<Questions> GetRandomTestQuestionMetaList()
        {
            List<Questions> Gettestrandomtask = new List<Questions>();
            for (int i = 0; i <questions.Count; i++)
            {
                Questions testrandomtask = new Questions();
                testrandomtask.id = questions[i].id;
                testrandomtask.url = questions[i].url;
                testrandomtask.answers = questions[i].answers;
                testrandomtask.alternativeAnswers = questions[i].alternativeAnswers;
                testrandomtask.difficulty = questions[i].difficulty;
                testrandomtask.style = questions[i].style;
                testrandomtask.analysis = questions[i].analysis;
                testrandomtask.indexQuestion = i+1;
                Gettestrandomtask.Add(testrandomtask);
            }
            return Gettestrandomtask;
        }
    }


    public class Questions
    {
        public string id;
        public string url;
        public List<string> answers;
        public List<string> alternativeAnswers;
        public int difficulty;
        public int style;
        public string analysis;
        public int indexQuestion;
        public string localPath;

        /// <summary>
        /// URL and Analysis return an empty string in place of null.
        /// </summary>
        public string URL
        {
            get
            {
                if (!string.IsNullOrEmpty(url))
                {
                    return url;
                }
                return "";
            }
        }
        public string Analysis
        {
            get
            {
                if (!string.IsNullOrEmpty(analysis))
                {
                    return analysis;
                }
                return "";
            }
        }
        //记录老师是否作答
        public bool hasAnswered
        {
            get
            {
                if (teaAns == null || teaAns.Count==0)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Comma-joins the teacher's answers, so [A, C] gives A,C. Returns an empty string when
        /// teaAns is null or empty.
        /// </summary>
        public string TeacherAns
        {
            get
            {
                if (teaAns == null || teaAns.Count == 0)
                {
                    return "";
                }
                return string.Join(",",teaAns.ToArray());
            }
        }
        /// <summary>
        /// Same joining over the correct answers.
        /// </summary>
        public string RightAns
        {
            get
            {
                if (answers == null || answers.Count==0)
                {
                    return "";
                }
                return string.Join(",", answers.ToArray());
            }
        }

        //老师作答
        public List<string> teaAns = new List<string>();
        //作答标记
        public CheckQuestionResult checkResult = CheckQuestionResult.NOCHECK;



        /// <summary>
        /// Builds the upload entry from this question. The correct-answer and teacher-answer lists
        /// go in by reference, and checkResult is sent as its enum integer value.
        /// </summary>
        public UpLoadAnswers GetUploadAnswer()
        {
            return new UpLoadAnswers()
            {
                questionId = id,
                questionStyle = style,
                rightAnswer = answers,
                teacherAnswer = teaAns,
                checkResult = (int)checkResult
            };
        }
    }

         //返回给教师的自测考试成绩
    public class PostQuestionStatus
        {
            /// <summary>
            /// accuracy is a double here but a float in Records.
            /// </summary>
            public double accuracy;
            public List<UpLoadAnswers> answers;
        }

     //老师上传的自测结果
        public class UpLoadAnswers
        {
            public string questionId;
            public int questionStyle;
            public List<string> rightAnswer;
            public List<string> teacherAnswer;
            public int checkResult;
        }

         //考试记录
        public class GetTestQuestionRecord
        {
            public List<Records> records = new List<Records>();
            /// <summary>
            /// Copies only the accuracy and time of each record into new objects. With the default
            /// empty records list it returns an empty list.
            /// </summary>
            public List<Records> GetRecordMetaList()
            {
                List<Records> Getrecord = new List<Records>();
                for (int i = 0; i <records.Count; i++)
                {
                    Records testrandomtask = new Records();
                    testrandomtask.accuracy = records[i].accuracy;
                    testrandomtask.time = records[i].time;
                    Getrecord.Add(testrandomtask);
                }
                return Getrecord;
            }
        }
      //考试记录
        public class Records
        {
            public double time;
            public float accuracy;
        }
}
