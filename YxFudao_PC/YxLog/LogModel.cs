/*
 * Data shapes for a JSON log file. BaseLogInfo pairs one Base header, serialized under the key
 * base, with a list of LogStaticsMeta entries. Base fills itself from global login state and
 * machine queries when it is constructed, substitutes @ for missing values and supplies the file
 * name. LogStaticsMeta entries start with @ placeholders and network set to off until callers
 * overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using Newtonsoft.Json;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.YxLog
{
    //日志结构信息 包括日志基本信息以及数据
    public class BaseLogInfo
    {
        [JsonProperty("base")]
        public Base baseinfo;             //日志的基本
        public List<LogStaticsMeta> log; //日志数据

        /// <summary>
        /// Both members are created here, so callers can add entries without null checks.
        /// </summary>
        public BaseLogInfo()
        {
            baseinfo = new Base();
            log = new List<LogStaticsMeta>();
        }
    }

    public class Base
    {
        /// <summary>
        /// Local-time ticks taken at construction; they stay out of the JSON but feed
        /// JsonLogFileName.
        /// </summary>
        [JsonIgnore]
        public long createtime;//创建时间

        public string appId = "hfsfdpc";      //教师端pc

        public string account;                //登录账户
        public string userType;
        public string userId;                 //用户名称

        public string appVersion;             //教师app版本

        public string deviceId;               //设备唯一识别码
        public string deviceModel;            //设备型号
        public string osName;                 //操作系统名称
        public string osVersion;              //操作系统版本


        [JsonIgnore]
        public string JsonLogFileName
        {
            get
            {
                // Joins deviceId, userId and the ticks with underscores; deviceId A and userId @,
                // for example, give A_@_<ticks>.json.
                return string.Format(@"{0}_{1}_{2}.json",
                    deviceId, userId, createtime.ToString());
            }
        }

        public Base()
        {
            createtime = DateTime.Now.Ticks;
            account =Global.g_loginName;
            // Any user type other than teacher or student is recorded as parent.
            if (Global.utype == UserType.teacher)
            {
                userType = "teacher";
            }
            else if (Global.utype == UserType.student)
            {
                userType = "student";
            }
            else
            {
                userType = "parent";
            }
            userId = string.IsNullOrEmpty(Global.g_userName) ? "@" : Global.g_userName;
            appId = "hfsfdpc";
            var version = Utility.GetAppVersion();
            // When the first call returns non-null, GetAppVersion is called again to get the
            // string; a null version becomes @.
            appVersion = version != null ? Utility.GetAppVersion().ToString() : "@";

            string cpuid =Utility.GetCpuID();
            deviceId = string.IsNullOrEmpty(cpuid) ? "@" : cpuid;

            string modeltype = Utility.GetDeviceModelType();
            deviceModel = string.IsNullOrEmpty(modeltype) ? "@" : modeltype;
            osName = "Windows";
            // Platform.ToString gives the PlatformID name, such as Win32NT, rather than version
            // numbers.
            osVersion = System.Environment.OSVersion.Platform.ToString();
        }
    }


    //日志每条数据信息的格式
    public class LogStaticsMeta
    {
        public long time;       //log的产生时间
        public string logType = "@";   //日志类型,该类型为一级目录，文件路径等

        public string eventType = "@";  //事件类型,二级目录

        public string network = "off";   //产生日志的网络类型：取枚举值 wifi 2G,3G,4G 移动，电信 off

        public string sessionId = "@";   //课堂唯一标示号
        public string msg="@";   //日志信息
    }



}
