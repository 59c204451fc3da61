/*
 * Interface for reading and storing a locally cached list of chat contacts.
 */
using System.Collections.Generic;

namespace TalveLix.Models
{
    public interface ContactCache
    {
        List<ChatUserData> GetLocalContactList(string peerUsername);
        void SaveLocalContactList(List<ChatUserData> list);
    }
}
