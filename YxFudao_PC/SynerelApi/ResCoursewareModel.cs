/*
 * Turns a courseware payload into a two-level tree of CoursewareStruct nodes whose attached data
 * are LessonImgMeta image records, and flattens that tree back into one list.
 * GenerateCoursewareStructs walks each link (a theme) and then its sub-links. It keeps only
 * contents whose module is question-stem or other and builds one meta per kept item. For stems it
 * also calls getAnalysis and getXbAnswer to attach the matching analysis image and the
 * perfect-answer image set. Every local path comes from getFileSavePath or getXbAnswer under the
 * same root folder and extension, and ParseListFromCoursewareStruct reads the AttachData lists
 * back out of a tree shaped like the generator's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YxFudao_PC.UtilityHelper;
using System.IO;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Root of the payload: its id prefixes every generated question or other meta id and is copied
    /// into coursewareId, and links supplies the themes that GenerateCoursewareStructs walks.
    /// </summary>
    public class ResCoursewareModel
    {
        private string m_id;

        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        private string m_name;

        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private string m_teacherId;

        public string teacherId
        {
            get { return m_teacherId; }
            set { m_teacherId = value; }
        }
        private string m_studentId;

        public string studentId
        {
            get { return m_studentId; }
            set { m_studentId = value; }
        }
        private string m_studentName;

        public string studentName
        {
            get { return m_studentName; }
            set { m_studentName = value; }
        }
        private string m_resourceUrl;

        public string resourceUrl
        {
            get { return m_resourceUrl; }
            set { m_resourceUrl = value; }
        }
        private string m_timetableId;

        public string timetableId
        {
            get { return m_timetableId; }
            set { m_timetableId = value; }
        }
        private string m_grade;

        public string grade
        {
            get { return m_grade; }
            set { m_grade = value; }
        }
        private string m_period;

        public string period
        {
            get { return m_period; }
            set { m_period = value; }
        }
        private string m_subject;

        public string subject
        {
            get { return m_subject; }
            set { m_subject = value; }
        }
        private string m_mode;

        public string mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }
        private string m_material;

        public string material
        {
            get { return m_material; }
            set { m_material = value; }
        }
        private string m_bookId;

        public string bookId
        {
            get { return m_bookId; }
            set { m_bookId = value; }
        }
        private string m_bookName;

        public string bookName
        {
            get { return m_bookName; }
            set { m_bookName = value; }
        }
        private string[] m_navs;

        public string[] navs
        {
            get { return m_navs; }
            set { m_navs = value; }
        }
        private string m_adaptLesson;

        public string adaptLesson
        {
            get { return m_adaptLesson; }
            set { m_adaptLesson = value; }
        }
        /// <summary>
        /// Themes in display order; GenerateCoursewareStructs emits one top-level CoursewareStruct
        /// per entry and enumerates this list directly, so it must be set before that call.
        /// </summary>
        private List<ResCoursewareLinkModel> m_links;

        public List<ResCoursewareLinkModel> links
        {
            get { return m_links; }
            set { m_links = value; }
        }


        /// <summary>
        /// Builds one CoursewareStruct per link, holding the link's own metas in AttachData and one
        /// sub-struct per sub-link in Subs. Struct ids append a new Guid, so two calls on the same
        /// data give different struct ids. Question and other meta ids come only from the
        /// courseware id and uIds and so repeat across calls. saverootpath and imgextention are
        /// passed unchanged to every path helper.
        /// </summary>
        public List<CoursewareStruct> GenerateCoursewareStructs(string saverootpath, string imgextention = ".jpg")
        {
            List<CoursewareStruct> ret = new List<CoursewareStruct>();
            foreach (var link in this.links)
            {
                var cws = new CoursewareStruct();
                var lstSubStructs = new List<CoursewareStruct>();
                var lstMetas = new List<LessonImgMeta>();
                cws.Name = string.IsNullOrEmpty(link.name) ? string.Empty : link.name;
                cws.Id = string.Format("{0}_{1}", link.uId, Guid.NewGuid().ToString());
                #region 当前主题节点
                if (link.contents != null && link.contents.Count > 0)
                {
                    try
                    {
                        // Stem and other items are numbered separately within one theme, so a
                        // theme named Unit holding stem, other, stem gets titles Unit1, Unit1,
                        // Unit2. A counter advances even when the meta is later dropped for an
                        // empty image URL, which leaves a gap in the numbering.
                        int stemindex = 1;
                        int otherindex = 1;
                        for (int i = 0; i < link.contents.Count; i++)
                        {
                            // Only these two modules become visible items; question-analyses
                            // entries are reached only through getAnalysis, and any other module
                            // is ignored here.
                            if (link.contents[i].module != null && ( link.contents[i].module== "question-stem" || link.contents[i].module== "other"))
                            {
                                LessonImgMeta meta = new LessonImgMeta();
                                // Example: courseware c1, link L2, content u5 gives c1_L2_u5;
                                // sub-link metas use the same pattern with a Sub prefix to set
                                // them apart from theme metas.
                                meta.id = string.Format("{0}_{1}_{2}", this.id, link.uId, link.contents[i].uId);
                                meta.m_sUrl = link.contents[i].image;
                                meta.originId = link.contents[i].uId;
                                meta.CategoryStr = link.contents[i].module;
                                // Computed before the URL check, so an item with no image still
                                // gets a path built from its id, though the meta is then discarded
                                // below.
                                meta.m_sLocalSaveFullPath = getFileSavePath(meta.m_sUrl, meta.id, saverootpath, imgextention);
                                meta.m_eImgType = LessonImgType.Other; // default
                                meta.coursewareId = this.id;
                                meta.linkName = link.name;
                                meta.uId = link.contents[i].uId;
                                meta.questionId = link.contents[i].id;
                                meta.questionType = link.contents[i].type;
                                meta.examId = link.contents[i].examId;
                                meta.paperId = link.contents[i].paperId;
                                // Stems become Question metas carrying the raw question object
                                // plus the related analysis and perfect-answer metas, either of
                                // which may come back null.
                                if (link.contents[i].module == "question-stem")
                                {
                                    meta.ShowTitle = string.Format("{0}{1}", cws.Name, stemindex++);
                                    meta.newQuestionObj = link.contents[i].question;
                                    meta.m_eImgType = LessonImgType.Question;
                                    // The analysis is looked up by the stem's content id within
                                    // this theme's own contents, so an analysis placed in another
                                    // theme or sub-link is not found.
                                    meta.relatedAnalysisMeta = getAnalysis(link.contents, link.contents[i].id, string.Format("analysis_{0}", link.contents[i].id), saverootpath, imgextention);
                                    // getXbAnswer reads xbAnswers from the question, so every stem
                                    // must carry a question object.
                                    meta.relateXbAnswerMeta = getXbAnswer(link.contents[i].question, string.Format("perfect_{0}", link.contents[i].id), saverootpath, imgextention);
                                }
                                else if (link.contents[i].module == "other")
                                {
                                    meta.ShowTitle = string.Format("{0}{1}", cws.Name, otherindex++);
                                }
                                // Items without an image URL are dropped; the kept metas otherwise
                                // follow the contents' order.
                                if (!string.IsNullOrEmpty(meta.m_sUrl))
                                {
                                    lstMetas.Add(meta);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the theme's contents is logged and swallowed: the theme is
                        // still added with the metas gathered before the exception, and its
                        // sub-links are still processed.
                        TalveLix.Log.LogManager.WriteError(string.Format("【在线讲义】generate courseware theme exception:{0}", ex.ToString()));
                    }
                }
                #endregion
                #region 处理子节
                if (link.subLinks != null && link.subLinks.Count > 0)
                {
                    // Sub-links are handled outside the try block, so an exception here propagates
                    // out of the whole call.
                    foreach (var subnode in link.subLinks)
                    {
                        var substruct = new CoursewareStruct();
                        var submetas = new List<LessonImgMeta>();
                        substruct.Id = string.Format("{0}_{1}", subnode.uId, Guid.NewGuid().ToString());
                        substruct.Name = string.IsNullOrEmpty(subnode.name) ? string.Empty : subnode.name;
                        // Numbering restarts for each sub-link and uses the sub-link's own name as
                        // the title prefix.
                        int stemindex = 1;
                        int otherindex = 1;
                        if (subnode.contents != null && subnode.contents.Count > 0)
                        {
                            for (int i = 0; i < subnode.contents.Count; i++)
                            {
                                if (subnode.contents[i].module != null && (subnode.contents[i].module == "question-stem" || subnode.contents[i].module == "other"))
                                {
                                    var content = subnode.contents[i];
                                    var question = content.question;
                                    LessonImgMeta meta = new LessonImgMeta();
                                    meta.id = string.Format("Sub{0}_{1}_{2}", this.id, subnode.uId, content.uId);
                                    meta.m_sUrl = content.image;
                                    if (string.IsNullOrEmpty(meta.m_sLocalSaveFullPath))
                                    {
                                        meta.m_sLocalSaveFullPath = getFileSavePath(meta.m_sUrl, meta.id, saverootpath, imgextention);
                                    }
                                    meta.originId = content.uId;
                                    meta.m_eImgType = LessonImgType.Other; // default

                                    meta.coursewareId = this.id;
                                    meta.linkName = subnode.name;
                                    meta.uId = subnode.contents[i].uId;
                                    meta.questionId = subnode.contents[i].id;
                                    meta.questionType = subnode.contents[i].type;
                                    meta.examId = subnode.contents[i].examId;
                                    meta.paperId = subnode.contents[i].paperId;
                                    // 处理题型
                                    if (content.module == "question-stem")
                                    {
                                        meta.ShowTitle = string.Format("{0}{1}", substruct.Name, stemindex++);
                                        meta.newQuestionObj = content.question;
                                        meta.m_eImgType = LessonImgType.Question;
                                        // Searches only this sub-link's contents for the matching
                                        // analysis.
                                        meta.relatedAnalysisMeta = getAnalysis(subnode.contents, content.id, string.Format("analysis_{0}", content.id), saverootpath, imgextention);
                                        meta.relateXbAnswerMeta = getXbAnswer(content.question, string.Format("perfect_{0}", content.id), saverootpath, imgextention);
                                    }
                                    else if (content.module == "other")
                                    {
                                        meta.ShowTitle = string.Format("{0}{1}", substruct.Name, otherindex++);
                                    }
                                    if (!string.IsNullOrEmpty(meta.m_sUrl))
                                    {
                                        submetas.Add(meta);
                                    }
                                }
                            }
                            // AttachData is assigned only when the sub-link has contents;
                            // ParseListFromCoursewareStruct skips an AttachData that is null.
                            substruct.AttachData = submetas;
                        }
                        lstSubStructs.Add(substruct);
                    }
                }
                #endregion
                // Subs is always a list, possibly empty, and AttachData holds the theme's own
                // metas; ParseListFromCoursewareStruct casts both kinds of AttachData back to
                // List<LessonImgMeta>.
                cws.Subs = lstSubStructs;
                cws.AttachData = lstMetas;
                ret.Add(cws);
            }
            return ret;
        }

        /// <summary>
        /// Flattens a tree into one list in theme order, each theme's own metas before those of its
        /// sub-nodes. Only the question and other metas come back; analysis and perfect-answer
        /// metas stay reachable through relatedAnalysisMeta and relateXbAnswerMeta. A null input
        /// returns an empty list, and an AttachData of any other type throws InvalidCastException
        /// from the cast.
        /// </summary>
        public static List<LessonImgMeta> ParseListFromCoursewareStruct(List<CoursewareStruct> coursewareStructs)
        {
            List<LessonImgMeta> ret = new List<LessonImgMeta>();
            if (coursewareStructs == null)
                return ret;
            foreach (var theme in coursewareStructs)
            {
                if (theme.AttachData != null)
                {
                    ret.AddRange((List<LessonImgMeta>)theme.AttachData);
                }
                if (theme.Subs != null)
                {
                    foreach (var subStruct in theme.Subs)
                    {
                        if (subStruct.AttachData != null)
                        {
                            ret.AddRange((List<LessonImgMeta>)subStruct.AttachData);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 解析相应的解析节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private LessonImgMeta getAnalysis(List<ResCoursewareLinkContentModel> contents, string id, string metaId, string saverootpath, string imgextention = ".jpg")
        {
            if (contents == null || contents.Count <= 0)
            {
                return null;
            }
            LessonImgMeta meta = new LessonImgMeta();
            foreach (var content in contents)
            {
                if (content.id == id && content.module == "question-analyses")
                {
                    meta.id = metaId;
                    meta.questionId = content.id;
                    meta.questionType = content.type;
                    meta.m_eImgType = LessonImgType.Analysis;
                    meta.m_sUrl = content.image;
                    meta.m_sLocalSaveFullPath = getFileSavePath(meta.m_sUrl, meta.id, saverootpath, imgextention);
                }
            }
            if (!string.IsNullOrEmpty(meta.m_sUrl))
            {
                return meta;
            }
            return null;
        }

        /// <summary>
        /// Builds one PerfectAnswer meta for the question's whole xbAnswers list, with one local
        /// path per inner list, named by metaId and the list index. Example: metaId perfect_q7 with
        /// two inner lists and .jpg gives perfect_q7_0.jpg and perfect_q7_1.jpg under saverootpath.
        /// Returns null when xbAnswers is null or empty.
        /// </summary>
        private LessonImgMeta getXbAnswer(ResCoursewareQuestionModel originQuestion, string metaId, string saverootpath, string imgextention = ".jpg")
        {
            if (originQuestion.xbAnswers != null && originQuestion.xbAnswers.Count > 0)
            {
                LessonImgMeta meta = new LessonImgMeta();
                meta.id = metaId;
                meta.m_eImgType = LessonImgType.PerfectAnswer;
                meta.xbAnswerUrlList = originQuestion.xbAnswers;
                meta.xbAnswerLocalImgList = new List<string>();
                for (int i = 0; i < meta.xbAnswerUrlList.Count; i++)
                {
                    string localSavePath = Path.Combine(saverootpath, meta.id + "_" + i.ToString() + imgextention);
                    meta.xbAnswerLocalImgList.Add(localSavePath);
                }
                return meta;
            }
            return null;
        }


        /// <summary>
        /// Names the file after StringUtility.MD5Encrypt of the URL when there is one, so the name
        /// depends only on the URL and not on which item uses it; without a URL it falls back to
        /// the meta id. Either way the file sits directly in saverootpath with imgextention
        /// appended as given, which is why the default .jpg carries its dot.
        /// </summary>
        private string getFileSavePath(string url, string id, string saverootpath, string imgextention)
        {
            string ret = string.Empty;
            if (!string.IsNullOrEmpty(url))
            {
                string _name = StringUtility.MD5Encrypt(url);
                return Path.Combine(saverootpath, _name + imgextention);
            }
            else
            {
                return Path.Combine(saverootpath, id + imgextention);
            }
        }
    }

    /// <summary>
    /// One theme of the courseware; GenerateCoursewareStructs reads name, uId, contents and
    /// subLinks from it. uId becomes the prefix of the theme's struct id and the middle part of its
    /// meta ids.
    /// </summary>
    public class ResCoursewareLinkModel
    {
        private string m_id;


        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        private string m_name;


        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private string m_type;


        public string type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        private string m_specificId;


        public string specificId
        {
            get { return m_specificId; }
            set { m_specificId = value; }
        }
        private string m_specificName;


        public string specificName
        {
            get { return m_specificName; }
            set { m_specificName = value; }
        }
        private int m_questionNum;


        public int questionNum
        {
            get { return m_questionNum; }
            set { m_questionNum = value; }
        }
        private string m_uId;


        public string uId
        {
            get { return m_uId; }
            set { m_uId = value; }
        }
        private List<ResCoursewareLinkContentModel> m_contents;


        public List<ResCoursewareLinkContentModel> contents
        {
            get { return m_contents; }
            set { m_contents = value; }
        }
        private List<ResCoursewareSubLinkModel> m_subLinks;

        public List<ResCoursewareSubLinkModel> subLinks
        {
            get { return m_subLinks; }
            set { m_subLinks = value; }
        }
    }

    /// <summary>
    /// One item inside a theme or sub-link. module decides how the generator treats it:
    /// question-stem, other or question-analyses. id links a stem to its analysis, while uId goes
    /// into the meta id. image is the URL that feeds m_sUrl and the save-path name.
    /// </summary>
    public class ResCoursewareLinkContentModel
    {
        private string m_module;


        public string module
        {
            get { return m_module; }
            set { m_module = value; }
        }
        private string m_uId;


        public string uId
        {
            get { return m_uId; }
            set { m_uId = value; }
        }
        private string m_image;


        public string image
        {
            get { return m_image; }
            set { m_image = value; }
        }
        private string m_type;


        public string type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        private string m_origin;


        public string origin
        {
            get { return m_origin; }
            set { m_origin = value; }
        }
        private string m_id;


        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        private string m_examId;


        public string examId
        {
            get { return m_examId; }
            set { m_examId = value; }
        }
        private string m_paperId;


        public string paperId
        {
            get { return m_paperId; }
            set { m_paperId = value; }
        }
        private ResCoursewareQuestionModel m_question;


        public ResCoursewareQuestionModel question
        {
            get { return m_question; }
            set { m_question = value; }
        }
    }

    /// <summary>
    /// Question data carried on a stem. answers and options are untyped and travel only inside
    /// newQuestionObj, while xbAnswers feeds getXbAnswer.
    /// </summary>
    public class ResCoursewareQuestionModel
    {
        private int m_style;


        public int style
        {
            get { return m_style; }
            set { m_style = value; }
        }
        private List<object> m_answers;


        public List<object> answers
        {
            get { return m_answers; }
            set { m_answers = value; }
        }

        private List<object> m_options;


        public List<object> options
        {
            get { return m_options; }
            set { m_options = value; }
        }
        private List<List<string>> m_xbAnswers;

        /// <summary>
        /// 完美答案图片，每一个List是同一方法的图片合集
        /// </summary>
        public List<List<string>> xbAnswers
        {
            get { return m_xbAnswers; }
            set { m_xbAnswers = value; }
        }
    }

    /// <summary>
    /// Second-level node under a theme, with the same item shape but no further nesting; its uId
    /// and name give the sub-struct id and the title prefix.
    /// </summary>
    public class ResCoursewareSubLinkModel
    {
        private string m_id;


        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        private string m_name;


        public string name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private int m_questionNum;


        public int questionNum
        {
            get { return m_questionNum; }
            set { m_questionNum = value; }
        }
        private string m_uId;


        public string uId
        {
            get { return m_uId; }
            set { m_uId = value; }
        }
        private List<ResCoursewareLinkContentModel> m_contents;


        public List<ResCoursewareLinkContentModel> contents
        {
            get { return m_contents; }
            set { m_contents = value; }
        }
    }
}
