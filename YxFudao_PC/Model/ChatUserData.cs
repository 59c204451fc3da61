/*
 * Holds one chat contact as stored in JSON, along with its last message and an unread count, and
 * picks a display name from whichever name field is filled.
 */
using Newtonsoft.Json;

namespace YxFudao_PC.Model
{
    public class ChatUserData
    {
        public string id;

        public string avatar;

        public string account;

        public string realname;

        public string displayname;

        /// <summary>
        /// Not serialized, so contacts loaded from JSON start without an image.
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Image localavatar;

        public MsgItem lastMsg;

        /// <summary>
        /// 未读消息数（sellaVio 旧聊天面板 ChatForm 用）
        /// </summary>
        public int msgnotreadnum;

        /// <summary>
        /// Uses the first non-empty value of displayname, realname and account, in that order, and
        /// otherwise the fixed text 未知用户 ("unknown user").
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
        /// lastMsg is copied through MsgItem.Clone. localavatar and msgnotreadnum are not copied
        /// and stay at their defaults in the copy.
        /// </summary>
        public ChatUserData Clone()
        {
            ChatUserData userData = new ChatUserData();
            userData.id = id;
            userData.avatar = avatar;
            userData.account = account;
            userData.realname = realname;
            userData.displayname = displayname;
            if (lastMsg != null)
            {
                userData.lastMsg = lastMsg.Clone();
            }
            return userData;
        }
    }
}
