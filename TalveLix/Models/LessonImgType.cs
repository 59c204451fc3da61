/*
 * Classifies courseware images by the page they come from, such as title, knowledge point,
 * question, answer and course-section pages; PdfImg is zero and so the default, and Other closes
 * the list at 27.
 */
namespace TalveLix.Models
{
    public enum LessonImgType
    {
        // 课件图片种类特征标记
        PdfImg = 0,
        FirstPage = 1,
        LessonTitlePage = 2,
        PreLesson = 3,
        KnowledgePoint = 4,
        Question = 5,
        Practice = 6,
        Analysis = 7,
        PostLesson = 8,
        QAPage = 9,
        StuAnswer = 10,
        PerfectAnswer = 11,
        KaofaKnowledgePoint = 12,
        CourseTheme = 13,
        CourseReady = 14,
        CourseReview = 15,
        CourseIntroduce = 16,
        CoourseJudge = 17,
        CourseTarget = 18,
        /// <summary>
        /// 19 to 22 are the Category_ kinds, one for each section type.
        /// </summary>
        Category_point = 19,
        Category_within = 20,
        Category_practice = 21,
        Category_summary = 22,
        CourseOrigin = 23,
        CourseSummary = 24,
        CoursePlan = 25,
        CourseEnd = 26,
        // 其他类型
        Other = 27,

    }
}
