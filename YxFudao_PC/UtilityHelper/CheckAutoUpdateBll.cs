/*
 * Talks to the update service: it builds the service's base URL from configuration, posts login,
 * package and release records as JSON, asks for the newest release for the current user and maps
 * it into LaststVersionData, and collects per-file metadata for a publish folder. Every request
 * goes through UpdateApiSyncHttpRequest, which calls BaseHttp and parses the body into
 * HttpFudaoUpdateResponse. GetLastVersion also writes the publish and update types into Global as
 * a side effect, and GetAllFileInfoList passes each file it finds through GetUpdateFileMeta.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.UtilityHelper
{
    public class CheckAutoUpdateBll
    {
        public static string FudaoUpdateUrl
        {
            get
            {
                string p_FudaoUpdateUrl = ConfigurationHelper.getSetting("FD_UPDATE_URL");
                if (string.IsNullOrEmpty(p_FudaoUpdateUrl)) p_FudaoUpdateUrl = "http://fd-update.example";
                if (Global.IsTestEnv())
                {
                    p_FudaoUpdateUrl = p_FudaoUpdateUrl.Replace("http://", "http://test");
                }
                return p_FudaoUpdateUrl;
            }
        }

        /// <summary>
        /// Returns true only when the parsed response type is SUCCESS; otherwise msg takes the
        /// response's msg.
        /// </summary>
        public static bool LoginFudaoUpdate(LoginFudaoUpdateParam loginparam, ref string msg)
        {
            var url = string.Format("{0}/login", FudaoUpdateUrl);
            var param = JsonHelper.SerializeObject(loginparam);
            var result = UpdateApiSyncHttpRequest(url, param, HttpRequestType.PostJson);
            if (result != null)
            {
                if (result.CurrentErrorType != UpdateApiError.SUCCESS)
                {
                    msg = result.msg;
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null package returns false at once, with no request and msg left untouched.
        /// </summary>
        public static bool PostPackage(PackageAppInfo packageinfo, ref string msg)
        {
            if (packageinfo == null) return false;
            var url = string.Format("{0}/package", FudaoUpdateUrl);
            var param = JsonHelper.SerializeObject(packageinfo);
            var result = UpdateApiSyncHttpRequest(url, param, HttpRequestType.PostJson);
            if (result != null)
            {
                if (result.CurrentErrorType != UpdateApiError.SUCCESS)
                {
                    msg = result.msg;
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as PostPackage: a null argument returns false before any request is sent.
        /// </summary>
        public static bool ReleasePackage(RealseInfo releaseinfo, ref string msg)
        {
            if (releaseinfo == null) return false;
            var url = string.Format("{0}/release", FudaoUpdateUrl);
            var param = JsonHelper.SerializeObject(releaseinfo);
            var result = UpdateApiSyncHttpRequest(url, param, HttpRequestType.PostJson);
            if (result != null)
            {
                if (result.CurrentErrorType != UpdateApiError.SUCCESS)
                {
                    msg = result.msg;
                    return false;
                }
                return true;
            }
            return false;
        }

        public static LaststVersionData GetLastVersion()
        {
            LaststVersionData newupdateinfo = new LaststVersionData();

            //用户类型为管理员时无参数
            var url = string.Format("{0}/release/releasePackageInfo", FudaoUpdateUrl);
            var param = "";
            // Teachers also send subject and type, while students and parents send the shorter
            // set. Any other user type sends an empty query, and JoinUrl then requests the bare
            // URL with no "?".
            if (Global.utype == UserType.teacher)
            {
                param = string.Format("env=production&userName={0}&userId={1}&subject={2}&type={3}&versionName={4}&utype={5}&localIP={6}&rollback={7}"
                , Global.g_userName, Global.g_userId, Global.g_subject, Global.g_type, curappversion, Global.utype, Global.g_localIP, Global.g_rollback);
            }
            else if (Global.utype == UserType.student || Global.utype == UserType.parent)
            {
                param = string.Format("env=production&userName={0}&userId={1}&versionName={2}&utype={3}&localIP={4}&rollback={5}"
                                        , Global.g_userName, Global.g_userId, curappversion, Global.utype, Global.g_localIP, Global.g_rollback);
            }

            var result = UpdateApiSyncHttpRequest(url, param, HttpRequestType.Get);
            // Without data or a SUCCESS type the method returns null rather than an empty object,
            // so callers must check for null.
            if (result != null && result.data != null && result.CurrentErrorType == UpdateApiError.SUCCESS)
            {
                //版本号
                long curversionnum = Utility.CalcuteVersionNumber(curappversion);
                //最新包
                var app = JsonHelper.DeserializeJsonObj<ReleasePackageInfo>(result.data.ToString());

                newupdateinfo.forceUpgrade = app.isForce;
                newupdateinfo.version = app.versionNum;
                newupdateinfo.versionStr = string.Join(".", Utility.ConvertBinaryStringTodecimalism(app.versionNum));

                // A version that cannot be parsed becomes 0, which is then compared with the
                // running version below.
                long newversion = StringUtility.ToLongDefault(newupdateinfo.version, 0);

                newupdateinfo.rollback = app.rollback;
                Global.g_publishType = app.publishType;
                Global.g_updateType = app.updateType;

                newupdateinfo.publishType = app.publishType;
                newupdateinfo.updateType = app.updateType;
                newupdateinfo.needUpdate = app.bInstall;

                // When the newest release is the version already running, the force flag is
                // cleared; needUpdate still comes straight from bInstall.
                if (newversion == curversionnum)
                {
                    newupdateinfo.forceUpgrade = false;
                }

                newupdateinfo.copy = app.Remark;
                // No per-file metadata comes from this query; the list stays empty and the package
                // is reached through the zip URL.
                newupdateinfo.filemetas = new List<UpdateFileInfo>();
                newupdateinfo.url = app.zipurl;
            }
            else
            {
                //没有数据
                newupdateinfo = null;
            }
            return newupdateinfo;
        }

        /// <summary>
        /// Makes up to retrytime attempts and stops at the first body that parses, even if that
        /// body reports an error. BaseHttp returns the body of an HTTP error status, so only an
        /// empty body (network failure) or unparsable JSON leads to another try. With retrytime 0
        /// or less no request is made and the placeholder with code 1 is returned. For example,
        /// with the default of 3, two empty bodies followed by valid JSON make three requests and
        /// return the parsed response.
        /// </summary>
        public static HttpFudaoUpdateResponse UpdateApiSyncHttpRequest(string url, string data, HttpRequestType functype, int retrytime = 3)
        {
            bool sucess = false;
            HttpFudaoUpdateResponse hresult = new HttpFudaoUpdateResponse();
            hresult.code = 1;
            hresult.data = "请求异常";
            var savejson = "";
            int i = 0;
            while (i < retrytime && !sucess)
            {
                string json = "";
                // Any request type outside these four leaves json empty, so every attempt counts
                // as failed.
                switch (functype)
                {
                    case HttpRequestType.Get:
                        json = BaseHttp.SyncGet(url, data);
                        break;
                    case HttpRequestType.PostJson:
                        json = BaseHttp.SyncPost(url, data, "application/json;charset=UTF-8", null);
                        break;
                    case HttpRequestType.Post:
                        json = BaseHttp.SyncPost(url, data, "", null);
                        break;
                    case HttpRequestType.Put:
                        json = BaseHttp.SyncPut(url, data, "application/json;charset=UTF-8");
                        break;
                }
                savejson = json;
                hresult = GetHttpResonseResultFromJson(json);
                if (hresult == null)
                {
                    hresult = new HttpFudaoUpdateResponse();
                    hresult.code = 1;
                    hresult.data = "请求异常";
                }
                else
                {
                    sucess = true;
                }
                i++;
            }

            // The body sent to the login endpoint is logged as "***", so the credentials never
            // reach the log.
            var logdata = url != null && url.EndsWith("/login") ? "***" : data;
            TalveLix.Log.LogManager.WriteInfo(string.Format("TeacherFlatSyncHttpRequest:\r\nurl={0}\r\ndata={1}\r\nhresult={2}r\n originaljson = ", url, logdata, hresult.ToString(), savejson));
            return hresult;
        }

        /// <summary>
        /// Returns null for an empty body, for a null result from the deserializer, or when
        /// deserializing throws (the error is logged first); UpdateApiSyncHttpRequest treats null
        /// as a failed attempt.
        /// </summary>
        public static HttpFudaoUpdateResponse GetHttpResonseResultFromJson(string jsondata)
        {
            if (string.IsNullOrEmpty(jsondata))
            {
                return null;
            }
            try
            {
                HttpFudaoUpdateResponse data = JsonHelper.DeserializeToObject<HttpFudaoUpdateResponse>(jsondata);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    return data;
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(ex.Message);
                return null;
            }
        }

        public static List<UpdateFileInfo> GetAllFileInfoList(string folderfullpath, string rootpath)
        {
            List<UpdateFileInfo> infolist = new List<UpdateFileInfo>();

            List<string> filelist = FileHelper.GetAllFilesInDir(folderfullpath, true);

            // These are substring tests on the full path, so every file under any folder whose
            // path contains "Logs" is dropped, along with .pdb files and ".vshost." files.
            filelist.RemoveAll(p => p.Contains("Logs") || p.Contains(".vshost.") || p.Contains(".pdb"));

            for (int i = 0; i < filelist.Count; i++)
            {
                var info = GetUpdateFileMeta(filelist[i], rootpath);

                infolist.Add(info);
            }

            return infolist;
        }

        public static UpdateFileInfo GetUpdateFileMeta(string filefullpath, string rootpath)
        {
            // Returns null for an empty path, an empty root or a file that does not exist.
            if (string.IsNullOrEmpty(filefullpath) || string.IsNullOrEmpty(rootpath)) return null;
            if (!File.Exists(filefullpath)) return null;
            FileInfo info = new FileInfo(filefullpath);

            // The application version is read again for each file and forms part of the storage
            // key.
            var curversion = Utility.GetAppVersion().ToString();
            var upinfo = new UpdateFileInfo();
            upinfo.filename = info.Name;
            upinfo.filesize = info.Length;
            // Every occurrence of rootpath is removed. For example, root "C:\pub" and file
            // "C:\pub\bin\a.dll" give "/bin/a.dll", and the key becomes the root key + version +
            // "/bin/a.dll" once the leading slash is trimmed.
            upinfo.folderrule = filefullpath.Replace(rootpath, "").Replace("\\", "/");
            upinfo.filekey = SysSettingBll.g_PublishFileRootKey + curversion + "/" + upinfo.folderrule.TrimStart('/');
            upinfo.md5 = FileHelper.GetMD5Base64StringFromFile(filefullpath);
            upinfo.localFullPath = filefullpath;

            return upinfo;
        }

        /// <summary>
        /// Set once when the type is initialized. The "V" prefix goes into the versionName query
        /// and into the local version number that is compared with the server's.
        /// </summary>
        public static string curappversion = "V" + Utility.GetAppVersion().ToString();
    }
}
