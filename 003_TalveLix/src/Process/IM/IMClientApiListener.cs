using System.Collections.Generic;
using TalveLix.Models;

namespace TalveLix.Process.IM
{
    public interface IMClientApiListener
    {
        void onLoadContactListCompleted(List<TalveLix.Models.ChatUserData> list);
        void onLoadContactInfoCompleted(TalveLix.Models.ChatUserData peerUserInfo, bool isClassContact);
        /// <summary>
        /// Gives locally cached messages and newly loaded messages as separate lists.
        /// </summary>
        void onLoadContactRecordCompleted(string peerUsername, List<TalveLix.Models.MsgItem> preLocalRecords, List<TalveLix.Models.MsgItem> newLoadRecords);
        void onLoadHistoryRecordCompleted(string peerUsername, List<TalveLix.Models.MsgItem> preLocalRecords, List<TalveLix.Models.MsgItem> newLoadRecords);
        void onLoadClassRecordCompleted(List<TalveLix.Models.MsgItem> classContactRecords);
    }
}
