/*
 * Declares the chat window contracts in the ChatRefactor namespace. The message box passes typed
 * text, images and resources to callbacks that the caller installs. The conversation pane prints
 * messages and reports link clicks and scrolling to the top. The contact list reports clicks and
 * adds or refreshes entries. The three send delegates take the receiver as their first argument.
 */
namespace YxFudao_PC.View.ChatRefactor
{
    //发送文本消息事件
    public delegate void SendTextMessageHandler(string receiver, string text);

    //发送图片消息事件
    public delegate void SendImageMessageHandler(string receiver, string ImagePath);

    //发送资源消息事件
    public delegate void SendResMessageHandler(string receiver, string resTitle, string resUrl, string resLocalPath, bool isResImage);

    //链接点击事件
    public delegate void LinkClickHandler(string linktext);

    //滚动到顶部事件
    public delegate void ScrollToTopHandler();

    //联系人点击事件
    public delegate void ContectClickHandler(string username, string displayname);

    public interface ChatBoxView
    {
        void SetSendTextHandler(SendTextMessageHandler callback);

        void SetSendImageHandler(SendImageMessageHandler callback);

        void SetSendResHandler(SendResMessageHandler callback);

        void RefreshChatBoxTitle(string title);
    }

    public interface ContactBoxView
    {
        void SetOtherName(string name);

        void SetColorInClass(bool isInClass = false);

        void SetLinkClickCallBack(LinkClickHandler callback);

        void SetScrollToTopCallBack(ScrollToTopHandler callback);

        /// <summary>
        /// The image and doc printers share the isPeer, time and isInsertEnd parameters, and
        /// isInsertEnd defaults to true in all three.
        /// </summary>
        void PrintTextMessage(bool isPeer, string time, string content, bool isInsertEnd = true);

        void PrintImageMessage(bool isPeer, string time, string imageName, string imageUrl, bool isInsertEnd = true);

        void PrintDocMessage(bool isPeer, string time, string docName, string docUrl, bool isInsertEnd = true);

        void PrintErrorMessage(string errorstr);
    }

    public interface ContactItemView
    {
        void SetInfo(string UpdateName, string nickName, string lastMsg, bool isTwinkle);

        void UpdateLastMsg(string msg);

        void UpdateTwinkle(bool isTwinkle);

        void UpdateAvatar(string avatarUrl);
    }

    public interface ContactListView
    {
        void SetClickCallBack(ContectClickHandler callback);

        void AddContact(string displayname, string nickname, string lastMsg, string avatarUrl, bool isTwinkle, bool isNeedSelect);

        /// <summary>
        /// Refresh finds the entry by peerUsername, while AddContact takes a display name and a
        /// nickname. isNeedTop and isNeedSelect are passed to the implementation as plain flags.
        /// </summary>
        void RefreshContact(string peerUsername, string lastMsg, bool isTwinkle, bool isNeedTop, bool isNeedSelect);
    }
}
