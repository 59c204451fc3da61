/*
 * Data shapes for one batch of tracked events, which is written to and read from JSON with
 * Newtonsoft.Json. EventLog holds a message id, an upload key, the shared device and user info
 * (BaseInfo), and the list of ActionEvent items. Members marked JsonIgnore stay out of the JSON.
 * So when a log is read back from a file, CreateTime is the time of reading, set by the
 * constructor, not the time the batch was made. The derived getters replace a null list or null
 * base info on demand, so callers can read counts and ids without null checks.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.YxLog
{
    /// <summary>
    /// 日志类
    /// </summary>
    public class EventLog
    {
         
        /// <summary>
        /// 标记日志ID
        /// </summary>
        public string msgId;
        /// <summary>
        /// 事件列表
        /// </summary>
        public List<ActionEvent> msgs;
        /// <summary>
        /// 日志基本属性
        /// </summary>
        public BaseInfo baseInfo;
        /// <summary>
        /// 导出编码
        /// </summary>
        public string uploadKey;

        [JsonIgnore]
        private DateTime createTime;

        public EventLog()
        {
             
            // "@" marks the ids as not yet assigned. EventLogManager replaces a "@" msgId before
            // upload and strips "@" from the user id when comparing users.
            uploadKey = "@";//初始化字段
            msgId = "@";
            // Each new log takes its base info from LogWapper.GetBaseInfo when it is constructed,
            // including when JSON is read back.
            baseInfo = LogWapper.GetBaseInfo();
            msgs = new List<ActionEvent>();
            // This time drives the five-minute rotation in EventLogManager and the timestamp part
            // of the file name.
            createTime = DateTime.Now;
        }

        /// <summary>
        /// 创建时间 用于备份时间判断
        /// </summary>
        [JsonIgnore]
        public DateTime CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        /// <summary>
        /// 事件数量
        /// </summary>
        [JsonIgnore]
        public int EventCount
        {
            get
            {
                // A log read from JSON that has no msgs field gets an empty list here, so a later
                // msgs.Add does not fail. Reading the count therefore has this side effect.
                if (msgs == null)
                {
                    msgs = new List<ActionEvent>();
                    return 0;
                }
                return msgs.Count;
            }
        }

        [JsonIgnore]
        public string DeviceId
        {
            get
            {
                // Same on-demand repair for a missing baseInfo. A fresh BaseInfo has an empty
                // userId and a null deviceId.
                if (baseInfo == null)
                {
                    baseInfo = new BaseInfo();
                }
                return baseInfo.deviceId;
            }
        }

        [JsonIgnore]
        public string UserId
        {
            get
            {
                if (baseInfo == null)
                {
                    baseInfo = new BaseInfo();
                }
                return baseInfo.userId;
            }
        }

        [JsonIgnore]
        public string JsonLogFileName
        {
            get
            {
               // Example: deviceId "D1" and userId "U2", created at 09:05:07, give "D1_U2_" + the
               // yyyyMMdd date + "090507.json". A null id becomes an empty segment.
               string ss = String.Format("{0}_{1}_{2}.json", DeviceId,
                    UserId,
                    CreateTime.ToString("yyyyMMddHHmmss"));

                // The ids are inserted as they are, so the whole name goes through
                // FilterIllegalChar before it is used as a file name.
                return FileHelper.FilterIllegalChar(ss);
            }
        }
    }

    /// <summary>
    /// 上报事件属性
    /// </summary>
    public class BaseInfo
    {
        /// <summary>
        /// userId starts as an empty string rather than null, so the manager's UserId.Replace call
        /// works on a freshly created BaseInfo.
        /// </summary>
        public string userId = "";
        public string studentId;            //学生ID
        public string schoolId;             //学生学校ID
        public string grade;                //学生年级信息
        public string appId;                //应用ID
        public string appVersion;           //应用版本号
        public string appPackageId;         //应用包名标志ID
        public string deviceId;             //设备标识ID
        public string deviceType;           //设备类型
        public string deviceBrand;          //设备品牌
        public string deviceModel;          //设备机型
        public string osName;               //系统类型，安卓，IOS，WINDOWS等
        public string osVersion;            //系统版本
        public int screenWidth;             //设备屏幕宽度
        public int screenHeight;            //设备屏幕高度
        public string ip;

    }

    /// <summary>
    /// 事件类
    /// </summary>
    public class ActionEvent
    {
        public string lng;                      //上报事件时的地点经度
        public string lat;                      //上报事件时的地点纬度
        public string deviceNetwork;            //当前终端网络信息,wifi,4G,3G,2G
        public string deviceCarrier;            //当前终端网络运营商信息,移动,联通,电信
        public string eventId;                  //事件标识ID
        public long eventTime;                  //事件（时间戳13位）
        public string resourceId;               //资源ID，如果不存在存“@”
        public string resourceModule;           //资源类型，指按钮、标签页、菜单等页面组件
        public long stayTime;                   //停留时长（Ms）

        
    }
}
