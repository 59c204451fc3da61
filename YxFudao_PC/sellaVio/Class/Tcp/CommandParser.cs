/*
 * Command categories and tutoring command codes. FudaoCommandType splits its codes into ranges
 * bounded by marker members: control codes run from CTRBEGIN 1000 to CTREND 2999, data codes from
 * 3000 to 3999 and extension codes from 4000 to 4999. These ranges line up with the CTR, COD and
 * EXT categories, so a code's category follows from which bounds it falls between.
 */
using System;

namespace sellaVio.Class.Tcp
{
    public enum CommandType
    {
        [System.ComponentModel.Description("未知指令类型")]
        UNKNOWN=0,
        [System.ComponentModel.Description("格式错误")]
        ERRFORMAT=1,
        [System.ComponentModel.Description("控制指令")]
        CTR=2,
        [System.ComponentModel.Description("数据指令")]
        COD=3,
        [System.ComponentModel.Description("扩展指令")]
        EXT=4
    }
    public enum FudaoCommandType
    {
       /// <summary>
       /// Unkown is 0, the default, and lies below CTRBEGIN, so it falls in no range.
       /// </summary>
       Unkown=0,
        [System.ComponentModel.Description("控制命令开始值")]
        CTRBEGIN = 1000,
        /// <summary>
        /// Codes in the 1000s pair with codes in the 2000s that share the last three digits, such
        /// as SyncConn 1003 with SyncConnAck 2003 and ToClose 1009 with Closed 2009. The codes 1008
        /// and 2004 are unused.
        /// </summary>
        [System.ComponentModel.Description("辅导版本")]
        Version = 1001,
        [System.ComponentModel.Description("辅导登录")]
        BpSid = 1002,
        [System.ComponentModel.Description("辅导心跳")]
        SyncConn = 1003,
        [System.ComponentModel.Description("设备信息")]
        DeviceInfo = 1004,
        [System.ComponentModel.Description("设置教师")]
        SetTeacher = 1005,
        [System.ComponentModel.Description("设置学生回执")]
        SetStudentAck = 1006,
        [System.ComponentModel.Description("上报设备屏幕信息")]
        Local = 1007,
        /// <summary>
        /// 控制指令： 关闭辅导
        /// </summary>
        [System.ComponentModel.Description("关闭辅导")]
        ToClose = 1009,
        /// <summary>
        /// 控制指令： 发送状态通知
        /// </summary>
        [System.ComponentModel.Description("发送状态通知")]
        StatusNotify = 1010,
        /// <summary>
        /// 控制指令： 辅导服务端时间
        /// </summary>
        [System.ComponentModel.Description("辅导服务端时间回执")]
        ServerTimeAck = 1011,
        /// <summary>
        /// Not every 2000s code answers a 1000s code. In the pairs SetStudentAck 1006 with
        /// SetStudent 2006 and ServerTimeAck 1011 with ServerTime 2011, the 1000s code is the
        /// reply.
        /// </summary>
        [System.ComponentModel.Description("辅导版本响应")]
        VersionRes = 2001,
        [System.ComponentModel.Description("辅导登录响应")]
        LoginRes = 2002,
        [System.ComponentModel.Description("辅导心跳回执")]
        SyncConnAck = 2003,
        [System.ComponentModel.Description("设置教师回执")]
        SetTeacherAck=2005,
        [System.ComponentModel.Description("设置学生")]
        SetStudent = 2006,
        [System.ComponentModel.Description("下发会话id")]
        SessionId = 2007,
        [System.ComponentModel.Description("设置协商屏幕信息")]
        SetDesktop = 2008,
        /// <summary>
        /// 控制指令： 辅导关闭
        /// </summary>
        [System.ComponentModel.Description("辅导关闭")]
        Closed = 2009,
        /// <summary>
        /// 控制指令： 接受状态通知
        /// </summary>
        [System.ComponentModel.Description("接收状态通知")]
        ServerNotify = 2010,
        /// <summary>
        /// 控制指令： 辅导服务端时间
        /// </summary>
        [System.ComponentModel.Description("辅导服务端时间")]
        ServerTime = 2011,
        [System.ComponentModel.Description("控制命令结束值")]
        CTREND = 2999,
        [System.ComponentModel.Description("数据命令开始值")]
        CODBEGIN = 3000,
        [System.ComponentModel.Description("线条同步")]
        SyncDraw = 3001,
        [System.ComponentModel.Description("DockView")]
        SyncDockView=3002,
        [System.ComponentModel.Description("图片同步")]
        SyncImage=3003,
        [System.ComponentModel.Description("旋转同步")]
        SyncRotate=3004,
        [System.ComponentModel.Description("数据命令结束值")]
        CODEND = 3999,
        [System.ComponentModel.Description("扩展命令开始值")]
        EXTBEGIN = 4000,
        /// <summary>
        /// Eraser tracks are an extension command at 4001, not a data command beside SyncDraw.
        /// </summary>
        [System.ComponentModel.Description("橡皮擦轨迹")]
        Eraser = 4001,
        [System.ComponentModel.Description("师生互相发送奖励")]
        SendReward = 4002,
        [System.ComponentModel.Description("发送题目信息")]
        SendQuestion = 4003,
        [System.ComponentModel.Description("扩展命令结束值")]
        EXTEND = 4999
    }
}
