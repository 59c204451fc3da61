/*
 * Builds local outgoing messages and the server read receipt. Each message creator sets the
 * sender, receiver, type and a timestamp string, which also serves as msgId. It sets Content after
 * the type so that the MsgItem setter sees the type. Picture and resource payloads are Base64 name
 * '#' Base64 url, which that setter splits back into m_FileName and m_sFileUploadUrl.
 */
using YxFudao_PC.UtilityHelper;
using System.IO;

namespace YxFudao_PC.View.ChatRefactor
{
    /// <summary>
    /// 消息生成
    /// </summary>
    public class MessageCreater
    {
        /// <summary>
        /// 生成文本消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receiver"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public MsgItem CreateTextMessage(string sender, string receiver, string content)
        {
            MsgItem item = new MsgItem();
            item.sender = sender;
            item.receiver = receiver;
            item.MsgType = MsgType.text;
            item.msgTime = TimeHelper.GetTimeStamp().ToString();
            item.msgId = item.msgTime;
            item.Content = content;
            return item;
        }

        /// <summary>
        /// 生成图片消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receiver"></param>
        /// <param name="imagePath">图片地址</param>
        /// <returns></returns>
        public MsgItem CreateImageMessage(string sender, string receiver, string imagePath)
        {
            // Returns null when the file is missing or the upload fails; the loop makes a single
            // upload attempt.
            if (!File.Exists(imagePath))
            {
                return null;
            }
            MsgItem item = new MsgItem();
            string url = "";//上传成功后获取到的url
            string key = "";
            bool isUploadSuccess = false;
            for (int i = 0; i < 1; i++)
            {
                isUploadSuccess = KsManagerBll.UploadImageAndGetUrl(imagePath, ref url, ref key);
                if (isUploadSuccess)
                {
                    break;
                }
            }
            if (isUploadSuccess)
            {
                string fileName = Path.GetFileName(imagePath);
                string sendStr = "";
                // '#' joins the two encoded parts in the order the Content setter reads them: the
                // bare local file name first, the url returned by the upload second.
                sendStr = Utility.ToBase64String(fileName) + '#' + Utility.ToBase64String(url);
                item.sender = sender;
                item.receiver = receiver;
                item.m_FileName = fileName;
                item.MsgType = MsgType.image;
                item.m_sFileLocalSavePath = imagePath;
                item.m_sFileUploadUrl = url;
                item.msgTime = TimeHelper.GetTimeStamp().ToString();
                item.msgId = item.msgTime;
                item.Content = sendStr;
                return item;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 生成ppt、图片翻页等消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="receiver"></param>
        /// <param name="resTitle"></param>
        /// <param name="resUrl"></param>
        public MsgItem CreateResMessage(string sender, string receiver, string resTitle, string resUrl, string resLocalPath, bool isResImage)
        {

            MsgItem item = new MsgItem();
            item.sender = sender;
            item.receiver = receiver;
            item.msgTime = TimeHelper.GetTimeStamp().ToString();
            item.msgId = item.msgTime;
            // isResImage picks image or doc; nothing is uploaded here, and resUrl is used as
            // given.
            item.MsgType = isResImage ? MsgType.image : MsgType.doc;
            string fileName = "";
            // Without a title, the name is built from the current time and the current user name.
            if (string.IsNullOrEmpty(resTitle))
            {
                fileName = Utility.ConvertStringToDateTime(Utility.GetTimeStamp().ToString(), "") + "-" + Global.g_userName;
            }
            else
            {
                fileName = resTitle;
            }
            item.Content = Utility.ToBase64String(fileName) + '#' + Utility.ToBase64String(resUrl);
            item.m_FileName = fileName;
            item.m_sFileLocalSavePath = resLocalPath;
            return item;
        }

        public Im.MsgItem CreateServerMsgItem(MsgItem item)
        {
            return MessageConvert.ConvertMsgToServerFormat(item);
        }

        public Im.MsgRead CreateMessageRead(Im.MsgItem item)
        {
            // A receipt for one message: its server id plus its timestamp, sender and receiver.
            Im.MsgRead msgItem = new Im.MsgRead();
            msgItem.serverMsgIDs.Add(item.serverMsgID);
            msgItem.serverTimestamp = item.serverTimestamp;
            msgItem.msgItemSender = item.Sender;
            msgItem.msgItemReceiver = item.Receiver;
            return msgItem;
        }
    }
}
