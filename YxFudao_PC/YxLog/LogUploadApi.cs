/*
 * Sends logging requests to the log server as HTTP POSTs with JSON bodies. getBaseUrl picks the
 * production or test server from configuration, with built-in fallbacks. GetPermission and
 * SubmitAction build their endpoint URLs from it, post through HttpPost, and deserialize the data
 * field into PermissonResult or SubmitResult. HttpPost retries only when the response cannot be
 * turned into a result object, and it marks failures with ErrorCode values.
 */
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.YxLog;

namespace YxFudao_PC.YxLog
{
    public class LogUploadApi
    {

        private static string getBaseUrl()
        {
            // The production address is read first; a missing or empty setting falls back to the
            // built-in URL.
            string baseurl = ConfigurationHelper.getSetting("HFSFD_LOG_SERV_URL"); if (string.IsNullOrEmpty(baseurl)) baseurl = "http://log-serv-v3.example";
            // In the test environment the production choice is discarded, and the test setting or
            // its fallback is used instead.
            if (Global.IsTestEnv())
            {
                baseurl = ConfigurationHelper.getSetting("HFSFD_LOG_SERV_URL_Test_Use"); if (string.IsNullOrEmpty(baseurl)) baseurl = "http://testlog-serv-v3.example";
            }
            return baseurl;
        }

        public static HttpResponseResult GetPermission(string deviceID)
        {
            var url = string.Format("{0}/permission", getBaseUrl());
            // The body is a JSON object with a single deviceId property.
            string paramData = JsonHelper.SerializeObject(new
            {
                deviceId = deviceID,
            });

            var result = HttpPost(url, paramData, HttpRequestType.PostJson);
            // Codes 0 and 2 both lead to parsing the data; any other code returns the result
            // untouched.
            if (result.code == 0 || result.code == 2)
            {
                if (!string.IsNullOrEmpty(result.data.ToString()))
                {
                    result.finaleObj = JsonHelper.DeserializeJsonObj<PermissonResult>(result.data.ToString());
                    // If the data deserializes to null, the result becomes JSON_ERROR (-200), so
                    // callers never see a success code without an object.
                    if (result.finaleObj == null)
                        result.code = (int)ErrorCode.JSON_ERROR;
                }
            }

            return result;
        }


        public static HttpResponseResult SubmitAction(EventLog actionEventLog)
        {
            var url = string.Format("{0}/action", getBaseUrl());
            string paramData = JsonHelper.SerializeObject(actionEventLog);
            HttpResponseResult result = HttpPost(url, paramData, HttpRequestType.PostJson);
            // Unlike GetPermission, only a SUCCESS error type leads to parsing.
            if (result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                if (!string.IsNullOrEmpty(result.data.ToString()))
                {
                    result.finaleObj = JsonHelper.DeserializeJsonObj<SubmitResult>(result.data.ToString());
                    if (result.finaleObj == null)
                        result.code = (int)ErrorCode.JSON_ERROR;
                }
            }

            return result;
        }


        private static HttpResponseResult HttpPost(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            bool successFlg = false;
            HttpResponseResult result = new HttpResponseResult();
            // This preset failure is returned unchanged when retrytime is 0 or less and the loop
            // never runs.
            result.code = (int)ErrorCode.NET_EXCEPTION;
            result.data = "请求异常";
            string responseStr = "";
            // The counter advances only on the null path, because a non-null result breaks out;
            // with the default of 3 there are at most three posts.
            for (int leftTime = 0; leftTime < retrytime; )
            {
                string response = UtilityHelper.BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8");
                responseStr = response;
                result = TeacherFlatApi.GetHttpResonseResultFromJson(response);
                // A null result means the response could not be read into a result object, so it
                // is replaced with the NET_EXCEPTION failure and the post is retried.
                if (result == null)
                {
                    result = new HttpResponseResult();
                    result.code = (int)ErrorCode.NET_EXCEPTION;
                    result.data = "请求异常";

                }
                else
                {
                    // Any parsed result ends the loop, including one carrying a server error code,
                    // so server-side errors are not retried.
                    successFlg = true;
                    break;
                }

                leftTime++;
            }

            // Successful calls log the url and data; other calls also log the result text.
            if (result.CurrentErrorType == ErrorCode.SUCCESS)
                TalveLix.Log.LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}", url, data));
            else
                TalveLix.Log.LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1},repsonse = {2}", url, data, result.ToString()));
            
            return result;
        }

    }
}
