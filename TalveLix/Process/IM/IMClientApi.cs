/*
 * Requests to load contacts, contact info and chat records; records load either in full or in
 * pages from a start time with a count.
 */
namespace TalveLix.Process.IM
{
    public interface IMClientApi
    {
        void LoadContactList(string username);
        void LoadContactInfo(string peerUsername, bool isClassContact = false);
        void LoadContactRecord(string peerUsername);
        void LoadContactRecord(string peerUsername, long startTime, int loadNum);
        void LoadClassContactRecord(string peerUsername); 
    }
}
