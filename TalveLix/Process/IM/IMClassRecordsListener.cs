/*
 * Callbacks for chat during a class: contact info, the end of record loading, and incoming text,
 * error or unsupported-format messages; it is registered through
 * IMClientManager.SetIMClassRecordsListener.
 */
using YxFudao_PC.Model;

namespace TalveLix.Process.IM
{
    public interface IMClassRecordsListener
    {
        void onLoadContactInfoCompleted(YxFudao_PC.Model.ChatUserData contactInfo);
        void onLoadRecordsCompleted(); 
        void onReciveTextMessage(bool isPeer, string otherusername, string time, string content); 
        void onReciveErrorMessage(string otherusername, string errorstring); 
        void onReciveNotSupportiveFormatMessage(string otherusername, string time);
    }
}
