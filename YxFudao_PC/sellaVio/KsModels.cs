/*
 * Data shapes for two areas. The first is cloud-storage upload settings fetched from the server,
 * with a local refresh time, and lists for swapping URLs and keys. The second is chat: contacts,
 * gateways, last messages and pages of message history. Only ChatRecordsRPC has behaviour: it
 * turns its message time string into a date string through Utility.
 */
using System;
using System.Collections.Generic;

namespace sellaVio
{
    /// <summary>
    /// 从服务端拿到的云存储配置项
    /// </summary>
    public class KsConfig
    {
        public string ak;
        public string policy;
        public string signature;
        public string bucket;
        public string host;
        public string keyPrefix;
        public DateTime refreshTime; //配置刷新时间

    }

    //申请获取url需要结构
    public class KsToUrlData
    {
        public List<string> urls;
    }

    /// <summary>
    /// Counterpart of KsToUrlData that carries storage keys instead of URLs.
    /// </summary>
    public class KsPostUrlsData
    {
        public List<string> keys;
    }


    //聊天服务器模块的数据结构  
    public class ContactStuInfo
    {
        public string id;
        public string avatar;
        public string username;
        public string name;
    }

    public class ContactTeaInfo
    {
        public string id;
        public string avatar;
        public string username;
        public string teacherFamilyName;
        public string onlineStatus;
    }

    public class ChatGate
    {
        public string gateId;
        public string address;
        
    }


    public class UserNameStuInfo
    {
        public string id; 
        public string avatar;
        public string realname;
    }
    public class UserNameTeachInfo
    {
        public string id; 
        public string avatar;
        public string realname;
        public string displayName;
    }
    /// <summary>
    /// Unlike ContactsStudentRPC, this also carries startTime and size next to the contact fields
    /// and the last message.
    /// </summary>
    public class ContactsTeacherRPC
    {
        public long startTime;
        public int size;
        public string id; 
        public string avatar;
        public string username;
        public string realname;
        public string displayName;
        public LastMsg lastMsg;
    }
    public class LastMsg
    {
        public string msgId;
        public string sender;//发送者ID
        public string receiver;
        public string content;
        public string msgType;
        /// <summary>
        /// The message time is kept as a string, not a number. GetDateFromTimeStr below depends on
        /// that.
        /// </summary>
        public string msgTime;
    }
    public class ContactsStudentRPC
    {
        public string id; 
        public string avatar;
        public string username;
        public string realname;
        public string displayName;
        public LastMsg lastMsg;
    }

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
        public string isRead;
        /// <summary>
        /// Passes the raw msgTime and the pattern yyyy-MM-dd to Utility.ConvertStringToDateTime and
        /// returns that helper's string result.
        /// </summary>
        public string GetDateFromTimeStr()
        {
            return Utility.ConvertStringToDateTime(msgTime, "yyyy-MM-dd");
        }
    }
   
}
