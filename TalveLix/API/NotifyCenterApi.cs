/*
 * Fetches message-center data with HTTP GET. Both request methods build a URL from
 * GetMessageCenterUrl, send the static Token as a "token" header through one shared request
 * helper, and wrap the outcome in a ProcessResult. A reply code of 0 has its data field
 * deserialized into the attached object. Any other code, or a thrown exception, gives a Fail
 * result. Token is read at each call, so requests carry the empty string until it is assigned.
 */
using System;
using System.Collections;
using System.Net;
using TalveLix.Http;
using ProcessResult = YxFudao_PC.Model.ProcessResult;
using YxFudao_PC.SynerelApi;

namespace TalveLix.Api
{
    public class NotifyCenterApi
    {
        /// <summary>
        /// Shared by every caller and sent as-is in the header of both requests.
        /// </summary>
        public static String Token = "";
        /// <summary>
        /// One helper instance serves every request made by this class.
        /// </summary>
        public static YxFudao_PC.UtilityHelper.BaseHttpRequest httprequest = new YxFudao_PC.UtilityHelper.BaseHttpRequest();        
        //获取消息中心url
        public static String GetMessageCenterUrl()
        {
            // Production host by default (HFSFD_MESSAGE_CENTER_URL setting, the built-in address when
            // it is empty). Only Global.IsTestEnv() switches to the test host
            // (HFSFD_MESSAGE_CENTER_URL_Test_Use), and it is read on every call, so a change takes
            // effect at the next request.
            String url = YxFudao_PC.UtilityHelper.ConfigurationHelper.getSetting("HFSFD_MESSAGE_CENTER_URL");
            if (string.IsNullOrEmpty(url)) url = "https://message-center.example";
            if (YxFudao_PC.Global.IsTestEnv())
            {
                url = YxFudao_PC.UtilityHelper.ConfigurationHelper.getSetting("HFSFD_MESSAGE_CENTER_URL_Test_Use");
                if (string.IsNullOrEmpty(url)) url = "https://testmessage-center.example";
            }            
            return url;
        }

        /// <summary>
        /// 获取通知列表
        /// </summary>
        /// <returns></returns>
        public static ProcessResult GetNotifyMessageInbox()
        {
            ProcessResult result = new ProcessResult();

            try
            {
                string getUrl = string.Format("{0}/message/inbox", GetMessageCenterUrl());

                Hashtable header = new Hashtable();
                header.Add("token", Token);
                //请求并返回数据
                ResponseData resp = httprequest.HttpGetInJson<ResponseData>(getUrl, "", header, null, 1);
                // Zero means success. The data field is an untyped object, so it is turned back
                // into JSON text with ToString and then deserialized into the inbox type. A null
                // data field throws here and ends in the 9998 branch.
                if (resp.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    NotifyMessageInbox msg_inbox = YxFudao_PC.UtilityHelper.JsonHelper.DeserializeToObject<NotifyMessageInbox>(resp.data.ToString());
                    result.AttachData = msg_inbox;
                }
                else
                {
                    // The server's own nonzero code is passed through, which keeps it apart from
                    // the local 9999 and 9998 codes set in the catch blocks.
                    result.MessageCode = resp.code;
                    result.Code = ResultCode.Fail;
                    result.Message = resp.msg;
                }
            }
            catch (WebException ex)
            {
                // 9999 marks a WebException from the transport. Message gets the stack trace, not
                // the exception's message text.
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                // 9998 covers every other exception, such as a null response or JSON that does not
                // fit the target type.
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            return result;
        }

        /// <summary>
        /// 获取通知详情
        /// </summary>
        public static ProcessResult GetNotifyMessageDetail(string id)
        {
            ProcessResult result = new ProcessResult();

            try
            {
                // The id is inserted into the path as given. For example, id "42" yields
                // "{base}/message/42".
                string getUrl = string.Format("{0}/message/{1}", GetMessageCenterUrl(), id);

                Hashtable header = new Hashtable();
                header.Add("token", Token);
                //请求并返回数据
                ResponseData resp = httprequest.HttpGetInJson<ResponseData>(getUrl, "", header, null, 1);
                if (resp.code == 0)
                {
                    result.Code = ResultCode.Sucess;
                    // Same decode path as the inbox call, but the target type is a single
                    // NotifyMessage.
                    NotifyMessage msg_detail = YxFudao_PC.UtilityHelper.JsonHelper.DeserializeToObject<NotifyMessage>(resp.data.ToString());
                    result.AttachData = msg_detail;
                }
                else
                {
                    result.MessageCode = resp.code;
                    result.Code = ResultCode.Fail;
                    result.Message = resp.msg;
                }
            }
            catch (WebException ex)
            {
                result.MessageCode = 9999;
                result.Code = ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                result.MessageCode = 9998;
                result.Code = ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            return result;
        }
    }    
}
