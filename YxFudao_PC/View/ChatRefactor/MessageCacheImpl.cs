/*
 * Stores and loads chat history per peer on disk, and downloads the files that picture and
 * document messages point to. SaveMessageToLocal and SaveMessageListToLocal queue messages for the
 * save worker, which rewrites the file for each message's second. The picture and document workers
 * download a message's file, record its local path, then pass the message to SaveMessageToLocal.
 * Loading lists a peer folder's .msg files, orders them by the 14-digit time in their names, keeps
 * the newest loadNum, parses each JSON line and sorts the messages by second. saveMsgRunning,
 * guarded by saveMsgLock, is the shared state that keeps the message queue to at most one drain
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.GaldaNo;


namespace YxFudao_PC.View.ChatRefactor
{
    /// <summary>
    /// Keeps each conversation on disk as one .msg file per second, holding that second's messages
    /// one a line, in a folder named after the peer. Message saves, picture downloads and document
    /// downloads each have their own queue, drained by their own BackgroundWorker.
    /// </summary>
    class MessageCacheImpl : MessageCache
    {

        /// <summary>
        /// Holds MsgItem objects typed as object; the drain loops cast each one back and skip
        /// nulls.
        /// </summary>
        SizeQueue<object> msgSaveQue = new SizeQueue<object>(1000);
        private BackgroundWorker saveMsgWorker = new BackgroundWorker();
        private readonly object saveMsgLock = new object();
        /// <summary>
        /// True from the moment a run is requested until the drain loop finds the queue empty. It
        /// is set and cleared only under saveMsgLock, so an item queued just as the loop finishes
        /// is either seen by that loop or starts a new run.
        /// </summary>
        private bool saveMsgRunning;
        SizeQueue<object> imageSaveQue = new SizeQueue<object>(1000);
        private BackgroundWorker imageSaveWorker = new BackgroundWorker();

        SizeQueue<object> docSaveQue = new SizeQueue<object>(1000);
        private BackgroundWorker docSaveWorker = new BackgroundWorker();

        /// <summary>
        /// Each worker's drain method is attached once here. Every later RunWorkerAsync call reuses
        /// that handler, and a replacement save worker is given the same one.
        /// </summary>
        public MessageCacheImpl()
        {
            if (saveMsgWorker == null)
            {
                saveMsgWorker = new BackgroundWorker();
            }
            saveMsgWorker.DoWork += new DoWorkEventHandler(this.saveMsgWorker_DoWork);

            if (imageSaveWorker == null)
            {
                imageSaveWorker = new BackgroundWorker();
            }
            imageSaveWorker.DoWork += new DoWorkEventHandler(this.imageSaveWorker_DoWork);

            if (docSaveWorker == null)
            {
                docSaveWorker = new BackgroundWorker();
            }
            docSaveWorker.DoWork += new DoWorkEventHandler(this.docSaveWorker_DoWork);
        }

        public void SaveMessageToLocal(MsgItem item)
        {
            // The item is queued before the running check, so a worker already draining picks it
            // up. A new run starts only when no worker is running.
            msgSaveQue.Enqueue(item);

            lock (saveMsgLock)
            {
                if (!saveMsgRunning)
                {
                    saveMsgRunning = true;
                    StartSaveMsgWorker();
                }
            }
        }

        /// <summary>
        /// Queues the whole list before the running check, so one run drains all of it; an empty
        /// list queues nothing and may still start a run that ends at once.
        /// </summary>
        public void SaveMessageListToLocal(List<MsgItem> list)
        {
            foreach (var item in list)
            {
                msgSaveQue.Enqueue(item);
            }

            lock (saveMsgLock)
            {
                if (!saveMsgRunning)
                {
                    saveMsgRunning = true;
                    StartSaveMsgWorker();
                }
            }
        }

        /// <summary>
        /// Called with saveMsgLock held. The drain loop clears saveMsgRunning and returns, but the
        /// BackgroundWorker can still report IsBusy until its completion is processed.
        /// RunWorkerAsync on a busy worker throws InvalidOperationException, so a fresh worker with
        /// the same handler is used instead.
        /// </summary>
        private void StartSaveMsgWorker()
        {
            if (saveMsgWorker.IsBusy)
            {
                saveMsgWorker = new BackgroundWorker();
                saveMsgWorker.DoWork += new DoWorkEventHandler(this.saveMsgWorker_DoWork);
            }
            saveMsgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Starts the picture worker only when it is idle; a running worker's loop takes the new
        /// item while its queue is non-empty.
        /// </summary>
        public void SaveImageMessage(MsgItem item)
        {
            imageSaveQue.Enqueue(item);
            if (!imageSaveWorker.IsBusy)
            {
                imageSaveWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Same pattern as SaveImageMessage, for documents.
        /// </summary>
        public void SaveDocMessage(MsgItem item)
        {
            docSaveQue.Enqueue(item);
            if (!docSaveWorker.IsBusy)
            {
                docSaveWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Returns at once and does the file work on a background thread; the outer catch covers
        /// only creating and starting that thread. The folder comes from msg.receiver, the peer of
        /// a message this user sent, and the file name from msg.msgTime, matching how the save
        /// worker names the file.
        /// </summary>
        public void DeleteSendErrorMessageInLocal(MsgItem msg)
        {
            try
            {
                Thread thread = new Thread(delegate ()
                {
                    if (!IsValidPeerDirName(msg.receiver))
                    {
                        return;
                    }
                    string path = Global.g_CurrentUserMessageDic + "\\" + msg.receiver;
                    string fileName = GetSaveFormatTime(msg.msgTime) + ".msg";
                    if (Directory.Exists(path))
                    {
                        string filePath = Path.Combine(path, fileName);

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
                            Console.WriteLine("删除发送错误消息失败：{0}", ex.Message);
                        }
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("删除发送错误消息失败：{0}", ex.Message);
            }
        }

        /// <summary>
        /// Returns the messages of the newest loadNum seconds with the peer, oldest first. Returns null for a
        /// rejected peer name or an empty folder, and an empty list when no file holds valid JSON.
        /// </summary>
        public List<MsgItem> GetMessageListFormLocal(string peerUsername, int loadNum = 30)
        {
            if (!IsValidPeerDirName(peerUsername))
            {
                return null;
            }
            List<MsgItem> msgList = new List<MsgItem>();
            string dicPath = Path.Combine(Global.g_CurrentUserMessageDic, peerUsername);
            // CreateDir makes the folder if it is missing, so asking for a peer with no history
            // creates an empty folder.
            DirectoryInfo dicInfo = FileHelper.CreateDir(dicPath);
            List<System.IO.FileInfo> list = new List<System.IO.FileInfo>();
            list.AddRange(dicInfo.GetFiles("*.msg"));
            if (list.Count == 0)
            {
                return null;
            }
            // File names are 14 digits (yyyyMMddHHmmss) plus ".msg", so stripping the last 4
            // characters gives a number that orders them in time. With 50 files and loadNum 30,
            // the ascending sort is followed by removing the first 20, leaving the newest 30. When
            // loadNum is at or above the count, nothing is sorted or removed, and the final Sort
            // still puts the messages in order.
            if (loadNum < list.Count)
            {
                list = list.OrderBy(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4))).ToList();
                list.RemoveRange(0, list.Count - loadNum);
            }
            for (int i = list.Count - 1; i >= 0; i--)
            {
                string filePath = list[i].FullName;
                string[] fileLines = File.ReadAllLines(filePath);
                // Scans from the bottom and takes every valid JSON line in each file, one
                // message of that second each.
                for (int j = fileLines.Length - 1; j >= 0; j--)
                {
                    string line = fileLines[j];
                    if (Utility.IsValidJson(line))
                    {
                        MsgItem msg = JsonHelper.DeserializeJsonToObject<MsgItem>(line);
                        if (msg != null)
                        {
                            msgList.Add(msg);
                        }
                    }
                }
            }
            // List.Sort is not stable, so messages of the same second need not keep their file
            // order.
            msgList.Sort(delegate (MsgItem x, MsgItem y)
            {
                return x.SecondTimeStamp.CompareTo(y.SecondTimeStamp);
            });
            return msgList;
        }

        public List<MsgItem> GetMessageListFormLocal(string peerUsername, long startTime, long endTime, bool isStartTimeBefore, int loadNum = 30)
        {
            if (!IsValidPeerDirName(peerUsername))
            {
                return null;
            }
            List<MsgItem> msgList = new List<MsgItem>();
            string dicPath = Path.Combine(Global.g_CurrentUserMessageDic, peerUsername);
            DirectoryInfo dicInfo = FileHelper.CreateDir(dicPath);
            List<System.IO.FileInfo> list = new List<System.IO.FileInfo>();
            list.AddRange(dicInfo.GetFiles("*.msg"));
            if (list.Count == 0)
            {
                return null;
            }
            // Both bounds are turned into the same 14-digit second form as the file names, so
            // files are compared by second.
            ulong startFileTime = Convert.ToUInt64(GetSaveFormatTime(startTime.ToString()));
            ulong endFileTime = Convert.ToUInt64(GetSaveFormatTime(endTime.ToString()));
            // When isStartTimeBefore is set, only files strictly before startTime's second are
            // kept and endTime is ignored. Otherwise only files strictly between the two seconds
            // are kept, so neither bound's own second is loaded. The newest loadNum of the kept
            // files are then taken, as in the other overload.
            if (isStartTimeBefore)
            {
                list = list.FindAll(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4)) < startFileTime);
            }
            else
            {
                list = list.FindAll(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4)) > startFileTime && Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4)) < endFileTime);
            }
            if (loadNum < list.Count)
            {
                list = list.OrderBy(x => Convert.ToUInt64(x.Name.Substring(0, x.Name.Length - 4))).ToList();
                list.RemoveRange(0, list.Count - loadNum);
            }
            for (int i = list.Count - 1; i >= 0; i--)
            {
                string filePath = list[i].FullName;
                string[] fileLines = File.ReadAllLines(filePath);
                for (int j = fileLines.Length - 1; j >= 0; j--)
                {
                    string line = fileLines[j];
                    if (Utility.IsValidJson(line))
                    {
                        MsgItem msg = JsonHelper.DeserializeJsonToObject<MsgItem>(line);
                        if (msg != null)
                        {
                            msgList.Add(msg);
                        }
                    }
                }
            }
            msgList.Sort(delegate (MsgItem x, MsgItem y)
            {
                return x.SecondTimeStamp.CompareTo(y.SecondTimeStamp);
            });
            return msgList;
        }


        /// <summary>
        /// Ends only when it finds the queue empty under saveMsgLock, clearing saveMsgRunning in
        /// the same step. An item whose handling throws has already been dequeued and is dropped
        /// while the loop goes on; one example is a rejected peer name from GetSaveFilePath.
        /// </summary>
        private void saveMsgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                lock (saveMsgLock)
                {
                    if (msgSaveQue.Count == 0)
                    {
                        saveMsgRunning = false;
                        return;
                    }
                }
                try
                {
                    object cacheMsg = msgSaveQue.Dequeue();
                    if (cacheMsg == null)
                    {
                        continue;
                    }
                    MsgItem msg = cacheMsg as MsgItem;
                    string fileName = GetSaveFilePath(msg);
                    // The name comes from msgTime at one-second resolution, so the file holds
                    // the messages of that second of the conversation, a line each; a copy of
                    // one of them (same second, sender and content) takes its line.
                    List<string> lines = OtherMessageLines(fileName, msg);
                    lines.Add(msg.ToJson());
                    // The whole file is rewritten with one JSON line per message and a trailing
                    // line break, the new message last.
                    File.WriteAllText(fileName, string.Join("\r\n", lines) + "\r\n");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs until its queue is empty; an item whose handling throws is dropped and the next one
        /// is taken.
        /// </summary>
        private void imageSaveWorker_DoWork(object sender, DoWorkEventArgs e)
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
                    MsgItem msg = obj as MsgItem;
                    using (MemoryStream mst = Utility.DownLoadFileToMemoryStream(msg.m_sFileUploadUrl, 30000))
                    {
                        // When the download gives no stream, the message is still stored without a
                        // local path. The loop then moves on to the next queued picture.
                        if (mst == null)
                        {
                            SaveMessageToLocal(msg);
                            continue;
                        }

                        // The extension is the last dot-separated part of the file name:
                        // "photo.png" gives ".png", while "photo" keeps the default ".jpeg".
                        string[] spFileName = msg.m_FileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        string fileEx = ".jpeg";
                        if (spFileName.Length >= 2)
                        {
                            fileEx = "." + spFileName[spFileName.Length - 1];
                        }

                        //保存图片
                        msg.m_sFileLocalSavePath = Path.Combine(Global.g_ImgSavePath, Guid.NewGuid().ToString() + fileEx);
                        // The file is stored under a new GUID name in the picture folder, so equal
                        // file names do not collide; the message is then queued for saving with
                        // that path.
                        FileHelper.SafetySaveFile(mst, msg.m_sFileLocalSavePath, true);
                        SaveMessageToLocal(msg);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Mirrors the picture worker for documents, with the default extension ".pdf"; these files
        /// also go into Global.g_ImgSavePath.
        /// </summary>
        private void docSaveWorker_DoWork(object sender, DoWorkEventArgs e)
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
                    MsgItem msg = obj as MsgItem;
                    using (MemoryStream mst = Utility.DownLoadFileToMemoryStream(msg.m_sFileUploadUrl, 30000))
                    {
                        if (mst == null)
                        {
                            SaveMessageToLocal(msg);
                            // Moves on to the next queued document after storing the message without a local file.
                            continue;
                        }
                        string[] spFileName = msg.m_FileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        string fileEx = ".pdf";
                        if (spFileName.Length >= 2)
                        {
                            fileEx = "." + spFileName[spFileName.Length - 1];
                        }

                        //保存pdf
                        msg.m_sFileLocalSavePath = Path.Combine(Global.g_ImgSavePath, Guid.NewGuid().ToString() + fileEx);
                        FileHelper.SafetySaveFile(mst, msg.m_sFileLocalSavePath, true);
                        SaveMessageToLocal(msg);
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// The peer folder is the receiver when this user sent the message and the sender
        /// otherwise; a message from the current user to peer P and one from P to the current user
        /// both land under P.
        /// </summary>
        private static string GetSaveFilePath(MsgItem item)
        {
            string peerUsername = item.sender == Global.g_userName ? item.receiver : item.sender;
            if (!IsValidPeerDirName(peerUsername))
            {
                throw new ArgumentException("Invalid user name for message folder.");
            }
            string dicPath = Global.g_CurrentUserMessageDic + "\\" + peerUsername;
            string fileName = GetSaveFormatTime(item.msgTime) + ".msg";
            if (!Directory.Exists(dicPath))
            {
                Directory.CreateDirectory(dicPath);
            }
            string filePath = Path.Combine(dicPath, fileName);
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
            // Lines that are not valid JSON are left out, so a rewrite built from this list drops
            // them.
            return File.ReadAllLines(filePath).Where(l => Utility.IsValidJson(l) && !new MsgListEquality().Equals(JsonHelper.DeserializeJsonToObject<MsgItem>(l), item)).ToList();
        }

        /// <summary>
        /// Rejects names containing characters invalid in a file name, and names made only of
        /// spaces and dots such as "..", which would point at a parent or the current folder.
        /// </summary>
        private static bool IsValidPeerDirName(string peerUsername)
        {
            if (string.IsNullOrEmpty(peerUsername))
            {
                return true;
            }
            if (peerUsername.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return peerUsername.Trim(' ', '.').Length > 0;
        }


        /// <summary>
        /// Input longer than 10 characters is read as milliseconds, anything else as seconds. The
        /// formatted time then loses its separators, so "yyyy-MM-dd HH:mm:ss" becomes the 14 digits
        /// yyyyMMddHHmmss. Every millisecond within one second gives the same name.
        /// </summary>
        public static string GetSaveFormatTime(string timeStr)
        {
            string dateTimeStr = "";
            if (timeStr.Length > 10)
            {
                dateTimeStr = TimeHelper.convertMillisecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                dateTimeStr = TimeHelper.convertSecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            string fileStr = dateTimeStr.Replace("-", "").Replace(" ", "").Replace(":", "");
            return fileStr;
        }
        
        /// <summary>
        /// Gives the same 14-digit form for a DateTime.
        /// </summary>
        public static string GetSaveFormatTime(DateTime dateTime)
        {
            string dateTimeStr = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
            string fileStr = dateTimeStr.Replace("-", "").Replace(" ", "").Replace(":", "");
            return fileStr;
        }

        /// <summary>
        /// Same conversion as GetSaveFormatTime(string), but keeps the separators for display.
        /// </summary>
        public static string GetPrintFormatTime(string timeStr)
        {
            string dateTimeStr = "";
            if (timeStr.Length > 10)
            {
                dateTimeStr = TimeHelper.convertMillisecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                dateTimeStr = TimeHelper.convertSecondTimestampToDateTime(timeStr).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return dateTimeStr;
        }

    }
}
