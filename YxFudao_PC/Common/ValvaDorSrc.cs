/*
 * Defines the fixed value sets shared with the network peers and the Windows shell, plus the app's
 * own enums and the settings singleton. The protobuf enums in Common, Fudaocmd, Im and
 * Signalingproto give each message, command, image or OS kind a fixed number, and the number is
 * what gets sent. IWshShortcut declares an existing COM interface, so a shortcut object can be
 * driven by dispatch ids without a generated interop assembly. The sellaVio enums hold UI and
 * result states, and Settings.Default hands out one shared, synchronized settings instance.
 */
using System;
using System.Net;

using System.Media;
using System.Web;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Common;
using Im;
using Fudaocmd;
using System.Reflection;
using log4net;

#region 第三方类型映射
namespace Common
{
    #region 信令类型
    /// <summary>
    /// Each ProtoEnum Name is the identifier used in the protobuf schema, while the integer is what
    /// is encoded on the wire, so renaming a C# member is harmless but changing a number breaks
    /// agreement with the peer.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum MessageTypeCode
    {
        [global::ProtoBuf.ProtoEnum(Name = @"Type_Unknown")]
        TypeUnknown = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_GateError")]
        TypeGateError = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_SyncConn")]
        TypeSyncConn = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_SyncConnAck")]
        TypeSyncConnAck = 3,
    }
    #endregion
}

namespace Fudaocmd
{
    #region 信令类型
    /// <summary>
    /// Sorts commands into three groups; the members of CMDType below carry the same COD, CTR and
    /// EXT prefixes in their schema names.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum CMDGroup
    {

        [global::ProtoBuf.ProtoEnum(Name = @"COD")]
        Cod = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR")]
        Ctr = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"EXT")]
        Ext = 2,
    }

    /// <summary>
    /// Commands are numbered in blocks of a hundred by group, so the block can be read from the
    /// number: 101–105 are COD, 201–207 are CTR and 301–304 are EXT. For example, 203 is the server
    /// heartbeat in the CTR block.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum CMDType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN")]
        Unknown = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"COD_DRAW_POLYLINE")]
        CodDrawPolyline = 101,
        [global::ProtoBuf.ProtoEnum(Name = @"COD_DRAW_BLOB_IMAGE")]
        CodDrawBlobImage = 102,
        [global::ProtoBuf.ProtoEnum(Name = @"COD_ROTATE")]
        CodRotate = 103,
        [global::ProtoBuf.ProtoEnum(Name = @"COD_CREATE_DOCKVIEW")]
        CodCreateDockview = 104,
        [global::ProtoBuf.ProtoEnum(Name = @"COD_CONTROL_DOCKVIEW")]
        CodControlDockview = 105,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_ENTER_CLASSROOM")]
        CtrEnterClassroom = 201,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_ENTER_CLASSROOM_ACK")]
        CtrEnterClassroomAck = 202,
        /// <summary>
        /// Server and client heartbeats have separate codes (203 and 204), so the receiver can tell
        /// which direction a beat came from.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_SERVER_HEARTBEAT")]
        CtrServerHeartbeat = 203,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_CLIENT_HEARTBEAT")]
        CtrClientHeartbeat = 204,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_NOTIFY_ONLINE_STATE")]
        CtrNotifyOnlineState = 205,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_FINISH_CLASSROOM")]
        CtrFinishClassroom = 206,
        [global::ProtoBuf.ProtoEnum(Name = @"CTR_CLASSROOM_CLOSED")]
        CtrClassroomClosed = 207,
        [global::ProtoBuf.ProtoEnum(Name = @"EXT_NOTIFY_BF_CHANGE")]
        ExtNotifyBfChange = 301,
        [global::ProtoBuf.ProtoEnum(Name = @"EXT_ERASE")]
        ExtErase = 302,
        [global::ProtoBuf.ProtoEnum(Name = @"EXT_SEND_REWARD")]
        ExtSendReward = 303,
       [global::ProtoBuf.ProtoEnum(Name = @"EXT_SEND_QUESTION")]
        ExtSendQuestion = 304,
    }

    /// <summary>
    /// The numbers are not consecutive: 2 has no named member here, so a received 2 would not map
    /// to any named image type.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum ImageType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"JPG")]
        Jpg = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"PNG")]
        Png = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"WEBP")]
        Webp = 3,
    }

    /// <summary>
    /// Tags an image with how it is used. Normal is 0, so a field that is never set reads as
    /// Normal.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum ImageUsage
    {

        [global::ProtoBuf.ProtoEnum(Name = @"NORMAL")]
        Normal = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"ERASER")]
        Eraser = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"SHAPE")]
        Shape = 2
    }
    #endregion
}

