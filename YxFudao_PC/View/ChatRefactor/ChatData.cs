/*
 * Defines the chat data model: contacts with their last message, messages, and comparers that
 * deduplicate and order both. A message keeps its type as a string in msgType, which is read and
 * written through the MsgType property. Setting Content parses picture and document payloads of
 * the form Base64 name '#' Base64 url into a file name, a download url and display text. That
 * parsing reads the current type, so MsgType has to be set before Content, as the full
 * constructor, Clone and the converters do. SecondTimeStamp turns msgTime into seconds, and
 * sorting and equality use that value.
 */
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ChatRefactor
{

    /// <summary>
    /// A contact in the chat list, together with the last message exchanged with it.
    /// </summary>
    public class ChatUserData
    {
        public string id;
        public string avatar;
        public string account;
        public string realname;
        public string displayname;

        public MsgItem lastMsg;
        public bool isExitMsgNoRead = false;


        /// <summary>
        /// Falls back in order: displayname, then realname, then account; a contact with all three
        /// null or empty shows the fixed text below.
        /// </summary>
        public string showName
        {
            get
            {
                if (!string.IsNullOrEmpty(displayname))
                {
                    return displayname;
                }
                else if (!string.IsNullOrEmpty(realname))
                {
                    return realname;
                }
                else if (!string.IsNullOrEmpty(account))
                {
                    return account;
                }
                else
                {
                    return "未知用户";
                }
            }
        }


        /// <summary>
        /// Copies the identity fields and deep-copies lastMsg through MsgItem.Clone;
        /// isExitMsgNoRead is not copied, so the copy has false.
        /// </summary>
        public ChatUserData Clone()
        {
            ChatUserData item = new ChatUserData();
            item.id = this.id;
            item.avatar = this.avatar;
            item.account = this.account;
            item.realname = this.realname;
            item.displayname = this.displayname;
            if (this.lastMsg != null)
            {
                item.lastMsg = this.lastMsg.Clone();
            }
            return item;
        }
    }

    public class MsgItem
    {
        public string msgId;         //消息id
        public string sender;        //发送人
        public string receiver;      //接收人
        public string content;       //消息内容
        public string msgType;       //消息类型：text:文本消息  image：图片消息   res:资源动作
        public string msgTime;       //毫秒级时间戳
        public bool isRead;          //是否已读
        /// <summary>
        /// Local path of the picture or document file; set by the creators for files this user
        /// sends and by the cache's download workers for received ones.
        /// </summary>
        public string m_sFileLocalSavePath = "";

        public string m_sFileUploadUrl = "";
        /// <summary>
        /// Text for list display: a fixed tag for pictures and documents, otherwise the content
        /// without newlines; it is set only by the Content setter.
        /// </summary>
        public string m_ShowContent = "";
        public string m_FileName = "文件";

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FieName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        public MsgType MsgType
        {
            get
            {
                // Only enum values 0 to 3 are tried, each compared through its description; a
                // string that matches none of them gives unknow.
                for (int i = 0; i < 4; i++)
                {
                    if (msgType == (EnumHelper.GetDescription((MsgType)i, true)))
                    {
                        return (MsgType)i;
                    }
                }
                return MsgType.unknow;
            }
            set
            {
                // Stores the description text rather than the enum name, because the getter
                // matches descriptions.
                msgType = EnumHelper.GetDescription(value, true);
            }
        }

        public string Content
        {
            get { return content; }
            set
            {
                // Empty or null input ends as type text: content becomes empty and the type
                // unknow, and the final else branch below then sets text with empty display text.
                if (string.IsNullOrEmpty(value))
                {
                    content = "";
                    MsgType = MsgType.unknow;
                }
                else
                {
                    content = value;
                }
                //如果是图片消息，将图片的地址和名称截取出来,分解出消息内容,历史纪录，发给对方就不一致
                if (MsgType == MsgType.image)
                {
                    var NewStr = content.Replace("\n", "").Replace("\r\n", "").ToString(); //去掉换行符
                    // Example: "A#B" splits into two parts, with A decoding to the file name and B
                    // to the url; because of RemoveEmptyEntries, "A#" or "#B" gives one part and
                    // falls to the text branch.
                    string[] serverStr = NewStr.Split(new char[] { '#', }, StringSplitOptions.RemoveEmptyEntries);
                    if (serverStr.Length >= 2)
                    {
                        m_ShowContent = "[图片]";
                        m_sFileUploadUrl = Utility.UnBase64String(serverStr[1]);
                        m_FileName = Utility.UnBase64String(serverStr[0]);
                    }
                    else
                    {
                        // A picture payload without both parts is downgraded to a plain text
                        // message.
                        MsgType = MsgType.text;
                        m_ShowContent = content.Replace("\n", "");
                    }
                }
                else if (MsgType == MsgType.doc)
                {
                    var NewStr = content.Replace("\n", "").Replace("\r\n", "").ToString(); //去掉换行符
                    string[] serverStr = NewStr.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                    if (serverStr.Length >= 2)
                    {
                        m_ShowContent = "[文件]";
                        m_sFileUploadUrl = Utility.UnBase64String(serverStr[1]);
                        m_FileName = Utility.UnBase64String(serverStr[0]);
                    }
                    else
                    {
                        MsgType = MsgType.text;
                        m_ShowContent = content.Replace("\n", "");
                    }
                }
                else
                {
                    // Every type other than image and doc, including unknow, is stored as text.
                    MsgType = MsgType.text;
                    m_ShowContent = content.Replace("\n", "");
                }
            }
        }

        /// <summary>
        /// Converts msgTime to seconds by its length. Thirteen characters are taken as milliseconds
        /// and converted through DateTime. Ten are parsed directly, so "1700000000" gives
        /// 1700000000. Any other length gives 0, which sorts first.
        /// </summary>
        public long SecondTimeStamp
        {
            get
            {
                if (msgTime.Length.Equals(13))
                {
                    DateTime dt = TimeHelper.convertMillisecondTimestampToDateTime(msgTime);
                    return TimeHelper.convertDateTimeToSecondTimeStamp(dt);
                }
                else if (msgTime.Length.Equals(10))
                {
                    return long.Parse(msgTime);
                }
                return 0;
            }
        }


        /// <summary>
        /// 空构造
        /// </summary>
        public MsgItem()
        {
            this.sender = string.Empty;
            this.receiver = string.Empty;
            this.Content = string.Empty;
            this.msgTime = string.Empty;
            // Written straight to the field after Content, so it replaces the text type that
            // Content's setter left for the empty string; it holds the enum name, not the
            // description the MsgType getter matches.
            this.msgType = MsgType.unknow.ToString();

        }
        public MsgItem(string sender, string name, string to, string content, string time, MsgType type)
        {
            this.sender = sender;
            this.receiver = to;
            // The type is set before Content so that the setter parses picture and document
            // payloads.
            this.MsgType = type;
            this.Content = content;
            this.msgTime = time;
        }
        public string ToJson()
        {
            return JsonHelper.SerializeObject(this);
        }

        public MsgItem Clone()
        {
            MsgItem clone = new MsgItem();
            clone.msgId = this.msgId;
            clone.sender = this.sender;
            clone.receiver = this.receiver;
            // msgType is copied before Content is assigned, so the payload is parsed again under
            // the same type, recomputing the display text, url and file name.
            clone.msgType = this.msgType;
            clone.msgTime = this.msgTime;
            clone.m_sFileLocalSavePath = this.m_sFileLocalSavePath;
            clone.m_sFileUploadUrl = this.m_sFileUploadUrl;
            clone.m_ShowContent = this.m_ShowContent;
            clone.m_FileName = this.m_FileName;
            clone.Content = this.content;
            return clone;
        }
    }
    /// <summary>
    /// Treats contacts as equal when their account strings match.
    /// </summary>
    public class ChaDataListEquality : IEqualityComparer<ChatUserData>
    {
        public bool Equals(ChatUserData x, ChatUserData y)
        {
            return x.account == y.account;
        }

        /// <summary>
        /// Returns 1 for every contact, so hashed operations such as Distinct compare every pair
        /// through Equals.
        /// </summary>
        public int GetHashCode(ChatUserData obj)
        {
            return 1;
        }
    }
    /// <summary>
    /// Orders contacts by the second of their last message, oldest first; both contacts need a
    /// non-null lastMsg.
    /// </summary>
    public class ChatDataListSort : IComparer<ChatUserData>
    {
        public int Compare(ChatUserData x, ChatUserData y)
        {

            if (x.lastMsg.SecondTimeStamp > y.lastMsg.SecondTimeStamp)
            {
                return 1;
            }
            else if (x.lastMsg.SecondTimeStamp == y.lastMsg.SecondTimeStamp)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }

    public class MsgListEquality : IEqualityComparer<MsgItem>
    {
        public bool Equals(MsgItem x, MsgItem y)
        {
            // Copies of one message have the same second, sender and content; two different
            // messages of the same second both stay.
            return x.SecondTimeStamp == y.SecondTimeStamp && x.sender == y.sender && x.content == y.content;
        }

        /// <summary>
        /// A constant hash puts every message in one bucket, so equality rests wholly on the
        /// second, sender and content test in Equals.
        /// </summary>
        public int GetHashCode(MsgItem obj)
        {
            return 1;
        }
    }
    /// <summary>
    /// Orders messages by second, oldest first; messages in the same second compare equal.
    /// </summary>
    public class MsgItemSort : IComparer<MsgItem>
    {
        public int Compare(MsgItem x, MsgItem y)
        {
            return x.SecondTimeStamp.CompareTo(y.SecondTimeStamp);
        }
    }
}
