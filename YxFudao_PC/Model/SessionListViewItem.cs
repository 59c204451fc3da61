/*
 * Holds one row of a session list. IMUIUserListItem takes its id, title and icon from the attached
 * ChatUserData and keeps its messages as IMMessage objects.
 */
using System.Collections.Generic;

namespace YxFudao_PC.Model
{
    public class IMUIUserListItem
    {
        /// <summary>
        /// With no UserInfo, Id and Title give "" and Icon gives null instead of throwing.
        /// </summary>
        public string Id
        {
            get
            {
                return UserInfo==null? "" : UserInfo.account;
            }
        }
        public string Title
        {
            get
            {
                return UserInfo == null ? "" : UserInfo.showName;
            }
        }
        public System.Drawing.Image Icon
        {
            get
            {
                return UserInfo == null ? null : UserInfo.localavatar;
            }
        }
        /// <summary>
        /// Stored separately; it is not counted from Messages or from GetUnReads.
        /// </summary>
        public int UnReadCount
        {
            get
            {
                return unreadcount;
            }
            set
            {
                unreadcount = value;
            }
        }
        public List<IMMessage> GetUnReads()
        {
            // A message counts as unread when it has a non-empty name and stage 0.
            List<IMMessage> imMessage = Messages.FindAll(p =>
            {
                if (!string.IsNullOrEmpty(p.name) && p.stage == 0)
                    return true;
                return false;
            });
            return imMessage;
        }

        private int unreadcount = 0;
        public ChatUserData UserInfo;
        public List<IMMessage> Messages = new List<IMMessage>();
    }

    public class IMMessage
    {
        public string id
        {
            get
            {
                // Joins name and timeStamp with '_', so two messages from one name with the same
                // timeStamp share an id.
                return name + "_" + timeStamp;
            }
        }
        public string name;
        public object messageContent;
        public int messageType = 0;
        public int stage = 0;
        public long timeStamp;
        public bool isHistory = false;
        public bool isOther = true;
    }

}
