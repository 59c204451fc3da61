/*
 * Defines the request and response shapes exchanged with the server's HTTP API. Most types are
 * plain public fields filled from JSON or serialized into it, plus read-only properties that turn
 * raw ints, millisecond timestamps and nullable strings into enums, local DateTimes and display
 * text. Every enum-mapping property uses the same approach: scan all values of the enum, return
 * the one whose int or name matches, and otherwise return a fixed fallback.
 * OnlineCoursewareDetail.GenerateImageMetaList flattens a courseware's cards, targets, summaries,
 * category knowledge points and questions into one ordered LessonImgMeta list, each entry with a
 * remote URL and a local save path. While it builds the question entries, it also fills each
 * question's style, answers and options through
 * WithinLessonQuestion.SetSelectedQuesitonRelatedInfo.
 */
using System;
using System.Collections.Generic;
using TalveLix;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    public class HttpResponseResult
    {
        /// <summary>
        /// code starts at -1 and msg at an empty string, so a result whose response never set them
        /// still has non-null values; data carries the payload as an untyped object.
        /// </summary>
        public int code = -1;
        public string msg = "";
        public object data;
        public object finaleObj;

        public ErrorCode CurrentErrorType
        {
            get
            {
                // Scans every defined ErrorCode value on each read, so a code with no matching
                // member falls through to NO_ITEM_NOW.
                foreach (ErrorCode j in Enum.GetValues(typeof(ErrorCode)))
                {
                    if (code == (int)j)
                    {
                        return j;
                    }
                }
                return ErrorCode.NO_ITEM_NOW;
            }
        }

        public override string ToString()
        {
            // Serializes the whole object through JsonHelper, so log output shows every public
            // field, including data and finaleObj.
            return JsonHelper.SerializeObject(this);
        }
    }

    /// <summary>
    /// login
    /// </summary>

    public class UserLoginSessionData
    {
        public string username;
        public string password;
        public bool rememberMe;
        public int userType;
        public int deviceType;
        public int reCaptcha;
        public string captchaId;
    }

    public class LoginSessionResponseData
    {
        /// <summary>
        /// The properties below read teacherBasic first and use beBasic only when teacherBasic is
        /// null, so a response carrying both is treated as a teacher's.
        /// </summary>
        public int code;
        public string id;
        public string sid;
        public string username;
        public UserType uType_ADD;
        public BasicInfo_Teacher teacherBasic;
        public BasicInfo_Be beBasic;
        public string type; //学科
        public string subject;
        public string token;//可以保存用作后续重登陆使用，暂时用不到，下面有sid也可使用

        public string SID
        {
            get
            {
                // Turns a null or empty sid into an empty string, so callers never receive null.
                if (string.IsNullOrEmpty(sid))
                { 
                    return "";
                }
                else
                {
                    return sid;
                }
            }
        }

        public string Avatar_ADD
        {
            get
            {
                string res = "";
                // Because this is an else-if, a non-null teacherBasic whose avatar is null yields
                // "" even if beBasic holds an avatar; the final check turns any null into "".
                if (teacherBasic != null)
                {
                    res = teacherBasic.avatar;
                }
                else if (beBasic != null)
                {
                    res = beBasic.avatar;
                }
                if (res == null) res = "";
                return res;
            }
        }

        public string RealName_ADD
        {
            get
            {
                string res = "";
                if (teacherBasic != null)
                {
                    // For a teacher, familyName and givenName are joined with no separator only
                    // when both are non-empty; for example "Li" + "Ming" gives "LiMing", while an
                    // empty givenName falls back to name. For beBasic only name is used.
                    if (string.IsNullOrEmpty(teacherBasic.familyName)||string.IsNullOrEmpty(teacherBasic.givenName))
                    {
                        res = teacherBasic.name;
                    }
                    else
                        res = teacherBasic.familyName + teacherBasic.givenName;
                }
                else if (beBasic != null)
                {
                    res = beBasic.name;
                }
                if (res == null) res = "";
                return res;
            }
        }
    }

    public class SayHiData
    {
        public string appVersion;
        public int deviceType = 3;//设备类型 0：未知 1：ios 2：android 3：windows
    }

    public class BasicInfo_Teacher
    {
        public string id;
        public string name;//可为空
        public string avatar;
        public string familyName;
        public string givenName;
        public int sex;//0:为空或未知 1：男 2：女
        public string QQ;
        public string birthday; //2014-11-30生日
        public string locale; //地区 手机号前三位所属地区
    }
    public class Notify//通知列表
    {
        public OneTimeNotifyType type;//通知类型：0. 软件升级 1. 领取课时 2. 领取优惠券 3. 报名 4. 优惠券即将过期
        public bool isNeed;//是否需要提示：false或不存在不需要，true需要
    }

    // be学生的个人信息
    public class BasicInfo_Be
    {
        public string avatar;// 头像
        public string name;// 姓名
        public int sex; // 0:为空或未知,1:男  2:女
        public int grade;//年级
        public object locale;//地区  手机号前三位所属地区
        public string schoolName;//学校名称
        public List<Notify> notify;//通知列表
    }
    //老师在线状态
    public class OnlineStatusTeacher
    {
        public int onlineStatus;//老师的在线状态
    }
    public class UsernameInfoConversion
    {
        public string username;
        public string id;
        public string avatar;
        public string realname;
        public string displayName;
        public string name;
        public string familyName;
        /// <summary>
        /// ShowName branches on this field, so it has to be set before ShowName is read.
        /// </summary>
        public UserType requestType; //用于设置当前请求类型，也就是谁的username

        public string ShowName
        {
            get
            {
                // For a teacher request, a null or empty displayName is replaced with "" in the
                // field itself and then returned. Any other requestType returns name unchanged,
                // which may be null.
                if (requestType == UserType.teacher)
                {
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName="";
                    }
                    return displayName;
                }
                else
                {
                    return name;
                }
            }
        }
    }

    public class StuBasicInfo
    {
        public string id;
        public string name;
        public string avatar;
        public string schoolName;
        public string grade;
        public int paymentPhase;//付费阶段
        public int managerType;//班主任类型
        public string managerName;//班主任姓名
        public string managerPhone;//班主任电话
    }

    public class TimeTableMeta
    {
        public string id;
        public int lessonType;//课程的类型
        /// <summary>
        /// startTime and endTime are read by StartTime and EndTime as milliseconds since the Unix
        /// epoch.
        /// </summary>
        public double startTime;//开始时间
        public double endTime;//结束时间
        public List<RelationFollower> followers; //这个数据有多个数据
        public string courseware;//课件ID
        public string coursewareName;//课件名称
        public string teacherId;//老师id
        public string staffId;
        public string teacherAvatar;//头像
        public string teacherUsername;//老师username
        public string teacherFamilyName;//老师的姓
        public int teacherOnlineStatus;//老师在线状态
        public string key;
        public string studentId;//学生id
        public string studentUsername;//学生username
        public string studentName;//学生姓名;
        public string avatar;//学生头像
        public int amount;//课时扣除数量
        public ClassLength classLength;//课时类型

        public  UserType RequestType//用于设置当前请求类型
        {
            get
            {
                // The side of the lesson is decided only by whether teacherId is non-empty.
                // UserId, UserName, DisplayName, Avatar and OnlineStatusDescription all branch on
                // this result.
                if (!string.IsNullOrEmpty(teacherId))
                {
                    return UserType.teacher;
                }
                else
                {
                    return UserType.student;
                }
            }
        }

        public string UserId
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherId;
                }
                else
                {
                    return studentId;
                }
            }
        }

        public string UserName
        {
            get

            {
                if (RequestType == UserType.teacher)
                {
                    return teacherUsername;
                }
                else
                {
                    return studentUsername;
                }
            }
        }
        public string DisplayName
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    // Appends the literal suffix to the family name; a null teacherFamilyName
                    // concatenates as empty, leaving only the suffix.
                    return teacherFamilyName+"老师";
                }
                else
                {
                    return studentName;
                }
            }
        }

        public string Avatar
        {
            get
            {
                if (RequestType == UserType.teacher)
                {
                    return teacherAvatar;
                }
                else
                {
                    return avatar;
                }
            }
        }


        public LessonType CurLessonType
        {
            get
            {
                // A lessonType int that matches no LessonType member maps to QA_LESSON.
                foreach (LessonType j in Enum.GetValues(typeof(LessonType)))
                {
                    if (lessonType == (int)j)
                    {
                        return j;
                    }
                }
                return LessonType.QA_LESSON;
            }
        }
        //试听课 formal 正式课 qa 答疑课 ruance 软测
        public string LessonTypeDesription
        {
            get
            {
                // CurLessonType always returns an enum value, so the initial text survives only
                // when that value is not one of the four cases handled below.
                string res = "试听";
                switch (CurLessonType)
                {
                    case LessonType.FREE_LESSON:
                        res = "试听";
                        break;
                    case LessonType.FORMAL_LESSON:
                        res = "正式";
                        break;
                    case LessonType.QA_LESSON:
                        res = "答疑";
                        break;
                    case LessonType.RUANCE_LESSON:
                        res = "软测";
                        break;

                }
                return res;
            }
        }

        public string OnlineStatusDescription
        {
            get
            {
                // A student-side record returns "" whatever teacherOnlineStatus holds.
                if (RequestType != UserType.teacher)
                {
                    return "";
                }
                string res = "正在辅导";
                // The default branch overwrites the initial text, so only 2 and 3 give their own
                // labels; 0, 1 or any other value gives the offline label.
                switch (teacherOnlineStatus)
                {
                    case 2:
                        res = "在线";
                        break;
                    case 3:
                        res = "正在辅导";
                        break;
                    case 0:
                    default:
                        res = "离线";
                        break;
                }
                return res;
            }
        }

        /// <summary>
        /// 课程开始时间
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                // The epoch date is treated as UTC and shifted to the local zone before the
                // milliseconds are added. For example, in a UTC+8 zone a startTime of 3,600,000
                // gives 1970-01-01 09:00 local.
                DateTime theDate = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local);
               DateTime s = theDate.AddMilliseconds(startTime);
               return s;
            }
        }

        /// <summary>
        /// 课程结束时间
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                // Same conversion as StartTime, applied to endTime.
                DateTime theDate = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local);
                DateTime s = theDate.AddMilliseconds(endTime);
                return s;
            }
        }

        /// <summary>
        /// 转换成string类型
        /// </summary>
        public List<string> FollowerStrings
        {
            get
            {
                // Returns one "type:name" string per follower, in the same order as followers. A
                // follower with type NONE gets the default type label, and one with an empty name
                // gets the placeholder. A null or empty followers list gives an empty list.
                List<string> res = new List<string>();

                if (followers != null && followers.Count > 0)
                {
                    for (int i = 0; i < followers.Count; i++)
                    {
                        string typeStr = "咨询师";
                        string nameStr = "暂无";
                        if (followers[i].type != FollowerType.NONE)
                            typeStr = EnumHelper.GetDescription(followers[i].type, true);
                        if (followers != null)
                        {
                            if (!string.IsNullOrEmpty(followers[i].name))
                            {
                                nameStr = followers[i].name;
                            }
                        }
                        res.Add(string.Format("{0}:{1}", typeStr, nameStr));
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// 转换咨询师的手机号位置
        /// </summary>
        public List<string> FollowerPoneStrings
        {
            get
            {
                // Returns one entry per follower, index-aligned with FollowerStrings, with a
                // placeholder wherever the phone is empty.
                List<string> res = new List<string>();

                if (followers != null && followers.Count > 0)
                {
                    for (int i = 0; i < followers.Count; i++)
                    {
                        string phoneStr;
                        if (followers == null || string.IsNullOrEmpty(followers[i].phone))
                        {
                            phoneStr = "暂无";
                        }
                        else
                        {
                            phoneStr = followers[i].phone;
                        }
                      
                        res.Add(phoneStr);
                    }
                }
                return res;
            }
        }
    }

    //课程类型
    /// <summary>
    /// 不需要需要传给服务器
    /// </summary>
    public class ClassLength
    {
        public int scp40;//课时类型
        public int scp45;//课时类型
        public int bound40;//课时类型
        public int bound45;//课时类型
        public int boundScp40;//课时类型
        public int boundScp45;//课时类型

    }

    /// <summary>
    /// 教师资源列表数据
    /// </summary>
    public class TeacherResourceListData
    {
        /// <summary>
        /// resoucelist starts as null and stays null until it is assigned or filled from a
        /// response.
        /// </summary>
        public List<TeacherResource> resoucelist = null; //课程册列表
        public int start;
        public int limit;
        public string searchstr = "";//搜索字符串，用于搜课件名称
        /// <summary>
        /// type starts at NONE, searchstr at an empty string and isFavorite at false, so a new
        /// instance carries these values unless the caller sets them.
        /// </summary>
        public ResourceType type = ResourceType.NONE;//要查询的课程册类型
        public bool isFavorite = false;//是否是收藏的课程册
    }

    /// <summary>
    /// 设置课程的状态
    /// </summary>
    public class ResourceRepository
    {
        public string id;//课件ID
        public int status;
    }

    public class SubmitResource
    {
        public int type;//资源类型 0:视频 1:文档
        public string fileType;//是：type为0时为 mp4，type为1时 ppt，doc_zip，doc_pdf，doc_img
        public string url;//资源地址；type为视频时，为视频下载地址。type为文档时，对应文档路径
        public string title;//资源标题
        public int subject; //资源学科
        public int grade; //资源年级
    }

    /// <summary>
    /// 用户日志通过登录压缩后的文件路径
    /// </summary>
    public class UserLogInfoZip
    {
        public string logUrl;
        public string userType;
        public string userName;
        public string loginName;
        public string logFileName;
        public string logTime;
    }
    /// <summary>
    /// 登录时的系统信息上报
    /// </summary>
    public class SystemInfoReport
    {
        public long loginTime;//app记录此次登录时间戳，如2014-08-07 09:46:00.000（毫秒）
        public string systemVersion;//系统版本
        public string deviceName;//设备名称
        public string networkType;//网络类型
        public string mac;//本机网卡号
        public string model;//设备型号
        public string appVersion;//app版本
        public string userType;//用户类型，如teacher/student
        public string loginName;//登录用户名
        public string classType;//课程类型
        public string location;//lat：纬度，lon：经度，createTime：时间戳
    }
    /// <summary>
    /// 教师资源数据
    /// </summary>
    public class TeacherResource
    {
        public string id;//课件ID
        public int type;//资源类型 0:视频 1:文档
        public string fileType;//是：type为0时为 mp4，type为1时 ppt，doc_zip，doc_pdf，doc_img
        public string url;//资源地址；type为视频时，为视频下载地址。type为文档时，对应文档路径
        public string title;//资源标题
        public int subject; //资源学科
        public int grade; //资源年级
        public bool isFavorite;//是否收藏
        public long createTime;//资源创建时间
        public bool isTop;//是否置顶
        public int status;//解析状态 （0已上传 1解析中 2审核中 3已解析）
        public string localSaveFullPath;
        public ResourceType ResType   //用于接受课程册的RespurceType
        {
            get
            {
                // A type int that matches no ResourceType member maps to NONE.
                foreach (ResourceType j in Enum.GetValues(typeof(ResourceType)))
                {
                    if (type == (int)j)
                    {
                        return j;
                    }
                }
                return ResourceType.NONE;
            }
        }

        public GradeForTeacher eGrade//用于接受课程册的grade
        {
            get
            {
                // A grade int that matches no GradeForTeacher member maps to UNKOWN, and GradeStr
                // then reads that member's description.
                foreach (GradeForTeacher j in Enum.GetValues(typeof(GradeForTeacher)))
                {
                    if (grade == (int)j)
                    {
                        return j;
                    }
                }
                return GradeForTeacher.UNKOWN;
            }
        }

        public string GradeStr//用于接受课程册的Gradestr
        {
            get
            {
                return EnumHelper.GetDescription(eGrade, true);
            }
        }

        public Subject eSubject //用于接受课程册的eSubject
        {
            get
            {
                // A subject int that matches no Subject member maps to UNKNOWN.
                foreach (Subject j in Enum.GetValues(typeof(Subject)))
                {
                    if (subject == (int)j)
                    {
                        return j;
                    }
                }
                return Subject.UNKNOWN;
            }
        }

        public string SubjectDescription //用于接受课程册的SubjectDescription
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
                // Same epoch-to-local conversion as TimeTableMeta.StartTime, applied to
                // createTime.
                DateTime theDate = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local);
                DateTime s = theDate.AddMilliseconds(createTime);
                return s;
            }
        }

        /// <summary>
        /// Every new resource starts in RGBimg display mode until showMode is assigned.
        /// </summary>
        public ResShowMode showMode = ResShowMode.RGBimg;
    }

    public class TeacherResource2: TeacherResource
    {
        public List<CoursewarePointItem> knInfos;
    }

    public class OnlineCoursewareDetail
    {
        public string id;//课件id
        public string teacherId;//老师ID
        public string studentId;//学生ID
        public string studentName;//学生姓名
        public string name;//课件名称
        public int studyPhase;//课件学段 “初中”
        public int subject;//课件学科 “数学”
        public string definition;
        public string difficulty; //课件难易度
        public List<string> definitionPics;
        public List<DefineCategories> categories; //9.0接口 考法导出维度，课堂上使用的资料
        public List<DefineKnowledgeCards> knowledgeCards; //9.0接口
        public List<DefineRelatedKnowledgePoints> relatedKnowledgePoints;  //课件的易混淆知识点 9.0接口
        public string knowledgePointId;//联动的知识点ID
        public List<WithinLessonQuestion> withinLessonQuestions; //课堂上过的题 9.0接口
        public List<WithinLessonQuestion> practiceLessonQuestions;//课后练习的题
        public List<CourseTarget> target;//课堂目标
        public List<CourseSummary> summary;//课堂总结

        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath, string imgextention = ".jpg")
        {
            // The output order is fixed: knowledge cards, then targets, then summaries, then items
            // grouped by category. Each of the first three blocks has its own try, so an exception
            // logs an error and keeps whatever entries were already added. Entries with an empty
            // URL are dropped.
            List<LessonImgMeta> res = new List<LessonImgMeta>();
            try
            {
                if (knowledgeCards != null && knowledgeCards.Count > 0)
                {
                    for (int i = 0; i < knowledgeCards.Count; i++)
                    {
                        LessonImgMeta meta = new LessonImgMeta();
                        // The index i counts every card, including those later dropped, so ids can
                        // have gaps. For courseware "c1", card 0 and ".jpg", the local path is
                        // saverootpath combined with "definition_c1_0.jpg".
                        meta.id = string.Format("definition_{0}_{1}", id, i);
                        meta.m_eImgType = LessonImgType.KnowledgePoint;
                        meta.m_sUrl = knowledgeCards[i].image;
                        meta.m_QuestionKbStr = knowledgeCards[i].text;
                        meta.originId = knowledgeCards[i].id;
                        meta.type = knowledgeCards[i].type;
                        meta.key = knowledgeCards[i].key;
                        meta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, meta.id + imgextention);
                        meta.difineKnowledgeCardsObj = knowledgeCards[i];
                        if (!string.IsNullOrEmpty(meta.m_sUrl))
                        {
                            res.Add(meta);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GenerateImageMetaList先获取知识点图片列表失败:" + ex.Message, ex);
            }
            try
            {
                if (target != null && target.Count > 0)//4.3
                {
                    for (int i = 0; i < target.Count; i++)
                    {
                        LessonImgMeta meta = new LessonImgMeta();
                        meta.id = string.Format("targets_{0}_{1}", id, i);
                        meta.m_eImgType = LessonImgType.CourseTarget;
                        meta.m_sUrl = target[i].image;
                        meta.m_QuestionKbStr = target[i].name;
                        meta.originId = target[i].id;

                        // The "target" and "summary" category strings keep these entries apart
                        // from the category-grouped section built below.
                        meta.CategoryStr = "target";

                        meta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, meta.id + imgextention);
                        meta.courseTargetObj = target[i];
                        if (!string.IsNullOrEmpty(meta.m_sUrl))
                        {
                            res.Add(meta);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GenerateImageMetaList获取课堂目标图片列表失败:" + ex.Message, ex);
            }

            try
            {
                if (summary != null && summary.Count > 0)//4.3
                {
                    for (int i = 0; i < summary.Count; i++)
                    {
                        LessonImgMeta meta = new LessonImgMeta();
                        meta.id = string.Format("summarys_{0}_{1}", id, i);
                        meta.m_eImgType = LessonImgType.CourseSummary;
                        meta.m_sUrl = summary[i].image;
                        meta.m_QuestionKbStr = summary[i].name;
                        meta.originId = summary[i].id;

                        meta.CategoryStr = "summary";

                        meta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, meta.id + imgextention);
                        meta.courseSummaryObj = summary[i];
                        if (!string.IsNullOrEmpty(meta.m_sUrl))
                        {
                            res.Add(meta);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GenerateImageMetaList获取课堂总结图片列表失败:" + ex.Message, ex);
            }



            // categorylist records category names in first-seen order: category knowledge points
            // first, then in-class questions, then practice questions. That order decides how the
            // grouped section is laid out.
            List<string> categorylist = new List<string>();//考法名称（分类）列表
            //考法knowledges
            List<LessonImgMeta> kaofaSkssfdMetaList = new List<LessonImgMeta>();
            if (categories != null && categories.Count > 0)
            {
                kaofaSkssfdMetaList.AddRange(GetImageMetaListFromCategories(categories, saverootpath, LessonImgType.KaofaKnowledgePoint, ref categorylist, imgextention));
            }
            //当堂做的题目
            if (withinLessonQuestions != null && withinLessonQuestions.Count > 0)
            {
                kaofaSkssfdMetaList.AddRange(GetImageMetaListFromLessonQuestion(withinLessonQuestions, saverootpath, LessonImgType.Question, ref categorylist, imgextention));
            }
            //课后做的题目
            if (practiceLessonQuestions != null && practiceLessonQuestions.Count > 0)
            {
                kaofaSkssfdMetaList.AddRange(GetImageMetaListFromLessonQuestion(practiceLessonQuestions, saverootpath, LessonImgType.Practice, ref categorylist, imgextention));
            }
            //先按考法名称分类
            Dictionary<string, List<LessonImgMeta>> metadic = new Dictionary<string, List<LessonImgMeta>>();
            // Both helpers always give CategoryStr a non-null value (empty names become a default
            // literal), so no null key reaches the dictionary. Each bucket keeps items in
            // insertion order, so knowledge points come before in-class questions, which come
            // before practice questions.
            kaofaSkssfdMetaList.ForEach(p =>
             {
                 if (!metadic.ContainsKey(p.CategoryStr))
                 {
                     metadic.Add(p.CategoryStr, new List<LessonImgMeta>());
                 }
                 metadic[p.CategoryStr].Add(p);
             });
            //按考法顺序整合
            for (int i = 0; i < categorylist.Count; i++)
            {
                // The counters restart for every category. For example, a category with two
                // in-class questions and one practice question titles them 例题1, 例题2 and 习题1.
                int questioncount = 1;
                int practicecount = 1;
                string categoryname = categorylist[i];
                // A name can be in categorylist without having a bucket, because the helpers add
                // the name before deciding whether to keep the item; such names are skipped here.
                if (metadic.ContainsKey(categoryname))//这里就只是为了保障列表里面数量完整性，不然说不过去
                {
                    for (int j = 0; j < metadic[categoryname].Count; j++)
                    {
                        LessonImgMeta metaItem = metadic[categoryname][j];
                        //按题目顺序重新设置考法下标——这里只调题目，讲义只有一个
                        if (metaItem.m_eImgType == LessonImgType.Question)
                        {
                            // Only Question and Practice titles are overwritten; knowledge-point
                            // entries keep the ShowTitle taken from their point name.
                            metaItem.ShowTitle = string.Format("例题{0}", questioncount++);
                        }
                        else if (metaItem.m_eImgType == LessonImgType.Practice)
                        {
                            metaItem.ShowTitle = string.Format("习题{0}", practicecount++);
                        }
                        res.Add(metaItem);
                    }
                }
            }
            return res;
        }

        private List<LessonImgMeta> GetImageMetaListFromLessonQuestion(List<WithinLessonQuestion> questionlist, string saverootpath, LessonImgType type, ref List<string> categorylist, string imgextention = ".jpg")
        {
            // Besides building entries, this mutates the passed-in questions: it fills in a
            // default teachingTip, an empty knowledgeNames list and a default category, and it
            // sets style, answers and options. Those changes stay on the courseware's lists.
            List<LessonImgMeta> res = new List<LessonImgMeta>();
            if (questionlist == null || questionlist.Count == 0)
            {
                return res;
            }
            if (categorylist == null)
            {
                // categorylist is passed by ref, so a list created here replaces the caller's
                // null.
                categorylist = new List<string>();
            }
            for (int i = 0; i < questionlist.Count; i++)
            {
                WithinLessonQuestion itemObj = questionlist[i];
                if (string.IsNullOrEmpty(itemObj.teachingTip))
                {
                    itemObj.teachingTip = "暂无讲法信息";
                }
                if (itemObj.knowledgeNames == null)
                {
                    itemObj.knowledgeNames = new List<string>();
                }
                LessonImgMeta meta = new LessonImgMeta();
                // The id is prefixed with the enum name. For example, a Question for courseware
                // "c1", question "q7" at index 0 becomes "Question_c1_q7_0", and that id is also
                // used as the local file name.
                meta.id = string.Format("{3}_{0}_{1}_{2}", id, itemObj.id, i, type.ToString());
                meta.originId = itemObj.id.ToString();//题目id
                meta.categoryId = itemObj.categoryId;
                meta.m_eImgType = type;
                if (string.IsNullOrEmpty(itemObj.category))
                {
                    itemObj.category = "未命名考法";
                }
                meta.CategoryStr = itemObj.category;
                //挑选出考法的名称（也叫分类的名称）并重新排序，While_下面显示的发下面列表才正常
                if (!categorylist.Contains(meta.CategoryStr))
                {
                    categorylist.Add(itemObj.category);
                }
                meta.m_sUrl = itemObj.QuestionPic;
                meta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, meta.id + imgextention);
                // Reading QuesitonKbStr parses and caches a type-1 question's JSON. It has to
                // happen before SetSelectedQuesitonRelatedInfo, which reads only the cached
                // object; without it, a type-1 question would get no single or multiple-choice
                // style.
                meta.m_QuestionKbStr = itemObj.QuesitonKbStr;
                itemObj.SetSelectedQuesitonRelatedInfo();
                // A question is kept when it has a picture, parsed text or a ixlanoQuestion.
                // Having any one of them is enough.
                if (!string.IsNullOrEmpty(meta.m_sUrl) || !string.IsNullOrEmpty(meta.m_QuestionKbStr) || itemObj.ixlanoQuestion != null)
                {
                    res.Add(meta);
                }
                //放相关考点信息
                if (!string.IsNullOrEmpty(itemObj.AnalysisPic))
                {
                    LessonImgMeta pointmeta = new LessonImgMeta();
                    pointmeta.id = string.Format("Analysis_{0}_{1}_{2}", id, itemObj.id, i);
                    pointmeta.m_eImgType = LessonImgType.Analysis;
                    if (string.IsNullOrEmpty(itemObj.category))
                    {
                        itemObj.category = "未命名考法";
                    }
                    pointmeta.CategoryStr = itemObj.category;
                    pointmeta.m_sUrl = itemObj.AnalysisPic;
                    pointmeta.m_QuestionKbStr = itemObj.AnalysisKbStr;
                    pointmeta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, pointmeta.id + imgextention);
                    //给meta2设置相关考点id列表
                    meta.relatedAnalysisMeta = pointmeta;
                }
                //放相关考悟信息
                if (itemObj.ixlanoQuestion != null && itemObj.ixlanoQuestion.xbAnswers != null && itemObj.ixlanoQuestion.xbAnswers.Count > 0)
                {
                    if (string.IsNullOrEmpty(itemObj.category))
                    {
                        itemObj.category = "未命名考法";
                    }
                    LessonImgMeta trickmeta = new LessonImgMeta();
                    trickmeta.m_eImgType = LessonImgType.PerfectAnswer;
                    trickmeta.id = string.Format("Perfect_{0}_{1}_{2}", id, itemObj.id, i);
                    trickmeta.xbAnswerUrlList = itemObj.ixlanoQuestion.xbAnswers;
                    trickmeta.xbAnswerLocalImgList = new List<string>();
                    for (int m = 0; m < trickmeta.xbAnswerUrlList.Count; m++)
                    {
                        // Each answer entry gets its own local file with an index suffix, for
                        // example "Perfect_c1_q7_0_0.jpg" and "Perfect_c1_q7_0_1.jpg".
                        string savelocal = System.IO.Path.Combine(saverootpath, trickmeta.id + "_" + m + imgextention);
                        trickmeta.xbAnswerLocalImgList.Add(savelocal);
                    }
                    //给meta2设置相关考悟信息id列表
                    meta.relateXbAnswerMeta = trickmeta;
                }
            }
            return res;
        }

        private List<LessonImgMeta> GetImageMetaListFromCategories(List<DefineCategories> categories, string saverootpath, LessonImgType type, ref List<string> categorylist, string imgextention = ".jpg")
        {
            // Produces one entry per knowledge point, with an id built from the category and point
            // indexes; for example category 2, point 0 of courseware "c1" gives
            // "KaofaKnowledgePoint_c1_2_0". Categories without knowledges are skipped before their
            // names reach categorylist.
            List<LessonImgMeta> res = new List<LessonImgMeta>();
            if (categories == null || categories.Count == 0)
            {
                return res;
            }
            if (categorylist == null)
            {
                categorylist = new List<string>();
            }
            for (int i = 0; i < categories.Count; i++)
            {
                DefineCategories itemObj = categories[i];
                if (itemObj.knowledges == null || itemObj.knowledges.Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < itemObj.knowledges.Count; j++)
                {
                    DefineKaofaKnowledgePoint kaofaItemObj = itemObj.knowledges[j];
                    LessonImgMeta meta = new LessonImgMeta();
                    meta.id = string.Format("{3}_{0}_{1}_{2}", id, i, j, type.ToString());
                    meta.m_eImgType = type;
                    if (string.IsNullOrEmpty(itemObj.name))
                    {
                        meta.CategoryStr = "未命名考法";
                    }
                    else
                    {
                        meta.CategoryStr = itemObj.name;
                    }
                    //挑选出考法的名称（也叫分类的名称）并重新排序，While_下面显示的发下面列表才正常
                    if (!categorylist.Contains(meta.CategoryStr))
                    {
                        categorylist.Add(meta.CategoryStr);
                    }
                    meta.ShowTitle = kaofaItemObj.name;
                    meta.m_sUrl = kaofaItemObj.image;
                    meta.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, meta.id + imgextention);
                    meta.m_QuestionKbStr = kaofaItemObj.content;
                    // A point is kept when it has either an image or text content.
                    if (!string.IsNullOrEmpty(meta.m_sUrl) || !string.IsNullOrEmpty(meta.m_QuestionKbStr))
                    {
                        res.Add(meta);
                    }
                }
            }
            return res;
        }
    }

    public class DefineCategories
    {
        public string id;
        public string key;
        public string name;
        public List<DefineKaofaKnowledgePoint> knowledges;
    }

    public class DefineKaofaKnowledgePoint
    {
        public string name;
        public string content;
        public string image;
    }

    public class DefineKnowledgeCards
    {
        public int type;
        public string id;
        public string key;
        public string text;
        public string title; //new
        public string image;
    }
    /// <summary>
    /// 易混淆知识点，其中除了id和name外可能还有其他数据，先按这个类进行对接
    /// </summary>
    public class DefineRelatedKnowledgePoints
    {
        public int id;
        public string name;
    }

    /// <summary>
    /// 本节当堂做的题
    /// </summary>
    public class WithinLessonQuestion
    {
        /// <summary>
        /// SetSelectedQuesitonRelatedInfo reads question when this is 1, customQuestion when it is
        /// 2 and ixlanoQuestion when it is 3.
        /// </summary>
        public int type;//题目类型  作为currenttype 0空类型 1为HFS接口拿回来的题目 2为本地创建自定义的题目
        public string id;
        public string categoryId;
        public string category;//本题目的考法
        public string teachingTip;
        public string difficulty;
        public List<string> knowledgeNames;//本题目的知识点
        public List<string> options;//选项
        public List<string> answers;//答案
        public object question;//导师上传题目的json信息
        public CustomQuestion customQuestion;
        public IXLANOQuestion ixlanoQuestion;
        public int style = 0; //1 单选 2多选 3 主观题
        public string questionPic;//题目图
        public string answerAnalysisPic;//答案解析图
        public List<List<string>> xbAnswers;
        /// <summary>
        /// Filled lazily by QuesitonKbStr or AnalysisKbStr and never cleared, so later changes to
        /// question or type do not refresh it.
        /// </summary>
        private KbQuestion QuestionTypeFstObj;

        public QuestionStyle QuesStyle
        {
            get
            {
                // A style int that matches no QuestionStyle member maps to SUBJECTIVE.
                foreach (QuestionStyle j in Enum.GetValues(typeof(QuestionStyle)))
                {
                    if (style == (int)j)
                    {
                        return j;
                    }
                }
                return QuestionStyle.SUBJECTIVE;
            }
        }

        public string QuesitonKbStr
        {
            get
            {
                if (QuestionTypeFstObj == null)
                {
                    // Only a type-1 question with non-null question JSON is parsed, using
                    // question.ToString() as the JSON text. If parsing yields null, the cache
                    // stays empty and the next read tries again.
                    if (type == 1 && question != null)
                    {
                        QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                    }
                }
                if (QuestionTypeFstObj != null)
                {
                    return QuestionTypeFstObj.QuestionStr;
                }
                return "";
            }
        }

        public string AnalysisKbStr
        {
            get
            {
                if (QuestionTypeFstObj == null)
                {
                    // Shares the same lazy cache as QuesitonKbStr, so whichever getter runs first
                    // does the parsing.
                    if (type == 1 && question != null)
                    {
                        QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                    }
                }
                if (QuestionTypeFstObj != null)
                {
                    return QuestionTypeFstObj.AnalysisStr;
                }
                return "";
            }
        }

        public string QuestionPic
        {
            get
            {
                // Returns "" instead of null, so callers can test with IsNullOrEmpty or
                // concatenate directly.
                if (!string.IsNullOrEmpty(questionPic))
                {
                    return questionPic;
                }
                return "";
            }
        }


        public string AnalysisPic
        {
            get
            {
                if (!string.IsNullOrEmpty(answerAnalysisPic))
                {
                    return answerAnalysisPic;
                }
                return "";
            }
        }

        public int Difficulty
        {
            get
            {
                // Converts the difficulty text to an int, passing 3 as the fallback value.
                return StringUtility.ToInt32Default(difficulty, 3);
            }
        }

        public void SetSelectedQuesitonRelatedInfo()
        {
            // Style codes follow IXLANOQuestion's comment: 0 default, 1 single choice, 2 multiple
            // choice, 3 subjective. Style starts at 3 and becomes 0 only when no question source
            // exists. If type does not match a populated source, for example type 1 with only
            // ixlanoQuestion set, it stays 3.
            style = 3;
            if (QuestionTypeFstObj == null && customQuestion == null && ixlanoQuestion == null)
            {
                style = 0;
            }
            else
            {
                if (type == 1 && QuestionTypeFstObj != null)
                {
                    // Being out parameters, answers and options are overwritten even when this
                    // returns false, and style then stays 3. With two answers the style becomes 2;
                    // with one or none it becomes 1.
                    if (QuestionTypeFstObj.IsOneSelectedQuestion(out answers, out options))
                    {
                        if (answers.Count > 1)
                        {
                            style = 2;
                        }
                        else
                        {
                            style = 1;
                        }
                    }
                }
                else if (type == 2 && customQuestion != null)
                {
                    // For types 2 and 3 the source's style is copied as-is, and null answer or
                    // option lists are replaced with empty ones, so callers can rely on non-null
                    // lists.
                    style = customQuestion.style;
                    answers = customQuestion.answers;
                    options = customQuestion.options;
                    if (answers == null)
                    {
                        answers = new List<string>();
                    }
                    if (options == null)
                    {
                        options = new List<string>();
                    }
                }
                else if (type == 3 && ixlanoQuestion != null)
                {
                    style = ixlanoQuestion.style;
                    answers = ixlanoQuestion.answer;
                    options = ixlanoQuestion.options;
                    // xbAnswers is copied only for type 3.
                    xbAnswers = ixlanoQuestion.xbAnswers;
                    if (answers == null)
                    {
                        answers = new List<string>();
                    }
                    if (options == null)
                    {
                        options = new List<string>();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 自定义的题，9.0以前的老接口返回的，没有id，需要导师自己创建和编辑，有点类似我们的StudentHomeWork属性，HomeWork的界面可以参照本类型定义设置
    /// type=2 目前不用，版本为v5时，type=2，可忽略
    /// </summary>
    public class CustomQuestion
    {
        public string id;
        public string url;
        public List<string> options;
        public List<string> answers;
        public int difficulty;
        public int style;
        public string analysis;
        public object relatedKnowledgePoints;
    }

    public class IXLANOQuestion
    {
        public string id;
        public List<string> urls;
        public List<string> options;
        public List<string> answer;
        public List<List<string>> xbAnswers;
        public int style;//0:default; 1:单选; 2：多选; 3:主观题
        public int difficulty;
        public string examId;
        public string paperId;
        public double gradeAverageScore;
        public double manfenRate;
    }

    /// <summary>
    /// 课堂目标
    /// </summary>
    public class CourseTarget
    {
        public string id;
        public string name;
        public string content;
        public string image;
    }

    /// <summary>
    /// 课堂总结
    /// </summary>
    public class CourseSummary
    {
        public string id;
        public string name;
        public string content;
        public string image;
    }

    /// <summary>
    /// 课件列表传递参数
    /// </summary>
    public class CoursewarelistData
    {
        //返回数据
        public int total;
        public string studentName;
        public List<Courseware> coursewares; //返回的课件列表信息
        //请求参数
        public string studentId;
        public string studentUsername = "";
        public int start;
        public int limit;
        public string coursewareName;
        public string searchstr = "";
    }

    /// <summary>
    /// 课件的基本数据
    /// </summary>
    public class Courseware
    {
        public string id;
        public string name;
        public int studyPhase;
        public int subject;
        public long time;  //时间戳
        public string studentId;
        public string studentUsername;
        public List<CoursewarePointItem> points;
        public bool isFavorite; //是否是收藏的课件
        public bool isTop;//是否置顶

        private string genImageStageValue;
        /// <summary>
        /// The -1 marks "not yet counted".
        /// </summary>
        private int pointcount = -1;//这个是额外新增属性，原接口没有条目数量数据，接口有的话，可以直接设置
        /// <summary>
        /// Counts points once, on first read, and caches the result, so later changes to points are
        /// not reflected. Assigning a value overrides the count, and assigning a negative value
        /// makes the next read count again.
        /// </summary>
        public int PointCount { get { if (pointcount < 0) { if (points == null) pointcount = 0; else pointcount = points.Count; } return pointcount; } set { pointcount = value; } }

        public StudyPhase eGrade
        {
            get
            {
                // A studyPhase int that matches no StudyPhase member maps to UNKNOWN.
                foreach (StudyPhase j in Enum.GetValues(typeof(StudyPhase)))
                {
                    if (studyPhase == (int)j)
                    {
                        return j;
                    }
                }
                return StudyPhase.UNKNOWN;
            }
        }
        public string GradeStr
        {
            get { return EnumHelper.GetDescription(eGrade, true); }
        }
        public Subject eSubject
        {
            get
            {
                foreach (Subject j in Enum.GetValues(typeof(Subject)))
                {
                    if (subject == (int)j)
                    {
                        return j;
                    }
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
                // Same epoch-to-local conversion as TimeTableMeta.StartTime, applied to time.
                DateTime theDate = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local);
                DateTime s = theDate.AddMilliseconds(time);
                return s;
            }
        }

        //生成图片阶段
        public string genImageStage { get => genImageStageValue; set => genImageStageValue = value; }
        public GenImageStageType GenImageStageType
        {
            get
            {
                foreach (GenImageStageType j in Enum.GetValues(typeof(GenImageStageType)))
                {
                    // A null or empty stage returns done on the first iteration. Names are
                    // compared case-insensitively, so "DONE" matches done; any unmatched text also
                    // falls back to done.
                    if (string.IsNullOrEmpty(genImageStage)) return GenImageStageType.done;
                    if (genImageStage.ToLower() == j.ToString().ToLower())
                    {
                        return j;
                    }
                }
                return GenImageStageType.done;
            }
        }
    }

    public class CoursewarePointItem //留着备用
    {
        private string idValue;
        private string nameValue;

        /// <summary>
        /// Plain properties over private backing fields; neither getter nor setter adds any checks.
        /// </summary>
        public string id { get => idValue; set => idValue = value; }
        public string name { get => nameValue; set => nameValue = value; }
    }
}
