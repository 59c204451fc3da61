/*
 * Maps chat messages field by field between the local MsgItem and the server Im.MsgItem. The list
 * method applies the local mapping to each server item.
 */
using System.Collections.Generic;
using YxFudao_PC.GaldaNo;

namespace YxFudao_PC.Model
{
    internal class MessageConvert
    {

        public static Im.MsgItem ConvertMsgToServerFormat(MsgItem localMsgItem)
        {
            Im.MsgItem serverMsgItem = new Im.MsgItem();
            serverMsgItem.Sender = localMsgItem.sender;
            serverMsgItem.Receiver = localMsgItem.receiver;
            // The enum is cast by number, so MsgType and Im.MsgItem.ContentType must keep the same
            // value for each kind.
            serverMsgItem.Type = (Im.MsgItem.ContentType)localMsgItem.MsgType;
            serverMsgItem.serverTimestamp = (int)localMsgItem.SecondTimeStamp;
            // Going out, the local msgTime travels as clientMsgID. Coming in, msgTime is rebuilt
            // from serverTimestamp and msgId from serverMsgID, so a round trip does not give back
            // the same msgTime.
            serverMsgItem.clientMsgID = localMsgItem.msgTime;
            serverMsgItem.Content = localMsgItem.content;
            return serverMsgItem;
        }

        public static MsgItem ConvertMsgToLocalFormat(Im.MsgItem serverMsgItem)
        {
            MsgItem localMsgItem = new MsgItem();
            localMsgItem.sender = serverMsgItem.Sender;
            localMsgItem.receiver = serverMsgItem.Receiver;
            localMsgItem.MsgType = (MsgType)serverMsgItem.Type;
            localMsgItem.msgTime = serverMsgItem.serverTimestamp.ToString();
            localMsgItem.Content = serverMsgItem.Content;
            localMsgItem.msgId = serverMsgItem.serverMsgID;
            return localMsgItem;
        }

        public static List<MsgItem> ConvertMsgListToLocalFormat(Im.MsgList serverMsgList)
        {
            List<MsgItem> localMsgList = new List<MsgItem>();
            // Null or empty Items give an empty list, not null.
            if (serverMsgList.Items != null && serverMsgList.Items.Count > 0)
            {
                foreach (Im.MsgItem item in serverMsgList.Items)
                {
                    localMsgList.Add(ConvertMsgToLocalFormat(item));
                }
            }
            return localMsgList;
        }
    }
}
