using System.Collections.Generic;
using TalveLix.Models;

namespace TalveLix.Process.IM
{
   public interface IMContactListener
    {
        void onLoadContactListCompleted(List<TalveLix.Models.ChatUserData> list);
        void onUpdateContact(TalveLix.Models.ChatUserData contactInfo,
            bool isNewContact, bool isTwinkle, bool isNeedTop, bool isNeedSelect);
        /// <summary>
        /// Lets the manager ask the UI which contact is selected.
        /// </summary>
        string GetCurSelectContact(); 
    }
}
