/*
 * Coordinates one user's instant messaging. UI code calls the Start* and Send* methods, which
 * forward to the client API or the transport. The same object receives the results back as
 * listener callbacks and routes them to one contact-list listener, per-peer record listeners and
 * an optional class-chat listener. Sends first pass CheckIsKickout, then build, send and echo the
 * message on a background task. Messages for peers not yet in the contact list wait in
 * cacheMessage until contact info or a records load arrives, and CloseIMManager saves what is
 * left.
 */
using System;
using System.Linq;
using System.Net.Security;
using YxFudao_PC.GaldaNo;
using System.Collections.Generic;
using YxFudao_PC.SynerelApi;
using System.Threading.Tasks;
using YxFudao_PC.UtilityHelper;
using System.IO;
using Newtonsoft.Json;
using YxFudao_PC;
using WhiteBoardDll;
using TalveLix.Process.IM;
using YxFudao_PC.Model;

namespace YxFudao_PC.View.ChatRefactor {
    internal class IMClientManagerImpl : IMClientApiListener, IMTransportListener, IMClientManager {
        private IMKickoutHandler kickoutCallBack;
        private IMNoReadHintHandler noReadHintCallback;
        /// <summary>
        /// Single contact-list listener; the contact callbacks below lock on it and call it
        /// directly, so it must be set before contact data or messages arrive.
        /// </summary>
        private IMContactListener onIMContactlistener;
        /// <summary>
        /// At most one class chat is tracked at a time; the class listener and classPeerUsername
        /// are set and cleared together.
        /// </summary>
        private IMClassRecordsListener onIMClassRecordsListener;
        private string classPeerUsername;
        /// <summary>
        /// One records page per peer username; lookups and sends lock on this dictionary.
        /// </summary>
        private Dictionary<string, IMRecordsListener> onIMRecordsListenersDict = new Dictionary<string, IMRecordsListener>();
        /// <summary>
        /// Filled when a message's peer is missing from cacheContact or has no records listener.
        /// onLoadContactRecordCompleted empties a peer's list after merging it; CloseIMManager
        /// saves every list.
        /// </summary>
        private Dictionary<string, List<MsgItem>> cacheMessage = new Dictionary<string, List<MsgItem>>();                      //离线消息会话缓存dict
        /// <summary>
        /// Replaced by the list from onLoadContactListCompleted, then grown by
        /// onLoadContactInfoCompleted; saved locally after each change.
        /// </summary>
        private List<ChatUserData> cacheContact = new List<ChatUserData>();                                         //联系人会话列表缓存list
        /// <summary>
        /// Until this is true, a message from an unknown peer is only cached and no contact info is
        /// requested; the cached messages are applied when the list arrives.
        /// </summary>
        private bool isLoadContactListCompleted = false;                                                          //标志访问是否获取

        private IMTransport imTransport = null;                                                                   //IM消息推送回话层对象
        private IMClientApi imClientApi = null;                                                                   //IM客户端Api对象
        private MessageCache imRecordsCache = null;
        private ContactCache imContactCache = null;
        private string username = null;
        public IMClientManagerImpl(string username) {
            // The transport gets this object as its listener, so parsed server messages return
            // through OnReciveMessage and related callbacks.
            imTransport = new IMTransportImpl(this, SocketChannelManager.Instance, username);
            imClientApi = new IMClientApiImpl(this);
            // Hooks the transport to the shared socket event; CloseIMManager removes the same
            // handler, so each manager must be closed before a new one replaces it.
            SocketChannelManager.dlg_SocketChannelManagerIm += imTransport.ParseServerMessage;
            this.username = username;
            imRecordsCache = new MessageCacheImpl();
            imContactCache = new ContactCacheImpl();
        }
        #region 拉取会话和消息 (通讯管理层 --> client --> service --> server）
        /// <summary>
        /// 拉取会话列表
        /// </summary>
        public void StartLoadContactList(string username) {
            // Result arrives in onLoadContactListCompleted.
            imClientApi.LoadContactList(username);
        }
        /// <summary>
        /// 拉取邀约人个人信息记录
        /// </summary>
        /// <param name="username"></param>
        public void StartLoadContactInfo(string username) {
            // Passes true here, while the private loadContactInfo passes false; the reply comes
            // back through onLoadContactInfoCompleted.
            imClientApi.LoadContactInfo(username, true);
        }
        /// <summary>
        /// 加载最近聊天记录
        /// </summary>
        public void StartLoadRecords(string peerUsername) {
            // Result arrives in onLoadContactRecordCompleted, which also merges in any cached
            // messages for this peer.
            imClientApi.LoadContactRecord(peerUsername);
        }
        public void StartLoadClassRecords(string peerUsername) {
            // Result arrives in onLoadClassRecordCompleted, which is ignored unless a class
            // listener is set.
            imClientApi.LoadClassContactRecord(peerUsername);
        }
        /// <summary>
        /// 加载更多历史聊天记录
        /// </summary>
        public void StartLoadRecords(string peerUsername, long startTime) {
            // Pages of 20 older records; onLoadHistoryRecordCompleted treats fewer than 20
            // returned as the end of history.
            imClientApi.LoadContactRecord(peerUsername, startTime, 20);
        }
        #endregion

