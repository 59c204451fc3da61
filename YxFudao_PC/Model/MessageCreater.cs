/*
 * Builds outgoing MsgItem objects for text, images and course resources, and turns them into
 * server items or read receipts for the network layer. For text and resources, msgTime comes from
 * the current timestamp. Every message built here has msgId set to the same string as msgTime.
 */
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.GaldaNo;

namespace YxFudao_PC.Model
{
    public class MessageCreater
    {
        public MsgItem CreateTextMessage(string sender, string receiver, string content)
        {
            MsgItem message = new MsgItem();
            message.sender = sender;
            message.receiver = receiver;
            message.MsgType = YxFudao_PC.Model.MsgType.text;
            // Two text messages made within the same timestamp unit get the same msgId.
            message.msgTime = TimeHelper.GetTimeStamp().ToString();
            message.msgId = message.msgTime;
            message.Content = content;
            return message;
        }

        /// <summary>
        /// Returns null when the file does not exist or the upload fails, and the loop makes a
        /// single upload attempt. On success, content is the Base64 file name and the Base64 upload
        /// URL joined by '#', and msgTime comes from the caller's sendMsgTime.
        /// </summary>
        public MsgItem CreateImageMessage(string sender, string receiver, string imagePath,string sendMsgTime)
        {
            if (!System.IO.File.Exists(imagePath))
            {
                return null;
            }
            else
            {
                MsgItem message = new MsgItem();
                string fileUploadUrl = "";
                string fileDownLoadUrl = "";
                bool result = false;
                for (int i = 0; i < 1; i++)
                {
                    result = KsManagerBll.UploadImageAndGetUrl(imagePath, ref fileUploadUrl, ref fileDownLoadUrl);
                    if (result) break;
                }
                if (result)
                {
                    string fileName = System.IO.Path.GetFileName(imagePath);
                    string content = Utility.ToBase64String(fileName) + "#" + Utility.ToBase64String(fileUploadUrl);
                    message.sender = sender;
                    message.receiver = receiver;
                    message.m_FileName = fileName;
                    message.MsgType = YxFudao_PC.Model.MsgType.image;
                    message.m_sFileLocalSavePath = imagePath;
                    message.m_sFileUploadUrl = fileUploadUrl;
                    message.msgTime = sendMsgTime;
                    message.msgId = message.msgTime;
                    message.Content = content;
                    return message;
                }
            }
            return null;
        }

        /// <summary>
        /// 互动课件消息保存的是缩略图，如果是预览图，则保存的是文档预览的url
        /// </summary>
        public MsgItem CreateResMessage(string sender, string receiver, string resTitle, string resUrl, string resLocalPath, bool isResImage)//用户面板图片/互动课件
        {
            MsgItem message = new MsgItem();
            message.sender = sender;
            message.receiver = receiver;
            message.msgTime = TimeHelper.GetTimeStamp().ToString();
            message.msgId = message.msgTime;
            // isResImage chooses between the image and doc types.
            message.MsgType = isResImage ? YxFudao_PC.Model.MsgType.image : YxFudao_PC.Model.MsgType.doc;
            string titleName = "";
            // An empty title is replaced by a time string and the current user name. The title is
            // both the first Base64 part of content and m_FileName, and resUrl becomes the second
            // part.
            if (string.IsNullOrEmpty(resTitle))
            {
                titleName = Utility.ConvertStringToDateTime(Utility.GetTimeStamp().ToString(), "") + "-" + Global.g_userName;
            }
            else
            {
                titleName = resTitle;
            }
            message.Content = Utility.ToBase64String(titleName) + "#" + Utility.ToBase64String(resUrl);
            message.m_FileName = titleName;
            message.m_sFileLocalSavePath = resLocalPath;
            return message;
        }

        public Im.MsgItem CreateServerMsgItem(MsgItem item)
        {
            Im.MsgItem serverMsgItem = MessageConvert.ConvertMsgToServerFormat(item);
            return serverMsgItem;
        }

        /// <summary>
        /// Acknowledges exactly one message: its serverMsgID goes into serverMsgIDs, and the
        /// timestamp, sender and receiver are copied from the same item.
        /// </summary>
        public Im.MsgRead CreateMessageRead(Im.MsgItem item)
        {
            Im.MsgRead read = new Im.MsgRead();
            read.serverMsgIDs.Add(item.serverMsgID);
            read.serverTimestamp = item.serverTimestamp;
            read.msgItemSender = item.Sender;
            read.msgItemReceiver = item.Receiver;
            return read;
        }
    }
}
