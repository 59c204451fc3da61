/*
 * Talks to a publish/update service through a lazily created singleton that owns one request
 * helper. Static fields hold the environment flag and the cookie container, and every request
 * sends that container. LoginFudaoUpdate posts the login data; when the reply carries cookies, it
 * stores them so that later PostPackage and GetLatestVersion calls send them too. Calls made
 * before such a login send whatever container was set, or null. Each call builds its URL through
 * ServiceUrl, treats reply code 0 as success, and turns other codes or exceptions into a Fail
 * ProcessResult with the same 9999/9998 scheme.
 */
using System;
using System.Collections;
using System.Net;
using TalveLix.Http;
using TalveLix.Util;
using TalveLix.Models;
using TalveLix.Common;

namespace TalveLix.API
{
    public class PublishApi
    {
        /// <summary>
        /// Static and true by default, so the test host is used until IsTestEnv is set to false.
        /// The instance setter writes this shared value.
        /// </summary>
        private static bool isTestEnv = true;
        private BaseHttpRequest baseHttper;
        /// <summary>
        /// Null until a login returns cookies or the Cookies setter is used. It is passed as the
        /// request cookies on every call.
        /// </summary>
        private static CookieContainer cookies = null;

        private static readonly object lockObject = new object();
        private static PublishApi instance;
        /// <summary>
        /// Double-checked locking. The outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from creating two instances.
        /// </summary>
        public static PublishApi Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new PublishApi();
                        }
                    }
                }
                return PublishApi.instance;
            }
        }

        private PublishApi() {
            baseHttper = new BaseHttpRequest();
        }

        /// <summary>
        /// Write-only. The value is read by ServiceUrl on every request, so a change applies to the
        /// next call.
        /// </summary>
        public Boolean IsTestEnv
        {
            set { isTestEnv = value; }
        }

        public CookieContainer Cookies
        {
            set { cookies = value; }
        }

        private static String ServiceUrl() {
            String url = YxFudao_PC.UtilityHelper.ConfigurationHelper.getSetting("FD_PUBLISH_URL");
            if (string.IsNullOrEmpty(url)) url = "https://update-service.example"; //生产环境

            if (isTestEnv)  //测试环境
            {
                url = url.Replace("https://", "https://test");
            }

            return url;
        }

        public TalveLix.Http.ProcessResult LoginFudaoUpdate(LoginFudaoUpdateParam loginparam) {
            TalveLix.Http.ProcessResult result = new TalveLix.Http.ProcessResult();

            try
            {
                string postUrl = string.Format("{0}/login", ServiceUrl());

                //请求参数
                string strParam = TalveLix.Util.JsonHelper.SerializeObject(loginparam);
                Hashtable header = new Hashtable();

                // A fresh container receives the response cookies through the ref argument, while
                // the stored container is sent with the request.
                CookieContainer cc = new CookieContainer();
                //请求并返回数据
                ResponseData resp = baseHttper.HttpPostInJsonWithResponseCookie<ResponseData>(postUrl, strParam, TalveLix.Http.BaseHttpRequest.JsonContentType, ref cc, null, cookies, 1);
                
                if (resp.code == 0)
                {
                    result.Code = TalveLix.Http.ResultCode.Sucess;
                    // The stored cookies are replaced only when the response set at least one, so
                    // an empty reply keeps the earlier container.
                    if (cc.Count > 0)
                    {
                        this.Cookies = cc;
                    }
                }
                else
                {
                    result.MessageCode = resp.code;
                    result.Code = TalveLix.Http.ResultCode.Fail;
                    result.Message = resp.msg;
                }
            }
            catch (WebException ex)
            {
                result.MessageCode = 9999;
                result.Code = TalveLix.Http.ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                result.MessageCode =  9998;
                result.Code = TalveLix.Http.ResultCode.Fail;
                result.Message = ex.StackTrace;
            }

            return result;
        }

        public TalveLix.Http.ProcessResult PostPackage(PackageAppInfo packageinfo)
        {
            TalveLix.Http.ProcessResult result = new TalveLix.Http.ProcessResult();

            try
            {
                string postUrl = string.Format("{0}/package", ServiceUrl());

                //请求参数
                string strParam = TalveLix.Util.JsonHelper.SerializeObject(packageinfo);
                Hashtable header = new Hashtable();

                //请求并返回数据
                ResponseData resp = baseHttper.HttpPostInJson<ResponseData>(postUrl, strParam, TalveLix.Http.BaseHttpRequest.JsonContentType, null, cookies, 1);
                
                if (resp.code == 0)
                {
                    result.Code = TalveLix.Http.ResultCode.Sucess;
                }
                else
                {
                    result.MessageCode = resp.code;
                    result.Code = TalveLix.Http.ResultCode.Fail;
                    result.Message = resp.msg;
                }
            }
            catch (WebException ex)
            {
                result.MessageCode = 9999;
                result.Code = TalveLix.Http.ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                result.MessageCode = 9998;
                result.Code = TalveLix.Http.ResultCode.Fail;
                result.Message = ex.StackTrace;
            }

            return result;
        }

        /// <summary>
        /// The parameter hides the static field of the same name. It only adds the env=test query,
        /// while the host still comes from the static flag through ServiceUrl.
        /// </summary>
        public TalveLix.Http.ProcessResult GetLatestVersion(bool isTestEnv)
        {
            TalveLix.Http.ProcessResult result = new TalveLix.Http.ProcessResult();

            try
            {
                string postUrl = string.Format("{0}/release/releasePackageInfo", ServiceUrl());

                //请求参数
                string strParam = "";
                // When false, the query string stays empty and no env parameter is sent.
                if (isTestEnv)
                {
                    strParam = "env=test";
                }
                Hashtable header = new Hashtable();

                //请求并返回数据
                ResponseData resp = baseHttper.HttpGetInJson<ResponseData>(postUrl, strParam, null, cookies, 1);

                if (resp.code == 0)
                {
                    result.Code = TalveLix.Http.ResultCode.Sucess;
                    // The data field is converted to text and deserialized into ReleasePackageInfo
                    // for the caller to read from AttachData.
                    result.AttachData = TalveLix.Util.JsonHelper.DeserializeJsonObj<ReleasePackageInfo>(resp.data.ToString());
                }
                else
                {
                    result.MessageCode = resp.code;
                    result.Code = TalveLix.Http.ResultCode.Fail;
                    result.Message = resp.msg;
                }
            }
            catch (WebException ex)
            {
                result.MessageCode = 9999;
                result.Code = TalveLix.Http.ResultCode.Fail;
                result.Message = ex.StackTrace;
            }
            catch (Exception ex)
            {
                result.MessageCode = 9998;
                result.Code = TalveLix.Http.ResultCode.Fail;
                result.Message = ex.StackTrace;
            }

            return result;
        }
    }
}
