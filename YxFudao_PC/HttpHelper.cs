/*
 * Builds query strings for the tutoring backend's configuration, version, teacher lookup and
 * search endpoints, and sends them through the GET helpers inherited from BaseHttp. Most calls
 * come in two shapes. The asynchronous shape hands the caller's AsyncCallback to AsyncGet and
 * returns at once. The synchronous shape blocks on SyncGet and deserializes the JSON body into a
 * typed response. The class keeps no state of its own and reads only constants, configuration and
 * the shared Global.utype.
 */
using sellaVio;
namespace YxFudao_PC
{
    using YxFudao_PC.SynerelApi;
    using YxFudao_PC.UtilityHelper;

    using System;

    class HttpHelper : BaseHttp
    {
        /// <summary>
        /// The result arrives only through callback; the URL is the shared prefix joined with the
        /// bpconf path, and the reply is requested as JSON.
        /// </summary>
        public static void GetMsgServerIp(AsyncCallback callback)
        {
            string url = Constants.BP_URL_PREFIX + "config/bpconf.iphone.js";
            string strparams = "&version=" + Utility.GetAppVersion().ToString() + "&return_type=json&from=pc";
            HttpHelper.AsyncGet(callback, url, strparams);
        }

        public static void GetLaststVersion(AsyncCallback callback,string currentVersion)
        {
            // The version-check address comes from the APPVM_VERSION_URL setting; a missing or
            // empty setting falls back to the fixed default below.
            string url = ConfigurationHelper.getSetting("APPVM_VERSION_URL");
            if (string.IsNullOrEmpty(url))
            {
                url = "http://appvm.example/version/YOUR_VERSION_APP_ID";
            }
            // This query string has no leading ampersand, unlike the others, and it reports the
            // version passed in by the caller rather than Utility.GetAppVersion.
            string strparams = "appVersion="+ currentVersion + "&deviceType=pc";
            HttpHelper.AsyncGet(callback, url, strparams);
        }

        public static void GetBPContent(AsyncCallback callback)
        {
            string url = Constants.BPURL_Activate;
            // The activation request carries the device information from Utility.Get_dinfo
            // alongside the version.
            string strparams = "&from=pc&dinfo=" + Utility.Get_dinfo() + "&return_type=json&version=" + Utility.GetAppVersion().ToString();
            HttpHelper.AsyncGet(callback, url, strparams);
        }

        /// <summary>
        /// 获取指定老师的服务器IP
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="userName">老师id</param>
        public static void GetTeacherServer(AsyncCallback callback, string userName)
        {
            string url = Constants.BPURL_TeaServerIP_Info;
            string strparams = "&im=" + userName + "&return_type=json&version=" + Utility.GetAppVersion().ToString() + "&from=client";
            HttpHelper.AsyncGet(callback, url, strparams);
        }

        /// <summary>
        /// 获取指定老师的服务器IP
        /// </summary>
        /// <param name="userName">老师id</param>
        public static GetFPServerRes GetTeacherServer(string userName)
        {
            string url = Constants.BP_URL_PREFIX + "msm/fp_server_teacher.php?";
            string strparams = "&im=" + userName + "&return_type=json&version=" + Utility.GetAppVersion().ToString() + "&from=client";
            // SyncGet blocks until the body is returned, and the content is deserialized without
            // any check, so the caller gets whatever the deserializer produces.
            string content = HttpHelper.SyncGet(url, strparams);
            GetFPServerRes res = JsonHelper.DeserializeJsonObj<GetFPServerRes>(content);
            return res;
        }

        public static GetTeaInfoRes GetTeaInfo(string userName)
        {
            string url = Constants.BPURL_Teacher_Detail;
            string strparams = "&from=client&username=" + userName + "&return_type=json&version=" + Utility.GetAppVersion().ToString();
            string content = HttpHelper.SyncGet(url, strparams);
            GetTeaInfoRes res = JsonHelper.DeserializeJsonObj<GetTeaInfoRes>(content);
            return res;
        }

