/*
 * Request and response shapes for managing one course's knowledge points. They cover listing the
 * points, adding a point (the response returns a key), deleting a point by course ID and key, and
 * editing a point's mastery scores and progress within a lesson. Listed points carry their
 * previous and current mastery, progress, and the times of the last updates. The classes only
 * group public fields and contain no logic.
 */
using System.Collections.Generic;

namespace sellaVio
{
    #region 知识点列表
    public class KnowledgePointList
    {
        public string courseId;
        public string teacherId;
    }

    public class KnowledgePointListResponseData
    {
        public List<KnowledgePointListInfo> knowledgePointListInfo;
    }
    public class KnowledgePointListInfo
    {
        public string key;//知识点key
        public string name;//知识点名称
        public int type;//知识点类型 0:考点 1:专题
        public int preAcknowledgeScore;//上一次掌握程度
        public int currentAcknowledgeScore;//当前掌握程度
        public long lastAcknowledgeUpdateTime;
        public int currentPlan;//知识点进度
        public long lastPlanUpdateTime;//知识点进度更新时间
        public long studyTime;//最近学习时间  //毫秒
    }
    #endregion

    #region 增加知识点
    public class AddKonwledgePoint
    {
        public string courseId;
        public string name;
        public int type;
        public int currentPlan;
        public int preAcknowledgeScore;
        public int currentAcknowledgeScore;
        public long lessonAttendTime;
    }

    public class AddKonwledgePointResponseData
    {
        /// <summary>
        /// Key of the point just created. Delete and edit requests name a point by a key field of
        /// the same kind.
        /// </summary>
        public string key;
    }
    #endregion

    #region 删除知识点
    public class DeleteKonwledgePoint
    {
        public string courseId;
        public string key;
    }
    #endregion 

    #region 编辑知识点进度
    public class EditKnowledgePointProgress
    {
        public string courseId;
        public string lessonId;
        public string key;
        public int preAcknowledgeScore;
        public int currentAcknowledgeScore;
        public int currentPlan;
    }
    #endregion 
}
