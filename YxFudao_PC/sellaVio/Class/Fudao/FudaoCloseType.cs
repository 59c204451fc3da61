/*
 * Codes for reported session problems, reasons a tutoring session closed, server notification
 * kinds and outcomes of asking a teacher to connect, most paired with a Description label.
 */
namespace sellaVio.Class.Fudao
{
    /// <summary>
    /// Values run from 1 to 8 with no gaps; ERROR_EIGHT covers any other problem.
    /// </summary>
    public enum SessionError  
    {
        [System.ComponentModel.Description("上课中断线")]
        ERROR_ONE=1,
        [System.ComponentModel.Description("听不见学生声音")]
        ERROR_TWO=2,
        [System.ComponentModel.Description("听不见老师声音")]
        ERROR_THREE=3,
        [System.ComponentModel.Description("学生看不到课件")]
        ERROR_FOUR=4,
        [System.ComponentModel.Description("老师看不到课件")]
        ERROR_FIVE=5,
        [System.ComponentModel.Description("看不到书写痕迹")]
        ERROR_SIX=6,
        [System.ComponentModel.Description("课件加载不出来")]
        ERROR_SEVEN=7,
        [System.ComponentModel.Description("其他问题")]
        ERROR_EIGHT=8
    }

    /// <summary>
    /// Sign and size tell the sides apart: -104 is a local network fault and 104 is the other
    /// side's, while 11 is a local heartbeat timeout and 110 is the other side's.
    /// OperateCloseMyself uses 10086, far from the rest, for a close started locally.
    /// </summary>
    public enum CloseType 
    {
        [System.ComponentModel.Description("网络异常")]
        SelfNetWorkError = -104,
        [System.ComponentModel.Description("对方启动音频失败")]
        FailToOpenAudio=-1,
        [System.ComponentModel.Description("辅导服务因教师重复登录主动结束辅导")]
        ReceiveTeacherRelogin =1,
        [System.ComponentModel.Description("对方主动结束辅导")]
        OperateClose = 2,
        [System.ComponentModel.Description("重复登录被踢出")]
        Relogin = 10,
        [System.ComponentModel.Description("本方心跳超时")]
        SelfSynConnTimeOut = 11,
        [System.ComponentModel.Description("对方心跳超时")]
        SynConnTimeOut=110,
        [System.ComponentModel.Description("对方网络错误")]
        NetWorkError=104,
        [System.ComponentModel.Description("本方主动关闭")]
        OperateCloseMyself = 10086
            
    }

    public enum ServerNotifyType
    {
        STUDENT_GO_INTO_BACKGROUND = 1,
        STUDENT_BACK_INTO_FOREFRONT = 2,
        SELF_CLIENT_NETWORK_STATUS_REPORT = 3,
        OTHER_CLIENT_NETWORK_STATUS_REPORT = 4
    }

    /// <summary>
    /// 设置老师回应结果
    /// </summary>
    public enum SetTeacherAckResultEnum
    {
        /// <summary>
        /// Unkown is -1, and implicit members continue from the last explicit value before them. So
        /// TeacherReject is 2, NotSufficentFund 3, DouLNotEnough 4, TeacherInBlackList 7,
        /// SesssionInsertFail 102 and HttpInterfaceError 103, and 5 has no name.
        /// </summary>
        [System.ComponentModel.Description("未知错误类型")]
        Unkown=-1,
        [System.ComponentModel.Description("教师不可用")]
        TeacherInvalid=1,
        [System.ComponentModel.Description("教师主动拒绝")]
        TeacherReject,
        [System.ComponentModel.Description("余额不足")]
        NotSufficentFund,
        [System.ComponentModel.Description("答疑豆不足")]
        DouLNotEnough,
        [System.ComponentModel.Description("学生被加入黑名单")]
        StuInBlackList = 6,
        [System.ComponentModel.Description("老师被加入黑名单")]
        TeacherInBlackList,
        [System.ComponentModel.Description("生成新的 sessionID 失败")]
        FailToCreateSessionId=101,
        [System.ComponentModel.Description("session 插入数据库失败")]
        SesssionInsertFail,
        [System.ComponentModel.Description("连线校验 http 接口出错")]
        HttpInterfaceError,
    }
}
