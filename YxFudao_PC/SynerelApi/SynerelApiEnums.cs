/*
 * Enumerations shared by the API layer: abnormal-case prompt parts, account and binding kinds,
 * lesson and courseware categories, classroom entry states and server error codes. Many members
 * carry a Chinese DescriptionAttribute with the text tied to that value, while the numeric value
 * is what gets compared or cast. Several enums start at 1, so their default value 0 names no
 * member. Two EnterClassStatue texts embed the ClassRoomErrCode values 5002 and 5006.
 */
using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Button captions for abnormal-case prompts, with values 1 to 5 and none at 0.
    /// </summary>
    public enum AbnormalCaseButton
    {
        [Description("重新登录")]
        ButtonLogBackIn = 1,
        [Description("知道了")]
        ButtonKnow = 2,
        [Description("退出课堂")]
        ButtonExitClassRoom = 3,
        [Description("稍后退出")]
        ButtonOutLater = 4,
        [Description("稍后重连")]
        ButtonLaterReconnection = 5,
    }

    /// <summary>
    /// Each value equals the four digits inside its Description, which wraps them in full-width
    /// parentheses; CodeE9101, for example, is 9101 and reads （E9101）.
    /// </summary>
    public enum AbnormalCaseCode
    {
        [Description("（E9001）")]
        CodeE9001 = 9001,
        [Description("（E9002）")]
        CodeE9002 = 9002,
        [Description("（E9003）")]
        CodeE9003 = 9003,
        [Description("（E9004）")]
        CodeE9004 = 9004,
        [Description("（E9005）")]
        CodeE9005 = 9005,
        [Description("（E9101）")]
        CodeE9101 = 9101,
        [Description("（E9102）")]
        CodeE9102 = 9102,
        [Description("（E9103）")]
        CodeE9103 = 9103,
        [Description("（E9201）")]
        CodeE9201 = 9201,
        [Description("（E9301）")]
        CodeE9301 = 9301,
        [Description("（E9302）")]
        CodeE9302 = 9302,
        [Description("（E9401）")]
        CodeE9401 = 9401,
    }

    /// <summary>
    /// Title texts for abnormal-case prompts, numbered 1 to 8 without gaps.
    /// </summary>
    public enum AbnormalCaseHint
    {
        [Description("连接异常")]
        HintConnectionException = 1,
        [Description("连接断开")]
        HintConnectionBroken = 2,
        [Description("异常登录")]
        HintAbnormalLogin = 3,
        [Description("提示")]
        HintPrompt = 4,
        [Description("老师正在辅导")]
        HintTeacherTutoring = 5,
        [Description("老师拒绝辅导")]
        HintTeacherRefuse = 6,
        [Description("答疑豆不足")]
        HintNotEnoughDoudou = 7,
        [Description("课堂关闭")]
        HintClassClosed = 8,
    }

    /// <summary>
    /// Values are not contiguous: 9 and 12 to 19 are unused, so casting those integers gives an
    /// unnamed value. Nine of the eleven descriptions contain an underscore; the entries for 8 and
    /// 20 do not.
    /// </summary>
    public enum AbnormalCaseText
    {
        [Description("辅导连接异常_，请重新登录")]
        TextFudaoConnectException = 1,
        [Description("辅导连接异常_，课堂被迫断开，请重新登录")]
        TextFudaoConnectException2 = 2,
        [Description("辅导连接断开_，课堂被迫断开，请退出课堂，重新进入")]
        TextFudaoUnConnection = 3,
        [Description("登录了您的帐号_，请重新登录")]
        TextReLogin = 4,
        [Description("正在连接_，请稍后点击...")]
        TextConnecting = 5,
        [Description("辅导连接异常_，暂时无法接收消息，请退出课堂，重新登录帐号")]
        TextFudaoConnectException3 = 6,
        [Description("IM消息服务连接异常_，暂时无法接收消息，不影响上课功能的使用，可尝试重新登录")]
        TextFudaoConnectException4 = 7,
        [Description("学生取消连线，您退出课堂即可")]
        TextStudentCancelConnection = 8,
        [Description("进入课堂失败_，请稍后重试")]
        TextEnterClassroomFailed = 10,
        [Description("课堂异常_，请退出课堂重新进入")]
        TextClassroomException = 11,
        [Description("本节课已经结束，不可以再次进入课堂")]
        TextCurrentClassOver = 20,
    }

    /// <summary>
    /// Three account kinds numbered 1 to 3; 0 is not a member.
    /// </summary>
    public enum AccountType
    {
        pelrozo = 1,
        velvenix = 2,
        zaltano = 3,
    }

    /// <summary>
    /// Binding states numbered 1 to 3.
    /// </summary>
    public enum BoundRelationship
    {
        NORMAL = 1,
        FREE = 2,
        NOT_BOUND = 3,
    }

    /// <summary>
    /// Mixes the small values 0 and 1 with the consecutive codes 3415 to 3417; 2, and 3418 and
    /// above, are not members.
    /// </summary>
    public enum CancelClassAbnormalCase
    {
        [Description("试听课请假，请联系您的学习顾问")]
        TRIALLESSONCANCEL = 0,
        [Description("已经上过的课不用请假啦")]
        ALREADYINCLASS = 1,
        [Description("取消正式课预约错误")]
        DELETE_FORMAL_LESSON_TIMETABLE_ERR = 3415,
        [Description("距离课程上课时间已经很近了，无法请假")]
        DELETE_FORMAL_LESSON_TOO_CLOSE_ERR = 3416,
        [Description("学生能进入课堂的最大时间内的课不能取消")]
        DELETE_FORMAL_LESSON_SESSION_EXISTED = 3417,
    }

    public enum CardSource
    {
        KB = 1,
        CUSTOM_UPLOAD_CARD = 2,
    }

    /// <summary>
    /// Grading outcomes numbered 1 to 4; NOCHECK is a member value, not the default, which is 0.
    /// </summary>
    public enum CheckQuestionResult
    {
        RIGHT = 1,
        HALFRIGHT = 2,
        FAULT = 3,
        NOCHECK = 4,
    }

    /// <summary>
    /// Each value equals the number of consecutive class hours named in its Description, 1 to 3.
    /// </summary>
    public enum ClassHours
    {
        [Description("连上1课时")]
        HOUR_ONE = 1,
        [Description("连上2课时")]
        HOUR_TWO = 2,
        [Description("连上3课时")]
        HOUR_THREE = 3,
    }

    /// <summary>
    /// The two check errors sit in the 4000s, while the rest run 5001 to 5006 in order.
    /// </summary>
    public enum ClassRoomErrCode
    {
        POST_TEACHER_CLASSROOM_CHECK_ERR = 4901,
        POST_STUDENT_CLASSROOM_CHECK_ERR = 4001,
        TIMETABLE_NOT_EXIST = 5001,
        CLASSROOM_CLOSED = 5002,
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 5003,
        STUDENT_DISABLED = 5004,
        TEACHER_DISABLED = 5005,
        NO_BOUND_RELATIONSHIP = 5006,
    }

    /// <summary>
    /// AllLesson is 0, so an unset CourseType defaults to the all-courses choice.
    /// </summary>
    public enum CourseType
    {
        [Description("全部")]
        AllLesson = 0,
        [Description("试听课")]
        TrailLesson = 1,
        [Description("正式课")]
        NormalLesson = 2,
        [Description("答疑课")]
        QALesson = 3,
        [Description("软测课")]
        SOFTWARE_CHECK_LESSON = 4,
    }

    public enum CourseWareContentType
    {
        JSON = 1,
        PIC = 2,
    }

    /// <summary>
    /// Values 0 to 11 run without gaps, and member names are lower case, so ToString yields those
    /// lower-case words.
    /// </summary>
    public enum CoursewarePptType
    {
        [Description("课堂标题")]
        theme = 0,
        [Description("课前准备")]
        ready = 1,
        [Description("作业/复习回顾")]
        review = 2,
        [Description("自我介绍")]
        introduce = 3,
        [Description("课程目标")]
        target = 4,
        [Description("课堂大总结")]
        summary = 5,
        [Description("规划预期")]
        plan = 6,
        [Description("课堂结束页")]
        end = 7,
        [Description("知识讲解")]
        category_point = 8,
        [Description("课堂小结")]
        category_summary = 9,
        [Description("题干")]
        stem = 10,
        [Description("解析")]
        analysis = 11,
    }

    /// <summary>
    /// Four question stages numbered 0 to 3, with judge as the default.
    /// </summary>
    public enum CoursewareQuestionLink
    {
        [Description("确认预判")]
        judge = 0,
        [Description("例题讲解")]
        within = 1,
        [Description("应用练习")]
        practice = 2,
        [Description("原题证明")]
        original = 3,
    }

    /// <summary>
    /// KB is 1 here and in CardSource, so the two enums agree at that value.
    /// </summary>
    public enum CoursewareQuestionType
    {
        KB = 1,
        CUSTOM_UPLOAD_PI = 2,
        HFS = 3,
        SiliverQuestion = 4,//银卡题
    }

    /// <summary>
    /// Values run 0 to 13 in order. The authorization steps follow an in-progress, succeeded,
    /// failed pattern as 1, 2, 3, and the token steps do the same as 4, 5, 6. The ClassOver and
    /// NoBound descriptions embed 5002 and 5006, the values of ClassRoomErrCode.CLASSROOM_CLOSED
    /// and NO_BOUND_RELATIONSHIP.
    /// </summary>
    public enum EnterClassStatue
    {
        [Description("初始化")]
        None = 0,
        [Description("正在获取权限认证")]
        GetAuthing = 1,
        [Description("权限认证通过")]
        AuthYes = 2,
        [Description("获取权限认证失败")]
        AuthNo = 3,
        [Description("正在获取token")]
        GetTokenIng = 4,
        [Description("已获得token")]
        TokenYes = 5,
        [Description("获取token失败")]
        TokenNo = 6,
        [Description("正在进入画板")]
        EnterClasing = 7,
        [Description("本节课已经结束【5002】，不可以再次进入课堂")]
        ClassOver = 8,
        [Description("进入课堂失败，请稍后重试")]
        ClassFail = 9,
        [Description("师生解除关系【5006】，无法进入课堂")]
        NoBound = 10,
        [Description("学生被禁用")]
        StudentDisable = 11,
        [Description("老师被禁用")]
        TeacherDisable = 12,
        [Description("课表不存在")]
        NoTimeTable = 13,
    }

    /// <summary>
    /// Negative members are set on the client side: LogUploadApi assigns NET_EXCEPTION when no
    /// response can be parsed and JSON_ERROR when the payload cannot be deserialized. SUCCESS is 0.
    /// General codes occupy 1000 to 1010 plus 1101, and the 2000s are grouped by hundreds per area,
    /// such as 2001 to 2007 for course plans and 2201 to 2203 for lessons. PARAM_ERROR (-1) and
    /// PARAM_ERR (1001) are separate values.
    /// </summary>
    public enum ErrorCode
    {
        PARAM_ERROR = -1,
        NET_EXCEPTION = -100,
        JSON_ERROR = -200,
        SUCCESS = 0,
        NO_ITEM_NOW = 1,
        INTERNAL_ERR = 1000,
        PARAM_ERR = 1001,
        GLOBAL_ERR = 1002,
        NO_RIGHTS = 1003,
        ALREADY_EXISTS = 1004,
        AUTH_FAIL = 1005,
        NOT_FOUND = 1006,
        NOT_MATCH = 1007,
        OCCUPIED = 1008,
        API_CLOSED = 1009,
        NOT_ENOUGH = 1010,
        POST_USER_CAPTCHA_NOT_MATCH = 2100,
        INVALID_COOKIE = 1101,
        GET_COURSE_PLAN_ERR = 2001,
        PUT_COURSE_PLAN_COURSE_SCHEDULE_ERR = 2002,
        POST_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2003,
        GET_COURSE_PLAN_LESSON_POST_LESSON_REPORT_ERR = 2004,
        POST_COURSE_PLAN_LESSON_PREPARATION_ERR = 2005,
        GET_COURSE_PLAN_LESSON_PREPARATION_ERR = 2006,
        GET_COURSE_PLAN_LESSON_ERR = 2007,
        GET_KB_BOOK_TREE_ERR = 2101,
        GET_KB_BOOK_KNOWLEDGE_POINTS_ERR = 2102,
        GET_KB_KNOWLEDGE_POINT_COURSEWARE_ERR = 2103,
        GET_LESSONS_TIMETABLE_ERR = 2201,
        GET_LESSONS_HISTORICAL_LESSONS_ERR = 2202,
        GET_LESSONS_CURRENT_LESSON_ERR = 2203,
        GET_STUDENTS_LIST_ERR = 2301,
        GET_STUDENT_BASIC_INFO_ERR = 2302,
        GET_STUDENT_COURSE_PLANS_ERR = 2303,
        GET_STUDENT_FREE_LESSONS_ERR = 2304,
        GET_STUDENT_ERR = 2305,
        POST_USERS_SESSIONS_ERR = 2401,
        DELETE_USERS_SESSIONS_ERR = 2402,
        GET_USER_CENTER_BASIC_INFO_ERR = 2501,
        GET_USER_CENTER_FREE_PERIOD_ERR = 2502,
        POST_USER_CENTER_FREE_PERIOD_ERR = 2503,
        DELETE_USER_CENTER_FREE_PERIOD_ERR = 2504,
        POST_FREE_LESSON_POST_LESSON_REPORT_ERR = 2601,
        GET_FREE_LESSON_POST_LESSON_REPORT_ERR = 2602,
        POST_FREE_LESSON_PREPARATION_ERR = 2603,
        GET_FREE_LESSON_PREPARATION_ERR = 2604,
    }

    /// <summary>
    /// Values run 1 to 6. NONE is 1 and carries an empty Description, so 0 names no member.
    /// </summary>
    public enum FollowerType
    {
        [Description("")]
        NONE = 1,
        [Description("咨询师")]
        CONSULTANT = 2,
        [Description("班主任")]
        CLASS_MANAGER = 3,
        [Description("学管师")]
        CUSTOMER_SERVICE = 4,
        [Description("规划师")]
        PLANNER = 5,
        [Description("运营")]
        OPERATION = 6,
    }
}
