/*
 * Connects a socket channel to a chat listener. Incoming server objects are sorted by their exact
 * runtime type, converted to local message items and handed to the listener, and each received
 * item then queues a background read receipt. Outgoing items are recorded in a pending table keyed
 * by msgId, then encoded and sent on a worker task. A server response with the same client message
 * id stamps the server time onto that pending item, reports success and removes the entry. The
 * pending table is shared by the send tasks and the response path, so both lock on it.
 */
using Im;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using YxFudao_PC.GaldaNo;
using TalveLix.Process.IM;
using YxFudao_PC.Model;
using MsgItem = YxFudao_PC.Model.MsgItem;

namespace YxFudao_PC.View.ChatRefactor
{
    class IMTransportImpl : IMTransport
    {
        private IMTransportListener listener;
        private SocketChannelManager sender;
        private MessageEncoder encoder;
        public MessageCreater creater;
        private string username;
        /// <summary>
        /// Entries are added in SendMessage and removed only in doReciveMsgResp when a matching
        /// clientMsgID arrives.
        /// </summary>
        private Dictionary<string, MsgItem> waitForResponseMsg = new Dictionary<string, MsgItem>();

        public IMTransportImpl(IMTransportListener listener, SocketChannelManager sender,string username)
        {
            this.listener = listener;
            this.sender = sender;
            this.encoder = new MessageEncoder();
            this.creater = new MessageCreater();
            this.username = username;
        }

        /// <summary>
        /// Dispatch compares GetType() for equality, so a subclass of any of these types matches no
        /// branch. MsgRead, MsgReadResp and unknown types produce no action.
        /// </summary>
        public void ParseServerMessage(object instance)
        {
            if (instance.GetType() == typeof(Im.MsgItem))
            {
                Im.MsgItem serverInfo = (Im.MsgItem)instance;
                YxFudao_PC.Model.MsgItem localInfo = MessageConvert.ConvertMsgToLocalFormat(serverInfo);
                listener.OnReciveMessage(localInfo);
                // The listener gets the converted message before any read receipt is queued for
                // it.
                doReciveNewMsg(serverInfo);
            }
            else if (instance.GetType() == typeof(Im.MsgList))
            {
                Im.MsgList serverInfo = (Im.MsgList)instance;
                List<YxFudao_PC.Model.MsgItem> localInfo = MessageConvert.ConvertMsgListToLocalFormat((Im.MsgList)instance);
                listener.OnReciveMessageList(localInfo);
                // The whole list goes to the listener in one call, then each contained item gets
                // its own receipt check.
                doReciveNewMsg(serverInfo);
            }
            else if (instance.GetType() == typeof(Im.Kickout))
            {
                listener.OnReciveMessageKickout((int)((Im.Kickout)instance).reason);
            }
            else if (instance.GetType() == typeof(Im.MsgRead))
            {
                return;
            }
            else if (instance.GetType() == typeof(Im.MsgReadResp))
            {
                return;
            }
            else if (instance.GetType() == typeof(Im.MsgResp))
            {
                doReciveMsgResp(instance);
            }
        }

        /// <summary>
        /// Returns at once; registration, encoding and sending all run on a thread-pool task. A
        /// duplicate msgId makes Add throw inside that task, so nothing is sent and neither
        /// callback fires.
        /// </summary>
        public void SendMessage(MsgItem item)
        {
            Task.Run(() =>
            {
                lock (waitForResponseMsg)
                {
                    // Registered before sending, so a fast response can already find the entry.
                    waitForResponseMsg.Add(item.msgId, item);
                }
                Im.MsgItem serverinfo = creater.CreateServerMsgItem(item);
                if (!sender.SendMsgDirectly(encoder.EncodeMessageItem(serverinfo)))
                {
                    // The failed item is reported but left in the pending table.
                    listener.onSendMessageFail(item);
                }
            });
            
        }

        public MessageCreater MessageCreater()
        {
            return creater;
        }

        /// <summary>
        /// Recurses once per list item. Every single item starts its own task, so the receipts for
        /// a list are sent concurrently, in no fixed order.
        /// </summary>
        private void doReciveNewMsg(object instance)
        {
            if (instance.GetType() == typeof(Im.MsgList))
            {
                Im.MsgList msg = (Im.MsgList)instance;
                if (msg.Items != null && msg.Items.Count > 0)
                {
                    foreach (Im.MsgItem item in msg.Items)
                    {
                        doReciveNewMsg(item);
                    }
                }
            }

            if (instance.GetType() == typeof(Im.MsgItem))
            {
                Task t = new Task((Action)delegate()
                {
                    this.sendRead(((Im.MsgItem)instance));
                });
                t.Start();
            }
        }

        /// <summary>
        /// Besides single items it also walks a MsgList recursively, though doReciveNewMsg only
        /// ever passes single items here.
        /// </summary>
        private void sendRead(object instance)
        {
            if (instance.GetType() == typeof(Im.MsgItem))
            {
                Im.MsgItem msg = (Im.MsgItem)instance;
                // This is plain string equality against the username given at construction.
                if (msg.Receiver != username)
                {
                    //非自己的消息禁止发送已读
                    return;
                }
                Im.MsgRead msgRead = creater.CreateMessageRead(msg);
                // The send result is ignored, so a lost receipt is neither retried nor reported.
                sender.SendMsgDirectly(encoder.EncodeMessageRead(msgRead));
            }
            else if(instance.GetType() == typeof(Im.MsgList))
            {
                Im.MsgList msg = (Im.MsgList)instance;
                if (msg.Items != null && msg.Items.Count > 0)
                {
                    foreach (Im.MsgItem item in msg.Items)
                    {
                        sendRead(item);
                    }
                }
            }

        }


        private void doReciveMsgResp(object instance)
        {
            if (instance.GetType() != typeof(Im.MsgResp))
            {
                return;
            }
            YxFudao_PC.Model.MsgItem item = null;
            Im.MsgResp resp = instance as Im.MsgResp;
            // Lookup, update and removal happen under one lock, so a concurrent SendMessage cannot
            // change the table between the check and the removal.
            lock (waitForResponseMsg)
            {
            if (waitForResponseMsg.ContainsKey(resp.clientMsgID))
            {
                item = waitForResponseMsg[resp.clientMsgID];
                // This overwrites msgTime on the same object the caller passed to SendMessage,
                // using the timestamp's default ToString form.
                item.msgTime = resp.serverTimestamp.ToString();

                lock(listener)
                {
                    // The success callback runs while both the table lock and the listener lock
                    // are held.
                    listener.onSendMessageSucc(item);
                }
                waitForResponseMsg.Remove(resp.clientMsgID);
            }
            }
        }
    }
}