        #region 发送消息 (通讯管理层 --> client --> service --> server)
        /// <summary>
        /// 主动激活绘画消息
        /// </summary>
        public void ActiveSendMessage(string peerUsername, string displayname) {
            // A known contact needs nothing; an unknown one is requested, and it appears once
            // onLoadContactInfoCompleted adds it to cacheContact.
            var item = cacheContact.Find(p => p.account == peerUsername);
            if (item == null) {
                loadContactInfo(peerUsername);
            }
        }
        public void SendClassMessage(string receiver, string text, IMKickoutInClassHandler callback) {
            // When the user is not authenticated, CheckIsKickout has already shown its dialog and
            // nothing is sent. Otherwise the work runs on a task, so the caller returns at once
            // and listeners are called from a background thread.
            if (CheckIsKickout(callback) == true) { }
            else Task.Run(() => {
                var textItem = this.imTransport.MessageCreater().CreateTextMessage(username, receiver, text);
                this.imTransport.SendMessage(textItem);
                // Echoed to the class view only when the receiver is the class currently open.
                if (receiver == this.classPeerUsername && this.onIMClassRecordsListener != null) {
                    lock (this.onIMClassRecordsListener) {
                        this.onIMClassRecordsListener.onReciveTextMessage(false, receiver, MessageCacheImpl.GetPrintFormatTime(textItem.SecondTimeStamp.ToString()), text);
                    }
                }
                // As SendTextMessage: the conversation page shows it and the contact is updated; the
                // message is saved once, with the server's time, when the send succeeds.
                lock (this.onIMRecordsListenersDict) {
                    if (this.onIMRecordsListenersDict.ContainsKey(receiver)) {
                        this.onIMRecordsListenersDict[receiver].onReciveTextMessage(false, receiver, MessageCacheImpl.GetPrintFormatTime(textItem.SecondTimeStamp.ToString()), text, false);
                    }
                }
                // Sets the contact's lastMsg to this message and refreshes it in the list without
                // moving it to the top.
                updateContact(textItem);
            });
        }
        /// <summary>
        /// 消息发送
        /// </summary>
        /// <param name="remoteUsername">接收方的用户名</param>
        /// <param name="text">消息内容</param>
        public void SendTextMessage(string receiver, string text) {
            // Same flow as SendClassMessage without the class-view echo.
            if (CheckIsKickout() == true) { }
            else Task.Run(() => {
                var textItem = this.imTransport.MessageCreater().CreateTextMessage(username, receiver, text);
                this.imTransport.SendMessage(textItem);
                lock (this.onIMRecordsListenersDict) {
                    if (this.onIMRecordsListenersDict.ContainsKey(receiver)) {
                        this.onIMRecordsListenersDict[receiver].onReciveTextMessage(false, receiver, MessageCacheImpl.GetPrintFormatTime(textItem.SecondTimeStamp.ToString()), text, false);
                    }
                }
                updateContact(textItem);
            });
        }
        /// <summary>
        /// 消息发送
        /// </summary>
        /// <param name="remoteUsername">接收方的用户名</param>
        /// <param name="text">图片消息</param>
        public string SendImageMessage(string receiver, string ImagePath) {
            // The message id is its send time, fixed here so the caller can match later callbacks.
            string sendMsgTime = TimeHelper.GetTimeStamp().ToString();
            // The timestamp is returned even when the send is blocked by CheckIsKickout.
            if (CheckIsKickout() == true) { }
            else Task.Run(() => {
                var ImageItem = this.imTransport.MessageCreater().CreateImageMessage(username, receiver, ImagePath, sendMsgTime);
                // A null item means the image message could not be built. The page gets an error
                // entry keyed by sendMsgTime, nothing is sent, and the contact is left unchanged.
                if (ImageItem == null) {
                    lock (this.onIMRecordsListenersDict) {
                        if (this.onIMRecordsListenersDict.ContainsKey(receiver)) {
                            this.onIMRecordsListenersDict[receiver].onReciveErrorMessage(sendMsgTime, receiver, "【图片】");
                        }
                    }
                }
                else {
                    this.imTransport.SendMessage(ImageItem);
                    lock (this.onIMRecordsListenersDict) {
                        if (this.onIMRecordsListenersDict.ContainsKey(receiver)) {
                            // The page is given the local ImagePath to display, not an uploaded
                            // URL.
                            this.onIMRecordsListenersDict[receiver].onReciveImageMessage(ImageItem.msgId, false, receiver, MessageCacheImpl.GetPrintFormatTime(ImageItem.SecondTimeStamp.ToString()), ImageItem.m_FileName, ImagePath, false);
                        }
                    }
                    updateContact(ImageItem);
                }
            });
            return sendMsgTime;
        }

