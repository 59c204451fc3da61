/*
 * Data holders for a request header and for server replies about system version, roles, versions
 * and feedback. RTHeaderValue collects the client's identity into one object through its
 * constructor: role, device, app, network, hardware id, user and lesson key. The other classes are
 * field-only and keep their initial values until something assigns them.
 */
using System.Collections.Generic;

namespace FenvaTix.Core.CoreApi
{
    public class RTHeaderValue
    {
        public AppUserType role;
        public Device device;
        public string model;
        public string appVersion;
        /// <summary>
        /// The constructor always assigns systemVersion from its argument, so this initial value is
        /// replaced whenever an instance is built.
        /// </summary>
        public string systemVersion = "9.0.1";
        public string hardwareID;
        public Network network;
        public APP appName;
        public string extraInfo;
        public string userId;
        public string lessonKey;

        /// <summary>
        /// Only lessonKey is optional. Leaving it out stores an empty string rather than null.
        /// </summary>
        public RTHeaderValue(
            AppUserType role, 
            Device device, 
            APP appName, 
            string appVersion, 
            string model, 
            Network network,
            string hardwareID,
            string systemVersion, 
            string extraInfo, 
            string userId, 
            string lessonKey = "")
        {
            this.role = role;
            this.device = device;
            this.appName = appName;
            this.appVersion = appVersion;
            this.model = model;
            this.network = network;
            this.hardwareID = hardwareID;
            this.systemVersion = systemVersion;
            this.extraInfo = extraInfo;
            this.userId = userId;
            this.lessonKey = lessonKey;
        }
    }

    public class SysSelectRes
    {
        public int errorCode = 0;
        // 是否新版本
        public bool isNewSys = false;
    }

    public class Feedback
    {
        /// <summary>
        /// 本次课堂课次sessionId
        /// </summary>
        public int sessionID;
        /// <summary>
        /// 评价的问题
        /// </summary>
        public List<int> questions;
        /// <summary>
        /// 评价的问题描述
        /// </summary>
        public string description;
        /// <summary>
        /// 斗片数据
        /// </summary>
        public List<string> screenshots;
    }

    public class RoleResult
    {
        /// <summary>
        /// Starts as null, so code that reads role has to handle the unset case.
        /// </summary>
        public string role = null;
    }

    public class VersionResult
    {
        public int version = 0;
    }

    /// <summary>
    /// Adds the upgrade and ignore ints, a download url, an app version and a description to the
    /// version field that VersionResult also has.
    /// </summary>
    public class VersionRes
    {
        public int version = 0;
        public int upgrade;
        public string downloadUrl;
        public string appVersion;
        public string upgradeDesc;
        public int ignore;
    }
}