        public static Teachers GetTeacherList(string grade)
        {
            string url = Constants.BPURL_Teacher_Search;
            string strparams = "&from=client&grade=" + grade + "&return_type=json&version=" + Utility.GetAppVersion().ToString();
            string content = HttpHelper.SyncGet(url, strparams);
            Teachers res = JsonHelper.DeserializeJsonObj<Teachers>(content);
            return res;
        }

        /// <summary>
        /// 搜索指定老师
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="teacherName"></param>
        public static void SearchTeacher(AsyncCallback callback, string teacherName)
        {
            string url = Constants.bp_teacher_search_url;
            // This uses the same URL and query as the synchronous overload below, so both receive
            // the same server reply; this one delivers it through callback.
            string strparams = "&st=normal&from=pc&kw=" + teacherName + "&version=" + Utility.GetAppVersion().ToString();
            HttpHelper.AsyncGet(callback, url, strparams);
        }
        /// <summary>
        /// 搜索指定老师
        /// </summary>
        /// <param name="teacherName"></param>
        public static SearchTeaRes SearchTeacher(string teacherName)
        {
            string url = Constants.bp_teacher_search_url;
            string strparams = "&st=normal&from=pc&kw=" + teacherName + "&version=" + Utility.GetAppVersion().ToString();
            string content = HttpHelper.SyncGet(url, strparams);
            SearchTeaRes res = JsonHelper.DeserializeJsonObj<SearchTeaRes>(content);
            return res;
        }

        /// <summary>
        /// 向老师发起问题辅导请求
        /// </summary>
        /// <param name="teacherName">老师id</param>
        public static GetFPServerRes ConnectToTeacher(string teacherName)
        {
            // The method asks the FudaoBe service for its PC client configuration, with device=pc
            // in both the URL and the parameter string, and parses the reply as GetFPServerRes.
            string url = $"{FudaoBeApi.GetFudaoBeUrl()}/v1/config/client?device={"pc"}";
            string strparams = $"device={"pc"}";
            string content = HttpHelper.SyncGet(url, strparams);
            GetFPServerRes res = JsonHelper.DeserializeJsonObj<GetFPServerRes>(content);
            return res;
        }

        /// <summary>
        ///向学生端获取BP数据
        /// </summary>
        /// <param name="name"></param>
        public static BPConfig GetBPContent(string name, UserType utype)
        {
            string url = "";
            // Starting from a default BPConfig means the method never returns null. If no branch
            // runs, the request fails or the data is empty, the caller gets this empty object.
            BPConfig bpConfig = new BPConfig();
            // The teacher branch tests the shared Global.utype, while the student branch tests the
            // utype argument. When Global.utype is teacher, the first branch runs whatever
            // argument is passed.
            if (Global.utype == UserType.teacher)
            {
                url = $"{TeacherFlatApi.GetTeacherFlatUrl()}/v1/config/client?device={"pc"}";
                HttpResponseResult result = TeacherFlatApi.TeacherFlatSyncHttpRequest(url, "", HttpRequestType.Get, 3);
                // Only a SUCCESS code with non-empty data is parsed. The parsed object is stored
                // on result.finaleObj, then cast back into bpConfig.
                if (result.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(result.data.ToString()))
                {
                    result.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(result.data.ToString());
                    bpConfig = (BPConfig)result.finaleObj;
                }
            }
            else if (utype == UserType.student)
            {
                url = $"{FudaoBeApi.GetFudaoBeUrl()}/v1/config/client?device={"pc"}";
                // This follows the same flow as the teacher branch, but against the FudaoBe
                // service and its own request helper.
                HttpResponseResult result = FudaoBeApi.FudaoBeSyncHttpRequest(url, "", HttpRequestType.Get, 3);
                if (result.CurrentErrorType == ErrorCode.SUCCESS && !string.IsNullOrEmpty(result.data.ToString()))
                {
                    result.finaleObj = JsonHelper.DeserializeToObject<BPConfig>(result.data.ToString());
                    bpConfig = (BPConfig)result.finaleObj;
                }
            }
            return bpConfig;
        }
    }
}
