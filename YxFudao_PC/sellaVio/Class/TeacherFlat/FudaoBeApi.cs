/*
 * Wraps the tutoring back end's HTTP endpoints as static methods. Each one builds a URL from
 * GetFudaoBeUrl, turns its input into a JSON body or a query string, and sends it through
 * FudaoBeSyncHttpRequest. That helper parses the reply into an HttpResponseResult, and on an
 * INVALID_COOKIE error it logs in again through SetSession with the login data held in
 * Global.g_oLoginSessionData before trying again. On success most methods decode the reply's data
 * field into a typed model stored in finaleObj, and set code to -200 when that decoding yields
 * null. Several methods write their results into the caller's own request-parameter object and
 * hand that object back through finaleObj, while session and current-lesson values are read from
 * Global rather than kept in the class.
 */
using sellaVio.BUSSINESS.LEARNING;
using sellaVio.Class.NetFlat;
using sellaVio.Class.NetLib;
using sellaVio.Class.TeacherFlat.FudaoBe;
using sellaVio.UtilityHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;

namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// 辅导自己的 be 服务的基础url
    /// </summary>
    public class FudaoBeApi
    {
        public static string GetFudaoBeUrl()
        {
            string url = "http://tutor-be.example";

            try
            {
                url = ConfigurationHelper.getSetting("HFSFD_BE_URL");
            }
            catch 
            {
                url = "http://tutor-be.example";
            }


            if (Global.IsTestEnv())
            {
                url = url.Replace("http://", "http://test");
            }

            return url;
        }

        /// <summary>
        /// 用户登陆和保持服务器session，第一次获取cookie保存，第二次就直接查询服务器session 
        /// </summary>
        /// <param name="sessiondata"></param>
        /// <param name="responsedata"></param>
        /// <returns></returns>
        public static bool SetSession(UserLoginSessionData sessiondata, ref LoginSessionResponseData responsedata)
        {
            // A null login record returns false before any request is made, and responsedata is
            // left as the caller passed it.
            if (sessiondata == null)
            {
                return false;
            }
            // The login goes straight to BaseHttp.SyncPost rather than through
            // FudaoBeSyncHttpRequest. Because of that, an INVALID_COOKIE reply here does not start
            // another re-login: re-login nesting stops at one level, and this request is tried
            // only once.
            string url = string.Format("{0}/v1/users/sessions", GetFudaoBeUrl());

            string data = JsonHelper.SerializeObject(sessiondata);

            LogManager.WriteInfo(string.Format("登陆信息:{0},用户名:{1}", sessiondata.userType, sessiondata.username)); System.Console.WriteLine(string.Format("登陆信息:{0},用户名:{1}", sessiondata.userType, sessiondata.username));
            List<KeyValue<string, string>> exturl = new List<KeyValue<string, string>>();
            exturl.Add(new KeyValue<string, string>("Device-Type", sessiondata.deviceType.ToString()));

            string resultResponse = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);

            HttpResponseResult httpresult = TeacherFlatApi.GetHttpResonseResultFromJson(resultResponse);

            // A reply that cannot be parsed comes back as a fresh responsedata with code -200. An
            // error reply instead copies the numeric ErrorCode into code, so callers can tell the
            // two failures apart.
            if (httpresult == null)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = -200;
                return false;
            }

            if (httpresult.CurrentErrorType != ErrorCode.SUCCESS)
            {
                responsedata = new LoginSessionResponseData();
                responsedata.code = (int)httpresult.CurrentErrorType;
                return false;
            }


            try
            {
                // On success with a null data field the method still returns true, and
                // responsedata keeps the caller's object with its code untouched.
                if (httpresult.data != null)
                {
                    responsedata = JsonHelper.DeserializeToObject<LoginSessionResponseData>(httpresult.data.ToString());
                    responsedata.code = httpresult.code;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 打招呼
        /// </summary>
        /// <param name="hidata"></param>
        /// <returns></returns>
        public static HttpResponseResult PostHiData(SayHiData hidata)
        {
            // Sends hidata as a JSON body and returns the parsed reply without decoding its data
            // field, so callers read data themselves.
            string url = string.Format("{0}/v1/user-center/hi", GetFudaoBeUrl());

            string data = JsonHelper.SerializeObject(hidata);

            HttpResponseResult responsedata = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            return responsedata;
        }

        /// <summary>
        /// 查询关注标志/此处Key不知道是否有null值的时候没有引号  但是json解析只能是=null
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetFollowerInfo()
        {
            // A GET with no query. The raw result is returned with no typed decoding.
            string url = string.Format("{0}/v1/user-center/follower-info", GetFudaoBeUrl());

            HttpResponseResult responsedata = FudaoBeSyncHttpRequest(url, "", HttpRequestType.Get, 3);

            return responsedata;
        }

        /// <summary>
        /// 查询账号基础信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetBasicInfo()
        {
            string url = string.Format("{0}/v1/user-center/basic-info", GetFudaoBeUrl());

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            // The check reads httpresponse.data.ToString(); a null data field is returned as an
            // empty string by FudaoBeSyncHttpRequest. This same check appears in most methods below.
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // The reply's data is decoded into BasicInfo_Be. A null result keeps the success
                // reply but marks code -200 so callers can spot the failed decode.
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<BasicInfo_Be>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;

        }

        /// <summary>
        /// 获取用户ID
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetUsernameConversion(string username)
        {
            // Posts {"username": ...} as JSON to map a user name to the back end's account record.
            string url = string.Format("{0}/v1/teachers/username-conversion", GetFudaoBeUrl());

            UsernameInfoConversion tramdata = new UsernameInfoConversion();
            tramdata.username = username;
            

            string data = JsonHelper.SerializeObject(tramdata);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // The decoded object gets requestType set to teacher and the requested username
                // written back, so the caller sees the name it asked with even if the reply leaves
                // it out. When decoding fails, finaleObj is still assigned, but it is null and
                // code is -200.
                tramdata = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(httpresponse.data.ToString());
                if (tramdata == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    tramdata.requestType = UserType.teacher;
                    tramdata.username = username;
                }
                httpresponse.finaleObj = tramdata;
            }

            return httpresponse;
        }

        /// <summary>
        /// 查询课表信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetTimetable(long start, long end)
        {
            string url = string.Format("{0}/v1/lessons/timetable", GetFudaoBeUrl());

            // The bounds are sent as a query string, for example start 100 and end 200 give
            // "startTime=100&endTime=200".
            string data = string.Format("startTime={0}&endTime={1}", start, end);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // Decoded as a list of TimeTableMeta. A null list marks code -200.
                httpresponse.finaleObj = JsonHelper.DeserializeJsonToList<TimeTableMeta>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }

        /// <summary>
        /// 查询斗豆交易记录
        /// </summary>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static HttpResponseResult GetBeenRecords(int start = 0, int limit = 20)
        {
            // Defaults to the first page of 20 records. GetAccountDoudouRecord calls the same
            // endpoint but copies the result into a request object, while this method decodes
            // BeanRecordData directly.
            string url = string.Format("{0}/v1/payments/study-beans/records", GetFudaoBeUrl());

            string data = string.Format("start={0}&limit={1}", start, limit);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<BeanRecordData>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }


        /// <summary>
        /// 上课完成或者下课完成时，打赏,课堂评价
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostJudgement(JudgeMentFromStu jmfromstu)
        {
            // A null object or empty sessionId returns a new empty HttpResponseResult with no
            // request sent. Otherwise sessionId goes into the path, and the whole object is also
            // sent as the JSON body.
            if (jmfromstu == null || string.IsNullOrEmpty(jmfromstu.sessionId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/judgement", FudaoBeApi.GetFudaoBeUrl(), jmfromstu.sessionId);

            string data = JsonHelper.SerializeObject(jmfromstu);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            return httpresponse;

        }

        /// <summary>
        /// 打赏测试接口
        /// </summary>
        /// <param name="payinfo"></param>
        /// <returns></returns>
        public static HttpResponseResult PostPayBean(PayBean payinfo)
        {
            // Same guard and shape as PostJudgement, but it posts to the payoff path, again with
            // sessionId both in the path and in the body.
            if (payinfo == null || string.IsNullOrEmpty(payinfo.sessionId))
            {
                return new HttpResponseResult();
            }

            string url = string.Format("{0}/v1/playbacks/{1}/payoff", FudaoBeApi.GetFudaoBeUrl(), payinfo.sessionId);

            string data = JsonHelper.SerializeObject(payinfo);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            return httpresponse;

        }

        /// <summary>
        /// 使用图片成功，上传图片信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostUsedPicture(UsedPictureInfo usedpic)
        {
            // A missing object or empty quavirixId returns an empty result without a request. The
            // id is used as the path segment.
            if (usedpic == null || string.IsNullOrEmpty(usedpic.quavirixId))
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/used-picture", GetFudaoBeUrl(), usedpic.quavirixId);

            // The anonymous object limits the body to these five fields, so any other members of
            // UsedPictureInfo are not sent.
            var tmoedel = new { quavirixId = usedpic.quavirixId, pictureFrom = usedpic.pictureFrom, sendTime = usedpic.sendTime, questionId = usedpic.questionId, url = usedpic.url };


            string data = JsonHelper.SerializeObject(tmoedel);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<InfoModePicture>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }

        /// <summary>
        /// 上传打赏值是否成功
        /// </summary>
        /// <param name="sessionThanks"></param>
        /// <returns></returns>
        public static HttpResponseResult PostQUAVIRIXSessionIdThanks(QUAVIRIXSessionIdThanks sessionThanks)
        {
            if (sessionThanks.sessionId == null)
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/reward", GetFudaoBeUrl(), sessionThanks.sessionId);

            // Only sessionId and rewardType go into the body. The same sessionId also fills the
            // path segment.
            var tmoedel = new { sessionId = sessionThanks.sessionId, rewardType = sessionThanks.rewardType };


            string data = JsonHelper.SerializeObject(tmoedel);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // finaleObj carries the raw data field, as this reply has no typed model here.
                httpresponse.finaleObj = httpresponse.data;
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }
            return httpresponse;
        }
        /// <summary>
        /// 学生收藏图片
        /// </summary>
        /// <param name="stucollectpic"></param>
        /// <returns></returns>
        public static HttpResponseResult PatchCollectPicInfo(StuCollectPicInfo stucollectpic)
        {
            if (stucollectpic == null || string.IsNullOrEmpty(stucollectpic.picId))
            {
                return new HttpResponseResult();
            }
            // picId picks the resource in the path. The whole object is sent as a JSON PATCH body,
            // and the raw reply is returned.
            string url = string.Format("{0}/v1/session-resource/{1}/picture-info", GetFudaoBeUrl(), stucollectpic.picId);

            string data = JsonHelper.SerializeObject(stucollectpic);
            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Patch, 3);
            return httpresponse;

        }

        /// <summary>
        /// 查询回放列表
        /// </summary>
        /// <param name="trequestparam"></param>
        /// <returns></returns>
        public static HttpResponseResult GetPlayBackList(PlayBackDataRequestParam trequestparam)
        {
            string url = string.Format("{0}/v1/playbacks/list", GetFudaoBeUrl());

            string data = "";
            // With a null parameter object the request goes out with an empty query.
            if (trequestparam != null)
            {
                data = trequestparam.GetParamStr; ;
            }

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // This decode runs outside any try block, so malformed data throws out of the
                // method.
                RootObject baseplayback = JsonConvert.DeserializeObject<RootObject>(httpresponse.data.ToString());
                // The server's total is written into the caller's parameter object, which becomes
                // the returned payload.
                trequestparam.total = baseplayback.total;//总数

                for(int i=0;i<baseplayback.playbacks.Count;i++)
                {
                    PlayBackResultData model = new PlayBackResultData();
                    model.sessionId = baseplayback.playbacks[i].sessionId;
                    // The type, times and scores arrive as strings and are parsed. A missing or
                    // non-numeric type or time throws out of the method, because there is no try
                    // block around the loop; a missing score is read as 0.
                    model.type = int.Parse(baseplayback.playbacks[i].type);
                    model.studentId = baseplayback.playbacks[i].studentId;
                    model.studentName = baseplayback.playbacks[i].studentName;
                    model.teacherId = baseplayback.playbacks[i].teacherId;
                    model.teacherFamilyName = baseplayback.playbacks[i].teacherFamilyName;
                    model.startTime = long.Parse(baseplayback.playbacks[i].startTime);
                    model.endTime =long.Parse( baseplayback.playbacks[i].endTime);
                    model.url = baseplayback.playbacks[i].url;
                    model.imageUrl = baseplayback.playbacks[i].imageUrl;
                    int judgementScore;
                    int.TryParse(baseplayback.playbacks[i].studentJudgementScore, out judgementScore);
                    model.studentJudgementScore = judgementScore;
                    model.studentJudgementComment = baseplayback.playbacks[i].studentJudgementComment;
                    int.TryParse(baseplayback.playbacks[i].teacherJudgementScore, out judgementScore);
                    model.teacherJudgementScore = judgementScore;
                    model.teacherJudgementComment = baseplayback.playbacks[i].teacherJudgementComment;
                    model.lessonId = baseplayback.playbacks[i].lessonId;
                    model.lessonName = baseplayback.playbacks[i].lessonName;
                    model.teacherAvatar = baseplayback.playbacks[i].teacherAvatar;
                    model.subjectText = baseplayback.playbacks[i].subjectText;

                    // The list is created only when missing. If the same parameter object is
                    // reused, each call appends its page after the earlier results instead of
                    // replacing them.
                    if (trequestparam.PlayBackResult == null)
                    {
                        trequestparam.PlayBackResult = new List<PlayBackResultData>();
                    }
                    trequestparam.PlayBackResult.Add(model);
                }

                // An empty playbacks array leaves PlayBackResult null on a fresh parameter object,
                // and that is reported as -200. Otherwise finaleObj is the caller's own parameter
                // object.
                if (trequestparam.PlayBackResult == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = trequestparam;
                }
            }

            return httpresponse;
        }

        /// <summary>
        /// 获取最近的课堂评价
        /// </summary>
        /// <param name="sessionID"></param>
        /// <returns></returns>
        public static HttpResponseResult GetStudentRecentJudgement(string sessionID)
        {
            // Only a null id is turned away before the request.
            if (sessionID == null)
            {
                return new HttpResponseResult();
            }
            string url = string.Format("{0}/v1/playbacks/{1}/recent-judgement", GetFudaoBeUrl(), sessionID);

            // The id is carried twice: once in the path and once as the sessionId query value.
            string data =string.Format( "sessionId={0}",sessionID);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<RecentJudgement>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }
            else
            {
                // Logged to the console for any non-success reply and for a success with empty
                // data. The result is still returned unchanged.
                System.Console.WriteLine("\n\n请求不成功:{0}\n\n", url);
            }

            return httpresponse;
        }

        /// <summary>
        /// 获取师资
        /// </summary>
        /// <param name="trequestparam"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherDataList(TeacherDataRequestParam trequestparam)
        {
            string url = string.Format("{0}/v1/teachers/filtered-list", GetFudaoBeUrl());

            string data = "";
            if (trequestparam != null)
            {
                // A non-empty search term switches to the searched-list endpoint; otherwise the
                // filtered-list endpoint is used. Both send the same GetParamStr query.
                if (!string.IsNullOrEmpty(trequestparam.search))//查询走新的url路线  list为筛选
                {
                    url = string.Format("{0}/v1/teachers/searched-list", GetFudaoBeUrl());
                }

                data = trequestparam.GetParamStr; ;
            }

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // teacherList is replaced on each call, unlike PlayBackResult in GetPlayBackList,
                // so earlier results on a reused parameter object are dropped.
                trequestparam.teacherList = JsonHelper.DeserializeJsonToList<TeacherData>(httpresponse.data.ToString());
                if (trequestparam.isTYTeacher && trequestparam.teacherList != null)
                {
                    // When the request was for TY teachers, every decoded entry is flagged,
                    // because the reply itself does not set isTyTeacher here.
                    trequestparam.teacherList.ForEach(p => { p.isTyTeacher = true; });
                }

                if (trequestparam.teacherList == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = trequestparam;
                }
            }

            return httpresponse;
        }

        /// <summary>
        /// 获取师资详情
        /// </summary>
        /// <param name="teacherid"></param>
        /// <returns></returns>
        public static HttpResponseResult GetTeacherDataDetail(string teacherid)
        {
            // A null or empty teacher id returns an empty result without a request.
            if (string.IsNullOrEmpty(teacherid))
            {
                return new HttpResponseResult();
            }

            string url = string.Format("{0}/v1/teachers/{1}", GetFudaoBeUrl(), teacherid);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, "", HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonToObject<TeacherDataDetail>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }

        /// <summary>
        /// 获取KS3鉴权秘钥
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetKsConfig(string prekey = "")
        {
            string url = string.Format("{0}/v1/config/ks3/authorization/post-policy", GetFudaoBeUrl());

            string tpara = "";

            // A keyPrefix parameter is added only when the prefix contains a slash. For example
            // "img/a" sends "keyPrefix=img/a", while "img" sends no parameter at all.
            if (!string.IsNullOrEmpty(prekey) && prekey.Contains("/"))
            {
                tpara = "keyPrefix"+"="+prekey;
            }


            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, tpara, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<KsConfig>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }

            }

            return httpresponse;
        }


        /// <summary>
        /// 获取保存在KS3的路径地址
        /// </summary>
        /// <params></params>
        /// <returns></returns>
        public static HttpResponseResult PostUrls(KsPostUrlsData postdata)
        {
            // An input with no keys returns code 1001 at once, without calling the server.
            if (postdata == null || postdata.keys == null || postdata.keys.Count == 0)
            {
                return new HttpResponseResult()
                {
                     code = 1001
                };
            }
            // The list of keys is sent as JSON, and the reply is decoded into KsToUrlData.
            string url = string.Format("{0}/v1/config/ks3/authorization/urls", GetFudaoBeUrl());

            string data = JsonHelper.SerializeObject(postdata);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<KsToUrlData>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }

            }

            return httpresponse;
        }
        /// <summary>
        /// 查询已授老师列表
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetContacts()
        {
            // A GET with no parameters. The reply data is decoded into a list of ContactTeaInfo.
            string url = string.Format("{0}/v1/messages/contacts", GetFudaoBeUrl());

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonToList<ContactTeaInfo>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }
        /// <summary>
        /// 查询网关服务列表
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetGateServeList()
        {
            // Fetches the gate list as a list of ChatGate. A null decode result marks code -200.
            string url = string.Format("{0}/v1/config/gates", GetFudaoBeUrl());

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonToList<ChatGate>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }
        /// <summary>
        /// 查询用户信息
        /// </summary>
        ///<param name="username"></param>
        /// <returns></returns>
        public static HttpResponseResult GetUserNameInfo(string username)
        {
            // The username is placed in the path and is also serialized as a JSON data string
            // passed to the GET.
            string url = string.Format("{0}/v1/teachers/{1}/user-info", GetFudaoBeUrl(), username);
            UsernameInfoConversion tramdata = new UsernameInfoConversion();
            tramdata.username = username;
            

            string data = JsonHelper.SerializeObject(tramdata);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // As in GetUsernameConversion, requestType is forced to teacher and the requested
                // username is written back onto the decoded object.
                tramdata = JsonHelper.DeserializeJsonObj<UsernameInfoConversion>(httpresponse.data.ToString());
                if (tramdata == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    tramdata.requestType = UserType.teacher;
                    tramdata.username = username;
                }
                httpresponse.finaleObj = tramdata;
            }

            return httpresponse;
        }

        /// <summary>
        /// 查询联系人列表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static HttpResponseResult GetContactsStudentRPC(long startTime, int size = 20)
        {
            //请求方式 GET
            // startTime   Q  目标列表的联系人最近一条消息发送时间
            //size    Q     int  返回值列表长度

            string url = string.Format("{0}/v1/messages/contacts-rpc", GetFudaoBeUrl());

            string data = "";
            // For example, startTime 0 and size 20 give "startTime=0&size=20".
            data = data + string.Format("startTime={0}&size={1}", startTime, size);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonToList<ContactsTeacherRPC>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }
            return httpresponse;
        }
        /// <summary>
        /// 查询目标用户的对话记录
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static HttpResponseResult GetRecordsRPC(string username, long startTime, int limit = 20)
        {
            //请求方式 GET
            // startTime   Q  目标用户最近一条消息发送时间
            //limit    Q     int  返回值列表长度

            string url = string.Format("{0}/v1/messages/records-rpc/{1}", GetFudaoBeUrl(), username);

            string data = "";
            // Paging works the same way as GetContactsStudentRPC, but the target user is in the
            // path and the count is sent as limit.
            data = data + string.Format("startTime={0}&limit={1}", startTime, limit);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // The data is decoded as a list whose elements are themselves lists of
                // ChatRecordsRPC.
                httpresponse.finaleObj = JsonHelper.DeserializeJsonToList<List<ChatRecordsRPC>>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }
            return httpresponse;
        }






        /// <summary>
        /// Sends one request and keeps trying, up to five attempts, while the reply is unparsable
        /// or an INVALID_COOKIE error. Any other reply, success or server error, ends the loop at
        /// once. For example, an INVALID_COOKIE reply triggers SetSession, then a SUCCESS reply on
        /// the second attempt stops the loop after two requests.
        /// </summary>
        public static HttpResponseResult FudaoBeSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            bool flag = false;

            // 最多重试5次
            HttpResponseResult httpresponse = new HttpResponseResult();
            httpresponse.code = -100;

            httpresponse.data = "请求异常";
            for (int iRetry = 0; iRetry < 5 && !flag; ++iRetry)
            {
                string resultResponse = "";

                // Maps the request kind onto BaseHttp calls. PostJson and Patch send a JSON
                // content type, while Post sends an empty content type. Any other enum value sends
                // nothing, leaves the response empty, and that empty string is what gets parsed.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        resultResponse = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        resultResponse = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);
                        break;
                    case HttpRequestType.Post:
                        resultResponse = BaseHttp.SyncPost(url, data, "", null);
                        break;
                    case HttpRequestType.Patch:
                        resultResponse = BaseHttp.syncPatch(url, data, "application/json;charset=UTF-8");
                        break;
                }

                httpresponse = TeacherFlatApi.GetHttpResonseResultFromJson(resultResponse);

                // An unparsable reply is replaced by a -100 placeholder carrying "请求异常" in data.
                // flag stays false, so another attempt follows.
                if (httpresponse == null)
                {
                    httpresponse = new HttpResponseResult();
                    httpresponse.code = -100;
                    httpresponse.data = "请求异常";
                }
                else if (httpresponse.CurrentErrorType == ErrorCode.INVALID_COOKIE)
                {
                    //是否需要重新登录
                    LoginSessionResponseData responsedata = new LoginSessionResponseData();
                    FudaoBeApi.SetSession(Global.g_oLoginSessionData, ref responsedata);
                }
                else
                {
                    flag = true;
                }
            }

            // If all five attempts fail, the last result is returned: either the -100 placeholder
            // or the final INVALID_COOKIE reply.
            if (httpresponse.data == null)
            {
                httpresponse.data = "";
            }

            return httpresponse;
        }


        /// <summary>
        /// 获取BE配置信息
        /// </summary>
        /// <returns></returns>
        public static BPConfig GetBeClientServerConfig()
        {
            // The device is fixed in the URL itself, so the data string stays empty.
            string url = string.Format("{0}/v1/config/client?device={1}", GetFudaoBeUrl(), "pc");

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(httpresponse.data.ToString());

            }

            // Returns whatever finaleObj holds after the call, and this method sets it only when
            // the reply succeeds with non-empty data.
            return (BPConfig)httpresponse.finaleObj;

        }



        /// <summary>
        /// Looks up server details for a teacher through the teacherInfoId query value. The caller
        /// receives only tgetres, so code and finaleObj set on httpresponse below are not visible
        /// outside. On failure server_list keeps its initial value.
        /// </summary>
        public static GetFPServerRes ConnectToTeacher(string teacherid)
        {
            //请求方法：GET
            //请求参数：teacherInfoId， 必传
            string url = string.Format("{0}/v1/config/fp-server-info?teacherInfoId={1}", GetFudaoBeUrl(), teacherid);

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            GetFPServerRes tgetres = new GetFPServerRes();

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                tgetres.server_list = (JsonHelper.DeserializeJsonToList<ServerList>(httpresponse.data.ToString())).ToArray();
                if (tgetres.server_list == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = tgetres;
                }
            }

            return tgetres;
        }


        /// <summary>
        /// 请求作业报告随机三道题
        /// </summary>
        /// <param name="getHomeworkReport"></param>
        /// <returns></returns>
        public static HttpResponseResult GetHomeworkReportResult(GetHomeworkReport getHomeworkReport)
        {
            string url = string.Format("{0}/v1/authentication/random-testing-questions", GetFudaoBeUrl());

            // getHomeworkReport.homeworkId is sent as the questionsNum query value.
            string data = string.Format("questionsNum={0}", getHomeworkReport.homeworkId);



            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<GetHomeworkReportResultData>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }
            return httpresponse;
        }



        /// <summary>
        /// 辅道课上行为监督任务
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static HttpResponseResult PostQUAVIRIXTaskOperation(int code)
        {
            string url = string.Format("{0}/v1/tasks/task-operation", GetFudaoBeUrl());

            var tmodel = new { operation = code };

            string data = JsonHelper.SerializeObject(tmodel);


            // Operations 2001, 2002 and 2004 also carry the current lesson's sessionId from
            // Global. For example, code 2004 sends {"operation":2004,"sessionId":...}, while 2007
            // sends only {"operation":2007}.
            if (code == 2001 ||
                code == 2002 ||
                code == 2004)
            {
                var tmpmodel = new { operation = code, sessionId = Global.g_xingLingToFudaoData.sessionInfo.sessionId };
                data = JsonHelper.SerializeObject(tmpmodel);
            }

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                System.Console.WriteLine(string.Format("学生触发任务operation = {0}成功...", code));

                // A decode exception is logged, and code and finaleObj are left as the server
                // reply set them.
                try
                {
                    httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<List<TakeOperatioResult>>(httpresponse.data.ToString());
                    if (httpresponse.finaleObj == null)
                    {
                        httpresponse.code = -200;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(ex.Message);
                }

            }
            return httpresponse;
        }

        /// <summary>
        /// 查询今日有效奖励信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetTodayCreditInfo()
        {
            // The operation list is fixed in the URL and matches the codes PostQUAVIRIXTaskOperation
            // sends.
            string url = string.Format("{0}/v1/user-center/today-credit-info?operation=2001,2002,2004,2007", GetFudaoBeUrl());

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<List<TodayCreditInfoItem>>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }

        /// <summary>
        /// 查询账户余额类简要信息
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult GetAssetBrief()
        {
            string url = string.Format("{0}/v1/payments/assets-brief", GetFudaoBeUrl());

            string data = "";

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<AssetBrief>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }

            }

            return httpresponse;
        }




        /// <summary>
        /// 课堂核心任务（此任务在课中需手动触发，课后自动触发）
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostClassTaskOperation()
        {
            string url = string.Format("{0}/v1/tasks/class-task-operation", GetFudaoBeUrl());

            // The current lesson's sessionId is sent as a form-style body through the plain Post
            // kind, which uses an empty content type.
            string data = string.Format("sessionId={0}", Global.g_xingLingToFudaoData.sessionInfo.sessionId);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Post, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                System.Console.WriteLine(string.Format("学生上课任务（连线结束后单独调用）触发成功..."));

                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<TakeClassOperationResult>(httpresponse.data.ToString());

                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }

            }
            return httpresponse;
        }



        /// <summary>
        /// 发送在线学习时长
        /// </summary>
        /// <returns></returns>
        public static HttpResponseResult PostStuLearningInfo(StuLearnInfo info)
        {
            string url = string.Format("{0}/v1/user-center/learning-info", GetFudaoBeUrl());

            // Only type and duration are sent, whatever else StuLearnInfo holds.
            var tmodel = new { type = info.type, duration = info.duration };

            string data = JsonHelper.SerializeObject(tmodel);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.PostJson, 3);

            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                httpresponse.finaleObj = JsonHelper.DeserializeJsonObj<StuLearnInfoResult>(httpresponse.data.ToString());
                if (httpresponse.finaleObj == null)
                {
                    httpresponse.code = -200;
                }
            }

            return httpresponse;
        }

        public static HttpResponseResult GetAccountDoudouRecord(AccountDoudouDataRequestParam reqDoudouParam)
        {
            string url = string.Format("{0}/v1/payments/study-beans/records", GetFudaoBeUrl());

            string data = "";
            // Paging values come from the caller's parameter object, for example start 0 and limit
            // 20 give "start=0&limit=20".
            data = data + string.Format("start={0}&limit={1}", reqDoudouParam.start, reqDoudouParam.limit);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                // The reply is decoded into the same request type, and its totals and records are
                // then copied onto the caller's object. This decode is outside the try block, so
                // malformed data throws out of the method.
                AccountDoudouDataRequestParam baseDoudoudata = JsonConvert.DeserializeObject<AccountDoudouDataRequestParam>(httpresponse.data.ToString());

                // Any exception while copying is swallowed. A null decode result or a null records
                // array leaves the caller's object as it was, and a failure partway through leaves
                // only part of the records copied.
                try
                {
                    reqDoudouParam.total = baseDoudoudata.total;
                    reqDoudouParam.remainValue = baseDoudoudata.remainValue;

                    for (int i = 0; i < baseDoudoudata.records.Count; i++)
                    {
                        AccountDoudourecords model = new AccountDoudourecords();
                        model.remark = baseDoudoudata.records[i].remark;
                        model.time = baseDoudoudata.records[i].time;
                        model.amount = baseDoudoudata.records[i].amount;

                        // records is created only when missing, so a reused parameter object
                        // accumulates pages.
                        if (reqDoudouParam.records == null)
                        {
                            reqDoudouParam.records = new List<AccountDoudourecords>();
                        }
                        reqDoudouParam.records.Add(model);
                    }
                }
                catch (Exception)
                {
                }
                // Reported as -200 only when the parameter object ends with no records list. An
                // empty page still counts as success if the list already existed.
                if (reqDoudouParam.records == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = reqDoudouParam;
                }
            }
            return httpresponse;
        }

        /// <summary>
        /// Same copy pattern as GetAccountDoudouRecord, against the credits endpoint, copying
        /// credit instead of amount for each record.
        /// </summary>
        public static HttpResponseResult GetAccoundCreditRecord(AccountCreditDataRequestParam reqParam)
        {
            string url = string.Format("{0}/v1/payments/credits/records", GetFudaoBeUrl());

            string data = "";
            data = data + string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                AccountCreditDataRequestParam baseCreditdata = JsonConvert.DeserializeObject<AccountCreditDataRequestParam>(httpresponse.data.ToString());

                try
                {
                    reqParam.total = baseCreditdata.total;
                    reqParam.remainValue = baseCreditdata.remainValue;


                    for (int i = 0; i < baseCreditdata.records.Count; i++)
                    {
                        AccountCreditrecords model = new AccountCreditrecords();
                        model.remark = baseCreditdata.records[i].remark;
                        model.time = baseCreditdata.records[i].time;
                        model.credit = baseCreditdata.records[i].credit;

                        if (reqParam.records == null)
                        {
                            reqParam.records = new List<AccountCreditrecords>();
                        }
                        reqParam.records.Add(model);
                    }
                }
                catch (Exception)
                {
                }
                if (reqParam.records == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = reqParam;
                }
            }
            return httpresponse;
        }

        /// <summary>
        /// Same copy pattern again, against the fees endpoint, with remark, time and amount copied
        /// for each record.
        /// </summary>
        public static HttpResponseResult GetAccoundFreesRecord(AccountFeesDataRequestParam reqParam)
        {
            string url = string.Format("{0}/v1/payments/fees/records", GetFudaoBeUrl());

            string data = "";
            data = data + string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                AccountFeesDataRequestParam baseFeesdata = JsonConvert.DeserializeObject<AccountFeesDataRequestParam>(httpresponse.data.ToString());

                try
                {
                    reqParam.total = baseFeesdata.total;
                    reqParam.remainValue = baseFeesdata.remainValue;


                    for (int i = 0; i < baseFeesdata.records.Count; i++)
                    {
                        AccountFeesrecords model = new AccountFeesrecords();
                        model.remark = baseFeesdata.records[i].remark;
                        model.time = baseFeesdata.records[i].time;
                        model.amount = baseFeesdata.records[i].amount;

                        if (reqParam.records == null)
                        {
                            reqParam.records = new List<AccountFeesrecords>();
                        }
                        reqParam.records.Add(model);
                    }
                }
                catch (Exception)
                {
                }
                if (reqParam.records == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = reqParam;
                }
            }
            return httpresponse;
        }

        /// <summary>
        /// Same copy pattern against the periods endpoint. It also copies otherRemainPeriod and the
        /// standard class package balances.
        /// </summary>
        public static HttpResponseResult GetAccoundClassRecord(AccountClasstDataRequestParam reqParam)
        {
            string url = string.Format("{0}/v1/payments/periods/records", GetFudaoBeUrl());

            string data = "";
            data = data + string.Format("start={0}&limit={1}", reqParam.start, reqParam.limit);

            HttpResponseResult httpresponse = FudaoBeSyncHttpRequest(url, data, HttpRequestType.Get, 3);
            if (httpresponse.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(httpresponse.data.ToString()))
            {
                AccountClasstDataRequestParam baseClassdata = JsonConvert.DeserializeObject<AccountClasstDataRequestParam>(httpresponse.data.ToString());

                try
                {
                    reqParam.total = baseClassdata.total;
                    reqParam.remainValue = baseClassdata.remainValue;
                    reqParam.otherRemainPeriod = baseClassdata.otherRemainPeriod;
                    System.Console.WriteLine(string.Format("交易总数：{0},剩余课时：{1},其他课时{2}", reqParam.total, reqParam.remainValue, reqParam.otherRemainPeriod));

                    for (int i = 0; i < baseClassdata.records.Count; i++)
                    {
                        AccountClassrecords model = new AccountClassrecords();
                        model.remark = baseClassdata.records[i].remark;
                        model.time = baseClassdata.records[i].time;
                        model.amount = baseClassdata.records[i].amount;

                        if (reqParam.records == null)
                        {
                            reqParam.records = new List<AccountClassrecords>();
                        }
                        reqParam.records.Add(model);
                    }

                    // The package entries are appended to reqParam.standardClassPackagePeriod,
                    // which must already exist. If it is null, the exception is swallowed below,
                    // and the records copied above stay in place.
                    for (int i = 0; i < baseClassdata.standardClassPackagePeriod.Count; i++)
                    {
                        StandardClassPackage model = new StandardClassPackage();
                        model.level = baseClassdata.standardClassPackagePeriod[i].level;
                        model.remainValue = baseClassdata.standardClassPackagePeriod[i].remainValue;

                        reqParam.standardClassPackagePeriod.Add(model);
                    }
                }
                catch (Exception)
                {
                }

                // The -200 check looks only at records. A failure while copying packages does not
                // change the reported code.
                if (reqParam.records == null)
                {
                    httpresponse.code = -200;
                }
                else
                {
                    httpresponse.finaleObj = reqParam;
                }
            }
            return httpresponse;
        }
    }
}
