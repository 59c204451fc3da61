/*
 * Uploads local files to a KS3 object store and turns each stored object into a usable URL. Each
 * upload method fetches an upload config (host, bucket, key prefix, access key, policy, signature)
 * from the backend through GetKsConfig, then builds an object key and posts the file as a
 * multipart form with UploadFileByHttpDirectly. It then asks the backend's PostUrls for a URL for
 * "/bucket/key". Global.utype decides whether TeacherFlatApi or FudaoBeApi is called. The class
 * also caches a shared KsCloudStore built from the KsEndPointList setting, and an upload config
 * that is refetched once it is older than a minute.
 */
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using KS3;

namespace YxFudao_PC.UtilityHelper
{
    public class KsManagerBll
    {
        //ak id
        private const string id = "YOUR_ACCESS_KEY_ID";
        //sk val
        private const string val = "YOUR_SECRET_ACCESS_KEY";

        /// <summary>
        /// Bucket for the shared KsClouStoreInstance only; GetNewInstance takes its bucket from the
        /// caller.
        /// </summary>
        private static string BacketName = "prc";

        // EndPoint属性 
        private static List<string> EnpointList = new List<string>();


        /// <summary>
        /// Created on the first read of KsClouStoreInstance and then kept. Only that getter assigns
        /// it, so a later change to KsEndPointList does not affect an instance already built.
        /// </summary>
        private static KsCloudStore _KsClouStoreInstance;