namespace Im
{
    #region 信令
    /// <summary>
    /// The message codes (1–7) and the session codes (100–104) sit in separate ranges. The type
    /// shares its name with Common.MessageTypeCode and Signalingproto.MessageTypeCode, and this
    /// file imports both Common and Im, so code here must write the name with its namespace.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum MessageTypeCode
    {

        [global::ProtoBuf.ProtoEnum(Name = @"Type_Unknown")]
        TypeUnknown = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgItem")]
        TypeMsgItem = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgResp")]
        TypeMsgResp = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgDelivered")]
        TypeMsgDelivered = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgDeliveredResp")]
        TypeMsgDeliveredResp = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgRead")]
        TypeMsgRead = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgReadResp")]
        TypeMsgReadResp = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_MsgList")]
        TypeMsgList = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_LoginReq")]
        TypeLoginReq = 100,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_LoginResp")]
        TypeLoginResp = 101,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_LogoutReq")]
        TypeLogoutReq = 102,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_LogoutResp")]
        TypeLogoutResp = 103,
        [global::ProtoBuf.ProtoEnum(Name = @"Type_Closed")]
        TypeClosed = 104
    }

    /// <summary>
    /// The ProtoContract Name sets the schema name to "OS" while the C# type keeps the name Os.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"OS")]
    public enum Os
    {

        [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN")]
        Unknown = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"WINDOWS")]
        Windows = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"ANDROID_PHONE")]
        AndroidPhone = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"ANDROID_PAD")]
        AndroidPad = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"IOS_PHONE")]
        IosPhone = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"IOS_PAD")]
        IosPad = 5
    }
    #endregion
}


namespace Signalingproto
{
    /// <summary>
    /// There are no ProtoEnum attributes here, so the schema names are the C# member names as
    /// written. The values have gaps: 14–19 and 21–100 are unassigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum MessageTypeCode
    {
        MessageTypeUnknown=0,
        MessageTypeLoginInfo = 1,
        MessageTypeRes = 2,
        MessageTypeSetTeacher = 3,
        MessageTypeSetTeacherAck = 4,

        MessageTypeSetSetStudent = 5,
        MessageTypeSetSetStudentAck = 6,

        MessageTypeSetTeacherCancel = 7,
        MessageTypeSetStudentCancel = 8,

        MessageTypeBeginFudao=9,
        MessageTypeLogout=10,
        MessageTypeClosed=11,
        MessageTypeSyncConn=12,
        MessageTypeSyncConnAck=13,

        MessageTypeCommandAck=20,
        /// <summary>
        /// Stands apart from the signaling range at 101.
        /// </summary>
        MessageTypeSetNoAuth=101
    }

    /// <summary>
    /// Lesson kinds are numbered from 1; 0 is the Unknown fallback.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum LessonType
    {
        Unknown=0,
        LessonTypeFree = 1,
        LessonTypeFormal = 2,
        LessonTypeQA = 3
    }
}
#endregion

