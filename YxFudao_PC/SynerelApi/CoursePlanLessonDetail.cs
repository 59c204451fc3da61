/*
 * Holds one lesson of a course plan as deserialized data: its time range, teacher, whether it is
 * finished and prepared, its knowledge points, and a nested next lesson.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    public class CoursePlanLessonDetail
    {
        public string id;
        public string name;
        public long startTime;
        public long endTime;
        public string teacherId;
        public string teacherUsername;
        public string teacherName;
        public bool isFinished;
        public bool isPrepared;
        public List<KnowledgePoint> knowledgePoints;
        public CoursePlanLessonDetail nextLesson;
    }
}
