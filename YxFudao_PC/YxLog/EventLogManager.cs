/*
 * Collects tracked events, groups them into JSON batch files under a "statics" folder, and uploads
 * those files. AddEvent only puts events on a concurrent queue. Every 30 seconds the timer moves
 * queued events into the current EventLog and writes that batch to a file once it is older than
 * five minutes, holds more than 30 events, or belongs to another user; it then tries to upload
 * each file on the pending list. At startup, .json files already in the folder are put on that
 * list, so earlier batches are retried. Each upload first asks the server for permission, and the
 * answer can set a degradation time; local files written before that time are deleted instead of
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent; 
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using TalveLix.Cache;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;

namespace YxFudao_PC.YxLog
{
    public class EventLogManager
    {
        private const string moduleTag = "【数据埋点】";
        private const int timerInterval = 30 * 1000;
        /// <summary>
        /// A batch is written once it holds more than this many events, that is 31 or more. The
        /// check runs only on a timer tick, so a batch can grow past this between ticks.
        /// </summary>
        private const int maxLogNumsPerTime = 30;
        #region 单例

        /// <summary>
        /// lockObject guards creation of the single instance. locklogFileObj guards logFileList,
        /// which is changed from the timer thread and from whichever thread calls ForceSaveEvent.
        /// </summary>
        private static readonly object lockObject = new object();
        private static readonly object locklogFileObj = new object();
        private static EventLogManager instance;
        /// <summary>
        /// The first access runs the constructor, which scans the log folder and starts the timer.
        /// </summary>
        public static EventLogManager Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        lock (lockObject)
                        {
                            if (instance == null)
                            {
                                instance = new EventLogManager();
                            }
                        }
                    }
                }
                return instance;
            }

        }

        #endregion

        private System.Timers.Timer timer;
        
        /// <summary>
        /// Set to 0 when no tick is running and 1 while one is. Timer ticks run on pool threads and
        /// can overlap, so a tick that fires while the previous one is still uploading is skipped.
        /// </summary>
        private int inTimer = 0;

        /// <summary>
        /// Key/value store in eventLogConfig.ini. Here it only records which degradation times have
        /// already triggered a folder cleanup.
        /// </summary>
        private Kernel32KVCache eventLogConfig;

        /// <summary>
        /// Only timer_Elapsed and ForceSaveEvent move events from this queue into curEventLog,
        /// whose msgs is a plain List.
        /// </summary>
        private ConcurrentQueue<ActionEvent> actionEventQueue = new ConcurrentQueue<ActionEvent>();

        /// <summary>
        /// The batch being filled. After a successful write it is set to null, and CurEventLog then
        /// builds a new one, which also gives it a new creation time.
        /// </summary>
        private EventLog curEventLog = new EventLog();

        /// <summary>
        /// Paths of files waiting to upload, kept without duplicates and accessed only under
        /// locklogFileObj.
        /// </summary>
        private List<string> logFileList = new List<string>();
        
        private string LogFileConfigBasePath
        {
            get
            {
                return Global.g_PelrozoDataRootPath;
            }
        }

        /// <summary>
        /// 事件埋点日志文件的保存顶级目录
        /// </summary>
        public string LogFileSaveRootPath
        {
            get
            {
                // Every access checks that the folder exists, so a deleted folder is recreated and
                // AddSecurityControll2Folder is applied to it again.
                string dir = Path.Combine(SysSettingBll.g_PelrozoDataRootPath, "statics");
                if (!Directory.Exists(dir))
                {
                    UtilityHelper.FileHelper.CreateDir(dir);
                    FileHelper.AddSecurityControll2Folder(dir);
                }
                
                return dir;
            }
        }

        /// <summary>
        /// 当前事件类
        /// </summary>
        private EventLog CurEventLog
        {  
            get
            {
                if (curEventLog == null)
                {
                    curEventLog = new EventLog();
                }
                return curEventLog;
            }
           
        }

        private List<string> ConcurrentLogFileList
        {
            get
            {
                List<string> concurrentLocalLogFileList;
                // Returns a copy made under the lock. The timer loops over the copy while
                // uploadFile removes entries from the real list; removing from a List during its
                // own foreach would throw.
                lock (locklogFileObj)
                {
                    if (logFileList == null)
                    {
                        logFileList = new List<string>();
                        return new List<string>();
                    }
                    concurrentLocalLogFileList = new List<string>();
                    foreach (string t in logFileList)
                    {
                        string t2 = t;
                        concurrentLocalLogFileList.Add(t2);
                    }
                    return concurrentLocalLogFileList;
                }
            }
        }

        public EventLogManager()
        {
            // The config store and the pending list are set up before the timer starts, so the
            // first tick already sees leftover files.
            initEventLogConfig();
            initUploadAllHistoryLog();
            timer = new System.Timers.Timer(timerInterval);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Start();    
        }

        /// <summary>
        /// 初始化事件埋点当地配置文件
        /// </summary>
        private void initEventLogConfig()
        {
            string eventLogConfigPath = Path.Combine(this.LogFileConfigBasePath, "eventLogConfig.ini");
            eventLogConfig = new Kernel32KVCache(eventLogConfigPath);
        }

        /// <summary>
        /// 初始化上传所有之前日志
        /// </summary>
        private void initUploadAllHistoryLog()
        {
            // Only top-level files whose extension is exactly ".json" are queued. The comparison
            // is case-sensitive, so "a.JSON" is skipped.
            string[] ss = Directory.GetFiles(LogFileSaveRootPath) as string[];
            foreach(string s in ss)
            {
                if (Path.GetExtension(s) == ".json")
                {
                    addToUploadList(s);
                }
            }
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Exchange returns the previous value. A result of 0 means this tick took the flag; 1
            // means another tick holds it and this one does nothing. The finally block releases
            // the flag even if an upload throws.
            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                try
                {
                #region 将事件队列的事件添加到curLog中

                ActionEvent outActionEvent;
                while (actionEventQueue.Count > 0)
                {
                    if (actionEventQueue.TryDequeue(out outActionEvent))
                    {
                        // Events enqueued by other threads while this loop runs are moved as well.
                        CurEventLog.msgs.Add(outActionEvent);
                    }
                }

                #endregion

                // 判断curLog是否需要备份
                if (isEventNeedBackup())
                {

                    #region 生成当前日志文件，保存 

                    string filePath = Path.Combine(LogFileSaveRootPath, CurEventLog.JsonLogFileName);

                    // With isCurEvent true, a successful write also puts the file on the pending
                    // list and drops the current batch. A batch with no events is not written and
                    // stays current.
                    saveEventToFile(CurEventLog, filePath, true);

                    #endregion
                }

                // 遍历logFileList，遍历上传事件日志，旧日志文件
                foreach (string logFile in ConcurrentLogFileList)
                {
                    // Each pending file is attempted in this tick, including the one just written.
                    uploadFile(logFile);
                }

                }
                finally
                {
                Interlocked.Exchange(ref inTimer, 0);
                }
            }
        }

        /// <summary>
        /// 事件类别无参数
        /// </summary>
        /// <param name="eventId">事件标识ID</param>
        public void AddEvent(string eventId)
        {
            // The event reaches a file only at the next qualifying tick or a ForceSaveEvent call.
            ActionEvent curActionEvent = LogWapper.GetActionEvent(eventId);
            actionEventQueue.Enqueue(curActionEvent);
        }

        /// <summary>
        /// 事件、资源类型、资源ID、停留时长（Int,单位为秒)
        /// </summary>
        /// <param name="eventId">事件标识ID</param>
        /// <param name="resourceId">资源ID</param>
        /// <param name="resourceModule">资源类型，指按钮、标签页、菜单等页面组件</param>
        /// <param name="stayTime">停留时长</param>
        public void AddEvent(string eventId, string resourceId, string resourceModule, long stayTime=0)
        {
            ActionEvent curActionEvent = LogWapper.GetActionEvent(eventId, resourceId, resourceModule, stayTime);
            actionEventQueue.Enqueue(curActionEvent);
        }

        /// <summary>
        /// 暴力将队列里的数据保存本地
        /// </summary>
        public void ForceSaveEvent(bool isExit = false)
        {
            if (timer != null)
            {
                // Stopping the timer keeps new ticks from starting while the batch is written
                // here. A tick that is already running is not waited for.
                timer.Stop();
            }

            #region 将事件队列的事件添加到curLog中

            ActionEvent outActionEvent;
            while (actionEventQueue.Count > 0)
            {
                if (actionEventQueue.TryDequeue(out outActionEvent))
                {
                    CurEventLog.msgs.Add(outActionEvent);
                }
            }

            #endregion

            #region 生成当前日志文件，保存 
            string filePath = Path.Combine(LogFileSaveRootPath, CurEventLog.JsonLogFileName);
            // The batch is written whatever its age or size, but only if it holds at least one
            // event.
            saveEventToFile(CurEventLog, filePath, true);

            #endregion

            // On exit the timer stays stopped, so no tick runs after the final save.
            if (!isExit)
            {
                if (timer != null)
                {
                    timer.Start();
                }
            }
        }


        /// <summary>
        /// 判断CurLog是否需要备份
        /// </summary>
        /// <returns>Ture，备份。False，不需要这样做</returns>
        private bool isEventNeedBackup()
        {
            // 如果当前CurLog创建时间已经超过5分钟，则将CurLog日志作为旧日志文件添加到上传队列
            if (CurEventLog != null && (DateTime.Now - CurEventLog.CreateTime).TotalMinutes > 5)
            {
                // Example: a batch created at 10:00:00 is written at the first tick after
                // 10:05:00, which can be up to 30 seconds later.
                return true;
            }

            // 如果当前CurLog记录数超过设定值，则将CurLog日志作为旧日志文件添加到上传队列
            if (CurEventLog != null && CurEventLog.EventCount > maxLogNumsPerTime)
            {
                return true;
            }

            // 用户ID 改变为新的ID 也需要上传备份文件
            // 扫描二维码登录，可能会变换账号登录
            string userId = CurEventLog.UserId.Replace("@", "");
            if (CurEventLog != null
                && Global.g_userId != userId)
            {
                // Every "@" is removed from the stored id before comparing, so a stored "@" is
                // compared as an empty string against Global.g_userId.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides for each pending file whether to drop, delete, skip or upload it. An empty path
        /// or a missing file only leaves the list. A file in use stays queued for a later tick.
        /// Content that cannot be read, or a log with no events, removes both the list entry and
        /// the file. Exceptions leave the file where it is.
        /// </summary>
        private void uploadFile(string logFile)
        {
            bool needFixMsgId = false;
            #region 验证合格性

            if (String.IsNullOrEmpty(logFile))
            {
                this.removeFromUploadList(logFile);
                return;
            }

            if (!File.Exists(logFile))
            {
                this.removeFromUploadList(logFile);
                return;
            }

            if (FileHelper.IsFileInUse(logFile))
            {
                return;
            }

            try
            {
                EventLog eventLog = JsonHelper.DeserializeJsonFileToObject<EventLog>(logFile);
                if (eventLog == null)
                {
                    this.removeFromUploadList(logFile);
                    this.deleteEventFile(logFile);
                    return;
                }

                if (eventLog.EventCount == 0)
                {
                    this.removeFromUploadList(logFile);
                    this.deleteEventFile(logFile);
                    return;
                }

                HttpResponseResult res = LogUploadApi.GetPermission(eventLog.DeviceId);
                // Only codes 0 and 2 are treated as carrying a permission result. Any other code,
                // or a permission other than AGREE, leaves the file queued for the next tick.
                if (res.code == 0 || res.code == 2)
                {
                    PermissonResult permission = (PermissonResult)res.finaleObj;

                    if (permission.PermissionType == PermissionType.AGREE)
                    {
                        // 首先执行清理动作
                        long degradationTime = permission.degradationTime;
                        // Each handled degradation time is recorded in the ini-backed store. So
                        // the folder-wide cleanup runs once per distinct value, even across
                        // restarts.
                        if (degradationTime > 0 && !isDegradationTimeFix(degradationTime))
                        {
                            DateTime degradationDateTime = permission.DegradationTime;
                            // Every file in the folder older than the degradation time is deleted
                            // and taken off the list. If that included logFile, the method stops
                            // at the existence check.
                            clearExpiredLogFile(degradationDateTime, (deleteFilePath) =>
                            {
                                // 执行每一条记录，是否移除日志文件出单例列表
                                removeFromUploadList(deleteFilePath);
                            });
                            putDegradationTimeFix(degradationTime);
                            if (!File.Exists(logFile))
                            {
                                return;
                            }
                        }
                        // 如果本埋点文件 比 降级的时间还老，那么意味者文件已经过期，无需再上传，直接删除
                        if (File.GetLastWriteTime(logFile).CompareTo(permission.DegradationTime) < 0)
                        {
                            File.Delete(logFile);
                            removeFromUploadList(logFile);
                            return;
                        }
                        if (string.IsNullOrEmpty(eventLog.msgId) || eventLog.msgId == "@")
                        {
                            // Batches are saved with msgId "@", so the id becomes the device id, a
                            // dash, and the current time in milliseconds.
                            eventLog.msgId = string.Format("{0}-{1}", eventLog.DeviceId, TimeHelper.GetTimeStampMs(DateTime.Now));
                            needFixMsgId = true;
                        }
                        eventLog.uploadKey = permission.uploadKey;
                        // 二、调用接口 上传
                        bool success = uploadEvent(eventLog, logFile);
                        if (success)
                        {
                            removeFromUploadList(logFile);
                            deleteEventFile(logFile);
                        }
                        else
                        {
                            // Writing the file back keeps the generated msgId, so the next attempt
                            // sends the same id. isCurEvent false leaves the current batch alone.
                            // The rewrite also updates the file's last write time.
                            if (needFixMsgId)
                            {
                                saveEventToFile(eventLog, logFile, false);
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
            }
            #endregion
        }

        /// <summary>
        /// Success needs a SUCCESS error type, a SUCCESS submit status, and the same msgId echoed
        /// back. An empty log or any exception counts as failure.
        /// </summary>
        private bool uploadEvent(EventLog eventlog, string logFile)
        {
            try
            {
                if (eventlog == null || eventlog.EventCount == 0)
                {
                    return false;
                }

                HttpResponseResult res = LogUploadApi.SubmitAction(eventlog);
                if (res.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    SubmitResult submitResult = (SubmitResult)res.finaleObj;
                    if (submitResult.SubmitStatusType == SubmitStatusType.SUCCESS 
                        && submitResult.msgId == eventlog.msgId)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                return false;
            }
        }

        private bool isDegradationTimeFix(long degradationTime)
        {
            // Example: degradationTime 1234 uses the key "actionEvent_1234", the same key that
            // putDegradationTimeFix sets.
            string key = string.Format("actionEvent_{0}", degradationTime.ToString());
            return   eventLogConfig.GetBool(key, false);
        }

        private void putDegradationTimeFix(long degradationTime)
        {
            string key = string.Format("actionEvent_{0}", degradationTime.ToString());
            eventLogConfig.PutBool(key, true);
        }

        /// <summary>
        /// After this, the next CurEventLog access creates a new batch with a new creation time and
        /// new base info.
        /// </summary>
        private void clearEventClass()
        {
            if (curEventLog != null)
            {
                if (curEventLog.EventCount > 0)
                {
                    curEventLog.msgs.Clear();
                }
                curEventLog = null;
            }
        }

        private void addToUploadList(string logFile)
        {
            bool isAdreadyExist;
            lock (locklogFileObj)
            {
                // Adding an existing path does nothing, so a file rewritten under the same name is
                // queued once.
                isAdreadyExist = logFileList.Exists(p => p == logFile);
                if (!isAdreadyExist)
                {
                    logFileList.Add(logFile);
                }
            }
            
        }

        private void removeFromUploadList(string logFile)
        {
            lock (locklogFileObj)
            {
                logFileList.RemoveAll(p => p == logFile);
            }
        }

        /// <summary>
        /// isCurEvent separates writing the live batch, which is then queued and replaced, from
        /// rewriting an already queued file during upload. If the write fails or throws, the live
        /// batch stays current and is written again on a later tick.
        /// </summary>
        private void saveEventToFile(EventLog eventLog, string logFile, bool isCurEvent)
        {
            if (eventLog == null || eventLog.EventCount == 0)
            {
                return;
            }
            try
            {
                string dir = Path.GetDirectoryName(logFile);
                FileHelper.CreateDir(dir);
                // 保存cur数据到本地
                bool isSuccess = JsonHelper.SerializeObjectToJsonFile(eventLog, logFile);
                if (isSuccess)
                {
                    if (isCurEvent)
                    {
                        //从0开始保存新文件，并加入文件队列
                        addToUploadList(logFile);

                        // 清除CurEvent
                        clearEventClass();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        private void deleteEventFile(string logFile)
        {
            FileHelper.DeleteFile(logFile);
        }

        /// <summary>
        /// Checks every file in the folder, not only .json files, by last write time. For each
        /// older file the callback runs before the delete, so the list entry goes even if the
        /// delete throws; that exception reaches uploadFile's catch.
        /// </summary>
        private void clearExpiredLogFile( DateTime degradationDateTime, Action<string> removeLogFileFromListAction)
        {
            DirectoryInfo dirctory = new DirectoryInfo(LogFileSaveRootPath);
            if (dirctory == null)
            {
                return;
            }
            foreach (FileInfo file in dirctory.GetFiles())
            {
                // 如果最后修改时间小于降级时间
                if (file.LastWriteTime.CompareTo(degradationDateTime) < 0)
                {
                    if (removeLogFileFromListAction != null)
                    {
                        // 执行每一条记录，是否移除日志文件出单例列表
                        removeLogFileFromListAction(file.FullName);
                    }
                    // 删除文件
                    file.Delete();
                }
            }
        }
    }
}
