/*
 * Front end for the chat client: starts contact and record loads, sends class, text, image and
 * resource messages, and holds listeners and callbacks. Records listeners are keyed by peer
 * username, so add and remove must pass the same name, while the class-records listener is set
 * with a peer name but removed without one.
 */
using TalveLix.Models;

namespace TalveLix.Process.IM
{
    public interface IMClientManager
    {        
        void StartLoadContactList(string username);
        void StartLoadContactInfo(string username);        
        void StartLoadRecords(string peerUsername);
        void StartLoadClassRecords(string peerUsername);
        void StartLoadRecords(string peerUsername, long startTime);
        
        void ActiveSendMessage(string username, string displayname);
        /// <summary>
        /// The class send takes an in-class kickout callback, the same delegate type that
        /// CheckIsKickout accepts.
        /// </summary>
        void SendClassMessage(string reciver, string text,IMKickoutInClassHandler callback);
        void SendTextMessage(string receiver, string text);
        /// <summary>
        /// The image send is the only send that returns a value, a string.
        /// </summary>
        string SendImageMessage(string receiver, string ImagePath);
        void SendResMessage(string receiver, string resTitle, string resUrl, string resLocalPath, bool isResImage);

        void SetIMContactListener(IMContactListener listener);
        void RemoveIMContactListener(IMContactListener listener);
        void AddIMRecordsListener(string username, IMRecordsListener listener);
        void RemoveIMRecordsListener(string username, IMRecordsListener listener);    
        void SetIMClassRecordsListener(string peerUsername, IMClassRecordsListener listener); 
        void RemoveIMClassRecordsListener();
        /// <summary>
        /// The in-class kickout callback is optional and defaults to null.
        /// </summary>
        bool CheckIsKickout(IMKickoutInClassHandler classKickoutCallback = null); 

        void SetKickoutCallBack(IMKickoutHandler callBack);
        void SetNoReadHintCallback(IMNoReadHintHandler callback); 
        void CloseIMManager();


    }
    /// <summary>
    /// Three parameterless delegates serve kickout, in-class kickout and unread-message hints.
    /// </summary>
    public delegate void IMKickoutHandler();
    public delegate void IMKickoutInClassHandler();
    public delegate void IMNoReadHintHandler();
}
