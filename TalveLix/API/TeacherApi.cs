/*
 * Wraps the teacher service's HTTP endpoints in one lazily created TeacherApi object, whose
 * methods each return a ProcessResult describing the outcome. A request method builds an address
 * from ServiceUrl plus a route, adds a query string or serialises a JSON body, and sends it
 * through the shared BaseHttpRequest, in most cases with the static cookie container. It then
 * treats envelope code 0 as success and usually parses the data field into a model placed in
 * AttachData. A non-zero code copies the server's code and msg into the result, and exceptions
 * inside a method's try become MessageCode 9999 for WebException or 9998 for anything else. The
 * static test flag and cookie container are shared state read by every later request, so their
 * setters change behaviour for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using TalveLix.Http;
using ProcessResult = YxFudao_PC.Model.ProcessResult;
using CoursewareInfo = TalveLix.Models.CoursewareInfo;
using CoursewareInfos = TalveLix.Models.CoursewareInfos;
using TeacherJudgement = YxFudao_PC.SynerelApi.Judgement;
using TeacherRecentJudgement = YxFudao_PC.SynerelApi.RecentJudgement;
using TeacherAlreadyJudge = Newtonsoft.Json.Linq.JObject;
using TeacherClassRules = Newtonsoft.Json.Linq.JObject;
using System.Net;
using System.Collections;
using TalveLix.Common;
using TalveLix;
namespace TalveLix.Api
{
    /// <summary>
    /// Singleton client for the teacher service. Every call returns a ProcessResult and never
    /// throws: the result carries Code, MessageCode, Message and an optional AttachData.
    /// </summary>
    public class TeacherApi
    {
        /// <summary>
        /// The lock target is a private static object rather than the type or the instance. No code
        /// outside this class can take the same lock, so outside code cannot hold up the creation
        /// of Instance.
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// Holds the single TeacherApi once Instance has been read and stays null before that.
        /// Nothing in this class resets it, so the same object and its BaseHttpRequest serve every
        /// caller for the life of the process.
        /// </summary>
        private static TeacherApi instance;
        /// <summary>
        /// Double-checked locking creates the single instance lazily. The inner null check stops
        /// two threads that both passed the outer check from creating two instances.
        /// </summary>
        public static TeacherApi Instance
        {
            get
            {
                // The outer check lets every read after the first creation return at once without
                // taking the lock. Only the first callers, racing before the field is set, ever
                // wait on lockObject.
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            // The constructor runs at most once here, because the assignment
                            // happens inside the lock and only after the second null check has
                            // confirmed that no other thread got there first.
                            instance = new TeacherApi();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Every request method sends through this one object. Each picks the verb helper it needs
        /// (HttpGetInJson, HttpPostInJson, HttpPutInJson, HttpPatchInJson or HttpDeleteInJson) and
        /// always asks for a TalveLix.Http.ResponseData envelope, from which the methods read code,
        /// msg and data.
        /// </summary>
        private BaseHttpRequest baseHttper;
        /// <summary>
        /// The private constructor forces callers through Instance, so all calls share one
        /// BaseHttpRequest.
        /// </summary>
        private TeacherApi()
        {
            // Created once in the constructor and never replaced. Because the constructor runs
            // once, any state the helper keeps between requests is shared by all callers of
            // Instance.
            baseHttper = new BaseHttpRequest();
        }

        /// <summary>
        /// This flag is static, so the instance setter changes it for the whole process. It is
        /// write-only and has no getter. Its value is read only inside ServiceUrl. It starts from
        /// the program's Env setting (Global.IsTestEnv: only Env "1" is production).
        /// </summary>
        private static bool isTestEnv = YxFudao_PC.Global.IsTestEnv();

        public bool IsTestEnv
        {
            set { isTestEnv = value; }
        }

        /// <summary>
        /// The cookie container is static and shared by every call that passes cookies. It is the
        /// program's shared container (BaseHttp.Cookies), which holds the session cookie of the
        /// login, so requests go out with the logged-in session.
        /// </summary>
        private static CookieContainer cookies = BaseHttp.Cookies;

        /// <summary>
        /// Write-only. Assigning here replaces the container that all later requests use, except
        /// GetKsConfig, which always passes null.
        /// </summary>
        public CookieContainer Cookies
        {
            // Assigning null here makes every later request send null cookies, the same value
            // GetKsConfig passes on each call. The assignment only repoints this static field; the
            // BaseHttp.Cookies object it was first taken from is not changed.
            set { cookies = value; }
        }

        /// <summary>
        /// The base address is resolved again on every request, so changing IsTestEnv takes effect
        /// on the next call. It is the SYNEREL_TEACHER_URL setting, the teacher service that
        /// TeacherFlatApi also uses (the built-in address when the setting is empty); in test mode
        /// the host gets the "test" prefix, as in TeacherFlatApi.
        /// </summary>
        private static string ServiceUrl()
        {
            // The setting is looked up through ConfigurationHelper on each call. This class keeps
            // no copy of the resolved address, so nothing needs resetting when the setting
            // changes.
            string surl = ConfigurationHelper.getSetting("SYNEREL_TEACHER_URL");
            // IsNullOrEmpty treats a missing setting and a blank one the same, so either falls
            // back to the built-in address before the test prefix is applied.
            if (string.IsNullOrEmpty(surl))
            {
                surl = "http://teacher-service.example";
            }
            if (TeacherApi.isTestEnv)
            {
                surl = surl.Replace("http://", "http://test");
            }
            // No slash is added or trimmed here. Each caller appends a route that already begins
            // with a slash, such as "/v1/config/gates", directly after the returned text.
            return surl;
        }

        /// <summary>
        /// 检测是否可以体验试听课
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetVideoAuthority()
        {
            // The result is created before the try, so both catch blocks fill the same object. The
            // single return at the end hands back whichever path ran, whether it was success, a
            // server refusal or an exception.
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/formal-lessons/teacher/video-auth", ServiceUrl());
                // An empty args string is passed to HttpGetInJson, so this GET carries no
                // parameters of its own. Only the route and the shared cookies go with the
                // request.
                string args = "";

                Hashtable header = new Hashtable();

                // code 0 in the response envelope is the only success signal. Any other code turns
                // into Fail, carrying the server's code and msg.
                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // data is re-serialised with ToString and parsed into the model. A missing
                    // data field would throw into the generic catch, giving code 9998.
                    TeacherVideoAuthority authodjg = JsonHelper.DeserializeToObject<TeacherVideoAuthority>(responseData.data.ToString());
                    // On success AttachData holds a TeacherVideoAuthority, boxed as object.
                    // Callers cast it back, so changing the model type here changes what every
                    // caller of this method must cast to.
                    pr.AttachData = authodjg;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetVideoAuthority] api success"));
                }
                else
                {
                    // MessageCode takes the server's own code, so callers can compare it with the
                    // local 9999 and 9998 values set in the catch blocks to tell a refused request
                    // from a failed one.
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    // Failures are written to two logs, LogManager and YxStaticLoger, each tagged
                    // with the method name in square brackets so that entries from this method can
                    // be found by searching for it.
                    LogManager.WriteError(string.Format("[TeacherApi:GetVideoAuthority] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetVideoAuthority] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                // 9999 marks a WebException raised while the request ran, as opposed to a reply
                // that arrived with a non-zero code. Every method in this class that has its own
                // catch uses this value.
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                // Message holds the stack trace, not the exception text. The text is written only
                // to the second log.
                pr.Message = ex.StackTrace;
                // LogManager also receives the exception object itself. Its details can therefore
                // reach that log, while pr.Message carries only the stack trace back to the
                // caller.
                LogManager.WriteError(string.Format("[TeacherApi:GetVideoAuthority] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetVideoAuthority] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                // This handler follows the WebException one because C# requires the more specific
                // catch to come first. A WebException is always reported as 9999 and never reaches
                // here. Other errors, such as a failed parse or a missing data field, end here as
                // 9998.
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetVideoAuthority] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetVideoAuthority] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

         /// <summary>
        /// 获取课堂配置信息
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetClassTimeConfig()
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // The appointment-lesson configuration is parsed into TeacherClassTimeConfig.
                string serviceUrl = string.Format("{0}/v1/config/appointment-lesson", ServiceUrl());
                // No query parameters are sent. The appointment-lesson configuration is fetched as
                // a whole, with only the route and cookies identifying the request.
                string args = "";
                Hashtable header = new Hashtable();
                // The static cookies field is read at the moment of this call. A container
                // assigned through the Cookies setter before this line runs is the one this
                // request uses.
                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The parsed object goes into AttachData with no null check. Code is already
                    // Sucess, and it stays Sucess whatever DeserializeToObject returns for the
                    // data text.
                    TeacherClassTimeConfig authodjg = JsonHelper.DeserializeToObject<TeacherClassTimeConfig>(responseData.data.ToString());
                    pr.AttachData = authodjg;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetClassTimeConfig] api success"));
                }
                else
                {
                    // The failure branch leaves AttachData untouched. Callers should read the
                    // configuration only when Code is Sucess and treat MessageCode as the server's
                    // reason otherwise.
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetClassTimeConfig] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetClassTimeConfig] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                // The same 9999 is used for transport failures in every method here, so a caller
                // can test for one value across the whole class.
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetClassTimeConfig] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetClassTimeConfig] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetClassTimeConfig] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetClassTimeConfig] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 删除教室
        /// </summary>
        /// <param name="lessonToken"></param>
        /// <returns></returns>
        public ProcessResult DeleteClassroom(string lessonToken)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // The lesson token travels in the query string. The DELETE body is empty.
                string serviceUrl = string.Format("{0}/v1/classroom?token={1}", ServiceUrl(), lessonToken);
                string args = "";

                Hashtable header = new Hashtable();

                // The token reaches the query with no escaping, so it is expected to hold only
                // URL-safe characters. The DELETE passes BaseHttpRequest.JsonContentType, the same
                // content type that the POST, PUT and PATCH calls in this class use.
                ResponseData responseData = baseHttper.HttpDeleteInJson<TalveLix.Http.ResponseData>(serviceUrl, args, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    // A successful delete attaches no data. AttachData keeps whatever value a new
                    // ProcessResult starts with, so callers should rely on Code alone.
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:DeleteClassroom] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:DeleteClassroom] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:DeleteClassroom] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:DeleteClassroom] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:DeleteClassroom] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:DeleteClassroom] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:DeleteClassroom] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取远程会话判定项
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public ProcessResult GetTeacherRecentJudgement(string sessionId)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // For sessionId "abc" the request targets /v1/playbacks/abc/recent-judgement, and
                // the query part carries sessionId=abc as well.
                string serviceUrl = string.Format("{0}/v1/playbacks/{1}/recent-judgement", ServiceUrl(), sessionId);
                // The session id appears twice, in the path and again as a query argument.
                string args = string.Format("sessionId={0}",sessionId);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // TeacherRecentJudgement is the file's alias for
                    // YxFudao_PC.SynerelApi.RecentJudgement. The attached object is therefore that
                    // SynerelApi type, and callers must cast to it rather than to a TalveLix
                    // model.
                    TeacherRecentJudgement recentjg = JsonHelper.DeserializeToObject<TeacherRecentJudgement>(responseData.data.ToString());
                    pr.AttachData = recentjg;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetTeacherRecentJudgement] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetTeacherRecentJudgement] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetTeacherRecentJudgement] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetTeacherRecentJudgement] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetTeacherRecentJudgement] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetTeacherRecentJudgement] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetTeacherRecentJudgement] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 教师端远程会话判定
        /// </summary>
        /// <param name="judgement"></param>
        /// <returns></returns>
        public ProcessResult PostTeacherJudgement(TeacherJudgement judgement)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // The route uses judgement.quavirixId. The whole judgement object is serialised as the
                // body.
                string serviceUrl = string.Format("{0}/v1/playbacks/{1}/judgement", ServiceUrl(), judgement.quavirixId);

                // judgement must be non-null. A null argument throws on the route line above while
                // it reads quavirixId, and the generic catch then reports it as 9998 before
                // anything is sent.
                string strjson = JsonHelper.SerializeObject(judgement);

                Hashtable header = new Hashtable();

                // TeacherJudgement is the alias for YxFudao_PC.SynerelApi.Judgement declared at
                // the top of the file. Its serialised form is the whole request body, sent with
                // the JSON content type.
                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    // Success sets only Code. Any data the server returns for the posted judgement
                    // is not read, and AttachData is left at its starting value.
                    pr.Code = ResultCode.Sucess;

                    LogManager.WriteInfo(string.Format("[TeacherApi:PostTeacherJudgement] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:PostTeacherJudgement] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherJudgement] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostTeacherJudgement] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherJudgement] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostTeacherJudgement] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherJudgement] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取已针对的会话
        /// </summary>
        /// <param name="quavirixId"></param>
        /// <returns></returns>
        public ProcessResult GetJudgementAlready(string quavirixId)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // The judgements already made for the session are returned as TeacherAlreadyJudge.
                string serviceUrl = string.Format("{0}/v1/playbacks/{1}/judgement-already", ServiceUrl(), quavirixId);
                string args = "";

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // TeacherAlreadyJudge is an alias for Newtonsoft's JObject, so AttachData is
                    // an untyped JSON object. Callers read its fields by name, and no model class
                    // checks the shape the server sends.
                    TeacherAlreadyJudge alreadyJds = JsonHelper.DeserializeToObject<TeacherAlreadyJudge>(responseData.data.ToString());
                    pr.AttachData = alreadyJds;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetJudgementAlready] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetJudgementAlready] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetJudgementAlready] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetJudgementAlready] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetJudgementAlready] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetJudgementAlready] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetJudgementAlready] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 教师远程确认奖惩币
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="rewardType"></param>
        /// <returns></returns>
        public ProcessResult PostTeacherPraise(string sessionId, int rewardType)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/playbacks/{1}/praise", ServiceUrl(), sessionId);
                // The session id is sent both in the path and as "id" in the body, next to the
                // reward type.
                var target = new {id=sessionId, type=rewardType};
                // For sessionId "s1" and rewardType 2, the POST goes to /v1/playbacks/s1/praise
                // with the body {"id":"s1","type":2}. The reward type is written as a JSON number
                // because it is an int.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    // Like the other posting methods, success sets only Code, and the reply data
                    // is ignored.
                    pr.Code = ResultCode.Sucess;

                    LogManager.WriteInfo(string.Format("[TeacherApi:PostTeacherPraise] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                // In this generic handler the second log receives pr.Message, the stack trace,
                // while the WebException handler above passes ex.Message to that log.
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
            }
            return pr;
        }

        /// <summary>
        /// 使用的图片
        /// </summary>
        /// <param name="usedPic"></param>
        /// <returns></returns>
        public ProcessResult PostUsedPic(UsedPictureInfo usedPic)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // usedPic must be non-null. The route reads usedPic.quavirixId before any branch
                // runs, so a null argument ends in the generic catch with 9998.
                string serviceUrl = string.Format("{0}/v1/playbacks/{1}/used-picture", ServiceUrl(), usedPic.quavirixId);
                // Starts as null and is replaced in every branch of the chain below, including the
                // final else, so a body object always reaches SerializeObject.
                object target = null;
                // The JSON shape depends on pictureFrom. Each value sends only the fields its
                // source uses, and the server receives quavirixId under the name sessionId.
                if (usedPic.pictureFrom == 3)//错题资源
                {
                    // For value 3 the picture's own id goes out as errorQuestionId, together with
                    // key and type. No url is sent in this shape.
                    target = new { sessionId = usedPic.quavirixId, pictureFrom = usedPic.pictureFrom, sendTime = usedPic.sendTime, 
                        errorQuestionId = usedPic.id, key = usedPic.key, type = usedPic.type};
                }
                else if (usedPic.pictureFrom == 7)//班级课题
                {
                    // Value 7 sends the category name and category knowledge name together with
                    // the picture url. No ids besides the session are part of this shape.
                    target = new
                    {
                        sessionId = usedPic.quavirixId,
                        pictureFrom = usedPic.pictureFrom,
                        sendTime = usedPic.sendTime,
                        categoryName = usedPic.categoryName,
                        categoryKnowledgeName = usedPic.categoryKnowledgeName,
                        url = usedPic.url
                    };
                }
                else if (usedPic.pictureFrom == 1)//推送原图
                {
                    // Value 1 identifies the picture by categoryId and questionId, with no url in
                    // the body.
                    target = new { sessionId = usedPic.quavirixId, pictureFrom = usedPic.pictureFrom, sendTime = usedPic.sendTime, 
                        categoryId = usedPic.categoryId, questionId = usedPic.questionId};
                }
                else if (usedPic.pictureFrom == 8)//图谱
                {
                    // Value 8 sends the four target fields taken directly from usedPic's target
                    // properties, alongside the common session, source and send-time fields.
                    target = new
                    {
                        sessionId = usedPic.quavirixId,
                        pictureFrom = usedPic.pictureFrom,
                        sendTime = usedPic.sendTime,
                        targetId=usedPic.targetId,
                        targetName=usedPic.targetName,
                        targetContent=usedPic.targetContent,
                        targetImage=usedPic.targetImage
                    };
                }
                else if (usedPic.pictureFrom == 9)//图谱
                {
                    // Value 9 reuses the target* field names but fills them from the summary*
                    // properties. Both 8 and 9 reach the server in the same shape.
                    target = new
                    {
                        sessionId = usedPic.quavirixId,
                        pictureFrom = usedPic.pictureFrom,
                        sendTime = usedPic.sendTime,
                        targetId = usedPic.summaryId,
                        targetName = usedPic.summaryName,
                        targetContent = usedPic.summaryContent,
                        targetImage = usedPic.summaryImage
                    };
                }
                else if (usedPic.pictureFrom == 10)//在线题库
                {
                    // Value 10 carries the largest shape: the courseware id, its uId and linkName,
                    // plus questionId, examId, paperId and questionType, besides the three fields
                    // shared by all shapes.
                    target = new
                    {
                        sessionId = usedPic.quavirixId,
                        pictureFrom = usedPic.pictureFrom,
                        sendTime = usedPic.sendTime,
                        coursewareId=usedPic.coursewareId,
                        uId=usedPic.uId,
                        linkName=usedPic.linkName,
                        questionId=usedPic.questionId,
                        examId=usedPic.examId,
                        paperId=usedPic.paperId,
                        questionType=usedPic.questionType
                    };
                }
                else//1v1教材库
                {
                    // Every value not handled above, for example 0, 2 or 11, falls into this shape
                    // with questionId, url, paperId and examId.
                    target = new { 
                    sessionId = usedPic.quavirixId,
                        pictureFrom = usedPic.pictureFrom,
                        sendTime = usedPic.sendTime,
                        questionId = usedPic.questionId,
                        url = usedPic.url,
                        paperId=usedPic.paperId,
                        examId=usedPic.examId
                        };
                }

                // The field names come from the anonymous type of whichever branch ran, so
                // renaming a property in one branch renames the field the server receives for that
                // picture source.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The server echoes the stored picture. On success AttachData holds it as
                    // InfoModePicture.
                    pr.AttachData = JsonHelper.DeserializeJsonObj<InfoModePicture>(responseData.data.ToString());
                    LogManager.WriteInfo(string.Format("[TeacherApi:PostUsedPic] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:PostUsedPic] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostUsedPic] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostUsedPic] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostUsedPic] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostUsedPic] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostUsedPic] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 使用的课件
        /// </summary>
        /// <param name="isCourseware">true为课件， false为云端课程</param>
        /// <param name="quavirixId"></param>
        /// <param name="csInfos"></param>
        /// <returns></returns>
        public ProcessResult PostUsedCourseware(bool isCourseware, string quavirixId, List<CoursewareInfo> csInfos)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/playbacks/{1}/coursewares", ServiceUrl(), quavirixId);
                // The list is wrapped so the body has a coursewaresInfo property. An empty list is
                // still posted.
                CoursewareInfos coursewareinfos = new CoursewareInfos();
                // The list reference is stored as it is, not copied. A null csInfos leaves
                // coursewaresInfo null rather than empty when the wrapper is serialised.
                coursewareinfos.coursewaresInfo = csInfos;
                // isCourseware does not change the request. Only quavirixId and the list are sent.
                string strjson = JsonHelper.SerializeObject(coursewareinfos);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    // Success attaches nothing. The server's reply data is not read for this call.
                    pr.Code = ResultCode.Sucess;

                    LogManager.WriteInfo(string.Format("[TeacherApi:PostUsedCourseware] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:PostUsedCourseware] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostUsedCourseware] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostUsedCourseware] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostUsedCourseware] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PostUsedCourseware] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostUsedCourseware] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 修改图片所有备注
        /// </summary>
        /// <param name="picId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="teacherScore"></param>
        /// <param name="teacherMark"></param>
        /// <returns></returns>
        public ProcessResult PatchCollectPicInfo(string picId, long startTime, long endTime, int teacherScore,string teacherMark)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // picId appears twice, once in the path under session-resource and again as the
                // body field Id. That field is spelled with a capital I, unlike the lower-case
                // names in the other bodies here.
                string serviceUrl = string.Format("{0}/v1/session-resource/{1}/picture-info", ServiceUrl(), picId);


                object target = null;
                // Score and remark are sent only when the score is positive. A score of 0 or below
                // sends just the id and time range, and the remark is dropped with it.
                if (teacherScore > 0)
                {
                    target = new
                    {
                        Id = picId,
                        startTime = startTime,
                        endTime = endTime,
                        teacherScore = teacherScore,
                        teacherMark = teacherMark
                    };
                }
                else
                {
                    target = new
                    {
                        Id = picId,
                        startTime = startTime,
                        endTime = endTime
                    };
                }

                // startTime and endTime are long values passed through unchanged. Their unit is
                // whatever the caller supplies, and no range check is made, so the pair is sent
                // exactly as given.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                // This is the only PATCH in the class; every other update here is sent as PUT.
                ResponseData responseData = baseHttper.HttpPatchInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // As with PostUsedPic, the updated picture comes back in AttachData.
                    pr.AttachData = JsonHelper.DeserializeJsonObj<InfoModePicture>(responseData.data.ToString());
                    LogManager.WriteInfo(string.Format("[TeacherApi:PatchCollectPicInfo] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:PatchCollectPicInfo] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PatchCollectPicInfo] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PatchCollectPicInfo] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PatchCollectPicInfo] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PatchCollectPicInfo] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PatchCollectPicInfo] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 教师-获取资源列表 推送页面-我的推送列表
        /// </summary>                                                  
        /// <returns></returns>
        public ProcessResult GetResouceList(ResourceType restype, bool isFavorite,int start, int limit, string search = "")
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/resources/list", ServiceUrl());
                string args = "";
			    // Each optional filter ends with "&", and start/limit always come last, so the
			    // query never ends in "&". For example, favourites with search "abc", start 0 and
			    // limit 20 give "isFavorite=true&searchContent=abc&start=0&limit=20".
			    if(restype!=ResourceType.NONE)
                {
                    // The enum is cast to int, so the numeric value of restype goes into the
                    // query, not its name. For example, a member whose value is 2 sends "type=2&".
                    args += string.Format("type={0}&",(int)restype);
                }
                // isFavorite=false adds nothing. False therefore means "no favourite filter", not
                // "only non-favourites".
                if(isFavorite)
                {
                    // bool.ToString gives "True". ToLower makes it "true" for the query.
                    args += string.Format("isFavorite={0}&",isFavorite.ToString().ToLower());
                }
                // IsNullOrEmpty makes a null search and the default "" behave the same: neither
                // adds searchContent to the query. The text is inserted with no escaping here.
                if (!string.IsNullOrEmpty(search))
                {
                    args += string.Format("searchContent={0}&",search);
                }
                // start and limit are always present. With no filters at all, start 40 and limit
                // 20 give just "start=40&limit=20".
                args += string.Format("start={0}&limit={1}", start, limit);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // Paging and search inputs are copied onto the result so the caller can
                    // request the next page with the same filter.
                    TeacherResourceListData resList = new TeacherResourceListData();
                    // Each element of the data array becomes a TeacherResource. An empty array
                    // gives an empty list, and the call still reports success.
                    resList.resoucelist = JsonHelper.DeserializeJsonToList<TeacherResource>(responseData.data.ToString());
                    resList.searchstr = search;
                    resList.start = start;
                    resList.limit = limit;
                    // The enum is stored exactly as the caller passed it, NONE included, so a
                    // request for the next page can pass it straight back.
                    resList.type = restype;
                    resList.isFavorite = isFavorite;

                    GetResourceRes getRes = new GetResourceRes();
                    // The display mode follows the requested type. PICTURE maps to Image, DOCUMENT
                    // to File, and anything else, including NULL, to Mark.
                    if (restype == ResourceType.PICTURE)
                    {
                        getRes.mode = ResouceMode.Image;
                    }
                    else if (restype == ResourceType.DOCUMENT)
                    {
                        getRes.mode = ResouceMode.File;
                    }
                    else
                    {
                        getRes.mode = ResouceMode.Mark;
                    }
                    getRes.teacherResouceData = getRes.teacherResouceData = resList;

                    // The caller receives the derived item list, not resList itself. Paging and
                    // search values travel inside getRes.
                    pr.AttachData = getRes.resItemDataList;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetResouceList] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetResouceList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResouceList] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch(WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetResouceList] api failed,code ={0},msg:{1}", pr.MessageCode,pr.Message),ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResouceList] api failed,code ={0},msg={1}",pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetResouceList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResouceList] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }


        /// <summary>
        /// 教师-获取资源列表 推送页面-我的推送列表
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetResouceList2(ResourceType restype, bool isFavorite, int start, int limit, string search = "")
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v2/resources/list", ServiceUrl());
                string args = "";
                // The query is built exactly as in GetResouceList. Only the v2 path and the
                // per-item mapping below differ.
                if (restype != ResourceType.NONE)
                {
                    args += string.Format("type={0}&", (int)restype);
                }
                if (isFavorite)
                {
                    args += string.Format("isFavorite={0}&", isFavorite.ToString().ToLower());
                }
                if (!string.IsNullOrEmpty(search))
                {
                    args += string.Format("searchContent={0}&", search);
                }
                args += string.Format("start={0}&limit={1}", start, limit);

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // Unlike GetResouceList, this method builds the ResItemData list itself from
                    // TeacherResource2 items, instead of handing the parsed data to
                    // GetResourceRes.
                    List<TeacherResource2> reslist = JsonHelper.DeserializeJsonToList<TeacherResource2>(responseData.data.ToString());
                    List<ResItemData> resItemDataList = new List<ResItemData>();
                    // Items are handled in server order, and each one adds exactly one ResItemData
                    // in either branch. The output list therefore has the same length and order as
                    // reslist.
                    for (int i = 0; i < reslist.Count; i++)
                    {
                        // Items with type 3 are turned into a Courseware shown as an online
                        // lecture in PPT mode. All other types keep their TeacherResource2 object
                        // as realResObj.
                        if (reslist[i].type == 3)
                        {
                            Courseware newitem = new Courseware();
                            // Only these Courseware fields are copied from the resource. Other
                            // fields keep their defaults.
                            newitem.id = reslist[i].id;
                            newitem.isFavorite = reslist[i].isFavorite;
                            newitem.isTop = reslist[i].isTop;
                            // knInfos must be non-null for type-3 items. Count is read directly,
                            // and a null list would throw into the generic catch, giving code
                            // 9998.
                            newitem.PointCount = reslist[i].knInfos.Count;
                            // The resource title becomes the courseware name, which is then copied
                            // to item.title below, so both carry the same text.
                            newitem.name = reslist[i].title;
                            newitem.subject = reslist[i].subject;
                            // createTime is stored as the courseware's time. The display string
                            // later comes from newitem.LastModifyTime, so that property of
                            // Courseware decides what is shown for these items.
                            newitem.time = reslist[i].createTime;

                            ResItemData item = new ResItemData();
                            // Type-3 items are always shown in PPT mode as ONLINEJIANGYI, whatever
                            // their other fields say.
                            item.resMode = ResouceMode.PPT;
                            item.resType = ResourceType.ONLINEJIANGYI;
                            item.realResObj = newitem;

                            // Grade, subject and time strings come from the Courseware's own
                            // properties after it is filled.
                            item.gradeStr = newitem.GradeStr;
                            // shortcutUrl is set to the empty string in both branches, so no item
                            // leaves this loop with it null.
                            item.shortcutUrl = "";
                            item.eSubject = newitem.eSubject;
                            item.subjectStr = newitem.SubjectDescription;
                            item.title = newitem.name;
                            // The same display format as the other branch, taken from the
                            // Courseware's LastModifyTime.
                            item.createTimeStr = newitem.LastModifyTime.ToString("yyyy-MM-dd HH:mm");
                            item.id = newitem.id;
                            // Courseware images are cached per id in a folder named "cw_" plus the
                            // id. For id "123" the path ends in "cw_123".
                            item.localpath = System.IO.Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, string.Format("cw_{0}", newitem.id));
                            resItemDataList.Add(item);
                        }
                        else
                        {
                            ResItemData item = new ResItemData();
                            // The ResType property of TeacherResource2 decides the list type here,
                            // while the branch above tested the raw type number.
                            item.resType = reslist[i].ResType;
                            // The original resource object is kept as realResObj for later use.
                            item.realResObj = reslist[i];

                            item.gradeStr = reslist[i].GradeStr;
                            item.shortcutUrl = "";
                            item.eSubject = reslist[i].eSubject;
                            item.subjectStr = reslist[i].SubjectDescription;
                            item.title = reslist[i].title;
                            item.id = reslist[i].id;
                            // Only DOCUMENT and PICTURE get a mode and a local path. Other types
                            // leave resMode and localpath at their defaults.
                            if (reslist[i].ResType == ResourceType.DOCUMENT)
                            {
                                item.resMode = ResouceMode.File;
                                // Id and title are joined with no separator. Id "12" with title
                                // "a.pdf" gives "12a.pdf" under the resource folder.
                                item.localpath = System.IO.Path.Combine(SysSettingBll.g_ResourceFileSavePath, item.id + item.title);
                            }
                            else if (reslist[i].ResType == ResourceType.PICTURE)
                            {
                                item.resMode = ResouceMode.Image;
                                // Pictures always get ".jpg" appended. Id "12" with title "cat"
                                // gives "12cat.jpg".
                                item.localpath = System.IO.Path.Combine(YxFudao_PC.Global.g_ImgSavePath, reslist[i].id + reslist[i].title + ".jpg");
                            }
                            // The computed path is also written back onto the source object, so
                            // realResObj and the list item agree on where the file lives.
                            reslist[i].localSaveFullPath = item.localpath;
                            // Times are shown as, for example, "2019-03-05 14:07", using a 24-hour
                            // clock and no seconds.
                            item.createTimeStr = reslist[i].LastModifyTime.ToString("yyyy-MM-dd HH:mm");
                            resItemDataList.Add(item);
                        }

                        
                    }
               
                    // The list is returned even when it is empty. Callers always receive a List of
                    // ResItemData in AttachData when Code is Sucess.
                    pr.AttachData = resItemDataList;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetResouceList2] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetResouceList2] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResouceList2] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetResouceList2] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResouceList2] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetResouceList2] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResouceList2] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 服务端搜索资源列表
        /// </summary>
        /// <param name="search"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public ProcessResult GetResourceSearch(string search, int start, int limit)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/resources/search-list", ServiceUrl());
                // The search text, start and limit are always sent, even when the search is empty.
                string args = string.Format("search={0}&start={1}&limit={2}", search, start, limit);

                Hashtable header = new Hashtable();

                // For an empty term, start 0 and limit 20, the query is
                // "search=&start=0&limit=20". The parameter is named search here, not
                // searchContent as in the list methods.
                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // ResourceSearch.Parse turns the raw data text into the result.
                    pr.AttachData = ResourceSearch.Parse(responseData.data.ToString());
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetResourceSearch] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetResourceSearch] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResourceSearch] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetResourceSearch] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResourceSearch] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetResourceSearch] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetResourceSearch] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 改变收藏状态
        /// </summary>
        /// <returns></returns>
        public ProcessResult EditFavoriteStatus(TeacherResource teaRes,bool isFavor)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/resources/{1}/favorite-status", ServiceUrl(),teaRes.id);

                // Only the flag is sent. The resource is identified by teaRes.id in the path, so
                // teaRes must be non-null.
                var target = new
                {
                    isFavorite=isFavor
                };

                // For isFavor false the body is {"isFavorite":false}. The same PUT both adds a
                // favourite and removes one.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                // Success attaches no data, and callers check Code alone.
                ResponseData responseData = baseHttper.HttpPutInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:EditFavoriteStatus] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:EditFavoriteStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:EditFavoriteStatus] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:EditFavoriteStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:EditFavoriteStatus] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:EditFavoriteStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:EditFavoriteStatus] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 在线课件，收藏和取消
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isFavor"></param>
        /// <returns></returns>
        public ProcessResult ChangeJianyiFavriteStatus(string id, bool isFavor)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // This path is for online courseware. Plain resources use EditFavoriteStatus.
                string serviceUrl = string.Format("{0}/v1/online-coursewares/{1}/favorite", ServiceUrl(), id);

                var target = new
                {
                    isFavorite = isFavor
                };

                // The body has the same shape as in EditFavoriteStatus, {"isFavorite":true} or
                // false. Only the online-courseware route differs.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpPutInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:ChangeJianyiFavriteStatus] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    // This method logs failures to LogManager only. Nothing is written to
                    // YxStaticLoger on any of its paths, unlike most methods above.
                    LogManager.WriteError(string.Format("[TeacherApi:ChangeJianyiFavriteStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:ChangeJianyiFavriteStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:ChangeJianyiFavriteStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 改变成员置顶和取消置顶状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ProcessResult ChangeResTopStatus(string id, bool istop,bool isFavoritePage)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // For id "r7" the PUT goes to /v1/resources/r7/topping-status. The same call both
                // pins the resource and unpins it, according to istop.
                string serviceUrl = string.Format("{0}/v1/resources/{1}/topping-status", ServiceUrl(), id);

                // "favorite" tells the server whether the change was made from the favourites
                // view. It does not set favourite state.
                var target = new
                {
                    isTop=istop,
                    favorite=isFavoritePage
                };

                // The body holds only the two flags. The id travels in the path.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                // Success attaches nothing. As in the favourite methods, failures here are written
                // to LogManager only.
                ResponseData responseData = baseHttper.HttpPutInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:ChangeResTopStatus] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:ChangeResTopStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:ChangeResTopStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:ChangeResTopStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 在线课件置顶与取消
        /// </summary>
        /// <param name="id"></param>
        /// <param name="istop"></param>
        /// <param name="isFavoritePage">是否是查看收藏</param>
        /// <param name="isStudentPage">是学生的在线课件还是教师的，true是学生的，false是教师的</param>
        /// <returns></returns>
        public ProcessResult ChangeJiangyiTopStatus(string id, bool istop, bool isFavoritePage,bool isStudentPage)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // This route ends in topping, not topping-status as in ChangeResTopStatus, and its
                // body carries the extra student flag.
                string serviceUrl = string.Format("{0}/v1/online-coursewares/{1}/topping", ServiceUrl(), id);

                // "student" selects the student's or the teacher's online courseware list, as
                // described in the parameter comment.
                var target = new
                {
                    isTop = istop,
                    favorite = isFavoritePage,
                    student = isStudentPage
                };

                // All three flags are always sent, including the false ones.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                // Success attaches nothing, and all three failure paths log to LogManager only.
                ResponseData responseData = baseHttper.HttpPutInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:ChangeJiangyiTopStatus] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:ChangeJiangyiTopStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:ChangeJiangyiTopStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:ChangeJiangyiTopStatus] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 删除资源
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ProcessResult DeleteRes(string id)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // DeleteRes is this class's removal call for plain resources, while
                // DeleteKejianRes handles online courseware through its own route.
                string serviceUrl = string.Format("{0}/v1/resources/{1}/status", ServiceUrl(), id);

                // Deletion is a PUT that sets status "2" on the resource. No HTTP DELETE is sent.
                var target = new
                {
                    status="2"
                };

                // The status value is sent as a JSON string, not a number.
                string strjson = JsonHelper.SerializeObject(target);

                Hashtable header = new Hashtable();

                // For id "r7" the request is a PUT to /v1/resources/r7/status with the body
                // {"status":"2"}. Success attaches no data.
                ResponseData responseData = baseHttper.HttpPutInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:DeleteRes] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:DeleteRes] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:DeleteRes] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:DeleteRes] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 在线课件的删除方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ProcessResult DeleteKejianRes(string id)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // The id is the last path segment, with no route word after it, unlike the
                // favourite and topping routes for the same courseware.
                string serviceUrl = string.Format("{0}/v1/online-coursewares/{1}", ServiceUrl(), id);

                // Online courseware, unlike plain resources, is removed with a real DELETE and an
                // empty body.
                ResponseData responseData = baseHttper.HttpDeleteInJson<TalveLix.Http.ResponseData>(serviceUrl, "", BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    // Success attaches nothing, and failures are logged to LogManager only.
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:DeleteKejianRes] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:DeleteKejianRes] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:DeleteKejianRes] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:DeleteKejianRes] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }
        /// <summary>
        /// 教师-获取课件列表 推送页面-我推送的课件列表
        /// </summary>                                                  
        /// <returns></returns>
        public ProcessResult GetOnlineCourseWaresList(int start, int limit, string stuname="",string search="")
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/online-coursewares/list", ServiceUrl());
                string args = "";
                // A search term replaces paging. With search "abc" and student "s1", the args are
                // "coursewareName=abc&studentUsername=s1", with no start or limit. Without a
                // search they are "start=0&limit=20&studentUsername=s1".
                if (string.IsNullOrEmpty(search))
                {
                    // A null search is normalised to "", so searchstr on the result is never null.
                    search = "";
                    args = string.Format("start={0}&limit={1}", start, limit);
                }
                else
                {
                    args = string.Format("coursewareName={0}", search);
                }
                // The student filter always starts with "&". That works because args is non-empty
                // in both branches above.
                if (!string.IsNullOrEmpty(stuname))
                {
                    args += string.Format("&studentUsername={0}", stuname);
                }

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    CoursewarelistData resList = new CoursewarelistData();
                    // The new instance created on the line above is discarded. Only the parsed
                    // object is used.
                    resList = JsonHelper.DeserializeJsonObj<CoursewarelistData>(responseData.data.ToString());
                    // A body that does not deserialize is reported as a failure with "json error".
                    // MessageCode keeps its default because the server code was 0.
                    if (resList == null)
                    {
                        pr.Code = ResultCode.Fail;
                        pr.Message = "json error";
                    }
                    else
                    {
                        // The request inputs are stamped onto the parsed list, with search already
                        // normalised to "", so the caller can ask for the next page or repeat the
                        // same student filter.
                        resList.searchstr = search;
                        resList.start = start;
                        resList.limit = limit;
                        // studentUsername keeps the raw stuname, which may be null or empty when
                        // no student was given.
                        resList.studentUsername = stuname;

                        GetResourceRes getRes = new GetResourceRes();
                        // Mark is only a placeholder. Both branches below overwrite it: PPT when
                        // no student is given, CertainPPT when one is.
                        getRes.mode = ResouceMode.Mark;
                        // No student name means the teacher's own list, shown in PPT mode.
                        if (string.IsNullOrEmpty(stuname))
                        {
                            getRes.mode = ResouceMode.PPT;
                            // infoAdditon is set to the empty string in both branches, so the two
                            // modes differ only in the mode value.
                            getRes.infoAdditon = "";
                        }
                        else
                        {
                            // With a student name, the list is for that student and uses
                            // CertainPPT mode.
                            getRes.mode = ResouceMode.CertainPPT;
                            getRes.infoAdditon = "";
                        }
                        getRes.courseWarelistData = resList;
                        // AttachData is the item list built by GetResourceRes from the mode and
                        // data set above, not the raw CoursewarelistData.
                        pr.AttachData = getRes.resItemDataList;
                    }
                    // The success line is written whenever the server code was 0, even when the
                    // body failed to parse and Code was set to Fail above.
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetOnlineCourseWaresList] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWaresList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWaresList] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWaresList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWaresList] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWaresList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWaresList] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 先展示的课件
        /// </summary>
        /// <param name="timetebleid"></param>
        /// <returns></returns>
        public ProcessResult GetOnlineCourseWaresByTimeTableId(string timetebleid)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // This shares the list route with GetOnlineCourseWaresList; only the query
                // differs.
                string serviceUrl = string.Format("{0}/v1/online-coursewares/list", ServiceUrl());
                string args = "";

                // Listing by timetable sends no paging or search, and the result is always built
                // in CertainPPT mode.
                args = string.Format("timetableId={0}", timetebleid);
               

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    CoursewarelistData resList = new CoursewarelistData();
                    // The same parsing as in the paged list, with the same "json error" handling.
                    resList = JsonHelper.DeserializeJsonObj<CoursewarelistData>(responseData.data.ToString());
                    if (resList == null)
                    {
                        pr.Code = ResultCode.Fail;
                        pr.Message = "json error";
                    }
                    else
                    {
                        // No paging, search or student fields are stamped on resList here. They
                        // keep whatever the parsed data or the type's defaults provide.
                        GetResourceRes getRes = new GetResourceRes();
                        getRes.mode = ResouceMode.CertainPPT;
                        getRes.courseWarelistData = resList;
                        pr.AttachData = getRes.resItemDataList;
                    }
                    // As in the paged list, this line is written for any code-0 reply, including
                    // one whose body failed to parse.
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetOnlineCourseWaresByTimeTableId] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWaresByTimeTableId] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWaresByTimeTableId] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWaresByTimeTableId] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 获取课件web或者ios内部展示
        /// </summary>
        /// <param name="coursewareid"></param>
        /// <returns></returns>
        public ProcessResult GetOnlineCourseWareDetailById(string coursewareid)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // v2 detail request. The id appears in both the path and the query, and the device
                // type is always desktop.
                string serviceUrl = string.Format("{0}/v2/online-coursewares/{1}", ServiceUrl(),coursewareid);
                // contentType is fixed at 2 here. The overload below lets the caller choose it.
                string args = string.Format("contentType={0}&coursewareId={1}&deviceType=desktop",2,coursewareid);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // This overload uses DeserializeJsonObj, while the overload below uses
                    // DeserializeToObject.
                    CoursewareModel cws = JsonHelper.DeserializeJsonObj<CoursewareModel>(responseData.data.ToString());
                    // AttachData is the CoursewareModel. Whatever DeserializeJsonObj returns is
                    // attached without a check, and Code is already Sucess either way.
                    pr.AttachData = cws;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取课件结构类
        /// </summary>
        /// <param name="coursewareid"></param>
        /// <returns></returns>
        public ProcessResult GetOnlineCourseWareDetailById_v3(string coursewareid)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // v3 answers with a ResCoursewareModel, a different type from the CoursewareModel
                // returned by both v2 detail methods. Callers must cast according to which method
                // they called.
                string serviceUrl = string.Format("{0}/v3/online-coursewares/{1}", ServiceUrl(), coursewareid);
                // The v3 endpoint is asked for full question fields. The id is passed in both the
                // path and the query.
                string args = string.Format("questionFields=full&deviceType=desktop&coursewareId={0}",coursewareid);

                Hashtable header = new Hashtable();

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    ResCoursewareModel cws = JsonHelper.DeserializeJsonObj<ResCoursewareModel>(responseData.data.ToString());
                    pr.AttachData = cws;
                    // The success line is written before the null check below, so a null model
                    // still leaves a success entry in this log.
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api success"));

                    // A body that deserializes to null is reported as Fail without a message or
                    // MessageCode, even though the server returned code 0.
                    if (pr.AttachData == null)
                    {
                        pr.Code = ResultCode.Fail;
                        LogManager.WriteInfo(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api pr.AttachData == null"));
                    }
                    else
                    {
                        ResCoursewareModel d = pr.AttachData as ResCoursewareModel;
                        // A model with no links list, or an empty one, skips the loop and is
                        // returned as parsed.
                        if (d != null && d.links != null && d.links.Count > 0)
                        {
                            // Links and contents that arrive without a uId get a fresh GUID. Later
                            // code can then key on uId. Generated ids differ on every fetch, so
                            // they are only stable within one loaded model. Sub-links themselves
                            // get none.
                            foreach (ResCoursewareLinkModel link in d.links)
                            {
                                // uIds supplied by the server are kept, and only null or empty
                                // ones are filled. Running the loop again on the same model adds
                                // nothing new.
                                if (string.IsNullOrEmpty(link.uId))
                                {
                                    // Guid.ToString with no format gives the 36-character
                                    // hyphenated form, with hex digit groups of 8, 4, 4, 4 and 12.
                                    link.uId = Guid.NewGuid().ToString();
                                }
                                if (link.subLinks != null && link.subLinks.Count > 0)
                                {
                                    foreach (ResCoursewareSubLinkModel subLink in link.subLinks)
                                    {
                                        // Null or empty subLinks and contents lists are skipped,
                                        // so partly filled link structures are accepted without
                                        // error.
                                        if (subLink.contents != null && subLink.contents.Count > 0)
                                        {
                                            foreach (ResCoursewareLinkContentModel contentItem in subLink.contents)
                                            {
                                                if (string.IsNullOrEmpty(contentItem.uId))
                                                {
                                                    contentItem.uId = Guid.NewGuid().ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById_v3] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById_v3] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById_v3] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById_v3] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById_v3] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById_v3] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取ks3上传的config
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetKsConfig(string key)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/config/ks3/authorization/post-policy", ServiceUrl());
                string args = "";
                // keyPrefix is sent only when the key is non-empty and contains a slash. For
                // example, "img/a.png" sends "keyPrefix=img/a.png", while "a.png", null and ""
                // send no query at all.
                if (!string.IsNullOrEmpty(key) && key.Contains("/"))
                {
                    args = "keyPrefix="+key;
                }

                Hashtable header = new Hashtable();

                // This request passes null instead of the shared cookies. The upload policy is
                // therefore fetched without the session container, unlike every other call here.
                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, null);
                // GetKsConfig writes nothing to LogManager. All of its logging goes to
                // YxStaticLoger.
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The policy data is parsed into KsConfig for the upload.
                    KsConfig cws = JsonHelper.DeserializeToObject<KsConfig>(responseData.data.ToString());
                    pr.AttachData = cws;
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetKsConfig] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
            }
            // This single check after both catch blocks logs every failure path once. That covers
            // a non-zero code as well as the two exception codes. The failure branch above also
            // logs, so a non-zero code is logged twice.
            if (pr.Code != ResultCode.Sucess)
            {
                YxStaticLoger.Instance.Log(string.Format("teacherApi GetKsConfig error, MessageCode={0}, Message={1}", pr.MessageCode, pr.Message));
            }
            return pr;
        }

        /// <summary>
        /// 下载金山云资源的下载地址
        /// </summary>
        /// <param name="urldata"></param>
        /// <returns></returns>
        public ProcessResult PostKsUrl(KsPostUrlsData urldata)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/config/ks3/authorization/urls", ServiceUrl());

                // The requested keys are serialised as-is from urldata. Signed URLs come back in
                // KsToUrlData.
                string strjson = JsonHelper.SerializeObject(urldata);

                Hashtable header = new Hashtable();

                // Unlike GetKsConfig, this request sends the shared session cookies.
                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;

                    // KsToUrlData carries the returned addresses. As in GetKsConfig, success
                    // writes no log.
                    KsToUrlData redata = JsonHelper.DeserializeToObject<KsToUrlData>(responseData.data.ToString());

                    pr.AttachData = redata;
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
            }
            // As in GetKsConfig, failures are logged once here, not inside the branches.
            if (pr.Code != ResultCode.Sucess)
            {
                YxStaticLoger.Instance.Log(string.Format("teacherApi PostKsUrl error, MessageCode={0}, Message={1}", pr.MessageCode, pr.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取即时消息token
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetNotifyMessageToken()
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/users/message-token", ServiceUrl());
                string args = "";

                // This is a POST with an empty JSON body. All inputs come from the cookie session.
                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, args, BaseHttpRequest.JsonContentType,null, cookies);
                
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The token sits inside a second envelope. The outer data is parsed as another
                    // ResponseData, and that object's data is parsed as MessageToken.
                    ResponseData cws = JsonHelper.DeserializeToObject<ResponseData>(responseData.data.ToString());
                    if (cws != null)
                    {
                        // This is the inner data, two levels below the HTTP response.
                        MessageToken socketinfo = JsonHelper.DeserializeToObject<MessageToken>(cws.data.ToString());
                        // AttachData is the MessageToken, with whatever fields the inner data
                        // holds. Its contents are not checked here.
                        pr.AttachData = socketinfo;
                    }
                    else
                    {
                        // When the inner envelope does not parse, the result still reports success
                        // with "parse fail" and no AttachData. Callers must null-check AttachData
                        // even when the result reports success.
                        pr.Code = ResultCode.Sucess;
                        pr.Message = "parse fail";
                    }
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetNotifyMessageToken] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetNotifyMessageToken] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetNotifyMessageToken] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetNotifyMessageToken] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetNotifyMessageToken] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetNotifyMessageToken] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetNotifyMessageToken] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }
        
        /// <summary>
        /// 获取用户名
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public ProcessResult GetUserNameInfo(string username)
        {

            ProcessResult pr = new ProcessResult();
            try
            {

                // The username goes into the path unescaped. No query is sent, and the local
                // target object is replaced by the parsed body.
                string serviceUrl = string.Format("{0}/v1/students/{1}/user-info", ServiceUrl(),username);
                // username is set here before the request, but the object is replaced when the
                // response parses.
                UsernameInfoConversion target = new UsernameInfoConversion();
                target.username = username;

                // The empty query string means only the path carries the username. For "stu01" the
                // GET targets /v1/students/stu01/user-info.
                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, "", null, cookies);

                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    target = JsonHelper.DeserializeToObject<UsernameInfoConversion>(responseData.data.ToString());
                    if (target == null)
                    {
                        pr.Code = ResultCode.Fail;
                        pr.Message = "json error";
                    }
                    else
                    {
                        // The parsed object is stamped as a student lookup, and username is reset
                        // to the requested name, so it always matches the argument.
                        target.requestType = UserType.student;
                        target.username = username;
                    }
                    // On a parse failure AttachData is set to null alongside the Fail code.
                    pr.AttachData = target;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetUserNameInfo] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetUserNameInfo] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetUserNameInfo] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetUserNameInfo] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetUserNameInfo] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetUserNameInfo] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetUserNameInfo] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取网关列表
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetGateServeList()
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // The gate list needs no parameters, so this is a GET with an empty query and the
                // shared cookies.
                string serviceUrl = string.Format("{0}/v1/config/gates", ServiceUrl());

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, "", null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // data is expected to be a JSON array of gates. An empty array yields an empty
                    // list with success.
                    List<GateObj> gatesObj = JsonHelper.DeserializeToObject<List<GateObj>>(responseData.data.ToString());
                    // On success AttachData is a List of GateObj in server order.
                    pr.AttachData = gatesObj;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetGateServeList] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetGateServeList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetGateServeList] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetGateServeList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetGateServeList] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetGateServeList] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetGateServeList] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取课件web或者ios内部展示
        /// </summary>
        /// <param name="coursewareid"></param>
        /// <returns></returns>
        public ProcessResult GetOnlineCourseWareDetailById(string coursewareid, CourseWareContentType contenttype = CourseWareContentType.PIC)
        {
            // When a caller passes only the id, C# picks the one-parameter overload above, because
            // a candidate that needs no default arguments beats one that does. This overload runs
            // only when a content type is given explicitly.
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v2/online-coursewares/{1}", ServiceUrl(), coursewareid);
                // The enum's integer value is sent. The default PIC sends whatever integer PIC is
                // defined as.
                string args = string.Format("contentType={0}&coursewareId={1}&deviceType=desktop", (int)contenttype, coursewareid);

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    CoursewareModel cws = JsonHelper.DeserializeToObject<CoursewareModel>(responseData.data.ToString());
                    pr.AttachData = cws;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:GetOnlineCourseWareDetailById] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            return pr;
        }

        /// <summary>
        /// 获取课件详情，并生成CoursewareStruct课件结构类列表
        /// </summary>
        /// <param name="cwitem"></param>
        /// <param name="saverootpath">课件存放的根目录</param>
        /// <param name="imgext">png,jpg</param>
        /// <returns></returns>
        public ProcessResult GetImageMetaListFromCourseware(Courseware cwitem, string saverootpath, string imgext = ".jpg")
        {
            // This reuses the v3 fetch. On failure the v3 result is returned unchanged. On success
            // AttachData is replaced with the CoursewareStruct list, so callers get a list, not
            // the model.
            ProcessResult pr = GetOnlineCourseWareDetailById_v3(cwitem.id);
            // cwitem must be non-null, because its id is read before any request. This method has
            // no try of its own, so a null argument, or an exception from
            // GenerateCoursewareStructs, reaches the caller instead of becoming a failed result.
            if (pr.Code == ResultCode.Sucess)
            {
                // The v3 method reports Sucess only when the model parsed to non-null, so this
                // cast yields the model, with any missing uIds already filled there.
                ResCoursewareModel cwitems = pr.AttachData as ResCoursewareModel;

                // saverootpath is the root folder for the generated files, and imgext is the image
                // extension, such as png or jpg. Both are passed through unchanged.
                List<CoursewareStruct> lstItem = cwitems.GenerateCoursewareStructs(saverootpath, imgext);

                pr.AttachData = lstItem;
                LogManager.WriteInfo(string.Format("[TeacherApi:GetImageMetaListFromCourseware] api success"));
            }
            return pr;
        }

        /// <summary>
        /// 获取消息联系人
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public ProcessResult GetContactsTeacherRPC(long startTime, int size = 20)
        {
            ProcessResult pr = new ProcessResult();
            try
            {
                string serviceUrl = string.Format("{0}/v1/messages/contacts-rpc", ServiceUrl());
                string args = "";
                // startTime is passed through as given. Size defaults to 20 contacts per page.
                args += string.Format("startTime={0}&size={1}", startTime, size);

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The contacts arrive as a JSON array.
                    List<ContactsTeacherRPC> lstContacts = JsonHelper.DeserializeToObject<List<ContactsTeacherRPC>>(responseData.data.ToString());
                    // On success AttachData is a List of ContactsTeacherRPC. Failures here are
                    // logged to LogManager only.
                    pr.AttachData = lstContacts;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetContactsTeacherRPC] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetContactsTeacherRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetContactsTeacherRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetContactsTeacherRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 获取聊天记录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="startTime"></param>
        /// <param name="limit"></param>
        /// <param name="isprev"></param>
        /// <returns></returns>
        public ProcessResult GetRecordsRPC(string username, long startTime, int limit=30,bool isprev=true)
        {
            ProcessResult pr = new ProcessResult();
            try
            {
                // The peer's username is the last path segment. For "stu01", startTime 0 and the
                // defaults, the query is startTime=0&limit=30&order=prev.
                string serviceUrl = string.Format("{0}/v1/messages/records-rpc/{1}", ServiceUrl(),username);
                string args = "";
                // isprev chooses the page direction. True sends order=prev and false sends
                // order=next, with the default limit of 30.
                if (isprev)
                {
                    args += string.Format("startTime={0}&limit={1}&order=prev", startTime, limit);
                }
                else
                {
                    args += string.Format("startTime={0}&limit={1}&order=next", startTime, limit);
                }

                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, args, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The chat records arrive as a JSON array, in the order the server returns
                    // them.
                    List<ChatRecordsRPC> lstChatRecords = JsonHelper.DeserializeToObject<List<ChatRecordsRPC>>(responseData.data.ToString());
                    // Failures in this method are written to LogManager only, never to
                    // YxStaticLoger.
                    pr.AttachData = lstChatRecords;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetRecordsRPC] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:GetRecordsRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetRecordsRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetRecordsRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// Asks the service for a student's free-period balance with an empty POST. On success it
        /// places a FreeClassBalance in AttachData.
        /// </summary>
        public ProcessResult GetStuFreeClassBalance(string studentId)
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/students/{1}/free-periods", ServiceUrl(), studentId);

                // This is a POST with an empty body. The student is identified only by the path.
                string strjson = string.Empty;

                ResponseData responseData = baseHttper.HttpPostInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The balance comes back as FreeClassBalance.
                    FreeClassBalance balanceobj = JsonHelper.DeserializeToObject<FreeClassBalance>(responseData.data.ToString());
                    pr.AttachData = balanceobj;
                    LogManager.WriteInfo(string.Format("[TeacherApi:PostTeacherPraise] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    LogManager.WriteError(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                    YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PostTeacherPraise] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetRecordsRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetRecordsRPC] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }

        /// <summary>
        /// 阅读教师端“上课细则”
        /// </summary>
        /// <returns></returns>
        public ProcessResult PutClassRuleNotify()
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                // This PUT goes to the user-center notify endpoint.
                string serviceUrl = string.Format("{0}/v1/user-center/notify", ServiceUrl());

                // notify is always 1. The call records that the rules were read and takes no
                // input.
                var notifyItem = new
                {
                    notify = 1
                };

                string strjson = JsonHelper.SerializeObject(notifyItem);

                // The response carries no data. Only the code is checked.
                ResponseData responseData = baseHttper.HttpPutInJson<TalveLix.Http.ResponseData>(serviceUrl, strjson, BaseHttpRequest.JsonContentType, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[TeacherApi:PutClassRuleNotify] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    // A non-zero code is logged to LogManager only, while both exception paths
                    // also write to YxStaticLoger.
                    LogManager.WriteError(string.Format("[TeacherApi:PutClassRuleNotify] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PutClassRuleNotify] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PutClassRuleNotify] api failed,code ={0},msg={1}", pr.MessageCode, ex.Message));
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:PutClassRuleNotify] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
                YxStaticLoger.Instance.Log(string.Format("[TeacherApi:PutClassRuleNotify] api failed,code ={0},msg={1}", pr.MessageCode, pr.Message));
            }
            return pr;
        }


        /// <summary>
        /// 获取教师端的上课细则
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetClassRules()
        {
            ProcessResult pr = new ProcessResult();
            try
            {

                string serviceUrl = string.Format("{0}/v1/config/class-rules", ServiceUrl());


                // Null args means no query string is added.
                ResponseData responseData = baseHttper.HttpGetInJson<TalveLix.Http.ResponseData>(serviceUrl, null, null, cookies);
                if (responseData != null && responseData.code == 0)
                {
                    pr.Code = ResultCode.Sucess;
                    // The rules are parsed into TeacherClassRules.
                    TeacherClassRules authodjg = JsonHelper.DeserializeToObject<TeacherClassRules>(responseData.data.ToString());
                    pr.AttachData = authodjg;
                    LogManager.WriteInfo(string.Format("[TeacherApi:GetClassRules] api success"));
                }
                else
                {
                    pr.MessageCode = responseData.code;
                    pr.Code = ResultCode.Fail;
                    pr.Message = responseData.msg;
                    // Failures in this method are logged to LogManager only.
                    LogManager.WriteError(string.Format("[TeacherApi:GetClassRules] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message));
                }
            }
            catch (WebException ex)
            {
                pr.MessageCode = 9999;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetClassRules] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            catch (Exception ex)
            {
                pr.MessageCode = 9998;
                pr.Code = ResultCode.Fail;
                pr.Message = ex.StackTrace;
                LogManager.WriteError(string.Format("[TeacherApi:GetClassRules] api failed,code ={0},msg:{1}", pr.MessageCode, pr.Message), ex);
            }
            return pr;
        }
    }
}
