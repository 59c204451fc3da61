/*
 * Wraps a teacher-side HTTP API in static methods that each build an endpoint URL from
 * GetTeacherFlatUrl, serialize a request model or format query text, and hand off to
 * TeacherFlatSyncHttpRequest. That shared helper dispatches on the HTTP verb, retries up to a set
 * count, and parses each reply into an HttpResponseResult envelope with
 * GetHttpResonseResultFromJson. When the envelope reports INVALID_COOKIE, the helper calls
 * SetTeacherFlatSession with the global login data and tries again. Most endpoint methods then
 * turn the envelope's data into a typed model stored in finaleObj, and set PARSE_JSON_ERROR when
 * that conversion yields null. The class holds no fields of its own. The two reporting methods at
 * the end send to a separate host chosen by GetMonitoringPlatformUrl, but go through the same
 * retrying helper.
 */
using System.Windows.Forms;
using sellaVio.NetClassModel;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using SZSZS;
using Newtonsoft.Json;
using log4net;
using System.Collections.ObjectModel;//添加
using System.Management;//添加
using System.Net.Sockets;
using Noesis.Drawing.Imaging.WebP;//添加

using CSkin;//添加UI
using RobotpenGateway;//笔
using CommonClass;
using NetClient;
using Tidy.ClientService.Proxy;
using Business;
using System.Text.RegularExpressions;//正则表达式
using DSAPI;
namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// Static, stateless client class. Every call blocks the caller until the response text comes
    /// back, so a method can wait through several round trips when the shared helper retries.
    /// </summary>
    public class TeacherFlatApi
    {
        #region 花名册大学堂URL
        /// <summary>
        /// Resolves the API base address again on every request. The configured setting is read
        /// first, and the built-in default is used only when that read throws. In the test
        /// environment the base is then rewritten to a test host.
        /// </summary>
        public static string GetTeacherFlatUrl()
        {
            string result = "http://teacher-api.example";
            try
            {
                // A configuration value replaces the default, so deployments can change the API
                // host without a rebuild.
                result = ConfigurationHelper.getSetting("HFSFD_TEACHER_URL");
            }
            catch
            { 
                result = "http://teacher-api.example";
            }
            if (Global.IsTestEnv())
            {
                result = result.Replace("http://", "http://test");
            }
            return result;
        }
        #endregion

        #region 花名册登陆 注册sid

        /// <summary>
        /// 花名册登录--老师获取Session
        /// </summary>
        /// <param name="sessiondata"></param>
        /// <param name="responsedata"></param>
        /// <returns></returns>
        public static bool SetTeacherFlatSession(UserLoginSessionData sessiondata,ref LoginSessionResponseData responsedata)
        {
            //花名册 注册或者获取sid
            if (sessiondata == null)
                return false;
            // Registers or renews the teacher session, and is called again by
            // TeacherFlatSyncHttpRequest when the server reports INVALID_COOKIE. It posts through
            // BaseHttp directly, not through the retrying helper, so a failed login cannot loop
            // back into another re-login.
            string url = string.Format("{0}/v1/users/sessions", GetTeacherFlatUrl());

            string jsonData = JsonHelper.SerializeObject(sessiondata);
            List<KeyValue<string, string>> headers = new List<KeyValue<string, string>>();
            // This is the only request in this class that sends a custom header. The device type
            // from the session data goes in Device-Type.
            headers.Add(new KeyValue<string, string>("Device-Type", sessiondata.deviceType.ToString()));

            string strJson = BaseHttp.SyncPost(url, jsonData, "application/json;charset=UTF-8", headers);

            // A null envelope means the reply was empty or could not be parsed as JSON. It is
            // reported below as code -200, which keeps it apart from the server's own error codes.
            HttpResponseResult hresult = GetHttpResonseResultFromJson(strJson);
            if (hresult == null)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = -200;

                return false;
            }
            // A parsed envelope with a server error is passed to the caller as the integer value
            // of that error enum. This replaces whatever responsedata the caller passed in.
            if (hresult.CurrentErrorType != ErrorCode.NoError)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = (int)hresult.CurrentErrorType;
                return false;
            }
            try
            {
                if (hresult.data != null)
                {
                    // When the envelope succeeds but carries no data, responsedata keeps the
                    // caller's object and the method still returns true.
                    responsedata =JsonHelper.DeserializeToObject<LoginSessionResponseData>(hresult.data.ToString());
                }
                return true;
            }
            catch (Exception ex)
            {
                // A deserialization exception is logged and turned into false. responsedata is
                // left as the caller passed it.
                LogManager.WriteError(ex.Message);
                return false;
            }
        }

        #endregion

        #region 老师个人中心
        /// <summary>
        /// 老师基本信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetBasicInfo()
        {
            // Loads the teacher's basic profile. On success, finaleObj holds a BasicInfo_Teacher.
            // If the data block cannot be converted, code becomes PARSE_JSON_ERROR.
            string url =string.Format("{0}/v1/user-center/basic-info",GetTeacherFlatUrl());
            string args = "";
            // An empty args string sends the Get request with no query text.
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            // Parsing is skipped when the request failed, when data is null, or when data is an
            // empty string. In those cases finaleObj is not assigned here.
            if (hresult.CurrentErrorType == ErrorCode.NoError && hresult.data != null && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<BasicInfo_Teacher>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        /// <summary>
        /// 老师设置在线状态
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult SetOnlineStatus(TeacherSelfOnlineStatus status)
        {
            // Sets the teacher's online status with a PUT, then reads the server's echo of the
            // status back into an OnlineStatusTeacher.
            string url = string.Format("{0}/v1/user-center/online-status", GetTeacherFlatUrl());
            OnlineStatusTeacher onlinemodel = new OnlineStatusTeacher();
            // The enum travels as its integer value inside the JSON body.
            onlinemodel.onlineStatus = (int)status;
            string args = JsonHelper.SerializeObject(onlinemodel);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Put);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<OnlineStatusTeacher>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        /// <summary>
        /// 老师跟抢单老师打招呼
        /// </summary>
        /// <param name="hidata"></param>
        /// <returns></returns>
        public static HttpResponseResult PostHiData(SayHiData hidata)
        {
            // Posts the greeting model as JSON and returns the raw envelope. The data block is
            // left for the caller to read.
            string url = string.Format("{0}/v1/user-center/hi", GetTeacherFlatUrl());
            string args = JsonHelper.SerializeObject(hidata);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.PostJson);
            return hresult;
        }
        /// <summary>
        /// 老师主页 获取我关注的学生，给我“赞”的老师信息列表
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherFollowerInfo()
        {
            // Fetches the follower information and returns the envelope unparsed, so callers read
            // hresult.data themselves.
            string url = string.Format("{0}/v1/user-center/follower-info", GetTeacherFlatUrl());
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            return hresult;
        }

        #endregion

        #region 服务器配置
        //获取客户端配置（大学堂）
        public static BPConfig GetTeacherClientConfig()
        {
            // The device query is written straight into the URL, so args stays empty for this Get.
            string url =string.Format("{0}/v1/config/client?device={1}",GetTeacherFlatUrl(),"pc");
            string args="";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url,args,HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(hresult.data.ToString());
            }
            // Returns the config object itself rather than the envelope. When the request fails or
            // data is empty, finaleObj is not assigned here, and the caller receives whatever the
            // envelope held by default.
            return (BPConfig)hresult.finaleObj;
        }
        /// <summary>
        /// 获取花名册服务器信息
        /// </summary>
        /// <returns></returns>
        public static GetFPServerRes GetTeacherServer()
        {
            // Fetches the server list and returns it wrapped in a GetFPServerRes instead of the
            // envelope.
            string url = string.Format("{0}/v1/config/fp-server-info",GetTeacherFlatUrl());
            string args = "";
            GetFPServerRes fpser = new GetFPServerRes();
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // The list reply is converted to an array for the server_list field of the
                // returned object.
                fpser.server_list = JsonHelper.DeserializeJsonToList<ServerList>(hresult.data.ToString()).ToArray();
                if (fpser.server_list == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                else
                    hresult.finaleObj = fpser;
            }
            // Callers see only fpser, so a failed request shows up as a server_list left as
            // constructed, not as an error code.
            return fpser;
        }

        #endregion

        #region 用户名转换
        /// <summary>
        /// 花名册通过userid获取基本信息
        /// </summary>
        /// <param name="stuid"></param>
        /// <returns></returns>
        public static HttpResponseResult GetStuBasicInfo(string stuid)
        {
            // An empty id returns a new envelope without sending any request. No error code is set
            // here.
            if (string.IsNullOrEmpty(stuid)) return new HttpResponseResult();

            // The student id goes into the URL path. The reply is returned unparsed.
            string url = string.Format("{0}/v1/students/{1}/basic-info", GetTeacherFlatUrl(),stuid);
            string args = "";
            return TeacherFlatSyncHttpRequest(url,args, HttpRequestType.Get);
        }

        /// <summary>
        /// 学生username获取学生userid
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static HttpResponseResult GetUsernameConversion(string username)
        {
            // Posts a username and gets back the matching student record as an
            // UsernameInfoConversion.
            string url = string.Format("{0}/v1/students/username-conversion", GetTeacherFlatUrl());
            UsernameInfoConversion conuser = new UsernameInfoConversion();
            conuser.username = username;
            string jsondata = JsonHelper.SerializeObject(conuser);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                conuser = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(hresult.data.ToString());
                if (conuser == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                else
                {
                    // The parsed reply is stamped with the student request type and the username
                    // that was sent, so the caller can match the answer to its request even if the
                    // server omits them.
                    conuser.requestType = UserType.student;
                    conuser.username = username;
                }
                // finaleObj is assigned in both branches, so a failed parse leaves finaleObj null
                // alongside PARSE_JSON_ERROR.
                hresult.finaleObj = conuser;
            }
            return hresult;
        }
        #endregion

        #region 课件中心 获取课件
        /// <summary>
        /// 获取我的课件列表
        /// </summary>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="stuname"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static HttpResponseResult GetCourseWaresList(int start, int limit, string stuname = "", string search = "")
        {
            // Lists the teacher's own coursewares. It runs in one of two query modes, paging or
            // search, and can optionally filter by student.
            string url = string.Format("{0}/v1/template-coursewares/my-coursewares/list", GetTeacherFlatUrl());
            string args = "";
            // With no search text the query pages by start and limit. With search text only the
            // search term is sent, so start and limit are not sent. Example: start 0, limit 20,
            // stuname "a" gives "start=0&limit=20&studentUsername=a". Search "x" with the same
            // stuname gives "search=x&studentUsername=a".
            if (string.IsNullOrEmpty(search))
            {
                // Replaces a null search value with an empty string, so the searchstr echoed into
                // the result below is never null.
                search = "";
                args = string.Format("start={0}&limit={1}", start, limit);
            }
            else
                args = string.Format("search={0}", search);

            if (!string.IsNullOrEmpty(stuname))
                args += string.Format("&studentUsername={0}", stuname);

            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult == null)
            {
                hresult = new HttpResponseResult();
                hresult.code = ErrorCode.CANT_CONNECT_TO_SERVER;
            }
            else if (hresult.data != null && hresult.CurrentErrorType == ErrorCode.NoError)
            {
                // On success the body is parsed as CoursewarelistData.
                CoursewarelistData lli = JsonHelper.DeserializeJsonObj<CoursewarelistData>(hresult.data.ToString());
                if (lli == null)
                {
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
                else
                {
                    // The request parameters are copied into the result so the caller knows which
                    // page or search produced it. start and limit are recorded even in search
                    // mode, where they were not sent.
                    lli.searchstr = search;
                    lli.start = start;
                    lli.limit = limit;
                    lli.studentUsername = stuname;
                    hresult.finaleObj = lli;
                }
            }
            return hresult;
        }

        /// <summary>
        /// 获取课件详情
        /// </summary>
        /// <param name="coursewareid"></param>
        /// <param name="contenttype"></param>
        /// <returns></returns>
        public static HttpResponseResult GetCourseWareDetailById(string coursewareid, CourseWareContentType contenttype = CourseWareContentType.PIC)
        {
            // An empty id returns a new envelope without a request.
            if (string.IsNullOrEmpty(coursewareid)) return new HttpResponseResult();

            string url = string.Format("{0}/v1/template-coursewares/my-coursewares/{1}", GetTeacherFlatUrl(),coursewareid);
            // The content type is sent as the integer value of the enum. The default is PIC.
            string args = string.Format("contentType={0}", (int)contenttype);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url,args,HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<CoursewareDetail>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        /// <summary>
        /// 获取在线课件
        /// </summary>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="stuname"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static HttpResponseResult GetOnlineCourseWaresList(int start, int limit,string stuname="",string search="")
        {
            // Same two-mode query as GetCourseWaresList, but for online coursewares. Here the
            // search term is sent as coursewareName instead of search.
            string url = string.Format("{0}/v1/online-coursewares/list", GetTeacherFlatUrl());
            string args = "";
            if (string.IsNullOrEmpty(search))
            {
                // Replaces a null search value with an empty string before it is echoed into
                // searchstr.
                search = "";
                args = string.Format("start={0}&limit={1}", start, limit);
            }
            else
                args = string.Format("coursewareName={0}", search);

            if (!string.IsNullOrEmpty(stuname))
                args += string.Format("&studentUsername={0}",stuname);

            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult == null)
            {
                hresult = new HttpResponseResult();
                hresult.code = ErrorCode.CANT_CONNECT_TO_SERVER;
            }
            else if (hresult.data != null && hresult.CurrentErrorType == ErrorCode.NoError)
            {
                // On success the body is parsed as CoursewarelistData.
                CoursewarelistData lli = JsonHelper.DeserializeJsonObj<CoursewarelistData>(hresult.data.ToString());
                if (lli == null)
                {
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
                else
                {
                    // Echoes the paging and search inputs into the parsed list, as the
                    // my-courseware listing does.
                    lli.searchstr = search;
                    lli.start = start;
                    lli.limit = limit;
                    lli.studentUsername = stuname;
                    hresult.finaleObj = lli;
                }
            }
            return hresult;
        }
        /// <summary>
        /// 获取在线课件详情
        /// </summary>
        /// <param name="coursewareid"></param>
        /// <returns></returns>
        public static HttpResponseResult GetOnlineCourseWareDetailById(string coursewareid)
        {
            // An empty id returns a new envelope without a request. Otherwise the id goes into the
            // path and the reply is parsed as OnlineCoursewareDetail.
            if (string.IsNullOrEmpty(coursewareid)) return new HttpResponseResult();

            string url = string.Format("{0}/v1/online-coursewares/{1}", GetTeacherFlatUrl(), coursewareid);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<OnlineCoursewareDetail>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        #endregion

        #region 课程课程表
        /// <summary>
        /// 老师课程表
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTimetable(long start, long end)
        {
            // Fetches the timetable between two times, passed as the raw long values in startTime
            // and endTime. The reply is parsed as a list of TimeTableMeta.
            string url = string.Format("{0}/v1/lessons/timetable",GetTeacherFlatUrl());
            string args = string.Format("startTime={0}&endTime={1}", start, end);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);

            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // The data block is expected to be a JSON array. A null list marks the parse as
                // failed.
                hresult.finaleObj = JsonHelper.DeserializeJsonToList<TimeTableMeta>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }

            return hresult;
        }

        /// <summary>
        /// 获取学生的当前课程 正式课 和试听课  
        /// </summary>
        /// <param name="stuusername"></param>
        /// <returns></returns>
        public static HttpResponseResult GetCurrentLesson(string stuusername,UserLoginSessionData sessiondata)
        {
            // An empty username returns a new envelope without a request.
            if (string.IsNullOrEmpty(stuusername)) return new HttpResponseResult();

            string url = string.Format("{0}/v1/lessons/current-lesson",GetTeacherFlatUrl());
            string args = string.Format("studentUsername={0}",stuusername);
            // Only studentUsername is sent. The envelope comes back unparsed for the caller to
            // read.
            return TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
        }
        #endregion

        #region 我的资源库
        /// <summary>
        /// 获取资源库列表
        /// </summary>
        /// <param name="restype"></param>
        /// <param name="isFavorite"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static HttpResponseResult GetResouceList(ResourceType restype,bool isFavorite,int start,int limit,string search="")
        {
            // Builds the resource-list query from optional filters. Each filter adds a
            // "name=value&" piece, and start and limit are always appended last, so the text never
            // ends in '&'. Example: type None, isFavorite true, no search, start 0, limit 20 gives
            // "isFavorite=true&start=0&limit=20".
            string url = string.Format("{0}/v1/resources/list", GetTeacherFlatUrl());
            string args = "";
            // ResourceType.None means "all types", so no type parameter is sent.
            if (restype!=ResourceType.None)
            {
                args += string.Format("type={0}&",(int)restype);
            }
            // Only a true favorite filter is sent, as the lowercase "true". false is left out
            // rather than sent as false.
            if (isFavorite)
            {
                args += string.Format("isFavorite={0}&", isFavorite.ToString().ToLower());
            }
            if (!string.IsNullOrEmpty(search))
            {
                args += string.Format("searchContent={0}&", search);
            }
            args += string.Format("start={0}&limit={1}", start, limit);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult == null)
            {
                hresult = new HttpResponseResult();
                hresult.code = ErrorCode.CANT_CONNECT_TO_SERVER;
                LogManager.WriteInfo(" GetResouceList获取资源列表失败...");
            }
            else if (hresult.data != null && hresult.CurrentErrorType == ErrorCode.NoError )
            {
                // The data block is a JSON array of TeacherResource. It is wrapped in a
                // TeacherResourceListData that also carries the request filters.
                TeacherResourceListData lli = new TeacherResourceListData();
                lli.resoucelist = JsonHelper.DeserializeJsonToList<TeacherResource>(hresult.data.ToString());
                if (lli.resoucelist == null)
                {
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
                else
                {
                    // Echoes the search, paging, type and favorite inputs, so the caller can tell
                    // which query this page answers.
                    lli.searchstr = search;
                    lli.start = start;
                    lli.limit = limit;
                    lli.type = restype;
                    lli.isFavorite = isFavorite;
                    hresult.finaleObj = lli;
                    LogManager.WriteInfo(" GetResouceList获取资源列表成功...");
                }
            }
            return hresult;
        }

        /// <summary>
        /// 修改资源库资源收藏状态
        /// </summary>
        /// <param name="teaRes"></param>
        /// <param name="isFavor"></param>
        /// <returns></returns>
        public static HttpResponseResult EditFavoriteStatus(TeacherResource teaRes, bool isFavor)
        {
            // Changes one resource's favorite flag with a PUT on its id.
            string url = string.Format("{0}/v1/resources/{1}/favorite-status", GetTeacherFlatUrl(),teaRes.id);
            // The flag is serialized as the string "true" or "false", not as a JSON boolean,
            // because of the ToString and ToLower calls.
            string jsonData = JsonHelper.SerializeObject(new { isFavorite=isFavor.ToString().ToLower() });
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsonData, HttpRequestType.Put);
            return hresult;
        }

        /// <summary>
        /// 新增自定义资源
        /// </summary>
        /// <param name="subRes"></param>
        /// <returns></returns>
        public static HttpResponseResult AddBaseResource(SubmitResource subRes)
        {
            // Creates a resource. A grade or subject that is zero or below is left out of the JSON
            // body instead of being sent.
            string url = string.Format("{0}/v1/resources/resource", GetTeacherFlatUrl());
            // The full model serialization is kept only when both grade and subject are positive.
            // Each branch below swaps in a smaller anonymous object.
            var data=JsonHelper.SerializeObject(subRes);
            // Example: grade 0 and subject 3 send type, fileType, url, title and subject, with no
            // grade field.
            if (subRes.grade <= 0 && subRes.subject > 0)
            {
                var jsonData = new
                {
                    type = subRes.type,
                    fileType = subRes.fileType,
                    url = subRes.url,
                    title = subRes.title,
                    subject = subRes.subject
                };

                data = JsonHelper.SerializeObject(jsonData);
            }
            else if (subRes.grade > 0 && subRes.subject <= 0)
            {
                var jsonData = new
                {
                    type = subRes.type,
                    fileType = subRes.fileType,
                    url = subRes.url,
                    title = subRes.title,
                    grade = subRes.grade
                };

                data = JsonHelper.SerializeObject(jsonData);
            }
            else if (subRes.grade <= 0 && subRes.subject <= 0)
            {
                var jsonData = new
                {
                    type = subRes.type,
                    fileType = subRes.fileType,
                    url = subRes.url,
                    title = subRes.title
                };
                data = JsonHelper.SerializeObject(jsonData);
            }
           
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
            return hresult;
        }

        /// <summary>
        /// 预览资源存储库资源
        /// </summary>
        /// <param name="targetid"></param>
        /// <returns></returns>
        public static HttpResponseResult LookRepositories(string targetid)
        {
            // An empty id returns a new envelope without a request.
            if (string.IsNullOrEmpty(targetid))
                return new HttpResponseResult();
            // Fetches one resource by id. The reply is parsed as TeacherResource.
            string url = string.Format("{0}/v1/resources/{1}", GetTeacherFlatUrl(), targetid);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            if (hresult == null)
            {
                hresult = new HttpResponseResult();
                hresult.code = ErrorCode.CANT_CONNECT_TO_SERVER;
            }
            // The data block is parsed only when the request succeeded with data. The code is then
            // set from the parse.
            if (hresult.CurrentErrorType == ErrorCode.NoError && hresult.data != null)
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<TeacherResource>(hresult.data.ToString());
                if (hresult.finaleObj != null)
                {
                    hresult.code = ErrorCode.NoError;
                }
                else
                {
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
            }
            return hresult;
        }

        /// <summary>
        /// 更新自定义资源
        /// </summary>
        /// <param name="teaRes"></param>
        /// <returns></returns>
        public static HttpResponseResult UpdateResourceRepositories(TeacherResource teaRes)
        {
            // Updates a resource with a PUT to its id. Only id, url, title, subject and grade are
            // sent. Any other fields of the TeacherResource stay out of the body.
            string url = string.Format("{0}/v1/resources/{1}", GetTeacherFlatUrl(),teaRes.id);
            var jsondata = new
            {
                id = teaRes.id,
                url = teaRes.url,
                title = teaRes.title,
                subject = teaRes.subject,
                grade = teaRes.grade
            };
            string data = JsonHelper.SerializeObject(jsondata);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Put);
            return hresult;
        }

        /// <summary>
        /// 删除资源库资源
        /// </summary>
        /// <param name="teaRes"></param>
        /// <returns></returns>
        public static HttpResponseResult DeleteRepositoriesResource(ResourceRepository teaRes)
        {
            // Deletion is done as a status change: a PUT on the resource's status path carrying
            // the id and the status value the caller set on teaRes. No HTTP Delete is sent.
            string url = string.Format("{0}/v1/resources/{1}/status", GetTeacherFlatUrl(), teaRes.id);

            var jsondata = new
            { 
                id=teaRes.id,
                status=teaRes.status
            };
            string data = JsonHelper.SerializeObject(jsondata);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.Put);
            return hresult;
        }

        #endregion 

        #region 课后报告

        #region  试听课课后报告
        /// <summary>
        /// 试听课获取课程详情或者曾经写过的课后报告
        /// </summary>
        /// <param name="freelessonid"></param>
        /// <returns></returns>
        public static HttpResponseResult GetFreeLessonDetail(string freelessonid)
        {
            // An empty free-lesson id returns a new envelope without a request. Otherwise the raw
            // envelope is returned, and its data holds the lesson detail or an earlier report.
            if (string.IsNullOrEmpty(freelessonid)) return new HttpResponseResult();
            string url = string.Format("{0}/v1/free-lessons/{1}", GetTeacherFlatUrl(),freelessonid);
            string args ="";
            return TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
        }

        /// <summary>
        /// 试听课提交课后报告
        /// </summary>
        /// <param name="report"></param>
        /// <param name="freelessonid"></param>
        /// <returns></returns>
        public static HttpResponseResult PostFreeLessonReport(FreeLessonReport report,string freelessonid)
        {
            // A null report or an empty lesson id returns a new envelope without a request. No
            // error code is set here.
            if (report == null ||string.IsNullOrEmpty(freelessonid))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/free-lessons/{1}/post-lesson-report", GetTeacherFlatUrl(), freelessonid);
            // The whole report model is serialized as the JSON body.
            string data=JsonHelper.SerializeObject(report);

            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
        }
        #endregion

        #region 正式课课后报告
        /// <summary>
        /// 正式课获取课程详情或者曾经写过的课后报告
        /// </summary>
        /// <param name="coursePlanId"></param>
        /// <param name="lessonId"></param>
        /// <param name="withnextlesson"></param>
        /// <returns></returns>
        public static HttpResponseResult GetCourseLessonDetail(string coursePlanId, string lessonId,bool withnextlesson=true)
        {
            // Both ids are required. If either is empty, a new envelope is returned without a
            // request.
            if (string.IsNullOrEmpty(coursePlanId) || string.IsNullOrEmpty(lessonId)) return new HttpResponseResult();
            string url = string.Format("{0}/v1/course-plans/{1}/lessons/{2}", GetTeacherFlatUrl(), coursePlanId,lessonId);
            // The bool is formatted with its default text, so the query carries "True" or "False"
            // with a capital letter. Other flags in this class are lowercased before sending.
            string args = string.Format("withNextLesson={0}",withnextlesson);
            return TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
        }

        /// <summary>
        /// 正式课提交课后报告
        /// </summary>
        /// <param name="report"></param>
        /// <param name="coursePlanId"></param>
        /// <param name="lessonId"></param>
        /// <returns></returns>
        public static HttpResponseResult PostCourseLessonReport(LessonReport report, string coursePlanId, string lessonId)
        {
            // The report and both ids are required before anything is sent.
            if (string.IsNullOrEmpty(coursePlanId) || string.IsNullOrEmpty(lessonId) || report==null)
                return new HttpResponseResult();
            // The report is posted under the course-plan and lesson path.
            string url = string.Format("{0}/v1/course-plans/{1}/lessons/{2}/post-lesson-report", GetTeacherFlatUrl(), coursePlanId,lessonId);
            string data = JsonHelper.SerializeObject(report);

            return TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
        }
        #endregion
        #endregion

        #region 课堂回放
        /// <summary>
        /// Posts an error report for a playback. The quavirixId is required, both for the guard and
        /// as the path segment.
        /// </summary>
        public static HttpResponseResult PostErrorReport(ErrorReportBody errorreport)
        {
            if (errorreport == null || string.IsNullOrEmpty(errorreport.quavirixId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/playbacks/{1}/error-report",GetTeacherFlatUrl(),errorreport.quavirixId);

            // The whole report is serialized. The envelope is returned unparsed.
            string jsondata = JsonHelper.SerializeObject(errorreport);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            return hresult;
        }

        /// <summary>
        /// Posts playback feedback. A null body or an empty quavirixId returns a new envelope
        /// without a request.
        /// </summary>
        public static HttpResponseResult PostFeedBack(FeedBack feedbackinfo)
        {
            if (feedbackinfo == null || string.IsNullOrEmpty(feedbackinfo.quavirixId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/playbacks/{1}/feedback", GetTeacherFlatUrl(), feedbackinfo.quavirixId);
            string jsondata = JsonHelper.SerializeObject(feedbackinfo);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            return hresult;
        }

        /// <summary>
        /// Posts a judgement for a playback, keyed by its quavirixId, with the same guard as the
        /// other playback posts.
        /// </summary>
        public static HttpResponseResult PostJudgeMent(Judgement judgementinfo)
        {
            if (judgementinfo == null || string.IsNullOrEmpty(judgementinfo.quavirixId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/playbacks/{1}/judgement", GetTeacherFlatUrl(), judgementinfo.quavirixId);
            string jsondata = JsonHelper.SerializeObject(judgementinfo);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            return hresult;
        }

        /// <summary>
        /// Posts the courseware usage for a playback identified by cw.quavirixId.
        /// </summary>
        public static HttpResponseResult PostUsedWares(CwInfo cw)
        {
            if (cw == null || string.IsNullOrEmpty(cw.quavirixId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/playbacks/{1}/coursewares",GetTeacherFlatUrl(),cw.quavirixId);
            string jsondata = JsonHelper.SerializeObject(cw);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            return hresult;
        }
        /// <summary>
        /// 使用图片
        /// </summary>
        /// <param name="usedPic"></param>
        /// <returns></returns>
        public static HttpResponseResult PostUsedPic(UsedPictureInfo usedPic)
        {
            // A null body or an empty quavirixId returns a new envelope without a request.
            if (usedPic == null || string.IsNullOrEmpty(usedPic.quavirixId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/playbacks/{1}/used-picture", GetTeacherFlatUrl(), usedPic.quavirixId);
            HttpResponseResult hresult;
            string jsondata = "";
            // pictureFrom picks which fields go in the body. Both shapes share quavirixId,
            // pictureFrom and sendTime. Value 3 adds id, key and type. Any other value adds
            // questionId, url, paperId and examId. Both branches parse the reply as
            // InfoModePicture.
            if (usedPic.pictureFrom == 3)
            {
                var data = new {
                    quavirixId=usedPic.quavirixId,
                    pictureFrom=usedPic.pictureFrom,
                    sendTime=usedPic.sendTime,
                    id=usedPic.id,
                    key=usedPic.key,
                    type=usedPic.type
                };
                jsondata = JsonHelper.SerializeObject(data);
                hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
                if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
                {
                    hresult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(hresult.data.ToString());
                    if (hresult.finaleObj == null)
                        hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
            }
            else
            {
                // The question-based body, used for every pictureFrom value other than 3.
                var data = new
                {
                    quavirixId = usedPic.quavirixId,
                    pictureFrom = usedPic.pictureFrom,
                    sendTime = usedPic.sendTime,
                    questionId = usedPic.questionId,
                    url=usedPic.url,
                    paperId=usedPic.paperId,
                    examId=usedPic.examId
                };
                jsondata = JsonHelper.SerializeObject(data);
                hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
                if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
                {
                    hresult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(hresult.data.ToString());
                    if (hresult.finaleObj == null)
                        hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
            }
            return hresult;
        }

        /// <summary>
        /// 收集讲解(讲解的具体 分数情况) 必传 picId   小图
        /// </summary>
        /// <param name="collPicInfo"></param>
        /// <returns></returns>
        public static HttpResponseResult PatchCollectPicInfo(CollectPicInfo collPicInfo)
        {
            // A null body or an empty picId returns a new envelope without a request, since picId
            // is also the path segment.
            if (collPicInfo == null || string.IsNullOrEmpty(collPicInfo.picId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/session-resource/{1}/picture-info", GetTeacherFlatUrl(), collPicInfo.picId);
            // Sends a PATCH with the explanation's start time, end time and score.
            // PatchCollectTime uses the same path but leaves out the score.
            var data = new {
                picId=collPicInfo.picId,
                resolveStartTime=collPicInfo.resolveStartTime,
                resolveEndTime=collPicInfo.resolveEndTime,
                teacherGiveScore=collPicInfo.teacherGiveScore
            };
            string jsondata = JsonHelper.SerializeObject(data);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.Patch);
            return hresult;
        }

        /// <summary>
        /// 收集讲解的时间 必传 picId   小图
        /// </summary>
        /// <param name="collPicInfo"></param>
        /// <returns></returns>
        public static HttpResponseResult PatchCollectTime(CollectPicInfo collPicInfo)
        {
            // PatchCollectTime shares the picture-info endpoint with PatchCollectPicInfo. Its body
            // has no teacherGiveScore field, so only the timing is sent.
            if (collPicInfo == null || string.IsNullOrEmpty(collPicInfo.picId))
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/session-resource/{1}/picture-info", GetTeacherFlatUrl(), collPicInfo.picId);
            var data = new
            {
                picId = collPicInfo.picId,
                resolveStartTime = collPicInfo.resolveStartTime,
                resolveEndTime = collPicInfo.resolveEndTime
            };
            string jsondata = JsonHelper.SerializeObject(data);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.Patch);
            return hresult;
        }

        /// <summary>
        /// 点赞正式课公文讲堂banner(发点赞的请求)
        /// </summary>
        /// <param name="sessionPraise"></param>
        /// <returns></returns>
        public static HttpResponseResult PostQUAVIRIXSessionIdPraise(QUAVIRIXSessionIdPraise sessionPraise)
        {
            // Only a null session id is screened out here. An empty string still produces a
            // request.
            if (sessionPraise.quavirixSessionId == null)
                return new HttpResponseResult();

            // The session id appears in both the path and the body.
            string url = string.Format("{0}/v1/playbacks/{1}/praise", GetTeacherFlatUrl(), sessionPraise.quavirixSessionId);
            var data = new {
                quavirixSessionId=sessionPraise.quavirixSessionId,
                rewardType=sessionPraise.rewardType
            };
            string jsondata = JsonHelper.SerializeObject(data);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url,jsondata, HttpRequestType.PostJson);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // The reply data is kept as it came, so a successful reply with data is not
                // turned into PARSE_JSON_ERROR.
                hresult.finaleObj = hresult.data;
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        /// <summary>
        /// 获取最近一次讲解的数据(以picID为key读取缓存的讲解). 老师游标判断和讲解数据(x,y,path)
        /// </summary>
        /// <param name="sessionID"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherRecentJudgement(string sessionID)
        {
            // Only a null id is screened out. The id is then sent both as a path segment and as
            // the sessionId query parameter.
            if (sessionID == null)
                return new HttpResponseResult();
            string url = string.Format("{0}/v1/playbacks/{1}/recent-judgement",GetTeacherFlatUrl(),sessionID);
            string args = string.Format("sessionId={0}",sessionID);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // On success the reply is parsed as RecentJudgement.
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<RecentJudgement>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }            
            
            return hresult;
        }

        /// <summary>
        /// 获取KS3上传配置
        /// </summary>
        /// <param name="prekey"></param>
        /// <returns></returns>
        public static HttpResponseResult GetKsConfig(string prekey="")
        {
            // Requests an upload post-policy, parsed as KsConfig.
            string url = string.Format("{0}/v1/config/ks3/authorization/post-policy",GetTeacherFlatUrl());
            string args = "";
            // A key prefix is sent only when it contains '/'. Example: "a/b" adds keyPrefix=a/b,
            // while "ab" is dropped and the policy is requested without a prefix.
            if (!string.IsNullOrEmpty(prekey) && prekey.Contains("/"))
            {
                args = "keyPrefix=" + prekey;
            }
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args,HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<KsConfig>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            
            return hresult;
        }

        /// <summary>
        /// 批量根据KS3上传文件存储到K3的Key值获取资源URL地址
        /// </summary>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static HttpResponseResult PostUrls(KsPostUrlsData postdata)
        {
            // Unlike the other guards in this class, an empty or missing key list returns
            // INVALID_COMMAND, so the caller can tell this case from a default envelope. No
            // request is sent.
            if (postdata == null || postdata.keys == null || postdata.keys.Count == 0)
                return new HttpResponseResult(){ code=ErrorCode.INVALID_COMMAND};
            string url = string.Format("{0}/v1/config/ks3/authorization/urls",GetTeacherFlatUrl());
            string jsondata = JsonHelper.SerializeObject(postdata);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // On success the reply is parsed as KsToUrlData, which maps the posted keys to
                // resource addresses.
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<KsToUrlData>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        #endregion

        #region 学豆记录

        /// <summary>
        /// 获取学豆记录
        /// </summary>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static HttpResponseResult GetBeenRecords(int start=0,int limit=20)
        {
            // Pages through the records with start and limit, which default to 0 and 20. The reply
            // is parsed as BeanRecordData.
            string url = string.Format("{0}/v1/payments/study-beans/records",GetTeacherFlatUrl());
            string args = string.Format("start={0}&limit={1}",start,limit);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<BeanRecordData>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        #endregion

        #region 学生聊天信息

        #region 联系人
        /// <summary>
        /// 获取联系人
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetContacts()
        {
            // Fetches the contact list and parses it as a list of ContactStuInfo.
            string url = string.Format("{0}/v1/messages/contacts",GetTeacherFlatUrl());
            string args = "";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url,args,HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonToList<ContactStuInfo>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        #endregion

        #region 获取
        /// <summary>
        /// 获取聊天服务器
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetGateServeList()
        {
            // Fetches the chat gate list and parses it as a list of ChatGate entries.
            string url = string.Format("{0}/v1/config/gates",GetTeacherFlatUrl());
            string args = "";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args,HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonToList<ChatGate>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        /// <summary>
        /// 获取学生userid
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static HttpResponseResult GetUserNameInfo(string username)
        {
            // The username goes in the path. The serialized UsernameInfoConversion is passed as
            // the data argument of a Get, the same slot other Get calls here use for query text.
            string url = string.Format("{0}/v1/students/{1}/user-info",GetTeacherFlatUrl(),username);
            UsernameInfoConversion conuser = new UsernameInfoConversion();
            conuser.username = username;
            string jsondata =JsonHelper.SerializeObject(conuser);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                conuser = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(hresult.data.ToString());
                if (conuser == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                else
                {
                    // As in GetUsernameConversion, the parsed reply is stamped with the student
                    // type and the username that was asked for.
                    conuser.requestType = UserType.student;
                    conuser.username = username;
                }
                hresult.finaleObj = conuser;
            }
            return hresult;
        }
        #endregion

        #endregion

        #region 学生聊天信息 RPC

        /// <summary>
        /// 获取联系人
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetContactsTeacherRPC(long startTime,int size=20)
        {
            // Pages contacts by a start time and a page size (default 20). args starts empty, so
            // it ends up as just "startTime=...&size=...".
            string url = string.Format("{0}/v1/messages/contacts-rpc", GetTeacherFlatUrl());
            string args = "";

            args += string.Format("startTime={0}&size={1}", startTime, size);

            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonToList<ContactsStudentRPC>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        /// <summary>
        /// 获取聊天记录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="startTime">起始时间</param>
        /// <param name="limit">请求数量</param>
        /// <returns></returns>
        public static HttpResponseResult GetRecordsRPC(string username, long startTime, int limit=20)
        {
            // The username goes in the path, and startTime and limit (default 20) go in the query.
            string url = string.Format("{0}/v1/messages/records-rpc/{1}", GetTeacherFlatUrl(),username);
            string args = "";

            args += string.Format("startTime={0}&limit={1}", startTime, limit);

            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // The element type passed here is itself List<ChatRecordsRPC>, so the data block
                // is read as a JSON array of arrays.
                hresult.finaleObj = JsonHelper.DeserializeJsonToList<List<ChatRecordsRPC>>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
            
        }
        #endregion
        #region 统计同步优化

        #region 统一同步请求


        /// <summary>
        /// Shared request path for almost every method in this class. It sends the request, parses
        /// the envelope, and retries up to retrytime attempts. The loop stops at the first reply
        /// that parses and is not INVALID_COOKIE. Server error codes count as a final answer and
        /// are not retried.
        /// </summary>
        public static HttpResponseResult TeacherFlatSyncHttpRequest(string url,string data,HttpRequestType functype,int retrytime=3)
        {
            bool success = false;
            // Starts from a connection-error envelope with placeholder data, so a retrytime of 0
            // or less returns that envelope without sending anything.
            HttpResponseResult hresult = new HttpResponseResult();
            hresult.code = ErrorCode.CANT_CONNECT_TO_SERVER;
            hresult.data = "请求异常";
            string originaljson = "";//方便输出
            // Example with the default of 3: if the first reply is INVALID_COOKIE, the session is
            // re-registered and the second attempt runs; if that one returns NoError, it is
            // returned. If all three attempts are INVALID_COOKIE, the third INVALID_COOKIE
            // envelope is returned.
            for (int i = 0; i < retrytime && !success; i++ )
            {
                string strjson = "";
                // Only the verbs listed here send anything. Any other request type leaves strjson
                // empty, which parses to null and is counted as a failed attempt.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        strjson = BaseHttp.SyncGet(url,data);
                        break;
                    case HttpRequestType.PostJson:
                        // JSON posts send no extra headers. Only the session registration adds a
                        // header.
                        strjson = BaseHttp.SyncPost(url,data, "application/json;charset=UTF-8", null);
                        break;
                    case HttpRequestType.Post:
                        // A plain Post passes an empty content type and leaves the content type to
                        // BaseHttp.
                        strjson = BaseHttp.SyncPost(url, data, "",null);
                        break;
                    case HttpRequestType.Put:
                        strjson = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Patch:
                        strjson = BaseHttp.syncPatch(url, data, "application/json;charset=UTF-8");
                        break;

                    case HttpRequestType.Delete:
                        strjson = BaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8");
                        break;
                }
                // Keeps the raw text of the last attempt for the log entry below.
                originaljson = strjson;
                hresult = GetHttpResonseResultFromJson(strjson);
                // An empty or unparsable reply is replaced with a fresh connection-error envelope,
                // and the loop tries again.
                if (hresult == null)//解析失败
                {
                    hresult=new HttpResponseResult();
                    hresult.code = ErrorCode.CANT_CONNECT_TO_SERVER;
                    hresult.data = "请求异常";
                }
                else if (hresult.CurrentErrorType == ErrorCode.INVALID_COOKIE)//尝试性重新注册一下sid
                {
                    // The login outcome in logresponse is not checked. The next attempt shows
                    // whether the new session was accepted.
                    LoginSessionResponseData logresponse = new LoginSessionResponseData();
                    // Re-registration uses the global login data, so it relies on
                    // Global.g_oLoginSessionData being set by an earlier login.
                    // SetTeacherFlatSession returns false without a request when that data is
                    // null.
                    SetTeacherFlatSession(Global.g_oLoginSessionData,ref logresponse);
                }
                else
                {
                    // Any parsed envelope that is not INVALID_COOKIE ends the loop, including
                    // envelopes that carry server errors.
                    success=true;
                }
            }
            //输出数据
            LogManager.WriteInfo(
            string.Format(
                "TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}\r\nhresult={2}r\n originaljson = ",url,data,hresult.ToString(),originaljson));
            // The returned envelope is never null. Callers can read CurrentErrorType without a
            // null check.
            return hresult;
        }
        #endregion

        #region 解析返回的json
        /// <summary>
        /// Converts reply text into the response envelope. Null is returned for empty text, for a
        /// null deserialization, and for any exception, which is logged. Callers treat null as "no
        /// usable reply".
        /// </summary>
        public static HttpResponseResult GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
                return null;
            try
            {
                HttpResponseResult hresult = JsonHelper.DeserializeToObject<HttpResponseResult>(jsondata);
                if (hresult == null)
                {
                    return null;
                }
                return hresult;
            }
            catch (Exception ex)
            {
                // Malformed JSON does not propagate as an exception. Only its message is logged.
                LogManager.WriteError(ex.Message);
                return null;
            }
        }

        #endregion

        #endregion

        #region 随机抽题答题功能
        /// <summary>
        /// 随机抽题
        /// </summary>
        /// <param name="radomQuestion"></param>
        /// <returns></returns>
        public static HttpResponseResult GetRandomTestingQuestions(GetRandomTestQuestion radomQuestion)
        {
            // Requests the number of random questions given in the request model. A null model is
            // not screened here.
            string url = string.Format("{0}/v1/authentication/random-testing-questions", GetTeacherFlatUrl());
            string args = string.Format("questionsNum={0}",radomQuestion.questionsNum);
            
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url,args,HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // On success the reply is parsed as GetRandomTestQuestionResult.
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<GetRandomTestQuestionResult>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        /// <summary>
        /// 审题
        /// </summary>
        /// <param name="postQueStatus"></param>
        /// <returns></returns>
        public static HttpResponseResult PostTestingQuestionStatus(PostQuestionStatus postQueStatus)
        {
            // Posts the review status as JSON and returns the raw envelope. The body is also
            // echoed to the console.
            string url = string.Format("{0}/v1/authentication/testing-questions-status",GetTeacherFlatUrl());
            string data = JsonHelper.SerializeObject(postQueStatus);
            System.Console.WriteLine(string.Format("data:{0}",data));
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
            return hresult;
            
        }

        /// <summary>
        /// 拉取教师审版的答题记录
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetTestingRecord()
        {
            // Fetches the review answer records, parsed as GetTestQuestionRecord.
            string url = string.Format("{0}/v1/authentication/testing-records", GetTeacherFlatUrl());
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<GetTestQuestionRecord>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
            
        }

        /// <summary>
        /// 老师审版通过控制
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherVertifyStatus()
        {
            // Fetches the teacher's review pass status, parsed as GetTeacherVertifyStatusData.
            string url = string.Format("{0}/v1/authentication/section-status", GetTeacherFlatUrl());
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url,"",HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<GetTeacherVertifyStatusData>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;

        }
        #endregion

        #region 历史课程列表相关API
            /*****
             * A.
             * 1.获取历史课程
             * 2.获取历史课程中包含的知识点
             * 3.添加知识点
             * 
             * B.
             * 1.获取课程id
             * 2.获取课程对应的课后日志
             * 
             * ****/
        /// <summary>
        /// 获取历史课程列表
        /// </summary>
        /// <param name="getCourseParam"></param>
        /// <returns></returns>
        public static HttpResponseResult GetStuCourseList(GetHistoryCourseDataRequestParam getCourseParam)
        {
            // Loads a page of historical lessons. The query text comes from getCourseParam, and
            // the parsed page is written back into that same object.
            string url = string.Format("{0}/v1/lessons/historical-lessons",GetTeacherFlatUrl());
            string args = "";
            if (getCourseParam != null)
            {
                // With a null parameter object, the request is sent with no query, and the reply
                // is returned unparsed.
                args = getCourseParam.GetHistoryCourseParamStr;
            }
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (getCourseParam != null && hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // Parsed with JsonConvert directly instead of JsonHelper. A parse exception here
                // is not caught in this method.
                RootHistoryCourseObj Rootdata = JsonConvert.DeserializeObject<RootHistoryCourseObj>(hresult.data.ToString());
                // getCourseParam receives the total and the lessons, so the reply is parsed only
                // when one was passed in.
                getCourseParam.total = Rootdata.total;
                // Each lesson is copied field by field into a HistoryCourseLessons.
                for (int i = 0; Rootdata.lessons != null && i < Rootdata.lessons.Count; i++)
                {
                    HistoryCourseLessons historycourselessons = new HistoryCourseLessons();
                    historycourselessons.lessonType = Rootdata.lessons[i].lessonType;
                    // Which ids are copied depends on lessonType. Types 1 and 3 get only lessonId.
                    // Type 2 gets lessonId and coursePlanId. Any other type gets neither. Example:
                    // type 2 with lessonId L and coursePlanId P keeps both, while type 1 with the
                    // same data keeps only L.
                    if (historycourselessons.lessonType == 1 || historycourselessons.lessonType == 3 )
                    {
                        historycourselessons.lessonId = Rootdata.lessons[i].lessonId;
                        
                    }
                    if (historycourselessons.lessonType == 2)
                    {
                        historycourselessons.lessonId = Rootdata.lessons[i].lessonId;
                        historycourselessons.coursePlanId = Rootdata.lessons[i].coursePlanId;
                    }

                    historycourselessons.lessonName = Rootdata.lessons[i].lessonName;
                    historycourselessons.startTime = Rootdata.lessons[i].startTime;
                    historycourselessons.endTime = Rootdata.lessons[i].endTime;
                    historycourselessons.duration =Rootdata.lessons[i].duration;
                    historycourselessons.isPostLessonReportReady =Rootdata.lessons[i].isPostLessonReportReady;
                    historycourselessons.studentJudgementScore = Rootdata.lessons[i].studentJudgementScore;
                    historycourselessons.studentJudgementComment =Rootdata.lessons[i].studentJudgementComment;
                    historycourselessons.teacherComment =Rootdata.lessons[i].teacherComment;
                    historycourselessons.realPeriods = Rootdata.lessons[i].realPeriods;
                    historycourselessons.hadJournal =Rootdata.lessons[i].hadJournal;
                    historycourselessons.studentId = Rootdata.lessons[i].studentId;
                    historycourselessons.studentName = Rootdata.lessons[i].studentName;
                    historycourselessons.avatar = Rootdata.lessons[i].avatar;
                    historycourselessons.isPlaybackReady = Rootdata.lessons[i].isPlaybackReady;
                    historycourselessons.isFdReportReady = Rootdata.lessons[i].isFdReportReady;
                    // The list is created on first use and then only appended to. Reusing one
                    // parameter object across calls adds each new page after the lessons already
                    // there.
                    if (getCourseParam.lessons==null)
                    {
                        getCourseParam.lessons = new List<HistoryCourseLessons>();
                    }
                    getCourseParam.lessons.Add(historycourselessons);
                }
                // A reply without a lessons array is marked PARSE_JSON_ERROR. total has already
                // been copied into getCourseParam by then.
                if (Rootdata.lessons == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                else
                    hresult.finaleObj = getCourseParam;
            }
            return hresult;
        }

        /// <summary>
        /// 获取知识点内容
        /// </summary>
        /// <param name="knowledgeChange"></param>
        /// <returns></returns>
        public static HttpResponseResult GetKnowledgeChange(KnowledgeChange knowledgeChange)
        {
            // Fetches one knowledge point, with the course id and point key both in the path. The
            // reply is parsed as KnowledgeChangeResponseData.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progresses/{2}",GetTeacherFlatUrl(), knowledgeChange.courseId, knowledgeChange.key);
            string args="";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<KnowledgeChangeResponseData>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        /// <summary>
        /// 获取此课程相关的课程
        /// </summary>
        /// <param name="lessondata"></param>
        /// <returns></returns>
        public static HttpResponseResult GetCourseIdBetweenTeaWithStu(HistoryCourseLessons lessondata)
        {
            string url = string.Format("{0}/v1/courses/id",GetTeacherFlatUrl());
            // Looks up the course id for a lesson's student, using only the studentId from the
            // lesson data.
            string args = string.Format("studentId={0}",lessondata.studentId);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // Parsed with JsonConvert into CourseID.
                hresult.finaleObj = JsonConvert.DeserializeObject<CourseID>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;

        }

        /// <summary>
        /// 获取知识点列表
        /// </summary>
        /// <param name="courseid"></param>
        /// <returns></returns>
        public static HttpResponseResult GetKnowledgeTableList(string courseid)
        {
            // Lists a course's knowledge points. The args string is empty, and the reply is parsed
            // with JsonConvert as a list of KnowledgePointListInfo.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progresses/list", GetTeacherFlatUrl(), courseid);
            string args=string.Format("");

            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = JsonConvert.DeserializeObject<List<KnowledgePointListInfo>>(hresult.data.ToString());

                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;

        }
        /// <summary>
        /// 添加知识点
        /// </summary>
        /// <param name="strCourseId"></param>
        /// <param name="knowledge"></param>
        /// <returns></returns>
        public static HttpResponseResult PostAddKonwledge(string strCourseId, AddKonwledgePoint knowledge)
        {
            // Adds a knowledge point by posting the serialized model under the course. The
            // envelope is returned unparsed.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progress",GetTeacherFlatUrl(),strCourseId);

            string data = JsonHelper.SerializeObject(knowledge);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, data, HttpRequestType.PostJson);
            return hresult;
        }
        /// <summary>
        /// 删除知识点
        /// </summary>
        /// <param name="courseid"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static HttpResponseResult DeleteKnowledge(string courseid,string key)
        {
            // Sends an HTTP Delete with an empty body, so the course id and key in the path alone
            // name the point to remove.
            string url = string.Format("{0}/v1/courses/{1}/knowledge-progresses/{2}",GetTeacherFlatUrl(),courseid,key);
            string args = "";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Delete);
            return hresult;
        }
        /// <summary>
        /// 修改知识点
        /// </summary>
        /// <param name="courseid"></param>
        /// <param name="lessonid"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static HttpResponseResult EditKnowledgeProgress(string courseid,string lessonid,string key)
        {
            // Sends a PUT with an empty body. Course, lesson and key all come from the path, which
            // links the knowledge point to that lesson.
            string url = string.Format("{0}/v1/courses/{1}/lessons/{2}/knowledge-progresses/{3}",GetTeacherFlatUrl(),courseid,lessonid,key);
            string args = "";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Put);
            return hresult;
        }

        /// <summary>
        /// 获取当堂课的课后日志接口
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetSomeOneLessonJournalData(string lessonId)
        {
            // Fetches one lesson's journal. The lesson id is sent in both the path and the query,
            // and the reply is parsed with JsonConvert as GetSomeOneLessonJournal.
            string url = string.Format("{0}/v1/formal-lessons/{1}/lesson-journal",GetTeacherFlatUrl(),lessonId);
            string args = string.Format("lessonId={0}",lessonId);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<GetSomeOneLessonJournal>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        /// <summary>
        /// 获取课程详情接口
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetLessonDetail(HistoryCourseLessons lessonInfo)
        {
            // Fetches formal-lesson detail using the lesson's lessonId in both the path and the
            // query. The reply is parsed as LessonDetail.
            string url = string.Format("{0}/v1/formal-lessons/{1}",GetTeacherFlatUrl(),lessonInfo.lessonId);
            string args = string.Format("lessonId={0}",lessonInfo.lessonId);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                hresult.finaleObj = Newtonsoft.Json.JsonConvert.DeserializeObject<LessonDetail>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }

        /// <summary>
        ///  提交上课日志
        /// </summary>
        /// <param name="lessonInfoData"></param>
        /// <param name="postLessonJournal"></param>
        /// <returns></returns>
        public static HttpResponseResult PostLessonJournal(HistoryCourseLessons lessonInfoData,GetSomeOneLessonJournal postLessonJournal)
        {
            // Submits the lesson journal for lessonInfoData.lessonId, sending the whole journal
            // model as JSON.
            string url = string.Format("{0}/{1}/lesson-journal",GetTeacherFlatUrl(),lessonInfoData.lessonId);
            // str is built only for the console line below. It flattens the stage evaluation into
            // text and is not sent.
            string str = string.Format("content={0},result={1},analysis={2}",postLessonJournal.stageEvaluation.content,postLessonJournal.stageEvaluation.result,postLessonJournal.stageEvaluation.analysis);
            string jsondata=JsonHelper.SerializeObject(postLessonJournal);
            System.Console.WriteLine(string.Format("attend={0},networkCondition={1},concentration={2},reaction={3},homework={4},homeworkAccuracyPercentage={5},annotation={6},stageEvaluation={7},positiveDegree={8},comprehensionAcceptance={9},suggestion={10}",postLessonJournal.attend,postLessonJournal.networkCondition,postLessonJournal.concentration,postLessonJournal.reaction,postLessonJournal.homework,postLessonJournal.homeworkAccuracyPercentage,postLessonJournal.annotation,str,postLessonJournal.positiveDegree,postLessonJournal.comprehensionAcceptance,postLessonJournal.suggestion));
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                
                // The reply data is kept as it came, so a successful reply with data reaches the
                // success branch.
                hresult.finaleObj = hresult.data;
                if (hresult.finaleObj == null)
                {
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
                }
                else
                {
                    System.Console.WriteLine(string.Format("提交上课日志和课后报告成功！"));
                    
                }
            }
            return hresult;
        }
        #endregion

        #region 课上课件使用情况
        /// <summary>
        /// 获取一节课中使用的习题
        /// </summary>
        /// <param name="lessonId"></param>
        /// <returns></returns>
        public static  HttpResponseResult GetLessonUsedQuestionsInfo(string lessonId)
        {
            // The lesson id is written straight into the URL as a query string, so args stays
            // empty.
            string url = string.Format("{0}/v1/session-resource/used-questions?lessonId={1}",GetTeacherFlatUrl(),lessonId);
            string args="";
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, args, HttpRequestType.Get);
            if (hresult.CurrentErrorType == ErrorCode.NoError && !string.IsNullOrEmpty(hresult.data.ToString()))
            {
                // On success the reply is parsed as GetLessonUsedQuestions.
                hresult.finaleObj = JsonHelper.DeserializeJsonObj<GetLessonUsedQuestions>(hresult.data.ToString());
                if (hresult.finaleObj == null)
                    hresult.code = ErrorCode.PARSE_JSON_ERROR;
            }
            return hresult;
        }
        #endregion

        #region 监控平台 日志相关
        /// <summary>
        /// 监控平台Url
        /// </summary>
        /// <returns></returns>
        public static string GetMonitoringPlatformUrl()
        {
            // Picks the monitoring host from the environment alone, with no configuration lookup:
            // a fixed test host in the test environment, otherwise the built-in production
            // default.
            string url = "http://monitor.example";
            if (Global.IsTestEnv())
            {
                url = "http://192.168.1.200:8001";
            }
            else
            {
                url = "http://monitor.example";
            }
            return url;
        }

        /// <summary>
        /// 上传日志信息
        /// </summary>
        /// <param name="userloginfo"></param>
        /// <returns></returns>
        public static HttpResponseResult PostUserLogInfo(UserLogInfoZip userloginfo)
        {
            // Log uploads go to the monitoring host but still pass through
            // TeacherFlatSyncHttpRequest. The reply must therefore parse as the same envelope, and
            // an INVALID_COOKIE reply would trigger a teacher session re-login.
            string url = string.Format("{0}/fudao/logUrlInfo",GetMonitoringPlatformUrl());
            string jsondata=JsonHelper.SerializeObject(userloginfo);
            HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
            if (hresult.CurrentErrorType == ErrorCode.NoError)
            {
                LogManager.WriteInfo("日志信息POST成功...");
                System.Console.WriteLine("日志信息POST成功...");
            }
            else
            {
                // Every outcome other than NoError, including a connection failure, is reported to
                // the caller as PARSE_JSON_ERROR.
                hresult.code = ErrorCode.PARSE_JSON_ERROR;
                LogManager.WriteInfo("日志信息POST失败...");
            }
            return hresult;
        }

        /// <summary>
        /// 上传系统信息
        /// </summary>
        /// <param name="sysInfoRep"></param>
        /// <returns></returns>
        public static HttpResponseResult PostSystemInfoReportInfo(SystemInfoReport sysInfoRep)
        {
           // Sends the system information report to the monitoring host through the shared
           // retrying helper. Unlike PostUserLogInfo, a failure keeps the error code the helper
           // returned.
           string url = string.Format("{0}/fudao/systemInfo",GetMonitoringPlatformUrl());
           string jsondata = JsonHelper.SerializeObject(sysInfoRep);
           HttpResponseResult hresult = TeacherFlatSyncHttpRequest(url, jsondata, HttpRequestType.PostJson);
           if (hresult.CurrentErrorType == ErrorCode.NoError)
           {
               // Success is judged on the error code alone. The data block is not read.
               LogManager.WriteInfo("系统信息上报成功...");
               System.Console.WriteLine("系统信息上报POST成功....");
           }
           else
           {
               LogManager.WriteInfo("系统信息上报POST失败....");
           }
           return hresult;
        }
        #endregion

    }

}
