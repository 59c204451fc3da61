/*
 * Holds one session's state: the session id, payment and lesson settings, and the student's and
 * teacher's names and ids.
 */
using sellaVio.Class.TeacherFlat;
using System;

namespace sellaVio.Class.NetCallback
{
    public class FudaoModelMeta
    {
        public String sessionID = "";
        public int need_pay_doudou = 0;
        public bool isFree = false;
        public int fudaoType = 0;
        public LessonBLL curLessonBLLItem = null;
        public LessonType CurLessonType = sellaVio.Class.TeacherFlat.LessonType.QA_LESSON;
        public String stuUserName = "";
        public String stuLoginName = "";
        public String stuRealName = "";
        public String teaLoginName = "";
        public String teaUserName = "";
        public String teaRealName = "";
        public String teaFamilyName = "";
        public String stuId = "";
        public String teacherId = "";
        /// <summary>
        /// Set when the object is created, so it holds the construction time unless it is
        /// reassigned.
        /// </summary>
        public DateTime beginTime = DateTime.Now;
    }
}