        /// <summary>
        /// 发送资源消息
        /// </summary>
        /// <param name="receiver"></param>
        /// <param name="Url"></param>
        public void SendResMessage(string receiver, string resTitle, string resUrl, string resLocalPath,bool isResImage) {
            // Like the other sends, this is blocked by CheckIsKickout and otherwise runs on a
            // task.
            if (CheckIsKickout() == true) { }
            else Task.Run(() => {
                // isResImage picks the page callback below; both branches pass resUrl as the file
                // location.
                var ImageItem = this.imTransport.MessageCreater().CreateResMessage(username, receiver, resTitle, resUrl, resLocalPath, isResImage);
                this.imTransport.SendMessage(ImageItem);
                lock (this.onIMRecordsListenersDict) {
                    if (this.onIMRecordsListenersDict.ContainsKey(receiver)) {
                        if (isResImage) {
                            this.onIMRecordsListenersDict[receiver].onReciveImageMessage(ImageItem.msgId, false, receiver, MessageCacheImpl.GetPrintFormatTime(ImageItem.SecondTimeStamp.ToString()), ImageItem.m_FileName, resUrl, false);
                        }
                        else {
                            this.onIMRecordsListenersDict[receiver].onReciveDocMessage(false, receiver, MessageCacheImpl.GetPrintFormatTime(ImageItem.SecondTimeStamp.ToString()), ImageItem.m_FileName, resUrl, false);
                        }
                    }
                }
                updateContact(ImageItem);
            });
        }
        #endregion

        #region 设置回调宿主 (通讯 callback <--- client callback <--- service callback <--- server)
        public void SetIMContactListener(IMContactListener listener) {
            // Replaces any earlier listener; only one contact list is served.
            onIMContactlistener = listener;
        }
        public void RemoveIMContactListener(IMContactListener listener) {
            // Clears the listener whatever argument is passed.
            onIMContactlistener = null;
        }
        public void AddIMRecordsListener(string username, IMRecordsListener listener) {
            lock (onIMRecordsListenersDict) {
                // A second listener for the same peer is ignored; the first stays until removed.
                if (onIMRecordsListenersDict.ContainsKey(username) == false) {
                    onIMRecordsListenersDict.Add(username, listener);
                }
            }

        }
        public void RemoveIMRecordsListener(string username, IMRecordsListener listener) {
            lock (onIMRecordsListenersDict) {
                // Removes by peer key only, whatever listener instance is passed.
                if (onIMRecordsListenersDict.ContainsKey(username) == true) {
                    onIMRecordsListenersDict.Remove(username);
                }
            }
        }
        #endregion

        #region 设置班级聊天的回调宿主 (通讯 --> client callback <--- service callback <--- server)
        /// <summary>
        /// 设置算级聊天回调的接收端
        /// </summary>
        /// <param name="peerUsername"></param>
        /// <param name="listener"></param>
        public void SetIMClassRecordsListener(string peerUsername, IMClassRecordsListener listener) {
            onIMClassRecordsListener = listener;
            classPeerUsername = peerUsername;
        }
        /// <summary>
        /// 取消班级聊天回调的接收端
        /// </summary>
        public void RemoveIMClassRecordsListener() {
            onIMClassRecordsListener = null;
            // After this, messages no longer match a class peer, so they flow only through the
            // contact and records path.
            classPeerUsername = "";
        }
        #endregion
        #region 拉取后的回调 (server callback ---> service callback ---> client callback ---> 宿主)
        /// <summary>
        /// 拉取后的回调 会话信息
        /// </summary>
        /// <param name="list"></param>
        public void onLoadContactListCompleted(List<ChatUserData> list) {
            // Contacts without an account are dropped before the list is shown, cached or saved.
            list.RemoveAll(p => p.account == null);
            lock (onIMContactlistener) {
                onIMContactlistener.onLoadContactListCompleted(list);
            }
            isLoadContactListCompleted = true;
            // The same list instance given to the listener becomes the cache, so later lastMsg
            // changes affect both.
            cacheContact = list;
            doSavingContact();

            // Peers whose messages arrived before the list now get their last cached message. For
            // example, cacheMessage {"a": [m1, m2]} with "a" in the list sets a.lastMsg = m2 and
            // calls onUpdateContact(a, false, true, true, false). The cached messages themselves
            // stay until records are loaded or the manager closes.
            if (cacheMessage == null || cacheMessage.Count == 0) {
                return;
            }
            else {
                foreach (string key in cacheMessage.Keys) {
                    var item = cacheContact.Find(p => p.account == key);
                    // Cached peers missing from the loaded list stay cached and are skipped here.
                    if (item == null || cacheMessage[key].Count == 0) {
                        continue;
                    }
                    var topIndex = false;
                    var isNew = false;
                    item.lastMsg = cacheMessage[item.account].Last();
                    // Every contact is moved to the top except the class peer.
                    if (item.account != classPeerUsername) {
                        topIndex = true;
                    }
                    lock (onIMContactlistener) {
                        onIMContactlistener.onUpdateContact(item, false, topIndex, true,isNew);
                    }
                }
            }
        }
        /// <summary>
        /// 拉取后的回调 ,个人信息
        /// </summary>
        /// <param name="list"></param>
        public void onLoadContactInfoCompleted(ChatUserData contactInfo, bool isClassContact) {
            // Class contact info goes to the class view. With isClassContact set it stops there;
            // otherwise it also goes through the normal contact handling below.
            if (contactInfo.account == classPeerUsername && onIMClassRecordsListener != null) {
                lock (onIMClassRecordsListener) {
                    onIMClassRecordsListener.onLoadContactInfoCompleted(contactInfo);
                }
                if (isClassContact) {
                    return;
                }
            }
            // Known contacts are not re-added or updated.
            var item = cacheContact.Find(p => p.account == contactInfo.account);
            if (item != null) {
                return;
            }
            var topIndex = false;
            var isNew = true;
            // A peer with cached messages is shown with its newest cached message and is not
            // marked new; a peer without any is marked new and is not moved up.
            if (cacheMessage.ContainsKey(contactInfo.account) && cacheMessage[contactInfo.account].Count > 0) {
                contactInfo.lastMsg = cacheMessage[contactInfo.account].Last();
                if (contactInfo.account != classPeerUsername) {
                    topIndex = true;
                }
                isNew = false;
            }
            lock (onIMContactlistener) {
                onIMContactlistener.onUpdateContact(contactInfo, true, topIndex, true, isNew);
            }
            // Added only after the listener is notified, then saved locally.
            cacheContact.Add(contactInfo);
            doSavingContact();
        }

