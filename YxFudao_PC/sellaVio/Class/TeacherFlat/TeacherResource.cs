/*
 * One teaching resource from the server. Its integer type, grade and subject codes are mapped to
 * enums and description text on each read, and its createTime in milliseconds becomes a local
 * DateTime. Each mapping returns the first enum member with the same number, or a fallback member
 * otherwise. localSaveFullPath and showMode take no part in the mapping and start as null and
 * Grayimg.
 */
using sellaVio.UtilityHelper;
using System;

namespace sellaVio.Class.TeacherFlat
{
    public class TeacherResource
    {
        public string id;
        public int type;
        public string fileType;
        public string url;
        public string title;
        public int subject;
        public int grade;
        public bool isFavorite;
        public long createTime;

        public int status;

        /// <summary>
        /// 服务器返回对应的资源类型
        /// </summary>
        public ResourceType ResType
        {
            get
            {
                // A type with no matching ResourceType member reads as NONE.
                foreach(ResourceType item in Enum.GetValues(typeof(ResourceType)))
                {
                    if(type != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                return ResourceType.NONE;
            }
        }

        public GradeForTeacher eGrade
        {
            get
            {
                // Unmatched grade codes read as GradeForTeacher.UNKOWN, whose description GradeStr
                // then returns.
                foreach(GradeForTeacher item in Enum.GetValues(typeof(GradeForTeacher)))
                {
                    if(grade != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                return GradeForTeacher.UNKOWN;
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
                foreach(Subject item in Enum.GetValues(typeof(Subject)))
                {
                    if(subject != (int)item)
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
                // Same conversion as in Courseware: createTime milliseconds are added to the Unix
                // epoch shifted into local time, so createTime 0 reads as that local epoch.
                DateTime java = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime dt = java.AddMilliseconds(createTime);
                return dt;
            }
        }

        //本地保存文件路径
        public string localSaveFullPath;
        //显示方式
        public ResShowMode showMode = ResShowMode.Grayimg;
    }
}
