/*
 * Callbacks for the contact list: the full list has loaded, or one contact was updated, with flags
 * for new, blinking, pinned to top or selected.
 */
using System.Collections.Generic;
using YxFudao_PC.Model;

namespace TalveLix.Process.IM
{
   public interface IMContactListener
    {
        void onLoadContactListCompleted(List<YxFudao_PC.Model.ChatUserData> list);
        void onUpdateContact(YxFudao_PC.Model.ChatUserData contactInfo,
            bool isNewContact, bool isTwinkle, bool isNeedTop, bool isNeedSelect);
        string GetCurSelectContact(); 
    }
}
