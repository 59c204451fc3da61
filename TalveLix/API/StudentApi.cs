/*
 * Wraps the tutoring backend's student endpoints behind one lazily created object and turns each
 * endpoint into a single HTTP call that returns a ProcessResult. Each method builds its URL from
 * ServiceUrl, which reads the configured base address on every call and rewrites it when the
 * shared test flag is set. It then sends the request through one shared BaseHttpRequest along with
 * the static cookie container. A reply code of 0 counts as success: read methods parse the reply's
 * data field into the model the caller finds in AttachData, and some write methods only report
 * success. Other codes, transport errors and other exceptions are folded into the same result, so
 * callers branch on Code and MessageCode instead of catching. Since the test flag and cookies are
 * static and settable through the instance, changing either redirects every later request from any
 * caller.
 */
using System.Net;
using System.Collections;
using System.Collections.Generic;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using TalveLix.Http;
using TalveLix.Log;
using ProcessResult = YxFudao_PC.Model.ProcessResult;
using StudentClassTimeConfig = YxFudao_PC.SynerelApi.SubcribeConfig;
using StudentJudgement = YxFudao_PC.SynerelApi.JudgeMentFromStu;
using StudentPayBean = YxFudao_PC.SynerelApi.PayBean;
using StudentAlreadyJudege = Newtonsoft.Json.Linq.JObject;
using StudentClassRules = Newtonsoft.Json.Linq.JObject;

namespace TalveLix.Api
{
	/// <summary>
	/// Singleton wrapper over the tutoring backend. Every public call returns a ProcessResult and
	/// never throws: backend errors copy the server code and msg, a WebException gives MessageCode
	/// 9999, and any other exception gives 9998. In both exception cases Message holds the stack
	/// trace, not the exception text.
	/// </summary>
	public class StudentApi
	{
		/// <summary>
		/// Created lazily by the Instance getter. All instances share the static isTestEnv and
		/// cookies fields, so setting either one affects every call made afterwards.
		/// </summary>
		private static StudentApi instance;
		/// <summary>
		/// Used only while the first StudentApi is created. The endpoint methods take no lock at
		/// all, so callers on several threads reach the single BaseHttpRequest without any locking
		/// from this class.
		/// </summary>
		private static readonly object lockObject = new object();

