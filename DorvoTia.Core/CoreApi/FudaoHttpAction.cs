/*
 * Defines the request and response objects for the HTTP API. They cover tokens, joining, rejoining
 * and leaving rooms, lesson creation, version checks, room status reports, board sync, cover and
 * channel URLs, shared request headers, and feedback and upgrade results. The types carry no logic
 * apart from HfsfdHttpResult, which maps its numeric code onto ErrorCode, reports success and
 * prints itself as JSON. Heartbeat and RoomStatus encode an online state as 1 and an offline state
 * as 2.
 */
using TalveLix.Http;
using System;
using System.Collections.Generic;
using DorvoTia.Core.CoreApi.HttpUrl;
using DorvoTia.Core.CoreApi;
using DorvoTia.Core.Classroom.Helper;

namespace DorvoTia.Core.CoreApi
{
    #region 通用类扩展
    public class HfsfdHttpResult
    {
        /// <summary>
        /// Starts at -1, so a result whose code was never set maps to NO_ITEM_NOW unless ErrorCode
        /// defines -1.
        /// </summary>
        public int code = -1;
        public String msg = "";
        public HfsfdHttpStatus httpStatus = new HfsfdHttpStatus();
        public Object data;
        public Object finaleObj;
       
        /// <summary>
        /// 判断当前是哪种类型
        /// </summary>
        public ErrorCode CurrentErrorType
        {
            get
            {
                // Linear scan over every ErrorCode value; a code with no matching member yields
                // NO_ITEM_NOW.
                foreach(ErrorCode tmp in Enum.GetValues(typeof(ErrorCode)))
                {
                    if(this.code == (int)tmp)
                    {
                        return tmp;
                    }
                }
                return ErrorCode.NO_ITEM_NOW;
            }
        }

        public override string ToString()
        {
            // Serializes the whole result, data and finaleObj included, through
            // ValvadorJsonHelper.
            return ValvadorJsonHelper.SerializeObject(this);
        }
        public bool Success()
        {
            // True only when code equals the value of ErrorCode.SUCCESS.
            return this.CurrentErrorType == ErrorCode.SUCCESS;
        }
    }
    public class Heartbeat
    {
        public int rtmState;

        public Heartbeat(bool rtmOnline)
        {
            // Online is sent as 1 and offline as 2, never 0.
            rtmState = rtmOnline ? 1 : 2;
        }
    }
    #endregion

    #region authentication
    public class FudaoToken
    {
        public int role;
        public string fudaotoken = "";
        public FudaoToken(string token, int role)
        {
            this.role = role;
            this.fudaotoken = token;
        }
    }
    public class FudaoTokenResult
    {
        public int uid = 0;
        public string appId = "";
    }
    public class AgoraTokenResult
    {
        public string rtmToken = "";
        public string rtcToken = "";
    }
    #endregion
    #region 加入房间和房间信息

    public class JoinRoom
    {
        public string lessonToken;
        public JoinRoom(string lessonToken)
        {
            this.lessonToken = lessonToken;
        }
    }

    /// <summary>
    /// Carries the session id alongside the lesson token, unlike JoinRoom, which sends the token
    /// alone.
    /// </summary>
    public class JoinRoomAgain
    {
        public string lessonToken;
        public int sessionId;
        public JoinRoomAgain(string lessonToken, int sessionId)
        {
            this.lessonToken = lessonToken;
            this.sessionId = sessionId;
        }
    }

    public class JoinRtcSuccess
    {
        public int sessionId;
        public JoinRtcSuccess(int sessionId)
        {
            this.sessionId = sessionId;
        }
    }

    /// <summary>
    /// Joining result: session and user ids, the RTC token, board limits and lesson details, start
    /// time and the lesson token.
    /// </summary>
    public class JoinRoomResult
    {
        public int sessionId;
        public int uid;
        public string rtcToken;
        public Desktop desktop;
        public LessonInfo lessonInfo;
        public long startTime;
        public string lessonToken;
        public int businessMcStatus;
    }
    public class LeaveRoom
    {
        public int reason;
        public int sessionId;

        public LeaveRoom(int reason, int sessionId)
        {
            this.reason = reason;
            this.sessionId = sessionId;
        }
    }
    /// <summary>
    /// Request for board operations by opsId, limit and session id.
    /// </summary>
    public class SyncBoard
    {
        public int opsId;
        public int limit;
        public int sessionId;
        public SyncBoard(int opsId, int limit, int sessionId)
        {
            this.opsId = opsId;
            this.limit = limit;
            this.sessionId = sessionId;
        }
    }

    /// <summary>
    /// Board limits carried inside JoinRoomResult: width, height and page count.
    /// </summary>
    public class Desktop
    {
        public int maxWidth;
        public int maxHeight;
        public int maxPage;
    }
    public class LessonInfo
    {
        public string lessonId;
        public string teacherUsername;
        public string studentUsername;
        public LessonType lessonType;
        public int observerUserType;
        public string observerUserName;

        public LessonInfo()
        {

        }
    }
    #endregion

    #region 创建课程和创建新的课程
    public class QACheck
    {
        public string teacher;
        public QACheck(string teacher)
        {
            this.teacher = teacher;
        }
    }

