using System.ComponentModel;

namespace sellaVio.Class.Tcp
{
    /// <summary>
    /// Values are positional from Empty = 0, so Empty is also the default; add new members only at
    /// the end to keep stored numbers.
    /// </summary>
    public enum MsgType
    {
        Empty,
        Handler,
        Error,
        Receive,
        Send,
        SendDirectly,
        Success
    }

    /// <summary>
    /// CTRBEGIN/CTREND (1000–2999) bound the control codes and CODBEGIN/CODEND (3000–3999) bound
    /// the data codes, so a new code must fall inside its range. A response is its request code
    /// plus 1000, e.g. SyncConn 1003 is answered by SyncConnAck 2003.
    /// </summary>
    public enum MSGCommandType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unkown = 0,

        /// <summary>
        /// 控制命令开始值
        /// </summary>
        [Description("控制命令开始值")]
        CTRBEGIN = 1000,
        /// <summary>
        /// 消息版本
        /// </summary>
        [Description("消息版本")]
        Version = 1001,
        /// <summary>
        /// 消息登录
        /// </summary>
        [Description("消息登录")]
        BpSid = 1002,
        /// <summary>
        /// 消息心跳
        /// </summary>
        [Description("消息心跳")]
        SyncConn = 1003,
        /// <summary>
        /// 用户名
        /// </summary>
        [Description("用户名")]
        UserName = 1004,
        /// <summary>
        /// 版本响应
        /// </summary>
        [Description("版本响应")]
        VersionRes = 2001,
        /// <summary>
        /// 消息登录响应
        /// </summary>
        [Description("消息登录响应")]
        LoginRes = 2002,
        /// <summary>
        /// 消息心跳响应
        /// </summary>
        [Description("消息心跳响应")]
        SyncConnAck = 2003,
        /// <summary>
        /// 消息发送成功响应
        /// </summary>
        [Description("消息发送成功响应")]
        SMSGRES = 2004,
        /// <summary>
        /// 控制命令结束值
        /// </summary>
        [Description("控制命令结束值")]
        CTREND = 2999,
        /// <summary>
        /// 数据命令开始值
        /// </summary>
        [Description("数据命令开始值")]
        CODBEGIN = 3000,
        /// <summary>
        /// 聊天消息
        /// </summary>
        [Description("聊天消息")]
        SMSG = 3001,
        /// <summary>
        /// 推送消息-豆豆状态改变
        /// </summary>
        [Description("推送消息-豆豆状态改变")]
        DSTATUS = 3002,
        /// <summary>
        /// 推送消息-问题状态改变
        /// </summary>
        [Description("推送消息-问题状态改变")]
        QSTATUS = 3003,
        /// <summary>
        /// 推送消息-收到学生提问
        /// </summary>
        [Description("推送消息-收到学生提问")]
        QUESTION = 3004,
        /// <summary>
        /// 推送消息-教师状态改变
        /// </summary>
        [Description("推送消息-教师状态改变")]
        TeacherStatusEnum = 3005,
        /// <summary>
        /// 推送消息-群组
        /// </summary>
        [Description("推送消息-群组")]
        GMEMBER = 3006,
        /// <summary>
        /// 收到消息回执
        /// </summary>
        [Description("收到消息回执")]
        SMSGACK = 3007,
        /// <summary>
        /// 数据命令结束值
        /// </summary>
        [Description("数据命令结束值")]
        CODEND = 3999,
    }
}
