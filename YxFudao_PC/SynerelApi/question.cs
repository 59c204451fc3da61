/*
 * Request payload listing courseware questions by id, type, exam and paper, plus the wanted fields
 * and device.
 */
using System.Collections.Generic;


namespace YxFudao_PC.SynerelApi
{
    public class CwQuestion
    {
        public string id;
        public string type;
        public string examId;
        public string paperId;
    }

    public class CwQuestionParam
    {
        public string fields;
        public string device;
        public List<CwQuestion> questions = new List<CwQuestion>();
    }
}
