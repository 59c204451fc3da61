/*
 * Maps messages between the local MsgItem and the server Im.MsgItem, one at a time or for a whole
 * server list. Types are cast by numeric value, so the two enums need matching numbering.
 */
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.GaldaNo;

namespace YxFudao_PC.View.ChatRefactor
{
    class MessageConvert
    {
        /// <summary>
        /// 将本地格式的消息转化为服务器格式
        /// </summary>
        /// <param name="localMsgItem"></param>
        /// <returns></returns>
        public static Im.MsgItem ConvertMsgToServerFormat(MsgItem localMsgItem)
        {
            Im.MsgItem msgItem = new Im.MsgItem();
            msgItem.Sender = localMsgItem.sender;
            msgItem.Receiver = localMsgItem.receiver;
            msgItem.Type = (Im.MsgItem.ContentType)localMsgItem.MsgType;
            // clientMsgID keeps the full msgTime string, so only that field carries the sub-second
            // part.
            msgItem.serverTimestamp = (int)localMsgItem.SecondTimeStamp;      //秒级
            msgItem.clientMsgID = localMsgItem.msgTime;    //毫秒级时间戳          
            // The raw content goes out, so pictures and documents keep their Base64 name '#'
            // Base64 url form.
            msgItem.Content = localMsgItem.content;
            return msgItem;
        }

        /// <summary>
        /// 将服务器格式的消息转化为本地格式
        /// </summary>
        /// <param name="serverMsgItem"></param>
        /// <returns></returns>
        public static MsgItem ConvertMsgToLocalFormat(Im.MsgItem serverMsgItem)
        {
            MsgItem item = new MsgItem();
            item.sender = serverMsgItem.Sender;
            item.receiver = serverMsgItem.Receiver;
            // The type is set before Content so that picture and document payloads are parsed.
            // msgTime becomes the server seconds as text, which SecondTimeStamp parses directly
            // when it has 10 digits.
            item.MsgType = (MsgType)serverMsgItem.Type;
            item.msgTime = serverMsgItem.serverTimestamp.ToString();
            item.Content = serverMsgItem.Content;
            item.msgId = serverMsgItem.serverMsgID;
            return item;
        }

        public static List<MsgItem> ConvertMsgListToLocalFormat(Im.MsgList serverMsgList)
        {
            List<MsgItem> list = new List<MsgItem>();
            // A null or empty Items list gives an empty list, not null.
            if (serverMsgList.Items != null && serverMsgList.Items.Count > 0)
            {
                foreach (var item in serverMsgList.Items)
                {
                    list.Add(MessageConvert.ConvertMsgToLocalFormat(item));
                }
            }
            return list;
        }
    }
}
