/*
 * Transport layer for chat messages: parses server data into messages, sends MsgItem values and
 * supplies a MessageCreater. Results come back through IMTransportListener as received items,
 * singly or in lists, kickouts with a reason code, and send success or failure for each item.
 */
using System.Collections.Generic;
using YxFudao_PC.Model;

namespace TalveLix.Process.IM
{
    public interface IMTransport
    {
        void ParseServerMessage(object instance);
        void SendMessage(MsgItem item);
        MessageCreater MessageCreater();
    }

    #region IMTransport渠道监听回调
    public interface IMTransportListener
    {
        void OnReciveMessage(MsgItem item);
        void OnReciveMessageList(List<MsgItem> itemList);
        void OnReciveMessageKickout(int reason);
    
        /// <summary>
        /// 消息发送失败
        /// </summary>
        /// <param name="item"></param>
        void onSendMessageFail(MsgItem item);
        /// <summary>
        /// 消息发送成功
        /// </summary>
        /// <param name="item"></param>
        void onSendMessageSucc(MsgItem item);
    }
    #endregion
}
