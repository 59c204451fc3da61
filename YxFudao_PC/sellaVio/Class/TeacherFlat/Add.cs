/*
 * Enumerations for lessons, courseware, questions, grades, subjects, scores, help texts, teacher
 * status and error codes. Most members have fixed integer values, and many carry a
 * System.ComponentModel Description attribute whose Chinese text is the display label, readable
 * through reflection. Values are often set explicitly and leave gaps, so an integer cast into one
 * of these types can hold a value with no named member; Enum.IsDefined tells such values apart.
 * Several enums use the same numbers with different meanings, so a value should be converted from
 * one type to another by meaning, not by a plain cast.
 */
using System.ComponentModel;
using sellaVio.Class.TeacherFlat;

namespace sellaVio.Class.TeacherFlat
{
    //  节点绑定关系
    public enum BoundRelationship
    {
        /// <summary>
        /// Numbering starts at 1, so a zero-initialized field or default(BoundRelationship) holds
        /// 0, which matches no member.
        /// </summary>
        NORMAL = 1, //关联
        FREE = 2, //自由课件
        NOT_BOUND = 3, //未关联
    }
    //  来源
    //枚举
    public enum CardSource
    {
        /// <summary>
        /// KB = 1 has the same number as KB in QuestionSource and COURSEWARE_KB in PictureFrom, but
        /// the types stay separate.
        /// </summary>
        KB = 1,//课程中心
        CUSTOM_UPLOAD_CARD = 2,//手填讲解卡
    };
    //  检查题目结果类型
    public enum CheckQuestionResult
    {
        RIGHT = 1,	//  答对了
        HALFRIGHT = 2,	//  答部分了
        FAULT = 3,	//  答错了
        /// <summary>
        /// NOCHECK = 4 follows the three graded outcomes, so a check such as value &lt;= 3
        /// separates checked answers from unchecked ones.
        /// </summary>
        NOCHECK = 4
    };
    /// <summary>
    /// The label is in the Description, not in the member name: UNKNOWN shows 全部, CHUYI 正式课, CHUER
    /// 试听课 and CHUSAN 答疑课. These numbers do not line up with LessonType, where 1 is the free lesson
    /// and 2 the formal one.
    /// </summary>
    public enum CourseType
    {
        /// <summary>
        /// 未知课程
        /// </summary>
        [System.ComponentModel.Description("全部")]
        UNKNOWN = 0,
        /// <summary>
        /// 正式课程
        /// </summary>
        [System.ComponentModel.Description("正式课")]
        CHUYI = 1,
        /// <summary>
        /// 试听课程
        /// </summary>
        [System.ComponentModel.Description("试听课")]
        CHUER = 2,
        /// <summary>
        /// 答疑课程
        /// </summary>
        [System.ComponentModel.Description("答疑课")]
        CHUSAN = 3,
    }

    // 课件类型：JSON--json字符串/PIC--图片
    public enum CourseWareContentType
    {
        /// <summary>
        /// Value 0 is no member, so an unset field is neither JSON nor PIC.
        /// </summary>
        JSON = 1,//json字符串
        PIC = 2//图片
    };
    // 课件难度
    public enum CoursewareDifficulty
    {
        //  难
        [System.ComponentModel.Description("难")]
        HARD = 0,
        //  中
        [System.ComponentModel.Description("中")]
        NORMAL = 1,
        //  易
        [System.ComponentModel.Description("易")]
        EASY = 2
    };
    //  学情反馈用的枚举
    //课前自测参数 值
    public enum CurCourseStatus
    {
        //一点都不懂 20分
        [System.ComponentModel.Description("一点都不懂 20分")]
        CURENTKNOWN20 = 20,

        //大部分不懂 30分
        [System.ComponentModel.Description("大部分不懂 30分")]
        CURENTKNOWN30 = 30,

        // 基本听懂 40分
        [System.ComponentModel.Description("基本听懂 40分")]
        CURENTKNOWN40 = 40,

        // 听懂但不会应用 50分
        [System.ComponentModel.Description("听懂但不会应用 50分")]
        CURENTKNOWN50 = 50,

        // 听懂可简单应用            60分
        [System.ComponentModel.Description("听懂可简单应用 60分")]
        CURENTKNOWN60 = 60,

