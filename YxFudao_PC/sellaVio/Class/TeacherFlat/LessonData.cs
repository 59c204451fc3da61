/*
 * Models a lesson and its knowledge points, and turns a knowledge point into an ordered list of
 * LessonImgMeta entries for its concept cards, worked examples and practice questions.
 * GenerateImageMetaList emits cards first, then passes both question lists through
 * GetImageMetaListFromLessonQuestion, which builds one meta per question, attaches an analysis
 * meta where there is analysis content, and records categories in first-seen order in a shared
 * list. The question metas are then regrouped by category and numbered. WithinLessonQuestion
 * lazily parses its KB payload into a cached KbQuestion, which its text properties and
 * SetSelectedQuesitonRelatedInfo share.
 */
using PDFCreator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sellaVio.Class.TeacherFlat
{
    public class CurrentLessonData
    {
        public int type;//课堂类型
        public string coursePlanId;//课程安排ID
        public string lessonId;//课堂ID
        public string name;//课堂名称
        public int subject;//科目
        public string subjectText;
        public string studentId;//学生ID
        public string studentName;//学生姓名
        public string teacherId;//老师ID
        public string teacherName;//老师姓名
        public List<KnowledgePoint> knowledgePoints;
    }
    /// <summary>
    /// One knowledge point with its cards and question lists; knowledgeCards, withinLessonQuestions
    /// and practiceLessonQuestions are what GenerateImageMetaList turns into image metas.
    /// </summary>
    public class KnowledgePoint
    {
        public long id;
        public string name;
        public List<string> definitionPics;
        public List<DefineKnowledgeCards> knowledgeCards;
        public List<DefineRelatedKnowledgePoints> relatedKnowledgePoints;
        public List<DefineCategories> categories;

        public List<WithinLessonQuestion> preLessonQuestions;
        public List<WithinLessonQuestion> withinLessonQuestions;
        public List<WithinLessonQuestion> practiceLessonQuestions;
        public List<WithinLessonQuestion> postLessonQuestions;



        /// <summary>
        /// Each local path is saverootpath joined with the meta id plus imgextention, so the same
        /// point, question and index map to the same file name across calls; card metas come first,
        /// then question metas grouped by category.
        /// </summary>
        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath,string imgextention=".jpg")
        {
            List<LessonImgMeta> resimglist = new List<LessonImgMeta>();

            //循环遍历生成知识点概念卡片图片元数据
            if (knowledgeCards!=null && knowledgeCards.Count>0)
            {
                // The index i in each card id counts every card, including ones skipped below, so
                // ids of kept cards can have gaps, e.g. definition_5_0 followed by definition_5_2.
                for(int i=0;i<knowledgeCards.Count;i++)
                {
                    LessonImgMeta mImgMeta = new LessonImgMeta();
                    mImgMeta.id = String.Format("definition_{0}_{1}", id, i);
                    mImgMeta.m_eImgType = LessonImgType.KnowledgePoint;
                    mImgMeta.m_sUrl = knowledgeCards[i].image;
                    mImgMeta.m_QuestionKbStr = knowledgeCards[i].text;
                    mImgMeta.originId = knowledgeCards[i].id;
                    mImgMeta.type = knowledgeCards[i].type;
                    mImgMeta.key = knowledgeCards[i].key;
                    mImgMeta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, mImgMeta.id + imgextention);
                    mImgMeta.difineKnowledgeCardsObj = knowledgeCards[i];
                    // A card with neither an image URL nor text has nothing to render and is
                    // dropped.
                    if(!string.IsNullOrEmpty(mImgMeta.m_sUrl) || !string.IsNullOrEmpty(mImgMeta.m_QuestionKbStr))
                    {
                        resimglist.Add(mImgMeta);
                    }
                }
            }
            // Both helper calls fill this list through ref, so categories from within-lesson
            // questions come before categories first seen among practice questions.
            List<string> categorylist = new List<string>();
            //循环遍历生成例题，练习  图片元数据
            List<LessonImgMeta> questionMetaList = new List<LessonImgMeta>();

            if (withinLessonQuestions != null && withinLessonQuestions.Count > 0)
            {
                questionMetaList.AddRange(GetImageMetaListFromLessonQuestion(withinLessonQuestions, saverootpath, LessonImgType.Question,ref categorylist, imgextention));
                
            }
            if (practiceLessonQuestions != null && practiceLessonQuestions.Count > 0)
            {
                questionMetaList.AddRange(GetImageMetaListFromLessonQuestion(practiceLessonQuestions, saverootpath, LessonImgType.Practice,ref categorylist, imgextention));
                
            }
            //下面是对上面生成的例题，习题 图片元数据按考法分组排序
            Dictionary<string, List<LessonImgMeta>> metadic = new Dictionary<string, List<LessonImgMeta>>();
            // Groups metas by CategoryStr and keeps insertion order inside each group, which puts
            // within-lesson questions before practice ones.
            questionMetaList.ForEach(p =>
            {
               if(!metadic.ContainsKey(p.CategoryStr))
               {
                   metadic.Add(p.CategoryStr, new List<LessonImgMeta>());
               }
               metadic[p.CategoryStr].Add(p);
            });
            // Walks categories in first-seen order, and the counters restart for each category.
            // Example: within-lesson A and B in category X, then practice C in X and D in Y, gives
            // X: A 例题1, B 例题2, C 习题1, then Y: D 习题1.
            for(int i=0;i<categorylist.Count;i++)
            {
                int qindex = 1;
                int pindex = 1;
                string category = categorylist[i];
                if(metadic.ContainsKey(category))
                {
                    for(int j=0;j<metadic[category].Count;j++)
                    {
                        LessonImgMeta mTemp = metadic[category][j];
                        if(mTemp.m_eImgType == LessonImgType.Question)
                        {
                            mTemp.ShowTitle = string.Format("例题{0}", qindex++);
                        }
                        else if(mTemp.m_eImgType == LessonImgType.Practice)
                        {
                            mTemp.ShowTitle = string.Format("习题{0}", pindex++);
                        }
                        // Analysis metas are not added here; they stay attached to their question
                        // meta through relatedAnalysisMeta.
                        resimglist.Add(mTemp);
                    }
                }
            }

            return resimglist;
        }

        /// <summary>
        /// Returns one meta per question in input order. It writes placeholder values back into the
        /// question objects themselves (teachingTip, knowledgeNames, category), so callers see
        /// those defaults afterwards.
        /// </summary>
        private List<LessonImgMeta> GetImageMetaListFromLessonQuestion(List<WithinLessonQuestion> questionlist
            , string saverootpath, LessonImgType type,ref List<string> categorylist,string imgextention = ".jpg")
        {
            List<LessonImgMeta> reslist = new List<LessonImgMeta>();
            if (questionlist == null || questionlist.Count == 0)
            {
                return reslist;
            }
            // A null list is replaced through ref, so the caller's variable receives the new list.
            if(categorylist == null)
            {
                categorylist = new List<string>();
            }
            for (int i = 0; i < questionlist.Count; i++)
            {
                WithinLessonQuestion mWithinLessonQuestion = questionlist[i];
                if(string.IsNullOrEmpty(mWithinLessonQuestion.teachingTip))
                {
                    mWithinLessonQuestion.teachingTip = "暂无讲法信息";
                }
                if(mWithinLessonQuestion.knowledgeNames == null)
                {
                    mWithinLessonQuestion.knowledgeNames = new List<string>();
                }
                LessonImgMeta mImgMeta = new LessonImgMeta();
                // The id is the type name, point id, question id and index, e.g.
                // LessonImgType.Question, point 12 and question q7 at index 0 give
                // Question_12_q7_0.
                mImgMeta.id = String.Format("{3}_{0}_{1}_{2}",
                    id, mWithinLessonQuestion.id, i,type.ToString());
                mImgMeta.originId = mWithinLessonQuestion.id.ToString();
                mImgMeta.m_eImgType = type;
                if (string.IsNullOrEmpty(mWithinLessonQuestion.category))
                {
                    mWithinLessonQuestion.category = "未命名考法";
                }
                mImgMeta.CategoryStr = mWithinLessonQuestion.category;
                // Records the category the first time it is seen; this list drives the output
                // order in GenerateImageMetaList.
                if (!categorylist.Contains(mImgMeta.CategoryStr))
                {
                    categorylist.Add(mWithinLessonQuestion.category);
                }
                mImgMeta.m_sUrl = mWithinLessonQuestion.QuestionPic;
                mImgMeta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, mImgMeta.id + imgextention);
                mImgMeta.questionObj = mWithinLessonQuestion;
                // Reading QuesitonKbStr may parse and cache the KB payload on the question.
                mImgMeta.m_QuestionKbStr = mWithinLessonQuestion.QuesitonKbStr;
                reslist.Add(mImgMeta);

                // An analysis meta is made only when there is an analysis picture or KB analysis
                // text, and its id uses the Analysis_ prefix instead of the type name.
                if (!string.IsNullOrEmpty(mWithinLessonQuestion.AnalysisPic) || !string.IsNullOrEmpty(mWithinLessonQuestion.AnalysisKbStr))
                {
                    //生成对应解析的meta对象
                    LessonImgMeta mAnalysis = new LessonImgMeta();
                    mAnalysis.id = String.Format("Analysis_{0}_{1}_{2}",
                        id, mWithinLessonQuestion.id, i);
                    mAnalysis.m_eImgType = LessonImgType.Analysis;
                    if (string.IsNullOrEmpty(mWithinLessonQuestion.category))
                    {
                        mWithinLessonQuestion.category = "未命名考法";
                    }
                    mAnalysis.CategoryStr =  mWithinLessonQuestion.category;
                    mAnalysis.m_sUrl = mWithinLessonQuestion.AnalysisPic;
                    mAnalysis.m_QuestionKbStr = mWithinLessonQuestion.AnalysisKbStr;
                    mAnalysis.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, mAnalysis.id + imgextention);
                    // Linked to the question meta rather than returned in the list.
                    mImgMeta.relatedAnalysisMeta = mAnalysis;
                }
            }
            return reslist;
        }

    }

    public class DefineCategories
    {
        public string key;
        public string name;
    }

    public class DefineKnowledgeCards
    {
        public int type;
        public string id;
        public string key;
        public string text;
        public string title;
        public string image;
    }

    public class DefineRelatedKnowledgePoints
    {
        public int id;
        public string name;
    }




    public class DefinitionCard
    {
        public string id;
        public string title;
        public string text;
        public string image;
    }

 


    /// <summary>
    /// A question as the server sends it; type is compared with QuestionSource values to decide
    /// which of question, customQuestion or hfsQuestion is read.
    /// </summary>
    public class WithinLessonQuestion
    {
            public int type;
            public string id;//问题id
            public string category;
            public string teachingTip;

            public string difficulty;//1-5
            public List<string> knowledgeNames;
            public string questionPic;
            public List<string> options;
            public List<string> answers;
            public int style;
            public List<List<string>> xbAnswers;
            public object question;

            public CustomQuestion customQuestion;


            /// <summary>
            /// Cache of the parsed KB payload, filled on first need by QuesitonKbStr, AnalysisKbStr
            /// or SetSelectedQuesitonRelatedInfo and reused afterwards.
            /// </summary>
            private KbQuestion QuestionTypeFstObj;

            public HFSQuestion hfsQuestion;
            public string answerAnalysisPic;

            public QuestionStyle QuesStyle
            {
                get
                {
                    // Style numbers that match no member read as SUBJECTIVE.
                    foreach (QuestionStyle item in Enum.GetValues(typeof(QuestionStyle)))
                    {
                        if (style != (int)item)
                        {
                            continue;
                        }
                        return item;
                    }
                    return QuestionStyle.SUBJECTIVE;
                }
            }

            public string QuesitonKbStr
            {
                get
                {
                    // Parses only KB-sourced questions that have a payload: question is turned
                    // into text with ToString and deserialized as KbQuestion. While the cache is
                    // still null, the parse is tried again on the next read.
                    if (QuestionTypeFstObj == null && type == (int)QuestionSource.KB && question != null)
                    {
                        QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                    }
                    if (QuestionTypeFstObj != null)
                    {
                        return QuestionTypeFstObj.QuestionStr;
                    }
                    // Questions that are not KB, and ones whose payload did not parse, give an
                    // empty string.
                    return "";
                }
            }

            public string AnalysisKbStr
            {
                get
                {
                    if (QuestionTypeFstObj == null && type == (int)QuestionSource.KB && question != null)
                    {
                        QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                    }
                    if (QuestionTypeFstObj != null)
                    {
                        return QuestionTypeFstObj.AnalysisStr;
                    }
                    return "";
                }
            }

            public string QuestionPic
            {
                get
                {
                    // Turns a null field into an empty string.
                    return string.IsNullOrEmpty(questionPic) ? "" : questionPic;
                }
            }
            public string AnalysisPic
            {
                get
                {
                    return string.IsNullOrEmpty(answerAnalysisPic) ? "" : answerAnalysisPic;
                }
            }

            public int Difficulty
            {
                get
                {
                    // Converts the difficulty string with StringUtility.ToInt32Default, passing 3
                    // as the default value.
                    return StringUtility.ToInt32Default(difficulty, 3);
                }
            }

            /// <summary>
            /// Sets style, answers and options from the source that type selects, overwriting any
            /// earlier values. Style starts as SUBJECTIVE and stays that way for a KB question that
            /// IsOneSelectedQuestion does not report.
            /// </summary>
            public void SetSelectedQuesitonRelatedInfo()
            {
                style = (int)QuestionStyle.SUBJECTIVE;//主观题
                if (QuestionTypeFstObj == null && type == (int)QuestionSource.KB && question != null)
                {
                    QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                }
                // The KB question is parsed above if it was not already cached. A question with no
                // parsed KB, custom or HFS data ends up as NONE2.
                if (QuestionTypeFstObj == null && customQuestion == null && hfsQuestion == null)
                {
                    style = (int)QuestionStyle.NONE2;
                    return;
                }
                if (((QuestionSource)type == QuestionSource.KB) && QuestionTypeFstObj != null)
                {
                    // The out arguments replace this.answers and this.options. More than one
                    // answer means multiple choice, e.g. answers {A, C} give MORECHOICE while {B}
                    // gives ONECHOICE.
                    if (QuestionTypeFstObj.IsOneSelectedQuestion(out answers, out options))
                    {
                        if (this.answers.Count > 1)
                        {
                            //多选(客观题)
                            style = (int)QuestionStyle.MORECHOICE;
                            return;
                        }
                        //单选（客观题）
                        style = (int)QuestionStyle.ONECHOICE;
                        return;
                    }

                }
                else if ((QuestionSource)type == QuestionSource.CUSTOM && customQuestion != null)
                {
                    // Copies the custom question's style and lists, then swaps null lists for
                    // empty ones so later Count reads do not fail.
                    style = this.customQuestion.style;
                    this.answers = this.customQuestion.answers;
                    this.options = this.customQuestion.options;

                    if (this.answers == null)
                    {
                        this.answers = new List<string>();
                    }
                    if (this.options == null)
                    {
                        this.options = new List<string>();
                    }
                }
                else if((QuestionSource)type == QuestionSource.HFS && hfsQuestion!=null)
                {
                    // Same as the custom case, plus xbAnswers, which is copied as is and may stay
                    // null.
                    style = this.hfsQuestion.style;
                    this.answers = this.hfsQuestion.answer;
                    this.options = this.hfsQuestion.options;
                    this.xbAnswers = this.hfsQuestion.xbAnswers;
                    if (this.answers == null)
                    {
                        this.answers = new List<string>();
                    }
                    if (this.options == null)
                    {
                        this.options = new List<string>();
                    }
                }
            }

    }

    public class CustomQuestion
    {
        /// <summary>
        /// 自定义题库的id
        /// </summary>
        public string id;

        public string url;

        public List<string> options;

        public List<string> answers;

        public int difficulty;

        public int style;

        public string analysis;

        public object relatedKnowledgePoints;

    }

    public class HFSQuestion
    {
        public string id;
        public List<string> urls;
        public List<string> options;
        public List<string> answer;
        public List<List<string>> xbAnswers;
        public int style;
        public int difficulty;
        public string examId;
        public string paperId;
        public double gradeAverageScore;
        public double manfenRate;
    }
}
