// Stands in for the missing TeacherVertifyBll of SynerelApi (written from its callers: the
// teacher's question test VertifyControl and VertifySetting call it right after
// TeacherFlatApi.GetRandomTestingQuestions / GetTestingRecord succeeded, to get the questions and
// the records in the form the test pages show).
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Keeps the last random question set and the last testing records TeacherFlatApi received and
    /// hands them out as the lists the test pages use (questions numbered from 1; records with
    /// time and accuracy). Empty lists when nothing was received.
    /// </summary>
    public class TeacherVertifyBll
    {
        /// <summary>Set by TeacherFlatApi.GetRandomTestingQuestions.</summary>
        public static GetRandomTestQuestionResult LastRandomQuestions;

        /// <summary>Set by TeacherFlatApi.GetTestingRecord.</summary>
        public static GetTestQuestionRecord LastTestingRecords;

        public static List<Questions> GetRadonTestQuestionInfo()
        {
            GetRandomTestQuestionResult last = LastRandomQuestions;
            if (last == null || last.questions == null)
            {
                return new List<Questions>();
            }
            return last.GetRandomTestQuestionMetaList();
        }

        public static List<Records> GetTestingQuestionForTeacher()
        {
            GetTestQuestionRecord last = LastTestingRecords;
            if (last == null || last.records == null)
            {
                return new List<Records>();
            }
            return last.GetRecordMetaList();
        }
    }
}
