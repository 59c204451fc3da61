/*
 * Kinds of lesson page images and content, from courseware sections to answers, photos, web pages
 * and video.
 */
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// All values are implicit and start at 0, so StuAnswer is 10 and ObjectiveQuestionBank is 40.
    /// Inserting or moving a member shifts the number of every member after it.
    /// </summary>
    public enum  LessonImgType
    {
        PdfImg,
        FirstPage,
        LessonTitlePage,
        PreLesson,
        KnowledgePoint,
        Question,
        Practice,
        Analysis,
        PostLesson,
        QAPage,
        /// <summary>
        /// 学生答案
        /// </summary>
        StuAnswer ,
        PerfectAnswer,
        KaofaKnowledgePoint,
        CourseTheme,
        CourseReady,
        CourseReview,
        CourseIntroduce,
        CoourseJudge,
        CourseTarget,
        Category_point,
        Category_within,
        Category_practice,
        Category_summary,
        CourseOrigin,
        CourseSummary,
        CoursePlan,
        CourseEnd,
        Other,
        Document,
        Photo,
        XueBaAnswer,
        Xbz2,
        AbsolutelyFromWeb,
        网页,
        四种分析网格图,
        Video,
        Img,
        SwSummaryIllustration,
        SwCheckinIllustration,
        QuestionBankPhoto,
        ObjectiveQuestionBank
    }
}
