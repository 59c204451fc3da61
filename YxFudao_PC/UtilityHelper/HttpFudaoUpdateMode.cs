/*
 * Plain data types exchanged with the update service: a generic response envelope with a numeric
 * code, login credentials, package and release descriptions, and per-file download entries. Fields
 * are public so Newtonsoft.Json can serialize and fill them by name. The only logic is mapping a
 * response code to an UpdateApiError value and turning a PublishEnv into the env string the server
 * expects.
 */
using Newtonsoft.Json;

namespace YxFudao_PC.UtilityHelper
{
    public class HttpFudaoUpdateResponse
    {
        public object data;
        public object finaleObj;

        /// <summary>
        /// Starts at -1, so a response whose JSON carries no code keeps -1 and is classified by
        /// CurrentErrorType like any other unmatched value.
        /// </summary>
        public int code = -1;
        public string msg = "";

        /// <summary>
        /// Finds the UpdateApiError member whose numeric value equals code. Enum.GetValues returns
        /// members in value order, so if two names share a value the first one is returned. A code
        /// no member carries, such as the default -1 unless the enum defines it, falls back to
        /// FAIL.
        /// </summary>
        public UpdateApiError CurrentErrorType
        {
            get
            {
                foreach (UpdateApiError val in System.Enum.GetValues(typeof(UpdateApiError)))
                {
                    if (code == (int)val)
                    {
                        return val;
                    }
                }
                return UpdateApiError.FAIL;
            }
        }

        public override string ToString()
        {
            // Serializes the whole envelope, including data and finaleObj, so it can be logged as
            // JSON.
            return JsonHelper.SerializeObject(this);
        }
    }

    public class LoginFudaoUpdateParam
    {
        public string userName;
        public string password;
    }

    public class PackageAppInfo
    {
        public string versionName;
        public string versionNum;
        public string zipPath;
        public string exePath;// :"valvador.exe",
        public string uploader;//登录后获取用户名
        public string platform;// :"windows",
        public string env;// :"testing",
        public string zipMD5;
        /// <summary>
        /// Only PublishEnv.Pro maps to "production"; every other value, present or future, becomes
        /// "test". RealseInfo.SetEnv follows the same rule.
        /// </summary>
        public void SetEnv(PublishEnv e)
        {
            if (e == PublishEnv.Pro)
            {
                env = "production";
            }
            else
            {
                env = "test";
            }
        }//发布环境
    }

    public class ReleasePackageInfo
    {
        public string versionName;//:"2.0.0.0",
        public string versionNum;//:"31",
        public string zipPath;
        public string zipurl;
        public string exePath;//:"valvador.exe",
        public string zipMD5;
        public bool isForce;//:true,
        public bool isWindowPopup;//:true全局窗口提示更新。例如正在上课或者休息中点击强制升级；备注-强制升级,第一次有新版本有直接弹出窗口，后续只是气泡提示
        public string Remark;//:"3.播放器支持速度调整",
        public string env;//:"testing",
        public int publishType;//:0,
        public int updateType;//:1,
        public bool bInstall;//是否必须安装(true全局窗口提示), false静默安装
        public string rollback;//是否是回滚发布包
    }

    public class RealseInfo
    {
        public string versionName;//:   "2.0.0.0",
        public string versionNum;//: "12",
        public bool isForce;//: false,
        public bool isWindowPopup;//: false,
        public string remark;//:"3.播放器支持速度调整",
        public string env;//: "production"/"test"
        public void SetEnv(PublishEnv e)
        {
            if (e == PublishEnv.Pro)
            {
                env = "production";
            }
            else
            {
                env = "test";
            }
        }//发布环境
    }

    public class UpdateFileInfo
    {
        public string filename;
        public string filekey;
        public string folderrule;
        /// <summary>
        /// Local-only path that JsonIgnore keeps out of serialized output and away from
        /// deserialized input.
        /// </summary>
        [JsonIgnore]
        public string localFullPath { get; set; }
        public string md5;
        public long filesize;

        /// <summary>
        /// Defaults to true, so every entry is downloaded unless some caller clears it.
        /// </summary>
        public bool isNeedDownLoad = true;
    }
}
