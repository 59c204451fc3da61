/*
 * Talks to an update service and defines the data it exchanges. Login, package upload and release
 * each serialize their DTO to JSON and post it through UpdateApiSyncHttpRequest. Each reports
 * success when the response code maps to UpdateApiError.SUCCESS and copies the server message out
 * on failure. GetLastVersion fetches the newest release and compares its version number with the
 * running application's to decide whether an update is needed. GetAllFileInfoList and
 * GetUpdateFileMeta walk a folder and build each file's name, size, relative path, storage key and
 * MD5 for publishing.
 */
using System;
using System.Collections.Generic;
using sellaVio.Class.TeacherFlat;
using sellaVio.Class.SystemSetting;

namespace sellaVio.Class.Update
{
    public class HttpFudaoUpdateResponse
    {
        /// <summary>
        /// Starts at -1 until a parsed response sets it.
        /// </summary>
        public int code = -1;
        public string msg = "";
        public object data;
        public object finaleObj;

        /// <summary>
        /// Returns the enum member whose numeric value equals code; any code with no matching
        /// member becomes FAIL.
        /// </summary>
        public UpdateApiError CurrentErrorType
        {
            get
            {
                foreach (UpdateApiError v in Enum.GetValues(typeof(UpdateApiError)))
                {
                    if (this.code == (int)v)
                    {
                        return v;
                    }
                }
                return UpdateApiError.FAIL;
            }
        }

        /// <summary>
        /// Used when logging a response; serializes the whole envelope, data included.
        /// </summary>
        public override string ToString()
        {
            return JsonHelper.SerializeObject(this);
        }
    }

    public class LoginFudaoUpdateParam
    {
        public string userName;
        public string password;
    }
    //页面——》tea,
    public class PackageAppInfo
    {
        public string versionName;
        public string versionNum;
        public string zipPath;
        public string exePath;
        public string uploader; //上传标识
        public string platform;
        public string env;
        public string zipMD5;

        /// <summary>
        /// Only 正式版 maps to "production"; every other value sends "test".
        /// </summary>
        public void SetEnv(PublishEnv e)
        {
            if (e== PublishEnv.正式版)
            {
                env = "production";
            }
            else
            {
                env = "test";
            }
        }
    }

    //tea-->客户端
    public class ReleasePackageInfo
    {
        public string versionName;
        public string versionNum;
        public string zipPath;
        public string zipurl;
        public string exePath;
        public string zipMD5;
        public bool isForce;   //是否强制升级
        public bool isWindowPopup; //是否弹窗提示
        public string Remark;//备注，升级提示语
    }

    //页面-->tea
    public class RealseInfo
    {
        public string versionName;
        public string versionNum;
        public bool isForce;   //是否强制升级
        public bool isWindowPopup; //是否弹窗提示
        public string remark;
        public string env;

        /// <summary>
        /// Same mapping as PackageAppInfo.SetEnv.
        /// </summary>
        public void SetEnv(PublishEnv e)
        {
            if (e == PublishEnv.正式版)
            {
                env = "production";
            }
            else
            {
                env = "test";
            }
        }
    }

    public class UpdateFileInfo
    {
        public string filename;
        public string filekey;
        public string folderrule;
        public string md5;
        /// <summary>
        /// Defaults to true for each new entry; GetUpdateFileMeta leaves it unchanged.
        /// </summary>
        public bool isNeedDownLoad = true;
        public long filesize;

        /// <summary>
        /// Local path used only on this machine; it is left out of the JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string localFullPath { get; set; }
    }

    public class CheckAutoUpdateBll
    {

        /// <summary>
        /// Base address that endpoint paths such as /login, /package and /release are appended to.
        /// </summary>
        public static string FudaoUpdateUrl
        {
            get
            {
                string url = "";
                url = "https://fd-update.example";
                return url;
            }
        }

