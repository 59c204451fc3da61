/*
 * Declares callbacks that report finished loads: the contact list, one peer's info, that peer's
 * current and history records, and the class records.
 */
using System.Collections.Generic;
using YxFudao_PC.Model;

namespace TalveLix.Process.IM
{
    public interface IMClientApiListener
    {
        void onLoadContactListCompleted(List<YxFudao_PC.Model.ChatUserData> list);
        void onLoadContactInfoCompleted(YxFudao_PC.Model.ChatUserData peerUserInfo, bool isClassContact);
        /// <summary>
        /// Gives locally cached messages and newly loaded messages as separate lists.
        /// </summary>
        void onLoadContactRecordCompleted(string peerUsername, List<YxFudao_PC.Model.MsgItem> preLocalRecords, List<YxFudao_PC.Model.MsgItem> newLoadRecords);
        /// <summary>
        /// History loads use the same split as the contact record callback, with cached messages
        /// and newly loaded messages in separate lists.
        /// </summary>
        void onLoadHistoryRecordCompleted(string peerUsername, List<YxFudao_PC.Model.MsgItem> preLocalRecords, List<YxFudao_PC.Model.MsgItem> newLoadRecords);
        /// <summary>
        /// No peer username is passed here, and class records come as a single list with no
        /// cached/new split.
        /// </summary>
        void onLoadClassRecordCompleted(List<YxFudao_PC.Model.MsgItem> classContactRecords);
    }
}
