/*
 * Wraps the teacher-side HTTP service and a few related services (log upload, QoS upload, captcha)
 * as static request methods. The base URLs are read from configuration, fall back to defaults, and
 * get a test host prefix in the test environment. Most endpoint methods build a URL from
 * GetTeacherFlatUrl, send it through TeacherFlatSyncHttpRequest, and, when the envelope reports
 * SUCCESS with non-empty data, parse data into a typed object in finaleObj, setting code -200 when
 * that parse yields null. TeacherFlatSyncHttpRequest retries when no envelope can be parsed or the
 * cookie is invalid, and re-logs in through SetTeacherFlatSession, which refreshes the session
 * fields in Global. Results are returned as HttpResponseResult with code -100 when no response
 * could be parsed.
 */
using System;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;
using System.Collections.Generic;
using YxFudao_PC.YxLog;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Stateless facade: every member is static and the only shared state is the Global session
    /// fields it reads and writes.
    /// </summary>
    public class TeacherFlatApi
    {
        /// <summary>
        /// Resolves the teacher service base URL with no trailing slash; callers append paths such
        /// as "/v1/config/gates" directly.
        /// </summary>
        public static string GetTeacherFlatUrl()
        {
            string strurl = "http://teacher-api.example";
            // Reading the setting may throw; the catch keeps the default instead of letting a
            // config error reach every request method.
            try
            {
                strurl = ConfigurationHelper.getSetting("SYNEREL_TEACHER_URL");
            }
            catch 
            {
                strurl = "http://teacher-api.example";
            }
            // An empty or missing setting also falls back to the default, so the result is never
            // null or empty before the test-env rewrite.
            if (string.IsNullOrEmpty(strurl)) strurl = "http://teacher-api.example";
            
            if (Global.IsTestEnv())
            {
                strurl = strurl.Replace("http://","http://test");
            }
            return strurl;
        }
        /// <summary>
        /// Same resolution as GetTeacherFlatUrl but without a try/catch, so an exception from
        /// getSetting reaches the caller; only empty values fall back.
        /// </summary>
        public static string GetClientLogUploadUrl()
        {
            string strurl = ConfigurationHelper.getSetting("HFSFD_RT_LOG_URL"); if (string.IsNullOrEmpty(strurl)) strurl = "http://rt-log.example";
            if (Global.IsTestEnv())
            {
                strurl = strurl.Replace("http://","http://test");
            }
            return strurl;
        }

        public static string GetQosUploadUrl()
        {
            string strurl = ConfigurationHelper.getSetting("HFSFD_RT_QOS_URL"); if (string.IsNullOrEmpty(strurl)) strurl = "https://rt-qos.example";
            if (Global.IsTestEnv())
            {
                strurl = strurl.Replace("https://", "https://test");
            }
            return strurl;
        }

        /// <summary>
        /// Base for PostSliderCaptcha; resolved like the QoS URL, with an https-only test prefix.
        /// </summary>
        public static string GetCaptchaUrl()
        {
            string strurl = ConfigurationHelper.getSetting("HFSFD_CAPTCHA_URL"); if (string.IsNullOrEmpty(strurl)) strurl = "https://captcha.example";
            if (Global.IsTestEnv())
            {
                strurl = strurl.Replace("https://", "https://test");
            }
            return strurl;
        }

        /// <summary>
        /// Logs in by posting the session data and, on success, copies id, type, subject, token and
        /// username into Global, which later requests depend on. Returns false on null input, an
        /// unparseable reply (code -200) or a non-SUCCESS reply (server code copied); responsedata
        /// is replaced in those cases.
        /// </summary>
        public static bool SetTeacherFlatSession(UserLoginSessionData sessiondata, ref LoginSessionResponseData responsedata)
        {
            // No request is made and responsedata is left as the caller passed it.
            if (sessiondata == null) return false;
            string cmdtype = string.Format("{0}/v2/users/sessions", GetTeacherFlatUrl());
            string strjsondata = JsonHelper.SerializeObject(sessiondata);
            List<KeyValue<string, string>> sessionheader = new List<KeyValue<string, string>>();
            sessionheader.Add(new KeyValue<string, string>("Device-Type",sessiondata.deviceType.ToString()));
            // Posts through BaseHttp directly instead of TeacherFlatSyncHttpRequest, so there is
            // no retry here and an INVALID_COOKIE reply cannot trigger another login from inside
            // this call.
            string result = BaseHttp.SyncPost(cmdtype, strjsondata, "application/json;charset=UTF-8", sessionheader);
            HttpResponseResult oHttpResult = GetHttpResonseResultFromJson(result);
            // An empty or non-JSON reply ends here; -200 is the code this method uses for "no
            // envelope".
            if (oHttpResult == null)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = -200;
                return false;
            }
            
            // Any non-SUCCESS envelope, including INVALID_COOKIE, is reported with the server's
            // own code.
            if (oHttpResult.CurrentErrorType != ErrorCode.SUCCESS)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = oHttpResult.code;
                LogManager.WriteError(String.Format("SetTeacherFlatSession 失败！"));
                return false;
            }
            
            try
            {
                // A SUCCESS envelope with null data still returns true, leaving responsedata and
                // the Global session fields untouched.
                if (oHttpResult.data != null)
                {
                    // If data fails to deserialize, the exception is caught below and false is
                    // returned before any Global field changes; once deserialization succeeds all
                    // five fields are overwritten together.
                    responsedata = JsonHelper.DeserializeToObject<LoginSessionResponseData>(oHttpResult.data.ToString());
                    Global.g_userId = responsedata.id;
                    Global.g_type = responsedata.type;
                    Global.g_subject = responsedata.subject;
                    Global.g_token = responsedata.token;
                    Global.g_userName = responsedata.username;
                    YxStaticLoger.Instance.LogWithType("synerel_be_login", "synerel_be login success");
                }
                return true;
            }
            catch (Exception e)
            {
                LogManager.WriteError(String.Format("SetTeacherFlatSession 异常!Exception:{0}", e.Message) + e);
                return false;
            }
        }

        /// <summary>
        /// Fetches the logged-in teacher's profile as BasicInfo_Teacher in finaleObj; a failed
        /// request or empty data is logged and the raw result is returned.
        /// </summary>
        public static HttpResponseResult GetBasicInfo()
        { 
            string cmdtype = string.Format("{0}/v1/user-center/basic-info", GetTeacherFlatUrl());
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            // The pair "SUCCESS and non-empty data.ToString()" is the guard used throughout this
            // file before parsing the payload.
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<BasicInfo_Teacher>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null) { oHttpResult.code = -200; }
            }
            else
            {
                LogManager.WriteError(String.Format("教师端，GetBasicInfo获取用户的基本信息失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// Sends the status enum as its integer value in a JSON body over PUT, and parses the
        /// echoed OnlineStatusTeacher into finaleObj.
        /// </summary>
        public static HttpResponseResult SetOnlineStatus(TeacherSelfOnlineStatus status)
        {
            string cmdtype = string.Format("{0}/v1/user-center/online-status", GetTeacherFlatUrl());
            OnlineStatusTeacher oOnlineStatus = new OnlineStatusTeacher();
            oOnlineStatus.onlineStatus = (int)status;
            string postData = JsonHelper.SerializeObject(oOnlineStatus);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Put);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<OnlineStatusTeacher>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null) { oHttpResult.code = -200; }
            }
            else
            {
                LogManager.WriteError(String.Format("教师端，SetOnlineStatus设置在线状态失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// Fire-and-return: the serialized SayHiData is posted as JSON and the envelope is handed
        /// back without parsing data.
        /// </summary>
        public static HttpResponseResult PostHiData(SayHiData hidata)
        {
            string cmdtype = string.Format("{0}/v1/user-center/hi", GetTeacherFlatUrl());
            string postData = JsonHelper.SerializeObject(hidata);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// Returns the raw envelope; callers must parse data themselves.
        /// </summary>
        public static HttpResponseResult GetTeacherFollowerInfo()
        {
            string cmdtype = string.Format("{0}/v1/user-center/follower-info", GetTeacherFlatUrl());
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype,"", HttpRequestType.Get);
            return oHttpResult;

        }

        /// <summary>
        /// Returns the client config itself rather than the envelope; the query fixes device=pc.
        /// </summary>
        public static BPConfig GetTeacherClientConfig()
        {
            string cmdtype = string.Format("{0}/v1/config/client?device={1}", GetTeacherFlatUrl(),"pc");
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(oHttpResult.data.ToString());
            }
            else
            {
                LogManager.WriteError(String.Format("教师端，GetTeacherClientConfig获取客户端相关服务配置失败！"));
            }
            // On failure nothing is assigned to finaleObj here, so the cast returns whatever the
            // result already carried in that field.
            return (BPConfig)oHttpResult.finaleObj;
        }

        /// <summary>
        /// An empty stuid short-circuits to a default-constructed result without any request;
        /// otherwise data is returned unparsed.
        /// </summary>
        public static HttpResponseResult GetStuBasicInfo(string stuid)
        {
            if (string.IsNullOrEmpty(stuid))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/students/{1}/basic-info", GetTeacherFlatUrl(), stuid);
            string postData = "";
            return TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
        }

        /// <summary>
        /// Converts a username through a JSON POST and returns UsernameInfoConversion in finaleObj,
        /// tagged as a student lookup.
        /// </summary>
        public static HttpResponseResult GetUsernameConversion(string username)
        {
            string cmdtype = string.Format("{0}/v1/students/username-conversion", GetTeacherFlatUrl());
            UsernameInfoConversion oUsernameInfoConversion = new UsernameInfoConversion();
            oUsernameInfoConversion.username = username;
            string postData = JsonHelper.SerializeObject(oUsernameInfoConversion);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oUsernameInfoConversion = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(oHttpResult.data.ToString());
                if (oUsernameInfoConversion == null)
                {
                    oHttpResult.code = -200;
                }
                else
                {
                    // requestType and username are set locally after parsing, so the caller's
                    // username replaces whatever the server returned in that field.
                    oUsernameInfoConversion.requestType = UserType.student;
                    oUsernameInfoConversion.username = username;
                }
                // Assigned even when parsing failed, so finaleObj is null together with code -200
                // in that case.
                oHttpResult.finaleObj = oUsernameInfoConversion;
            }
            return oHttpResult;
        }

        /// <summary>
        /// Lists online coursewares, then echoes the query arguments into the parsed
        /// CoursewarelistData so a caller can page or re-run the same search.
        /// </summary>
        public static HttpResponseResult GetOnlineCourseWaresList(int start, int limit, string stuname = "", string search = "")
        {
            string cmdtype = string.Format("{0}/v1/online-coursewares/list", GetTeacherFlatUrl());
            string postData = "";
            // A search term replaces paging: start=0, limit=20, search "" gives
            // "start=0&limit=20", while search "abc" gives "coursewareName=abc" with no start or
            // limit.
            if (string.IsNullOrEmpty(search))
            {
                search = "";
                postData = string.Format("start={0}&limit={1}", start, limit);
            }
            else
            {
                postData = string.Format("coursewareName={0}", search);
            }

            // The student filter is appended with a leading '&'; with search "abc" and stuname
            // "bob" the query is "coursewareName=abc&studentUsername=bob".
            if (!string.IsNullOrEmpty(stuname))
            {
                postData += string.Format("&studentUsername={0}", stuname);
            }

            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            // Guards a null result from the request helper and marks it with code -100.
            if (oHttpResult == null)
            {
                oHttpResult = new HttpResponseResult();
                oHttpResult.code = -100;
            }
            else if (oHttpResult.data != null && oHttpResult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                CoursewarelistData lessondata = JsonHelper.DeserializeJsonObj<CoursewarelistData>(oHttpResult.data.ToString());
                if (lessondata == null)
                {
                    oHttpResult.code = -200;
                }
                else
                {
                    // The empty-search case stores "" here because search was normalized above,
                    // not null.
                    lessondata.searchstr = search;
                    lessondata.start = start;
                    lessondata.limit = limit;
                    lessondata.studentUsername = stuname;
                    oHttpResult.finaleObj = lessondata;
                }
            }
            else
            {
                LogManager.WriteError(String.Format("教师端，GetOnlineCourseWaresList获取在线备课列表失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// Requests the full question set for one courseware via the v3 path; the coursewareId is
        /// sent both in the path and as a query field.
        /// </summary>
        public static HttpResponseResult GetOnlineCourseWareDetailById(string coursewareid)
        {
            if (string.IsNullOrEmpty(coursewareid)) return new HttpResponseResult();

            string cmdtype = string.Format("{0}/v3/online-coursewares/{1}", GetTeacherFlatUrl(), coursewareid);
            string postData = string.Format("questionFields=full&deviceType=desktop&coursewareId={0}", coursewareid); // 为保证和知道了接口返回一致，保留deviceType,coursewareId字段
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<ResCoursewareModel>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null) oHttpResult.code = -200;
            }

            return oHttpResult;
        }

        /// <summary>
        /// Issues the same v3 request and parsing as GetOnlineCourseWareDetailById.
        /// </summary>
        public static HttpResponseResult GetOnlineCourseWareDetailById_v3(string coursewareid)
        {
            if (string.IsNullOrEmpty(coursewareid))
            {
                return new HttpResponseResult();
            }

            string cmdtype = string.Format("{0}/v3/online-coursewares/{1}", GetTeacherFlatUrl(), coursewareid);
            string postData = string.Format("questionFields=full&deviceType=desktop&coursewareId={0}", coursewareid); // 为保证和知道了接口返回一致，保留deviceType,coursewareId字段
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<ResCoursewareModel>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }


        /// <summary>
        /// start and end are written as plain numbers into startTime and endTime; the payload is
        /// parsed as a list of TimeTableMeta.
        /// </summary>
        public static HttpResponseResult GetTimetable(long start, long end)
        {
            string cmdtype = string.Format("{0}/v2/lessons/timetable", GetTeacherFlatUrl());
            string postData = string.Format("startTime={0}&endTime={1}", start, end);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonToList<TimeTableMeta>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Lists resources, adding optional filters before the mandatory paging fields and wrapping
        /// the parsed list with the query arguments in TeacherResourceListData.
        /// </summary>
        public static HttpResponseResult GetResouceList(ResourceType restype,bool isFavorite, int start, int limit, string search = "")
        {
            string cmdtype = string.Format("{0}/v1/resources/list", GetTeacherFlatUrl());
            string postData = "";
            // Each optional part ends in '&' so paging can follow: NONE type, favorite true, no
            // search, start 0, limit 10 gives "isFavorite=true&start=0&limit=10". isFavorite false
            // adds nothing.
            if (restype != ResourceType.NONE)
                postData += string.Format("type={0}&", (int)restype);
            if (isFavorite)
                postData += string.Format("isFavorite={0}&", isFavorite.ToString().ToLower());
            if(!string.IsNullOrEmpty(search))
                postData += string.Format("searchContent={0}&", search);
            postData += string.Format("start={0}&limit={1}", start, limit);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult == null)
            {
                oHttpResult = new HttpResponseResult();
                oHttpResult.code = -100;
                LogManager.WriteInfo(" GetResouceList获取资源列表失败...");
            }
            else if (oHttpResult.data != null && oHttpResult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                // The response data is a bare list; the wrapper restores type, favorite flag and
                // paging so the caller knows which page this is.
                TeacherResourceListData reslist = new TeacherResourceListData();
                reslist.resoucelist = JsonHelper.DeserializeJsonToList<TeacherResource>(oHttpResult.data.ToString());
                if (reslist.resoucelist == null)
                {
                    oHttpResult.code = -200;
                }
                else
                {
                    reslist.searchstr = search;
                    reslist.start = start;
                    reslist.limit = limit;
                    reslist.type = restype;
                    reslist.isFavorite = isFavorite;
                    oHttpResult.finaleObj = reslist;
                    LogManager.WriteInfo(" GetResouceList获取资源列表成功...");
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Unlike GetResouceList the search field is always sent, even empty: search "" with 0 and
        /// 10 yields "search=&amp;start=0&amp;limit=10". Parsing is delegated to
        /// ResourceSearch.Parse.
        /// </summary>
        public static HttpResponseResult GetResurceSearch(string search, int start, int limit)
        {
            string cmdtype = string.Format("{0}/v1/resources/search-list", GetTeacherFlatUrl());
            string postData = "";

            postData += string.Format("search={0}&start={1}&limit={2}", search, start, limit);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult == null)
            {
                oHttpResult = new HttpResponseResult();
                oHttpResult.code = -100;
            }
            else if (oHttpResult.data != null && oHttpResult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                oHttpResult.finaleObj = ResourceSearch.Parse(oHttpResult.data.ToString());
            }
            return oHttpResult;
        }

        /// <summary>
        /// The id comes from the resource and the flag is sent as the string "true" or "false" in a
        /// JSON body over PUT.
        /// </summary>
        public static HttpResponseResult EditFavoriteStatus(TeacherResource teaRes, bool isFavor)
        {
            string cmdtype = string.Format("{0}/v1/resources/{1}/favorite-status", GetTeacherFlatUrl(), teaRes.id);
            var tempSubmitRes = new { isFavorite = isFavor.ToString().ToLower() };
            string postData = JsonHelper.SerializeObject(tempSubmitRes);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Put);
            return oHttpResult;
        }

        /// <summary>
        /// Posts a new resource, dropping grade or subject from the body when they are not
        /// positive.
        /// </summary>
        public static HttpResponseResult AddBaseResource(SubmitResource subRes)
        {
            string cmdtype = string.Format("{0}/v1/resources/resource", GetTeacherFlatUrl());
            string postData = JsonHelper.SerializeObject(subRes);
            // Branches by sign: grade 0 with subject 2 sends type, fileType, url, title, subject;
            // grade 3 with subject 0 sends grade instead; both non-positive sends neither; both
            // positive falls through and sends the whole SubmitResource serialized above.
            if (subRes.grade <= 0 && subRes.subject > 0)
            {
                var tempSubmitRes = new { subRes.type,subRes.fileType,subRes.url,subRes.title,subRes.subject };
                postData = JsonHelper.SerializeObject(tempSubmitRes);
            }
            else if (subRes.grade > 0 && subRes.subject <= 0)
            {
                var tempSubmitRes = new { subRes.type, subRes.fileType, subRes.url, subRes.title, subRes.grade };
                postData = JsonHelper.SerializeObject(tempSubmitRes);
            }
            else if (subRes.grade <= 0 && subRes.subject <= 0)
            {
                var tempSubmitRes = new { subRes.type, subRes.fileType, subRes.url, subRes.title };
                postData = JsonHelper.SerializeObject(tempSubmitRes);
            }
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// Fetches one resource by id and parses it as TeacherResource; an empty id returns a
        /// default result without a request.
        /// </summary>
        public static HttpResponseResult LookRepositories(string targetid)
        {
            if (string.IsNullOrEmpty(targetid))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/resources/{1}", GetTeacherFlatUrl(), targetid);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, "", HttpRequestType.Get);
            // The null guard comes before any member access so the code rules below can run on a
            // result.
            if (oHttpResult == null)
            {
                oHttpResult = new HttpResponseResult();
                oHttpResult.code = -100;
            }
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && oHttpResult.data != null)
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<TeacherResource>(oHttpResult.data.ToString());
            // On success the code comes from the parse outcome: 0 when a TeacherResource is read,
            // -200 otherwise. An error code from the server is kept.
            if (oHttpResult.finaleObj != null)
            {
                oHttpResult.code = 0;
            }
            else if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                oHttpResult.code = -200;
            }
            return oHttpResult;
        }

        // The lesson reports of the old lesson screen (sellaVio LessonReportFrm through LessonBLL).
        public static HttpResponseResult GetFreeLessonDetail(string freelessonid)
        {
            if (string.IsNullOrEmpty(freelessonid)) return new HttpResponseResult();
            string cmdtype = string.Format("{0}/v1/free-lessons/{1}", GetTeacherFlatUrl(), freelessonid);
            return TeacherFlatSyncHttpRequest(cmdtype, "", HttpRequestType.Get);
        }

        /// <summary>
        /// Both the report and the id are required; otherwise a default result returns without a
        /// request.
        /// </summary>
        public static HttpResponseResult PostFreeLessonReport(FreeLessonReport report, string freelessonid)
        {
            if (report == null || string.IsNullOrEmpty(freelessonid)) return new HttpResponseResult();
            string cmdtype = string.Format("{0}/v1/free-lessons/{1}/post-lesson-report", GetTeacherFlatUrl(), freelessonid);
            return TeacherFlatSyncHttpRequest(cmdtype, JsonHelper.SerializeObject(report), HttpRequestType.PostJson);
        }

        /// <summary>
        /// Both ids are required; the lesson detail is returned unparsed.
        /// </summary>
        public static HttpResponseResult GetCourseLessonDetail(string coursePlanId, string lessonId, bool withnextlesson = true)
        {
            if (string.IsNullOrEmpty(coursePlanId) || string.IsNullOrEmpty(lessonId)) return new HttpResponseResult();
            string cmdtype = string.Format("{0}/v1/course-plans/{1}/lessons/{2}", GetTeacherFlatUrl(), coursePlanId, lessonId);
            // The bool is formatted with its default text, so the query reads
            // "withNextLesson=True" or "withNextLesson=False", capitalized unlike the lowercase
            // flags elsewhere here.
            return TeacherFlatSyncHttpRequest(cmdtype, string.Format("withNextLesson={0}", withnextlesson), HttpRequestType.Get);
        }

        /// <summary>
        /// Posts the serialized LessonReport to the lesson-scoped report path; any missing argument
        /// returns a default result.
        /// </summary>
        public static HttpResponseResult PostCourseLessonReport(LessonReport report, string coursePlanId, string lessonId)
        {
            if (string.IsNullOrEmpty(coursePlanId) || string.IsNullOrEmpty(lessonId) || report == null) return new HttpResponseResult();
            string cmdtype = string.Format("{0}/v1/course-plans/{1}/lessons/{2}/post-lesson-report", GetTeacherFlatUrl(), coursePlanId, lessonId);
            return TeacherFlatSyncHttpRequest(cmdtype, JsonHelper.SerializeObject(report), HttpRequestType.PostJson);
        }

        public static HttpResponseResult PostErrorReport(ErrorReportBody errorreport)
        {
            // The playback posts in this file return a fresh result without any request when the
            // body or its quavirixId is missing.
            if (errorreport == null || string.IsNullOrEmpty(errorreport.quavirixId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/error-report", GetTeacherFlatUrl(),errorreport.quavirixId);
            string postData = JsonHelper.SerializeObject(errorreport);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData,HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// The whole FeedBack object is serialized as the JSON body, and quavirixId also selects
        /// the path.
        /// </summary>
        public static HttpResponseResult PostFeedBack(FeedBack feedbackinfo)
        { 
            if (feedbackinfo == null || string.IsNullOrEmpty(feedbackinfo.quavirixId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/feedback", GetTeacherFlatUrl(), feedbackinfo.quavirixId);
            string postData = JsonHelper.SerializeObject(feedbackinfo);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// Same shape as PostFeedBack for a Judgement, posted to the judgement path.
        /// </summary>
        public static HttpResponseResult PostJudgeMent(Judgement judgementinfo)
        {
            if (judgementinfo == null || string.IsNullOrEmpty(judgementinfo.quavirixId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/judgement", GetTeacherFlatUrl(), judgementinfo.quavirixId);
            string postData = JsonHelper.SerializeObject(judgementinfo);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// Same shape again for the courseware usage record, posted to the coursewares path.
        /// </summary>
        public static HttpResponseResult PostUsedWares(CwInfo cw)
        {
            if (cw == null || string.IsNullOrEmpty(cw.quavirixId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/coursewares", GetTeacherFlatUrl(), cw.quavirixId);
            string postData = JsonHelper.SerializeObject(cw);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// Reports a picture used in a playback session. pictureFrom selects the body. Every branch
        /// sends quavirixId, pictureFrom and sendTime plus fields of its own. A value not matched below,
        /// including 0, falls to the last branch. In every branch a parsed InfoModePicture goes
        /// into finaleObj, and -200 marks a success whose payload would not parse.
        /// </summary>
        public static HttpResponseResult PostUsedPic(UsedPictureInfo usedPic)
        {
            if (usedPic == null || string.IsNullOrEmpty(usedPic.quavirixId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/used-picture", GetTeacherFlatUrl(), usedPic.quavirixId);
            // Left unassigned here because each branch below, including the final else, sends its
            // own request and assigns it.
            HttpResponseResult oHttpResult;
            string postData = "";
            if (usedPic.pictureFrom == 3)   //微视角来源
            {
                var usedInfo = new { usedPic.quavirixId,
                   usedPic.pictureFrom, usedPic.sendTime, usedPic.id, usedPic.key, usedPic.type };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                // Each branch repeats the same parse-or--200 step for InfoModePicture.
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }
            else if (usedPic.pictureFrom == 7)      //随堂练来源
            {
                var usedInfo = new { usedPic.quavirixId,
                   usedPic.pictureFrom, usedPic.sendTime, usedPic.categoryName,usedPic.categoryKnowledgeName,usedPic.url };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }
            else if (usedPic.pictureFrom == 1)      //精准讲解来源 必填 学段/学科/题目ID
            {
                var usedInfo = new { usedPic.quavirixId,
                   usedPic.pictureFrom, usedPic.sendTime, usedPic.categoryId, usedPic.questionId };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }
            else if (usedPic.pictureFrom == 8)//interact
            {
                var usedInfo = new { 
                    usedPic.quavirixId, usedPic.pictureFrom, usedPic.sendTime, usedPic.targetId, 
                    usedPic.targetName, usedPic.targetContent, usedPic.targetImage };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }
            else if (usedPic.pictureFrom == 9)//summary
            {
                var usedInfo = new { 
                    usedPic.quavirixId, usedPic.pictureFrom, usedPic.sendTime, usedPic.summaryId,
                    usedPic.summaryName, usedPic.summaryContent, usedPic.summaryImage };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }
            else if (usedPic.pictureFrom == 10)//online_course_clas
            {
                var usedInfo = new { 
                    usedPic.quavirixId, usedPic.pictureFrom, usedPic.sendTime, usedPic.coursewareId, usedPic.uId,
                    usedPic.linkName, usedPic.questionId, usedPic.examId, usedPic.paperId, usedPic.questionType };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }
            else
            {
                // Catch-all body: questionId, url, paperId and examId; pictureFrom values 2, 4, 5,
                // 6 and any other number unmatched above land here.
                var usedInfo = new { usedPic.quavirixId,
                    usedPic.pictureFrom, usedPic.sendTime,usedPic.questionId,usedPic.url,usedPic.paperId,usedPic.examId };
                postData = JsonHelper.SerializeObject(usedInfo);
                oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
                {
                    oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(oHttpResult.data.ToString());
                    if (oHttpResult.finaleObj == null)
                    {
                        oHttpResult.code = -200;
                    }
                }
            }

            return oHttpResult;
        }

        /// <summary>
        /// PATCHes picture info with the resolve times and teacherGiveScore; the picture id is in
        /// both path and body.
        /// </summary>
        public static HttpResponseResult PatchCollectPicInfo(CollectPicInfo collPicInfo)
        {
            if (collPicInfo == null || string.IsNullOrEmpty(collPicInfo.picId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/session-resource/{1}/picture-info", GetTeacherFlatUrl(), collPicInfo.picId);
            var oPicInfo = new { collPicInfo.picId,
                collPicInfo.resolveStartTime, collPicInfo.resolveEndTime, collPicInfo.teacherGiveScore };
            string postData = JsonHelper.SerializeObject(oPicInfo);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Patch);
            return oHttpResult;
        }

        /// <summary>
        /// Same path and method as PatchCollectPicInfo but the body leaves out teacherGiveScore, so
        /// only the resolve times are sent.
        /// </summary>
        public static HttpResponseResult PatchCollectTime(CollectPicInfo collPicInfo)
        {
            if (collPicInfo == null || string.IsNullOrEmpty(collPicInfo.picId))
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/session-resource/{1}/picture-info", GetTeacherFlatUrl(), collPicInfo.picId);
            var oPicInfo = new { collPicInfo.picId,
                collPicInfo.resolveStartTime, collPicInfo.resolveEndTime };
            string postData = JsonHelper.SerializeObject(oPicInfo);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Patch);
            return oHttpResult;
        }

        /// <summary>
        /// Only a null session id is rejected; an empty string still produces a request. The body
        /// carries the session id and rewardType.
        /// </summary>
        public static HttpResponseResult PostQUAVIRIXSessionIdPraise(QUAVIRIXSessionIdPraise sessionPraise)
        {
            if (sessionPraise.quavirixSessionId == null)
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/praise", GetTeacherFlatUrl(), sessionPraise.quavirixSessionId);
            var oSessionPraise = new { sessionPraise.quavirixSessionId,sessionPraise.rewardType };
            string postData = JsonHelper.SerializeObject(oSessionPraise);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype,postData,HttpRequestType.PostJson);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                // data is stored as received, with no typed parse, so finaleObj holds the raw
                // payload object.
                oHttpResult.finaleObj = oHttpResult.data;
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// The session id goes in both the path and a sessionId query field; the reply is parsed as
        /// RecentJudgement.
        /// </summary>
        public static HttpResponseResult GetTeacherRecentJudgement(string sessionID)
        {
            if (sessionID == null)
            {
                return new HttpResponseResult();
            }
            string cmdtype = string.Format("{0}/v1/playbacks/{1}/recent-judgement", GetTeacherFlatUrl(),sessionID);
            string postData = string.Format("sessionId={0}",sessionID);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype,postData,HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<RecentJudgement>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Requests an upload post-policy as KsConfig, optionally scoped to a key prefix.
        /// </summary>
        public static HttpResponseResult GetKsConfig(string prekey = "")
        {
            string cmdtype = string.Format("{0}/v1/config/ks3/authorization/post-policy", GetTeacherFlatUrl());
            string postData = "";
            // The prefix is sent only when it contains '/': "img" sends no parameter, "img/a"
            // sends "keyPrefix=img/a" exactly as given.
            if (!string.IsNullOrEmpty(prekey) && prekey.Contains("/"))
            {
                postData = "keyPrefix="+prekey;
            }
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<KsConfig>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            
            return oHttpResult;
        }

        /// <summary>
        /// A null body or an empty key list returns code 1001 without a request; otherwise the
        /// reply is parsed as KsToUrlData.
        /// </summary>
        public static HttpResponseResult PostUrls(KsPostUrlsData postdata)
        {
            if (postdata == null || postdata.keys == null || postdata.keys.Count == 0)
            {
                return new HttpResponseResult() { code = 1001 };
            }
            string cmdtype = string.Format("{0}/v1/config/ks3/authorization/urls", GetTeacherFlatUrl());
            string postData = JsonHelper.SerializeObject(postdata);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<KsToUrlData>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }

            return oHttpResult; 
        }

        /// <summary>
        /// Pages through records with defaults start 0, limit 20, parsed as BeanRecordData.
        /// </summary>
        public static HttpResponseResult GetBeenRecords(int start = 0, int limit = 20)
        {
            string cmdtype = string.Format("{0}/v1/payments/study-beans/records", GetTeacherFlatUrl());
            string postData = string.Format("start={0}&limit={1}",start,limit);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<BeanRecordData>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Fetches the gate server list as a list of GateObj and logs when the request fails or
        /// returns no data.
        /// </summary>
        public static HttpResponseResult GetGateServeList()
        {
            string cmdtype = string.Format("{0}/v1/config/gates", GetTeacherFlatUrl());
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonToList<GateObj>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            else 
            {
                LogManager.WriteError(String.Format("GetGateServeList获取Gate网关列表失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// Sends a GET with the username both in the path and as a serialized JSON string in data;
        /// the reply is post-processed like GetUsernameConversion.
        /// </summary>
        public static HttpResponseResult GetUserNameInfo(string username)
        {
            string cmdtype = string.Format("{0}/v1/students/{1}/user-info", GetTeacherFlatUrl(),username);
            UsernameInfoConversion oUsernameInfoConversion = new UsernameInfoConversion();
            oUsernameInfoConversion.username = username;
            string postData = JsonHelper.SerializeObject(oUsernameInfoConversion);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oUsernameInfoConversion = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(oHttpResult.data.ToString());
                if (oUsernameInfoConversion == null)
                {
                    oHttpResult.code = -200;
                }
                else
                {
                    oUsernameInfoConversion.requestType = UserType.student;
                    oUsernameInfoConversion.username = username;
                }
                oHttpResult.finaleObj = oUsernameInfoConversion;
            }
            return oHttpResult;
        }

        /// <summary>
        /// Pages contacts from startTime with a default size of 20, parsed as a list of
        /// ContactsStudentRPC.
        /// </summary>
        public static HttpResponseResult GetContactsTeacherRPC(long startTime, int size = 20)
        {
            string cmdtype = string.Format("{0}/v1/messages/contacts-rpc", GetTeacherFlatUrl());
            string postData = "";
            postData += string.Format("startTime={0}&size={1}",startTime,size);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonToList<ContactsStudentRPC>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null) { oHttpResult.code = -200; }
            }
            else
            {
                LogManager.WriteError(String.Format("GetContactsTeacherRPC获取联系人信息-RPC失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// isprev selects the direction: startTime 1000, limit 30, isprev true gives
        /// "startTime=1000&amp;limit=30&amp;order=prev"; false ends in "order=next".
        /// </summary>
        public static HttpResponseResult GetRecordsRPC(string username,long startTime,int limit = 30, bool isprev = true)
        {
            string cmdtype = string.Format("{0}/v1/messages/records-rpc/{1}", GetTeacherFlatUrl(), username);
            string postData = "";
            if (isprev)
            {
                postData += string.Format("startTime={0}&limit={1}&order=prev", startTime, limit);
            }
            else
            {
                postData += string.Format("startTime={0}&limit={1}&order=next", startTime, limit);
            }
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonToList<ChatRecordsRPC>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Central sender for the teacher service: it dispatches by verb, parses the envelope, and
        /// retries up to retrytime attempts. Only two outcomes retry, no parseable envelope and
        /// INVALID_COOKIE; any other envelope, including a server error, ends the loop at once.
        /// </summary>
        public static HttpResponseResult TeacherFlatSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            bool brequestsuccessed = false;
            // Pre-filled failure result; with retrytime 0 or less the loop never runs and this
            // -100 result is returned without a request.
            HttpResponseResult oHttpResult = new HttpResponseResult();
            oHttpResult.code = -100;
            oHttpResult.data = "请求异常";
            string originaljson = "";
            int retrycount = 0;
            // With the default 3 and three unparseable replies, three requests go out and the -100
            // placeholder comes back.
            while (retrycount < retrytime && !brequestsuccessed)
            {
                string result = "";
                // A request type not listed, such as PostGzip, leaves result empty, which parses
                // to null and counts as a failed attempt.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        result = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        result = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Post:
                        result = BaseHttp.SyncPost(url, data, "");
                        break;
                    case HttpRequestType.Put://勿删
                        result = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Patch:
                        result = BaseHttp.syncPatch(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Delete:
                        result = BaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8");
                        break;
                }

                originaljson = result;
                oHttpResult = GetHttpResonseResultFromJson(result);
                // Replaced by a fresh -100 result so the log and return below have a non-null
                // object.
                if (oHttpResult == null)
                {
                    oHttpResult = new HttpResponseResult();
                    oHttpResult.code = -100;
                    oHttpResult.data = "请求异常";
                }
                else if (oHttpResult.CurrentErrorType == ErrorCode.INVALID_COOKIE)
                {
                    // Logs in again with the stored login data, which refreshes Global.g_token,
                    // then loops to resend. If every attempt hits INVALID_COOKIE, the last
                    // envelope with that error is returned.
                    LoginSessionResponseData sessionResponse = new LoginSessionResponseData();
                    SetTeacherFlatSession(Global.g_oLoginSessionData, ref sessionResponse);
                }
                else
                    brequestsuccessed = true;
                // Counts every attempt, successful or not, so the loop is bounded by retrytime.
                retrycount++;
            }
            // Logging is wrapped so a logging exception cannot replace a completed request's
            // result.
            try
            {
                if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    LogManager.WriteInfo(String.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}", url, data));
                }
                else
                {
                    LogManager.WriteInfo(String.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}", url, data));
                }
            }
            catch (Exception) { }

            return oHttpResult;
        }

        /// <summary>
        /// Single-attempt gzip sender for the log and QoS uploads; the header argument is replaced
        /// in each handled case, so caller-supplied headers are not sent.
        /// </summary>
        public static HttpResponseResult SyncHttpRequestGzip(string url, string data, HttpRequestType functype, Dictionary<string,string> header = null)
        {
            HttpResponseResult oHttpResult = new HttpResponseResult();
            oHttpResult.code = -100;
            oHttpResult.data = "请求异常";
            string originaljson = "";
            string result = "";
            // PostGzip carries the token in a "Token" header, PostQosZip carries it in
            // "Authorization"; other types send nothing and end as -100.
            switch (functype)
            {
                case HttpRequestType.PostGzip:
                    header = new Dictionary<string, string>();
                    header.Add("Content-Encoding", "gzip");
                    header.Add("Token", Global.g_token);
                    result = BaseHttp.SyncPostGzip(url, data, "application/json;charset=UTF-8",header);
                    break;
                case HttpRequestType.PostQosZip:
                    header = new Dictionary<string, string>();
                    header.Add("Content-Encoding", "gzip");
                    header.Add("Authorization", Global.g_token);
                    result = BaseHttp.SyncPostGzip(url, data, "application/json;charset=UTF-8",header);
                    break;
            }

            originaljson = result;
            oHttpResult = GetHttpResonseResultFromJson(result);
            if (oHttpResult == null)
            {
                oHttpResult = new HttpResponseResult();
                oHttpResult.code = -100;
                oHttpResult.data = "请求异常";
            }

            // The session is refreshed on INVALID_COOKIE, but the upload is not resent; the caller
            // receives the INVALID_COOKIE result.
            if (oHttpResult.CurrentErrorType == ErrorCode.INVALID_COOKIE)
            {
                LoginSessionResponseData sessionResponse = new LoginSessionResponseData();
                SetTeacherFlatSession(Global.g_oLoginSessionData, ref sessionResponse);
            }
            LogManager.WriteInfo(String.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}\r\nhresult={2}r\n originaljson = ", url, data, oHttpResult.ToString(),originaljson));
            return oHttpResult;
        }

        /// <summary>
        /// Turns a raw reply into the envelope. Empty input, a null deserialization and a thrown
        /// parse error all map to null, which callers treat as a transport failure; only the
        /// exception case is logged.
        /// </summary>
        public static HttpResponseResult GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
            {
                return null;
            }

            try
            {
                HttpResponseResult oHttpResult = JsonHelper.DeserializeToObject<HttpResponseResult>(jsondata);
                if (oHttpResult == null)
                {
                    return null;
                }

                return oHttpResult;
            }
            catch (Exception e)
            {
                LogManager.WriteError(String.Format("GetHttpResonseResultFromJson:{0}", e.Message) + e);
                return null;
            }
            
        }

        /// <summary>
        /// Fetches a random question set; questionsNum is the only query field.
        /// </summary>
        public static HttpResponseResult GetRandomTestingQuestions(GetRandomTestQuestion radomQuestion)
        {
            string cmdtype = string.Format("{0}/v1/authentication/random-testing-questions", GetTeacherFlatUrl());
            string postData = string.Format("questionsNum={0}", radomQuestion.questionsNum);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<GetRandomTestQuestionResult>(oHttpResult.data.ToString());
                // The as-cast result is stored before the null check, so a failed parse leaves
                // TeacherVertifyBll.LastRandomQuestions null.
                TeacherVertifyBll.LastRandomQuestions = oHttpResult.finaleObj as GetRandomTestQuestionResult;
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }

            return oHttpResult;
        }

        /// <summary>
        /// Posts question status as JSON and returns the envelope unparsed.
        /// </summary>
        public static HttpResponseResult PostTestingQuestionStatus(PostQuestionStatus postQueStatus)
        {
            string cmdtype = string.Format("{0}/v1/authentication/testing-questions-status", GetTeacherFlatUrl());
            string postData = JsonHelper.SerializeObject(postQueStatus);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData,HttpRequestType.PostJson);
            return oHttpResult;
        }

        /// <summary>
        /// The parsed record is also cached in TeacherVertifyBll.LastTestingRecords, which becomes
        /// null when the parse fails.
        /// </summary>
        public static HttpResponseResult GetTestingRecord()
        {
            string cmdtype = string.Format("{0}/v1/authentication/testing-records", GetTeacherFlatUrl());
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype,"", HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<GetTestQuestionRecord>(oHttpResult.data.ToString());
                TeacherVertifyBll.LastTestingRecords = oHttpResult.finaleObj as GetTestQuestionRecord;
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }
        
        /// <summary>
        /// Reads the verification section status as GetTeacherVertifyStatusData.
        /// </summary>
        public static HttpResponseResult GetTeacherVertifyStatus()
        {
            string cmdtype = string.Format("{0}/v1/authentication/section-status", GetTeacherFlatUrl());
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, "", HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<GetTeacherVertifyStatusData>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Loads historical lessons and copies each into the caller's request object, which becomes
        /// finaleObj with its total and lessons filled in.
        /// </summary>
        public static HttpResponseResult GetStuCourseList(GetHistoryCourseDataRequestParam getCourseParam)
        {
            string cmdtype = string.Format("{0}/v1/lessons/historical-lessons", GetTeacherFlatUrl());
            string postData = "";
            if (getCourseParam != null)
            {
                // The request object supplies its own prebuilt query string.
                postData = getCourseParam.GetHistoryCourseParamStr;
            }
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                RootHistoryCourseObj historyCourseObj = Newtonsoft.Json.JsonConvert.DeserializeObject<RootHistoryCourseObj>(oHttpResult.data.ToString());
                // The server's total overwrites the one on the request object.
                getCourseParam.total = historyCourseObj.total;
                for (int i = 0; i < historyCourseObj.lessons.Count; i++)
                {
                    HistoryCourseLessons getCourseLessonInfo = new HistoryCourseLessons();
                    getCourseLessonInfo.lessonType = historyCourseObj.lessons[i].lessonType;
                    // lessonType decides which ids are kept: 1 and 3 copy lessonId, 2 copies
                    // lessonId and coursePlanId, and any other type copies neither.
                    if (getCourseLessonInfo.lessonType == 1 || getCourseLessonInfo.lessonType == 3)
                    {
                        getCourseLessonInfo.lessonId = historyCourseObj.lessons[i].lessonId;
                    }
                    if (getCourseLessonInfo.lessonType == 2)
                    {
                        getCourseLessonInfo.lessonId = historyCourseObj.lessons[i].lessonId;
                        getCourseLessonInfo.coursePlanId = historyCourseObj.lessons[i].coursePlanId;
                    }
                    getCourseLessonInfo.lessonName = historyCourseObj.lessons[i].lessonName;
                    getCourseLessonInfo.startTime = historyCourseObj.lessons[i].startTime;
                    getCourseLessonInfo.endTime = historyCourseObj.lessons[i].endTime;
                    getCourseLessonInfo.duration = historyCourseObj.lessons[i].duration;
                    getCourseLessonInfo.isPostLessonReportReady = historyCourseObj.lessons[i].isPostLessonReportReady;
                    getCourseLessonInfo.studentJudgementScore = historyCourseObj.lessons[i].studentJudgementScore;
                    getCourseLessonInfo.studentJudgementComment = historyCourseObj.lessons[i].studentJudgementComment;
                    getCourseLessonInfo.teacherComment = historyCourseObj.lessons[i].teacherComment;
                    getCourseLessonInfo.realPeriods = historyCourseObj.lessons[i].realPeriods;
                    getCourseLessonInfo.hadJournal = historyCourseObj.lessons[i].hadJournal;
                    getCourseLessonInfo.studentId = historyCourseObj.lessons[i].studentId;
                    getCourseLessonInfo.studentName = historyCourseObj.lessons[i].studentName;
                    getCourseLessonInfo.avatar = historyCourseObj.lessons[i].avatar;
                    getCourseLessonInfo.isPlaybackReady = historyCourseObj.lessons[i].isPlaybackReady;
                    getCourseLessonInfo.isFdReportReady = historyCourseObj.lessons[i].isFdReportReady;
                    // Lessons are appended, so passing the same request object for the next page
                    // accumulates entries instead of replacing them.
                    if (getCourseParam.lessons == null)
                    {
                        getCourseParam.lessons = new List<HistoryCourseLessons>();
                    }
                    getCourseParam.lessons.Add(getCourseLessonInfo);
                }
                if (historyCourseObj.lessons == null)
                {
                    oHttpResult.code = -200;
                }
                else
                {
                    // finaleObj is the caller's own object, now mutated, not a new instance.
                    oHttpResult.finaleObj = getCourseParam;
                }

            }
            return oHttpResult;
        }

        /// <summary>
        /// The course id and progress key form the path; the reply is parsed as
        /// KnowledgeChangeResponseData.
        /// </summary>
        public static HttpResponseResult GetKnowledgeChange(KnowledgeChange knowledgeChange)
        {
            string cmdtype = string.Format("{0}/v1/courses/{1}/knowledge-progresses/{2}", GetTeacherFlatUrl(), knowledgeChange.courseId, knowledgeChange.key);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<KnowledgeChangeResponseData>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }

            }
            return oHttpResult;
        }

        /// <summary>
        /// Looks up the course shared with the lesson's student by studentId, parsed with
        /// Newtonsoft.Json into CourseID.
        /// </summary>
        public static HttpResponseResult GetCourseIdBetweenTeaWithStu(HistoryCourseLessons lessondata)
        {
            string cmdtype = string.Format("{0}/v1/courses/id", GetTeacherFlatUrl());
            string postData = string.Format("studentId={0}", lessondata.studentId);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<CourseID>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Lists a course's knowledge progress as a list of KnowledgePointListInfo.
        /// </summary>
        public static HttpResponseResult GetKnowledgeTableList(string courseid)
        {
            string cmdtype = string.Format("{0}/v1/courses/{1}/knowledge-progresses/list", GetTeacherFlatUrl(), courseid);
            string postData = string.Format("");
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<List<KnowledgePointListInfo>>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Posts the serialized knowledge point to the course's progress path and returns the
        /// envelope unparsed.
        /// </summary>
        public static HttpResponseResult PostAddKonwledge(string strCourseId,AddKonwledgePoint knowledge)
        {
            string cmdtype = string.Format("{0}/v1/courses/{1}/knowledge-progress", GetTeacherFlatUrl(),strCourseId);
            string postData = JsonHelper.SerializeObject(knowledge);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData,HttpRequestType.PostJson);
           
           return oHttpResult;
        }

        /// <summary>
        /// DELETE with an empty body; course id and key are taken from the path.
        /// </summary>
        public static HttpResponseResult DeleteKnowledge(string courseid,string key)
        {
            string cmdtype = string.Format("{0}/v1/courses/{1}/knowledge-progresses/{2}", GetTeacherFlatUrl(), courseid,key);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData,HttpRequestType.Delete);
           return oHttpResult;
        }

        /// <summary>
        /// A PUT with an empty body: the path alone tells the server which lesson and key to
        /// update.
        /// </summary>
        public static HttpResponseResult EditKnowledgeProgress(string courseid,string lessonid,string key)
        {
            string cmdtype = string.Format("{0}/v1/courses/{1}/lessons/{2}/knowledge-progresses/{3}", GetTeacherFlatUrl(), courseid,lessonid,key);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Put);

            return oHttpResult;
        }

        /// <summary>
        /// Fetches appointment settings as TeacherClassTimeConfig.
        /// </summary>
        public static HttpResponseResult GetSubcribeConfig()
        {
            string cmdtype = string.Format("{0}/v1/config/appointment-lesson", GetTeacherFlatUrl());
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeToObject<TeacherClassTimeConfig>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// The token is placed in the URL's query string and data stays empty.
        /// </summary>
        public static HttpResponseResult DeleteClassroom(string token)
        {
            string cmdtype = string.Format("{0}/v1/classroom?token={1}", GetTeacherFlatUrl(),token);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Delete);
           
            return oHttpResult;
        }

        /// <summary>
        /// Both arguments are in the URL; a parse failure leaves finaleObj null without setting
        /// -200, unlike most methods here.
        /// </summary>
        public static HttpResponseResult GetClassroomToken(string stuId, long startTime)
        {
            string cmdtype = string.Format("{0}/v1/classroom/token?studentId={1}&startTime={2}", GetTeacherFlatUrl(), stuId, startTime);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            { 
                oHttpResult.finaleObj = JsonHelper.DeserializeToObject<EnterRoomResp>(oHttpResult.data.ToString());
            }
            return oHttpResult;
        }

        /// <summary>
        /// Uses the plain Post type, which sends with an empty content type, and the body is the
        /// form-style string "studentId=...&amp;startTime=...".
        /// </summary>
        public static HttpResponseResult CheckTeacherClassroomAuth(string studentId, long startTime)
        {
            string cmdtype = string.Format("{0}/v1/classroom/check", GetTeacherFlatUrl());
            string postData = string.Format("studentId={0}&startTime={1}", studentId, startTime);
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Post);
            return oHttpResult;
        }

        /// <summary>
        /// Returns the balance itself, or null when the request fails, data is empty, or parsing
        /// gives nothing.
        /// </summary>
        public static FreeClassBalance GetStuFreeClassBalance(string studentId)
        {
            string cmdtype = string.Format("{0}/v1/students/{1}/free-periods",GetTeacherFlatUrl(),studentId);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeToObject<FreeClassBalance>(oHttpResult.data.ToString());
            }
            if (oHttpResult.finaleObj != null)
            {
                FreeClassBalance oFreeClassBalance = (FreeClassBalance)oHttpResult.finaleObj;
                return oFreeClassBalance;
            }
            else
                return null;
        }

        /// <summary>
        /// Uploads a serialized log record gzip-compressed; bPatch switches the path from "/upload"
        /// to "/fetch_upload".
        /// </summary>
        public static HttpResponseResult PostStaticsLogInfo(BaseLogInfo metadata,bool bPatch = false)
        {
            string cmdtype = string.Format("{0}/upload", GetClientLogUploadUrl());
            if (bPatch)
            {
                cmdtype = string.Format("{0}/fetch_upload", GetClientLogUploadUrl());
            }
            string postData = JsonHelper.SerializeObject(metadata);
            HttpResponseResult oHttpResult = SyncHttpRequestGzip(cmdtype, postData, HttpRequestType.PostGzip);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                YxLogger.Info(string.Format("【日志信息POST】成功...是否无限制上传:{0}",bPatch));
            }
            else
            {
                // Any failure is reported as -200, so the server's error code is not passed on to
                // the caller.
                oHttpResult.code = -200;
                YxLogger.Info(string.Format("【日志信息POST】失败...是否无限制上传:{0}", bPatch));
            }
            return oHttpResult;
        }

        /// <summary>
        /// Reads the teacher's video permission for the session and logs when the request fails.
        /// </summary>
        public static HttpResponseResult GetTeacherVideoAuthority(string teacherId)
        {
            string cmdtype = string.Format("{0}/v1/formal-lessons/teacher/video-auth", GetTeacherFlatUrl(), teacherId);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<TeacherVideoAuthority>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            else
            {
                LogManager.WriteError(String.Format("GetTeacherVideoAuthority获取老师课堂视频权限失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// Creates a slider captcha on the captcha service; the body is {"expire":600} by default
        /// and the reply is parsed as SliderCaptcha.
        /// </summary>
        public static HttpResponseResult PostSliderCaptcha(int expire = 600)
        {
            string cmdtype = string.Format("{0}/v3/slider-captcha/",GetCaptchaUrl());
            string postData = JsonHelper.SerializeObject(new { expire });
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<SliderCaptcha>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            else
            {
                LogManager.WriteError(String.Format("PostSliderCaptcha获取滑块验证码失败！"));
            }
            return oHttpResult;
        }

        /// <summary>
        /// The key is placed in the query string; the reply is parsed into confignations.
        /// </summary>
        public static HttpResponseResult GetConfigurations (string key)
        { 
            string cmdtype = string.Format("{0}/v1/config/configurations?key={1}", GetTeacherFlatUrl(),key);
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Get);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<confignations>(oHttpResult.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// The data field holds a second envelope, so the token is parsed in two steps: first
        /// HttpResponseResult, then its data as MessageToken.
        /// </summary>
        public static HttpResponseResult GetNotifyMessageToken()
        {
            string cmdtype = string.Format("{0}/v1/users/message-token", GetTeacherFlatUrl());
            string postData = "";
            HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.Post);
            if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
            {
                // The inner envelope's own code is not checked; only its data is used.
                HttpResponseResult oHttpData = JsonHelper.DeserializeJsonObj<HttpResponseResult>(oHttpResult.data.ToString());
                oHttpResult.finaleObj = JsonHelper.DeserializeJsonObj<MessageToken>(oHttpData.data.ToString());
                if (oHttpResult.finaleObj == null)
                {
                    oHttpResult.code = -200;
                }
            }
            return oHttpResult;
        }

        /// <summary>
        /// Wraps the single question in a request with fields "full" and device "desktop", then
        /// keeps only the first question returned.
        /// </summary>
        public static HttpResponseResult GetQuestionDetail(CwQuestion question)
        {
            string cmdtype = string.Format("{0}/v1/online-coursewares/questions", GetTeacherFlatUrl());
             CwQuestionParam param = new CwQuestionParam();
             param.questions.Add(question);
             param.fields = "full";
             param.device = "desktop";
             string postData = JsonHelper.SerializeObject(param);
             HttpResponseResult oHttpResult = TeacherFlatSyncHttpRequest(cmdtype, postData, HttpRequestType.PostJson);
             if (oHttpResult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(oHttpResult.data.ToString()))
             {
                 List<KbQuestion> questions =
                     JsonHelper.DeserializeJsonToList<KbQuestion>(oHttpResult.data.ToString());
                 // An empty or unparseable list leaves finaleObj unset, which the next line
                 // reports as -200.
                 if (questions != null && questions.Count > 0)
                 {
                     oHttpResult.finaleObj = questions[0];
                 }

                 if (oHttpResult.finaleObj == null) oHttpResult.code = -200;
             }
             return oHttpResult;
        }
    }
}