    public class CreateLesson
    {
        public string student;
        public CreateLesson(string student)
        {
            this.student = student;
        }
    }

    public class CreateLessonResult
    {
        public string lessonToken;
    }
    #endregion

    #region 检查服务器是否有新版本
    public class CreatPostVersion
    {
        public string student;
        public string teacher;
        public int lessonType;
        public string lessonToken;

        
        public CreatPostVersion(string student, string teacher, int lessonType, string lessonToken)
        {
            this.student = student;//学生用户名
            this.teacher = teacher;//老师用户名
            this.lessonType = lessonType;//2 试听课
            this.lessonToken = lessonToken;
        }
    }

    public class CreatVersionResult
    {
        public int version;
    }
    #endregion

    #region 房间连接状态
    public class RoomStatus
    {
        public int rtmState;
        public int rtcState;
        public int sessionId;
        public RoomStatus(bool rtmOnline, bool rtcOnline, int sessionId)
        {
            // Each flag maps to 1 for online and 2 for offline, as in Heartbeat.
            this.rtmState = rtmOnline ? 1 : 2;
            this.rtcState = rtcOnline ? 1 : 2;
            this.sessionId = sessionId;
        }
    }

    public class RoomStatusResult
    {
        public int duration;
        public ClientInfo clientInfo;
        public ClientInfo otherClientInfo;
        /// <summary>
        /// Holds both a single other client and a list of other clients.
        /// </summary>
        public List<ClientInfo> othersClientInfo;
        public int businessMcStatus;
    }
    /// <summary>
    /// String fields start empty rather than null.
    /// </summary>
    public class ClientInfo
    {
        public int role;
        public int device;
        public string model = "";
        public string appVersion = "";
        public string systemVersion = "";
        public string hardwareID = "";
        public string network = "";
        public string appName = "";
        public string extraInfo = "";
        public string username = "";
    }
    #endregion

    #region 同步白板信息
    /// <summary>
    /// ops holds each operation as a string, returned with last and remainCount.
    /// </summary>
    public class SyncBoardResult
    {
        public bool last;
        public int remainCount;
        public List<string> ops;
    }
    #endregion

    #region 课程首页，课程回放
    public class FrontCover
    {
        public int sessionId;
        public string url;

        public FrontCover(int sessionId, string url)
        {
            this.sessionId = sessionId;
            this.url = url;
        }
    }

    public class BoardChannel
    {
        public int sessionId;
        public string url;

        public BoardChannel(int sessionId, string url)
        {
            this.sessionId = sessionId;
            this.url = url;
        }
    }
    #endregion

    #region 全局化header 共用
    /// <summary>
    /// 用于后续登录
    /// </summary>
    public class RTHeaderValue
    {
        public AppUserType role;
        public Device device;
        public string model;
        public string appVersion;
        public string hardwareID;
        public Network network;
        public APP appName;
        public string extraInfo;
        /// <summary>
        /// This default never survives, since the only constructor assigns systemVersion.
        /// </summary>
        public string systemVersion = "9.0.1";
        public string userId;

        public string lessonKey = "";
        /// <summary>
        /// 用于后续登录
        /// </summary>
        /// <param name="role">是老师还是学生</param>
        /// <param name="device">Web windows ios android</param>
        /// <param name="appName"></param>
        /// <param name="appVersion"></param>
        /// <param name="model"></param>
        /// <param name="network"></param>
        /// <param name="hardwareID"></param>
        /// <param name="systemVersion"></param>
        /// <param name="extraInfo"></param>
        /// <param name="userId"></param>
        /// <param name="lessonKey"></param>
        public RTHeaderValue(AppUserType role, Device device, APP appName, string appVersion, string model, Network network, string hardwareID, string systemVersion, string extraInfo, string userId, string lessonKey = "")
        {
            this.role = role;
            this.device = device;
            this.appName = appName;
            this.appVersion = appVersion;
            this.model = model;
            this.network = network;
            this.hardwareID = hardwareID;
            this.systemVersion = systemVersion;
            this.extraInfo = extraInfo;
            this.userId = userId;
            // Empty unless a lesson key is passed, because the parameter defaults to an empty
            // string.
            this.lessonKey = lessonKey;
        }
    }
    #endregion

    #region 系统升级
    
    public class SysSelectRes
    {
        public int errorCode;//错误码
        public bool isNewSys = false;//是否开启新的系统
    }

    public class Feedback
    {
        public int sessionID;//课程ID
        public List<int> questions;//反馈问题的列表
        public string description;//具体的描述
        public List<string> screenshots;//截图列表（base64编码的图片）
    }

    public class RoleResult
    {
        public string role;
    }

    public class VersionResult
    {
        public int version;//课件当前版本
    }
    public class VersionRes
    {
        public int version;//课件版本
        public int upgrade;//升级方式：0为强制升级，1为引导升级
        public string downloadUrl;//课件下载链接，为空时表示不需要升级
        public string appVersion;//app版本号
        public string upgradeDesc;//升级描述（弹框显示，换行符为\r\n）
        public int ignore;//此字段用于“跳过此版本”功能，1为跳过，为1时表示不需要升级弹出提示；0为不跳过
    }

    #endregion
}
