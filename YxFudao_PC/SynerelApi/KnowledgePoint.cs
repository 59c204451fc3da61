/*
 * Turns one knowledge point's server data into an ordered list of LessonImgMeta entries, one per
 * image to show and save locally. GenerateImageMetaList first adds the definition cards that have
 * an image URL. It then collects in-lesson example questions and practice questions through
 * GetImageMetaListFromLessonQuestion, which also records each category name, in first-seen order,
 * in a list shared between the two calls. The question entries are grouped by category and
 * appended category by category, with numbering that restarts in each category's ShowTitle.
 * Analysis images are not listed separately but hang off their question entry, and
 * preLessonQuestions and postLessonQuestions are not read here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using YxFudao_PC.UtilityHelper;
namespace YxFudao_PC.SynerelApi
{
    public class KnowledgePoint
    {
        public long id;   // 主键
        public string name;   // 知识点名称
        public List<string> definitionPics;   // 知识点定义
        public List<DefineKnowledgeCards> knowledgeCards; //知识点定义讲义-新增define_knowledge_card（接口中/v1/lessons/{{lessonId}}的返回）
        public List<DefineRelatedKnowledgePoints> relatedKnowledgePoints;//小统相关知识点
        public List<DefineCategories> categories;//小统相关知识点（按category合并，多个知识点可能对应同一个category）
        public List<WithinLessonQuestion> preLessonQuestions;
        public List<WithinLessonQuestion> withinLessonQuestions;
        public List<WithinLessonQuestion> practiceLessonQuestions;
        public List<WithinLessonQuestion> postLessonQuestions;//无效了



        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath, string imgextention = ".jpg")
        {
            List<LessonImgMeta> metalist = new List<LessonImgMeta>();

            //添加该知识点的知识定义
            if (knowledgeCards != null && knowledgeCards.Count > 0)
            {
                for (int i = 0; i < knowledgeCards.Count; i++)
                {
                    LessonImgMeta dnMeta = new LessonImgMeta();
                    // Ids combine the knowledge point id and the card index, e.g. point 42's third
                    // card gets definition_42_2. The local file is that id plus the extension,
                    // placed under saverootpath.
                    dnMeta.id = string.Format("definition_{0}_{1}", id, i);

                    dnMeta.m_eImgType = LessonImgType.KnowledgePoint;
                    dnMeta.m_sUrl = knowledgeCards[i].image;
                    dnMeta.m_QuestionKbStr = knowledgeCards[i].text;
                    dnMeta.originId = knowledgeCards[i].id;
                    dnMeta.type = knowledgeCards[i].type;
                    dnMeta.key = knowledgeCards[i].key;
                    dnMeta.m_sLocalSaveFullPath = Path.Combine(saverootpath, dnMeta.id + imgextention);
                    dnMeta.difineKnowledgeCardsObj = knowledgeCards[i];
                    // Cards without an image URL are dropped, but their index is still used, so
                    // the kept ids can skip numbers.
                    if (!string.IsNullOrEmpty(dnMeta.m_sUrl))
                    {
                        metalist.Add(dnMeta);
                    }
                }
            }

            //添加该知识点的的习题
            List<string> categorylist = new List<string>();//所有的考法

            List<LessonImgMeta> questionmetalist = new List<LessonImgMeta>();
            if (withinLessonQuestions != null && withinLessonQuestions.Count > 0)
            {
                // Within-lesson questions are processed before practice ones, so the categories
                // they introduce come first in categorylist.
                questionmetalist.AddRange(GetImageMetaListFromLessonQuestion(withinLessonQuestions, saverootpath, LessonImgType.Question, ref categorylist, imgextention));
            }
            if (practiceLessonQuestions != null && practiceLessonQuestions.Count > 0)
            {
                questionmetalist.AddRange(GetImageMetaListFromLessonQuestion(practiceLessonQuestions, saverootpath, LessonImgType.Practice, ref categorylist, imgextention));
            }

            //按考法分类
            Dictionary<string, List<LessonImgMeta>> CategoryDic = new Dictionary<string, List<LessonImgMeta>>();
            // Groups entries by CategoryStr and keeps their original order inside each group.
            questionmetalist.ForEach(p =>
            {
                if (!CategoryDic.ContainsKey(p.CategoryStr))
                {
                    CategoryDic.Add(p.CategoryStr, new List<LessonImgMeta>());
                }
                CategoryDic[p.CategoryStr].Add(p);
            });

            //按分类顺序将习题添加到图片列表，添加标号ShowTitle
            for (int i = 0; i < categorylist.Count; i++)
            {
                    // The counters restart for every category, so each category has its own 例题1
                    // and 习题1 sequence.
                    int qindex = 1;
                    int pindex = 1;
                    string keystr = categorylist[i];

                if (CategoryDic.ContainsKey(keystr))
                {
                       for (int j = 0; j < CategoryDic[keystr].Count; j++)
                        {
                            //单独的讲义和分析
                            LessonImgMeta meta = CategoryDic[keystr][j];
                            if (meta.m_eImgType == LessonImgType.Question)
                            {
                                // Example: a category with two in-lesson questions and one
                                // practice question yields 例题1, 例题2, 习题1 in that order, because
                                // within-lesson entries were added first.
                                meta.ShowTitle = string.Format("例题{0}", qindex++);
                            }
                            else if (meta.m_eImgType == LessonImgType.Practice)
                            {
                                meta.ShowTitle = string.Format("习题{0}", pindex++);
                            }   

                            // These are the same instances the helper created, so ShowTitle is set
                            // on them directly.
                            metalist.Add(meta);
                        }
                    }

            }

            return metalist;
        }

        /// 获得问题的讲义元数据
        private List<LessonImgMeta> GetImageMetaListFromLessonQuestion(List<WithinLessonQuestion> questionlist, string saverootpath
            , LessonImgType type, ref List<string> categorylist, string imgextention = ".jpg")
        {
            List<LessonImgMeta> metalist = new List<LessonImgMeta>();
            // For null or empty input it returns an empty list and leaves categorylist untouched.
            if (questionlist == null || questionlist.Count == 0)
            {
                return metalist;
            }
            // Because categorylist is passed by ref, a list created here for a null argument
            // reaches the caller.
            if (categorylist == null)
            {
                categorylist = new List<string>();
            }

            for (int i = 0; i < questionlist.Count; i++)
            {
                WithinLessonQuestion question = questionlist[i];
                // The defaults are written into the question object itself, so the source data is
                // changed.
                if(string.IsNullOrEmpty(question.teachingTip))
                {
                    question.teachingTip = "暂无讲法信息";
                }
                if(question.knowledgeNames==null)
                {
                    question.knowledgeNames = new List<string>();
                }

                //问题讲义及分析
                LessonImgMeta meta = new LessonImgMeta();
                // Ids follow the pattern {type}_{point id}_{question id}_{index}, e.g. Question_…
                // or Practice_…, so the same question used in both lists gets distinct entries and
                // local files.
                meta.id = string.Format("{3}_{0}_{1}_{2}", id, question.id, i, type.ToString());

                meta.originId = question.id.ToString();
                meta.m_eImgType = type;
                // A question with no category is filed under 未命名考法, so grouping never uses an
                // empty key.
                if(string.IsNullOrEmpty(question.category))
                {
                    question.category = "未命名考法";
                }
                meta.CategoryStr = question.category;

                // Each category is recorded once, in the order first met across all calls that
                // share this list.
                if (!categorylist.Contains(meta.CategoryStr))
                {
                    categorylist.Add(question.category);
                }

                meta.m_sUrl = question.QuestionPic;
                meta.m_sLocalSaveFullPath = Path.Combine(saverootpath, meta.id + imgextention);
                meta.m_QuestionKbStr = question.QuesitonKbStr;
                metalist.Add(meta);
                // An analysis entry is built only when an analysis image URL exists. It is
                // attached to its question entry and is not added to metalist.
                if (!string.IsNullOrEmpty(question.AnalysisPic))
                {
                    LessonImgMeta meta2 = new LessonImgMeta();
                    meta2.id = string.Format("Analysis_{0}_{1}_{2}", id, question.id, i);
                    meta2.m_eImgType = LessonImgType.Analysis;
                    if (string.IsNullOrEmpty(question.category))
                    {
                        question.category = "未命名考法";
                    }
                    meta2.CategoryStr = question.category;

                    meta2.m_sUrl= question.AnalysisPic;
                    meta2.m_QuestionKbStr = question.AnalysisKbStr;
                    meta2.m_sLocalSaveFullPath = Path.Combine(saverootpath, meta2.id + imgextention);

                    meta.relatedAnalysisMeta = meta2;
                }
            }
            return metalist;
        }
    }
}