        /// <summary>
        /// 拉取后更新消息记录回调
        /// </summary>
        /// <param name="peerUsername"></param>
        /// <param name="preLocalRecords"></param>
        /// <param name="newLoadRecords"></param>
        public void onLoadContactRecordCompleted(string peerUsername, List<MsgItem> preLocalRecords, List<MsgItem> newLoadRecords) {
            // Builds one list from local records, freshly loaded records and messages cached in
            // memory. MsgListEquality removes duplicates, and Union keeps the first copy found, so
            // a local record wins over a loaded duplicate.
            var RecordsList = new List<MsgItem>();
            var equality = new MsgListEquality();
            //本地记录列表 和 最近记录列表 添加
            if (preLocalRecords != null && preLocalRecords.Count > 0) {
                RecordsList.AddRange(preLocalRecords);
            }
            if (newLoadRecords != null && newLoadRecords.Count > 0) {
                RecordsList = RecordsList.Union(newLoadRecords, equality).ToList();
            }
            //在线消息的内存中的数据添加
            if (cacheMessage.ContainsKey(peerUsername)) {
                RecordsList = RecordsList.Union(cacheMessage[peerUsername], equality).ToList();
                // The key stays with an empty list; these messages are now held only in
                // RecordsList.
                cacheMessage[peerUsername].Clear();
            }
            var item = cacheContact.Find(p => p.account == peerUsername);
            if (RecordsList == null || RecordsList.Count <= 0) {
                return;
            }
            else {
                // After this sort the code treats the first element as the earliest and the last
                // as the newest.
                RecordsList.Sort(new MsgItemSort());
                var listener = getIMRecordsListener(peerUsername);
                if (listener != null) {
                    lock (listener) {
                        // Fewer than 15 merged records marks the start of history; for example, 12
                        // records give isEnd true and a SetEarliestMsgtime of the first record's
                        // time.
                        var isEnd = RecordsList.Count < 15 ? true : false;
                        listener.SetEarliestMsgtime(RecordsList.First().SecondTimeStamp, isEnd);
                    }
                    foreach (var records in RecordsList) {
                        // parseMessage also saves text, image and doc records locally through
                        // doSavingMessage.
                        parseMessage(records, listener);
                    }
                }
                // The contact's last message advances only when the newest record is newer. For
                // example, lastMsg at 1000 with a newest record at 1200 updates it, while 900
                // leaves it unchanged. A null lastMsg is always replaced.
                if (item != null && (item.lastMsg == null || RecordsList.Last().SecondTimeStamp > item.lastMsg.SecondTimeStamp)) {
                    item.lastMsg = RecordsList.Last();
                    onIMContactlistener.onUpdateContact(item, false, false, false, false);
                    doSavingContact();
                }
            }
        }

