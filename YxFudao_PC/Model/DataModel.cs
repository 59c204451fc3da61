/*
 * Holds the chat message model, the comparers that dedupe and order messages and chat lists, and
 * the result wrapper that the process managers return. MsgItem stores its type as a description
 * string. Whenever Content is assigned, it parses image and document content into a file name and
 * an upload URL, or falls back to text. The comparers key on SecondTimeStamp, which turns
 * 13-character millisecond strings and 10-character second strings into seconds. ProcessResult
 * starts as a success, and callers switch it to Fail with a message or a code.
 */
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;
using TalveLix.Http;

namespace YxFudao_PC.Model
{
    public class MsgItem
    {
        public string msgId;
        public string sender;
        public string receiver;
        public string content;
        public string msgType;
        public string msgTime;
        public bool isRead;

        public string m_sFileLocalSavePath = "";
        public string m_sFileUploadUrl="";
        /// <summary>
        /// 显示到UI上的内容
        /// </summary>
        public string m_ShowContent = "";
        /// <summary>
        /// 文件名  图片 或者 文档的文件名
        /// </summary>
        public string m_FileName = "文件";
        /// <summary>
        /// 发送人的显示名（sellaVio 旧聊天面板 ChatForm 用）
        /// </summary>
        public string name;


        public MsgType MsgType
        {
            get
            {
                // Tries enum values 0 to 3 in turn and compares msgType with each one's
                // description; a stored string that matches none of them reads back as unknow.
                for (int i = 0; i < 4; i++)
                {
                    if (this.msgType == ((MsgType)i).GetDescription(true))
                    {
                        return (MsgType)i;
                    }
                }
                return MsgType.unknow;
            }
            set
            {
                this.msgType = value.GetDescription(true);
            }
        }
        /// <summary>
        /// Parsing depends on the MsgType already set, so set the type before the content. Null or
        /// empty input stores an empty string, passes through unknow into the text branch, and ends
        /// as MsgType text with an empty display text.
        /// </summary>
        public string Content
        {
            get { return this.content; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.content = "";
                    this.MsgType = MsgType.unknow;
                }
                else
                {
                    this.content = value;
                }


                if (this.MsgType == MsgType.image)
                {
                    // Image content is a base64 file name and a base64 URL joined by '#'. Newlines
                    // and tabs are stripped and empty pieces dropped, so "a#b" gives the name from
                    // "a" and the URL from "b", while "#b" leaves one piece and the message is
                    // downgraded to text.
                    var vv = content.Replace("\n", "").Replace("\t", "").ToString();
                    var arr = vv.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Length >= 2)
                    {
                        this.m_ShowContent = "[图片]";
                        this.m_sFileUploadUrl = Utility.UnBase64String(arr[1]);
                        this.m_FileName = Utility.UnBase64String(arr[0]);
                    }
                    else
                    {
                        this.MsgType = MsgType.text;
                        this.m_ShowContent = this.content.Replace("\n", "");
                    }
                }
                else if (this.MsgType == MsgType.doc)
                {
                    // Same layout as images, but the message is shown as [文件].
                    var vv = content.Replace("\n", "").Replace("\t", "").ToString();
                    var arr = vv.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Length >= 2)
                    {
                        this.m_ShowContent = "[文件]";
                        this.m_sFileUploadUrl = Utility.UnBase64String(arr[1]);
                        this.m_FileName = Utility.UnBase64String(arr[0]);
                    }
                    else
                    {
                        this.MsgType = MsgType.text;
                        this.m_ShowContent = this.content.Replace("\n", "");
                    }
                }
                else//文本消息
                {
                    // Any other type, unknow included, is forced to text, with newlines removed
                    // for display.
                    this.MsgType = MsgType.text;
                    this.m_ShowContent = this.content.Replace("\n", "");
                }
            }
        }
        public string FieName{
            get {
                return this.m_FileName;
            }
            set {
                this.m_FileName = value;
            }
        }


        /// <summary>
        /// Reads msgTime by its length: 13 characters are taken as milliseconds and converted to
        /// seconds through a DateTime, 10 characters are parsed as seconds, and anything else, such
        /// as the empty default, gives 0. A null msgTime throws, and a 10-character non-numeric
        /// value makes long.Parse throw.
        /// </summary>
        public long SecondTimeStamp
        {
            get
            {
                if (this.msgTime.Length.Equals(13))
                {
                    var dt = TimeHelper.convertMillisecondTimestampToDateTime(this.msgTime);
                    return TimeHelper.convertDateTimeToSecondTimeStamp(dt);
                }
                else if (this.msgTime.Length.Equals(10))
                {
                    return long.Parse(this.msgTime);
                }
                else
                {
                    return 0;
                }
            }
        }

        public string ToJson()
        {
            return JsonHelper.SerializeObject(this);
        }

        /// <summary>
        /// Members are set in initializer order, so msgType is copied before Content, whose setter
        /// then re-parses and overwrites the show text, file name and URL copied just above; isRead
        /// and name are not copied.
        /// </summary>
        public MsgItem Clone()
        {
            var msg = new MsgItem
            {
                msgId = this.msgId,
                sender = this.sender,
                receiver = this.receiver,
                msgType = this.msgType,
                msgTime = this.msgTime,
                m_sFileLocalSavePath = this.m_sFileLocalSavePath,
                m_sFileUploadUrl = this.m_sFileUploadUrl,
                m_ShowContent = this.m_ShowContent,
                m_FileName = this.m_FileName,
                Content = this.content
            };
            return msg;
        }

        /// <summary>
        /// Assigning Content runs the setter and leaves MsgType as text; the last line then
        /// replaces msgType with the enum name of unknow.
        /// </summary>
        public MsgItem()
        {
            this.sender = string.Empty;
            this.receiver = string.Empty;
            this.Content = string.Empty;
            this.msgTime = string.Empty;
            this.msgType = MsgType.unknow.ToString();
        }

        public MsgItem(string sender, string name, string to, string content, string time, MsgType type)
        {
            this.sender = sender;
            this.receiver = to;
            // MsgType is set first, so the Content setter parses the content as that type.
            this.MsgType = type;
            this.Content = content;
            this.msgTime = time;
        }

    }

    /// <summary>
    /// Chat lists count as equal by account alone; GetHashCode returns the same value for every
    /// item, so hash-based callers such as Distinct fall back to Equals on every pair.
    /// </summary>
    public class ChaDataListEquality : IEqualityComparer<Model.ChatUserData>
    {
        public bool Equals(ChatUserData x, ChatUserData y)
        {
            return x.account == y.account;
        }
        public int GetHashCode(ChatUserData obj)
        {
            return 1;
        }
    }
    public class ChatDataListSort : IComparer<Model.ChatUserData>
    {
        /// <summary>
        /// Orders chats by the second of their last message, oldest first; a last message whose
        /// time cannot be read counts as 0 and sorts first.
        /// </summary>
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

    /// <summary>
    /// Two copies of one message (the local one, whose id is the client's, and the server's) have
    /// the same second, sender and content, so Distinct keeps one of them. Two different messages
    /// of the same second both stay.
    /// </summary>
    public class MsgListEquality : IEqualityComparer<Model.MsgItem>
    {
        public bool Equals(MsgItem x, MsgItem y)
        {
            return x.SecondTimeStamp == y.SecondTimeStamp && x.sender == y.sender && x.content == y.content;
        }
        /// <summary>
        /// A constant hash puts every message in one bucket, so Equals, which uses the derived
        /// second, decides every match.
        /// </summary>
        public int GetHashCode(MsgItem obj)
        {
            return 1;
        }
    }
    public class MsgItemSort : IComparer<Model.MsgItem>
    {
        /// <summary>
        /// Ascending by second; messages whose msgTime has neither 10 nor 13 characters get 0 and
        /// sort to the front.
        /// </summary>
        public int Compare(MsgItem x, MsgItem y)
        {
            return x.SecondTimeStamp.CompareTo(y.SecondTimeStamp);
        }
    }
    /// <summary>
    /// Carries the outcome of a process call: Code, a text Message for exceptions, a numeric
    /// MessageCode from the server response, and AttachData, whose runtime type depends on the call
    /// and which the caller casts.
    /// </summary>
    public class ProcessResult
    {
        public bool IsExcuteSucess
        {
            get
            {
                if (this.Code == ResultCode.Sucess)
                {
                    return true;
                }
                return false;
            }
        }

        private ResultCode _code;
        public ResultCode Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private long _messageCode;
        public long MessageCode
        {
            get { return _messageCode; }
            set { _messageCode = value; }
        }

        private object _data;
        public object AttachData
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// A new result is a success until a caller sets Code to Fail.
        /// </summary>
        public ProcessResult()
        {
            this.Code = ResultCode.Sucess;
        }
    }
}