        // 会应用还需简单练          70分
        [System.ComponentModel.Description("会应用还需简单练 70分")]
        CURENTKNOWN70 = 70,

        //较熟练应用              80分
        [System.ComponentModel.Description("较熟练应用 80分")]
        CURENTKNOWN80 = 80,

        // 基本掌握该类题型           90分
        [System.ComponentModel.Description("基本掌握该类题型 90分")]
        CURENTKNOWN90 = 90,

        //  掌握该类型所有题目         100分
        [System.ComponentModel.Description("掌握该类型所有题目 100分")]
        CURENTKNOWN100 = 100
    };

    /// <summary>
    /// A sign test splits the codes: code &lt; 0 matches only PARAM_ERROR, NET_EXCEPTION and
    /// JSON_ERROR, code == 0 is SUCCESS, and every other failure is positive.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// PARAM_ERROR = -1 and PARAM_ERR = 1001 are two distinct members with different values, so
        /// comparing against one never matches the other.
        /// </summary>
        PARAM_ERROR = -1,
        NET_EXCEPTION = -100,
        JSON_ERROR = -200,

        SUCCESS = 0,
        NO_ITEM_NOW = 1,    //  当前没有数据
        /// <summary>
        /// General codes sit in the 1000s and 1101 stands alone. From 2001 on, codes are grouped in
        /// blocks of a hundred, so code / 100 gives the block; for example, 2303 / 100 = 23 falls
        /// in the student block 2301–2305.
        /// </summary>
        INTERNAL_ERR = 1000,
        PARAM_ERR = 1001,
        GLOBAL_ERR = 1002,
        NO_RIGHTS = 1003,
        ALREADY_EXISTS = 1004,	//  资源已存在
        AUTH_FAIL = 1005,
        NOT_FOUND = 1006,
        NOT_MATCH = 1007,
        OCCUPIED = 1008,
        API_CLOSED = 1009,

        INVALID_COOKIE = 1101,

        GET_COURSE_PLAN_ERR = 2001,
        PUT_COURSE_PLAN_COURSE_SCHEDULE_ERR = 2002,

        //  正式课课后反馈与次日开课前的作业
        POST_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2003,
        GET_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2004,
        POST_COURSE_PLAN_LESSON_PREPARATION_ERR = 2005,
        GET_COURSE_PLAN_LESSON_PREPARATION_ERR = 2006,

        //  获取正式课信息
        GET_COURSE_PLAN_LESSON_ERR = 2007,

        //  知识点库资料
        GET_KB_BOOK_TREE_ERR = 2101,
        GET_KB_BOOK_KNOWLEDGE_POINTS_ERR = 2102,
        GET_KB_KNOWLEDGE_POINT_COURSEWARE_ERR = 2103,

        //  课程表
        GET_LESSONS_TIMETABLE_ERR = 2201,
        GET_LESSONS_HISTORICAL_LESSONS_ERR = 2202,
        GET_LESSONS_CURRENT_LESSON_ERR = 2203,

        //  学生信息
        GET_STUDENTS_LIST_ERR = 2301,
        GET_STUDENT_BASIC_INFO_ERR = 2302,
        GET_STUDENT_COURSE_PLANS_ERR = 2303,
        GET_STUDENT_FREE_LESSONS_ERR = 2304,
        GET_STUDENT_ERR = 2305,

        //  登录登出
        POST_USERS_SESSIONS_ERR = 2401,
        DELETE_USERS_SESSIONS_ERR = 2402,

        //  个人信息
        GET_USER_CENTER_BASIC_INFO_ERR = 2501,
        GET_USER_CENTER_FREE_PERIOD_ERR = 2502,
        POST_USER_CENTER_FREE_PERIOD_ERR = 2503,
        DELETE_USER_CENTER_FREE_PERIOD_ERR = 2504,


