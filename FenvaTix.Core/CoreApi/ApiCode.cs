using System.ComponentModel;

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// Numeric values are part of the server contract, so never renumber a member; add new codes
    /// with the value the server sends.
    /// </summary>
    public enum ApiErrorCode
    {
        OK = 0,
        InternalError = 1000,
        ReqParamsErr = 1001,
        AuthFail = 1005,
        InvalidCookie = 1101,
        codeRoleNotPossible = 2001,
        codeNoSession = 2002,
        codeRoomClosed = 2003,
        codeUIDFailed = 2004,
        codeUserNotMatch = 2005,
        codeForbidAgora = 2006,
        codStudentBlock = 3001,
        codeTeacherBlock = 3002,
        codeAlreadyBound = 3003,      //已经绑定
        codeNotEnough = 3004,         //余额不足
        codeTeacherNoTime = 3005,      // 老师档期已经被预约
                                       // 5001-5099 教室相关错误码
        codeTimeTableNotExist = 5001,  // 课表不存在
        codeClassroomClosed = 5002, //教室已被关闭
        codeBeyondClassroomEntranceRange = 5003, //超出教室的入口范围，该错误用于后台定时任务，前台直接报codeNoSession
        codeStudentDisabled = 5004, //学员账号被禁用
        codeTeacherDisabled = 5005, //老师账号被禁用
        codeNoBoundRelationship = 5006, //没有绑定关系
    }

    /// <summary>
    /// The Description text is the device name sent or shown for each kind, and UnknownDev carries
    /// an empty one.
    /// </summary>
    public enum Device
    {
        [Description("")]UnknownDev = 0,
        [Description("Windows")] Windows = 1,
        [Description("AndroidPhone")] AndroidPhone = 2,
        [Description("AndroidPad")] AndroidPad = 3,
        [Description("iPhone")] iOSPhone = 4,
        [Description("iPad")] iOSPad = 5,
        [Description("Web")] Web = 6
    }

    public enum Network
    {
        UnknownNet = 0,
        Mobile = 1,
        Wifi = 2,
        Wired=3
    }

    /// <summary>
    /// Values jump from 3 to 11, so code must not treat roles as a dense range or index arrays with
    /// them.
    /// </summary>
    public enum AppUserType
    {
        [Description("老师")]Teacher = 1,
        [Description("学生")]Student = 2,
        [Description("家长")]Parent = 3,
        [Description("咨询师")]Consultan=11,
        [Description("规划师")]Planner=12,
        /// <summary>
        /// The room's media service member (not a person); the observer toasts leave it out. Its
        /// number is not in the tree; 99 keeps it apart from the person roles.
        /// </summary>
        [Description("媒体服务")]MediaSevice=99
    }

    /// <summary>
    /// 直播、1v1、问答课
    /// </summary>
    public enum LessonType
    {
        TrialLesson = 1,   //直播模式, 试听课 
        NormalLesson = 2,  //直播模式, 普通课
        QALesson = 3,      //问答模式
        SoftCheckLesson =4 //摄像头质量检测模式
    }

    /// <summary>
    /// 上线，离线
    /// </summary>
    public enum OnlineStatus
    {
        OnLine = 1,
        /// <summary>
        /// OFF takes the value 2, following OnLine = 1.
        /// </summary>
        OFF
    }

}