        /// <summary>
        /// History page: merges local and loaded records only, leaving cacheMessage and the contact
        /// list untouched.
        /// </summary>
        public void onLoadHistoryRecordCompleted(string peerUsername, List<MsgItem> preLocalRecords, List<MsgItem> newLoadRecords) {
            var RecordsList = new List<MsgItem>();
            var equality = new MsgListEquality();
            //本地记录列表 和 最近记录列表 添加
            if (preLocalRecords != null && preLocalRecords.Count > 0) {
                RecordsList.AddRange(preLocalRecords);
            }
            if (newLoadRecords != null && newLoadRecords.Count > 0) {
                RecordsList = RecordsList.Union(newLoadRecords, equality).ToList();
            }

            if (RecordsList == null || RecordsList.Count <= 0) {
                return;
            }
            else {
                RecordsList.Sort(new MsgItemSort());
                // Newest first, so the earliest record is Last() and becomes the next paging
                // anchor.
                RecordsList.Reverse();
                var listener = getIMRecordsListener(peerUsername);
                if (listener != null) {
                    lock (listener) {
                        // Fewer than 20 matches the page size of 20 requested by StartLoadRecords
                        // with a start time.
                        var isEnd = RecordsList.Count < 20 ? true : false;
                        listener.SetEarliestMsgtime(RecordsList.Last().SecondTimeStamp, isEnd);
                    }
                    foreach (var records in RecordsList) {
                        // Passed with isHistoryRecords true, so the page can tell older records
                        // from new ones.
                        parseMessage(records, listener, true);
                    }
                }
            }
        }

        /// <summary>
        /// 拉取后的回调拉取班级聊天记录
        /// </summary>
        /// <param name="classContactRecords"></param>
        public void onLoadClassRecordCompleted(List<MsgItem> classContactRecords) {
            // With no class view open, the loaded class records are discarded.
            if (onIMClassRecordsListener == null) {
                return;
            }
            var RecordsList = new List<MsgItem>();
            RecordsList.AddRange(classContactRecords);
            if (cacheMessage.ContainsKey(classPeerUsername)) {
                // Cached class messages are merged but, unlike in onLoadContactRecordCompleted,
                // not cleared.
                RecordsList = RecordsList.Union(cacheMessage[classPeerUsername], new MsgListEquality()).ToList();
            }
            if (RecordsList == null || RecordsList.Count <= 0) {
                lock (onIMClassRecordsListener) {
                    // onLoadRecordsCompleted is called whether or not any records exist, so the
                    // class view can finish loading either way.
                    onIMClassRecordsListener.onLoadRecordsCompleted();
                }
            }
            else {
                RecordsList.Sort(new MsgItemSort());
                foreach (var records in RecordsList) {
                    // Unknown types are skipped; non-text types are shown as unsupported.
                    parseClassMessage(records, onIMClassRecordsListener);
                }
                lock (onIMClassRecordsListener) {
                    onIMClassRecordsListener.onLoadRecordsCompleted();
                }
            }
        }
        #endregion
        #region 服务器端推送的消息回调 (server callback ---> service callback ---> client callback ---> 宿主)
        /// <summary>
        /// 实时消息接收回调
        /// </summary>
        /// <param name="remoteUsername"></param>
        /// <param name="text"></param>
        public void OnReciveMessage(MsgItem item) {
            // The peer is whichever side of the message is not the current user.
            var remoteUsername = username == item.receiver ? item.sender : item.receiver;
            if (remoteUsername == classPeerUsername && onIMClassRecordsListener != null) {
                // A class message reaches the class view and also goes through the normal contact
                // and records path below.
                parseClassMessage(item, onIMClassRecordsListener);
            }
            receiveMessageInMain(item);
        }

        public void OnReciveMessageList(List<MsgItem> itemList) {
            if (itemList == null || itemList.Count <= 0) {
                return;
            }
            // The class check, contact lookup and listener choice all use the peer of the last
            // item; only the caching below works out the peer of each item separately.
            var lastMsg = itemList[itemList.Count - 1];
            var remoteUsername = username == lastMsg.receiver ? lastMsg.sender : lastMsg.receiver;
            if (remoteUsername == classPeerUsername && onIMClassRecordsListener != null) {
                foreach (MsgItem item in itemList) {
                    var msg = item;
                    parseClassMessage(msg, onIMClassRecordsListener);
                }
            }
            // On a hit this also sets the contact's lastMsg to lastMsg, which topIndex reads next.
            var contactItem = checkContactInList(lastMsg);
            if (contactItem == null) {
                if (isLoadContactListCompleted == true) {
                    loadContactInfo(remoteUsername);
                }
                //会话列表不存在则缓存消息,会话列表拉取完成后再拉取不存在的会话再补充回调并且本地缓存
                doCachingMessageList(itemList);
            }
            else {
                lock (onIMContactlistener) {
                    // The contact moves to the top only when the last message was received, not
                    // sent, by the current user.
                    var topIndex = contactItem.lastMsg.receiver == username;
                    onIMContactlistener.onUpdateContact(contactItem, false, topIndex, true,false);
                }
                doSavingContact();
                var listener = getIMRecordsListener(remoteUsername);
                if (listener != null) {
                    foreach (MsgItem item in itemList) {
                        var msg = item;
                        parseMessage(msg, listener);
                    }
                }
                else {
                    //缓存消息
                    doCachingMessageList(itemList);
                }
            }
            // Set when the last message was sent by the current user; the unread hint fires only
            // for incoming, non-class batches.
            var isNoReade = lastMsg.sender == username;
            if (!isNoReade && remoteUsername != classPeerUsername) {
                if (noReadHintCallback != null) {
                    noReadHintCallback.Invoke();
                }
            }
        }

