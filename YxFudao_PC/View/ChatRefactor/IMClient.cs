/*
 * Declares the ChatRefactor IM layer. It covers local caches for messages and contacts, an API
 * that loads contacts and records, and a manager that the UI calls to load, send and register
 * listeners. It also covers a transport that parses server payloads and sends messages, with its
 * own listener for incoming messages and send results. The load and send calls return nothing, so
 * results reach callers through the listener interfaces' completion and receive methods.
 */
using System.Collections.Generic;
using YxFudao_PC.Model;
using YxFudao_PC.UtilityHelper;
using TalveLix.Process.IM;

namespace YxFudao_PC.View.ChatRefactor
{
    /// <summary>
    /// Has the same members as the MessageCache in YxFudao_PC.Model, so a file that imports both
    /// namespaces must qualify the name to compile.
    /// </summary>
    public interface MessageCache
    {
        /*
         * 本地缓存获取指定节点的消息记录列表
         * loadNum：一次最大加载数量
         * 
         */
        List<MsgItem> GetMessageListFormLocal(string peerUsername, int loadNum = 30);

        /*
        * 本地缓存获取指定节点的消息记录列表
        * loadNum：一次最大加载数量
        * 
        */
        List<MsgItem> GetMessageListFormLocal(string peerUsername, long startTime, long endTime, bool isStartTimeBefore, int loadNum = 30);

        /*
         *保存单条消息到本地消息缓存
         * 
         */
        void SaveMessageToLocal(MsgItem item);

        /*
         *保存一系列的消息到本地消息缓存
         * 
         */
        void SaveMessageListToLocal(List<MsgItem> list);

        /*
         * 保存图片图片到本地
         * 
         */
        void SaveImageMessage(MsgItem item);

        /*
         * 保存文件消息到本地
         * 
         */
        void SaveDocMessage(MsgItem item);

        /*
         *删除本地发送错误的消息记录
         * 
         */
        void DeleteSendErrorMessageInLocal(MsgItem msg);
    }

    //联系人本地缓存
    public interface ContactCache
    {
        List<ChatUserData> GetLocalContactList(string peerUsername);

        void SaveLocalContactList(List<ChatUserData> list);
    }

    //被踢下线事件
    public delegate void IMKickoutHandler();

    //上课中被踢下线事件
    public delegate void IMKickoutInClassHandler();

    //未读消息提示事件
    public delegate void IMNoReadHintHandler();

    public interface IMClientApi
    {
        void LoadContactList(string username);

        void LoadContactInfo(string peerUsername, bool isClassContact = false);

        void LoadContactRecord(string peerUsername);

        /// <summary>
        /// Adds startTime and loadNum to the peer-only overload above; the manager's
        /// StartLoadRecords has a matching startTime overload.
        /// </summary>
        void LoadContactRecord(string peerUsername, long startTime, int loadNum);

        void LoadClassContactRecord(string peerUsername);
    }

    public interface IMClientApiListener
    {
        void onLoadContactListCompleted(List<ChatUserData> list);

        void onLoadContactInfoCompleted(ChatUserData peerUserInfo, bool isClassContact);

        /// <summary>
        /// Completion returns two lists, the records already held locally and those newly loaded,
        /// so the receiver can tell them apart. The history callback has the same shape.
        /// </summary>
        void onLoadContactRecordCompleted(string peerUsername, List<MsgItem> preLocalRecords, List<MsgItem> newLoadRecords);

        void onLoadHistoryRecordCompleted(string peerUsername, List<MsgItem> preLocalRecords, List<MsgItem> newLoadRecords);

        void onLoadClassRecordCompleted(List<MsgItem> classContactRecords);
    }

    /// <summary>
    /// Listener registration differs by kind. A single contact listener is set, record listeners
    /// are added and removed per username, and a class-records listener is set per peer and removed
    /// with no argument.
    /// </summary>
    public interface IMClientManager
    {
        void StartLoadContactList(string username);

        void StartLoadContactInfo(string username);

        void StartLoadRecords(string peerUsername);

        void StartLoadClassRecords(string peerUsername);

        void StartLoadRecords(string peerUsername, long startTime);

        void ActiveSendMessage(string username, string displayname);

        /// <summary>
        /// Takes a kickout callback; CheckIsKickout accepts the same callback type, defaulting to
        /// null, and returns a bool.
        /// </summary>
        void SendClassMessage(string reciver, string text, IMKickoutInClassHandler callback);

        void SendTextMessage(string receiver, string text);

        void SendImageMessage(string receiver, string ImagePath);

        void SendResMessage(string receiver, string resTitle, string resUrl, string resLocalPath, bool isResImage);

        void SetIMContactListener(IMContactListener listener);

        void RemoveIMContactListener(IMContactListener listener);

        void AddIMRecordsListener(string username, IMRecordsListener listener);

        void RemoveIMRecordsListener(string username, IMRecordsListener listener);

        void SetIMClassRecordsListener(string peerUsername, IMClassRecordsListener listener);

        void RemoveIMClassRecordsListener();

        bool CheckIsKickout(IMKickoutInClassHandler classKickoutCallback = null);

        void SetKickoutCallBack(IMKickoutHandler callBack);

        void SetNoReadHintCallback(IMNoReadHintHandler callback);

        void CloseIMManager();
    }

    public interface IMContactListener
    {
        void onLoadContactListCompleted(List<ChatUserData> list);

        void onUpdateContact(ChatUserData contactInfo, bool isNewContact, bool isTwinkle, bool isNeedTop, bool isNeedSelect);

        /// <summary>
        /// The only query on this listener; the other two members are notifications and return
        /// nothing.
        /// </summary>
        string GetCurSelectContact();
    }

    public interface IMRecordsListener
    {
        void SetEarliestMsgtime(long msgtime, bool isAll);

        void onReciveTextMessage(bool isPeer, string otherusername, string time, string content, bool isHistoryRecords);

        void onReciveImageMessage(bool isPeer, string otherusername, string time, string imageName, string imageUrl, bool isHistoryRecords);

        void onReciveDocMessage(bool isPeer, string otherusername, string time, string docName, string docUrl, bool isHistoryRecords);

        void onReciveErrorMessage(string otherusername, string errorstring);
    }

    public interface IMClassRecordsListener
    {
        void onLoadContactInfoCompleted(ChatUserData contactInfo);

        void onLoadRecordsCompleted();

        void onReciveTextMessage(bool isPeer, string otherusername, string time, string content);

        void onReciveErrorMessage(string otherusername, string errorstring);

        /// <summary>
        /// Unlike IMRecordsListener, this listener has no image or doc callbacks. It has a
        /// not-supportive-format callback that carries only the username and time.
        /// </summary>
        void onReciveNotSupportiveFormatMessage(string otherusername, string time);
    }

    /// <summary>
    /// ParseServerMessage takes a plain object, so the contract does not fix the payload type. The
    /// MessageCreater() method shares its name with the type it returns.
    /// </summary>
    public interface IMTransport
    {
        void ParseServerMessage(object instance);

        void SendMessage(MsgItem item);

        MessageCreater MessageCreater();
    }

    public interface IMTransportListener
    {
        void OnReciveMessage(MsgItem item);

        void OnReciveMessageList(List<MsgItem> itemList);

        /// <summary>
        /// Kickout arrives as an int reason code. Send results come back per MsgItem as success or
        /// failure, so a caller can match them to the item it sent.
        /// </summary>
        void OnReciveMessageKickout(int reason);

        void onSendMessageFail(MsgItem item);

        void onSendMessageSucc(MsgItem item);
    }
}