        //  免费课课后反馈与次日开课前的作业
        POST_FREE_LESSON_POST_LESSON_REPORT_ERR = 2601,
        GET_FREE_LESSON_POST_LESSON_REPORT_ERR = 2602,
        POST_FREE_LESSON_PREPARATION_ERR = 2603,
        GET_FREE_LESSON_PREPARATION_ERR = 2604
    }

    // 课程跟进人类型
    public enum FollowerType
    {
        //  没有
        [System.ComponentModel.Description("")]
        NONE = 1,
        //  咨询师
        [System.ComponentModel.Description("咨询师")]
        CONSULTANT = 2,
        //  班主任
        [System.ComponentModel.Description("班主任")]
        CLASS_MANAGER = 3
    };
    //  年级
    public enum Grade
    {
        //  暂无
        [System.ComponentModel.Description("未知年级")]
        UNKOWN = 0,

        /// <summary>
        /// Stage members are 1–3, and each grade value divided by ten gives its stage. For example,
        /// CHU_ER = 22 gives 22 / 10 = 2 = CHU_ZHONG, and XIAO_SI = 14 gives 1 = XIAO_XUE.
        /// </summary>
        [System.ComponentModel.Description("小学")]
        XIAO_XUE = 1, //	小学

        [System.ComponentModel.Description("初中")]
        CHU_ZHONG = 2,    //初中

        [System.ComponentModel.Description("高中")]
        GAO_ZHONG = 3,    //	高中
 

        /// <summary>
        /// No members 11–13 exist in this type, and SAN_XIA = 17 covers the lower grades. Casting
        /// 11, 12 or 13 into Grade therefore yields an undefined value.
        /// </summary>
        [System.ComponentModel.Description("小学四年级")]
        XIAO_SI = 14,	//	小学四年级
        [System.ComponentModel.Description("小学五年级")]
        XIAO_WU = 15,	//	小学五年级/
        [System.ComponentModel.Description("小学六年级")]
        XIAO_LIU = 16,    //	小学六年级
        [System.ComponentModel.Description("小学三年级以下")]
        SAN_XIA = 17,	//	小学三年级及以下

        [System.ComponentModel.Description("初一")]
        CHU_YI = 21,//	初一
        [System.ComponentModel.Description("初二")]
        CHU_ER = 22,//	初二
        [System.ComponentModel.Description("初三")]
        CHU_SAN = 23,//	初三
        [System.ComponentModel.Description("初四")]
        CHU_SI = 24,//	初四

        [System.ComponentModel.Description("高一")]
        GAO_YI = 31,	//	高一
        [System.ComponentModel.Description("高二文")]
        GAO_ER_WEN = 32,	//	高二文/
        [System.ComponentModel.Description("高二理")]
        GAO_ER_LI = 33,	//	高二理/
        [System.ComponentModel.Description("高三文")]
        GAO_SAN_WEN = 34,	//	高三文/
        [System.ComponentModel.Description("高三理")]
        GAO_SAN_LI = 35	//	高三理   
    };
    //  年级
    public enum GradeForTeacher
    {
        //  暂无
        [System.ComponentModel.Description("暂无年级信息")]
        UNKOWN = 0,

        /// <summary>
        /// Every Grade member name also exists here with the same number, so a Grade value cast to
        /// GradeForTeacher lands on the member of the same name. The UNKOWN label differs between
        /// the two types.
        /// </summary>
        [System.ComponentModel.Description("小学")]
        XIAO_XUE = 1, //	小学

        [System.ComponentModel.Description("初中")]
        CHU_ZHONG = 2,    //初中

        [System.ComponentModel.Description("高中")]
        GAO_ZHONG = 3,    //	高中
        /// <summary>
        /// The university stage 4 follows the same divide-by-ten rule as the school grades; for
        /// example, DA_SAN = 43 gives 43 / 10 = 4 = DA_XUE.
        /// </summary>
        [System.ComponentModel.Description("大学")]
        DA_XUE = 4,    //	大学

        [System.ComponentModel.Description("小学一年级")]
        XIAO_YI = 11,//	小学一年级
        [System.ComponentModel.Description("小学二年级")]
        XIAO_ER = 12,	//	小学二年级
        [System.ComponentModel.Description("小学三年级")]
        XIAO_SAN = 13,	//	小学三年级		
        [System.ComponentModel.Description("小学四年级")]
        XIAO_SI = 14,	//	小学四年级
        [System.ComponentModel.Description("小学五年级")]
        XIAO_WU = 15,	//	小学五年级/
        [System.ComponentModel.Description("小学六年级")]
        XIAO_LIU = 16,    //	小学六年级
        [System.ComponentModel.Description("小学三年级以下")]
        SAN_XIA = 17,	//	小学三年级及以下

        [System.ComponentModel.Description("初一")]
        CHU_YI = 21,//	初一
        [System.ComponentModel.Description("初二")]
        CHU_ER = 22,//	初二
        [System.ComponentModel.Description("初三")]
        CHU_SAN = 23,//	初三
        [System.ComponentModel.Description("初四")]
        CHU_SI = 24,//	初四

        [System.ComponentModel.Description("高一")]
        GAO_YI = 31,	//	高一
        [System.ComponentModel.Description("高二文")]
        GAO_ER_WEN = 32,	//	高二文/
        [System.ComponentModel.Description("高二理")]
        GAO_ER_LI = 33,	//	高二理/
        [System.ComponentModel.Description("高三文")]
        GAO_SAN_WEN = 34,	//	高三文/
        [System.ComponentModel.Description("高三理")]
        GAO_SAN_LI = 35,	//	高三理

        [System.ComponentModel.Description("大一")]
        DA_YI = 41,//	大一
        [System.ComponentModel.Description("大二")]
        DA_ER = 42,	//	大二
        [System.ComponentModel.Description("大三")]
        DA_SAN = 43,	//	大三
        [System.ComponentModel.Description("大四")]
        DA_SI = 44,	//	大四
    };
    /// <summary>
    /// Values are implicit, 0–5 in listed order, so inserting a member in the middle shifts every
    /// later value.
    /// </summary>
    public enum HttpRequestType
    {
        Get,
        Post,
        PostJson,
        Delete,
        Put,
        Patch
    }
    //  知识卡类型
    public enum KbTiType
    {
        /// <summary>
        /// Unknown = 0 is the default value. Selected = 4, OneSelected = 5 and MultiWithSelected =
        /// 6 are separate members, each with its own label.
        /// </summary>
        [System.ComponentModel.Description("未知类型")]
        Unknown = 0,
        [System.ComponentModel.Description("解答题")]
        Solution = 1,
        [System.ComponentModel.Description("填空题")]
        Blanks = 2,
        [System.ComponentModel.Description("判断题")]
        Judge = 3,
        [System.ComponentModel.Description("选择题")]
        Selected = 4,
        [System.ComponentModel.Description("单选题")]
        OneSelected = 5,
        [System.ComponentModel.Description("多选题")]
        MultiWithSelected = 6
    }
    public enum KnowledgeProgressPlan
    {

        /// <summary>
        /// P1–P4 are 1–4 but P5 = 999, so sorting by value places P5 last, and a range check of
        /// 1..4 leaves it out.
        /// </summary>
        [System.ComponentModel.Description("未定计划")]
        P1 = 1,
        [System.ComponentModel.Description("下次课学完")]
        P2 = 2,
        [System.ComponentModel.Description("两周内学完")]
        P3 = 3,
        [System.ComponentModel.Description("近一个月学完")]
        P4 = 4,
        [System.ComponentModel.Description("已学完")]
        P5 = 999
    };
    //      通知中心“待办”事项的操作类型 
    public enum LearningType
    {
        VIEW_LESSON_SESSION = 1, //  查看【上课界面】 
        VIEW_LESSON_REPORT = 2,//  查看【课后反馈】
        ACK_HOMEWORK = 3,//	"作业确认"
        VIEW_HOMEWORK_REPORT = 4, //  查看【作业情况】
        VIEW_PLAYBACK = 5       //  查看【教师回放】    
    };
    //  课件图片的类型
    public enum LessonImgType
    {
        /// <summary>
        /// Values run without gaps from 0 to 11, and PdfImg = 0 is what an unset field holds.
        /// </summary>
        PdfImg = 0,
        FirstPage = 1,
        LessonTitlePage = 2,
        PreLesson = 3,
        KnowledgePoint = 4,
        Question = 5,
        Practice = 6,
        Analysis = 7,
        PostLesson = 8,
        QAPage = 9,
        StuAnswer = 10,
        PerfectAnswer = 11
    };
    //  课件类型：空儿没有 KB——qa知识库 /CUSTOM_UPLOAD_PIC——上传图片/Ixlano-专有的
    public enum LessonPPTImageType
    {
        /// <summary>
        /// These values line up name for name with QuestionSource: 0 is the no-PPT case, 1 KB, 2
        /// custom and 3 Ixlano.
        /// </summary>
        NoPPT = 0,
        Kb = 1,
        Custom = 2,
        Ixlano = 3
    };
    //  1=免费课/2=正式课/3=答疑课
    public enum LessonType
    {
        /// <summary>
        /// The values are 1–3 with no member for 0; the numbers do not carry the same meaning as in
        /// CourseType.
        /// </summary>
        FREE_LESSON = 1,
        FORMAL_LESSON = 2,
        QA_LESSON = 3
    };
    //--操作类型枚举
    public enum OperationCode
    {
        //  积分
        TEACHER_PRAISE = 2001,//"教师点赞",
        STUDENT_REWARD = 2002,//"给学生打赏",
        ATTEND_CLASS = 2003,//"上课出勤",
        STUDENT_JUDGEMENT = 2004,//"学生点评",
        POST_HOMEWORK_ON_TIME = 2005, //  按时提交作业
        HOMEWORK_FULL_SCORE = 2006,//"作业满分",
        REVIEW_PLAYBACK = 2007,//"复习回放",
        REVIEW_FD_REPORT = 2008,//"复习课后反馈",

        //  红包
        INVITE_TO_SIGN_UP = 2101,//"邀请报名",
        /// <summary>
        /// Each block counts up from xx01, so code / 100 gives 20, 21 or 22. For example, 2103 /
        /// 100 = 21 places FIRST_CHARGE_TO_LIMIT in this block.
        /// </summary>
        INVITE_TO_FREE_LESSON = 2102,//"邀请首次试听",
        FIRST_CHARGE_TO_LIMIT = 2103,//"首次充值满200元",
        INVITE_TO_FORMAL_LESSON = 2104,//"邀请首次正式课",

        //  活动  
        WEEKLY_PERIOD_RANK = 2201 //  积分竞赛
    }
    
    //  课件，图片的来源
    public enum PictureFrom
    {
        /// <summary>
        /// In this type 1 is KB and 2 is self upload, while ResourceFromType uses 1 for self upload
        /// and 2 for courseware. The two types cannot be swapped by value.
        /// </summary>
        COURSEWARE_KB = 1,			//	课程中心作业资料
        COURSEWARE_SELF_UPLOAD = 2,			//	上传图片
        COURSEWARE_CARD = 3,			//	课程中心知识卡
        COMMON = 4,			//	普通图片或截图{用于填充机构布置不默认的的图片}
        BOTH_BEFORE_TWO = 5,			//	两者都支持，先在KB找，如果没有找到就在CUSTOM找。有个需求的不匹配的极端情况
        COURSEWARE_IXLANO = 6			//	课程中心专用的图片|BOTH_KB_IXLANO
    };
    //  课前自测参数 1—20
    public enum PreCourseStatus
    {
        // 一点都不懂 20分
        [System.ComponentModel.Description("一点都不懂 20分")]
        KNOWN20 = 20,

        //大部分不懂 30分
        [System.ComponentModel.Description("大部分不懂 30分")]
        KNOWN30 = 30,

        //基本听懂   40分
        [System.ComponentModel.Description("基本听懂 40分")]
        KNOWN40 = 40,

        //听懂但不会应用    50分	
        [System.ComponentModel.Description("听懂但不会应用 50分")]
        KNOWN50 = 50,

        //听懂可简单应用    60分		
        [System.ComponentModel.Description("听懂可简单应用 60分")]
        KNOWN60 = 60,
        //会应用还需简单练  70分		
        [System.ComponentModel.Description("会应用还需简单练 70分")]
        KNOWN70 = 70,
        //较熟练应用 80分			
        [System.ComponentModel.Description("较熟练应用 80分")]
        KNOWN80 = 80,
        //基本掌握该类题型 90分	       
        [System.ComponentModel.Description("基本掌握该类题型 90分")]
        KNOWN90 = 90,
        //掌握该类型所有题目 100分		
        [System.ComponentModel.Description("掌握该类型所有题目 100分")]
        KNOWN100 = 100
    }
    //  题目来源
    public enum QuestionSource
    {
        /// <summary>
        /// NotPpt = 0 is also the default value of a new QuestionSource field.
        /// </summary>
        NotPpt = 0,
        KB = 1,//课程中心
        CUSTOM_UPLOAD_PIC = 2,//上传文件
        IXLANO = 3
    };
    //  课后作业题目类型-增加主观题+初中物理
    public enum QuestionStyle
    {
        //  单选题
        [System.ComponentModel.Description("单选")]
        SINGLE_CHOICE = 1,
        //  多选题
        [System.ComponentModel.Description("多选")]
        MULTI_CHOICE = 2,
        /// <summary>
        /// The Description attribute still attaches to SUBJECTIVE despite the comment line between
        /// them.
        /// </summary>
        [System.ComponentModel.Description("主观题")]
        //  主观题
        SUBJECTIVE = 3
    };
    //  课件文件的所属文件夹
    public enum ResourceFromType
    {
        //  自传迷你件
        [System.ComponentModel.Description("个人上传")]
        SELFUPLOAD = 1,
        //  课程中心迷你件
        [System.ComponentModel.Description("线上课件")]
        COURSEWARES = 2,
    }

    //  课件文件的类型-文档/图片
    public enum ResourceType
    {
        /// <summary>
        /// Values are implicit (0, 1, 2), so NONE is the default.
        /// </summary>
        NONE,
        DOCUMENT,   //  文档
        PICTURE     //  图片
    };
    //  课后反馈，课程是否解决的类型
    public enum SessionFeedback
    {
        SOLVED = 1,
        UNSOLVED = 2,
        BAD_INTERNET = 3,
        WRONG_SUBJECT = 4
    };
    
    //  学生题目的题目
    public enum StudentHelpQuestion
    {
        /// <summary>
        /// Questions pair with StudentHelpAnswer by numeric value 0–4. Each question text already
        /// starts with its number.
        /// </summary>
        [Description("1.我可以使用哪些设备上课呢？")]
        QUESTION1 = 0,
        [Description("2.我可以在哪些设备上看到我的课程回放？")]
        QUESTION2 = 1,
        [Description("3.上课前都需要做哪些准备呢？")]
        QUESTION3 = 2,
        [Description("4.老师说我的网络有问题怎么办？")]
        QUESTION4 = 3,
        [Description("5.我该怎么样测试我的耳机呢？")]
        QUESTION5 = 4,
    }

    //  学生答案
    public enum StudentHelpAnswer
    {
        [Description("可以上课的设备有：手机，平板，电脑。")]
        ANSWER1 = 0,
        [Description("手机，平板，电脑登录星航课堂软件都是可以看到课程回放的，网页登录了星航课堂官网也是可以观看的。")]
        ANSWER2 = 1,
        [Description("上课前需要关闭其它软件，确认网络畅通，佩戴好能正常使用的耳机（耳机能很好 的消除噪音）。")]
        ANSWER3 = 2,
        /// <summary>
        /// Answers pair by value, not by name suffix. QUESTION4 = 3 goes with ANSWER5 = 3, and
        /// QUESTION5 = 4 goes with ANSWER6 = 4.
        /// </summary>
        [Description("如果是笔记本电脑，可以使用网线连接或者离路由器近一些，Wi-Fi网络差的话也可以先使用手机热点。")]
        ANSWER5 = 3,
        [Description("可以使用左下方的设备检测功能对耳机进行测试。")]
        ANSWER6 = 4,
    }
    //学段
    public enum StudyPhase
    {
        //  暂无
        [System.ComponentModel.Description("暂无年级信息")]
        UNKNOWN = 0,

        //初一         
        [System.ComponentModel.Description("初一")]
        CHUYI = 1,
        //初二         
        [System.ComponentModel.Description("初二")]
        CHUER = 2,
        //初三         
        [System.ComponentModel.Description("初三")]
        CHUSAN = 3,
        /// <summary>
        /// CHUSI = 4 pushes the high-school members to 5–7. These numbers differ from Grade, where
        /// 初一 is CHU_YI = 21, not 1.
        /// </summary>
        [System.ComponentModel.Description("初四")]
        CHUSI = 4,      //初四
        //高一         
        [System.ComponentModel.Description("高一")]
        GAOYI = 5,
        //高二         
        [System.ComponentModel.Description("高二")]
        GAOER = 6,
        //高三         
        [System.ComponentModel.Description("高三")]
        GAOSAN = 7
 
    };
    //  课程科目
    public enum Subject
    {
        // 暂无科目信息
        [System.ComponentModel.Description("未知科目")]
        UNKNOWN = 0,
        //语文         
        [System.ComponentModel.Description("语文")]
        CHINESE = 1,
        // 数学         
        [System.ComponentModel.Description("数学")]
        MATHEMATICS = 2,
        //英语         
        [System.ComponentModel.Description("英语")]
        ENGLISH = 3,
        //物理         
        [System.ComponentModel.Description("物理")]
        PHYSICS = 4,
        //化学         
        [System.ComponentModel.Description("化学")]
        CHEMISTRY = 5,
        //生物         
        [System.ComponentModel.Description("生物")]
        BIOLOGY = 6,
        //政治         
        [System.ComponentModel.Description("政治")]
        POLITICS = 7,
        //历史         
        [System.ComponentModel.Description("历史")]
        HISTORY = 8,
        //地理         
        [System.ComponentModel.Description("地理")]
        GEOGRAPHY = 9
    };
    //教师题目
    public enum TeacherHelpQuestion
    {
        /// <summary>
        /// Pairs with TeacherHelpAnswer by value 0–5, and here the name suffixes match.
        /// </summary>
        [Description("1.上课前都需要做哪些准备呢？")]
        QUESTION1 = 0,
        [Description("2.我该怎么样测试我的耳机呢？")]
        QUESTION2 = 1,
        [Description("3.网络情况不好怎么办？")]
        QUESTION3 = 2,
        [Description("4.上课时课件加载缓慢或者空白？")]
        QUESTION4 = 3,
        [Description("5.学生说看不到某一页课件怎么办？")]
        QUESTION5 = 4,
        [Description("6.手写板写不上字怎么办？")]
        QUESTION6 = 5,
    }
    //教师答案
    public enum TeacherHelpAnswer
    {
        [Description("上课前需要关闭其它软件，确认网络畅通，佩戴好能正常使用的耳机（耳机能很好 的消除噪音）。")]
        ANSWER1 = 0,
        [Description("可以使用左下方的设备检测功能对耳机进行测试。")]
        ANSWER2 = 1,
        [Description("如果是笔记本电脑，可以使用网线连接或者离路由器近一些，Wi-Fi网络差的话也可以先使用手机热点。")]
        ANSWER3 = 2,
        [Description("可能是文件较大，加载较慢，建议上课前在【我的资源】中先查看一下上课要用的课件，在上课时就可以直接使用了。")]
        ANSWER4 = 3,
        [Description("重新发送该页课件学生就可以看见了。")]
        ANSWER5 = 4,
        [Description("检查书写板USB接口处指示灯是否常亮，检查手写笔是否电量不足，一般情况下拔插USB即可恢复。")]
        ANSWER6 = 5,
    }
    //教师在线状态
    public enum TeacherOnlineStatus
    {
        /// <summary>
        /// There is no member for 1. Values 0, 2 and 3 equal INVISIBLE, ONLINE and ON_CLASS in
        /// TeacherSelfOnlineStatus.
        /// </summary>
        OFFLINE = 0,
        ONLINE_FREE = 2,
        ONLINE_BUSY = 3
    };

    //老师自己设置的在线状态
    public enum TeacherSelfOnlineStatus
    {
        [Description("隐身")]
        INVISIBLE = 0,
        [Description("在线")]
        ONLINE = 2,
        [Description("正在辅导")]
        ON_CLASS = 3,
        /// <summary>
        /// Values 5–8 exist only in this type, and neither status enum has a member for 1 or 4.
        /// </summary>
        [Description("试听学生可见")]
        /**            * 试听学生可见            */
        ONLY_FREE_STUDENT = 5,
        [Description("仅自己的学生可见")]
        /**            * 仅自己的学生可见            */
        ONLY_MY_STUDENT = 6,
        [Description("会员可见")]
        /**            * 会员可见            */
        ONLY_VIP = 7,
        [Description("只我的学生不可见")]
        INVISIBLE_FOR_MY_STUDENT = 8
    }
}