        /// <summary>
        /// Every caller gets the same object, so baseHttper and the static settings below are
        /// shared by the whole program rather than by one screen or one call site.
        /// </summary>
        public static StudentApi Instance
        {
            get
            {
                // Double-checked locking. The outer check skips the lock once the instance exists.
                // The inner check stops two threads that both saw null from each creating a
                // StudentApi.
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            // Nothing in this class resets instance, so this assignment runs once.
                            // The constructor only creates a BaseHttpRequest, which keeps the time
                            // spent inside the lock short.
                            instance = new StudentApi();
                        }
                    }
                }
                // Later calls return the cached object straight from the outer check and skip the
                // lock.
                return instance;
            }
        }

        /// <summary>
        /// Private so that Instance is the only way to get an object, which keeps a single
        /// BaseHttpRequest for all calls.
        /// </summary>
        private StudentApi()
        {
            // The single request helper that every endpoint method below goes through. No member
            // assigns baseHttper again, so it lives as long as the singleton.
            baseHttper = new BaseHttpRequest();
        }
        /// <summary>
        /// An instance field, unlike isTestEnv and cookies. Because Instance hands out one object
        /// only, it is shared by all callers all the same.
        /// </summary>
        private BaseHttpRequest baseHttper;
        /// <summary>
        /// Starts from the program's Env setting (Global.IsTestEnv: only Env "1" is production),
        /// the same switch the program's other backend API classes use.
        /// </summary>
        private static bool isTestEnv = YxFudao_PC.Global.IsTestEnv();
        /// <summary>
        /// Write-only. It changes a static field, so every later call switches between the test and
        /// the production backend URL.
        /// </summary>
        public bool IsTestEnv
        {
            // Takes effect at the next ServiceUrl call. A request whose URL was already formatted
            // keeps the address it was built with.
            set { isTestEnv = value; }
        }

        /// <summary>
        /// The program's shared cookie container (BaseHttp.Cookies), which holds the session
        /// cookie of the login, so every request goes out with the logged-in session. A caller
        /// may still assign another container through Cookies.
        /// </summary>
        private static CookieContainer cookies = BaseHttp.Cookies;
        /// <summary>
        /// Write-only like IsTestEnv. Every method passes cookies to BaseHttpRequest as is, so
        /// whatever container is assigned here, null included, goes with all later requests.
        /// </summary>
        public CookieContainer Cookies
        {
            // Replaces the static container for all callers, not only for the code that assigns
            // it.
            set { cookies = value; }
        }

        /// <summary>
        /// Builds the base URL on every call, so flipping IsTestEnv takes effect for the very next
        /// request. The address is the SYNEREL_BE_URL setting, the student backend FudaoBeApi also
        /// uses (the built-in address when the setting is empty); in test mode the host gets the
        /// "test" prefix, as in FudaoBeApi.
        /// </summary>
        private static string ServiceUrl()
        {
            // Looked up on every call rather than cached in this class, so each request costs one
            // configuration read.
            string returnUrl = ConfigurationHelper.getSetting("SYNEREL_BE_URL");
            // A missing setting and an empty one are treated the same way, and both fall back to
            // the built-in address.
            if (string.IsNullOrEmpty(returnUrl))
            {
                returnUrl = "http://tutor-backend.example";
            }
            // The flag is checked after the fallback, so the built-in address is rewritten in test
            // mode as well.
            if (isTestEnv)
            {
                returnUrl = returnUrl.Replace("http://", "http://test");
            }

            // No trailing slash is added or removed. Every caller formats its path with a leading
            // slash, so a setting that ends in a slash produces a double slash in the final URL.
            return returnUrl;
        }

        /// <summary>
        /// 获取用户基础信息
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetBasicInfo()
        {
            // Each path below sets Code before returning (success, server failure, or one of the
            // two catch blocks), so the starting Code of a fresh ProcessResult never reaches the
            // caller from this method.
            ProcessResult result = new ProcessResult();

            // One try block covers URL building, the request and the parse. A failure in any of
            // these three steps ends in one of the catch blocks below rather than escaping to the
            // caller.
            try
            {
                // The request carries no user identifier of its own. The only per-user input is
                // the shared cookie container passed to the helper.
                string requestUrl = string.Format("{0}/v1/user-center/basic-info", ServiceUrl());
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // The last argument, 1, is passed the same way on every call in this class. An
                // empty postDataStr gives a GET with no query parameters.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, headers, cookies, 1);

                // Code 0 is the only success value. Anything else is copied into MessageCode and
                // Message so callers can tell backend rejections apart from 9999 and 9998.
                if (dataobj.code == 0)
                {
                    // Code is set before the parse. If the deserializing line throws, the catch
                    // block overwrites Code with Fail and AttachData is never assigned, so a parse
                    // error still reaches the caller as a failure.
                    result.Code = ResultCode.Sucess;
                    // If data is null, ToString throws here and the result ends up as failure code
                    // 9998 even though the server said success. The same holds for every method
                    // that reads dataobj.data.
                    BasicInfo_Be info = JsonHelper.DeserializeJsonObj<BasicInfo_Be>(dataobj.data.ToString());
                    // AttachData is typed as a BasicInfo_Be here, and callers must cast it back to
                    // that type.
                    result.AttachData = info;
                    // Only the method tag is logged on success. The reply content itself is not
                    // written anywhere.
                    LogManager.WriteInfo(string.Format("[StudentApi:GetBasicInfo] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    // A server rejection is written to both logs with the same code and server
                    // message. The exception branches below differ in what each log receives.
                    LogManager.WriteError(string.Format("[StudentApi:GetBasicInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetBasicInfo] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                // 9999 marks a transport failure such as a timeout or refused connection. The Code
                // is set to Fail and no server code is available.
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                // Message gets the stack trace, while the YxStaticLoger line below records
                // e.Message. The two logs therefore carry different text for the same failure.
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetBasicInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetBasicInfo] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                // 9998 covers everything other than WebException, including JSON parse errors and
                // a null dataobj.
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetBasicInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetBasicInfo] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            // None of the catch blocks rethrows, so this return is reached on every path.
            return result;
        }

        /// <summary>
        /// 获取视频授权状态
        /// </summary>
        /// <param name="teacherId"></param>
        /// <returns></returns>
        public ProcessResult GetVideoAuthority(string teacherId)
        {
            // Same structure as GetBasicInfo: build the URL, send one request, then map the reply
            // or the exception into this result.
            ProcessResult result = new ProcessResult();

            try
            {
                // The path names no teacher, so teacherId travels only in the data string given to
                // the GET helper.
                string requestUrl = string.Format("{0}/v1/lessons/students/video-auth", ServiceUrl());
                // teacherId is inserted raw into a name=value string with no URL encoding, so a
                // value containing & or = would change the query.
                string postDataStr = string.Format("teacherId={0}", teacherId);
                Hashtable headers = new Hashtable();

                // Headers are passed here as the empty table. Most of the methods further down
                // pass null instead.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, headers, cookies, 1);

                if (dataobj.code == 0)
                {
                    // From here on, a throwing parse turns this success into a 9998 failure, as in
                    // GetBasicInfo.
                    result.Code = ResultCode.Sucess;
                    // Uses DeserializeToObject where GetBasicInfo uses DeserializeJsonObj. The two
                    // helpers are not interchangeable without checking JsonHelper.
                    StudentVideoAuthority info = JsonHelper.DeserializeToObject<StudentVideoAuthority>(dataobj.data.ToString());
                    // AttachData is a StudentVideoAuthority, or whatever DeserializeToObject
                    // returns when the data does not fit that type.
                    result.AttachData = info;
                    LogManager.WriteInfo(string.Format("[StudentApi:GetVideoAuthority] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetVideoAuthority] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                    // Like GetBasicInfo, server rejections here are written to both LogManager and
                    // YxStaticLoger.
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetVideoAuthority] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetVideoAuthority] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetVideoAuthority] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetVideoAuthority] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetVideoAuthority] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取课程预约时间配置
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetClassTimeConfig()
        {
            // Reads a configuration endpoint and sends no user-specific input apart from the
            // shared cookies.
            ProcessResult result = new ProcessResult();

            try
            {
                // A fixed path with no parameters. The same URL is requested on every call, and
                // only the test flag can change the host.
                string requestUrl = string.Format("{0}/v1/config/appointment-lesson", ServiceUrl());
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // The headers table is built but null is passed instead. Only the cookie container
                // goes with the request.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // StudentClassTimeConfig is the using alias for SubcribeConfig, so callers
                    // cast AttachData to SubcribeConfig.
                    StudentClassTimeConfig info = JsonHelper.DeserializeToObject<StudentClassTimeConfig>(dataobj.data.ToString());
                    result.AttachData = info;
                    // A null result from DeserializeToObject is not checked here, so success can
                    // come with a null AttachData.
                    LogManager.WriteInfo(string.Format("[StudentApi:GetClassTimeConfig] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetClassTimeConfig] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetClassTimeConfig] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetClassTimeConfig] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetClassTimeConfig] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetClassTimeConfig] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetClassTimeConfig] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 学情判断
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostStudentJudgement(StudentJudgement judgement)
        {
            // StudentJudgement is the using alias for JudgeMentFromStu, so callers pass that
            // model.
            ProcessResult result = new ProcessResult();

            try
            {
                // sessionId is placed into the URL path and also sent in the serialized body, so
                // judgement must not be null and its sessionId should be set.
                string requestUrl = string.Format("{0}/v1/playbacks/{1}/judgement", ServiceUrl(), judgement.sessionId);
                // The whole judgement object is serialized, so every field JsonHelper writes for
                // it goes into the body alongside sessionId.
                string postDataStr = JsonHelper.SerializeObject(judgement);
                Hashtable headers = new Hashtable();

                // A successful response sets no AttachData, so callers only check Code.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    // Success carries no reply data, and AttachData is left as the fresh
                    // ProcessResult had it.
                    result.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[StudentApi:PostStudentJudgement] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostStudentJudgement] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                    // Server rejections of a judgement are logged to both loggers, like the three
                    // methods above.
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostStudentJudgement] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostStudentJudgement] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostStudentJudgement] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostStudentJudgement] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostStudentJudgement] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 老师付费信息推送
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostPayoff(StudentPayBean payinfo)
        {
            // StudentPayBean is the using alias for PayBean, the model serialized as the body
            // below.
            ProcessResult result = new ProcessResult();

            try
            {
                // Same shape as PostStudentJudgement. payinfo.sessionId picks the playback path,
                // and the whole object is the JSON body.
                string requestUrl = string.Format("{0}/v1/playbacks/{1}/payoff", ServiceUrl(), payinfo.sessionId);
                // Serialized in full, like PostStudentJudgement, so the body holds every field the
                // serializer emits for PayBean.
                string postDataStr = JsonHelper.SerializeObject(payinfo);
                Hashtable headers = new Hashtable();

                // Posted as JSON with null headers. Only code and msg of the reply are read.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    // No data is parsed on success, so callers get Code Sucess and nothing in
                    // AttachData.
                    result.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[StudentApi:PostPayoff] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostPayoff] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostPayoff] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostPayoff] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostPayoff] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostPayoff] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostPayoff] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 任务处理接口
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostTask(int code, string sessionId)
        {
            // One endpoint serves all task operations. The integer code passed in is the only
            // thing that changes between them, apart from the optional sessionId.
            ProcessResult result = new ProcessResult();

            try
            {
                // The same URL is used for every code, and only the body differs.
                string requestUrl = string.Format("{0}/v1/tasks/task-operation", ServiceUrl());
                // Most codes send a body with only the code, for example {"code":1000}.
                object o = new { code };
                // Serialized up front for the common case and replaced below when the code needs a
                // session.
                string postDataStr = JsonHelper.SerializeObject(o);
                // Codes 2001, 2002 and 2004 also need the session, so the body becomes
                // {"code":2001,"sessionId":"..."}. Any other code leaves sessionId out even if one
                // is passed in.
                if (code == 2001 || code == 2002 || code == 2004)
                {
                    // The anonymous type's member names become the JSON keys. Renaming the local
                    // variables code or sessionId would rename the keys sent to the server.
                    o = new { code, sessionId };
                    postDataStr = JsonHelper.SerializeObject(o);
                } 
                Hashtable headers = new Hashtable();

                // Posted as JSON with null headers. Unlike most write methods, the reply data is
                // parsed below.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // On success AttachData is a List<TakeOperatioResult>, not a single object.
                    List<TakeOperatioResult> infoBaseList = JsonHelper.DeserializeJsonObj<List<TakeOperatioResult>>(dataobj.data.ToString());
                    // The list from the parse is stored as is. The method does not check whether
                    // it is null or empty.
                    result.AttachData = infoBaseList;
                    LogManager.WriteInfo(string.Format("[StudentApi:PostTask] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostTask] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                    // Task failures are written to both LogManager and YxStaticLoger, the last
                    // method in the class that does so for server rejections.
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostTask] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostTask] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostTask] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostTask] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostTask] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 学生评价推送
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostStudentThanks(string sessionId, int rewardType)
        {
            // Sends the student's reward for one session. The body is built from the two
            // arguments, not from a model class.
            ProcessResult result = new ProcessResult();

            try
            {
                // sessionId is placed unescaped in the path, so it must not contain a slash,
                // question mark or hash.
                string requestUrl = string.Format("{0}/v1/playbacks/{1}/reward", ServiceUrl(), sessionId);
                // sessionId goes both in the path and in the body, and the body is for example
                // {"sessionId":"s1","rewardType":2}.
                object o = new { sessionId, rewardType };
                // rewardType is sent as a plain number, and no range check is made on it here.
                string postDataStr = JsonHelper.SerializeObject(o);
                Hashtable headers = new Hashtable();

                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    // Success carries no data. Only Code changes.
                    result.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[StudentApi:PostStudentThanks] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    // Unlike the earlier methods, failures here are written only to LogManager and
                    // not to YxStaticLoger. The same is true for most methods from here on.
                    LogManager.WriteError(string.Format("[StudentApi:PostStudentThanks] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                // Transport failure: the stack trace goes into Message and into the LogManager
                // entry, which also receives the exception itself.
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostStudentThanks] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostStudentThanks] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取学情信息
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetJudgementAlready(string quavirixId)
        {
            // Fetches the already-submitted judgement for one playback. The id argument is the
            // only input.
            ProcessResult result = new ProcessResult();

            try
            {
                // quavirixId becomes a URL path segment without escaping, so it must not contain a
                // slash.
                string requestUrl = string.Format("{0}/v1/playbacks/{1}/judgement-already", ServiceUrl(), quavirixId);
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // GET with an empty data string and null headers, so the id in the path is the
                // whole request.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // StudentAlreadyJudege is the using alias for JObject, so AttachData is the
                    // raw JSON object and callers read fields by name, not through a typed model.
                    StudentAlreadyJudege info = JsonHelper.DeserializeToObject<StudentAlreadyJudege>(dataobj.data.ToString());
                    result.AttachData = info;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetJudgementAlready] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetJudgementAlready] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetJudgementAlready] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetJudgementAlready] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取用户名
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetUserNameInfo(string username)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                // username appears in the path here and again in the data string built below.
                string requestUrl = string.Format("{0}/v1/teachers/{1}/user-info", ServiceUrl(),username);
                // The request body is serialized from a fresh object that holds only username. The
                // same variable is then replaced by the server's answer.
                UsernameInfoConversion info = new UsernameInfoConversion();
                info.username = username;
                // The serialized object goes to the GET helper as its data string, so it is JSON
                // text rather than name=value pairs like the other GET methods send.
                string postDataStr = JsonHelper.SerializeObject(info);

                // GET with null headers. The server reply replaces info below only on code 0.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // info is overwritten with the parsed reply. The request object built above is
                    // discarded at this point.
                    info = JsonHelper.DeserializeToObject<UsernameInfoConversion>(dataobj.data.ToString());
                    // A success code with data that does not parse into UsernameInfoConversion is
                    // turned into a failure with Message "json error". MessageCode stays at its
                    // default, and the success log line below still runs.
                    if(info == null )
                    {
                        // Code is flipped back to Fail after it was set to success two lines
                        // earlier, so the last assignment wins.
                        result.Code = ResultCode.Fail;
                        // Only Message is set on this path. No LogManager error is written for it.
                        result.Message="json error";
                    }
                    else
                    {
                        // requestType and username are set on the client side after parsing, which
                        // overrides anything the server sent for these fields.
                        info.requestType = UserType.student;
                        // username is restored from the argument, so the returned object always
                        // names the user that was asked for, whatever the reply held.
                        info.username = username;
                    }
                    // Assigned on both branches, so on the json error path the caller gets Fail
                    // together with a null AttachData.
                    result.AttachData = info;
                    LogManager.WriteInfo(string.Format("[StudentApi:GetUserNameInfo] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetUserNameInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetUserNameInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetUserNameInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 不再提示接口
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostStudentCloseVideoHint(string teacherId)
        {
            // Tells the backend to stop showing a hint. The only input is teacherId.
            ProcessResult result = new ProcessResult();

            try
            {
                // The path has no teacher segment, so teacherId travels only in the body string.
                string requestUrl = string.Format("{0}/v1/users/close-window", ServiceUrl());
                // This sends a form-style string, teacherId=..., while the content type says JSON.
                // Do not change either side without checking what the backend accepts.
                string postDataStr = string.Format("teacherId={0}", teacherId);
                Hashtable headers = new Hashtable();

                // Posted with the JSON content type and null headers. Only code and msg of the
                // reply are used.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    // Success carries no data. The caller only learns that the server accepted the
                    // request.
                    result.Code = ResultCode.Sucess;

                    LogManager.WriteInfo(string.Format("[StudentApi:PostStudentCloseVideoHint] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostStudentCloseVideoHint] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostStudentCloseVideoHint] api failed,code ={0},msg:{1}", result.MessageCode, result.Message),e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostStudentCloseVideoHint] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 使用图片接口
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostUsedPic(UsedPictureInfo usedpic)
        {
            // The usedpic argument supplies both the path id and the body, so it must not be null.
            // A null argument throws inside the try and comes back as 9998.
            ProcessResult result = new ProcessResult();

            try
            {
                // quavirixId is used twice: as the unescaped path segment and again as a body
                // field.
                string requestUrl = string.Format("{0}/v1/playbacks/{1}/used-picture", ServiceUrl(),usedpic.quavirixId);
                // Only these five fields of UsedPictureInfo are sent, so any other members of that
                // class never reach the server.
                object o = new { usedpic.quavirixId, usedpic.pictureFrom, usedpic.sendTime, usedpic.questionId, usedpic.url };
                // Member names are taken from usedpic's members, so the JSON keys are quavirixId,
                // pictureFrom, sendTime, questionId and url.
                string postDataStr = JsonHelper.SerializeObject(o);
                Hashtable headers = new Hashtable();

                // Posted as JSON with null headers. Unlike the other POST methods above, the reply
                // data is parsed.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // Parsed into InfoModePicture, the same model PatchCollectPicInfo returns, so
                    // callers of both can share handling.
                    InfoModePicture info = JsonHelper.DeserializeJsonObj<InfoModePicture>(dataobj.data.ToString());
                    result.AttachData = info;

                    LogManager.WriteInfo(string.Format("[StudentApi:PostUsedPic] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostUsedPic] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostUsedPic] api failed,code ={0},msg:{1}", result.MessageCode, result.Message),e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostUsedPic] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 收藏图片接口
        /// </summary>
        /// <returns></returns>
        public ProcessResult PatchCollectPicInfo(string picId, long startTime, long endTime, string picUrl,int teacherScore)
        {
            // Updates one picture record with a time range and an optional score. The record is
            // chosen by picId.
            ProcessResult result = new ProcessResult();

            try
            {
                // picId picks the resource in the path and is repeated in the body.
                string requestUrl = string.Format("{0}/v1/session-resource/{1}/picture-info", ServiceUrl(),picId);

                // Declared as object so that either anonymous shape below can be assigned to it.
                object o;
                // teacherScore is sent only when it is above 0. Zero or a negative value leaves
                // the field out entirely instead of sending 0.
                if (teacherScore > 0)
                {
                    // For example, picId p1, startTime 10, endTime 20 and teacherScore 5 serialize
                    // to {"picId":"p1","startTime":10,"endTime":20,"teacherScore":5}.
                    o = new { picId, startTime, endTime, teacherScore };
                }
                else
                {
                    // With teacherScore 0 the same call sends
                    // {"picId":"p1","startTime":10,"endTime":20}, with no score key at all.
                    o = new { picId, startTime, endTime };
                }

                // startTime and endTime are longs and are written as JSON numbers, not strings.
                string postDataStr = JsonHelper.SerializeObject(o);
                Hashtable headers = new Hashtable();

                // A PATCH request: only the fields in the body are meant to change on the picture
                // record.
                ResponseData dataobj = baseHttper.HttpPatchInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // The updated record comes back as InfoModePicture and becomes AttachData.
                    InfoModePicture info = JsonHelper.DeserializeJsonObj<InfoModePicture>(dataobj.data.ToString());
                    result.AttachData = info;

                    LogManager.WriteInfo(string.Format("[StudentApi:PatchCollectPicInfo] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PatchCollectPicInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PatchCollectPicInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PatchCollectPicInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取课程
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetTimetable(long start, long end)
        {
            // Loads the student's lessons in the range from start to end. The range is the only
            // input apart from the session cookies.
            ProcessResult result = new ProcessResult();

            try
            {
                // The only v2 path in this class. Every other method calls a v1 endpoint.
                string requestUrl = string.Format("{0}/v2/lessons/timetable", ServiceUrl());
                // start and end are sent as raw long values in the query. The unit, such as
                // seconds or milliseconds, must match what the timetable endpoint expects.
                string postDataStr = string.Format("startTime={0}&endTime={1}", start, end);
                Hashtable headers = new Hashtable();

                // GET with null headers. The range travels in the data string built above.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // DeserializeJsonToList may return null for empty data, and unlike
                    // GetTeacherTimeTable this method does not replace null with an empty list.
                    List<TimeTableMeta> infoBaseList =  JsonHelper.DeserializeJsonToList<TimeTableMeta>(dataobj.data.ToString());
                    // Stored without a null check, so on success AttachData can be null when the
                    // parse yields nothing.
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetTimetable] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetTimetable] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTimetable] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTimetable] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取关系信息
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetRelationshipInfo(int shipType)
        {
            // Lists teachers filtered by one relationship type. The integer is formatted straight
            // into the query.
            ProcessResult result = new ProcessResult();

            try
            {
                // shipType goes into the query string inside the URL itself, so postDataStr stays
                // empty.
                string requestUrl = string.Format("{0}/v1/teachers/relationship/list?boundRelationship={1}", ServiceUrl(),shipType);
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // The data string is empty because the filter is already part of requestUrl.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // DeserializeJsonToList gives a List<RelationshipInfo>, stored without a null
                    // check.
                    List<RelationshipInfo> infoBaseList = JsonHelper.DeserializeJsonToList<RelationshipInfo>(dataobj.data.ToString());
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetRelationshipInfo] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetRelationshipInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetRelationshipInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetRelationshipInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取老师的预约时间
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetTeacherFreeperiod(string teacherId)
        {
            // Loads one teacher's exact free periods. The teacher is named only in the path.
            ProcessResult result = new ProcessResult();

            try
            {
                // teacherId is inserted unescaped, so it must not contain a slash or a query
                // character.
                string requestUrl = string.Format("{0}/v1/teachers/{1}/free-period/exact", ServiceUrl(),teacherId);
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // GET with an empty data string and null headers.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // On success AttachData is a dictionary from a string key to a list of
                    // free-time slots, exactly as the server returns it.
                    Dictionary<string, List<TeaFreeTime>> infoBaseList = JsonHelper.DeserializeJsonObj<Dictionary<string, List<TeaFreeTime>>>(dataobj.data.ToString());
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetTeacherFreeperiod] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetTeacherFreeperiod] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTeacherFreeperiod] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTeacherFreeperiod] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 约课
        /// </summary>
        /// <returns></returns>
        public ProcessResult PostAppointmentsLightweight(AppointmentsLightweight alw)
        {
            // Books a lesson from a lightweight appointment model. The caller builds the whole
            // request object.
            ProcessResult result = new ProcessResult();

            try
            {
                string requestUrl = string.Format("{0}/v1/appointments/light-weight", ServiceUrl());
                // The whole AppointmentsLightweight object is serialized, so every public member
                // becomes a body field.
                string postDataStr = JsonHelper.SerializeObject(alw);
                Hashtable headers = new Hashtable();

                // Posted as JSON with null headers. Only code and msg of the reply are read.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if(dataobj.code == 0)
                {
                    // The reply's data field is not read, so a booking success returns nothing
                    // beyond Code.
                    result.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[StudentApi:PostAppointmentsLightweight] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostAppointmentsLightweight] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostAppointmentsLightweight] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostAppointmentsLightweight] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 正式课预约课程
        /// </summary>
        public ProcessResult PostNormalSubscribeclass(SubscribeClass instance)
        {
            // The parameter named instance hides the static singleton field inside this method, so
            // instance here is the SubscribeClass, not the StudentApi.
            ProcessResult result = new ProcessResult();

            try
            {
                // A fixed path. Everything that identifies the booking is in the body.
                string requestUrl = string.Format("{0}/v1/formal-lessons", ServiceUrl());
                // The SubscribeClass argument is serialized as the whole body. A null argument
                // goes to JsonHelper as is.
                string postDataStr = JsonHelper.SerializeObject(instance);
                Hashtable headers = new Hashtable();

                // Posted as JSON with null headers. Only code and msg of the reply are read.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    LogManager.WriteInfo(string.Format("[StudentApi:PostNormalSubscribeclass] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PostNormalSubscribeclass] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostNormalSubscribeclass] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PostNormalSubscribeclass] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 学生 预约课程 预约提示接口
        /// </summary>
        public ProcessResult GetStuAppointmentInfo()
        {
            // Reads the prompt flags for booking and sends no input of its own.
            ProcessResult result = new ProcessResult();

            try
            {
                string requestUrl = string.Format("{0}/v1/appointments/info", ServiceUrl());
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // GET with an empty data string and null headers. The reply's data holds one
                // object.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);
                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // The result is a single StuAppointmentFlag object, not a list.
                    StuAppointmentFlag infoBaseList = JsonHelper.DeserializeJsonObj<StuAppointmentFlag>(dataobj.data.ToString());
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetStuAppointmentInfo] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetStuAppointmentInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetStuAppointmentInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetStuAppointmentInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// Fetches a teacher's timetable for the given start and end range. Start and end use the
        /// same query format as GetTimetable.
        /// </summary>
        public ProcessResult GetTeacherTimeTable(string teacherId, long start, long end)
        {
            // Mirrors GetTimetable for one teacher. The path picks the teacher and the data string
            // carries the range.
            ProcessResult result = new ProcessResult();

            try
            {
                // A v1 path, unlike the v2 timetable of GetTimetable. teacherId is inserted
                // unescaped.
                string requestUrl = string.Format("{0}/v1/teachers/{1}/timetable", ServiceUrl(),teacherId);
                string postDataStr = string.Format("startTime={0}&endTime={1}", start, end);
                Hashtable headers = new Hashtable();

                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // DeserializeJsonToList returns a List<TeaTimeTable> or null, and the null
                    // case is handled next.
                    List<TeaTimeTable> infoBaseList = JsonHelper.DeserializeJsonToList<TeaTimeTable>(dataobj.data.ToString());

                    // A null result is swapped for an empty list, so on success AttachData is
                    // never null and callers can loop over it directly.
                    if(infoBaseList == null)
                    {
                        infoBaseList = new List<TeaTimeTable>();
                    }

                    // Callers can cast AttachData to List<TeaTimeTable> and iterate it without a
                    // null test.
                    result.AttachData = infoBaseList;

                    // The log tag says GetTeaTimeTable rather than the method name, so search the
                    // logs for that text.
                    LogManager.WriteInfo(string.Format("[StudentApi:GetTeaTimeTable] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetTeaTimeTable] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTeaTimeTable] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTeaTimeTable] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 学生 根据teacherId 查询可预约时间段(后台返回的是连续的时间段)
        /// </summary>
        public ProcessResult GetTeaAvailablePeriods(string teacherId)
        {
            // Loads one teacher's bookable periods and pairs them with that teacher's id.
            ProcessResult result = new ProcessResult();

            try
            {
                // teacherId is both the path segment here and the id stored in the wrapper below.
                string requestUrl = string.Format("{0}/v1/teachers/{1}/available-periods", ServiceUrl(),teacherId);
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // GET with an empty data string and null headers.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // The list is wrapped together with the teacherId that was asked for, because
                    // the server reply does not carry the teacher. The wrapped list may be null.
                    TeaAvailablePeriodList tlist = new TeaAvailablePeriodList();
                    List<TeaAvailablePeriod> infoBaseList = JsonHelper.DeserializeJsonToList<TeaAvailablePeriod>(dataobj.data.ToString());
                    // The id comes from the argument, not from the reply, so it always matches the
                    // request this result answers.
                    tlist.teacherId = teacherId;
                    tlist.teaAvailablePeriods = infoBaseList;
                    // AttachData is the TeaAvailablePeriodList wrapper, not the bare list, so
                    // callers cast to the wrapper type.
                    result.AttachData = tlist;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetTeaAvailablePeriods] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetTeaAvailablePeriods] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTeaAvailablePeriods] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetTeaAvailablePeriods] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取关注人信息
        /// </summary>
        public ProcessResult GetFollowerInfo()
        {
            // Reads the follower information of the logged-in user. No input is sent besides the
            // cookies.
            ProcessResult result = new ProcessResult();

            try
            {
                string requestUrl = string.Format("{0}/v1/user-center/follower-info", ServiceUrl());
                string postDataStr = "";
                Hashtable headers = new Hashtable();

                // GET with an empty data string and null headers. The reply holds one FollowerInfo
                // object.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);
                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // A single FollowerInfo object, not a list.
                    FollowerInfo infoBaseList = JsonHelper.DeserializeJsonObj<FollowerInfo>(dataobj.data.ToString());
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetFollowerInfo] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetFollowerInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetFollowerInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetFollowerInfo] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取ks上传配置
        /// </summary>
        public ProcessResult GetKsConfig(string key)
        {
            // Fetches an upload post policy. The only optional input is a key prefix.
            ProcessResult result = new ProcessResult();

            try
            {
                string requestUrl = string.Format("{0}/v1/config/ks3/authorization/post-policy", ServiceUrl());
                // Starts empty, so a key such as abc with no slash, or a null key, sends no
                // parameters. A key such as img/2 gives keyPrefix=img/2.
                string postDataStr = "";
                // keyPrefix is sent only for a non-empty key that contains a slash. Any other key
                // requests the policy with no prefix.
                if (!string.IsNullOrEmpty(key) && key.Contains("/"))
                {
                    // The key is appended without URL encoding. A slash is required for it to be
                    // sent at all.
                    postDataStr = "keyPrefix=" + key;
                }

                Hashtable headers = new Hashtable();

                // GET with null headers. The data string is either empty or the single keyPrefix
                // pair.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);
                if (dataobj.code == 0)
                {
                    // No LogManager line is written on success here, unlike most methods.
                    result.Code = ResultCode.Sucess;

                    // AttachData becomes a KsConfig, or whatever DeserializeToObject returns for
                    // the data.
                    KsConfig info = JsonHelper.DeserializeToObject<KsConfig>(dataobj.data.ToString());
                    result.AttachData = info;
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    // Written only to YxStaticLoger. The check after the try writes a second
                    // YxStaticLoger line for this same failure.
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:GetKsConfig] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                // This method does not log inside the catch blocks. The single check after the try
                // reports any failure once.
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                // Neither log is written here. The check after the try reports it, with the stack
                // trace as its text.
                result.Message = e.StackTrace;
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                // Same as the WebException case, except that MessageCode is 9998.
                result.Message = e.StackTrace;
            }

            // Runs for backend failures as well as both exception cases. A backend failure is
            // therefore logged twice, here and in the else branch above.
            if (result.Code != ResultCode.Sucess)
            {
                // For exceptions, Message is the stack trace, because these catch blocks never
                // store e.Message.
                YxStaticLoger.Instance.Log(string.Format("studentApi GetKsConfig error, MessageCode={0}, Message={1}", result.MessageCode, result.Message));
            }

            return result;
        }

        /// <summary>
        /// Sends urldata as JSON. On success AttachData holds the KsToUrlData returned by the
        /// server. It logs only to YxStaticLoger.
        /// </summary>
        public ProcessResult PostKsUrl(KsPostUrlsData urldata)
        {
            // Exchanges upload data for URLs. The only input is the urldata model, serialized in
            // full.
            ProcessResult result = new ProcessResult();

            try
            {
                // A fixed path. What is asked for is carried entirely in the body.
                string requestUrl = string.Format("{0}/v1/config/ks3/authorization/urls", ServiceUrl());

                // Every field JsonHelper writes for KsPostUrlsData goes into the body.
                string postDataStr = JsonHelper.SerializeObject(urldata);
                Hashtable headers = new Hashtable();

                // Posted as JSON with null headers. Unlike most POST methods here, the reply data
                // is parsed.
                ResponseData dataobj = baseHttper.HttpPostInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // No LogManager line is written on success, matching GetKsConfig.
                    KsToUrlData info = JsonHelper.DeserializeToObject<KsToUrlData>(dataobj.data.ToString());
                    result.AttachData = info;
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    // Server rejections go only to YxStaticLoger, with the server message.
                    YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostKsUrl] api failed,code ={0},msg={1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                // The log gets e.Message while the caller gets the stack trace in Message.
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostKsUrl] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                YxStaticLoger.Instance.Log(string.Format("[StudentApi:PostKsUrl] api failed,code ={0},msg={1}", result.MessageCode, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取网关 房间服务器  ks服务器
        /// </summary>
        public ProcessResult GetGateServeList()
        {
            // Loads the list of gateway entries. No input is sent besides the cookies.
            ProcessResult result = new ProcessResult();

            try
            {
                // A fixed configuration path. Only the test flag can change the host.
                string requestUrl = string.Format("{0}/v1/config/gates", ServiceUrl());
                string postDataStr = "";

                // GET with an empty data string and null headers.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // Parsed straight into a List<GateObj>, so AttachData is a list of gateway
                    // entries.
                    List<GateObj> infoBaseList = JsonHelper.DeserializeToObject<List<GateObj>>(dataobj.data.ToString());
                    // Stored without a null check, so a reply with no list gives AttachData as
                    // whatever the parse returned.
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetGateServeList] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetGateServeList] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetGateServeList] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetGateServeList] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取联系人列表
        /// </summary>
        public ProcessResult GetContactsStudentRPC(long startTime,int size = 20)
        {
            // Loads one page of contacts that starts at startTime. size defaults to 20 per page.
            ProcessResult result = new ProcessResult();

            // Same request and result pattern as the other GET methods. The paging values go in
            // the data string.
            try
            {
                // A fixed path. Paging is controlled only by startTime and size.
                string requestUrl = string.Format("{0}/v1/messages/contacts-rpc", ServiceUrl());
                string postDataStr = "";
                // Because postDataStr starts empty, this builds for example startTime=0&size=20.
                postDataStr += string.Format("startTime={0}&size={1}",startTime,size);

                // GET with null headers, carrying the two paging values built above.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);
                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // One page comes back as List<ContactsStudentRPC>. Nothing here checks for the
                    // last page, so the caller decides when to stop asking.
                    List<ContactsStudentRPC> infoBaseList = JsonHelper.DeserializeToObject<List<ContactsStudentRPC>>(dataobj.data.ToString());
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetContactsStudentRPC] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetContactsStudentRPC] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetContactsStudentRPC] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetContactsStudentRPC] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取聊天记录
        /// </summary>
        public ProcessResult GetRecordsRPC(string username, long startTime, int limit = 30,bool isprev = true)
        {
            // Loads one page of chat records with one user, read either before or after startTime.
            ProcessResult result = new ProcessResult();

            try
            {
                // username is the unescaped path segment that picks the conversation.
                string requestUrl = string.Format("{0}/v1/messages/records-rpc/{1}", ServiceUrl(),username);
                string postDataStr = "";
                // isprev selects order=prev, which reads messages before startTime. false sends
                // order=next. All other parameters are the same in both branches.
                if (isprev)
                {
                    // For example, startTime 1000 with the default limit gives
                    // startTime=1000&limit=30&order=prev.
                    postDataStr += string.Format("startTime={0}&limit={1}&order=prev", startTime, limit);
                }
                else
                {
                    // The same values with isprev false give startTime=1000&limit=30&order=next.
                    postDataStr += string.Format("startTime={0}&limit={1}&order=next", startTime, limit);
                }

                // GET with null headers. The data string is one of the two forms above.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, postDataStr, null, cookies, 1);
                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // One page of records comes back as List<ChatRecordsRPC>. The method does not
                    // sort or filter it.
                    List<ChatRecordsRPC> infoBaseList = JsonHelper.DeserializeToObject<List<ChatRecordsRPC>>(dataobj.data.ToString());
                    result.AttachData = infoBaseList;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetRecordsRPC] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetRecordsRPC] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetRecordsRPC] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetRecordsRPC] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 上课规则弹窗不再提示
        /// </summary>
        /// <returns></returns>
        public ProcessResult PutClassRuleNotify()
        {
            // Turns off the class rule popup through the notify endpoint. The call takes no
            // arguments.
            ProcessResult result = new ProcessResult();

            try
            {
                // The notify path is generic. The body chooses which notice is switched off.
                string requestUrl = string.Format("{0}/v1/user-center/notify", ServiceUrl());
                // notifyType 3 is the value this call uses to turn off the class rule popup. Other
                // values are not set by this method.
                object obj = new { notifyType = 3 };
                // Serializes to {"notifyType":3}.
                string postDataStr = JsonHelper.SerializeObject(obj);

                // The only PUT in the class. The body goes with the JSON content type and null
                // headers.
                ResponseData dataobj = baseHttper.HttpPutInJson<ResponseData>(requestUrl, postDataStr, BaseHttpRequest.JsonContentType, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    // Success carries no data. Only Code changes.
                    result.Code = ResultCode.Sucess;

                    LogManager.WriteInfo(string.Format("[StudentApi:PutClassRuleNotify] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:PutClassRuleNotify] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }

            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PutClassRuleNotify] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:PutClassRuleNotify] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }

        /// <summary>
        /// 获取上课规则
        /// </summary>
        /// <returns></returns>
        public ProcessResult GetClassRules()
        {
            // Reads the class rules as raw JSON. No input is sent besides the cookies.
            ProcessResult result = new ProcessResult();

            try
            {
                // A fixed configuration path. Only the test flag can change the host.
                string requestUrl = string.Format("{0}/v1/config/class-rules", ServiceUrl());
                // Passes null as the request data instead of an empty string like the other GET
                // methods. BaseHttpRequest must accept null here.
                ResponseData dataobj = baseHttper.HttpGetInJson<ResponseData>(requestUrl, null, null, cookies, 1);

                if (dataobj.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // StudentClassRules is the using alias for JObject, like StudentAlreadyJudege,
                    // so AttachData is raw JSON. The local named instance hides the static
                    // singleton field here.
                    StudentClassRules instance = JsonHelper.DeserializeToObject<StudentClassRules>(dataobj.data.ToString());
                    // Stored without a null check. Callers read rule fields from the JObject by
                    // name.
                    result.AttachData = instance;

                    LogManager.WriteInfo(string.Format("[StudentApi:GetClassRules] api success"));
                }
                else
                {
                    result.MessageCode = dataobj.code;
                    result.Code = ResultCode.Fail;
                    result.Message = dataobj.msg;
                    LogManager.WriteError(string.Format("[StudentApi:GetClassRules] api failed,code ={0},msg:{1}", result.MessageCode, result.Message));
                }
            }
            catch (WebException e)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetClassRules] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            catch (System.Exception e)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = e.StackTrace;
                LogManager.WriteError(string.Format("[StudentApi:GetClassRules] api failed,code ={0},msg:{1}", result.MessageCode, result.Message), e);
            }
            return result;
        }
    }
}
