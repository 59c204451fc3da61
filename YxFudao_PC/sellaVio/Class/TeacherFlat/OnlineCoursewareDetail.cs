/*
 * Holds an online courseware's details and turns them into an ordered list of LessonImgMeta
 * display items. Each item has a remote URL or text and a local save path under a given root.
 * Knowledge cards come first. Questions follow, grouped by category in the order each category
 * first appears, with examples before practice items in each group and a counter per category for
 * the titles. Analysis and best-answer items are attached to their question item instead of being
 * listed. The rest of the file holds plain data shapes for free trial lessons, their feedback
 * reports, timetable lesson details and post-lesson reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace sellaVio.Class.TeacherFlat
{
    public class OnlineCoursewareDetail
    {
        public string id ; //课件ID
        public string teacherId; //老师ID
        public string studentId;//学生ID
        public string studentName ;//学生姓名
        public string name ;//课件名称
        public int studyPhase ;//学段, 1-小学, 2-初中, 3-高中
        public int subject ;//课件科目
        public string definition; //讲课思路：备课用的讲课思路，文本格式，结构化，需要的时候可以转换成html
        public string  difficulty; // 知识点难度，0-暂不设置难度 1-简单 2-基础 3-一般 4-困难
        public List<string> definitionPics; //讲课思路：备课用的讲课思路，图片
        public List<DefineCategories> categories;//课件的类型记录-->右侧概念类笔记
        public List<DefineKnowledgeCards> knowledgeCards; //知识点列表-->讲课思路中知识点列表
        public List<DefineRelatedKnowledgePoints> relatedKnowledgePoints; //课件涉及的所有知识点的ID和名字--左侧知识点
        public string knowledgePointId;//知识点ID
        public List<WithinLessonQuestion> withinLessonQuestions ;//例题列表
        public List<WithinLessonQuestion>practiceLessonQuestions ;//习题列表

        //构建metalist列表
        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath, string imgextention = ".jpg")
        {
            // The list is filled in two passes, knowledge cards first and question items after, so
            // cards always come before questions in the result.
            List<LessonImgMeta> metalist = new List<LessonImgMeta>();
            // Any exception while building card items is logged and swallowed. Cards added before
            // the failure stay in the list, and question items are still appended.
            try
            {
                //添加知识点列表

                if (knowledgeCards != null && knowledgeCards.Count > 0)
                {
                    for (int i = 0; i < knowledgeCards.Count; i++)
                    {
                        LessonImgMeta defmeta = new LessonImgMeta();
                        // The id and file name follow definition_{courseware id}_{card index}. For
                        // example, courseware c1, index 2 and the default extension give
                        // definition_c1_2, saved as root/definition_c1_2.jpg.
                        defmeta.id = string.Format("definition_{0}_{1}", id, i);
                        defmeta.m_eImgType = LessonImgType.KnowledgePoint;
                        defmeta.m_sUrl = knowledgeCards[i].image;
                        defmeta.m_QuestionKbStr = knowledgeCards[i].text;
                        defmeta.originId = knowledgeCards[i].id;
                        defmeta.type = knowledgeCards[i].type;
                        defmeta.key = knowledgeCards[i].key;
                        defmeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, defmeta.id + imgextention);
                        defmeta.difineKnowledgeCardsObj = knowledgeCards[i];
                        // A card with neither an image URL nor text is dropped, but its index is
                        // still used up, so card ids can skip numbers.
                        if (!string.IsNullOrEmpty(defmeta.m_sUrl) || !string.IsNullOrEmpty(defmeta.m_QuestionKbStr))
                        {
                            metalist.Add(defmeta);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GenerateImageMetaList先获取知识点图片列表失败:" + ex.Message, ex);
            }

            //题目的分类列表
            List<string> realizecategorylist = new List<string>();
            List<LessonImgMeta> allquestionmeta = new List<LessonImgMeta>();
            if (withinLessonQuestions != null && withinLessonQuestions.Count > 0)
            {
                //分开获取例题和练习题
                allquestionmeta.AddRange(GetImageMetaListFromLessonQuestion(withinLessonQuestions, saverootpath, LessonImgType.Question, ref realizecategorylist, imgextention));
            }

            //习题
            if (practiceLessonQuestions != null && practiceLessonQuestions.Count > 0)
            {
                // Practice items are appended after all example items, so inside each category
                // group the examples come before the practice items.
                allquestionmeta.AddRange(GetImageMetaListFromLessonQuestion(practiceLessonQuestions, saverootpath, LessonImgType.Practice, ref realizecategorylist, imgextention));
            }

            //将题目按类型分配
            Dictionary<string, List<LessonImgMeta>> metadic = new Dictionary<string, List<LessonImgMeta>>();
            // Groups question items by CategoryStr and keeps their order. The helper never leaves
            // CategoryStr empty.
            allquestionmeta.ForEach((p) =>
            {
                if (!metadic.ContainsKey(p.CategoryStr))
                {
                    metadic.Add(p.CategoryStr, new List<LessonImgMeta>());
                }
                metadic[p.CategoryStr].Add(p);
            });

            // Numbering restarts for each category. Example: examples e1 in A, e2 in B and e3 in
            // A, plus practice p1 in A, give e1 例题1, e3 例题2, p1 习题1, then e2 例题1 under B.
            for (int i = 0; i < realizecategorylist.Count; i++)
            {
                int eindex = 1;
                int pindex = 1;
                string key = realizecategorylist[i];
                // A category can be recorded with no item here when each of its questions lacked a
                // picture, text and hfsQuestion. Such a category is skipped.
                if (metadic.ContainsKey(key))
                {
                    //先加例题，在加习题
                    for (int j = 0; j < metadic[key].Count; j++)
                    {
                        LessonImgMeta meta = metadic[key][j];
                        if (meta.m_eImgType == LessonImgType.Question)
                        {
                            meta.ShowTitle = string.Format("例题{0}", eindex++);
                        }
                        else if (meta.m_eImgType == LessonImgType.Practice)
                        {
                            meta.ShowTitle = string.Format("习题{0}", pindex++);
                        }
                        metalist.Add(meta);
                    }
                }
            }
            return metalist;
        }

        /// <summary>
        /// Turns one question list into items of the given type. It writes defaults back onto each
        /// question object and appends unseen categories to categorylist.
        /// </summary>
        private List<LessonImgMeta> GetImageMetaListFromLessonQuestion(List<WithinLessonQuestion> questionlist,
            string saverootpath, LessonImgType type, ref List<string> categorylist, string imgextention = ".jpg")
        {
            List<LessonImgMeta> resultlist = new List<LessonImgMeta>();
            // Null or empty input returns an empty list and leaves categorylist untouched.
            if (questionlist == null || questionlist.Count == 0)
            {
                return resultlist;
            }
            // Because the list is passed by ref, a null caller list is replaced and the caller
            // sees the new one.
            if (categorylist == null)
            {
                categorylist = new List<string>();
            }
            for (int i = 0; i < questionlist.Count; i++)
            {
                WithinLessonQuestion wquestion = questionlist[i];
                // These defaults are stored on the question object itself, so they stay on this
                // courseware's lists after the call.
                if (string.IsNullOrEmpty(wquestion.teachingTip))
                {
                    wquestion.teachingTip = "暂无讲法信息";
                }
                if (wquestion.knowledgeNames == null)
                {
                    wquestion.knowledgeNames = new List<string>();
                }

                LessonImgMeta questionmeta = new LessonImgMeta();
                // The type name comes first: Question_{courseware id}_{question id}_{index}, e.g.
                // Question_c1_42_0. The prefix keeps example and practice ids apart when the
                // question id and index match.
                questionmeta.id = string.Format("{3}_{0}_{1}_{2}", id, wquestion.id, i,type.ToString());
                questionmeta.originId = wquestion.id.ToString();
                questionmeta.m_eImgType = type;

                if (string.IsNullOrEmpty(wquestion.category))
                {
                    wquestion.category = "未命名考法";
                }
                questionmeta.CategoryStr = wquestion.category;
                if (!categorylist.Contains(questionmeta.CategoryStr))
                {
                    categorylist.Add(wquestion.category);
                }

                questionmeta.m_sUrl = wquestion.QuestionPic;
                questionmeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, questionmeta.id + imgextention);
                questionmeta.questionObj = wquestion;

                // The related-info setup just below runs for every question, including ones that
                // the content check then leaves out.
                questionmeta.m_QuestionKbStr = wquestion.QuesitonKbStr;
                ////生成选答项
                questionmeta.questionObj.SetSelectedQuesitonRelatedInfo();

                //只有当题目图片 或者 题目文字 或者 选答均有时再创建题目
                if (!string.IsNullOrEmpty(questionmeta.m_sUrl) || !string.IsNullOrEmpty(questionmeta.m_QuestionKbStr) || wquestion.hfsQuestion != null)
                {
                    // A question item is kept only if it has a picture URL, text, or an
                    // hfsQuestion object.
                    resultlist.Add(questionmeta);
                }

                //解析
                if (!string.IsNullOrEmpty(wquestion.AnalysisPic) || !string.IsNullOrEmpty(wquestion.AnalysisKbStr))
                {
                    // Analysis items are not returned. They hang off the question item through
                    // relatedAnalysisMeta, and they are attached even when the question item
                    // itself was left out.
                    LessonImgMeta analysismeta = new LessonImgMeta();
                    analysismeta.id = string.Format("Analysis_{0}_{1}_{2}", id, wquestion.id, i);
                    analysismeta.m_eImgType = LessonImgType.Analysis;
                    if (string.IsNullOrEmpty(wquestion.category))
                    {
                        wquestion.category = "未命名考法";
                    }
                    analysismeta.CategoryStr = wquestion.category;

                    analysismeta.m_sUrl = wquestion.AnalysisPic;
                    analysismeta.m_QuestionKbStr = wquestion.AnalysisKbStr;
                    analysismeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, analysismeta.id + imgextention);

                    questionmeta.relatedAnalysisMeta = analysismeta;
                }

                //最佳答卷 只有用该形式展示时才会出现
                if (wquestion.hfsQuestion != null && wquestion.hfsQuestion.xbAnswers != null
                   && wquestion.hfsQuestion.xbAnswers.Count > 0)
                {
                    if (string.IsNullOrEmpty(wquestion.category))
                    {
                        wquestion.category = "未命名考法";
                    }

                    // A best-answer item is built only when hfsQuestion has at least one xbAnswers
                    // entry. It is attached through relateXbAnswerMeta rather than returned.
                    LessonImgMeta perfectmeta = new LessonImgMeta();
                    perfectmeta.m_eImgType = LessonImgType.PerfectAnswer;
                    perfectmeta.id = string.Format("Perfect_{0}_{1}_{2}", id, wquestion.id, i);

                    perfectmeta.xbAnswerUrlList = wquestion.hfsQuestion.xbAnswers;

                    perfectmeta.xbAnswerLocalImgList = new List<string>();

                    // One local path is made per answer URL, in the same order. Two answers give
                    // Perfect_c1_42_0_0.jpg and Perfect_c1_42_0_1.jpg under the root.
                    for (int PerfectIndex = 0; PerfectIndex < perfectmeta.xbAnswerUrlList.Count; PerfectIndex++)
                    {
                        string localpath = Path.Combine(saverootpath, perfectmeta.id + "_" + PerfectIndex.ToString() + imgextention);
                        perfectmeta.xbAnswerLocalImgList.Add(localpath);
                    }

                    questionmeta.relateXbAnswerMeta = perfectmeta;
                }
            }
            return resultlist;
        }
    }

    //翱翔模式： 免费体验课
    public class FreeLesson
    {
        public string id;//课程id
        public string name;//课程名
        public int subject;//科目id
        public string subjectText;//科目名
        public long startTime;//开始时间
        public long endTime;//结束时间
        public bool isPostLessonReportReady ;//课后反馈是否已生成
        public List<KnowledgePoint> knowledgePoints;//涉及知识点
    }

    //翱翔模式： 免费体验课反馈报告 data结构 
    public class LearningBehaviorAssessment
    {
        public int motivation;//听课动机评估
        public int habitat;//听课习惯评估
        public int ability;//听课能力评估
        public int skill;//听课技能评估
    }
    public class KnowledgeAssessment
    {
        public long id;//知识点ID
        public string name;//知识点名称
        public int degree ;//知识点掌握情况：0-欠佳 1-良好 2-优秀
    }
    public class LessonComprehensiveAssessment
    {
        public int knowledge;//课程知识内容评估
        public int skill;//课程讲授技巧评估
        public int thought;//课程授课思路评估
    }
    public class FreeLessonReport
    {
        /// <summary>
        /// The report nests three assessment parts and a free-text suggestion.
        /// </summary>
        public LearningBehaviorAssessment learningBehavior ;//听课行为评估
        public List<KnowledgeAssessment> knowledgePoints ;//知识讲授评估
        public LessonComprehensiveAssessment lessonComprehensive ;//课程综合评估
        public string suggestion ; //辅导建议
    }

    //翱翔模式： 课表课程详情
    public class CoursePlanLessonDetail
    {
        public string id;//课程id
        public string name;//课程名
        public long startTime;//开始时间
        public long endTime;//结束时间 
        public string teacherId; //老师ID
        public string teacherUsername; //老师手机号
        public string teacherName; //老师姓名
        //课程是否已结束（结束：已回放；或超过结束时间超过10分钟）
        public bool isFinished;
        //老师是否已备课
        public bool isPrepared ;
        //课程知识点列表
        public List<KnowledgePoint> knowledgePoints;
        //下一节/下一次上课的课程详情
        public CoursePlanLessonDetail nextLesson ;
    }
    //翱翔模式： 课后反馈报告
    public class LessonReport
    {
        //课程综合评估
        public int positiveDegree;//课堂积极程度
        public int comprehensionAcceptance;//理解接受程度
        //辅导建议
        public string suggestion;
    }
}
