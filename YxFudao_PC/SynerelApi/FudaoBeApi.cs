/*
 * Wraps the tutoring backend's HTTP endpoints as static calls. Each method builds its URL from
 * GetFudaoBeUrl and an endpoint path, and puts its input in a JSON body or a query string. Most of
 * them send through FudaoBeSyncHttpRequest, and on success they turn the envelope's data payload
 * into a typed object stored in finaleObj. Code -100 marks a reply that could not be parsed, and
 * -200 marks a payload that was empty or failed to deserialize. When a reply reports an invalid
 * cookie, FudaoBeSyncHttpRequest logs in again through SetSession, using the session data kept in
 * Global, and then sends the request again. SetSession stores the returned identity and token back
 * into Global fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// The class holds no state of its own. All shared state is in Global: SetSession writes the
    /// user fields, FudaoBeSyncHttpRequest reads g_oLoginSessionData, and the task and classroom
    /// calls read g_sessionId and g_peerId.
    /// </summary>
    public class FudaoBeApi
    {
        public static string GetFudaoBeUrl()
        {
            string url = "http://tutoring-be.example";
            // The lookup is wrapped so that a missing or unreadable setting still leaves a usable
            // default. The exception is dropped without logging.
            try
            {
                url = ConfigurationHelper.getSetting("SYNEREL_BE_URL");
            }
            catch (Exception ex)
            {
                url = "http://tutoring-be.example";
            }
            // This covers a setting that exists but is blank, which the catch above would not see.
            if (string.IsNullOrEmpty(url)) url = "http://tutoring-be.example";
            if (Global.IsTestEnv())
                url = url.Replace("http://", "http://test");
            return url;
        }
        #region 用户登录
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="sessiondata"></param>
        /// <param name="responsedata"></param>
        /// <returns></returns>
        public static bool SetSession(UserLoginSessionData sessiondata, ref LoginSessionResponseData responsedata)
        {
            // A null request returns false without assigning responsedata, so the caller's object
            // is left exactly as it was passed in.
            if (sessiondata == null) return false;
            // Login posts directly with BaseHttp instead of using FudaoBeSyncHttpRequest. That
            // helper calls SetSession when it sees an invalid cookie, so going through it here
            // would let a failed login call itself again.
            string url = string.Format("{0}/v2/users/sessions", GetFudaoBeUrl());
            string paramstr = JsonHelper.SerializeObject(sessiondata);
            // Only the user type and username are logged, not the rest of the serialized session
            // body.
            TalveLix.Log.LogManager.WriteInfo(string.Format("登录信息:{0},用户名:{1}", sessiondata.userType, sessiondata.username));
            List<UtilityHelper.KeyValue<string, string>> tcookies = new List<UtilityHelper.KeyValue<string, string>>();
            tcookies.Add(new UtilityHelper.KeyValue<string, string>("Device-Type", sessiondata.deviceType.ToString()));
            string tcontent = UtilityHelper.BaseHttp.SyncPost(url, paramstr, "application/json;charset=UTF-8", null);
            // The JSON envelope is parsed by the parser shared with TeacherFlatApi. A null result
            // means the reply could not be read as an envelope at all.
            HttpResponseResult finalreuslt = TeacherFlatApi.GetHttpResonseResultFromJson(tcontent);
            // An unreadable reply gives the caller a fresh response object with code -200 and a
            // false return, so it can be told apart from a server-reported failure.
            if (finalreuslt == null)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = -200;
                return false;
            }
            // On a server-reported failure, the server's code is copied into responsedata so the
            // caller can see why the login was refused.
            if (finalreuslt.CurrentErrorType != ErrorCode.SUCCESS)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = finalreuslt.code;
                TalveLix.Log.LogManager.WriteError(string.Format("SetSession 失败！"));
                return false;
            }
            try
            {
                // If the envelope succeeds but carries no data, the method still returns true. In
                // that case responsedata keeps the caller's value and none of the Global fields
                // change.
                if (finalreuslt.data != null)
                {
                    // The deserialized object replaces the caller's instance entirely. Its code is
                    // then overwritten with the envelope's code, not any code inside data.
                    responsedata = JsonHelper.DeserializeToObject<LoginSessionResponseData>(finalreuslt.data.ToString());
                    responsedata.code = finalreuslt.code;
                    // 缓存到内存中
                    Global.g_userId = responsedata.id;
                    Global.g_type = responsedata.type;
                    Global.g_subject = responsedata.subject;
                    Global.g_token = responsedata.token;
                    Global.g_userName = responsedata.username;
                    YxStaticLoger.Instance.LogWithType("synerel_be_login", "synerel_be login token received");
                }
                return true;
            }
            catch (Exception exp)
            {
                // Exceptions from deserializing or from the caching steps end here with a false
                // return. Any Global fields assigned before the throw keep their new values.
                TalveLix.Log.LogManager.WriteError(string.Format("SetSession 异常!Exception:{0}{1}", exp.Message, exp));
                return false;
            }
        }
        #endregion

        /// <summary>
        /// sayHi 方式
        /// </summary>
        /// <param name="hidata"></param>
        /// <returns></returns>
        public static HttpResponseResult PostHiData(SayHiData hidata)
        {
            // Sends the hi payload as a JSON POST. The raw envelope is returned without any typed
            // finaleObj, so callers read data themselves.
            string turl = string.Format("{0}/v1/user-center/hi", GetFudaoBeUrl());
            string param = JsonHelper.SerializeObject(hidata);
            // Like most calls in this class, this allows up to 3 attempts. Only unparsable replies
            // and invalid-cookie replies cause another attempt.
            HttpResponseResult result = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            return result;
        }
        /// <summary>
        ///  user-信息记录包括用户名、昵称、金豆数目、上课时间记录
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetFollowerInfo()
        {
            // A GET with no query. The payload is left untyped in data for the caller to read.
            string turl = string.Format("{0}/v1/user-center/follower-info", GetFudaoBeUrl());
            HttpResponseResult result = FudaoBeSyncHttpRequest(turl, "", HttpRequestType.Get, 3);
            return result;
        }

        /// <summary>
        /// 获取用户的基本信息,包括昵称等
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetBasicInfo()
        {
            // Basic profile fetch, using the pattern most getters below repeat: send, test for
            // success and non-empty data, deserialize into finaleObj, and set -200 when that
            // yields null.
            string turl = string.Format("{0}/v1/user-center/basic-info", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            // Both conditions are needed. A success envelope whose data prints as an empty string
            // skips deserialization and keeps its original code.
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<BasicInfo_Be>(thttpresult.data.ToString());
                // Marking a null parse as -200 changes CurrentErrorType, so callers that only test
                // for SUCCESS will not use the missing object.
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            else
                TalveLix.Log.LogManager.WriteError(string.Format("学生端，GetBasicInfo获取用户的基本信息失败！"));
            return thttpresult;
        }

        /// <summary>
        /// 获取用户课程表
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTimetable(long start, long end)
        {
            string turl = string.Format("{0}/v3/lessons/timetable", GetFudaoBeUrl());
            // The range goes in the query string. For example, start=1000 and end=2000 give
            // "startTime=1000&endTime=2000".
            string param = string.Format("startTime={0}&endTime={1}", start, end);
            HttpResponseResult thttpreuslt = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpreuslt.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpreuslt.data.ToString()))
            {
                // The timetable payload is an array, so it is read as a list of TimeTableMeta and
                // the whole list is stored in finaleObj.
                thttpreuslt.finaleObj = JsonHelper.DeserializeJsonToList<TimeTableMeta>(thttpreuslt.data.ToString());
                if (thttpreuslt.finaleObj == null)
                    thttpreuslt.code = -200;
            }
            else
                TalveLix.Log.LogManager.WriteError(string.Format("学生端，获取课表GetTimetable失败！"));
            return thttpreuslt;
        }

        /// <summary>
        /// Pages through study-bean records by offset and page size, returning the first 20 by
        /// default. It calls the same endpoint as GetAccountDoudouRecord but hands back the
        /// BeanRecordData object directly. Unlike its neighbours, it writes no error log on
        /// failure.
        /// </summary>
        public static HttpResponseResult GetBeenRecords(int start = 0, int limit = 20)
        {
            string turl = string.Format("{0}/v1/payments/study-beans/records", GetFudaoBeUrl());
            string param = string.Format("start={0}&limit={1}", start, limit);
            HttpResponseResult thttpreuslt = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpreuslt.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpreuslt.data.ToString()))
            {
                thttpreuslt.finaleObj = JsonHelper.DeserializeJsonObj<BeanRecordData>(thttpreuslt.data.ToString());
                if (thttpreuslt.finaleObj == null)
                    thttpreuslt.code = -200;
            }
            return thttpreuslt;
        }
        /// <summary>
        /// 学生端提交课堂打分接口
        /// </summary>
        /// <param name="jmfromstu"></param>
        /// <returns></returns>
        public static HttpResponseResult PostJudgement(JudgeMentFromStu jmfromstu)
        {
            // A null request or missing session id returns a default-constructed result without
            // sending anything. Its code is whatever HttpResponseResult starts with, not the -100
            // used for transport failures.
            if (jmfromstu == null || string.IsNullOrEmpty(jmfromstu.sessionId))
                return new HttpResponseResult();
            // The session id goes into the path, and because the whole object is serialized, it is
            // also in the body.
            string turl = string.Format("{0}/v1/playbacks/{1}/judgement", GetFudaoBeUrl(), jmfromstu.sessionId);
            string param = JsonHelper.SerializeObject(jmfromstu);
            HttpResponseResult result = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            return result;
        }

        /// <summary>
        /// 学生端提交学豆消费信息
        /// </summary>
        /// <param name="payinfo"></param>
        /// <returns></returns>
        public static HttpResponseResult PostPayBean(PayBean payinfo)
        {
            // Same guard as PostJudgement: without a session id, no request is sent.
            if (payinfo == null || string.IsNullOrEmpty(payinfo.sessionId))
                return new HttpResponseResult();
            // The payoff endpoint is keyed by the session id in the path, and the full PayBean
            // goes as JSON.
            string turl = string.Format("{0}/v1/playbacks/{1}/payoff", GetFudaoBeUrl(), payinfo.sessionId);
            string param = JsonHelper.SerializeObject(payinfo);
            HttpResponseResult result = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            return result;
        }

        /// <summary>
        /// 学生端-使用图片的统计接口
        /// </summary>
        /// <param name="usedpic"></param>
        /// <returns></returns>
        public static HttpResponseResult PostUsedPicture(UsedPictureInfo usedpic)
        {
            // The picture report requires quavirixId, because that id becomes the path segment.
            if (usedpic == null || string.IsNullOrEmpty(usedpic.quavirixId))
                return new HttpResponseResult();
            string turl = string.Format("{0}/v1/playbacks/{1}/used-picture", GetFudaoBeUrl(), usedpic.quavirixId);
            // Only these five fields are copied into an anonymous object, so anything else on
            // UsedPictureInfo is left out of the body.
            var inputParamObj = new { quavirixId = usedpic.quavirixId, pictureFrom = usedpic.pictureFrom, sendTime = usedpic.sendTime, questionId = usedpic.questionId, url = usedpic.url };
            string param = JsonHelper.SerializeObject(inputParamObj);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is read as an InfoModePicture, and a null parse is turned into -200 as
                // elsewhere.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 学生端：课堂结束感谢
        /// </summary>
        /// <param name="sessionThanks"></param>
        /// <returns></returns>
        public static HttpResponseResult PostQUAVIRIXSessionIdThanks(QUAVIRIXSessionIdThanks sessionThanks)
        {
            // Only a null session id is rejected here. An empty string passes and produces a path
            // with an empty segment, such as ".../playbacks//reward".
            if (sessionThanks.sessionId == null)
                return new HttpResponseResult();
            string turl = string.Format("{0}/v1/playbacks/{1}/reward", GetFudaoBeUrl(), sessionThanks.sessionId);
            // The body carries just the session id and reward type.
            var sessionsParam = new { sessionId = sessionThanks.sessionId, rewardType = sessionThanks.rewardType };
            string param = JsonHelper.SerializeObject(sessionsParam);
            HttpResponseResult finalreuslt = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            if (finalreuslt.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(finalreuslt.data.ToString()))
            {
                // The reply is not deserialized. finaleObj receives the raw data object as it came
                // from the envelope parser.
                finalreuslt.finaleObj = finalreuslt.data;
                if (finalreuslt.finaleObj == null)
                    finalreuslt.code = -200;
            }
            return finalreuslt;
        }

        /// <summary>
        /// SyncTokenHolderServer PATCH 请求的方式收藏图片时候，通知服务器另外添加的url
        /// </summary>
        /// <param name="stucollectpic"></param>
        /// <returns></returns>
        public static HttpResponseResult PatchCollectPicInfo(StuCollectPicInfo stucollectpic)
        {
            // No request is sent without a picture id, because it forms the resource path.
            if (stucollectpic == null || string.IsNullOrEmpty(stucollectpic.picId))
                return new HttpResponseResult();
            string turl = string.Format("{0}/v1/session-resource/{1}/picture-info", GetFudaoBeUrl(), stucollectpic.picId);
            string param = JsonHelper.SerializeObject(stucollectpic);
            // This is the only call in the class that uses PATCH. The body is the full serialized
            // StuCollectPicInfo.
            HttpResponseResult result = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Patch, 3);
            return result;
        }

        /// <summary>
        ///获取暂存数据供教室回放接口使用
        /// </summary>
        /// <param name="trequestparam"></param>
        /// <returns></returns>
        public static HttpResponseResult GetPlayBackList(PlayBackDataRequestParam trequestparam)
        {
            // Lists playbacks, using paging and filter values taken from the request object's
            // GetParamStr.
            string turl = string.Format("{0}/v2/playbacks/list", GetFudaoBeUrl());
            string param = "";
            // A null request means an unfiltered call with an empty query.
            if (trequestparam != null)
                param = trequestparam.GetParamStr;
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // This uses Newtonsoft directly with no try block, so a malformed payload throws
                // out of this method instead of becoming -200.
                RootObject trootdata = Newtonsoft.Json.JsonConvert.DeserializeObject<RootObject>(thttpresult.data.ToString());
                // When the caller passed no request, an empty one is created so the results and
                // total have somewhere to live.
                if (trequestparam == null)
                    trequestparam = new PlayBackDataRequestParam(0, 0, null);
                trequestparam.total = trootdata.total;
                // Each server row is copied field by field. The string fields type, startTime,
                // endTime and both scores are converted with int.Parse or long.Parse, so a
                // non-numeric value throws.
                for (int i = 0; i < trootdata.playbacks.Count; i++)
                {
                    PlayBackResultData tpbr = new PlayBackResultData();
                    tpbr.sessionId = trootdata.playbacks[i].sessionId;
                    tpbr.type = int.Parse(trootdata.playbacks[i].type);
                    tpbr.studentId = trootdata.playbacks[i].studentId;
                    tpbr.studentName = trootdata.playbacks[i].studentName;
                    tpbr.teacherId = trootdata.playbacks[i].teacherId;
                    tpbr.teacherFamilyName = trootdata.playbacks[i].teacherFamilyName;
                    tpbr.startTime = long.Parse(trootdata.playbacks[i].startTime);
                    tpbr.endTime = long.Parse(trootdata.playbacks[i].endTime);
                    tpbr.url = trootdata.playbacks[i].url;
                    tpbr.imageUrl = trootdata.playbacks[i].imageUrl;
                    tpbr.studentJudgementScore = int.Parse(trootdata.playbacks[i].studentJudgementScore);
                    tpbr.studentJudgementComment = trootdata.playbacks[i].studentJudgementComment;
                    tpbr.teacherJudgementScore = int.Parse(trootdata.playbacks[i].teacherJudgementScore);
                    tpbr.teacherJudgementComment = trootdata.playbacks[i].teacherJudgementComment;
                    tpbr.lessonId = trootdata.playbacks[i].lessonId;
                    tpbr.lessonName = trootdata.playbacks[i].lessonName;
                    tpbr.teacherAvatar = trootdata.playbacks[i].teacherAvatar;
                    tpbr.subjectText = trootdata.playbacks[i].subjectText;
                    // The result list is created only when the first row arrives. New rows are
                    // appended, so a caller that reuses the same request object keeps the rows
                    // from earlier pages.
                    if (trequestparam.PlayBackResult == null)
                        trequestparam.PlayBackResult = new List<PlayBackResultData>();
                    trequestparam.PlayBackResult.Add(tpbr);
                }
                // An empty playbacks array on a fresh request leaves PlayBackResult null. For
                // example, total 0 with no rows returns code -200 even though the server reported
                // success.
                if (trequestparam.PlayBackResult == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = trequestparam;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取回放统计数据
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetPlayBackCount()
        {
            // Playback statistics, fetched by GET with no query.
            string turl = string.Format("{0}/v2/playbacks/stat", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // Here a deserialization exception is caught and turned into code -200. The
                // exception itself is not logged.
                try
                {
                    PlayBackCount trootdata = Newtonsoft.Json.JsonConvert.DeserializeObject<PlayBackCount>(thttpresult.data.ToString());
                    thttpresult.finaleObj = trootdata;
                }
                catch (Exception texp)
                {
                    thttpresult.code = -200;
                }
            }
            return thttpresult;
        }

        /// <summary>
        /// 修改录播视频的会话ID，获取有效下载地址接口
        /// </summary>
        /// <param name="ListSessionId"></param>
        /// <returns></returns>
        public static HttpResponseResult GetPlayBackVideo(videoSessionids ListSessionId)
        {
            //判断条件有问题的也要返回给用户
            if (ListSessionId == null)
                return new HttpResponseResult();
            // The session ids are posted as JSON, and the reply is a list of download entries.
            string turl = string.Format("{0}/v1/playbacks/fetch-playbacks-info", GetFudaoBeUrl());
            string param = JsonHelper.SerializeObject(ListSessionId);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // A null list marks the result as -200. Otherwise the list itself becomes
                // finaleObj.
                List<PlayBackVideoDownLoadData> actitems = JsonHelper.DeserializeJsonToList<PlayBackVideoDownLoadData>(thttpresult.data.ToString());
                if (actitems == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = actitems;
            }
            return thttpresult;
        }
        /// <summary>
        /// 获取学生最近在本次课的打分情况
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetStudentRecentJudgement(string sessionID)
        {
            if (sessionID == null)
                return new HttpResponseResult();
            // The session id appears twice: as a path segment and as a sessionId query parameter.
            string turl = string.Format("{0}/v1/playbacks/{1}/recent-judgement", GetFudaoBeUrl(), sessionID);
            string param = string.Format("sessionId={0}", sessionID);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<RecentJudgement>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            else
            {
                // Failure is only written to the console, not to the log manager used elsewhere.
                Console.WriteLine("\n\n请求不成功:{0}\n\n", turl);
            }
            return thttpresult;
        }

        /// <summary>
        /// 学生端搜索老师列表
        /// </summary>
        /// <param name="trequestparam"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherDataList(TeacherDataRequestParam trequestparam)
        {
            // The filtered list is the default endpoint. A non-empty search value switches to the
            // searched list below, and both take the same parameter string.
            string turl = string.Format("{0}/v1/teachers/filtered-list", GetFudaoBeUrl());
            string param = "";
            if (trequestparam != null)
            {
                //根据是否有search参数区分要调用的接口
                if (!string.IsNullOrEmpty(trequestparam.search))
                {
                    turl = string.Format("{0}/v1/teachers/searched-list", GetFudaoBeUrl());
                }
                // Query parameters come from the request object's GetParamStr.
                param = trequestparam.GetParamStr;
            }
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // Results are written onto the request object, which is then returned as
                // finaleObj, so the caller gets its own filters back together with the teachers.
                trequestparam.teacherList = JsonHelper.DeserializeJsonToList<TeacherData>(thttpresult.data.ToString());
                // When the request is flagged as a TY search, every returned teacher is tagged so
                // the flag carries through to the UI data.
                if (trequestparam.isTYTeacher)
                {
                    trequestparam.teacherList.ForEach(p => p.isTyTeacher = true);
                }
                // A null teacher list turns the result into -200.
                if (trequestparam.teacherList == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = trequestparam;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取OSS文件地址
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetKsConfig(string prekey = "")
        {
            // Fetches the upload policy configuration by GET.
            string turl = string.Format("{0}/v1/config/ks3/authorization/post-policy", GetFudaoBeUrl());
            string param = "";
            // A key prefix is sent only when it contains "/", and it is appended as is. For
            // example, "images/avatar" gives "keyPrefix=images/avatar", while "images" sends no
            // parameter.
            if (!string.IsNullOrEmpty(prekey) && prekey.Contains("/"))
                param = "keyPrefix=" + prekey;
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is deserialized into KsConfig and stored in finaleObj.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<KsConfig>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取KS的链接地址,Get 变Post
        /// </summary>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static HttpResponseResult PostUrls(KsPostUrlsData postdata)
        {
            // With no keys there is nothing to resolve, so the method returns code 1001 without a
            // request. That distinguishes this case from transport failure (-100) and parse
            // failure (-200).
            if (postdata == null || postdata.keys == null || postdata.keys.Count == 0)
                return new HttpResponseResult() { code = 1001 };
            string turl = string.Format("{0}/v1/config/ks3/authorization/urls", GetFudaoBeUrl());
            // The key list is posted as a JSON body.
            string param = JsonHelper.SerializeObject(postdata);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply maps keys to URLs and is deserialized into KsToUrlData.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<KsToUrlData>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取表示接口配置信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetGateServeList()
        {
            // The gate list comes back as an array of GateObj.
            string turl = string.Format("{0}/v1/config/gates", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonToList<GateObj>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 检查老师用户名是否存在
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static HttpResponseResult GetUserNameInfo(string username)
        {
            // The username is placed in the path. The same name is also serialized and passed as
            // the GET data argument; how that argument is sent is up to BaseHttp.SyncGet.
            string turl = string.Format("{0}/v1/teachers/{1}/user-info", GetFudaoBeUrl(), username);
            UsernameInfoConversion tubitem = new UsernameInfoConversion();
            tubitem.username = username;
            string param = JsonHelper.SerializeObject(tubitem);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The server's object replaces the local one.
                tubitem = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(thttpresult.data.ToString());
                if (tubitem == null)
                    thttpresult.code = -200;
                else
                {
                    // Marks the returned info as a teacher lookup and restores the username from
                    // the argument, because the server reply may not carry it.
                    tubitem.requestType = UserType.teacher;
                    tubitem.username = username;
                }
                // finaleObj is assigned even when parsing failed, in which case it is null and the
                // code is already -200.
                thttpresult.finaleObj = tubitem;
            }
            return thttpresult;
        }

        /// <summary>
        /// 用户联系人最近会话列表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static HttpResponseResult GetContactsStudentRPC(long startTime, int size = 20)
        {
            string turl = string.Format("{0}/v1/messages/contacts-rpc", GetFudaoBeUrl());
            string param = "";
            // For example, startTime=0 with the default size gives "startTime=0&size=20".
            param += string.Format("startTime={0}&size={1}", startTime, size);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonToList<ContactsTeacherRPC>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 用户与联系人列表RPC
        /// </summary>
        /// <param name="username"></param>
        /// <param name="startTime"></param>
        /// <param name="limit"></param>
        /// <param name="isprev"></param>
        /// <returns></returns>
        public static HttpResponseResult GetRecordsRPC(string username, long startTime, int limit = 30, bool isprev = true)
        {
            // The contact's username is a path segment. Paging starts from startTime in the
            // direction chosen by isprev.
            string turl = string.Format("{0}/v1/messages/records-rpc/{1}", GetFudaoBeUrl(), username);
            string param = "";
            // isprev picks the order value. For example, startTime=500 and limit=30 give
            // "startTime=500&limit=30&order=prev", or "order=next" when isprev is false.
            if (isprev)
                param += string.Format("startTime={0}&limit={1}&order=prev", startTime, limit);
            else
                param += string.Format("startTime={0}&limit={1}&order=next", startTime, limit);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // Records come back as a list of ChatRecordsRPC.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonToList<ChatRecordsRPC>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 妙妙同学端_HTTP请求服务通用接口
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="functype"></param>
        /// <param name="retrytime"></param>
        /// <returns></returns>
        public static HttpResponseResult FudaoBeSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            // The loop stops at the first attempt that returns a parsable envelope, unless that
            // envelope reports an invalid cookie.
            bool issuccess = false;
            // The result starts at -100 with a placeholder message. If retrytime is 0 or negative
            // the loop never runs, and the caller gets this -100 result.
            HttpResponseResult tmpresult = new HttpResponseResult();
            tmpresult.code = -100;
            tmpresult.data = "请求异常";
            string str = "";
            for (int i = 0; i < retrytime && !issuccess; i++)
            {
                string tmpresultstr = "";
                // The request type chooses the transport call. A type not listed leaves
                // tmpresultstr empty, and no request is sent on that attempt.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        tmpresultstr = YxFudao_PC.UtilityHelper.BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        // PostJson sends a JSON content type. Post below passes an empty content
                        // type, which callers use for bodies such as "teacherId=...".
                        tmpresultstr = YxFudao_PC.UtilityHelper.BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);
                        break;
                    case HttpRequestType.Post:
                        tmpresultstr = YxFudao_PC.UtilityHelper.BaseHttp.SyncPost(url, data, "", null);
                        break;
                    case HttpRequestType.Put:
                        tmpresultstr = YxFudao_PC.UtilityHelper.BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Patch:
                        tmpresultstr = YxFudao_PC.UtilityHelper.BaseHttp.syncPatch(url, data, "application/json;charset=UTF-8");
                        break;
                    case HttpRequestType.Delete:
                        tmpresultstr = YxFudao_PC.UtilityHelper.BaseHttp.SyncDelete(url, data, "application/json;charset=UTF-8");
                        break;
                }
                str = tmpresultstr;
                // Any parsable envelope counts as a finished attempt, including server-side errors
                // other than an invalid cookie. Business errors are therefore returned at once,
                // not retried.
                tmpresult = TeacherFlatApi.GetHttpResonseResultFromJson(tmpresultstr);
                // An unparsable reply is reset to -100 and the loop tries again, up to retrytime
                // attempts in total.
                if (tmpresult == null)
                {
                    tmpresult = new HttpResponseResult();
                    tmpresult.code = -100;
                    tmpresult.data = "请求异常";
                }
                else if (tmpresult.CurrentErrorType == ErrorCode.INVALID_COOKIE)
                {
                    //重新登录获取Cookie
                    LoginSessionResponseData tsessionresponse = new LoginSessionResponseData();
                    // Logs in again with the session data cached in Global and ignores the
                    // outcome, then sends the same request again. With 3 attempts, a first
                    // invalid-cookie reply followed by a good one succeeds. If the last attempt
                    // reports an invalid cookie, that result is returned even though the re-login
                    // has already run.
                    SetSession(Global.g_oLoginSessionData, ref tsessionresponse);
                }
                else
                    issuccess = true;
            }
            // Only the URL and the request data are logged, once after all attempts. The response
            // is not logged.
            LogManager.WriteInfo(string.Format("FudaoBeSyncHttpRequest:\r\nurl={0}\r\ndata={1}", url, data));
            return tmpresult;
        }

        /// <summary>
        /// 新版后台兼容不同客户端和课程获取各种配置接口，目前用于切换流媒体
        /// </summary>
        /// <returns></returns>
        public static BPConfig GetBeClientServerConfig()
        {
            // The device type is fixed in the URL query, so the separate parameter string stays
            // empty.
            string turl = string.Format("{0}/v1/config/client?device={1}", GetFudaoBeUrl(), "pc");
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // This getter does no null-to--200 marking.
                thttpresult.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(thttpresult.data.ToString());
            }
            // Only the typed config is returned. The request's code is dropped, so a caller sees a
            // failure only as a missing config object.
            return (BPConfig)thttpresult.finaleObj;
        }
        /// <summary>
        /// 上传任务操作,例如完成任务,开始听课，提交图片
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostQUAVIRIXTaskOperation(int code)
        {
            string turl = string.Format("{0}/v1/tasks/task-operation", GetFudaoBeUrl());
            // By default the body carries only the operation code.
            var paramobj = new { code = code };
            string param = JsonHelper.SerializeObject(paramobj);
            // Codes 2001, 2002 and 2004 also send the current Global.g_sessionId. For example,
            // 2001 posts {"code":2001,"sessionId":...}, while any other code posts just
            // {"code":...}.
            switch (code)
            {
                case 2001:
                case 2002:
                case 2004:
                    {
                        var inparamobj = new { code = code, sessionId = Global.g_sessionId };
                        param = JsonHelper.SerializeObject(inparamobj);
                    }
                    break;
            }
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                try
                {
                    // The reply is read as a list of TakeOperatioResult. A null list gives -200.
                    thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<List<TakeOperatioResult>>(thttpresult.data.ToString());
                    if (thttpresult.finaleObj == null)
                        thttpresult.code = -200;
                }
                catch (Exception tep)
                {
                    // A deserialization exception is only logged. The result keeps its success
                    // code with no finaleObj.
                    LogManager.WriteError(string.Format("PostQUAVIRIXTaskOperation,Excepition:{0}", tep.Message));
                }
            }
            return thttpresult;
        }
        /// <summary>
        /// 客户端根据学生当天任务执行情况获取当前任务完成情况,例如完成任务,开始听课，提交图片
        /// </summary>
        /// <returns></returns>           
        public static HttpResponseResult GetTodayCreditInfo()
        {
            // The operation codes are fixed in the URL: the three codes that carry a session id in
            // PostQUAVIRIXTaskOperation, plus 2007.
            string turl = string.Format("{0}/v1/user-center/today-credit-info?operation=2001,2002,2004,2007", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<List<TodayCreditInfoItem>>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }
        /// <summary>
        /// 学生端：账户中心-首页-账户简要
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetAssetBrief()
        {
            // This uses the same endpoint as GetStuPaymentsAssetsBrief but deserializes into
            // AssetBrief with DeserializeJsonObj.
            string turl = string.Format("{0}/v1/payments/assets-brief", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<AssetBrief>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }
        /// <summary>
        /// 用户第一次进入教室，答问任务+听课ax
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostClassTaskOperation()
        {
            string turl = string.Format("{0}/v1/tasks/class-task-operation", GetFudaoBeUrl());
            // The session id sent here is Global.g_peerId, in a form-style body sent with the
            // plain Post type.
            string param = string.Format("sessionId={0}", Global.g_peerId); ;
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Post, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is read as TakeClassOperationResult.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<TakeClassOperationResult>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }
        /// <summary>
        /// 上传客户端ping值　;2发送消息;6下载思考题的html
        /// 7下载公告时长(后台要求提前计算好错过课程搜有秒数)
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostStuLearningInfo(StuLearnInfo info)
        {
            string turl = string.Format("{0}/v1/user-center/learning-info", GetFudaoBeUrl());
            // Only type and duration are posted, whatever else StuLearnInfo holds.
            var obj = new { type = info.type, duration = info.duration };
            string param = JsonHelper.SerializeObject(obj);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is read as StuLearnInfoResult, and a null parse becomes -200.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<StuLearnInfoResult>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }
        /// <summary>
        /// 账户明细-豆豆明细
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetAccountDoudouRecord(AccountDoudouDataRequestParam reqDoudouParam)
        {
            // Paging values come from the request object. This is the same endpoint as
            // GetBeenRecords, but the rows are merged into the caller's object.
            string turl = string.Format("{0}/v1/payments/study-beans/records", GetFudaoBeUrl());
            string param = "";
            // For example, start=20 and limit=20 ask for the second page of 20 rows.
            param += string.Format("start={0}&limit={1}", reqDoudouParam.start, reqDoudouParam.limit);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // Parsing happens outside the try, so a malformed payload throws out of the
                // method. Only the copying below is protected.
                AccountDoudouDataRequestParam resultData = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountDoudouDataRequestParam>(thttpresult.data.ToString());
                // A missing records array throws inside this try and is logged. The request object
                // then keeps whatever records it had, and the outcome is decided by the null check
                // below.
                try
                {
                    reqDoudouParam.total = resultData.total;
                    reqDoudouParam.remainValue = resultData.remainValue;
                    for (int i = 0; i < resultData.records.Count; i++)
                    {
                        AccountDoudourecords item = new AccountDoudourecords();
                        item.remark = resultData.records[i].remark;
                        item.time = resultData.records[i].time;
                        item.amount = resultData.records[i].amount;
                        // The list is created on the first row, and rows are appended. An empty
                        // page on a fresh request leaves records null and yields -200, while
                        // reusing one object across pages accumulates the rows.
                        if (reqDoudouParam.records == null)
                            reqDoudouParam.records = new List<AccountDoudourecords>();
                        reqDoudouParam.records.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccountDoudouRecord HTTP接口异常:{0}{1}", ex, ex.Message));
                }
                if (reqDoudouParam.records == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = reqDoudouParam;
            }
            return thttpresult;
        }
        /// <summary>
        /// 账户明细-妙点记录
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetAccoundCreditRecord(AccountCreditDataRequestParam reqParam)
        {
            string turl = string.Format("{0}/v1/payments/credits/records", GetFudaoBeUrl());
            string param = "";
            // Same paging and merge rules as the bean records. Each row carries a credit value
            // instead of an amount.
            param += string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // As above, parse errors are not caught here; only the copying is protected.
                AccountCreditDataRequestParam resultData = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountCreditDataRequestParam>(thttpresult.data.ToString());
                try
                {
                    reqParam.total = resultData.total;
                    reqParam.remainValue = resultData.remainValue;
                    for (int i = 0; i < resultData.records.Count; i++)
                    {
                        AccountCreditrecords item = new AccountCreditrecords();
                        item.remark = resultData.records[i].remark;
                        item.time = resultData.records[i].time;
                        item.credit = resultData.records[i].credit;
                        if (reqParam.records == null)
                            reqParam.records = new List<AccountCreditrecords>();
                        reqParam.records.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccoundCreditRecord HTTP接口异常:{0}{1}", ex, ex.Message));
                }
                if (reqParam.records == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = reqParam;
            }
            return thttpresult;
        }
        /// <summary>
        /// 账户明细-课程费用记录
        /// </summary>
        /// <param name="reqParam"></param>
        /// <returns></returns>
        public static HttpResponseResult GetAccoundFreesRecord(AccountFeesDataRequestParam reqParam)
        {
            string turl = string.Format("{0}/v1/payments/fees/records", GetFudaoBeUrl());
            string param = "";
            // Same paging and merge rules as the bean records, for fee rows.
            param += string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // As above, parse errors are not caught here; only the copying is protected.
                AccountFeesDataRequestParam resultData = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountFeesDataRequestParam>(thttpresult.data.ToString());
                try
                {
                    reqParam.total = resultData.total;
                    reqParam.remainValue = resultData.remainValue;
                    for (int i = 0; i < resultData.records.Count; i++)
                    {
                        AccountFeesrecords item = new AccountFeesrecords();
                        item.remark = resultData.records[i].remark;
                        item.time = resultData.records[i].time;
                        item.amount = resultData.records[i].amount;
                        if (reqParam.records == null)
                            reqParam.records = new List<AccountFeesrecords>();
                        reqParam.records.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccoundFreesRecord HTTP接口异常:{0}{1}", ex, ex.Message));
                }
                if (reqParam.records == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = reqParam;
            }
            return thttpresult;
        }
        /// <summary>
        /// 账户明细-课时明细
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetAccoundClassRecord(AccountClasstDataRequestParam reqParam)
        {
            // Uses the v2 periods endpoint. Besides the paged records, it returns two summary
            // lists.
            string turl = string.Format("{0}/v2/payments/periods/records", GetFudaoBeUrl());
            string param = "";
            param += string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                AccountClasstDataRequestParam resultData = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountClasstDataRequestParam>(thttpresult.data.ToString());
                try
                {
                    reqParam.total = resultData.total;
                    reqParam.remainValue = resultData.remainValue;

                    // Unlike records, the package and teacher lists are replaced with fresh lists
                    // on each call, so they never accumulate across pages.
                    reqParam.otherRemainPeriod = resultData.otherRemainPeriod;
                    reqParam.standardClassPackagePeriod = new List<StandardClassPackage>();
                    reqParam.teacherClass = new List<TeacherClass>();

                    // Records are copied first. If a later summary array is missing, the exception
                    // is logged after records were filled, and the call still reports success with
                    // partial summaries.
                    for (int i = 0; i < resultData.records.Count; i++)
                    {
                        AccountClassrecords item = new AccountClassrecords();
                        item.remark = resultData.records[i].remark;
                        item.time = resultData.records[i].time;
                        item.amount = resultData.records[i].amount;
                        if (reqParam.records == null)
                            reqParam.records = new List<AccountClassrecords>();
                        reqParam.records.Add(item);
                    }

                    // Each standard package row copies its level, remaining, free, frozen and
                    // after-sale values.
                    for (int i = 0; i < resultData.standardClassPackagePeriod.Count; i++)
                    {
                        StandardClassPackage item = new StandardClassPackage();
                        item.level = resultData.standardClassPackagePeriod[i].level;
                        item.remainValue = resultData.standardClassPackagePeriod[i].remainValue;
                        item.freeValue = resultData.standardClassPackagePeriod[i].freeValue;
                        item.freezeValue = resultData.standardClassPackagePeriod[i].freezeValue;
                        item.afterSale = resultData.standardClassPackagePeriod[i].afterSale;
                        reqParam.standardClassPackagePeriod.Add(item);
                    }

                    // Each teacher-class row copies its level, value, frozen and after-sale
                    // values.
                    for (int i = 0; i < resultData.teacherClass.Count; i++)
                    {
                        TeacherClass item = new TeacherClass();
                        item.level = resultData.teacherClass[i].level;
                        item.value = resultData.teacherClass[i].value;
                        item.freezeValue = resultData.teacherClass[i].freezeValue;
                        item.afterSale = resultData.teacherClass[i].afterSale;
                        reqParam.teacherClass.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("GetAccoundClassRecord HTTP接口异常:{0}{1}", ex, ex.Message));
                }
                // Success depends only on records. The summary lists do not affect the -200
                // decision.
                if (reqParam.records == null)
                    thttpresult.code = -200;
                else
                    thttpresult.finaleObj = reqParam;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取绑定关系UI需要的信息
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static HttpResponseResult GetRelationshipInfo(Relationship instance)
        {
            // The relationship enum is sent as its integer value in the query string.
            string trurl = string.Format("{0}/v1/teachers/relationship/list?boundRelationship={1}", GetFudaoBeUrl(), (int)instance.ship);
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(trurl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is a list of RelationshipInfo.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonToList<RelationshipInfo>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 按时间查询老师空闲时间
        /// </summary>
        /// <param name="teacherId"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherFreeperiod(string teacherId)
        {
            string trurl = string.Format("{0}/v1/teachers/{1}/free-period/exact", GetFudaoBeUrl(), teacherId);
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(trurl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The free periods come back as a map from string keys to lists of TeaFreeTime.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<Dictionary<string, List<TeaFreeTime>>>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 标记用户感兴趣
        /// </summary>
        /// <param name="alw"></param>
        /// <returns></returns>
        public static HttpResponseResult PostAppointmentsLightweight(AppointmentsLightweight alw)
        {
            string turl = string.Format("{0}/v1/appointments/light-weight", GetFudaoBeUrl());
            // The request is posted as JSON, and the raw envelope is returned without a typed
            // payload.
            string param = JsonHelper.SerializeObject(alw);
            HttpResponseResult result = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.PostJson, 3);
            return result;
        }

        /// <summary>
        /// 预约课程
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static HttpResponseResult PostNormalSubscribeclass(SubscribeClass instance)
        {
            string trurl = string.Format("{0}/v1/formal-lessons", GetFudaoBeUrl());
            // The booking is posted as JSON. The caller reads the outcome from the code and data.
            string param = JsonHelper.SerializeObject(instance);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(trurl, param, HttpRequestType.PostJson, 3);
            return thttpresult;
        }

        /// <summary>
        /// 余额不足提醒
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PutNotify()
        {
            string trurl = string.Format("{0}/v1/user-center/notify", GetFudaoBeUrl());
            // A newly constructed SubscribeNotify is serialized, so the body holds only its
            // default values, and it is sent with PUT.
            SubscribeNotify instance = new SubscribeNotify();
            string param = JsonHelper.SerializeObject(instance);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(trurl, param, HttpRequestType.Put, 3);
            return thttpresult;
        }

        /// <summary>
        /// 获取已预约课老师已约课信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetStuAppointmentInfo()
        {
            string turl = string.Format("{0}/v1/appointments/info", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The appointment flags are read as StuAppointmentFlag.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<StuAppointmentFlag>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取老师的课表信息
        /// </summary>
        /// <param name="teacherId"></param>
        ///<param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeaTimeTable(string teacherId, long start, long end)
        {
            string trurl = string.Format("{0}/v1/teachers/{1}/timetable", GetFudaoBeUrl(), teacherId);
            // For example, start=1000 and end=2000 give "startTime=1000&endTime=2000" for the
            // teacher in the path.
            string param = string.Format("startTime={0}&endTime={1}", start, end);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(trurl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                thttpresult.finaleObj = JsonHelper.DeserializeJsonToList<TeaTimeTable>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 取消预约课程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static HttpResponseResult DeleteSubscribeClass(CancelSubscribeItem item)
        {
            // The teacher id and key go in the query string, and DELETE is sent with an empty
            // body.
            string trurl = string.Format("{0}/v1/formal-lessons?teacherId={1}&key={2}", GetFudaoBeUrl(), item.teacherId, item.key);
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(trurl, param, HttpRequestType.Delete, 3);
            return thttpresult;
        }

        /// <summary>
        /// 预约配置参数接口
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetAppointmentLessonConfig()
        {
            string turl = string.Format("{0}/v1/config/appointment-lesson", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is read as SubcribeConfig.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<SubcribeConfig>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取老师可预约时间点
        /// </summary>
        /// <param name="teacherId"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeaAvailablePeriods(string teacherId)
        {
            string turl = string.Format("{0}/v1/teachers/{1}/available-periods", GetFudaoBeUrl(), teacherId);
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is a list of TeaAvailablePeriod.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonToList<TeaAvailablePeriod>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 检查学生是否有权限进入课堂,服务器会将相应的提示信息直接推送给客户端
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult CheckStudentClassroomAuth(TimeTableMeta UserTimeTableMeta)
        {
            string turl = string.Format("{0}/v1/classroom/check", GetFudaoBeUrl());
            // The check is sent as a form-style POST with the teacher id and the lesson start
            // time.
            string param = string.Format("teacherId={0}&startTime={1}", UserTimeTableMeta.teacherId, UserTimeTableMeta.startTime);
            // RUANCE lessons send the same id under the name staffId instead of teacherId.
            if (UserTimeTableMeta.CurLessonType == LessonType.RUANCE_LESSON)
                param = string.Format("staffId={0}&startTime={1}", UserTimeTableMeta.teacherId, UserTimeTableMeta.startTime);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Post, 3);
            return thttpresult;
        }

        /// <summary>
        /// 用户资产简要，包括妙点、豆豆、课时信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetStuPaymentsAssetsBrief()
        {
            string turl = string.Format("{0}/v1/payments/assets-brief", GetFudaoBeUrl());
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The reply is read as PaymentsAssetsBrief with DeserializeToObject.
                thttpresult.finaleObj = JsonHelper.DeserializeToObject<PaymentsAssetsBrief>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取上课令牌
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetClassroomToken(TimeTableMeta UserTimeTableMeta)
        {
            // The start time is cast to long so it prints as a whole number; any fractional part
            // is truncated.
            string turl = string.Format("{0}/v1/classroom/token?teacherId={1}&startTime={2}",
                GetFudaoBeUrl(), UserTimeTableMeta.teacherId, (long)UserTimeTableMeta.startTime);
            // RUANCE lessons again name the id staffId in the query.
            if (UserTimeTableMeta.CurLessonType == LessonType.RUANCE_LESSON)
                turl = string.Format("{0}/v1/classroom/token?staffId={1}&startTime={2}",
               GetFudaoBeUrl(), UserTimeTableMeta.teacherId, (long)UserTimeTableMeta.startTime);
            string param = "";
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // Unlike most getters, a null token object is not turned into -200, so callers
                // must check finaleObj as well as the code.
                thttpresult.finaleObj = JsonHelper.DeserializeToObject<EnterRoomResp>(thttpresult.data.ToString());
            }
            return thttpresult;
        }

        /// <summary>
        /// 获取PC客户端学生视频权限
        /// </summary>
        /// <param name="teacherId"></param>
        /// <returns></returns>
        public static HttpResponseResult GetStudentVideoAuthority(string teacherId)
        {
            string turl = string.Format("{0}/v1/lessons/students/video-auth", GetFudaoBeUrl());
            // The teacher id is sent as the only query parameter.
            string param = string.Format("teacherId={0}", teacherId);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Get, 3);
            if (thttpresult.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(thttpresult.data.ToString()))
            {
                // The permission reply is read as StudentVideoAuthority.
                thttpresult.finaleObj = JsonHelper.DeserializeJsonObj<StudentVideoAuthority>(thttpresult.data.ToString());
                if (thttpresult.finaleObj == null)
                    thttpresult.code = -200;
            }
            return thttpresult;
        }
        /// <summary>
        /// 今天不再提醒视频权限接口
        /// </summary>
        /// <param name="teacherId"></param>
        /// <returns></returns>
        public static HttpResponseResult PostCloseStudentVideoHint(string teacherId)
        {
            string turl = string.Format("{0}/v1/users/close-window", GetFudaoBeUrl());
            // The teacher id goes in a form-style POST body, and the raw result is returned.
            string param = string.Format("teacherId={0}", teacherId);
            HttpResponseResult thttpresult = FudaoBeSyncHttpRequest(turl, param, HttpRequestType.Post, 3);
            return thttpresult;
        }
    }
}
