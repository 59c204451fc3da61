/*
 * Holds data for lesson scheduling, teacher availability, past-lesson lists, knowledge points,
 * lesson journals, used questions and homework reports, mostly as public fields or properties over
 * private backing fields. Most classes carry no logic; the few that do work only on their own
 * members. GetTestQuestionRecord copies its records into fresh objects. TeaAvailablePeriod turns a
 * string type into an enum and flags entries whose class_length is exactly 45, which
 * TeaAvailablePeriodList then tests for and sums across its list. GetHistoryCourseDataRequestParam
 * clamps paging values in its constructor, reports whether the last page came back short and
 * formats a query string from them.
 */
namespace YxFudao_PC.SynerelApi
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps a list of Records and gives back a separate copy of it through GetRecordMetaList.
    /// </summary>
    public class GetTestQuestionRecord
    {
        /// <summary>
        /// Starts as an empty list, so GetRecordMetaList returns an empty list on a new instance;
        /// if the field is later set to null, the Count read in GetRecordMetaList throws
        /// NullReferenceException.
        /// </summary>
        public List<Records> records = new List<Records>();

        /// <summary>
        /// Builds a new list of the same length, making a new Records per entry and copying only
        /// accuracy and time, so a caller can change the returned items without touching
        /// this.records. For example, two records {time 12.5, accuracy 0.8} and {time 30, accuracy
        /// 1} come back as two new objects with the same values, in the same order.
        /// </summary>
        public List<Records> GetRecordMetaList()
        {
            List<Records> list = new List<Records>();
            // Indexing by i keeps the output order equal to the input order; a null element in
            // records makes the field reads below throw.
            for (int i = 0; i < this.records.Count; i++)
            {
                // A new object per entry, rather than adding this.records[i] itself, is what keeps
                // the returned list apart from the stored one.
                Records item = new Records();
                item.accuracy = this.records[i].accuracy;
                item.time = this.records[i].time;
                list.Add(item);
            }
            return list;
        }
    }

    /// <summary>
    /// Plain value pair; time is a double and accuracy a float, and both keep their value when
    /// copied by GetRecordMetaList because they are value types.
    /// </summary>
    public class Records
    {
        public double time;
        public float accuracy;
    }
    /// <summary>
    /// 绑定关系类
    /// </summary>
    public class Relationship
    {
        /// <summary>
        /// 关系
        /// </summary>
        public BoundRelationship ship = BoundRelationship.NORMAL;
    }
    /// <summary>
    /// 关注者
    /// </summary>
    public class FollowerInfo
    {
        /// <summary>
        /// 关注者id
        /// </summary>
        public string id;
        /// <summary>
        /// 用户类型
        /// </summary>
        public int type;
        /// <summary>
        /// 姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 电话
        /// </summary>
        public string phone;
        /// <summary>
        /// 用户名
        /// </summary>
        public string username;
    }

    /// <summary>
    /// 绑定的对象的信息
    /// </summary>
    public class RelationshipInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id;
        /// <summary>
        /// 手机号
        /// </summary>
        public string username;
        /// <summary>
        /// 姓
        /// </summary>
        public string familyName;
        /// <summary>
        /// 学科
        /// </summary>
        public int subject;
    }

    /// <summary>
    /// 预约课程的课程信息
    /// </summary>
    public class SubscribeClassTime
    {
        /// <summary>
        /// 课程时间
        /// </summary>
        public long begin;
        /// <summary>
        /// 课程时间
        /// </summary>
        public int period;
    }
    /// <summary>
    /// 预约课程
    /// </summary>
    public class SubscribeClass
    {
        /// <summary>
        /// 被预约的老师Id
        /// </summary>
        public string teacherId;
        /// <summary>
        /// 课程列表
        /// </summary>
        public List<SubscribeClassTime> classes;
    }
    /// <summary>
    /// 取消已经预约的课程
    /// </summary>
    public class CancelSubscribeItem
    {
        /// <summary>
        /// Both members are strings with no initializer, so a new instance holds null in each until
        /// assigned.
        /// </summary>
        public string teacherId;
        public string key;
    }
    /// <summary>
    /// 查看学生是否已经预约
    /// </summary>
    public class StuAppointmentFlag
    {
        /// <summary>
        /// Defaults to false, so a new instance reads as not reserved until a value is assigned.
        /// </summary>
        public bool isReserved;
    }
    /// <summary>
    /// 获取已经预约的学生
    /// </summary>
    public class AppointmentsLightweight
    {
        /// <summary>
        /// 学生名字
        /// </summary>
        public string name;
        /// <summary>
        /// 年级
        /// </summary>
        public Grade grade;
        /// <summary>
        /// 科目
        /// </summary>
        public Subject sbuject;
    }
    /// <summary>
    /// 获取指定时间段的排课表
    /// </summary>
    public class TeaTimeTable
    {
        /// <summary>
        /// TeaTimeTable and TeaFreeTime each carry a string key; nothing in these classes links the
        /// two.
        /// </summary>
        public string key;
        /// <summary>
        /// Typed as the LessonType enum here, whereas HistoryCourseLessons holds lessonType as an
        /// int and GetHistoryCourseDataRequestParam as a string, so values move between them only
        /// through explicit conversion.
        /// </summary>
        public LessonType lessonType;
        public string studentId;
        /// <summary>
        /// startTime and endTime are stored as given; this class does no check on their order or
        /// range.
        /// </summary>
        public long startTime;
        public long endTime;
    }
    /// <summary>
    /// 获取指定时间段的空余时间列表
    /// </summary>

    public class TeaFreeTime
    {
        public string key;
        /// <summary>
        /// dayOfWeek is a string rather than the System.DayOfWeek enum, and startOfDay has a
        /// separate text form in startOfDayText; nothing here derives one field from another, so
        /// they can disagree.
        /// </summary>
        public string dayOfWeek;
        public long startOfDay;
        public string startOfDayText;
        /// <summary>
        /// Both offsets are kept apart from startOfDay as longs; this class does no arithmetic
        /// joining them.
        /// </summary>
        public long startOffsetMilliseconds;
        public long endOffsetMilliseconds;
    }
    /// <summary>
    /// 获取老师可预约时间段内的全部可预约课程的时间
    /// </summary>
    public class TeaAvailablePeriod
    {
        /// <summary>
        /// Read by the Type property, which matches it case-sensitively against lowercase enum
        /// names.
        /// </summary>
        public string type;
        /// <summary>
        /// Read by IsExist45periods, which only tests it for equality with 45.
        /// </summary>
        public int class_length;
        /// <summary>
        /// Summed by TeaAvailablePeriodList.NumsOf45Period for the entries whose class_length is
        /// 45.
        /// </summary>
        public int count;
        /// <summary>
        /// True only when class_length is exactly 45; 40, 90 or the default 0 all give false.
        /// </summary>
        public bool IsExist45periods
        {
            get
            {return class_length == 45;}
        }
        /// <summary>
        /// Recomputed on each read from the string type, so changing type changes the result at
        /// once; nothing is cached.
        /// </summary>
        public TeaAvailablePeriodsType Type
        {
            get
            {
                // The enum name is lowercased and compared with == on the raw string, so "bound"
                // maps to BOUND and "standard" to STANDARD, while "Bound" or " bound" do not match
                // either branch.
                if (type == TeaAvailablePeriodsType.BOUND.ToString().ToLower()) return TeaAvailablePeriodsType.BOUND;
                else if (type == TeaAvailablePeriodsType.STANDARD.ToString().ToLower()) return TeaAvailablePeriodsType.STANDARD;
                // Fallback for every other value, including null, an empty string and mixed-case
                // spellings, so an unknown type is treated as TEACHER rather than rejected.
                return TeaAvailablePeriodsType.TEACHER;
            }
        }
    }

    /// <summary>
    /// Groups one teacherId with that teacher's availability entries and answers two questions
    /// about the 45-length entries among them.
    /// </summary>
    public class TeaAvailablePeriodList
    {
        public string teacherId;
        /// <summary>
        /// No initializer, so it stays null until assigned; both properties below check for null
        /// and empty before touching it.
        /// </summary>
        public List<TeaAvailablePeriod> teaAvailablePeriods;

        /// <summary>
        /// True when at least one entry has class_length 45; false for a null or empty list.
        /// </summary>
        public bool IsExist45periods
        {
            get
            {
                // The early return keeps Find from being called on a null list, and for an empty
                // list skips a call that would give false anyway.
                if (teaAvailablePeriods == null || teaAvailablePeriods.Count <= 0) return false;
                // Find returns the first matching element or null, so a non-null result means a
                // match exists; a null element in the list makes the lambda throw
                // NullReferenceException.
                return teaAvailablePeriods.Find(p => p.IsExist45periods) != null;
            }
        }

        /// <summary>
        /// Adds up count over the entries whose class_length is 45, ignoring all others. For
        /// entries {45, count 2}, {30, count 5} and {45, count 3} the result is 2 + 3 = 5; a null
        /// or empty list gives 0.
        /// </summary>
        public int NumsOf45Period
        {
            get
            {
                if (teaAvailablePeriods == null || teaAvailablePeriods.Count <= 0)
                {
                    return 0;
                }
                // The delegate below captures this local, so its += writes back to nums, and the
                // value read on return is the full total.
                int nums = 0;
                // FindAll first builds a filtered list, then ForEach walks it; entries with any
                // other class_length never reach the sum.
                teaAvailablePeriods.FindAll(p=>p.IsExist45periods).ForEach(delegate(TeaAvailablePeriod item) {
                    nums += item.count;
                });
                return nums;
            }
        }
    }

    /// <summary>
    /// Groups the scheduling settings: entering class, cancelling, the remaining alConfig, and when
    /// lesson reports are due. None of the members has an initializer, so any of them can be null
    /// when read.
    /// </summary>
    public class SubcribeConfig
    {
        public EnterClassConfig ecrConfig;
        public CancelSubcribeClassConfig clConfig;
        public AboutSubcribeConfig alConfig;
        /// <summary>
        /// 课评提醒时间
        /// </summary>
        public LessonReportNoticeTime lessonReportNoticeTime;
    }

    /// <summary>
    /// Reuses EnterClassConfig and LessonReportNoticeTime from SubcribeConfig, so a change to
    /// either of those types affects both configurations.
    /// </summary>
    public class TeacherClassTimeConfig
    {
        public EnterClassConfig ecrConfig;

        /// <summary>
        /// Plain int with no initializer; it holds 0 until assigned.
        /// </summary>
        public int qcNoticeTime;
        public LessonReportNoticeTime lessonReportNoticeTime;
    }

    /// <summary>
    /// Two ints with no unit or range given in code; both start at 0.
    /// </summary>
    public class EnterClassConfig
    {
        public int before;
        public int after;
    }

    /// <summary>
    /// Has the same single int member as AboutSubcribeConfig but is a separate type, so the two
    /// cannot be swapped without conversion.
    /// </summary>
    public class CancelSubcribeClassConfig
    {
        public int after;
    }

    public class AboutSubcribeConfig
    {
        public int after;
    }

    /// <summary>
    /// Both ints start at 0; formalLesson and freeLesson are set independently.
    /// </summary>
    public class LessonReportNoticeTime
    {
        /// <summary>
        /// 正式课程课评生成时间
        /// </summary>
        public int formalLesson;
        /// <summary>
        /// 试听课课评生成时间
        /// </summary>
        public int freeLesson;
    }

    /// <summary>
    /// Carries a single notify type setting.
    /// </summary>
    public class SubscribeNotify
    {
        /// <summary>
        /// Starts at 2 rather than int's default 0, so a new instance carries 2 until a caller or a
        /// later assignment replaces it.
        /// </summary>
        public int notifyType = 2;
    }

    /// <summary>
    /// Holds a total and a lesson list behind plain get/set properties that only read and write the
    /// backing fields.
    /// </summary>
    public class RootHistoryCourseObj
    {
        private int _total;
        /// <summary>
        /// No initializer, so lessons is null until set, unlike
        /// GetHistoryCourseDataRequestParam.lessons, which starts as an empty list.
        /// </summary>
        private List<Lessons> _lessons;
        public int total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }
        public List<Lessons> lessons
        {
            get
            {
                return this._lessons;
            }
            set
            {
                this._lessons = value;
            }
        }
    }

    /// <summary>
    /// Has the same eighteen member names and types as HistoryCourseLessons, but as properties over
    /// private fields instead of public fields; adding a member to one does not add it to the
    /// other.
    /// </summary>
    public class Lessons
    {
        private int _lessonType;
        private string _lessonId;
        private string _coursePlanId;
        private string _lessonName;
        private long _startTime;
        private long _endTime;
        private int _duration;
        private bool _isPostLessonReportReady;
        private int _studentJudgementScore;
        private string _studentJudgementComment;
        private string _teacherComment;
        private int _realPeriods;
        private bool _hadJournal;
        private string _studentId;
        private string _studentName;
        private string _avatar;
        private bool _isPlaybackReady;
        private bool _isFdReportReady;
        public int lessonType
        {
            get
            {
                return this._lessonType;
            }
            set
            {
                this._lessonType = value;
            }
        }
        public string lessonId
        {
            get
            {
                return this._lessonId;
            }
            set
            {
                this._lessonId = value;
            }
        }
        public string coursePlanId
        {
            get
            {
                return this._coursePlanId;
            }
            set
            {
                this._coursePlanId = value;
            }
        }
        public string lessonName
        {
            get
            {
                return this._lessonName;
            }
            set
            {
                this._lessonName = value;
            }
        }
        public long startTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                this._startTime = value;
            }
        }
        public long endTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                this._endTime = value;
            }
        }
        public int duration
        {
            get
            {
                return this._duration;
            }
            set
            {
                this._duration = value;
            }
        }
        public bool isPostLessonReportReady
        {
            get
            {
                return this._isPostLessonReportReady;
            }
            set
            {
                this._isPostLessonReportReady = value;
            }
        }
        public int studentJudgementScore
        {
            get
            {
                return this._studentJudgementScore;
            }
            set
            {
                this._studentJudgementScore = value;
            }
        }
        public string studentJudgementComment
        {
            get
            {
                return this._studentJudgementComment;
            }
            set
            {
                this._studentJudgementComment = value;
            }
        }
        public string teacherComment
        {
            get
            {
                return this._teacherComment;
            }
            set
            {
                this._teacherComment = value;
            }
        }
        public int realPeriods
        {
            get
            {
                return this._realPeriods;
            }
            set
            {
                this._realPeriods = value;
            }
        }
        public bool hadJournal
        {
            get
            {
                return this._hadJournal;
            }
            set
            {
                this._hadJournal = value;
            }
        }
        public string studentId
        {
            get
            {
                return this._studentId;
            }
            set
            {
                this._studentId = value;
            }
        }
        public string studentName
        {
            get
            {
                return this._studentName;
            }
            set
            {
                this._studentName = value;
            }
        }
        public string avatar
        {
            get
            {
                return this._avatar;
            }
            set
            {
                this._avatar = value;
            }
        }
        public bool isPlaybackReady
        {
            get
            {
                return this._isPlaybackReady;
            }
            set
            {
                this._isPlaybackReady = value;
            }
        }
        public bool isFdReportReady
        {
            get
            {
                return this._isFdReportReady;
            }
            set
            {
                this._isFdReportReady = value;
            }
        }
    }

    /// <summary>
    /// Same four members, names and types as UsedCoursewares, exposed as properties instead of
    /// fields.
    /// </summary>
    public class UsedCoursewaresObj
    {
        private string _id;
        private int _type;
        private string _name;
        private string _url;
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        public string url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }
    }

    /// <summary>
    /// Same four members, names and types as Homework, exposed as properties instead of fields.
    /// </summary>
    public class HomeworkObj
    {
        private string _id;
        private long _postTime;
        private long _answerTime;
        private long _judgeTime;
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public long postTime
        {
            get
            {
                return this._postTime;
            }
            set
            {
                this._postTime = value;
            }
        }
        public long answerTime
        {
            get
            {
                return this._answerTime;
            }
            set
            {
                this._answerTime = value;
            }
        }
        public long judgeTime
        {
            get
            {
                return this._judgeTime;
            }
            set
            {
                this._judgeTime = value;
            }
        }
    }

    /// <summary>
    /// Same three members, names and types as KnowledgePoints, exposed as properties instead of
    /// fields.
    /// </summary>
    public class KnowledgePointsObj
    {
        private int _type;
        private string _id;
        private string _name;
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
    }

    /// <summary>
    /// Holds the paging inputs for a history-lesson query, the page of lessons that comes back, and
    /// helpers that read both.
    /// </summary>
    public class GetHistoryCourseDataRequestParam
    {
        /// <summary>
        /// Kept as a string and written into the query text as it is, with no check or encoding.
        /// </summary>
        public string lessonType;

        public string studentId;

        /// <summary>
        /// searchContent and studentId are not written into GetHistoryCourseParamStr, so setting
        /// them has no effect on that string.
        /// </summary>
        public string searchContent;

        public int start;

        public int limit;

        /// <summary>
        /// Not set by the constructor and not read by HasQueryAll or GetHistoryCourseParamStr; it
        /// stays 0 until assigned.
        /// </summary>
        public int total;

        /// <summary>
        /// Starts empty, so HasQueryAll reads true on a new instance, because 0 is less than any
        /// limit of at least 1.
        /// </summary>
        public List<HistoryCourseLessons> lessons = new List<HistoryCourseLessons>();

        /// <summary>
        /// The only constructor, so every instance built in code goes through its clamping. For
        /// example, (-5, 0, "1") gives start 0 and limit 20, and (40, 10, "1") keeps start 40 and
        /// limit 10.
        /// </summary>
        public GetHistoryCourseDataRequestParam(int start, int limit, string lessonType)
        {
            this.start = start;
            // The parameter named start hides the field, so this test reads the argument; the
            // outcome is the same as testing the field just assigned.
            if (start < 0)
            {
                this.start = 0;
            }

            this.limit = limit;
            // Any limit of 0 or below becomes 20, which keeps limit at least 1 for HasQueryAll's
            // comparison.
            if (limit < 1)
            {
                this.limit = 20;
            }

            // Stored without a check, so null is kept and later appears in the query string as an
            // empty value.
            this.lessonType = lessonType;
        }

        /// <summary>
        /// True when the page came back shorter than limit, read as there being no further page.
        /// With limit 20, 13 lessons give true and 20 give false; null lessons give false.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                // A full page gives false even if it was the last one, so a caller stops only
                // after a later request returns a short or empty page.
                if (this.lessons != null && this.lessons.Count < this.limit)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Builds the paging query text from lessonType, start and limit, in that order.
        /// </summary>
        public string GetHistoryCourseParamStr
        {
            get
            {
                // string.Format writes a null lessonType as an empty value, giving "types="
                // followed by the rest.
                string text = string.Format("types={0}", this.lessonType);
                // With lessonType "1", start 0 and limit 20 the full result is
                // "types=1&start=0&limit=20"; no leading "?" is added.
                text += string.Format("&start={0}&limit={1}", this.start, this.limit);
                return text;
            }
        }
    }

    /// <summary>
    /// Element type of GetHistoryCourseDataRequestParam.lessons; its members are public fields
    /// matching Lessons one for one.
    /// </summary>
    public class HistoryCourseLessons
    {
        public int lessonType;

        public string lessonId;

        public string coursePlanId;

        public string lessonName;

        public long startTime;

        public long endTime;

        public int duration;

        public bool isPostLessonReportReady;

        public int studentJudgementScore;

        public string studentJudgementComment;

        public string teacherComment;

        public int realPeriods;

        public bool hadJournal;

        public string studentId;

        public string studentName;

        public string avatar;

        public bool isPlaybackReady;

        public bool isFdReportReady;
    }

    /// <summary>
    /// Field version of UsedCoursewaresObj, with the same member names and types.
    /// </summary>
    public class UsedCoursewares
    {
        public string id;

        public int type;

        public string name;

        public string url;
    }

    /// <summary>
    /// Field version of HomeworkObj, with the same member names and types.
    /// </summary>
    public class Homework
    {
        public string id;

        public long postTime;

        public long answerTime;

        public long judgeTime;

    }

    /// <summary>
    /// Field version of KnowledgePointsObj, with the same member names and types.
    /// </summary>
    public class KnowledgePoints
    {
        public int type;

        public string id;

        public string name;

    }

    /// <summary>
    /// Names one knowledge point by key within a course, together with a teacher id; all three are
    /// strings that start as null.
    /// </summary>
    public class KnowledgeChange
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string courseId;

        /// <summary>
        /// 知识点Id
        /// </summary>
        public string key;

        /// <summary>
        /// 老师Id
        /// </summary>
        public string teacherId;
    }

    /// <summary>
    /// Holds a knowledge point's name and type codes together with its list of before-and-after
    /// score records.
    /// </summary>
    public class KnowledgeChangeResponseData
    {

        /// <summary>
        /// 知识点名称
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string name;
        /// <summary>
        /// 类型
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int type;//-1陌生，0已掌握，1已学习，2未学习       
        /// <summary>
        /// Held apart from type; nothing here ties the two codes together.
        /// </summary>
        public int currentPlan;//当前掌握程度
        /// <summary>
        /// No initializer, so it is null until set; each entry pairs preScore with score for one
        /// time value.
        /// </summary>
        public List<AcknowledgeRecord> acknowledgeRecord;
    }
    /// <summary>
    /// One score change: preScore before and score after, tied to a time value; nothing here
    /// computes the difference.
    /// </summary>
    public class AcknowledgeRecord
    {
        /// <summary>
        /// 课程上完时间
        /// </summary>
        public long time;
        /// <summary>
        /// 课程前知识点分数
        /// </summary>
        public int preScore;
        /// <summary>
        /// 课程后知识点分数
        /// </summary>
        public int score;
    }
    /// <summary>
    /// 课程知识点清单获取请求
    /// </summary>
    public class ALLHistoryCourseKnowledgeList
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string courseId;
        /// <summary>
        /// 老师id
        /// </summary>
        public string teacherId;
    }

    /// <summary>
    /// 课程知识点清单获取响应体
    /// </summary>
    public class ALLHistoryCourseKnowledgeListResponseData
    {
        /// <summary>
        /// 课程知识点集合
        /// </summary>
        /// <value> List<KnowledgePointList>. </value>
        /// <returns> List<KnowledgePointList>.</returns>
        public List<ALLHistoryCourseKnowledgePointList> knowledgePointList;
    }

    /// <summary>
    /// 获取课程知识点集合 元素
    /// </summary>
    public class ALLHistoryCourseKnowledgePointList
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string lessonId;
        /// <summary>
        /// 课程时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long attendDate;
        /// <summary>
        /// No initializer, so it is null until assigned; each element carries its own pre and
        /// current scores.
        /// </summary>
        public List<KonwledgeInfos> knowledgeInfos;
    }

    /// <summary>
    /// Pairs the earlier score with the current one for a single named point, plus a separate
    /// currentPlan value; the class does not compare them.
    /// </summary>
    public class KonwledgeInfos
    {
        /// <summary>
        /// 名称
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string name;
        /// <summary>
        /// 上一次掌握程度
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int preAcknowledgeScore;
        /// <summary>
        /// 本次掌握程度分数
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int currentAcknowledgeScore;
        /// <summary>
        /// 当前掌握程度
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int currentPlan;
    }

    /// <summary>
    /// 知识点接口返回
    /// </summary>
    public class KnowledgePointList
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string courseId;
        /// <summary>
        /// 老师id
        /// </summary>
        public string teacherId;
    }

    /// <summary>
    /// 课程知识点列表响应体
    /// </summary>
    public class KnowledgePointListResponseData
    {
        /// <summary>
        /// 课程知识点用详细信息
        /// </summary>
        /// <value> List<KnowledgePointListInfo>. </value>
        /// <returns> List<KnowledgePointListInfo>.</returns>
        public List<KnowledgePointListInfo> knowledgePointListInfo;
    }
    /// <summary>
    /// 课程知识点单个元素
    /// </summary>
    public class KnowledgePointListInfo
    {
        /// <summary>
        /// 知识点Id
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string key;

        /// <summary>
        /// 课程名称
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string name;
        /// <summary>
        /// 类型
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int type;
        /// <summary>
        /// 上一次掌握程度
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int preAcknowledgeScore;
        /// <summary>
        /// 本次掌握程度分数
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int currentAcknowledgeScore;
        /// <summary>
        /// 课程掌握时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long lastAcknowledgeUpdateTime;
        /// <summary>
        /// 当前掌握程度
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int currentPlan;
        /// <summary>
        /// 程度被修改时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long lastPlanUpdateTime;
        /// <summary>
        /// 知识点学习时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long studyTime;
    }
    /// <summary>
    /// 课程知识点单位添加请求
    /// </summary>
    public class AddKonwledgePoint
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string courseId;
        /// <summary>
        /// 课程名称
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string name;
        /// <summary>
        /// 类型 -1陌生，0已掌握，1已学习，2未学习
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int type;
        /// <summary>
        /// 默认掌握程度，类型需要是知识点时才需传
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int currentPlan;
        /// <summary>
        /// 课程前掌握程度分数：17；类型需要是知识点时才需传
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int preAcknowledgeScore;
        /// <summary>
        /// 课程里时间：17；课程试听与正式课程，那么类型不可以是知识点，知识点的类型可以是陌生，已掌握，或者未学习，已学习可以是非知识点类型，这种传课程Id
        /// </summary>
        /// <value> int. </value>
        /// <returns> int.</returns>
        public int currentAcknowledgeScore;
        /// <summary>
        /// 开课时间：课程试听与正式课程，那么类型不可以是知识点，知识点的类型可以是陌生，已掌握，或者未学习，已学习可以是非知识点类型，这种传时间
        /// </summary>
        /// <value> long. </value>
        /// <returns> long.</returns>
        public long lessonAttendTime;
    }

    /// <summary>
    /// 课程知识点量大添加请求响应体
    /// </summary>
    public class AddKonwledgePointResponseData
    {
        /// <summary>
        /// 增加的知识点Id
        /// </summary>
        /// <value> string. </value>
        /// <returns> string.</returns>
        public string key;
    }

    /// <summary>
    /// 课程知识点删除请求
    /// </summary>
    public class DeleteKonwledgePoint
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string courseId;
        /// <summary>
        /// 知识点Id
        /// </summary>
        public string key;
    }

    /// <summary>
    /// 课程知识点修改请求
    /// </summary>
    public class EditKnowledgePointProgress
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string courseId;
        /// <summary>
        /// 课程Id
        /// </summary>
        public string lessonId;
        /// <summary>
        /// 知识点Id
        /// </summary>

        public string key;
        /// <summary>
        /// 上次掌握程度分数
        /// </summary>
        /// <returns></returns>
        public int preAcknowledgeScore;
        /// <summary>
        /// 本次掌握程度分数
        /// </summary>
        /// <returns></returns>
        public int currentAcknowledgeScore;
        /// <summary>
        /// 当前掌握程度
        /// </summary>
        public int currentPlan;

    }

    /// <summary>
    /// 课节详情课堂表现响应解析体
    /// </summary>
    public class GetSomeOneLessonJournal
    {
        /// <summary>
        /// 课堂积极性
        /// </summary>
        public int positiveDegree;
        /// <summary>
        /// 理解程度
        /// </summary>
        public int comprehensionAcceptance;
        /// <summary>
        /// 后续建议
        /// </summary>
        public string suggestion;
        /// <summary>
        /// 出勤
        /// </summary>
        public int attend;
        /// <summary>
        /// 网络状况
        /// </summary>
        /// <returns></returns>
        public int networkCondition;
        /// <summary>
        /// 注意力
        /// </summary>
        public int concentration;
        /// <summary>
        /// 反应
        /// </summary>
        public int reaction;
        /// <summary>
        /// 作业情况
        /// </summary>
        public int homework;
        /// <summary>
        /// 作业正确率
        /// </summary>
        public int homeworkAccuracyPercentage;
        /// <summary>
        /// 其他备注
        /// </summary>
        public string annotation;
        /// <summary>
        /// 课程评价
        /// </summary>
        public StageEvaluation stageEvaluation;

    }

    /// <summary>
    /// Type of GetSomeOneLessonJournal.stageEvaluation, which has no initializer, so a journal's
    /// stageEvaluation can be null.
    /// </summary>
    public class StageEvaluation
    {
        /// <summary>
        /// 课程内容
        /// </summary>
        public string content;
        /// <summary>
        /// 课程结果
        /// </summary>
        public string result;
        /// <summary>
        /// 课程评价
        /// </summary>
        public string analysis;
    }

    /// <summary>
    /// 课节Id
    /// </summary>
    public class CourseID
    {
        /// <summary>
        /// 课节Id
        /// </summary>
        public string courseId;
    }

    /// <summary>
    /// 课节详情课程什么信息
    /// </summary>
    public class LessonDetail
    {
        /// <summary>
        /// 课程Id
        /// </summary>
        public string id;
        /// <summary>
        /// 课程名称
        /// </summary>
        public string name;
        /// <summary>
        /// 课程顺序
        /// </summary>
        public int order;
        /// <summary>
        /// 教师Id
        /// </summary>
        public string teacherId;
        /// <summary>
        /// 教师Username
        /// </summary>
        public string teacherUsername;
        /// <summary>
        /// 教师Name
        /// </summary>
        public string teacherName;
        /// <summary>
        /// 学生Id
        /// </summary>
        public string studentId;
        /// <summary>
        /// 学生Name
        /// </summary>
        public string studentName;
    }

    /// <summary>
    /// 课节详情课程课评推送提醒请求
    /// </summary>
    public class RemindNextCheckEvaluate
    {
        /// <summary>
        /// 课节Id
        /// </summary>
        public string lessonId;

    }

    /// <summary>
    /// 课节详情课程使用的试题响应解析体
    /// </summary>
    public class GetLessonUsedQuestions
    {
        /// <summary>
        /// 记录数
        /// </summary>
        public int total;
        /// <summary>
        /// total is a separate int; this class does not tie it to questions.Count, and questions is
        /// null until assigned.
        /// </summary>
        public List<UsedQuestions> questions;
    }
    /// <summary>
    /// One question used in a lesson, with its detail in a nested DetailInfo and the student's
    /// answer as a string beside it.
    /// </summary>
    public class UsedQuestions
    {
        public string sessionResourceId;
        public int pictureFrom;
        public long sendTime;
        public DetailInfo detailInfo;
        public string studentAnswer;
        public int teacherScore;
        /// <summary>
        /// Both offsets are strings, not numbers, so any arithmetic on them needs parsing first.
        /// </summary>
        public string sessionSrartOffset;
        public string sessionEndOffset;
    }
    /// <summary>
    /// Every member is a string except style, so list-like content such as urls or options arrives
    /// as single strings that need further parsing.
    /// </summary>
    public class DetailInfo
    {
        public int style;
        public string examinationSite;
        public string solutions;
        public string stems;
        public string correctAnswer;
        public string url;
        public string analysis;
        public string text;
        public string title;
        public string image;
        public string id;
        public string urls;
        public string options;
        public string answer;
        public string xbAnswers;
    }

    /// <summary>
    /// 课节详情获取课后作业报告请求
    /// </summary>
    public class GetHomeworkReport
    {
        /// <summary>
        /// 作业Id
        /// </summary>
        public string homeworkId;

    }

    /// <summary>
    /// 课节详情获取课后作业报告响应体
    /// </summary>
    public class GetHomeworkReportResultData
    {
        /// <summary>
        /// 名称
        /// </summary>
        /// <returns></returns>
        public string name;
        /// <summary>
        /// 准确率
        /// </summary>
        /// <returns></returns>
        public double accuracy;
        /// <summary>
        /// 科目
        /// </summary>
        public string subject;
        /// <summary>
        /// 作业时间
        /// </summary>
        /// <returns></returns>
        public long doExcTime;
        /// <summary>
        /// 作业试题集合
        /// </summary>
        /// <returns></returns>
        public List<HomeworkReportQuestion> questions;
        /// <summary>
        /// 奖励记录
        /// </summary>
        /// <returns></returns>
        public List<HomeworkReportCreditRecords> creditRecords;
    }
    /// <summary>
    /// A new instance holds checkResult 0 until assigned, which is one of the listed result codes,
    /// not the unmarked -1.
    /// </summary>
    public class HomeworkReportQuestion
    {
        /// <summary>
        /// 试题Id
        /// </summary>
        /// <returns></returns>
        public string id;
        /// <summary>
        /// 作业批改结果
        /// </summary>
        /// <returns></returns>
        public int checkResult;//-1未批改，1正确，0错误

    }
    /// <summary>
    /// Each record holds a finished flag, a description and a number; a new instance reads as not
    /// finished with number 0.
    /// </summary>
    public class HomeworkReportCreditRecords
    {
        /// <summary>
        /// 是否完成
        /// </summary>
        /// <returns></returns>
        public bool isFinished;
        /// <summary>
        /// 描述
        /// </summary>
        /// <returns></returns>
        public string desc;
        /// <summary>
        /// 数量
        /// </summary>
        /// <returns></returns>
        public int number;

    }
}
