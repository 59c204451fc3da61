/*
 * Keeps each peer's chat history in per-second files. A save call only enqueues a message and
 * wakes a worker, which writes the message into the file named after its second. Image and doc
 * messages first go to their own queue, whose worker downloads the attachment, records the saved
 * path on the message and then hands it to the text queue, so saved messages reach disk through
 * saveMsgWorker_DoWork. Readers pick the newest files for a peer, parse their lines and sort them
 * by timestamp, and deleting a message rewrites or removes a single file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.Model
{
    /// <summary>
    /// Stores chat history on disk. Each second of a conversation is its own .msg file, named by
    /// send time as yyyyMMddHHmmss and holding that second's messages one a line, in one folder
    /// per peer under Global.g_CurrentUserMessageDic. Writes go through three queues, each drained
    /// by its own BackgroundWorker.
    /// </summary>
    internal class MessageCacheImpl : MessageCache
    {
        /// <summary>
        /// The queue is typed object, so the workers cast each item on the way out and skip nulls.
        /// </summary>
        private SizeQueue<object> msgSaveQue = new SizeQueue<object>(1000);
        private BackgroundWorker saveMsgWorker = new BackgroundWorker();
        /// <summary>
        /// Makes the IsBusy check and RunWorkerAsync a single step. RunWorkerAsync throws
        /// InvalidOperationException when the worker is already running, and without the lock two
        /// callers could both see the worker idle.
        /// </summary>
        private readonly object saveMsgStartLock = new object();

        private SizeQueue<object> imageSaveQue = new SizeQueue<object>(1000);
        private BackgroundWorker imageSaveWorker = new BackgroundWorker();

        private SizeQueue<object> docSaveQue = new SizeQueue<object>(1000);
        private BackgroundWorker docSaveWorker = new BackgroundWorker();

        public MessageCacheImpl()
        {
            if (saveMsgWorker == null)
            {
                saveMsgWorker = new BackgroundWorker();
            }
            saveMsgWorker.DoWork += saveMsgWorker_DoWork;
            // A message enqueued after the DoWork loop found the queue empty, but before the
            // worker stopped being busy, would find StartSaveMsgWorker doing nothing. Restarting
            // on completion picks such a message up.
            saveMsgWorker.RunWorkerCompleted += (s, args) =>
            {
                if (msgSaveQue.Count > 0)
                {
                    StartSaveMsgWorker();
                }
            };

            if (imageSaveWorker == null)
            {
                imageSaveWorker = new BackgroundWorker();
            }
            imageSaveWorker.DoWork += imageSaveWorker_DoWork;

            if (docSaveWorker == null)
            {
                docSaveWorker = new BackgroundWorker();
            }
            docSaveWorker.DoWork += docSaveWorker_DoWork;

        }

        private void StartSaveMsgWorker()
        {
            lock (saveMsgStartLock)
            {
                if (!saveMsgWorker.IsBusy)
                {
                    saveMsgWorker.RunWorkerAsync();
                }
            }
        }

        public void SaveMessageToLocal(MsgItem item)
        {
            msgSaveQue.Enqueue(item);
            StartSaveMsgWorker();
        }

        /// <summary>
        /// The whole list is enqueued before the worker is started once, so a single run can write
        /// all of it.
        /// </summary>
        public void SaveMessageListToLocal(List<MsgItem> list)
        {
            foreach (MsgItem item in list)
            {
                msgSaveQue.Enqueue(item);
            }
            StartSaveMsgWorker();
        }

        /// <summary>
        /// The image worker later saves the message itself through SaveMessageToLocal, whether or
        /// not the download succeeds.
        /// </summary>
        public void SaveImageMessage(MsgItem item)
        {
            imageSaveQue.Enqueue(item);
            if (!imageSaveWorker.IsBusy)
            {
                imageSaveWorker.RunWorkerAsync();
            }
        }

        public void SaveDocMessage(MsgItem item)
        {
            docSaveQue.Enqueue(item);
            if (!docSaveWorker.IsBusy)
            {
                docSaveWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Deletes the local copy of a message that failed to send. This runs on a background
        /// thread so the caller does not wait on disk. The surrounding try only covers creating and
        /// starting that thread.
        /// </summary>
        public void DeleteSendErrorMessageInLocal(MsgItem msg)
        {
            try
            {
                System.Threading.Thread t1 = new System.Threading.Thread(delegate ()
                {
                    if (!IsValidPeerDirName(msg.receiver))
                    {
                        return;
                    }
                    // The folder is the receiver's, so this finds only messages the current user
                    // sent, which is the folder GetSaveFilePath chooses for them.
                    string fileDir = Global.g_CurrentUserMessageDic + "\\" + msg.receiver;
                    // Uses the same second-level name as GetSaveFilePath, so msgTime must be the
                    // value the message was saved with.
                    string fileName = GetSaveFormatTime(msg.msgTime) + ".msg";

                    if (System.IO.Directory.Exists(fileDir))
                    {
                        string filePath = System.IO.Path.Combine(fileDir, fileName);
                        // Only the failed message's line goes; another message of that second
                        // stays, and the file goes when none is left.
                        try
                        {
                            List<string> rest = OtherMessageLines(filePath, msg);
                            if (rest.Count == 0)
                            {
                                FileHelper.DeleteFile(filePath);
                            }
                            else
                            {
                                File.WriteAllText(filePath, string.Join("\r\n", rest) + "\r\n");
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine("删除发送错误消息失败：{0}", ex.Message);
                        }
                    }
                });
                t1.IsBackground = true;
                t1.Start();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("删除发送错误消息失败：{0}", ex.Message);
            }

        }
        /// <summary>
        /// Returns the messages in the newest loadNum files for a peer, oldest first; loadNum
        /// counts seconds, not messages. It returns null when the peer name is rejected or the
        /// folder holds no .msg file, and an empty list when files exist but no line parses.
        /// </summary>
        public List<MsgItem> GetMessageListFormLocal(string peerUsername, int loadNum = 30)
        {
            if (!IsValidPeerDirName(peerUsername))
            {
                return null;
            }
            List<MsgItem> messageList = new List<MsgItem>();
            string messageFileDir = System.IO.Path.Combine(Global.g_CurrentUserMessageDic, peerUsername);
            DirectoryInfo directory = FileHelper.CreateDir(messageFileDir);
            List<FileInfo> files = new List<FileInfo>();
            files.AddRange(directory.GetFiles("*.msg"));
            if (files.Count == 0)
            {
                return null;
            }

            // Names are the 14 digits yyyyMMddHHmmss, so their numeric order is time order. With
            // 50 files and loadNum 30, the sort puts the oldest first and RemoveRange(0, 20) drops
            // them, leaving the newest 30. Every .msg name must be all digits, or Convert.ToUInt64
            // throws out of this method.
            if (loadNum < files.Count)
            {
                files = files.OrderBy(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4))).ToList();
                files.RemoveRange(0, files.Count - loadNum);
            }


            // Each file is read from its end and every valid JSON line is taken, one message of
            // that second each. Lines that are not valid JSON are skipped.
            for (int i = files.Count - 1; i >= 0; --i)
            {
                string filePath = files[i].FullName;
                string[] linesStrArray = File.ReadAllLines(filePath);
                for (int j = linesStrArray.Length - 1; j >= 0; --j)
                {
                    string lineStr = linesStrArray[j];
                    if (Utility.IsValidJson(lineStr))
                    {
                        MsgItem msgItem = JsonHelper.DeserializeJsonToObject<MsgItem>(lineStr); ;
                        if (msgItem != null)
                        {
                            messageList.Add(msgItem);
                        }
                    }
                }
            }
            // List.Sort is not stable, so messages with the same SecondTimeStamp may come back in
            // either order.
            messageList.Sort((x, y) => x.SecondTimeStamp.CompareTo(y.SecondTimeStamp));
            return messageList;
        }
        /// <summary>
        /// Works like the other overload but first narrows the files by time. With
        /// isStartTimeBefore, only seconds before startTime's second count and endTime is ignored.
        /// Otherwise only seconds strictly between the two count, so the files of startTime's and
        /// endTime's own seconds are left out. The newest loadNum of the remaining files are then
        /// read.
        /// </summary>
        public List<MsgItem> GetMessageListFormLocal(string peerUsername, long startTime, long endTime, bool isStartTimeBefore, int loadNum = 30)
        {
            if (!IsValidPeerDirName(peerUsername))
            {
                return null;
            }
            List<MsgItem> messageList = new List<MsgItem>();
            string messageFileDir = System.IO.Path.Combine(Global.g_CurrentUserMessageDic, peerUsername);
            DirectoryInfo directory = FileHelper.CreateDir(messageFileDir);
            List<FileInfo> files = new List<FileInfo>();
            files.AddRange(directory.GetFiles("*.msg"));
            if (files.Count == 0)
            {
                return null;
            }

            // Both longs go through the string overload of GetSaveFormatTime, so a value longer
            // than 10 digits is read as milliseconds and a shorter one as seconds.
            ulong startFileTime = Convert.ToUInt64(GetSaveFormatTime(startTime.ToString()));
            ulong endFileTime = Convert.ToUInt64(GetSaveFormatTime(endTime.ToString()));

            if (isStartTimeBefore)
            {
                files = files.FindAll(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4)) < startFileTime);
            }
            else
            {
                files = files.FindAll(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4)) > startFileTime && Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4)) < endFileTime);
            }
            
            

            if (loadNum < files.Count)
            {
                files = files.OrderBy(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4))).ToList();
                files.RemoveRange(0, files.Count - loadNum);
            }


            for (int i = files.Count - 1; i >= 0; --i)
            {
                string filePath = files[i].FullName;
                string[] linesStrArray = File.ReadAllLines(filePath);
                for (int j = linesStrArray.Length - 1; j >= 0; --j)
                {
                    string lineStr = linesStrArray[j];
                    if (Utility.IsValidJson(lineStr))
                    {
                        MsgItem msgItem = JsonHelper.DeserializeJsonToObject<MsgItem>(lineStr); ;
                        if (msgItem != null)
                        {
                            messageList.Add(msgItem);
                        }
                    }
                }
            }
            messageList.Sort((x, y) => x.SecondTimeStamp.CompareTo(y.SecondTimeStamp));
            return messageList;
        }
        #region 文件线程操作
        /// <summary>
        /// Writes each queued message into the file of its second. Names have one-second
        /// resolution, so two messages with the same peer in the same second share one file, a
        /// line each; a copy of a message already there (same second, sender and content) takes
        /// its line. Exceptions are swallowed per item so the loop carries on.
        /// </summary>
        void saveMsgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (msgSaveQue.Count > 0)
            {
                try
                {
                    object obj = msgSaveQue.Dequeue();
                    if (obj == null)
                    {
                        continue;
                    }
                    MsgItem item = obj as MsgItem;

                    // Throws for a rejected peer name, and the empty catch below then drops that
                    // message without writing it.
                    string filePath = GetSaveFilePath(item);
                    List<string> lines = OtherMessageLines(filePath, item);
                    // The new line goes last, after the other messages of that second, and the
                    // whole file is rewritten each time.
                    lines.Add(item.ToJson());
                    File.WriteAllText(filePath, string.Join("\r\n", lines) + "\r\n");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Downloads each queued image and saves it under a new GUID name in Global.g_ImgSavePath,
        /// so two saves of one image never overwrite each other. The message is then queued for the
        /// text writer with m_sFileLocalSavePath set.
        /// </summary>
        void imageSaveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (imageSaveQue.Count > 0)
            {
                try
                {
                    
                    object obj = imageSaveQue.Dequeue();
                    if (obj == null)
                    {
                        continue;
                    }
                    //保存图片
                    MsgItem item = obj as MsgItem;
                    using (MemoryStream savestream = Utility.DownLoadFileToMemoryStream(item.m_sFileUploadUrl, 30 * 1000))
                    {
                        // A failed download still records the message, keeping whatever local path
                        // it already carried.
                        if (savestream == null)
                        {
                            SaveMessageToLocal(item);
                            continue;
                        }

                        // The extension is the part after the last dot: "a.b.png" gives ".png",
                        // while "photo" or "photo." leaves only one part and keeps ".jpeg". A null
                        // m_FileName throws here, and the empty catch drops the message unsaved.
                        string[] splits = item.m_FileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        string extendName = ".jpeg";
                        if (splits.Length >= 2)
                        {
                            extendName = "." + splits[splits.Length - 1];
                        }
                        item.m_sFileLocalSavePath = System.IO.Path.Combine(Global.g_ImgSavePath, System.Guid.NewGuid() + extendName);

                        FileHelper.SafetySaveFile(savestream, item.m_sFileLocalSavePath, true);
                        SaveMessageToLocal(item);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Follows the same steps as imageSaveWorker_DoWork, with ".pdf" as the fallback extension;
        /// the file is also written under Global.g_ImgSavePath.
        /// </summary>
        void docSaveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (docSaveQue.Count > 0)
            {
                try
                {

                    object obj = docSaveQue.Dequeue();
                    if (obj == null)
                    {
                        continue;
                    }
                    MsgItem item = obj as MsgItem;
                    using (MemoryStream savestream = Utility.DownLoadFileToMemoryStream(item.m_sFileUploadUrl, 30 * 1000))
                    {
                        if (savestream == null)
                        {
                            SaveMessageToLocal(item);
                            continue;
                        }

                        string[] splits = item.m_FileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        string extendName = ".pdf";
                        if (splits.Length >= 2)
                        {
                            extendName = "." + splits[splits.Length - 1];
                        }
                        item.m_sFileLocalSavePath = System.IO.Path.Combine(Global.g_ImgSavePath, System.Guid.NewGuid() + extendName);

                        FileHelper.SafetySaveFile(savestream, item.m_sFileLocalSavePath, true);
                        SaveMessageToLocal(item);
                    }
                }
                catch
                {
                }
            }
        }
        #endregion
        #region 保存消息分割方法
        private static string GetSaveFilePath(MsgItem item)
        {
            // Both directions of a conversation map to one folder: if the current user sent the
            // message the peer is its receiver, otherwise its sender.
            string messageReceiver = item.sender == Global.g_userName ? item.receiver : item.sender;
            if (!IsValidPeerDirName(messageReceiver))
            {
                throw new ArgumentException("Invalid peer name", "item");
            }
            string fileDir = Global.g_CurrentUserMessageDic + "\\" + messageReceiver;
            string fileName = GetSaveFormatTime(item.msgTime) + ".msg";

            // Creates the peer folder on the first save, so the write that follows does not meet a
            // missing directory.
            if (!System.IO.Directory.Exists(fileDir))
            {
                System.IO.Directory.CreateDirectory(fileDir);
            }

            string filePath = System.IO.Path.Combine(fileDir, fileName);

            return filePath;
        }

        /// <summary>
        /// The valid JSON lines of a message file that hold other messages than item; a copy of
        /// item (same second, sender and content, as MsgListEquality counts copies) is none. No
        /// file gives none.
        /// </summary>
        private static List<string> OtherMessageLines(string filePath, MsgItem item)
        {
            if (!File.Exists(filePath))
            {
                return new List<string>();
            }
            return File.ReadAllLines(filePath).Where(l => Utility.IsValidJson(l) && !new MsgListEquality().Equals(JsonHelper.DeserializeJsonToObject<MsgItem>(l), item)).ToList();
        }

        /// <summary>
        /// Rejects ".", ".." and any name containing a character not allowed in a file name, so an
        /// accepted name is used as one plain folder name. A null or empty name passes.
        /// </summary>
        private static bool IsValidPeerDirName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            return name != "." && name != ".." && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }



        #endregion
        #region 时间格式化方法
        /// <summary>
        /// A string longer than 10 characters is read as a millisecond timestamp, and anything
        /// shorter as seconds. The result is formatted, then stripped of '-', ' ' and ':', leaving
        /// the 14 digits yyyyMMddHHmmss used as file names. A 13-digit and a 10-digit stamp of the
        /// same moment give the same name.
        /// </summary>
        public static string GetSaveFormatTime(string timeStr)
        {
            string showTime = "";
            if (timeStr.Length > 10)//毫秒时间戳
            {
                showTime = TimeHelper.convertMillisecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else//秒
            {
                showTime = TimeHelper.convertSecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }

            string timeStrNoFomat = showTime.Replace("-", "").Replace(" ", "").Replace(":", "");
            return timeStrNoFomat;
        }

        /// <summary>
        /// Gives the same 14-digit form for a DateTime, with no timestamp conversion.
        /// </summary>
        public static string GetSaveFormatTime(DateTime dateTime)
        {
            string showTime = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
            string timeStrNoFomat = showTime.Replace("-", "").Replace(" ", "").Replace(":", "");
            return timeStrNoFomat;
        }

        /// <summary>
        /// Keeps the separators, giving yyyy-MM-dd HH:mm:ss for display.
        /// </summary>
        public static string GetPrintFormatTime(string timeStr)
        {
            string showTime = "";
            if (timeStr.Length > 10)//毫秒时间戳
            {
                showTime = TimeHelper.convertMillisecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else//秒
            {
                showTime = TimeHelper.convertSecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return showTime;
        }
        #endregion
    }
}