        /// <summary>
        /// 金山云存储sdk的实例(公共bucketname)
        /// </summary>
        public static KsCloudStore KsClouStoreInstance
        {
            get
            {
                // The endpoint list is loaded only when it is null or empty, so a list already
                // filled is reused.
                if (_KsClouStoreInstance == null)
                {
                    if (EnpointList == null || EnpointList.Count == 0)
                    {
                        EnpointList = new List<string>();

                        // KsEndPointList holds endpoints separated by commas or semicolons. Empty
                        // pieces are dropped, so "a,,b;" yields the two entries a and b.
                        string endpointListStr = ConfigurationHelper.getSetting("KsEndPointList");
                        if (!string.IsNullOrEmpty(endpointListStr))
                        {
                            var endpointlist = endpointListStr.Split(new char[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
                            EnpointList.AddRange(endpointlist);
                        }
                    }
                    // When the setting is missing or yields no entries, a built-in default
                    // endpoint is added, so index 0 below always exists.
                    if (EnpointList.Count == 0)
                    {
                        EnpointList.Add("http://kss.ksyun.com");
                    }

                    // Only the first endpoint is used; any further entries stay in the list but
                    // are not read here.
                    _KsClouStoreInstance = new KsCloudStore(id, val, BacketName, EnpointList[0]);

                }
                return _KsClouStoreInstance;
            }
        }

        /// <summary>
        /// 获取指定bucketname的云存储实例
        /// </summary>
        /// <param name="bucketname"></param>
        /// <returns></returns>
        public static KsCloudStore GetNewInstance(string bucketname)
        {
            // Creates a fresh instance on every call, at the first entry of the KsEndPointList
            // setting (the default endpoint when it is empty).
            string[] endpoints = ConfigurationHelper.getSetting("KsEndPointList").Split(new char[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            // For a setting such as ";;" the split yields no entries, so the default endpoint is
            // chosen.
            string endpoint = endpoints.Length > 0 ? endpoints[0] : "http://kss.ksyun.com";
            KsCloudStore ksClouStoreInstance = new KsCloudStore(id, val, bucketname, endpoint);
            return ksClouStoreInstance;
        }

        /// <summary>
        /// Public and writable, so other code can also replace or clear the cache; null means the
        /// next read of UploadImgKsConfig fetches again.
        /// </summary>
        public static KsConfig _UploadImgKsConfig = null;
        public static KsConfig UploadImgKsConfig
        {
            get
            {
                // A null cache, including one left by a failed fetch, causes a fetch on every read
                // until one succeeds.
                if (_UploadImgKsConfig == null)
                {
                    _UploadImgKsConfig = GetKsConfig();

                }
                else
                {
                    // Age is measured from refreshTime, which GetKsConfig stamps on each
                    // successful fetch.
                    var diff = TimeHelper.GetTwoTimeDiffMS(_UploadImgKsConfig.refreshTime, DateTime.Now);
                    // Example: a config stamped 70 s ago gives a diff of 70,000, which is over
                    // 60,000, so it is replaced. At 30 s it is returned as is. If the replacement
                    // fetch fails, the cache becomes null and null is returned.
                    if (diff > 60 * 1000)//表示距离上次刷新超过1分钟了
                    {
                        _UploadImgKsConfig = GetKsConfig();
                    }

                }
                return _UploadImgKsConfig;
            }
        }


        /// <summary>
        /// 从服务器端获取配置信息
        /// </summary>
        /// <returns></returns>
        public static KsConfig GetKsConfig(string prekey = "")
        {
            // Returns null on any failure: a non-success reply, a missing payload, or an exception
            // (which is logged). prekey is forwarded unchanged to the backend call.
            KsConfig result = null;
            try
            {
                HttpResponseResult obj = new HttpResponseResult();
                // Teachers and every other user type use different backend APIs for the same
                // request.
                if (Global.utype == UserType.teacher)
                {
                    obj = TeacherFlatApi.GetKsConfig(prekey);
                }
                else
                {
                    obj = FudaoBeApi.GetKsConfig(prekey);
                }

                if (obj.CurrentErrorType == ErrorCode.SUCCESS && obj.finaleObj != null)
                {
                    result = (KsConfig)obj.finaleObj;
                    // The refresh stamp uses the local clock at fetch time, which is what the
                    // one-minute check in UploadImgKsConfig compares against.
                    result.refreshTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
                result = null;
            }

            return result;
        }



        /// <summary>
        /// 图片上传，并且获取一个云端的url
        /// </summary>
        /// <param name="imgfullpath"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UploadImageAndGetUrl(string imgfullpath, ref string url, ref string msg)
        {
            //获取配置
            KsConfig ksconfig = GetKsConfig("chatimg_pc/");
            // Each image upload fetches its own config with the "chatimg_pc/" prefix instead of
            // using the cached UploadImgKsConfig.
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }

            // The name has one-second resolution plus the user name and a new GUID, and always ends
            // in ".jpeg", whatever the source format. Each upload gets its own key.
            string filename = DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Global.g_userName + "-" + Guid.NewGuid().ToString("N") + ".jpeg";
            // keyPrefix is prepended as is, without the slash check the resource uploads apply. A
            // prefix "a/" gives "a/<filename>", while "a" gives "a<filename>".
            string filekey = ksconfig.keyPrefix + filename;

            try
            {
                // filename is only the multipart filename value; the object's location in the
                // bucket comes from filekey.
                bool isok = UploadFileByHttpDirectly(ksconfig, imgfullpath, filekey, filename);
                if (isok)
                {
                    KsPostUrlsData data = new KsPostUrlsData();
                    data.keys = new List<string>();
                    // The backend is asked for a URL for the path "/bucket/key". For example,
                    // bucket "b" and key "p/x.jpeg" give "/b/p/x.jpeg". Only the first returned
                    // URL is used.
                    data.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, filekey));
                    //获取一个url
                    HttpResponseResult res = new HttpResponseResult();
                    if (Global.utype == UserType.teacher)
                    {
                        res = TeacherFlatApi.PostUrls(data);
                    }
                    else
                    {
                        res = FudaoBeApi.PostUrls(data);
                    }
                    // If this call fails or returns no object, msg keeps the value passed in and
                    // control falls through to the final return false.
                    if (res.CurrentErrorType == ErrorCode.SUCCESS && res.finaleObj != null)
                    {
                        KsToUrlData resobj = (KsToUrlData)res.finaleObj;
                        if (resobj != null && resobj.urls != null && resobj.urls.Count > 0)
                        {
                            url = resobj.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            return false;
                        }
                    }


                }
                else
                {
                    msg = "图片上传金山云失败";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the upload or the URL call end here; url is left unchanged and
                // false is returned.
                msg = "图片上传金山云失败";
                LogManager.WriteError("图片上传金山云失败：" + ex.Message, ex);
            }

            return false;
        }


        /// <summary>
        /// Progress callback that receives a fraction from 0 to 1 during the upload;
        /// UploadFileByHttpDirectly ignores its return value.
        /// </summary>
        public delegate double RateHandler(double rate);

        /// <summary>
        /// (辅导)资源文件(视频)上传，并且获取一个url
        /// </summary>
        /// <param name="resourcefilefullpath"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UpLoadResourceFileAndGetUrl(string resourcefilefullpath, ref string url, ref string msg, string filename, string ksconfig_pc, RateHandler progresshandler = null)
        {
            //获取配置
            KsConfig ksconfig = GetKsConfig(ksconfig_pc);
            // ksconfig_pc is the prefix passed to GetKsConfig, so each caller chooses which
            // backend config the file is uploaded under.
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }

            string filekey = "";
            // The stored name is a new hyphenated GUID plus the original extension only. For
            // "lesson.MP4" it is "<guid>.MP4", so the rest of the user's file name never reaches
            // the key.
            string newfilename = Guid.NewGuid().ToString() + Path.GetExtension(filename);//这个文件名有讲究 使用工具打开，不会出乱码

            // A slash is inserted only when the prefix lacks one, so "res" and "res/" both give
            // "res/<guid>.ext". An empty prefix gives "/<guid>.ext".
            if (ksconfig.keyPrefix.EndsWith("/"))
            {
                filekey = ksconfig.keyPrefix + newfilename;
            }
            else
            {
                filekey = ksconfig.keyPrefix + "/" + newfilename;
            }

            try
            {
                // Only this method forwards progresshandler, so only these resource uploads report
                // progress.
                bool isok = UploadFileByHttpDirectly(ksconfig, resourcefilefullpath, filekey, newfilename, progresshandler);
                if (isok)
                {
                    KsPostUrlsData data = new KsPostUrlsData();
                    data.keys = new List<string>();
                    data.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, filekey));
                    //获取一个url
                    HttpResponseResult res = new HttpResponseResult();
                    if (Global.utype == UserType.teacher)
                    {
                        res = TeacherFlatApi.PostUrls(data);
                    }
                    else
                    {
                        res = FudaoBeApi.PostUrls(data);
                    }
                    // As in the image upload, a failed URL request leaves msg unchanged and ends
                    // at the final return false.
                    if (res.CurrentErrorType == ErrorCode.SUCCESS && res.finaleObj != null)
                    {
                        KsToUrlData resobj = (KsToUrlData)res.finaleObj;
                        if (resobj != null && resobj.urls != null && resobj.urls.Count > 0)
                        {
                            url = resobj.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            return false;
                        }
                    }


                }
                else
                {
                    msg = "资源文件上传金山云失败";
                    return false;
                }


            }
            catch (Exception ex)
            {
                msg = "资源文件上传金山云失败";
                LogManager.WriteError("资源文件上传失败：" + ex.Message, ex);
            }

            return false;
        }


