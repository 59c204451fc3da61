/*
 * Plain field-only types shaped like the JSON bodies of server requests and replies, with public
 * field names as the keys. HttpResponse lets a reply type turn itself into display text through
 * Newtonsoft.Json. GetLaststVersionRes overrides that rendering. MsgRecord and LaststVersionData
 * are the only types with logic of their own: reading the last chat message and turning a version
 * string into a number.
 */
using sellaVio.Class;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sellaVio
{
    public class HttpResponse
    {
        /// <summary>
        /// Serializes whatever object is passed, indented by default. It is virtual so a reply type
        /// can change how it is rendered.
        /// </summary>
        public virtual string GetFormatString(Object jsonObj, Newtonsoft.Json.Formatting format = Newtonsoft.Json.Formatting.Indented)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj, format);
        }
    }

    /// <summary>
    /// Groups the endpoints and limits read together: a list of message server ip/port pairs, two
    /// network-state thresholds, and one audio echo server.
    /// </summary>
    public class BPConfig
    {
        public List<MsgServer> msgServer;
        public NetStateLevel netStateLevel;
        public AudioEchoServer audioEchoServer;
    }
    public class AudioEchoServer
    {
        public string ip;
        public int port;
    }
    public class NetStateLevel
    {
        public int net_state_good;
        public int net_state_ok;
    }
    public class MsgServer { public string ip; public int port; }
    public class UploadFileRes
    {
        public string res;
        public Data data;
        public string id;
    }
    public class Data
    {
        public string index;
        public string file_name;
        public string url;
        public string file_id;
    }
    public class MsgRecord
    {
        /// <summary>
        /// The parameterless constructor leaves list null, so GetNewstMsg has to treat a null list
        /// as empty.
        /// </summary>
        public MsgRecord()
        {
            this.list = null;
        }

        public MsgRecord(string account, string name, List<Im.MsgItem> list)
        {
            this.withWhoAccount = account;
            this.withWhoName = name;
            this.list = list;
        }

        public string withWhoName;
        public string withWhoAccount;
        public List<Im.MsgItem> list;

        /// <summary>
        /// 获取MsgRecord的最新一条消息记录
        /// </summary>
        /// <returns></returns>
        public string GetNewstMsg()
        {
            // Returns an empty string for a null or empty list instead of letting Last() throw
            // InvalidOperationException on an empty sequence.
            if (this.list == null || this.list.Count == 0)
            {
                return string.Empty;
            }

            // Treats the final element as the newest, so the list must be kept in arrival order
            // for this to return the latest message.
            return this.list.Last().Content;
        }
    }

    public class Ims_Msg_t
    {
        public int id;
        public int version;		//0x00 your msg may support for next client; 0x01 your msg support for this client
        public int no_support_hint_tag;		//弱网设置等不支持的提醒，0:默认提醒，1:不要提醒
        public string from;
        public string to;
        public string from_realname;
        public string to_realname;
        public string msg;
        public int status;		//is readed ?
        public int type;
        public long recv_time;
        public long send_time;
    }

    /// <summary>
    /// 对应的http数据
    ///{
    /// code：非0表示有错误码
    /// message：如果有错误，返回错误码对应的文案，没有或不显示
    ///}
    /// </summary>
    public class GetCodeMessageResponse
    {
        /// <summary>
        /// message is typed object so that whatever JSON value the server sends for it can be held
        /// without a type mismatch.
        /// </summary>
        public int code;
        public object message;
    }

    /// <summary>
    /// 获取PC最新版本响应格式
    /// </summary>
    public class GetLaststVersionRes : HttpResponse
    {
        public int code;
        public LaststVersionData data;
        public string message;
        /// <summary>
        /// Casts jsonObj with "as", so a value of another type becomes null; Newtonsoft then writes
        /// "null" and the result is a newline followed by null.
        /// </summary>
        public override string GetFormatString(object jsonObj, Newtonsoft.Json.Formatting format = Newtonsoft.Json.Formatting.Indented)
        {
            return "\n" + Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj as GetLaststVersionRes, format);
        }
    }

    public class LaststVersionData
    {
        public bool needUpdate;
        public string url;
        public bool forceUpgrade;
        public string copy;
        public string version;
        public string versionStr;
        public List<Class.Update.UpdateFileInfo> filemetas;

        /// <summary>
        /// Turns the version string into a long through StringUtility.ToLongDefault, passing 0 as
        /// the default, so versions can be compared as numbers.
        /// </summary>
        public long VersionNum
        {
            get
            {
                return StringUtility.ToLongDefault(this.version, 0);
            }
        }
    }

    public class GetBPContentRes
    {
        public int res;
        public string userType;
        public string hint;
    }

    /// <summary>
    /// 发起登陆需要的参数
    /// (账号类型、账号、访问来源设备、访问来源应用、访问时间、返回格式、设备号、产品应用号、版本号)
    /// </summary>
    public class LoginParam
    {
        public AccountType accountType;//账号类型
        public string userName;
        public string userPwd;
        public string from;
        public string random;
        public string return_type;
        public string uuid;
        public string dinfo;
        public string version;
    }

    #region 学生登录相关
    public class IXLANOStudentInfo
    {
        public string username;
        public string telephone;
        public string school;
        public string schoolid;
        public string grade;
        public string realname;
        public string purl;
        public string role;
    }
    #endregion
}
