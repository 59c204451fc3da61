using System.Collections.Generic;
using YxFudao_PC.SynerelApi;

namespace sellaVio.Class.TeacherFlat
{
    // The lesson data LessonBLL reads, with the members it reads (the first commit has them only in LessonData.cs and
    // OnlineCoursewareDetail.cs, beside repeats of the program's DTOs, left out).
    /// <summary>
    /// Lesson being taught, with its knowledge points.
    /// </summary>
    public class CurrentLessonData
    {
        public int type;//课堂类型
        public string coursePlanId;//课程安排ID
        public string lessonId;//课堂ID
        public string name;//课堂名称
        public string subjectText;
        public string studentId;//学生ID
        public string studentName;//学生姓名
        public string teacherName;//老师姓名
        public List<KnowledgePoint> knowledgePoints;
    }

    //翱翔模式： 免费体验课
    public class FreeLesson
    {
        public List<KnowledgePoint> knowledgePoints;//涉及知识点
    }
}