        /// <summary>
        /// 踢线消息回调
        /// </summary>
        /// <param name="reason"></param>
        public void OnReciveMessageKickout(int reason) {
            // Only records the status; the next send then finds it in CheckIsKickout, which shows
            // the dialog with CodeE9103.
            Global.g_ImNowStatus = EnumHelper.GetDescription(ImServiceNowStatus.StatusKickedOut);
        }
        /// <summary>
        /// 消息发送失败的回调
        /// </summary>
        /// <param name="item"></param>
        public void onSendMessageFail(MsgItem item) {
            // The class view gets an error without a message id; the records page gets one keyed
            // by msgId.
            var remoteUsername = item.receiver == username ? item.sender : item.receiver;
            if (remoteUsername == classPeerUsername && onIMClassRecordsListener != null) {
                lock (onIMClassRecordsListener) {
                    onIMClassRecordsListener.onReciveErrorMessage(remoteUsername, item.m_ShowContent);
                }
            }
            var listener = getIMRecordsListener(remoteUsername);
            if (listener == null) {
                return;
            }
            lock (listener) {
                listener.onReciveErrorMessage(item.msgId, remoteUsername, item.m_ShowContent);
            }

        }
        /// <summary>
        /// 将消息发送成功的回调
        /// </summary>
        /// <param name="item"></param>
        public void onSendMessageSucc(MsgItem item) {
            // Own messages are stored only after the server accepts them, using the item passed
            // back here.
            doSavingMessage(item);
        }
        #endregion

