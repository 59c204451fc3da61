/*
 * One timetable entry as sent by the server, with derived properties that pick teacher or student
 * fields. teacherId alone decides which side applies: a non-empty teacherId makes UserId,
 * UserName, DisplayName, Avatar and OnlineStatusDescription use the teacher fields. Lesson type
 * and online status codes become display text, and the millisecond times become local DateTimes.
 * The follower becomes label and phone strings, with placeholders when it is absent.
 */
using sellaVio.UtilityHelper;
using System;

namespace sellaVio.Class.TeacherFlat
{
   public class TimeTableMeta
    {
        #region 从服务器传下来的数据
        /// <summary>
        /// 课程类型
        /// </summary>
        public int lessonType;


        /// <summary>
        /// 课堂开始时间
        /// </summary>
        public double startTime;


        /// <summary>
        /// 课堂结束时间
        /// </summary>
        public double endTime;
        /// <summary>
        /// 获取当前课堂老师配置的课堂统一跟进人，如果没有配置的老师返回的字段为空
        /// </summary>
        public RelationFollower follower;

        public string teacherId;
        public string teacherAvatar;
        /// <summary>
        /// 老师用户名
        /// </summary>
        public string teacherUsername;

        /// <summary>
        /// 老师姓
        /// </summary>
        public string teacherFamilyName;
        /// <summary>
        /// 老师在线状态
        /// </summary>

        public int teacherOnlineStatus;

        public string key;
        public string studentId;
        public string studentUsername;
        public string studentName;

        public string avatar;
        #endregion

        #region 额外数据
        public UserType RequestType
        {
            get
            {
                // Example: an entry with both teacherId and studentId set still counts as a
                // teacher entry, while an empty or null teacherId gives student.
                if(!string.IsNullOrEmpty(teacherId))
                {
                    return UserType.teacher;
                }
                return UserType.student;
            }
        }

        public string UserId
        {
            get
            {
                if(RequestType == UserType.teacher)
                {
                    return teacherId;
                }
                return studentId;
            }
        }

        /// <summary>
        /// 用户名，教师端是老师名，学生端是学生联系人
        /// </summary>
        public string UserName
        {
            get 
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherUsername;
                }
                return studentUsername;
            }
        }


        public string DisplayName
        {
            get
            {
                if(RequestType == UserType.teacher)
                {
                    // Appends the teacher suffix to the family name only; a null family name gives
                    // just the suffix.
                    return teacherFamilyName + "老师";
                }
                return studentName;
            }
        }

        /// <summary>
        /// 用户头像地址
        /// </summary>
        public string Avatar
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherAvatar;
                }
                return avatar;
            }
        }

        public LessonType CurLessonType
        {
            get
            {
                foreach(LessonType item in Enum.GetValues(typeof(LessonType)))
                {
                    if(lessonType != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                // Lesson type numbers that match no member read as QA_LESSON and so show the Q&A
                // text.
                return LessonType.QA_LESSON;
            }
        }

        public string LessonTypeDesription
        {
            get
            {
                // This starting text covers enum members not listed in the switch.
                string res = "试听";
                switch(CurLessonType)
                {
                    case LessonType.FREE_LESSON://免费课         
                        {
                            res = "试听";                                   
                        }
                        break;
                    case LessonType.FORMAL_LESSON://付费课
                        {
                            res = "正式辅导";
                        }
                        break;
                    case LessonType.QA_LESSON:
                        {
                            res = "答疑";
                        }
                        break;
                }
                return res;
            }
        }

        public string OnlineStatusDescription
        {
            get
            {
                // Student-side entries show no status.
                if(RequestType != UserType.teacher)
                {
                    return "";
                }
                string res ="正在辅导";
                // Status numbers that match no case fall into the offline branch together with
                // OFFLINE.
                switch(teacherOnlineStatus)
                {
                    case (int)OnlineStatus.ONLINE:res = "在线";break;
                    case (int)OnlineStatus.INTEACHING:
                        { res = "正在辅导"; 
                            break; 
                        }                    
                    case (int)OnlineStatus.OFFLINE:
                    default:
                        res = "离线";break;
                }
                return res;
            }
        }

        public DateTime StartTime
        {
            get
            {
                // startTime holds milliseconds since the Unix epoch and is added to that epoch
                // shifted into the local zone.
                DateTime java = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime dt = java.AddMilliseconds(startTime);
                return dt;
            }
        }

        public DateTime EndTime
        {
            get
            {
                DateTime java = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime dt = java.AddMilliseconds(endTime);
                return dt;
            }
        }

        public string FollowerString
        {
            get
            {
                // The label is the consultant text unless the lesson is FORMAL_LESSON, and the
                // name falls back to a placeholder. Example: a formal lesson with a null follower
                // gives 班主任:暂无.
                string typedescription = "咨询师";
                string username = "暂无";
                if(CurLessonType == LessonType.FORMAL_LESSON)
                {
                    typedescription = "班主任";
                }

                if(follower != null && !string.IsNullOrEmpty(follower.name))
                {
                    username = follower.name;
                }
                return string.Format("{0}:{1}", typedescription, username);
            }
        }

        public string FollowerPoneString
        {
            get
            {
                // A missing follower and an empty phone both give the same placeholder as the
                // name.
                if (follower == null || string.IsNullOrEmpty(follower.phone))
                {
                    return "暂无";
                }
                return follower.phone;

            }
        }
        #endregion
    }
}
