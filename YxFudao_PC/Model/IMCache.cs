/*
 * Declares local storage contracts for chat data in the Model namespace: one reads and saves
 * contact lists, the other reads message history by peer username and saves, deletes or stores
 * media messages.
 */
using System.Collections.Generic;

namespace YxFudao_PC.Model
{
    //联系人本地缓存
    public interface ContactCache
    {
        List<ChatUserData> GetLocalContactList(string peerUsername);

        void SaveLocalContactList(List<ChatUserData> list);
    }

    //消息本地缓存
    public interface MessageCache
    {
        List<MsgItem> GetMessageListFormLocal(string peerUsername, int loadNum = 30);

        /// <summary>
        /// Adds a startTime to endTime window and an isStartTimeBefore flag; loadNum defaults to
        /// 30, as in the overload above.
        /// </summary>
        List<MsgItem> GetMessageListFormLocal(string peerUsername, long startTime, long endTime, bool isStartTimeBefore, int loadNum = 30);

        void SaveMessageToLocal(MsgItem item);

        void SaveMessageListToLocal(List<MsgItem> list);

        void SaveImageMessage(MsgItem item);

        void SaveDocMessage(MsgItem item);

        void DeleteSendErrorMessageInLocal(MsgItem msg);
    }
}