        #region 处理方法
        /// <summary>
        /// Im掉线状态提示框
        /// </summary>
        /// <returns></returns>
        public bool CheckIsKickout(IMKickoutInClassHandler classKickoutCallback = null) {
            // Any status other than authentication success blocks the send. The status picks the
            // error code, with CodeE9302 for any status not listed.
            if (Global.g_ImNowStatus != EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationSuccess)) {
                var title = EnumHelper.GetDescription(AbnormalCaseHint.HintConnectionException);
                var content = string.Empty;
                var yes = string.Empty;
                var no = string.Empty;
                var ErrorCode = string.Empty;

                if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationFailed)) {
                    ErrorCode = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9101);
                }
                else if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusDoNotUse)) {
                    ErrorCode = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9102);
                }
                else if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusKickedOut)) {
                    ErrorCode = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9103);
                }
                else {
                    ErrorCode = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9302);
                }
                // The template must split on '_' into exactly two parts, with the code placed
                // between them. For example, "A_B" with code C gives "ACB". Any other count leaves
                // the content and both button texts empty.
                var splitText = new List<string>(EnumHelper.GetDescription(AbnormalCaseText.TextFudaoConnectException4).Split(new char[] { '_' }));
                if (splitText.Count == 2) {
                    content = splitText[0] + ErrorCode + splitText[1];
                    yes = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLogBackIn);
                    no = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLaterReconnection);
                }
                var imDisconnectAlertFrm = new FrmAlert(AlertType.YesOrNo, title, content, yes, no);
                // Yes runs the class-specific callback first, then the general kickout callback;
                // No only closes the dialog.
                imDisconnectAlertFrm.YesHandler += (obj, args) => {
                    imDisconnectAlertFrm.InvokeClose();
                    if (classKickoutCallback != null) {
                        classKickoutCallback.Invoke();
                    }
                    if (kickoutCallBack != null) {
                        kickoutCallBack.Invoke();
                    }
                };
                imDisconnectAlertFrm.NoHandler += (obj, args) => {
                    imDisconnectAlertFrm.InvokeClose();
                };
                // Modal, so the caller waits for a choice; true is returned whichever button is
                // pressed.
                imDisconnectAlertFrm.ShowDialog();
                return true;
            }
            else {
                return false;
            }
        }
        /// <summary>
        /// 设置被踢回调
        /// </summary>
        public void SetKickoutCallBack(IMKickoutHandler callback) {
            // A null callback is ignored and the previous one stays.
            if (callback != null) {
                kickoutCallBack = null;
                kickoutCallBack = callback;
            }
        }
        /// <summary>
        /// 设置有新消息回调
        /// </summary>
        public void SetNoReadHintCallback(IMNoReadHintHandler callback) {
            if (callback != null) {
                // A null callback is ignored and the previous one stays.
                noReadHintCallback = callback;
            }
        }
        /// <summary>
        /// 检查会话是否存在于内存存储中
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private ChatUserData checkContactInList(MsgItem item) {
            // Besides finding the contact, a hit sets its lastMsg to this item; updateContact and
            // both receive paths rely on this side effect.
            var peerUsername = username == item.receiver ? item.sender : item.receiver;
            if (cacheContact == null || cacheContact.Count <= 0) {
                return null;
            }
            var contactItem = cacheContact.Find(p => p.account == peerUsername);
            if (contactItem != null) {
                contactItem.lastMsg = item;
                return contactItem;
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// 缓存不存在的会话的个人信息
        /// </summary>
        private void loadContactInfo(string peerUsername) {
            // Passes false here, while StartLoadContactInfo passes true.
            imClientApi.LoadContactInfo(peerUsername, false);
        }
        private void doSavingContact() {
            // An empty list is not saved, so the stored contacts are not overwritten with nothing.
            if (cacheContact == null || cacheContact.Count <= 0) {
                return;
            }
            imContactCache.SaveLocalContactList(cacheContact);
        }
        /// <summary>
        /// 检查更新会话
        /// </summary>
        /// <param name="item"></param>
        private void updateContact(MsgItem item) {
            // Refreshes the contact after a send without moving it to the top; unknown peers are
            // ignored.
            var contactItem = checkContactInList(item);
            if (contactItem != null) {
                lock (onIMContactlistener) {
                    onIMContactlistener.onUpdateContact(contactItem, false, false, false, false);
                }
                doSavingContact();
            }
        }
        /// <summary>
        /// 接收消息回调
        /// </summary>
        /// <param name="item"></param>
        private void receiveMessageInMain(MsgItem item) {
            // isNoReade is true for messages the current user sent.
            var remoteUsername = username == item.receiver ? item.sender : item.receiver;
            bool isNoReade = item.sender == username;
            var contactItem = checkContactInList(item);
            if (contactItem == null) {
                if (isLoadContactListCompleted == true) {
                    loadContactInfo(remoteUsername);
                }
                //会话列表不存在则缓存消息,会话列表拉取完成后再拉取不存在的会话再补充回调并且本地缓存
                doCachingMessage(remoteUsername, item);
            }
            else {
                lock (onIMContactlistener) {
                    var topIndex = true;
                    // The contact is not moved to the top for the user's own messages, for the
                    // contact currently selected, or for the open class peer. For example, an
                    // incoming message from an unselected private peer sets topIndex true.
                    if (isNoReade || onIMContactlistener.GetCurSelectContact() == remoteUsername || (remoteUsername == classPeerUsername && onIMClassRecordsListener != null)) {
                        topIndex = false;
                    }
                    onIMContactlistener.onUpdateContact(contactItem, false, topIndex, true,false);
                }
                doSavingContact();
                var listener = getIMRecordsListener(remoteUsername);
                if (listener != null) {
                    // Without an open page for this peer, the message waits in cacheMessage until
                    // its records load.
                    parseMessage(item, listener);
                }
                else {
                    //缓存消息
                    doCachingMessage(remoteUsername, item);
                }
            }
            if (!isNoReade && remoteUsername != classPeerUsername) {
                if (noReadHintCallback != null) {
                    noReadHintCallback.Invoke();
                }
            }
        }
        private IMRecordsListener getIMRecordsListener(string peerUsername) {
            // Returns null when no records page is registered for the peer.
            if (onIMRecordsListenersDict != null && onIMRecordsListenersDict.ContainsKey(peerUsername)) {
                return onIMRecordsListenersDict[peerUsername];
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// 解析消息
        /// </summary>
        private void parseMessage(MsgItem item, IMRecordsListener listener, bool isHistoryRecords = false) {
            // The message is treated as received when the current user is its receiver.
            var isReceive = item.receiver == username;
            var remoteUsername = isReceive ? item.sender : item.receiver;
            var time = MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString());
            lock (listener) {
                switch (item.MsgType) {
                    case Model.MsgType.text:
                        listener.onReciveTextMessage(isReceive, remoteUsername, time, item.Content, isHistoryRecords);
                        doSavingMessage(item);
                        break;
                    case Model.MsgType.image:
                        // Uses the local copy when the file exists; otherwise it uses the upload
                        // URL.
                        var imgFileName = string.IsNullOrEmpty(item.m_sFileLocalSavePath) == false && File.Exists(item.m_sFileLocalSavePath) ? item.m_sFileLocalSavePath : item.m_sFileUploadUrl;

                        listener.onReciveImageMessage(item.msgId, isReceive, remoteUsername, time, item.m_FileName, imgFileName, isHistoryRecords);
                        doSavingMessage(item);
                        break;
                    case Model.MsgType.doc:
                        // A local document is used only when its path contains ".pdf" and the file
                        // exists; otherwise it uses the upload URL.
                        var docFileName = string.IsNullOrEmpty(item.m_sFileLocalSavePath) == false && item.m_sFileLocalSavePath.Contains(".pdf") && File.Exists(item.m_sFileLocalSavePath) ? item.m_sFileLocalSavePath : item.m_sFileUploadUrl;
                        listener.onReciveDocMessage(isReceive, remoteUsername, time, item.m_FileName, docFileName, isHistoryRecords);
                        doSavingMessage(item);
                        break;
                    case Model.MsgType.unknow:
                        // Unknown messages become error entries and are not saved.
                        listener.onReciveErrorMessage(item.msgId, remoteUsername, item.Content);
                        break;
                }
            }
        }

        /// <summary>
        /// 解析班级消息
        /// </summary>
        /// <param name="item"></param>
        /// <param name="listener"></param>
        private void parseClassMessage(MsgItem item, IMClassRecordsListener listener) {
            // Unknown messages produce no entry in the class view.
            if (item.MsgType == Model.MsgType.unknow) {
                return;
            }
            var isReceive = item.receiver == username;
            var remoteUsername = isReceive ? item.sender : item.receiver;
            var time = MessageCacheImpl.GetPrintFormatTime(item.SecondTimeStamp.ToString());
            lock (listener) {
                if (item.MsgType == Model.MsgType.text) {
                    listener.onReciveTextMessage(isReceive, remoteUsername, time, item.Content);
                }
                else {
                    // Any non-text type shows only a placeholder with the peer and time.
                    listener.onReciveNotSupportiveFormatMessage(remoteUsername, time);
                }
            }
        }
        /// <summary>
        /// 缓存会话列表不存在的会话消息
        /// </summary>
        private void doCachingMessage(string peerUsername, MsgItem item) {
            // Messages are appended in arrival order per peer; the first message creates that
            // peer's list.
            if (!cacheMessage.ContainsKey(peerUsername)) {
                List<MsgItem> sigleCacheMessage = new List<MsgItem>();
                sigleCacheMessage.Add(item);
                cacheMessage.Add(peerUsername, sigleCacheMessage);
            }
            else {
                cacheMessage[peerUsername].Add(item);
            }
        }
        private void doCachingMessageList(List<MsgItem> messageList) {
            foreach (MsgItem item in messageList) {
                // Each item is cached under its own peer, unlike the last-item routing in
                // OnReciveMessageList.
                var peerUsername = username == item.receiver ? item.sender : item.receiver;
                doCachingMessage(peerUsername, item);
            }
        }
        /// <summary>
        /// 按照类型进行相应的存储
        /// </summary>
        private void doSavingMessage(object item) {
            // Accepts a MsgItem or a List<MsgItem>, matched by exact type; a list is saved item by
            // item through recursion, and any other object is ignored.
            if (item.GetType() == typeof(MsgItem)) {
                MsgItem makeItem = (MsgItem)item;
                // Images without an existing local file go through SaveImageMessage. This mirrors
                // parseMessage, which shows such images from the upload URL.
                if (makeItem.MsgType == Model.MsgType.image && (string.IsNullOrEmpty(makeItem.m_sFileLocalSavePath) || File.Exists(makeItem.m_sFileLocalSavePath) == false)) {
                    imRecordsCache.SaveImageMessage(makeItem);
                }
                else if (makeItem.MsgType == Model.MsgType.doc && (string.IsNullOrEmpty(makeItem.m_sFileLocalSavePath) || !makeItem.m_sFileLocalSavePath.Contains(".pdf") || File.Exists(makeItem.m_sFileLocalSavePath) == false)) {
                    // Documents go through SaveDocMessage unless a local ".pdf" path exists,
                    // matching parseMessage's rule for the doc path.
                    imRecordsCache.SaveDocMessage(makeItem);
                }
                else {
                    imRecordsCache.SaveMessageToLocal((MsgItem)item);
                }
            }
            else if (item.GetType() == typeof(List<MsgItem>)) {
                List<MsgItem> itemList = (List<MsgItem>)item;
                foreach (var child in itemList) {
                    doSavingMessage(child);
                }
            }
        }
        #endregion

        #region 关闭IM管理器
        /// <summary>
        /// 关闭IM管理器
        /// </summary>
        public void CloseIMManager() {
            // The gate's IM data goes to the next session's manager only.
            SocketChannelManager.dlg_SocketChannelManagerIm -= imTransport.ParseServerMessage;
            // Every cached list is saved, including peers never added to the contact list;
            // cacheMessage itself is not cleared.
            foreach (KeyValuePair<string, List<MsgItem>> pair in cacheMessage) {
                doSavingMessage(pair.Value);
            }
        }
        #endregion
    }
}