        /// <summary>
        /// (辅导)资源文件(视频)上传(打包上传),并且获取一个url
        /// </summary>
        /// <param name="resourcefilefullpath"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UpLoadMultiFileAndGetUrl(string resourcefilefullpath, ref string url, ref string msg, string filename, string ksconfig_pc)
        {
            //获取配置
            KsConfig ksconfig = GetKsConfig(ksconfig_pc);
            // Same flow as UpLoadResourceFileAndGetUrl, with a GUID-based key and no progress
            // reporting; resourcefilefullpath names one file, which is sent as is.
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }

            string filekey = "";
            string newfilename = Guid.NewGuid().ToString() + Path.GetExtension(filename);//这个文件名有讲究 使用工具打开，不会出乱码

            if (ksconfig.keyPrefix.EndsWith("/"))
            {
                filekey = ksconfig.keyPrefix + newfilename;
            }
            else
            {
                filekey = ksconfig.keyPrefix + "/" + newfilename;
            }

            try
            {
                bool isok = UploadFileByHttpDirectly(ksconfig, resourcefilefullpath, filekey, newfilename);
                if (isok)
                {
                    KsPostUrlsData data = new KsPostUrlsData();
                    data.keys = new List<string>();
                    data.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, filekey));
                    //获取一个url
                    HttpResponseResult res = new HttpResponseResult();
                    if (Global.utype == UserType.teacher)
                    {
                        res = TeacherFlatApi.PostUrls(data);
                    }
                    else
                    {
                        res = FudaoBeApi.PostUrls(data);
                    }
                    if (res.CurrentErrorType == ErrorCode.SUCCESS && res.finaleObj != null)
                    {
                        KsToUrlData resobj = (KsToUrlData)res.finaleObj;
                        if (resobj != null && resobj.urls != null && resobj.urls.Count > 0)
                        {
                            url = resobj.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            // Unlike the other upload methods, this one also logs the missing-URL
                            // case.
                            LogManager.WriteInfo("资源文件(选择多个文件)上传至金山云:获取转换后的urls失败");
                            return false;
                        }
                    }


                }
                else
                {
                    msg = "资源文件上传金山云失败";
                    return false;
                }


            }
            catch (Exception ex)
            {
                msg = "资源文件上传金山云失败";
                LogManager.WriteError("资源文件上传失败：" + ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// 日志文件相关上传 用于直播看不看的到视频的问题
        /// </summary>
        /// <param name="resourcefilefullpath"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UpLoadLogInfoFileAndGetUrl(string resourcefilefullpath, ref string url, ref string msg, string filename, string ksconfig_pc)
        {
            //获取配置
            KsConfig ksconfig = GetKsConfig(ksconfig_pc);
            // The log upload follows the same config, key and URL steps as the resource uploads.
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }

            string filekey = "";
            // The caller's file name goes into the key unchanged, so two uploads with the same
            // name under the same prefix use the same key.
            string newfilename = filename;

            if (ksconfig.keyPrefix.EndsWith("/"))
            {
                filekey = ksconfig.keyPrefix + newfilename;
            }
            else
            {
                filekey = ksconfig.keyPrefix + "/" + newfilename;
            }

            try
            {
                bool isok = UploadFileByHttpDirectly(ksconfig, resourcefilefullpath, filekey, newfilename);
                if (isok)
                {
                    KsPostUrlsData data = new KsPostUrlsData();
                    data.keys = new List<string>();
                    data.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, filekey));
                    //获取一个url
                    HttpResponseResult res = new HttpResponseResult();
                    if (Global.utype == UserType.teacher)
                    {
                        res = TeacherFlatApi.PostUrls(data);
                    }
                    else
                    {
                        res = FudaoBeApi.PostUrls(data);
                    }
                    if (res.CurrentErrorType == ErrorCode.SUCCESS && res.finaleObj != null)
                    {
                        KsToUrlData resobj = (KsToUrlData)res.finaleObj;
                        if (resobj != null && resobj.urls != null && resobj.urls.Count > 0)
                        {
                            url = resobj.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            return false;
                        }
                    }
                }
                else
                {
                    msg = "资源文件上传金山云失败";
                    return false;
                }


            }
            catch (Exception ex)
            {
                msg = "资源文件上传金山云失败";
                LogManager.WriteError("资源文件上传失败：" + ex.Message, ex);
            }

            return false;
        }


        /// <summary>
        /// 直接通过HTTP请求 上传文件到金山云
        /// </summary>
        /// <param name="ksconfig"></param>
        /// <param name="filefullpath"></param>
        /// <param name="filename"></param>
        /// <param name="filekey"></param>
        public static bool UploadFileByHttpDirectly(KsConfig ksconfig, string filefullpath, string filekey, string filename, RateHandler progresshandler = null)
        {
            // Returns false without any network call for a null config or an empty path or key;
            // filename may be empty, since it is only written into the form.
            if (ksconfig == null || string.IsNullOrEmpty(filefullpath) || string.IsNullOrEmpty(filekey))
            {
                return false;
            }

            // Fixed multipart delimiter. Each part is preceded by it with a leading "--", and the
            // body is closed by it with a trailing "--" as well.
            string boundary = "9431149156168";
            string url = ksconfig.host;
            if (!url.StartsWith("http://"))
            {
                url = "http://" + url;
            }
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(url);
            httpReq.ContentType = "multipart/form-data;boundary=" + boundary;
            httpReq.Method = "POST";
            httpReq.Accept = "*/*";
            httpReq.KeepAlive = true;
            httpReq.Headers.Add("Accept-Language", "zh-cn");
            httpReq.Credentials = CredentialCache.DefaultCredentials;

            // The whole body is built in memory first so ContentLength can be set before sending.
            // A file of N bytes occupies about N bytes here and another N in bytelist below.
            Stream postStream = new MemoryStream();

            try
            {

                // A missing file returns false before anything is sent.
                if (File.Exists(filefullpath))
                {
                    boundary = "--" + boundary;
                    // Each text field becomes one part: a boundary line, a Content-Disposition
                    // header naming the field, a blank line, then the value.
                    string format = boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}\r\n";

                    //完善请求的头部
                    NameValueCollection heads = new NameValueCollection();
                    // key sets the object path inside the bucket; the access key, policy and
                    // signature are sent exactly as fetched and are not checked here.
                    heads.Add("key", filekey);
                    heads.Add("KSSAccessKeyId", ksconfig.ak);
                    heads.Add("Policy", ksconfig.policy);
                    heads.Add("Signature", ksconfig.signature);
                    //按照固定格式 输入各个头部 值
                    foreach (string head in heads.Keys)
                    {
                        // For key "p/a.mp4" this writes a part named "key" whose value is p/a.mp4.
                        string content = string.Format(format, head, heads[head]);
                        byte[] contentByte = Encoding.UTF8.GetBytes(content);
                        postStream.Write(contentByte, 0, contentByte.Length);
                    }

                    //写入文件流
                    string format2 = boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";

                    // The file part header comes after all four text fields and is the only place
                    // filename appears.
                    string contentfile = string.Format(format2, "file", filename);
                    byte[] contentfileByte = Encoding.UTF8.GetBytes(contentfile);
                    postStream.Write(contentfileByte, 0, contentfileByte.Length);

                    //打开文件输入流
                    FileStream fileInput = new FileStream(filefullpath, FileMode.Open, FileAccess.Read);
                    // The file is copied into the in-memory body in 1,024-byte reads until Read
                    // returns 0.
                    byte[] bufferbyte = new byte[1024];
                    int bytesRead = 0;
                    FileInfo finfo = new FileInfo(filefullpath);

                    //上传文件到输出流
                    while ((bytesRead = fileInput.Read(bufferbyte, 0, bufferbyte.Length)) != 0)
                    {
                        postStream.Write(bufferbyte, 0, bytesRead);
                    }
                    fileInput.Close();
                    //写入最后的文件结束行
                    byte[] endbyte = Encoding.UTF8.GetBytes("\r\n\n" + boundary + "\r\nContent-Disposition: form-data; name=\"submit\"\r\n\nUpload to KS3\r\n" + boundary + "--");
                    postStream.Write(endbyte, 0, endbyte.Length);

                    // ContentLength must equal the number of bytes written below, which is the
                    // whole in-memory body.
                    httpReq.ContentLength = postStream.Length;
                    Stream outstream = httpReq.GetRequestStream();

                    // Rewinds the memory stream so the full body can be read into bytelist.
                    postStream.Position = 0;
                    byte[] bytelist = new byte[(int)postStream.Length];
                    postStream.Read(bytelist, 0, bytelist.Length);//从上传的流中获取到字节数组
                    postStream.Close();
                    //这里进行分段上传 然后通过进度来显示
                    //上传进度条
                    int step = bytelist.Length / 100;//分成多少段
                    for (int j = 0; j < 101; j++)
                    {
                        int stepindex = j;
                        if (stepindex != 100)
                        {
                            outstream.Write(bytelist, stepindex * step, step);
                            // Computed after each slice as stepindex × step / length, so it trails
                            // by one slice. It is 0 after the first slice, and after slice 99 of a
                            // 1,050-byte body it is 990/1,050 ≈ 0.94.
                            double rate = ((double)stepindex * (double)step / bytelist.Length);
                            if (progresshandler != null)
                            {
                                // EndInvoke right after BeginInvoke waits for the callback, so
                                // each report finishes before the next slice is written.
                                var asyncresult = progresshandler.BeginInvoke(rate, null, null);
                                progresshandler.EndInvoke(asyncresult);
                            }
                        }
                        else
                        {
                            outstream.Write(bytelist, stepindex * step, bytelist.Length - stepindex * step);
                            if (progresshandler != null)
                            {
                                var asyncresult = progresshandler.BeginInvoke(1.0, null, null);
                                progresshandler.EndInvoke(asyncresult);
                            }
                        }
                    }

                    outstream.Close();


                    // GetResponse throws a WebException for an error status, which the catch turns
                    // into false. On success the body is only read and printed to the console, not
                    // parsed.
                    HttpWebResponse resp = (HttpWebResponse)httpReq.GetResponse();
                    string response;
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    {
                        response = reader.ReadToEnd();
                    }
                    Console.WriteLine(response);

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("HTTP直接上传文件失败" + ex.Message, ex);
                return false;
            }

            // True means the file existed and the server answered without an error status.
            return true;
        }
    }
}
