/*
 * Numeric error codes for starting a class call, for a running class session, for session warnings
 * and for login. Each value is tagged with a Description attribute holding a human-readable
 * message that reflection can read. A code means something only together with its enum type: 10000
 * is JOIN_ROOM_ERROR here, JOIN_RTM_CHANNEL_ERROR for sessions and ONLINE_ERROR for login.
 */
using System.ComponentModel;

namespace FenvaTix.Core
{
    /// <summary>
    /// Values group by range: 150xx for classroom entry checks, 530xx for QA checks, 600xx for a
    /// caller and 800xx for a callee, plus round values from 10000 to 80000.
    /// </summary>
    public enum ClassCallStartErrorCode
    {
        [Description("接口请求错误")]
        NETWORK_ERROR = 9999,
        [Description("接口请求cookie失效")]
        INVALID_COOKIE = 11101,
        [Description("课堂是旧系统，不能进入声网版本")]
        RT_FORBID_ENTER_AGORA = 12006,
        [Description("实时服务返回课堂已关闭")]
        RT_CLASSROOM_CLOSED = 12003,
        [Description("课表不存在")]
        TIMETABLE_NOT_EXIST = 15001,
        [Description("课堂已关闭")]
        CLASSROOM_CLOSED = 15002,
        [Description("不在进入课堂允许时间段")]
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 15003,
        [Description("学生被禁用")]
        STUDENT_DISABLED = 15004,
        [Description("老师被禁用")]
        TEACHER_DISABLED = 15005,
        [Description("老师学生没有正式绑定关系")]
        NO_BOUND_RELATIONSHIP = 15006,
        [Description("join room api 调用其他失败")]
        JOIN_ROOM_ERROR = 10000,
        [Description("获取 rtm token 接口调用失败")]
        RTM_TOKEN_ERROR = 20000,
        [Description("rtm 登录失败")]
        RTM_LOGIN_ERROR = 30000,
        [Description("发起上课超时")]
        START_TIMEOUT = 40000,
        [Description("检测是否答疑api 调用失败")]
        CHECK_CALL_ERROR = 50000,
        [Description("学生和老师已经绑定")]
        BOTH_BIND = 53003,
        [Description("答疑豆不足")]
        QA_DOU_NOT_ENOUGH = 53004,
        [Description("课表冲突")]
        QA_SESSION_CONFLICT = 53005,
        [Description("学生被禁用")]
        QA_STUDENT_BLOCK = 53001,
        [Description("老师被禁用")]
        QA_TEACHER_BLOCK = 53002,
        [Description("对方不在线")]
        CALLER_USER_NOT_RESPONDING = 60001,
        /// <summary>
        /// Caller and callee codes share endings: CALLER_EXPIRE 60003 matches CALLED_EXPRIE 80003,
        /// and CALLER_USER_REFUSED 60020 matches CALLED_USER_CANCELED 80020.
        /// </summary>
        [Description("对方无响应")]
        CALLER_EXPIRE = 60003,
        [Description("对方拒绝")]
        CALLER_USER_REFUSED = 60020,
        [Description("解析老师回传回来的json出错")]
        PARSE_LESSON_TOKEN_JSON_ERROR = 60030,
        [Description("呼叫失败，其他原因")]
        CALLER_OTHER_ERROR = 60000,
        [Description("创建课堂失败")]
        CREATE_CLASS_ERROR = 70000,
        [Description("接听失败")]
        CALLED_OTHER_ERROR = 80000,
        [Description("对方取消呼叫")]
        CALLED_USER_CANCELED = 80020,
        [Description("超时未接听，断开连接")]
        CALLED_EXPRIE = 80003,
    }

    /// <summary>
    /// Entry-check codes mirror the call codes with 40000 added: TIMETABLE_NOT_EXIST is 15001 there
    /// and 55001 here, on through NO_BOUND_RELATIONSHIP, 15006 there and 55006 here.
    /// </summary>
    public enum ClassSessionErrorCode
    {
        [Description("接口请求错误")]
        NETWORK_ERROR = 9999,
        [Description("加入RTM Channel失败")]
        JOIN_RTM_CHANNEL_ERROR = 10000,
        [Description("RTM 连接断开")]
        RTM_DISCONNECTED_ERROR = 20000,
        [Description("RTM 被禁")]
        RTM_BANNED = 20007,
        [Description("RTM 被踢出")]
        RTM_KICKOUT = 20008,
        [Description("RTC 连接断开")]
        RTC_DISCONNECTED_ERROR = 30000,
        [Description("RTC Error")]
        RTC_ERROR = 40000,
        [Description("RTC token过期")]
        RTC_TOKEN_EXPIRED = 40109,
        [Description("rtc token 接口调用失败")]
        RTC_TOKEN_ERROR = 50000,
        [Description("课表不存在")]
        TIMETABLE_NOT_EXIST = 55001,
        [Description("课堂已关闭")]
        CLASSROOM_CLOSED = 55002,
        [Description("不在进入课堂允许时间段")]
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 55003,
        [Description("学生被禁用")]
        STUDENT_DISABLED = 55004,
        [Description("老师被禁用")]
        TEACHER_DISABLED = 55005,
        [Description("老师学生没有正式绑定关系")]
        NO_BOUND_RELATIONSHIP = 55006,
        [Description("获取RTMChannelMember失败")]
        GET_RTM_MEMBER_ERROR = 60000,
        [Description("房间心跳失败")]
        CLASS_ROOM_HEART_BEAT_ERROR = 70000,
        /// <summary>
        /// CLASS_ROOM_HEART_BEAT_EXCEPTION 76000 sits inside the 70000 heartbeat range, next to
        /// CLASS_ROOM_HEART_BEAT_ERROR.
        /// </summary>
        [Description("当前课堂存在数据异常，请退出课堂后再重新进入")]
        CLASS_ROOM_HEART_BEAT_EXCEPTION = 76000,
        [Description("RTC 加入频道失败")]
        RTC_JOIN_CHANNLE_FAILURE = 90000,
    }

    /// <summary>
    /// Three warning codes for RTC, RTC video and RTM, reported through OnClassSessionWarning with
    /// an int reason.
    /// </summary>
    public enum ClassSessionWarningCode
    {
        [Description("RTC warning")]
        RTC_NORMAL_ERROR = 10000,
        [Description("RTC 视频错误")]
        RTC_VIDEO_ERROR = 20000,
        [Description("RTM warning")]
        RTM_NORMAL_ERROR = 3000,
    }

    /// <summary>
    /// NETWORK_ERROR 9999, RTM_TOKEN_ERROR 20000 and RTM_LOGIN_ERROR 30000 carry the same values as
    /// in ClassCallStartErrorCode, and 9999 is also NETWORK_ERROR for sessions.
    /// </summary>
    public enum LoginErrorCode
    {
        [Description("接口请求错误")]
        NETWORK_ERROR = 9999,
        [Description("实时服务 online 接口调用失败")]
        ONLINE_ERROR = 10000,
        [Description("实时服务 offline 接口调用失败")]
        OFFLINE_ERROR = 90000,
        [Description("获取 rtm token 接口调用失败")]
        RTM_TOKEN_ERROR = 20000,
        [Description("rtm 登录失败")]
        RTM_LOGIN_ERROR = 30000,
        [Description("登录超时")]
        LOGIN_TIMEOUT = 40000,
    }
}
