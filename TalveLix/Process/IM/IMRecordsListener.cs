/*
 * Callbacks for a peer's chat records; each receive call says whether the message came from the
 * peer and whether it belongs to history records.
 */
namespace TalveLix.Process.IM
{
    public interface IMRecordsListener
    {
        /// <summary>
        /// Reports the time of the oldest loaded message together with an isAll flag.
        /// </summary>
        void SetEarliestMsgtime(long msgtime,bool isAll);
        void onReciveTextMessage(bool isPeer, string otherusername, string time, string content, bool isHistoryRecords);
        void onReciveImageMessage(string msgId, bool isPeer, string otherusername, string time,
            string imageName, string imageUrl, bool isHistoryRecords);
        void onReciveDocMessage(bool isPeer, string otherusername, string time,
            string docName, string docUrl, bool isHistoryRecords); 
        void onReciveErrorMessage(string msgId, string otherusername, string errorstring);
    }
}
