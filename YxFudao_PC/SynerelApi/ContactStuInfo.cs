using Newtonsoft.Json;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 接受返回的列表数据
    /// </summary>
    public class ContactStuInfo
    {
        /// <summary>
        /// 学生id
        /// </summary>
        public string id;
        /// <summary>
        /// 学生头像
        /// </summary>
        public string avatar;
        /// <summary>
        /// 学生用户名
        /// </summary>
        public string username;
        /// <summary>
        /// 学生真实姓名
        /// </summary>
        public string name;
    }

    /// <summary>
    /// 接受返回的列表数据
    /// </summary>
    public class ContactTeaInfo
    {
        /// <summary>
        /// 老师id
        /// </summary>
        public string id;
        /// <summary>
        /// 老师头像
        /// </summary>
        public string avatar;
        /// <summary>
        /// 老师用户名
        /// </summary>
        public string username;
        /// <summary>
        /// 老师名字
        /// </summary>
        public string teacherFamilyName;
        /// <summary>
        /// 老师是否在线
        /// </summary>
        public string onlineStatus;
    }

    /// <summary>
    /// Server-given addresses plus values filled after resolving them. Resolved ip fields start as
    /// "" and ports as -1 until set.
    /// </summary>
    public class GateObj
    {
        public string gateId;
        /// <summary>
        /// 信令服地址
        /// </summary>
        public string address;
        /// <summary>
        /// 音频地址
        /// </summary>
        public string audioAddr;
        /// <summary>
        /// ping信令服地址，返回为ping时间，单位ms
        /// </summary>
        public int pingTime = 1000;
        /// <summary>
        /// 网关解析后的Ip地址
        /// </summary>
        public string gateAddressIp = "";
        /// <summary>
        /// 网关地址解析后，填充端口
        /// </summary>
        public int gateAdressPort = -1;
        /// <summary>
        /// 音频地址解析后的地址
        /// </summary>
        public string audioAddrIp = "";
        /// <summary>
        /// 音频地址解析后的端口
        /// </summary>
        public int audioPort = -1;

    }


    /// <summary>
    /// 学生联系人列表
    /// </summary>
    public class ContactsTeacherRPC
    {
        public long startTime;
        public int size;

        /// <summary>
        /// 老师id
        /// </summary>
        public string id;
        /// <summary>
        /// 老师头像
        /// </summary>
        public string avatar;
        /// <summary>
        /// 老师用户名
        /// </summary>
        public string username;
        /// <summary>
        /// 老师名字
        /// </summary>
        public string realname;
        public string displayName;
        /// <summary>
        /// 最后一条消息的数据
        /// </summary>
        public LastMsg lastMsg;

    }

    /// <summary>
    /// Carries the same fields as ChatRecordsRPC except isRead; msgTime is kept as a string.
    /// </summary>
    public class LastMsg
    {
        public string msgId;
        public string sender;
        public string receiver;
        public string content;
        public string msgType;
        public string msgTime;

    }

    /// <summary>
    /// 老师联系人列表
    /// </summary>
    public class ContactsStudentRPC
    {
        /// <summary>
        /// 学生id
        /// </summary>
        public string id;
        /// <summary>
        /// 学生头像
        /// </summary>
        public string avatar;
        /// <summary>
        /// 学生用户名
        /// </summary>
        public string username;
        /// <summary>
        /// 学生名字
        /// </summary>
        public string realname;
        public string displayName;
        /// <summary>
        /// 最后一条消息的数据
        /// </summary>
        public LastMsg lastMsg;
    }


    /// <summary>
    /// total is reported by the server and can differ from records.Count.
    /// </summary>
    public class UserChatRecordsRPC
    {
        public int total;
        public List<ChatRecordsRPC> records;
    }

    public class ChatRecordsRPC
    {
        public string msgId;
        public string sender;
        public string receiver;
        public string content;
        public string msgType;
        public string msgTime;
        public string isRead; //目前没什么用

        /// <summary>
        /// Converts msgTime to a "yyyy-MM-dd" string, which drops the time of day. Handling of a
        /// null or malformed msgTime is left to Utility.ConvertStringToDateTime.
        /// </summary>
        public string GetDateFromTimeStr()
        {
            return Utility.ConvertStringToDateTime(msgTime,"yyyy-MM-dd");
        }
    }
}
