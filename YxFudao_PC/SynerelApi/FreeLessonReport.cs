/*
 * Data classes for a lesson report: FreeLessonReport groups learning-behavior scores, a list of
 * per-knowledge-point ratings, overall lesson scores and a suggestion text.
 */
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    public class LearningBehaviorAssessment
    {
        public int motivation;
        public int habitat;
        public int ability;
        public int skill;
    }


    public class KnowledgeAssessment
    {
        public long id;
        public string name;
        public int degree;
    }


    public class LessonComprehensiveAssessment
    {
        public int knowledge;
        public int skill;
        public int thought;
    }


    /// <summary>
    /// Filled by JSON deserialization; field names must match the response keys.
    /// </summary>
    public class FreeLessonReport
    {
        public LearningBehaviorAssessment learningBehavior;
        /// <summary>
        /// No default is assigned, so this stays null when the response omits the list.
        /// </summary>
        public List<KnowledgeAssessment> knowledgePoints;
        public LessonComprehensiveAssessment lessonComprehensive;
        public string suggestion;
    }
}