        /// <summary>
        /// UpdateApiSyncHttpRequest never returns null, so on failure msg is always replaced: with
        /// the server's message, or with an empty string when no reply parsed.
        /// </summary>
        public static bool LoginFudaoUpdate(LoginFudaoUpdateParam loginparam, ref string msg)
        {
            string url = string.Format("{0}/login", FudaoUpdateUrl);
            string param = JsonHelper.SerializeObject(loginparam);
            var task = UpdateApiSyncHttpRequest(url, param, HttpRequestType.PostJson);
            if (task != null && task.CurrentErrorType == UpdateApiError.SUCCESS)
            {
                return true;
            }
            else
            {
                if (task != null)
                {
                    msg = task.msg;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false without sending anything when packageinfo is null; msg is written only on
        /// a non-success reply.
        /// </summary>
        public static bool PostPackage(PackageAppInfo packageinfo, ref string msg)
        {
            if (packageinfo == null)
            {
                return false;
            }
            string url = string.Format("{0}/package", FudaoUpdateUrl);
            string param = JsonHelper.SerializeObject(packageinfo);
            var task = UpdateApiSyncHttpRequest(url, param, HttpRequestType.PostJson);
            if (task != null)
            {
                if (task.CurrentErrorType == UpdateApiError.SUCCESS)
                {
                    return true;
                }
                else
                {
                    msg = task.msg;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as PostPackage, sent to the release endpoint.
        /// </summary>
        public static bool ReleasePackage(RealseInfo releaseinfo, ref string msg)
        {
            if (releaseinfo == null)
            {
                return false;
            }
            string url = string.Format("{0}/release", FudaoUpdateUrl);
            string param = JsonHelper.SerializeObject(releaseinfo);
            var task = UpdateApiSyncHttpRequest(url, param, HttpRequestType.PostJson);
            if (task != null)
            {
                if (task.CurrentErrorType == UpdateApiError.SUCCESS)
                {
                    return true;
                }
                else
                {
                    msg = task.msg;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the request fails, carries no data or reports a non-success code.
        /// needUpdate is set only when the server number is greater than the local one. An equal
        /// number also clears forceUpgrade, and a lower one keeps the server's force flag with
        /// needUpdate false. Example: local 5 with server "6" sets needUpdate; server "5" clears
        /// forceUpgrade.
        /// </summary>
        public static LaststVersionData GetLastVersion()
        {
            LaststVersionData result = new LaststVersionData(); ;
            string url = string.Format("{0}/release/releasePackageInfo", FudaoUpdateUrl);
            string param = "";
            // In the test environment the query string selects the test channel; otherwise no
            // parameters are sent.
            if (Global.IsTestEnv())
            {
                param = "env=test";
            }
            var task = UpdateApiSyncHttpRequest(url, param, HttpRequestType.Get);
            
            if (task != null && task.data!=null && task.CurrentErrorType == UpdateApiError.SUCCESS)
            {
                string versionname =Utility.GetAppVersion().ToString();
                long currentVersionNumber = Utility.CalcuteVersionNumber(versionname);
                ReleasePackageInfo model = JsonHelper.DeserializeJsonObj<ReleasePackageInfo>(task.data.ToString());
                result.forceUpgrade = model.isForce;
                result.version = model.versionNum;
                result.versionStr = string.Join(".", Utility.ConvertBinaryStringTodecimalism(model.versionNum));
                // A server versionNum that does not parse as a number is compared as 0.
                long lastVersionNumber = StringUtility.ToLongDefault(result.version, 0);

                if (lastVersionNumber > currentVersionNumber)
                {
                    result.needUpdate = true;
                }
                else if (lastVersionNumber == currentVersionNumber)
                {
                    result.forceUpgrade = false;
                }
                result.copy = model.Remark;
                // The file list is left empty; only the archive URL is passed on.
                result.filemetas = new List<UpdateFileInfo>();
                result.url = model.zipurl;
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Sends up to retrytime requests and stops at the first reply that parses into an
        /// envelope, whatever its code, so only empty or unparsable replies are retried. Without a
        /// parsed reply the result has code 1. When retrytime is 0 or less, no request is sent and
        /// the initial fallback is returned.
        /// </summary>
        public static HttpFudaoUpdateResponse UpdateApiSyncHttpRequest(string url,
            string data, HttpRequestType functype, int retrytime = 3)
        {
            bool isok = false;
            HttpFudaoUpdateResponse resultmodel = new HttpFudaoUpdateResponse();
            resultmodel.code = 1;
            resultmodel.data = "请求异常";
            string retultjson = "";
            for (int i = 0; i < retrytime && isok == false; i++)
            {
                string result = "";
                switch (functype)
                {
                    case HttpRequestType.Get:
                        result = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        result = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);
                        break;
                    case HttpRequestType.Post:
                        result = BaseHttp.SyncPost(url, data, "", null);
                        break;
                    case HttpRequestType.Put:
                        result = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                }
                // Kept so the log shows the raw text of the last attempt.
                retultjson = result;
                resultmodel = GetHttpResonseResultFromJson(result);
                if (resultmodel == null)
                {
                    resultmodel = new HttpFudaoUpdateResponse();
                    resultmodel.code = 1;
                    resultmodel.data = "请求异常";
                }
                else
                {
                    isok = true;
                }
            }
            // Any body containing a "password" key, as the login JSON does, is logged as [hidden]
            // instead of its text.
            string logdata = (data != null && data.Contains("\"password\"")) ? "[hidden]" : data;
            LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}\r\nhresult={2}\r\n originaljson = {3}", 
                url, logdata, resultmodel.ToString(), retultjson));
            return resultmodel;
        }

        /// <summary>
        /// Returns null for empty input, for a body that deserializes to null, and for one that
        /// throws; in the last case it also logs the exception message.
        /// </summary>
        public static HttpFudaoUpdateResponse GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
            {
                return null;
            }
            try
            {
                HttpFudaoUpdateResponse result = JsonHelper.DeserializeToObject<HttpFudaoUpdateResponse>(jsondata);
                if (result == null)
                {
                    return null;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception ee)
            {
                LogManager.WriteError(ee.Message);
                return null;
            }
        }



        /// <summary>
        /// Lists files through FileHelper and drops any whose full path contains "Logs", ".vshost."
        /// or ".pdb" anywhere, folder names included. Each remaining file becomes one entry, and an
        /// entry is null if GetUpdateFileMeta finds the file gone.
        /// </summary>
        public static List<UpdateFileInfo> GetAllFileInfoList(string folderfullpath,string rootpath)
        {
            List<UpdateFileInfo> filelist = new List<UpdateFileInfo>();
            List<string> allfiles = FileHelper.GetAllFilesInDir(folderfullpath, true);
            allfiles.RemoveAll(p => p.Contains("Logs") || p.Contains(".vshost.") || p.Contains(".pdb"));
            for (int i = 0; i < allfiles.Count; i++)
            {
                UpdateFileInfo filemodel = GetUpdateFileMeta(allfiles[i], rootpath);
                filelist.Add(filemodel);
            }
            return filelist;
        }

        /// <summary>
        /// Returns null when either argument is empty or the file does not exist. The rootpath
        /// replace is case-sensitive, so a root written in different letter case leaves the full
        /// path in folderrule and filekey.
        /// </summary>
        public static UpdateFileInfo GetUpdateFileMeta(string filefullpath,string rootpath)
        {
            if (string.IsNullOrEmpty(filefullpath) || string.IsNullOrEmpty(rootpath))
            {
                return null;
            }
            System.IO.FileInfo fileinfo = new System.IO.FileInfo(filefullpath);
            if (!System.IO.File.Exists(filefullpath))
            {
                return null;
            }
            // The running application's version, not anything read from the folder, goes into
            // filekey.
            string versionname = Utility.GetAppVersion().ToString();
            // folderrule removes every occurrence of rootpath and turns backslashes into slashes,
            // e.g. root "C:\app" and file "C:\app\bin\a.dll" give "/bin/a.dll". filekey uses the
            // running version and that relative path, so same-named files keep separate keys.
            UpdateFileInfo result = new UpdateFileInfo()
            {
                filename = fileinfo.Name,
                filesize = fileinfo.Length,
                folderrule = filefullpath.Replace(rootpath, "").Replace("\\", "/"),
                filekey = SysSettingBll.g_PublishFileRootKey + versionname + "/" + filefullpath.Replace(rootpath, "").Replace("\\", "/").TrimStart('/'),
                md5 = FileHelper.GetMD5Base64StringFromFile(filefullpath),
                localFullPath = filefullpath
            };
            return result;
        }



    }
}
