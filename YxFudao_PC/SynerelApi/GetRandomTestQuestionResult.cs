/*
 * Models a set of random test questions and the answers sent back for them.
 * GetRandomTestQuestionResult wraps the deserialized questions, and GetRandomTestQuestionMetaList
 * copies them into new Questions objects numbered from 1 for display. Each Questions object keeps
 * the teacher's chosen options in teaAns and a checkResult. Its computed properties turn the
 * answer lists into comma-joined text, and GetUploadAnswer packs id, style, correct answers,
 * teacher answers and the check result into an UpLoadAnswers record. PostQuestionStatus groups
 * such records with an accuracy value for submission.
 */
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 随机题目
    /// </summary>
    public class GetRandomTestQuestionResult
    {
        public List<Questions> questions;

        /// <summary>
        /// 变成confirmwindow能直接使用的类型---------
        /// </summary>
        /// <returns></returns>
        public List<Questions> GetRandomTestQuestionMetaList()
        {
            List<Questions> returnmetalist = new List<Questions>();
            // A null questions list throws here; an empty list yields an empty result.
            for(int i=0;i< questions.Count;i++)
            {
                // Fresh objects start teaAns and checkResult at their defaults instead of carrying
                // them over. The answers and alternativeAnswers lists are shared with the source
                // by reference.
                Questions question = new Questions();
                question.id = questions[i].id;
                question.url = questions[i].url;
                question.answers = questions[i].answers;
                question.alternativeAnswers = questions[i].alternativeAnswers;
                question.difficulty = questions[i].difficulty;
                question.style = questions[i].style;
                question.analysis = questions[i].analysis;
                // Numbering is one-based: the question at index 0 gets 1, and the one at index 4
                // gets 5.
                question.indexQuestion = i + 1;

                returnmetalist.Add(question);
            }
            return returnmetalist;
        }
    }

    public class Questions
    {
        /// 问题唯一ID
        public string id;
        /// <summary>
        /// Turns a null url into an empty string, so readers never get null.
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
        public string url;//保存线上云课件地址
        /// <summary>
        /// Turns a null analysis into an empty string, so readers never get null.
        /// </summary>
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
        public string analysis;
        /// 正确答案-逗号分割
        public List<string> answers;
        /// 候选答案ABCDEF
        public List<string> alternativeAnswers;
        /// 难度系数
        public int difficulty;
        /// 题目类型 1单选 2多选 3判断
        public int style;
        /// 给界面的题号
        public int indexQuestion;
        /// 保存本地的返回值
        public string localPath;

        /// <summary>
        /// 老师选择的选项列表
        /// </summary>
        public List<string> teaAns = new List<string>();

        /// <summary>
        /// True once teaAns holds at least one option; a null or empty list counts as unanswered.
        /// </summary>
        public bool hasAnswered
        {
            get
            {
                if (teaAns == null || teaAns.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }

        public string TeacherAns
        {
            get
            {
                if (teaAns == null || teaAns.Count == 0)
                {
                    return "";
                }
                else
                {
                    // Example: teaAns ["A","C"] gives "A,C"; a null or empty list gives "".
                    return string.Join(",", teaAns.ToArray());
                }
            }
        }

        /// <summary>
        /// Joins the correct answers the same way, e.g. ["B"] gives "B"; a null or empty list gives
        /// "".
        /// </summary>
        public string RightAns
        {
            get
            {
                if(answers==null||answers.Count==0)
                {
                    return "";
                }
                else
                {
                    return string.Join(",", answers.ToArray());
                }
            }
        }

        /// <summary>
        /// 这道题的批阅结果
        /// </summary>
        public CheckQuestionResult checkResult = CheckQuestionResult.NOCHECK;

        /// <summary>
        /// checkResult is sent as its integer enum value. rightAnswer and teacherAnswer point to
        /// this question's own lists, so later edits to teaAns also show in the returned record.
        /// </summary>
        public UpLoadAnswers GetUploadAnswer()
        {
            return new UpLoadAnswers
            {
                questionId = id,
                questionStyle = style,
                rightAnswer = answers,
                teacherAnswer = teaAns,
                checkResult = (int)checkResult
            };
        }

    }

    /// <summary>
    /// 题目的状态提交格式
    /// </summary>
    public class PostQuestionStatus
    {
        /// <summary>
        /// 此次随机测试的正确率（百分比）
        /// 共几题，对几题，正确率计算出来
        /// </summary>
        public double accuracy=0;
        /// <summary>
        /// Entries have the shape that Questions.GetUploadAnswer produces.
        /// </summary>
        public List<UpLoadAnswers> answers;
    }

    public class UpLoadAnswers
    {
        /// <summary>
        /// 题目ID
        /// </summary>
        public string questionId;

        /// <summary>
        /// 题目类型 1单选 2多选 3判断
        /// </summary>
        public int questionStyle;

        /// <summary>
        /// 题目正确答案
        /// </summary>
        public List<string> rightAnswer;

        /// <summary>
        /// 老师给的答案
        /// </summary>
        public List<string> teacherAnswer;

        /// <summary>
        /// 题目批改正确性 0 没改 1错 2对
        /// </summary>
        public int checkResult;

    }

}
