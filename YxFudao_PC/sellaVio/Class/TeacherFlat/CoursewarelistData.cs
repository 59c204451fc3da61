/*
 * Carries a paged courseware list with its query fields, and per-item courseware records whose raw
 * integer codes and millisecond timestamp become enums, description text and a local DateTime when
 * read. Courseware's properties are recomputed on every access. GradeStr and SubjectDescription go
 * through eGrade and eSubject, which scan the enum values for a matching number.
 */
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;

namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// 课件列表
    /// </summary>
    public class CoursewarelistData
    {
        public int total;
        public string studentName;
        public List<Courseware> coursewares;
        public string studentId;
        public int start;
        public int limit;
        public string coursewareName;
        //搜索内容
        public string searchstr = "";
        public string studentUsername = "";
    }

    public class Courseware
    {
        public string id;
        public string name;
        public int studyPhase;
        public int subject;
        public long time;
        public string studentId;
        public string studentUsername;

        /// <summary>
        /// 服务器返回对应的年级类型
        /// </summary>
        public StudyPhase eGrade
        {
            get
            {
                // Returns the first StudyPhase member whose value equals studyPhase; a number that
                // matches no member gives StudyPhase.UNKNOWN.
                foreach (StudyPhase item in Enum.GetValues(typeof(StudyPhase)))
                {
                    if (studyPhase != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                return StudyPhase.UNKNOWN;
            }
        }

        public string GradeStr
        {
            get
            {
                return EnumHelper.GetDescription(eGrade, true);
            }
        }

        public Subject eSubject
        {
            get
            {
                foreach (Subject item in Enum.GetValues(typeof(Subject)))
                {
                    if (subject != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                return Subject.UNKNOWN;
            }
        }

        public string SubjectDescription
        {
            get
            {
                return EnumHelper.GetDescription(eSubject, true);
            }
        }

        public DateTime LastModifyTime
        {
            get
            {
                // Takes the Unix epoch shifted into the machine's local zone and adds time as
                // milliseconds, so time 86400000 reads as one day after that local epoch.
                DateTime java = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime dt = java.AddMilliseconds(time);
                return dt;
            }
        }
    }

    public class CoursewareDetail
    {
        public string id;
        /// <summary>
        /// 后台返回的生命为title,但是和讲义的示意图服用此结构，为了两边名字同步，们改为name
        /// </summary>
        public string name;
        public List<KnowledgePoint> knowledgePoints;
    }

}
