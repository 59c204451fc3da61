/*
 * Defines the data shapes the client exchanges with its servers, mostly as public fields so
 * Json.NET can fill them from responses. HttpResponse gives response types a JSON formatting
 * method for readable output, which GetLaststVersionRes overrides. ServerList resolves a server's
 * address from a domain or falls back to its raw IP, and caches the result. FudaoModelMeta
 * describes the current classroom and is held by Global.CurrentFudaoData.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using TalveLix.Common;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Base class for responses. Subclasses can override GetFormatString to change how a response
    /// object is rendered as text.
    /// </summary>
    public class HttpResponse
    {
        /// <summary>
        /// 得到可读的json格式
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        public virtual string GetFormatString(Object jsonObj, Formatting format = Newtonsoft.Json.Formatting.Indented)
        {
            // Formats the object passed in, not this instance. The output is indented unless
            // another Formatting value is given.
            return JsonConvert.SerializeObject(jsonObj, format);
        }
    }

    /// <summary>
    /// Held in Global.g_BpConfig. It groups the message servers, the network-quality levels and the
    /// audio echo server.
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


    public class MsgServer
    {
        public string ip;
        public int port;
    }
    

    public class GetLaststVersionRes : HttpResponse
    {
        public int code;//错误代码 0      
        public LaststVersionData data;
        public string message;//错误信息           

        public override string GetFormatString(Object jsonObj, Formatting format = Newtonsoft.Json.Formatting.Indented)
        {
            // Adds a leading newline. An object that is not a GetLaststVersionRes becomes null
            // through the as-cast and is written as "null".
            return "\n" + JsonConvert.SerializeObject(jsonObj as GetLaststVersionRes, format);
        }
    }

    /// <summary>
    /// Kept in Global.laststVersion. publishType and updateType correspond to Global.g_publishType
    /// and g_updateType.
    /// </summary>
    public class LaststVersionData
    {
        public bool needUpdate;
        public string url;
        public bool forceUpgrade;
        public string copy;
        public string version;
        public string versionStr;
        public string rollback;
        public String versionName;
        public long VersionNum
        {
            get
            {
                // Parses version on each read, with 0 as the default passed for text that does not
                // convert.
                return StringUtility.ToLongDefault(version, 0);
            }
        }
        public List<UpdateFileInfo> filemetas;
        public int publishType;
        public int updateType;
    }
    

    public class LoginParam
    {
        public AccountType accountType;
        public string userName; //登录账号用户名
        public string userPwd; //密码
        public string from;
        public string random;
        public string return_type;
        public string uuid;
        public string dinfo;
        public string version;

    }

    public class Resource
    {
        public string subject;    //学科	
        public string grade;    //年级	
        public string id;    //	文件编号	
        public string username;    //	登录用户名	
        public string file_id;    //	文件id	
        public string grade_id;    //		文件年级
        public string subject_id;    //	文件学科	
        public string title;    //	文件标题	
        public string status;    //	文件状态	
        public string info;    //	文件描述	
        public string create_time;    //	添加日期	
        public string encoded_bytes;    //	文件kb数	
        public string share_status;    //	分享状态	
        public string share_group;    //	分享范围	
        public string share_key;    //	分享密钥	
        public string group_id;    //	文档组id	
        public string mark;    //	标记	
        public string owntype;    //	文件类型(个人,工作组)	
        public string source;    //	文件来源(我的,好友,	好友组,  	公共	资源)	
        public string f_ext;    //	文件扩展名	
        public string chapter_id;    //	目录ID	
        public string copyright_risk;    //	knowledge stauts	
        public string trstatus;    //	交易状态(上架,下架)	
        public string trgs;    //	交易货币种类	
        public string trttag;    //	交易发行类型	
        public string trftag;    //	交易标识	
        public string trptag1;    //	交易产品条码1	
        public string trptag2;    //	交易产品条码2	
        public string trptag3;    //	交易产品条码3	
        public string trprice;    //	交易价格	
        public string r_status;    //	文件审核状态	
        public string share_flag;    //	分享标志
        public string url;
        public string file_type;//	文件类型(可编辑)
        public string enc_type;//	被加密次数
        public string page_num;//	页数
        public string file_ext;//	文件后缀	
        public string snap_url = null;
        /// <summary>
        /// 课件下载后对应的本地存储的路径
        /// </summary>
        public string localSaveFullPath = null;

        public ResShowMode showMode;

    }
    

    public class GetFPServerRes
    {
        public int server_count;
        public ServerList[] server_list;
    }


    /// <summary>
    /// Global.teaServerList holds an array of these. FudaoIP is the address callers connect to.
    /// </summary>
    public class ServerList
    {
        public String ip = "";
        public String domain = "";
        public int port = 0;
        public int aPort = 0;

        /// <summary>
        /// Caches FudaoIP. Once it is non-empty, it is never recomputed, even if ip or domain
        /// changes later.
        /// </summary>
        private string _domainIp = "";

        public String FudaoIP
        {
            get
            {
                // The first resolution starts from ip. When a domain is present, the result of
                // resolving that domain replaces ip.
                if (String.IsNullOrEmpty(_domainIp))
                {
                    _domainIp = ip;
                    if (!String.IsNullOrEmpty(domain))
                    {
                        _domainIp = NetWorkHelper.GetIpFromHost(domain);
                    }
                }

                // If the domain resolves to an empty string, ip is used instead. For example, with
                // ip "a" and a domain that resolves to "", FudaoIP returns "a". If ip is also
                // empty, the result stays empty and resolution runs again on the next read.
                if (String.IsNullOrEmpty(_domainIp))
                {
                    _domainIp = ip;
                }

                return _domainIp;
            }
        }
    }
    
    #region 课堂数据

    /// <summary>
    /// 课堂的元数据结构
    /// </summary>
    public class FudaoModelMeta
    {
        public int need_pay_doudou;  //是否需要付豆豆（1表示需要）
        public bool isFree;
        /// <summary>
        /// Global.CurrentFudaoData sets this to -1 in its placeholder, when no classroom data has
        /// been assigned.
        /// </summary>
        public int fudaoType;

        public String sessionID = "";
        public LessonType CurLessonType = LessonType.QA_LESSON;

        public String stuUserName = ""; //学生
        public String stuLoginName = ""; //学生登录帐号
        public String stuRealName = ""; //学生昵称
        public String teaLoginName = ""; //老师登录帐号
        public String teaUserName = ""; //老师
        public String teaRealName = ""; //老师昵称
        public String teaFamilyName = ""; //老师真是姓名

        public String stuId = ""; //学生ID//修改多老师
        public String teacherId = "";//修改多老师

        /// <summary>
        /// Set to the local time at which the object is constructed, unless it is assigned later.
        /// </summary>
        public DateTime beginTime = DateTime.Now;
    }
    #endregion

}
