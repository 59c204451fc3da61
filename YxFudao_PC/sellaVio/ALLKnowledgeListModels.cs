/*
 * Data shapes for loading the knowledge points across all past lessons of a course. A request
 * names the course and the teacher, and the response groups each lesson's knowledge-point mastery
 * and progress entries under that lesson.
 */
using System.Collections.Generic;

namespace sellaVio
{
    #region 历史课程中的获取所有课中的知识点列表
    public class ALLHistoryCourseKnowledgeList
    {
        public string courseId;
        public string teacherId;
    }

    public class ALLHistoryCourseKnowledgeListResponseData
    {
        public List<ALLHistoryCourseKnowledgePointList> knowledgePointList;
    }
    public class ALLHistoryCourseKnowledgePointList
    {
        public string lessonId;//常规课ID
        public long attendDate;//上课时间
        public List<KonwledgeInfos> knowledgeInfos;//知识点基本信息列表
    }

    public class KonwledgeInfos
    {
        public string name;
        public int preAcknowledgeScore;
        public int currentAcknowledgeScore;
        public int currentPlan;
    }
    #endregion
}