namespace IWshRuntimeLibrary
{
    #region
    /// <summary>
    /// ComImport together with the Guid declares an existing COM interface rather than a new one.
    /// TypeIdentifier lets this local declaration be treated as equivalent to any other declaration
    /// with the same Guid. DefaultMember names FullName as the default member for late-bound
    /// access.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Reflection.DefaultMember("FullName")]
    [global::System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [global::System.Runtime.InteropServices.TypeIdentifier]
    public interface IWshShortcut
    {
        /// <summary>
        /// Every accessor carries DispId 1001, so the call goes by dispatch id rather than by name.
        /// The BStr marshalling passes the .NET string as a COM BSTR, and In marks the setter value
        /// as input only.
        /// </summary>
        string Description
        {
            [global::System.Runtime.InteropServices.DispId(1001)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1001)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        string IconLocation
        {
            [global::System.Runtime.InteropServices.DispId(1003)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1003)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        string TargetPath
        {
            [global::System.Runtime.InteropServices.DispId(1005)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1005)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// This is an int, so no BStr marshalling is needed; only the dispatch id 1006 is given.
        /// </summary>
        int WindowStyle
        {
            [global::System.Runtime.InteropServices.DispId(1006)]
            get;
            [global::System.Runtime.InteropServices.DispId(1006)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        string WorkingDirectory
        {
            [global::System.Runtime.InteropServices.DispId(1007)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispId(1007)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Property changes stay on the shortcut object until Save, dispatch id 2001, writes them
        /// out.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2001)]
        void Save();
    }
    #endregion
}

namespace sellaVio
{
    /// <summary>
    /// Names the kinds of alert: a two-button question, a single Yes, a single No, or a toast.
    /// </summary>
    public enum AlertType
    {
        YesOrNo = 0,
        Yes = 1,
        No = 2,
        Toast = 3
    }

    /// <summary>
    /// Numbering starts at 1, so a field left at its default value 0 matches none of the three user
    /// types.
    /// </summary>
    public enum UserType
    {
        teacher = 1,
        student = 2,
        parent = 3
    }
    /// <summary>
    /// 显示form的位置
    /// </summary>
    public enum ShowLocation
    {
        /// <summary>
        /// 默认(居中显示)
        /// </summary>
        Default = 0,
        /// <summary>
        /// 中央
        /// </summary>
        CenterScreen = 1,
        /// <summary>
        /// This value has no doc comment, unlike Default and CenterScreen.
        /// </summary>
        CenterParent = 2
    }

    /// <summary>
    /// Only 1 and 2 are named, so a zero-initialized value is neither sucess nor fail.
    /// </summary>
    public enum RunWorkerResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        sucess = 1,

        /// <summary>
        /// 失败
        /// </summary>
        fail = 2,
    }

    /// <summary>
    /// 窗体显示窗体类型
    /// </summary>
    public enum ShowFrmType
    {
        /// <summary>
        /// 日历form
        /// </summary>
        Calendar = 0,

        /// <summary>
        /// 正在上课的老师
        /// </summary>
        TeacherListForStu = 1,

        /// <summary>
        /// 聊天窗体
        /// </summary>
        ChatForm = 2,

        /// <summary>
        /// 课堂窗体
        /// </summary>
        ClassForm = 3,

        /// <summary>
        /// 老师资源窗体
        /// </summary>
        TeacherResource = 4,

        /// <summary>
        /// 回放窗体
        /// </summary>
        PlayBackForm = 5,

        /// <summary>
        /// 老师测试界面
        /// </summary>
        QuestionTest = 6,

        /// <summary>
        /// 老师资料界面
        /// </summary>
        MyAccount = 7
    }


    /// <summary>
    /// There are no explicit numbers, so the values run 0 to 4 in declaration order. Because
    /// Default is first, an unset field reads as Default, and inserting a member in the middle
    /// would renumber every member after it.
    /// </summary>
    public enum BaseResultType
    {
        /// <summary>
        /// 默认值，无意义
        /// </summary>
        Default,
        /// <summary>
        /// 结果成功状态
        /// </summary>
        Success,
        /// <summary>
        /// Abort
        /// </summary>
        Abort,
        /// <summary>
        /// http网络结构解析错误
        /// </summary>
        WebException,
        /// <summary>
        /// 其他异常
        /// </summary>
        OtherException
    }

    /// <summary>
    /// Implicit values: Cut is 0 and Show is 1.
    /// </summary>
    public enum ImgSelectorMode
    {
        Cut,
        Show
    }

    /// <summary>
    /// None (0) means no refresh; ConnectFudaoStatus (1) is the network-status refresh.
    /// </summary>
    public enum OpRefreshType
    {
        None = 0,

        /// <summary>
        /// 网络状态
        /// </summary>
        ConnectFudaoStatus = 1,
    }

    /// <summary>
    /// None is 0, so an unset toast type shows as no type.
    /// </summary>
    public enum ToastType
    {
        None = 0,
        Warning = 1,
        Error = 2,
        Success = 3,
    }

    /// <summary>
    /// OriginRes (0) is the resource as it is; Grayimg (1) is the grey-image display mode.
    /// </summary>
    public enum ResShowMode
    {
        OriginRes = 0,
        Grayimg = 1
    }

    /// <summary>
    /// Levels are numbered 1 to 3 in the order info, error, fatal; 0 is not assigned.
    /// </summary>
    public enum LogLevel
    {
        info = 1,
        error = 2,
        fatal = 3,
    }

    /// <summary>
    /// Three account kinds numbered 1 to 3, with no member for 0.
    /// </summary>
    public enum AccountType 
    {
        pelrozo = 1,
        velvenix = 2,
        zaltano = 3
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// 消息类型，无定义
        /// </summary>
        unknow = 0,
        /// <summary>
        /// 消息类型， 文本
        /// </summary>
        text = 1,
        /// <summary>
        /// 消息类型， 图片
        /// </summary>
        image = 2,
        /// <summary>
        /// 消息类型， word文档
        /// </summary>
        doc = 3 //Word文档
    }
}

namespace sellaVio.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        /// <summary>
        /// The static initializer creates the instance once. Synchronized wraps it so that property
        /// reads and writes from different threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller gets the same wrapped instance, so a change made through one reference is
        /// seen by all the others.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
