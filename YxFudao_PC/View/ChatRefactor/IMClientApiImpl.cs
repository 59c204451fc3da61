/*
 * Fetches chat data for the logged-in account from the server, combines it with locally cached
 * data, and hands the results to the listener given to the constructor. Each public Load method
 * starts a background job, using a BackgroundWorker, Task.Run or a long-running Task. The job
 * picks the teacher or student remote API from Global.utype, converts the server records into
 * ChatUserData or MsgItem, and drops some entries. It then calls one listener method inside
 * lock(listener). Contact lists are merged with the local contact cache and sorted; message loads
 * pass local and server lists separately, except the class-record path, which merges and sorts
 * them first. The listener and both caches are shared by all jobs of one instance, and several
 * loads can run at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using TalveLix.Process.IM;
using YxFudao_PC.Model;

namespace YxFudao_PC.View.ChatRefactor
{
    /* IMClientApi接口实现类,专门用于从服务器获取聊天相关数据,并将数据通过IMClientApiListenerd接口暴露给外界。 */
    class IMClientApiImpl : IMClientApi
    {

        #region 变量
        /// <summary>
        /// 聊天回调监听接口
        /// </summary>
        private IMClientApiListener listener;
        /// <summary>
        /// 聊天消息缓存管理类
        /// </summary>
        private MessageCache messageCache;
        /// <summary>
        /// 所有联系人的相关数据缓存管理类
        /// </summary>
        private ContactCache contactCache;
        /// <summary>
        /// 常量,表示首次拉取消息记录的时候加载的消息数量
        /// </summary>
        private const int firstLoadNum = 15; 
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="listener"> IMAPI的回调监听接口 </param>
        public IMClientApiImpl(IMClientApiListener listener)
        {
            // The listener is stored as given, and every completion callback locks on it, so it
            // must not be null; lock on a null reference throws ArgumentNullException.
            this.listener = listener;
            // Both caches are created per instance and used by every load method below.
            this.messageCache = new MessageCacheImpl();
            this.contactCache = new ContactCacheImpl();
        } 
        #endregion

        /// <summary>
        /// 开始加载当前登录账号的所有联系人的相关数据
        /// </summary>
        /// <param name="username">当前登录账号的用户名</param>
        public void LoadContactList(string username)
        {
            // LoadContactList returns at once and the list arrives only through
            // onLoadContactListCompleted. No RunWorkerCompleted handler is attached, so the
            // listener is called from the worker thread itself, not from the caller's thread.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate(object s, DoWorkEventArgs e)
            {
                // Any exception thrown inside startLoadContactList ends up in the worker's
                // completion arguments, which nothing reads here, so the listener is simply not
                // called.
                startLoadContactList(username);
            };
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// 同步操作,加载当前登录账号所有联系人的相关数据
        /// </summary>
        /// <param name="username">当前登录账号的用户名</param>
        private void startLoadContactList(string username)
        {
            //加载服务器下来的所有联系人相关数据
            long startTime = -1L;
            // onlineList stays empty when the server call fails, and the final list is then built
            // from the local cache alone.
            List<ChatUserData> onlineList = new List<ChatUserData>();
            YxFudao_PC.SynerelApi.HttpResponseResult result;
            //根据 "用户类型(老师或者学生)" 进行不同的远程接口调用,加载所有联系人的相关资料。因为有些老师通过新IM发过聊天记录而导致本地没有聊天记录,所以需要从服务器把老师 的消息下来显示[这是由于老师系统接入新IM比学生系统接入新IM晚的结果,等到线上老师和学生端都替换成新IM,就不需要如此进行区分.]
            if (Global.utype == YxFudao_PC.SynerelApi.UserType.teacher)
            {
                // The arguments -1 and 30 are fixed here and passed unchanged to the remote call
                // for teacher accounts.
                result = YxFudao_PC.SynerelApi.TeacherFlatApi.GetContactsTeacherRPC(startTime, 30);

            }
            else
            {
                // Every account whose Global.utype is not teacher goes through the student API
                // with the same fixed arguments.
                result = YxFudao_PC.SynerelApi.FudaoBeApi.GetContactsStudentRPC(startTime, 30);
            }


            // Only a non-null, successful response with a payload is converted; any other outcome
            // skips to the local cache.
            if (result != null && result.finaleObj != null && result.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS)
            {
                // 排除掉自己的账号
                if (Global.utype == YxFudao_PC.SynerelApi.UserType.teacher)
                {
                    // A teacher account receives student contacts, so finaleObj is cast to a list
                    // of ContactsStudentRPC; the cast throws if the teacher API returns another
                    // type.
                    List<YxFudao_PC.SynerelApi.ContactsStudentRPC> contactList = (List<YxFudao_PC.SynerelApi.ContactsStudentRPC>)result.finaleObj;
                    // Reverse flips the server order in place. The final order comes from the
                    // later sort, but this order decides which entry Union keeps when the server
                    // list holds the same account twice, because Union keeps the first occurrence.
                    contactList.Reverse(0, contactList.Count);

                    if (contactList != null && contactList.Count > 0)
                    {
                        foreach (YxFudao_PC.SynerelApi.ContactsStudentRPC contact in contactList)
                        {
                            // The logged-in account's own entry is skipped, so the user never
                            // shows up as one of their own contacts.
                            if (contact.username == Global.g_userName) { continue; }

                            ChatUserData temp = new ChatUserData();

                            temp.id = contact.id;
                            temp.avatar = contact.avatar;
                            temp.account = contact.username;
                            temp.displayname = contact.displayName;

                            // The last message is copied field by field into a new MsgItem, so the
                            // contact row carries its latest message in the same type used by the
                            // local cache.
                            temp.lastMsg = new MsgItem();
                            temp.lastMsg.msgId = contact.lastMsg.msgId;
                            temp.lastMsg.sender = contact.lastMsg.sender;
                            temp.lastMsg.receiver = contact.lastMsg.receiver;
                            temp.lastMsg.msgType = contact.lastMsg.msgType;
                            temp.lastMsg.msgTime = contact.lastMsg.msgTime;
                            temp.lastMsg.Content = contact.lastMsg.content;

                            onlineList.Add(temp);
                        }
                    }
                }
                else
                {
                    // A student account receives teacher contacts; the conversion below matches
                    // the teacher branch field for field.
                    List<YxFudao_PC.SynerelApi.ContactsTeacherRPC> contactList = (List<YxFudao_PC.SynerelApi.ContactsTeacherRPC>)result.finaleObj;
                    contactList.Reverse(0, contactList.Count);

                    if (contactList != null && contactList.Count > 0)
                    {
                        foreach (YxFudao_PC.SynerelApi.ContactsTeacherRPC contact in contactList)
                        {
                            if (contact.username == Global.g_userName) { continue; }

                            ChatUserData temp = new ChatUserData();

                            temp.id = contact.id;
                            temp.avatar = contact.avatar;
                            temp.account = contact.username;
                            temp.displayname = contact.displayName;
                            temp.lastMsg = new MsgItem();
                            temp.lastMsg.msgId = contact.lastMsg.msgId;
                            temp.lastMsg.sender = contact.lastMsg.sender;
                            temp.lastMsg.receiver = contact.lastMsg.receiver;
                            temp.lastMsg.msgType = contact.lastMsg.msgType;
                            temp.lastMsg.msgTime = contact.lastMsg.msgTime;
                            temp.lastMsg.Content = contact.lastMsg.content;

                            // Only converted server contacts go into onlineList. Afterwards local
                            // contacts whose lastMsg.SecondTimeStamp is 0 are dropped, and Union
                            // with ChaDataListEquality puts server entries first, so a server
                            // entry wins over a local one the comparer treats as equal.
                            onlineList.Add(temp);
                        }
                    }
                }


            }

            //加载本地所有联系人的缓存
            List<ChatUserData> localList = contactCache.GetLocalContactList(username);
            
            //移除掉本地组合异常的消息
            localList.RemoveAll(p => p.lastMsg.SecondTimeStamp == 0L);


            //合并本地所有的缓存的联系人和服务器获取的联系人,通过 用户账号 去重
            List<ChatUserData> list = onlineList.Union(localList, new ChaDataListEquality()).ToList();
            
            //最终合并的列表按时间先后顺序排序
            list.Sort(new ChatDataListSort());

            //通知 onLoadContactListCompleted 已完成加载
            loadContactListCompleted(list);
        }
        /// <summary>
        /// 加载联系人队列的主线程通知方法
        /// </summary>
        /// <param name="list">最终的联系人队列</param>
        private void loadContactListCompleted(List<ChatUserData> list)
        {
            // The lock stops calls from concurrent jobs of this instance from overlapping on the
            // listener. It runs on whatever thread reached it, which here is the worker thread.
            lock (listener)
            {
                // This is reached whether or not the server call succeeded, so a failed request
                // still reports the filtered local contacts.
                listener.onLoadContactListCompleted(list);
            }
        }
        /// <summary>
        /// 开始加载一个联系人(个人账号或者班级账号)的详细资料
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        /// <param name="isClassContact">是否是班级账号,true表示班级账号,false表示个人账号</param>
        public void LoadContactInfo(string peerUsername, bool isClassContact = false)
        {
            //异步操作,加载一个联系人(个人账号或者班级账号)的详细资料
            Task.Run(() => {
                // The job runs on the thread pool. An exception thrown inside it stays in the
                // returned task, which is not kept, so the listener then gets no callback.
                startLoadContactInfo(peerUsername, isClassContact);
            });
        }
        /// <summary>
        /// 同步操作, 加载一个联系人(个人账号或者班级账号)的详细资料
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        /// <param name="isClassContact">是否是班级账号,true表示班级账号,false表示个人账号</param>
        private void startLoadContactInfo(string peerUsername, bool isClassContact)
        {
            //从服务器获取peerUsername所关联的个人账号或者班级账号的详细资料
            ChatUserData result = new ChatUserData();
            // The account and an empty lastMsg are set before the request, so a failed lookup
            // still reports an object with only the account filled in.
            result.account = peerUsername;
            result.lastMsg = new MsgItem();
            YxFudao_PC.SynerelApi.HttpResponseResult resultTemp = null;

            //根据 "用户类型(老师或者学生)" 进行不同的远程接口调用,加载指定联系人的个人资料。因为有些老师通过新IM发过聊天记录而导致本地没有聊天记录,所以需要从服务器把老师 的消息下来显示[这是由于老师系统接入新IM比学生系统接入新IM晚的结果,等到线上老师和学生端都替换成新IM,就不需要如此进行区分.]
            if (Global.utype == YxFudao_PC.SynerelApi.UserType.teacher)
            {
                // Teacher accounts look the user up through the teacher API, and all others
                // through the student API.
                resultTemp = YxFudao_PC.SynerelApi.TeacherFlatApi.GetUserNameInfo(peerUsername);

            }
            else
            {
                resultTemp = YxFudao_PC.SynerelApi.FudaoBeApi.GetUserNameInfo(peerUsername);
            }

            //解析服务器返回的详细资料
            if (resultTemp != null && resultTemp.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS && resultTemp.finaleObj != null)
            {
                // Avatar, display name and real name are filled only when the response succeeded
                // and finaleObj casts to UsernameInfoConversion.
                YxFudao_PC.SynerelApi.UsernameInfoConversion finaleResult = (YxFudao_PC.SynerelApi.UsernameInfoConversion)resultTemp.finaleObj;
                result.avatar = finaleResult.avatar;
                result.displayname = finaleResult.displayName;
                result.realname = finaleResult.realname;
                result.account = peerUsername;
            }
            // isClassContact is passed through untouched, so the listener can tell a class contact
            // from a personal one.
            loadContactInfoCompleted(result, isClassContact);
        }
        /// <summary>
        /// 加载一个联系人(个人账号或者班级账号)的详细资料的主线程回调方法
        /// </summary>
        /// <param name="peerUserInfo">最终联系人的详细资料队列</param>
        /// <param name="isClassContact">是否是班级账号,true表示班级账号,false表示个人账号</param>
        private void loadContactInfoCompleted(ChatUserData peerUserInfo, bool isClassContact)
        {
            // The same lock as the other callbacks keeps this call from overlapping with them.
            lock (listener)
            {
                listener.onLoadContactInfoCompleted(peerUserInfo, isClassContact);
            }
        }
        /// <summary>
        /// 开始加载某一个个人账号或者班级账号的聊天记录
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        public void LoadContactRecord(string peerUsername)
        {
            //异步操作,加载某一个个人账号或者班级账号的聊天记录
            Task.Factory.StartNew(() => {
                // LongRunning hints to the scheduler to use a dedicated thread rather than a pool
                // thread for this job.
                startLoadContactRecord(peerUsername);
            },TaskCreationOptions.LongRunning);

        }
        /// <summary>
        /// 加载某一个个人账号或者班级账号的聊天记录[本方法是特殊情况下用的,IM的正常逻辑不会调用此方法,此方法主要是为不支持新IM的IOS学生端和旧Android学生端的看直播的功能准备的。
        /// 因为不支持新IM的学生端不会往新IM加载记录,所以特用此方法从老IM加载直播间聊天记录,使支持新IM的老师端可以看到老IM的学生端的聊天记录。]
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        private void startLoadContactRecord(string peerUsername)
        {
            //先加载本地消息记录.
            List<MsgItem> localRecords = messageCache.GetMessageListFormLocal(peerUsername, firstLoadNum);

            //2016-1-4 bug69464兼容新老版本聊天记录
            //移除掉本地一条完整的聊天记录中内容不完整(内容不完整是指缺少msgId或者sender或者receiver)的消息
            if (localRecords != null && localRecords.Count > 0)
            {
                // Drops local messages whose msgId contains a colon or a space, while messages
                // with a null msgId are kept. For example, "a:b" and "a b" are removed and "ab"
                // stays.
                localRecords.RemoveAll(p => p.msgId != null && (p.msgId.Contains(":") || p.msgId.Contains(" ")));
                // Also drops text-type messages that carry a non-empty file upload URL.
                localRecords.RemoveAll(p => !string.IsNullOrEmpty(p.m_sFileUploadUrl) && p.MsgType == Model.MsgType.text);
            }

            //到webServer上拉取历史记录
            long startTime = -1L;
            // newRecords stays empty on any server failure, and the listener then gets only the
            // local records.
            List<MsgItem> newRecords = new List<MsgItem>();
            List<YxFudao_PC.SynerelApi.ChatRecordsRPC> chatRecordsRPCList = new List<YxFudao_PC.SynerelApi.ChatRecordsRPC>();
            YxFudao_PC.SynerelApi.HttpResponseResult response = new YxFudao_PC.SynerelApi.HttpResponseResult();

            //根据 "用户类型(老师或者学生)" 进行不同的远程接口调用,加载指定的聊天记录。因为有些老师通过新IM发过聊天记录而导致本地没有聊天记录,所以需要从服务器把老师 的消息下来显示[这是由于老师系统接入新IM比学生系统接入新IM晚的结果,等到线上老师和学生端都替换成新IM,就不需要如此进行区分.]
            if (Global.utype == YxFudao_PC.SynerelApi.UserType.teacher)
            {
                // Asks for firstLoadNum (15) records with startTime -1; the last argument is
                // always false on this path.
                response = YxFudao_PC.SynerelApi.TeacherFlatApi.GetRecordsRPC(peerUsername, startTime, firstLoadNum, false);

            }
            else
            {
                response = YxFudao_PC.SynerelApi.FudaoBeApi.GetRecordsRPC(peerUsername, startTime, firstLoadNum, false);
            }

            // Records are read only when code is 0, the error type is SUCCESS and a payload is
            // present.
            if (response.code == 0 && response.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS && response.finaleObj != null)
            {
                chatRecordsRPCList = (List<YxFudao_PC.SynerelApi.ChatRecordsRPC>)response.finaleObj;
                // Each server record becomes a MsgItem. Records of type "unknown" or with empty
                // content are skipped, so a page of 15 can yield fewer messages.
                for (int i = 0; i < chatRecordsRPCList.Count; i++)
                {
                    MsgItem msg = new MsgItem();
                    msg.msgId = chatRecordsRPCList[i].msgId;
                    msg.sender = chatRecordsRPCList[i].sender;
                    msg.receiver = chatRecordsRPCList[i].receiver;
                    msg.msgType = chatRecordsRPCList[i].msgType;
                    msg.msgTime = chatRecordsRPCList[i].msgTime;
                    msg.Content = chatRecordsRPCList[i].content;

                    if (msg.msgType != "unknown" && !string.IsNullOrEmpty(msg.Content))
                    {
                        newRecords.Add(msg);
                    }
                }
            }


            //保持和IOS的顺序一致
            newRecords.Reverse();

            // true routes to onLoadContactRecordCompleted. Local and server lists are handed over
            // separately, and the listener does any merging.
            loadContactRecordCompleted(peerUsername, localRecords, newRecords, true);
        }
        /// <summary>
        /// 特殊情况下用的,IM的正常逻辑不会调用此方法(2016-1-18),此方法主要是为不支持新IM的IOS学生端和旧Android学生端的看直播的功能准备的。
        /// 因为不支持新IM的学生端不会往新IM加载记录,所以特用此方法从老IM加载直播间聊天记录,使支持新IM的老师端可以看到老IM的学生端的聊天记录。
        /// 加载某一个个人账号或者班级账号的历史聊天记录
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        /// <param name="startTime">时间戳</param>
        /// <param name="loadNum">加载条数</param>
        public void LoadContactRecord(string peerUsername, long startTime, int loadNum)
        {
            //异步操作,加载某一个个人账号或者班级账号的聊天记录
            Task.Run(() => {

                // Runs on the thread pool, so concurrent history requests for the same peer are
                // not ordered against each other.
                startLoadContactRecord(peerUsername, startTime, loadNum);
            });
        }
        /// <summary>
        /// 特殊情况下用的,IM的正常逻辑不会调用此方法(2016-1-18),此方法主要是为不支持新IM的IOS学生端和旧Android学生端的看直播的功能准备的。
        /// 因为不支持新IM的学生端不会往新IM加载记录,所以特用此方法从老IM加载直播间聊天记录,使支持新IM的老师端可以看到老IM的学生端的聊天记录。
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        /// <param name="startTime">时间戳</param>
        /// <param name="loadNum">加载条数</param>
        private void startLoadContactRecord(string peerUsername, long startTime, int loadNum)
        {
            //加载本地缓存
            List<MsgItem> localRecords = messageCache.GetMessageListFormLocal(peerUsername, startTime, 0, true, 20);

            //移除掉本地一条完整的聊天记录中内容不完整(内容不完整是指缺少msgId或者sender或者receiver)的消息
            if (localRecords != null && localRecords.Count > 0)
            {
                // The same two filters as the first-load path are applied, so both paths report
                // local records on the same rules.
                localRecords.RemoveAll(p => p.msgId != null && (p.msgId.Contains(":") || p.msgId.Contains(" ")));
                localRecords.RemoveAll(p => !string.IsNullOrEmpty(p.m_sFileUploadUrl) && p.MsgType == Model.MsgType.text);
            }



            // Values shorter than 13 digits are multiplied by 1000 before the server request. For
            // example, 1450000000 becomes 1450000000000, and a 13-digit value passes unchanged.
            // The local cache read above still used the original value.
            if (startTime.ToString().Length < 13) { startTime = startTime * 1000; }
            List<MsgItem> newRecords = new List<MsgItem>();
            List<YxFudao_PC.SynerelApi.ChatRecordsRPC> chatRecordsRPCList = new List<YxFudao_PC.SynerelApi.ChatRecordsRPC>();
            YxFudao_PC.SynerelApi.HttpResponseResult response = new YxFudao_PC.SynerelApi.HttpResponseResult();

            //根据 "用户类型(老师或者学生)" 进行不同的远程接口调用,加载指定的聊天记录。因为有些老师通过新IM发过聊天记录而导致本地没有聊天记录,所以需要从服务器把老师 的消息下来显示[这是由于老师系统接入新IM比学生系统接入新IM晚的结果,等到线上老师和学生端都替换成新IM,就不需要如此进行区分.]
            if (Global.utype == YxFudao_PC.SynerelApi.UserType.teacher)
            {
                // The server request uses a fixed count of 20, the same count as the local cache
                // read.
                response = YxFudao_PC.SynerelApi.TeacherFlatApi.GetRecordsRPC(peerUsername, startTime, 20, false);
            }
            else
            {
                response = YxFudao_PC.SynerelApi.FudaoBeApi.GetRecordsRPC(peerUsername, startTime, 20, false);
            }

            if (response.code == 0 && response.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS && response.finaleObj != null)
            {
                chatRecordsRPCList = (List<YxFudao_PC.SynerelApi.ChatRecordsRPC>)response.finaleObj;
                for (int i = 0; i < chatRecordsRPCList.Count; i++)
                {
                    MsgItem msg = new MsgItem();
                    msg.msgId = chatRecordsRPCList[i].msgId;
                    msg.sender = chatRecordsRPCList[i].sender;
                    msg.receiver = chatRecordsRPCList[i].receiver;
                    msg.msgType = chatRecordsRPCList[i].msgType;
                    msg.msgTime = chatRecordsRPCList[i].msgTime;
                    msg.Content = chatRecordsRPCList[i].content;

                    if (msg.msgType != "unknown" && !string.IsNullOrEmpty(msg.Content))
                    {
                        newRecords.Add(msg);
                    }
                }
            }
            //保持和IOS的顺序一致
            newRecords.Reverse();

            // false routes to onLoadHistoryRecordCompleted, so the listener can tell older history
            // from a first load.
            loadContactRecordCompleted(peerUsername, localRecords, newRecords, false);
        }
        /// <summary>
        /// 加载联系人历史聊天记录的主线程通知方法
        /// </summary>
        /// <param name="peerUsername">联系人账号名</param>
        /// <param name="preLocalRecords">本地的聊天记录</param>
        /// <param name="newLoadRecords">远程web服务器拉取的聊天记录</param>
        /// <param name="isAppendRecords">是否是追加到最近聊天记录,true表示追加到最近的聊天记录[为假的实际场景是IOS还有Android学生端不支持新IM的加载聊天记录的方式导致了在特殊情况下需要此参数来设为假的来分别实现直播间老加载和历史加载操作]</param>
        private void loadContactRecordCompleted(string peerUsername,List<MsgItem> preLocalRecords, List<MsgItem> newLoadRecords, bool isAppendRecords)
        {
            // Both record callbacks run under the same lock as the contact callbacks.
            lock (listener)
            {
                //加载历史聊天记录
                if (isAppendRecords)
                {
                    listener.onLoadContactRecordCompleted(peerUsername, preLocalRecords, newLoadRecords);
                }
                else
                {
                    listener.onLoadHistoryRecordCompleted(peerUsername, preLocalRecords, newLoadRecords);
                }
                
            }
        }
        /// <summary>
        /// 开始加载某一个班级联系人组队列的所有历史聊天记录
        /// </summary>
        /// <param name="peerUsername">班级联系人组队列中的一个联系人账号名</param>
        public void LoadClassContactRecord(string peerUsername)
        {
            //异步操作,加载某一个班级联系人组队列的所有历史聊天记录
            BackgroundWorker worker = new BackgroundWorker();
            // DoWork runs off the calling thread and leaves the merged list in e.Result for the
            // RunWorkerCompleted handler.
            worker.DoWork += delegate(object s, DoWorkEventArgs e)
            {
                //加载本地聊天记录
                List<MsgItem> localRecords = messageCache.GetMessageListFormLocal(peerUsername, firstLoadNum);

                //2016-1-4 bug69464兼容新老版本聊天记录
                //移除掉本地一条完整的聊天记录中内容不完整(内容不完整是指缺少msgId或者sender或者receiver)的消息
                if (localRecords != null && localRecords.Count > 0)
                {
                    // The same msgId and file URL filters as in startLoadContactRecord are applied
                    // to the class's local records.
                    localRecords.RemoveAll(p => p.msgId != null && (p.msgId.Contains(":") || p.msgId.Contains(" ")));
                    localRecords.RemoveAll(p => !string.IsNullOrEmpty(p.m_sFileUploadUrl) && p.MsgType == Model.MsgType.text);
                }



                //到webServer上拉取历史记录
                long startTime = -1L;
                List<MsgItem> newRecords = new List<MsgItem>();
                List<YxFudao_PC.SynerelApi.ChatRecordsRPC> chatRecordsRPCList = new List<YxFudao_PC.SynerelApi.ChatRecordsRPC>();
                YxFudao_PC.SynerelApi.HttpResponseResult response = new YxFudao_PC.SynerelApi.HttpResponseResult();


                //根据 "用户类型(老师或者学生)" 进行不同的远程接口调用,加载指定的聊天记录。因为有些老师通过新IM发过聊天记录而导致本地没有聊天记录,所以需要从服务器把老师 的消息下来显示[这是由于老师系统接入新IM比学生系统接入新IM晚的结果,等到线上老师和学生端都替换成新IM,就不需要如此进行区分.]
                if (Global.utype == YxFudao_PC.SynerelApi.UserType.teacher)
                {
                    // The request matches the single-contact first load: startTime -1 and
                    // firstLoadNum records.
                    response = YxFudao_PC.SynerelApi.TeacherFlatApi.GetRecordsRPC(peerUsername, startTime, firstLoadNum, false);
                }
                else
                {
                    response = YxFudao_PC.SynerelApi.FudaoBeApi.GetRecordsRPC(peerUsername, startTime, firstLoadNum, false);
                }

                if (response.code == 0 && response.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS && response.finaleObj != null)
                {
                    chatRecordsRPCList = (List<YxFudao_PC.SynerelApi.ChatRecordsRPC>)response.finaleObj;
                    for (int i = 0; i < chatRecordsRPCList.Count; i++)
                    {
                        MsgItem msg = new MsgItem();
                        msg.msgId = chatRecordsRPCList[i].msgId;
                        msg.sender = chatRecordsRPCList[i].sender;
                        msg.receiver = chatRecordsRPCList[i].receiver;
                        msg.msgType = chatRecordsRPCList[i].msgType;
                        msg.msgTime = chatRecordsRPCList[i].msgTime;
                        msg.Content = chatRecordsRPCList[i].content;

                        if (msg.msgType != "unknown" && !string.IsNullOrEmpty(msg.Content))
                        {
                            newRecords.Add(msg);
                        }
                    }
                }

                //保持和IOS的顺序一致
                newRecords.Reverse();

                //合并聊天记录
                if (localRecords != null)
                {
                    // Union puts server records first, so when MsgListEquality treats a local and
                    // a server message as equal, the server copy is kept. When localRecords is
                    // null, the server records are used alone.
                    newRecords = newRecords.Union(localRecords, new MsgListEquality()).ToList();
                }

                //排序聊天记录
                newRecords.Sort(new MsgItemSort());
                // The list travels through e.Result to RunWorkerCompleted instead of calling the
                // listener from the worker thread.
                e.Result = newRecords;
            };

            // RunWorkerCompleted is raised on the synchronization context captured by
            // RunWorkerAsync, such as the UI thread when started from it, and otherwise on a pool
            // thread.
            worker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs e)
            {
                // e.Error is checked first because reading e.Result after a failed DoWork throws.
                // On any failure the listener gets no callback, whereas the contact paths above
                // still report partial data.
                if(e.Error != null || e.Result == null) { return; }

                List<MsgItem> chatRecords = (List<MsgItem>)e.Result;

                lock (listener)
                {
                    // Only this path delivers a single merged and sorted list instead of separate
                    // local and server lists.
                    listener.onLoadClassRecordCompleted(chatRecords);
                }
            };
            worker.RunWorkerAsync();
        }


    }
}
