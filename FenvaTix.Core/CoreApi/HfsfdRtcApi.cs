/*
 * Wraps every call to the RTC service and the upgrade service as a synchronous HTTP request that
 * uses one shared response envelope. Each public endpoint method builds a URL from GetHfsfdRtcUrl
 * or GetUpgradHost, serializes a request object to JSON and hands it to SyncHttpRequest.
 * SyncHttpRequest adds a URL-encoded header that describes the current user and client, sends the
 * request through HfsfdBaseHttp, and retries until a reply parses as HfsfdHttpResult. The endpoint
 * method then checks that result and, on success, parses its data into a typed object stored in
 * finaleObj. SyncHttpRequest never returns null; code -100 means no usable reply arrived.
 */
using System;
using TalveLix.Log;
using ValvadorJsonHelper = YxFudao_PC.UtilityHelper.JsonHelper;
using FenvaTix.Core.CoreApi;
using TalveLix.Http;
using System.Web;

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// All members are static and keep no state of their own. Base addresses and user details are
    /// read from configuration and LorroRo on every call, so a change to the test-environment flag
    /// or to the user takes effect from the next request.
    /// </summary>
    public class HfsfdRtcApi
    {
        /// <summary>
        /// Returns the RTC base address from the HFSFD_RTC_URL app setting, or a built-in default
        /// when that key is absent. Endpoint methods append paths that begin with a slash, so a
        /// configured value ending in a slash would produce a doubled slash.
        /// </summary>
        public static string GetHfsfdRtcUrl()
        {
            string url = System.Configuration.ConfigurationManager.AppSettings["HFSFD_RTC_URL"] ?? "https://rtc.tutoring.example";
            // In the test environment the test key replaces the production value outright and has
            // its own default, so the production setting plays no part.
            if (LorroRo.isCurrentTestEnv)
            {
                url = System.Configuration.ConfigurationManager.AppSettings["HFSFD_RTC_URL_Test_Use"] ?? "http://rtc-test.tutoring.example";
            }
            return url;
        }

        /// <summary>
        /// Sends one request and repeats it until a reply parses, making at most retrytime attempts
        /// with no delay between them. Example with the default of 3: an empty body on the first
        /// try and a valid envelope on the second means two requests, and the second envelope is
        /// returned. If every attempt fails, the result is a -100 envelope with fixed error text.
        /// </summary>
        public static HfsfdHttpResult SyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {

            bool issuccess = false;
            // This placeholder is returned unchanged when retrytime is zero or negative, because
            // the loop never runs; httpStatus is then left unset.
            HfsfdHttpResult finalres = new HfsfdHttpResult();
            finalres.code = -100;
            finalres.data = "请求异常";

            HfsfdHttpStatus status = new HfsfdHttpStatus();

            // Any user type other than Student is reported as Teacher.
            AppUserType appUserType = LorroRo.userInfo.GetUserType() == UserTypeCore.Student ? AppUserType.Student : AppUserType.Teacher;

            // The header is built once per call and reused on every retry. It therefore reflects
            // the user, lesson key and network state at the moment the call started.
            string headerstr = ValvadorJsonHelper.SerializeObject(
                new RTHeaderValue(
                    appUserType,
                    Device.Windows,
                    APP.Fudao,
                    LorroRo.fudaoConfig.appVersion,
                    LorroRo.fudaoConfig.mode,
                    FudaoGlobal.g_curNetWorkStatus,
                    LorroRo.fudaoConfig.hardwareID,
                    LorroRo.fudaoConfig.systemVersion,
                    LorroRo.fudaoConfig.extraInfo,
                    LorroRo.userInfo.GetUsername(),
                    LorroRo.userInfo.GetLessonKey()));

            // The header JSON is URL-encoded, not Base64-encoded, before it is passed as the
            // header value.
            string headerbase64 = HttpUtility.UrlEncode(headerstr);
            for (int index = 0; index < retrytime; index++)
            {
                if (issuccess)
                {
                    break;
                }
                string responsedata = "";
                // Only Get, PostJson and Post receive status by ref; Put, Patch and Delete leave
                // it as the fresh HfsfdHttpStatus. A request type not listed here leaves
                // responsedata empty, so every attempt fails and the -100 result is returned.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        responsedata = HfsfdBaseHttp.SyncGet(url, data, ref status, headerbase64);
                        break;
                    case HttpRequestType.PostJson:
                        responsedata = HfsfdBaseHttp.SyncPost(url, data, ref status, "application/json;charset=UTF-8", headerbase64);
                        break;
                    case HttpRequestType.Post:
                        // Plain Post passes an empty content type, while PostJson passes the JSON
                        // one.
                        responsedata = HfsfdBaseHttp.SyncPost(url, data, ref status, "", headerbase64);
                        break;
                    case HttpRequestType.Put:
                        responsedata = HfsfdBaseHttp.SyncPut(url, data, "application/json;charset=UTF-8", headerbase64);
                        break;
                    case HttpRequestType.Patch:
                        responsedata = HfsfdBaseHttp.syncPatch(url, data, "application/json;charset=UTF-8", headerbase64);
                        break;
                    case HttpRequestType.Delete:
                        responsedata = HfsfdBaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8", headerbase64);
                        break;
                }
                // Any reply that parses as an envelope ends the loop, including one whose code
                // reports a server-side error. Only empty or unparsable bodies are retried.
                finalres = GetHttpResonseResultFromJson(responsedata);
                if (finalres == null)
                {
                    finalres = new HfsfdHttpResult();
                    finalres.code = -100;
                    finalres.data = "请求异常";
                    // The HTTP status is attached only on this failure path, so callers can
                    // inspect it when no envelope arrived.
                    finalres.httpStatus = status;
                }
                else
                {
                    issuccess = true;
                }
            }
            return finalres;
        }

        /// <summary>
        /// Turns a raw body into the envelope. Returns null when the body is empty, is not a JSON
        /// object or array, or cannot be mapped, and SyncHttpRequest counts null as a failed
        /// attempt. Mapping exceptions are logged here and not thrown.
        /// </summary>
        public static HfsfdHttpResult GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
                return null;
            try
            {
                HfsfdHttpResult reqresult = ValvadorJsonHelper.DeserializeToObject<HfsfdHttpResult>(jsondata);
                if (reqresult == null)
                {
                    return null;
                }
                return reqresult;
            }catch(Exception e)
            {
                YxLogger.Debug(e);
            }
            return null;
        }

        //0.用户获取在线
        public static HfsfdHttpResult PostUserOnline(string userToken,int role)
        {
            // Posts the user token and role to mark the client online. When the envelope reports
            // success with non-empty data, the parsed FudaoTokenResult goes into finaleObj. If
            // that data is not valid JSON, finaleObj stays null and a failure is logged, while the
            // envelope code is left unchanged.
            string url = string.Format("{0}/user/online", GetHfsfdRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(
               new FudaoToken(userToken, role));

            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS
                 && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<FudaoTokenResult>(httpres.data.ToString());
                if (httpres.finaleObj == null)
                {
                    FenvaTixLogger.Debug(string.Format("设置客户端在线,POST失败..."));
                }
                else
                {
                    FenvaTixLogger.Debug(string.Format("设置客户端在线,POST成功..."));
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("设置客户端在线,POST失败..."));
            }
            return httpres;
        }

        //1.用户获取在线状态更新
        public static HfsfdHttpResult PostUpdateOnlineStatus(bool isOnline)
        {
            // Posts the online flag to the heartbeat endpoint. No payload is parsed, so callers
            // read the outcome from the envelope code alone.
            string url = string.Format("{0}/user/heartbeat", GetHfsfdRtcUrl());
            string data = ValvadorJsonHelper.SerializeObject(new Heartbeat(isOnline));

            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.Success())
            {
                FenvaTixLogger.Info(string.Format("更新在线状态,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Info(string.Format("更新在线状态,POST失败..."));
            }
            return httpres;
        }
        //2.声网RTM Token 请求
        public static HfsfdHttpResult GetAgoraRtmToken()
        {
            // Fetches the RTM token with a GET and no query data; on success with non-empty data
            // the parsed token is stored in finaleObj. Nothing is logged here, so a failure shows
            // only in the returned code.
            string url = string.Format("{0}/user/rtm-token", GetHfsfdRtcUrl());
            string data = string.Format("");
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.Get);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS
               && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<AgoraTokenResult>(httpres.data.ToString());
            }
            return httpres;
        }
        //4.声网RTC Token请求
        public static HfsfdHttpResult GetAgoraRtCToken(string lessonToken, int sessionId)
        {
            // Requests the RTC token for a lesson token and session id. The reply data is parsed
            // into the same result type as the RTM token request.
            string url = string.Format("{0}/room/rtc-token", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new JoinRoomAgain(lessonToken, sessionId));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS
                && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<AgoraTokenResult>(httpres.data.ToString());
                if (httpres.finaleObj != null)
                {
                    FenvaTixLogger.Debug(string.Format("【获取声网 RTC Token】Get成功！！！"));
                }
                else
                {
                    FenvaTixLogger.Debug(string.Format("【获取声网 RTC Token】Get失败！！！"));
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("【获取声网 RTC Token】Get失败..."));
            }
            return httpres;
        }
        //9.用户离线
        public static HfsfdHttpResult PostUserOFFline()
        {
            // Marks the user offline with an empty body under a JSON content type. The only user
            // details sent are those in the header that SyncHttpRequest adds.
            string url = string.Format("{0}/user/offline", GetHfsfdRtcUrl());
            string data = "";
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS)
            {
                FenvaTixLogger.Debug(string.Format("设置客户端离线,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("设置客户端离线,POST失败..."));
            }
            return httpres;
        }
        //3.更新房间状态
        public static HfsfdHttpResult PostRoomHeartbeat(bool rtmOnline, bool rtcOnline, int sessionId)
        {
            // Reports whether the RTM and RTC links are up for a session. With retrytime 1, a
            // single empty or unparsable reply produces the -100 result at once, with no retry.
            // Success is logged even when the data fails to parse and finaleObj stays null.
            string url = string.Format("{0}/room/heartbeat", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new RoomStatus(rtmOnline, rtcOnline, sessionId));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson, 1);
            if (httpres.Success() && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<RoomStatusResult>(httpres.data.ToString());
                FenvaTixLogger.Info(string.Format("更新用户的房间状态,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Info(string.Format("更新用户的房间状态,POST请求不成功:{0}\n\n", url));
            }
            return httpres;
        }
        //5.进入 RTC 频道成功后的上报
        public static HfsfdHttpResult PostUserJoinRTC(int sessionId)
        {
            // Reports a successful RTC channel join for the session and logs to both loggers
            // before and after, including the envelope code on failure. Three attempts are
            // requested explicitly, the same as the default.
            string url = string.Format("{0}/room/join-rtc", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new JoinRtcSuccess(sessionId));

            FenvaTixLogger.Debug(string.Format("report rtc join channel"));
            FenvaTixStaticLog.Log("report rtc join channel");

            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson, 3);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS)
            {
                FenvaTixLogger.Debug(string.Format("report rtc join channel success"));
                FenvaTixStaticLog.Log("report rtc join channel success");
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("report rtc join channel fail, errcode={0}", httpres.code));
                FenvaTixStaticLog.Log(string.Format("report rtc join channel fail, errcode={0}", httpres.code));
            }
            return httpres;

        }
        //0 进入课程
        public static HfsfdHttpResult PostJoinRoom(string lessonToken)
        {
            // Joins a lesson room by its token; data is checked for null before ToString is
            // called. On success finaleObj holds a JoinRoomResult, or null with a failure log when
            // the data does not parse.
            string url = string.Format("{0}/room/join", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new JoinRoom(lessonToken));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS && httpres.data != null && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<JoinRoomResult>(httpres.data.ToString());
                if (httpres.finaleObj == null)
                {
                    FenvaTixLogger.Debug(string.Format("进入房间,POST失败..."));
                }
            }
            else
            {
                FenvaTixLogger.Debug("\n\n进入房间,POST请求不成功:{0}\n\n", url);
            }
            return httpres;
        }
        //1.退出课程
        public static HfsfdHttpResult PostUserLeavRoom(int reason, int sessionId)
        {
            // The close reason is written to the static log before the request, so it is recorded
            // even when the request fails.
            string url = string.Format("{0}/room/leave", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new LeaveRoom(reason, sessionId));
            FenvaTixStaticLog.Log(string.Format("class session close,reason={0}",reason));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);

            if (httpres.Success())
            {
                FenvaTixStaticLog.Log(string.Format("class session close success"));
            }
            else
            {
                FenvaTixStaticLog.Log(string.Format("class session close fail, errorcode={0}", httpres.code));
            }
            return httpres;
        }
        //2.查询用户信息
        public static HfsfdHttpResult PostGetUserInfo(string lessonId, int sessionId, int rtcUid)
        {
            // Looks up a room participant by lesson id, session id and RTC uid.
            string url = string.Format("{0}/room/user-info", GetHfsfdRtcUrl());

            // The anonymous object's member names become the JSON keys verbatim, so renaming a
            // member changes the key that is sent.
            string data =
                ValvadorJsonHelper.SerializeObject(new { lesson_id = lessonId, session_id = sessionId, rtc_uid = rtcUid });
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.Success())
            {
                // finaleObj becomes a RoleResult, or null when the data is not valid JSON.
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<RoleResult>(httpres.data.ToString());
            }
            return httpres;
        }
        //4.答疑 - 学生检查-教师检查
        public static HfsfdHttpResult PostStudentQACheck(string teacher)
        {
            // Asks whether a QA session with the given teacher is allowed. No payload is parsed,
            // so the envelope code carries the answer.
            string url = string.Format("{0}/qa/check", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new QACheck(teacher));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS)
            {
                FenvaTixLogger.Debug(string.Format("学生检查答疑权限,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("学生检查答疑权限,POST失败..."));
            }
            return httpres;
        }
        //5.答疑 - 教师创建课程
        public static HfsfdHttpResult PostTeacherCreateQAlesson(string student)
        {
            // Creates a QA lesson for the given student. On success with data, finaleObj holds a
            // CreateLessonResult, or null with a failure log.
            string url = string.Format("{0}/qa/create-lesson", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new CreateLesson(student));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<CreateLessonResult>(httpres.data.ToString());
                if (httpres.finaleObj == null)
                {
                    FenvaTixLogger.Debug(string.Format("老师创建答疑课,POST失败..."));
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("\n\n老师创建答疑课,POST请求不成功:{0}\n\n", url));
            }
            return httpres;
        }
        //6.新旧版本切换接口
        public static SysSelectRes GetSystemVersion(string student, string teacher, int lessonType, string lessonToken)
        {

            // Reduces the version reply to a SysSelectRes. Success with parsable data gives
            // errorCode 0, and isNewSys is true for any version other than 1: version 1 gives
            // false, version 2 gives true. Unparsable data gives the envelope code and isNewSys
            // false. A failed request sets only errorCode (for example -100) and leaves isNewSys
            // unassigned here.
            SysSelectRes res = new SysSelectRes();
            string url = string.Format("{0}/version/dispatch", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new CreatPostVersion(student, teacher, lessonType, lessonToken));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if ((httpres.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpres.data.ToString())))
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<CreatVersionResult>(httpres.data.ToString());
                if (httpres.finaleObj == null)
                {
                    YxLogger.Debug(string.Format("新旧版本切换接口调用失败..."));
                    res.errorCode = httpres.code;
                    res.isNewSys = false;
                }
                else
                {
                    CreatVersionResult csres = httpres.finaleObj as CreatVersionResult;
                    res.errorCode = 0;
                    res.isNewSys = (csres.version == 1) ? false : true;
                }
                return res;
            }
            else
            {
                YxLogger.Debug(string.Format("\n\n新旧版本切换接口调用失败:{0}\n\n", url));
                res.errorCode = httpres.code;
            }
            return res;
        }

        //6.新旧版本切换接口 v2 
        public static VersionResult GetSystemVersion(string student, string teacher, string lessonId, string appVersion)
        {
            // This overload is chosen when the third argument is a string lesson id instead of an
            // int lesson type. It posts to the v2 path with room_type fixed at 1. A failed
            // request, or data that does not parse, falls back to version 1, so callers always get
            // a usable VersionResult.
            FenvaTixLogger.Info(string.Format("start dispatchVersion Api..."));
            VersionResult res = new VersionResult();
            string url = string.Format("{0}/version/v2/dispatch", GetHfsfdRtcUrl());
            var valueobj = new { student = student, teacher = teacher, lesson_id = lessonId, app_version = appVersion, room_type = 1 };

            string data = ValvadorJsonHelper.SerializeObject(valueobj);
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.Success())
            {
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<VersionResult>(httpres.data.ToString());
                res = (VersionResult)(httpres.finaleObj) ?? new VersionResult { version = 1 };
                FenvaTixLogger.Info(string.Format("dispatchVersion Api success, version = {0}", res.version));
                FenvaTixStaticLog.Log(string.Format("dispatchVersion Api success, version = {0}", res.version));
            }
            else
            {
                res.version = 1;
                FenvaTixLogger.Info(string.Format("dispatchVersion Api failed, code = {0}, msg = {1}", httpres.code, httpres.msg));
                FenvaTixStaticLog.Log(string.Format("dispatchVersion Api failed, code = {0}, msg = {1}", httpres.code, httpres.msg));
            }
            return res;
        }

        //7.同步画板
        public static HfsfdHttpResult PostSyncBoard(int opsId, int limit, int sessionId)
        {
            // Requests whiteboard operations for a session, passing opsId and limit as given. On
            // success with data, finaleObj holds a SyncBoardResult, or null when the data does not
            // parse.
            string url = string.Format("{0}/whiteboard/sync"
                 , GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new SyncBoard(opsId, limit, sessionId));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.Success() && !string.IsNullOrEmpty(httpres.data.ToString()))
            {
                FenvaTixLogger.Debug(string.Format("同步画板,POST..."));
                httpres.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<SyncBoardResult>(httpres.data.ToString());

            }
            else
            {
                FenvaTixLogger.Debug("\n\n同步画板,POST请求不成功:{0}\n\n", url);
            }
            return httpres;
        }

        //8.设置封面图
        public static HfsfdHttpResult PostSetFrontCover(int sessionId, string frontCoverUrl)
        {

            // Sets the cover image URL for the session's whiteboard; only the envelope code is
            // returned.
            string url = string.Format("{0}/whiteboard/front-cover", GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new FrontCover(sessionId, frontCoverUrl));
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.CurrentErrorType == ErrorCode.SUCCESS)
            {
                FenvaTixLogger.Debug(string.Format("设置封面图,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("设置封面图,POST失败..."));
            }
            return httpres;
        }

        //9.教师上传消息
        public static HfsfdHttpResult PostBoardChannel(int sessionId, string strUrl)
        {
            // Posts strUrl to the whiteboard channel for the session. The envelope is returned
            // without a parsed payload.
            string url = string.Format("{0}/whiteboard/channel",
                GetHfsfdRtcUrl());
            string data =
                ValvadorJsonHelper.SerializeObject(new BoardChannel(sessionId, strUrl));

            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.Success())
            {
                FenvaTixLogger.Debug(string.Format("教师上传数据,POST成功..."));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("教师上传数据,POST请求不成功:{0}\n\n", url));
            }
            return httpres;
        }
        //10.提交反馈信息
        public static HfsfdHttpResult PostFeedback(Feedback feedback)
        {
            string url = string.Format("{0}/feedback",
                GetHfsfdRtcUrl());
            // The caller's Feedback object is serialized as it is, with default settings, so null
            // members are sent as JSON nulls.
            string data = ValvadorJsonHelper.SerializeObject(feedback);
            HfsfdHttpResult httpres = SyncHttpRequest(url, data, HttpRequestType.PostJson);
            if (httpres.Success())
            {
                FenvaTixLogger.Debug(string.Format("提交用户反馈成功"));
            }
            else
            {
                FenvaTixLogger.Debug("提交用户反馈失败，url:{0}", url);
            }
            return httpres;
        }

        #region 升级
        //获取主机
        public static string GetUpgradHost()
        {
            // Base address of the upgrade service. It follows the same setting, default and
            // test-override pattern as GetHfsfdRtcUrl but reads separate keys, so the two services
            // can point at different hosts.
            string prefix = System.Configuration.ConfigurationManager.AppSettings["HFSFD_LIVE_CONTROL_URL"] ?? "https://live-control.tutoring.example";
            if (LorroRo.isCurrentTestEnv)
            {
                prefix = System.Configuration.ConfigurationManager.AppSettings["HFSFD_LIVE_CONTROL_URL_Test_Use"] ?? "http://live-control-test.tutoring.example";
            }
            return prefix;
        }
        //获取当前最新版本
        public static HfsfdHttpResult GetVersion()
        {
            string url = string.Format("{0}/v1/client/version"
                , GetUpgradHost());           
            // Upgrade calls also go through SyncHttpRequest, so they carry the same user header
            // and expect the same envelope as the RTC calls.
            HfsfdHttpResult httpResponseStatus = SyncHttpRequest(url, string.Empty, HttpRequestType.Get);
            if (httpResponseStatus.Success() && !string.IsNullOrEmpty(httpResponseStatus.data.ToString()))
            {
                FenvaTixLogger.Debug(string.Format("升级接口获取成功"));
                httpResponseStatus.finaleObj = ValvadorJsonHelper.DeserializeJsonObj<VersionRes>(httpResponseStatus.data.ToString());
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("升级接口获取失败"));
            }
            return httpResponseStatus;
        }

        public static HfsfdHttpResult PostIgnoreVersion()
        {
            string url = string.Format("{0}/v1/client/version/ignore"
                , GetUpgradHost());
            // The body is empty, so the request carries only the header to identify the client.
            HfsfdHttpResult httpResponseStatus = SyncHttpRequest(url, string.Empty, HttpRequestType.PostJson);            
            if (httpResponseStatus.Success())
            {
                FenvaTixLogger.Debug(string.Format("忽略升级接口调用成功"));
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("忽略升级接口调用失败"));
            }
            return httpResponseStatus;
        }

        #endregion

    }
}
