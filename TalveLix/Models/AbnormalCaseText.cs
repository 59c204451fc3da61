/*
 * Lists the message bodies for abnormal-case prompts, each held in a Description attribute. Most
 * of the texts contain a literal underscore before their first comma.
 */
namespace TalveLix.Models
{
    /// <summary>
    /// Values are explicit and not contiguous: 1 to 8, then 10 and 11, then 20. The ints 9 and 12
    /// to 19 name no member, so casting one of them gives an unnamed value. Looking up that value's
    /// field by name for its Description attribute finds nothing. The default value 0 also names no
    /// member.
    /// </summary>
    public enum AbnormalCaseText
    {
        /// <summary>
        /// “辅导连接异常_，请重新登录”
        /// </summary>
        [System.ComponentModel.Description("辅导连接异常_，请重新登录")]
        TextFudaoConnectException = 1,


        /// <summary>
        /// “辅导连接异常_，课堂被迫断开，请重新登录”
        /// </summary>
        [System.ComponentModel.Description("辅导连接异常_，课堂被迫断开，请重新登录")]
        TextFudaoConnectException2 = 2,


        /// <summary>
        /// “辅导连接断开_，课堂被迫断开，请退出课堂，重新进入”
        /// </summary>
        [System.ComponentModel.Description("辅导连接断开_，课堂被迫断开，请退出课堂，重新进入")]
        TextFudaoUnConnection = 3,


        /// <summary>
        /// “登录了您的帐号_，请重新登录”
        /// </summary>
        [System.ComponentModel.Description("登录了您的帐号_，请重新登录")]
        TextReLogin = 4,


        /// <summary>
        /// “正在连接_，请稍后点击...”
        /// </summary>
        [System.ComponentModel.Description("正在连接_，请稍后点击...")]
        TextConnecting = 5,


        /// <summary>
        /// “辅导连接异常_，暂时无法接收消息，请退出课堂，重新登录帐号”
        /// </summary>
        [System.ComponentModel.Description("辅导连接异常_，暂时无法接收消息，请退出课堂，重新登录帐号")]
        TextFudaoConnectException3 = 6,


        /// <summary>
        /// “IM消息服务连接异常_，暂时无法接收消息，不影响上课功能的使用，可尝试重新登录”
        /// </summary>
        [System.ComponentModel.Description("IM消息服务连接异常_，暂时无法接收消息，不影响上课功能的使用，可尝试重新登录")]
        TextFudaoConnectException4 = 7,

        /// <summary>
        /// 学生取消连线，您退出课堂即可
        /// </summary>
        [System.ComponentModel.Description("学生取消连线，您退出课堂即可")]
        TextStudentCancelConnection = 8,

        /// <summary>
        /// 进入课堂失败_，请稍后重试
        /// </summary>
        [System.ComponentModel.Description("进入课堂失败_，请稍后重试")]
        TextEnterClassroomFailed = 10,

        /// <summary>
        /// 课堂异常_，请退出课堂重新进入
        /// </summary>
        [System.ComponentModel.Description("课堂异常_，请退出课堂重新进入")]
        TextClassroomException = 11,


        /// <summary>
        /// “本节课已经结束，不可以再次进入课堂”
        /// </summary>
        [System.ComponentModel.Description("本节课已经结束，不可以再次进入课堂")]
        TextCurrentClassOver = 20,

    }
}
