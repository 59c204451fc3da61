/*
 * Request for one knowledge point's change history, named by course, key and teacher. The response
 * gives the point's name, type and progress, plus timestamped pairs of previous and new scores.
 */
using System.Collections.Generic;

namespace sellaVio
{
    public class KnowledgeChange
    {
        public string courseId;
        public string key;
        public string teacherId;
    }
    public class KnowledgeChangeResponseData
    {
        public string name;
        public int type;
        public int currentPlan;
        public List<AcknowledgeRecord> acknowledgeRecord;
    }
    public class AcknowledgeRecord
    {
        public long time;
        public int preScore;
        public int score;
    }
}
