/*
 * Local storage contract for chat messages: reads a peer's history by count alone or within a time
 * window, saves single messages, lists, images and documents, and removes failed sends.
 */
using System.Collections.Generic;

namespace TalveLix.Models
{
    public interface MessageCache
    {
        List<MsgItem> GetMessageListFormLocal(string peerUsername, int loadNum = 30);
        /// <summary>
        /// Both read overloads load 30 messages unless loadNum says otherwise.
        /// </summary>
        List<MsgItem> GetMessageListFormLocal(string peerUsername, long startTime, long endTime, bool isStartTimeBefore, int loadNum = 30);
        void SaveMessageToLocal(MsgItem item);
        void SaveMessageListToLocal(List<MsgItem> list);
        void SaveImageMessage(MsgItem item);
        void SaveDocMessage(MsgItem item);
        void DeleteSendErrorMessageInLocal(MsgItem msg);
    }
}
