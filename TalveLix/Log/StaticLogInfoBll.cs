/*
 * Buffers statistics log records in memory, batches them into JSON files under a local folder, and
 * uploads those files, deleting each one once its upload succeeds. SendLogMsg stamps a record with
 * network state, a corrected time and the session id and queues it in metaQueue. An 8-second timer
 * moves queued records into curBaseMeta, writes a batch file when isNeedBackupLog allows, then
 * tries every queued file path. At construction every .json file already in the folder is queued,
 * so files left from earlier runs are retried. ForceUploadWhenLogin and ForceUploadLog stop the
 * timer and flush the batch at once; failing files are deleted once over seven days old.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.YxLog;
using Global = YxFudao_PC.Global;

namespace TalveLix.Log
{
    /// <summary>
    /// 静态日志接口类
    /// 将日志静态数据先存储到本地目录
    /// 再从本地目录发送至kibana进行数字统计
    /// 发送成功后将本地文件删除
    /// </summary>
    public class StaticLogInfoBll:IDisposable
    {
        /// <summary>
        /// Used only by Instance when creating the shared object; the queues and curBaseMeta are
        /// not guarded by it.
        /// </summary>
        private static readonly object lockObject = new object();
        /// <summary>
        /// Timer period in milliseconds: every 8 seconds queued records are batched and pending
        /// files retried.
        /// </summary>
        private const int tickerInterval = 8000;
        private static StaticLogInfoBll instance = null;
        private System.Timers.Timer staticTicker = null;//定时发送日志静态数据线程
        /// <summary>
        /// 1 while a tick is running, 0 otherwise; staticTicker_Tick sets it with
        /// Interlocked.Exchange so a tick that fires while the previous one is still uploading
        /// returns at once instead of running alongside it.
        /// </summary>
        private int inTimer = 0;
        /// <summary>
        /// Creates the shared object on first read, which also starts the timer and the folder
        /// scan. After Dispose sets instance to null, the next read builds a new object with a new
        /// timer.
        /// </summary>
        public static StaticLogInfoBll Instance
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
                                instance = new StaticLogInfoBll();
                            }
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Each read builds the path under the running root, creating the folder and applying
        /// FileHelper's folder security step only when the folder does not yet exist.
        /// </summary>
        public string LogInfoFileSaveRootPath
        {
            get
            {
                string logroot = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "StaticlogInfo");
                if (!Directory.Exists(logroot))
                {
                    FileHelper.CreateDir(logroot);
                    FileHelper.AddSecurityControll2Folder(logroot);
                }
                return logroot;
            }
        }
        /// <summary>
        /// The batch being filled: records move here from metaQueue, and DoSaveLogInfo writes it to
        /// one JSON file and replaces it with a new one.
        /// </summary>
        private BaseLogInfo curBaseMeta = null;
        /// <summary>
        /// Path of the batch file most recently written by DoSaveLogInfo.
        /// </summary>
        public string localsavefullpath;
        #region 日志路由任务分单位
        /// <summary>
        /// Filled by SendLogMsg on caller threads; drained by the timer or by the force methods.
        /// </summary>
        private SizeQueue<LogStaticsMeta> metaQueue = new SizeQueue<LogStaticsMeta>(1000);//待落盘的日志信息静态队列
        /// <summary>
        /// Paths come from DoSaveLogInfo and the startup scan; the timer and ForceUploadLog remove
        /// them, whether or not the upload then succeeds.
        /// </summary>
        private SizeQueue<string> uploadJsonFileQueue = new SizeQueue<string>(100000);//待上传的日志信息文件全路径
        /// <summary>
        /// 60 * 1000 = 60000 ms: isNeedBackupLog writes a batch once its creation time is more than
        /// a minute old.
        /// </summary>
        private double UploadTimeThreshold = 60 * 1000;//备份时间阈值1分钟,以日志帧开头时间为标准
        #endregion
        /// <summary>
        /// 日志log类型
        /// </summary>
        public enum LogType
        {
            [Description("gate")]
            LogType_Gate=0,//gate网关日志适用faction 下网关日志
 
            [Description("liveroom")]
            LogType_LiverRoom,//liveroom互动课业务线日志
 
            [Description("action")]
            LogType_Action,//页面操作日志
 
            [Description("userloginfo")]
            LogType_UserLog,//用户定义日志目前用于网络状态切换,音画模块状态变化
            
            [Description("synerel_be")]
            LogType_synerel_be,//服务端日志监控

            [Description("agora")]
            LogType_Agora,//免费声网相关异常日志

            // Log types named by the callers (classroom, device test, login, API and UI code).
            // They carry no description, so a record is typed by the member name itself.
            Log,
            Login,
            DEBUG,
            info,
            GLOBAL,
            Device,
            Deviceinspection,
            TeacherLog,
            LIVEROOM,
            HfsfdVersionScheme,
            EnterClassParameterCheck,
            EnterClassClassStart,
            ClassCall,
            ClassInfo,
            ClassRoom,
            ClassVideoOperation,
            Api_Result,
            StaticBase1,
            LiveCourseLog,
            VideoSwitchLog,
            UserOperation,
            UserClickLog,
            UI_Action,
            StrongRemind,
            RtcLogUploadTrigger,
            RobotPen,
            PingBestGateAddress,
            MIC_OFF,
            AgoraRTC,
            voice,
            hc_enter_classroom,
            视频通话,
        }
        /// <summary>
        /// 日志事件类型
        /// </summary>
        public enum LogEventType
        {
            /// <summary>
            /// SendLogMsg stores eventType as whatever string the caller passes, not as one of
            /// these numeric values.
            /// </summary>
            [Description("synerel_be_login")]
            LogEventType_synerel_be_login = 0,//用户登录
            [Description("agora_rt_login")]
            LogEventType_agora_rt_login = 1,//实时服务登录
            [Description("agora_rt_online")]
            LogEventType_agora_rt_online = 2,//实时服务在线
            [Description("agora_rt_joinroom")]
            LogEventType_agora_rt_joinroom = 3,//实时服务加入房间
            [Description("agora_rt_heartbeat")]
            LogEventType_agora_rt_heartbeat = 4,//实时服务心跳
            [Description("agora_rt_syncboard")]
            LogEventType_agora_rt_syncboard = 5,//实时服务房间操作
            [Description("agora_rtm_join")]
            LogEventType_agora_rtm_join = 6,//声网 rtm_join_room 加入channel
            [Description("agora_rtc_join")]
            LogEventType_agora_rtc_join = 7,//声网 rtc_join_room 加入channel
            [Description("agora_rtc_state_change")]
            LogEventType_agora_rtc_state_change = 8,//声网 on_connection_state_changed
            [Description("agora_rtc_token_expire")]
            LogEventType_agora_rtc_token_expire = 9,//声网 on_request_token 过期
            [Description("agora_rtc_token_failure")]
            LogEventType_agora_rtc_token_failure = 10,//声网 on_request_token 失败
            [Description("agora_rtc_on_error")]
            LogEventType_agora_rtc_on_error = 11,//声网 on_error
            [Description("agora_rtc_exec_error")]
            LogEventType_agora_rtc_exec_error = 12,//声网 RtcEngineEventHandlerAdapter外部回调方法出现异常
        }

        /// <summary>
        /// The timer is set to repeat, so it ticks every 8000 ms until stopped or disposed. It
        /// starts before the folder scan, so the first tick may find the upload queue still empty.
        /// </summary>
        public StaticLogInfoBll()
        {
            if(staticTicker==null)
            {
                staticTicker=new System.Timers.Timer(tickerInterval);
                staticTicker.Elapsed += new ElapsedEventHandler(staticTicker_Tick);
                staticTicker.AutoReset = true;
                staticTicker.Enabled = true;
                staticTicker.Start();
            }
            if(uploadJsonFileQueue==null)
            {
                uploadJsonFileQueue = new SizeQueue<string>(1000);
            }
            if(metaQueue==null)
            {
                metaQueue = new SizeQueue<LogStaticsMeta>(1000);
            }
            // The scan runs off the caller's thread, and initUploadAllHistoryLog starts its own
            // task too, so the first Instance read does not wait on disk access.
            Task.Run(new Action(()=>{
                initUploadAllHistoryLog();
            })
            );
        }
        /// <summary>
        /// 登录成功强制发送日志行为
        /// </summary>
        public void ForceUploadWhenLogin()
        {
           // Stopping the timer keeps later ticks from draining metaQueue or writing curBaseMeta
           // while this method does; a tick already running is not waited for.
           if(staticTicker!=null)
           {
               staticTicker.Stop();
           }
           // The check looks only at curBaseMeta as it stands; if no rule holds, queued records
           // stay in metaQueue for the next tick.
           if (isNeedBackupLog())
           {
               //1.备份本地当前日志，将不同session和应用id的日志拆分保存便于后续调试分析
               if (metaQueue != null && metaQueue.Count > 0)
               {
                   if (curBaseMeta == null)
                   {
                       curBaseMeta = new BaseLogInfo();
                   }
                   while (metaQueue.Count > 0)
                   {
                       LogStaticsMeta tmpmeta = metaQueue.Dequeue();
                       curBaseMeta.log.Add(tmpmeta);
                   }
               }
               // Passed by ref so DoSaveLogInfo can replace the batch; the next line starts an
               // empty batch whether or not the write succeeded.
               DoSaveLogInfo(ref curBaseMeta);
               curBaseMeta = new BaseLogInfo();
           }
           if(staticTicker!=null)
           {
               staticTicker.Start();
           }
        }
        /// <summary>
        /// 退出或App关闭时仍然发送日志行为
        /// </summary>
        /// <param name="isExitNow">参数指示是退出用户退出模式还是App关闭退出模式</param>
        /// <param name="isNeedUpload">参数指示是否需要实时上传日志文件，默认是需要上传</param>
        public void ForceUploadLog(bool isExitNow, bool isNeedUpload = true)
        {
            // Same timer stop as in ForceUploadWhenLogin.
            if (staticTicker != null)
            {
                staticTicker.Stop();
            }
            //1.备份本地当前日志，将不同session和应用id的日志拆分保存便于后续调试分析
            if (curBaseMeta == null)
            {
                curBaseMeta = new BaseLogInfo();
            }
            // Unlike the login path, all queued records are moved and written without asking
            // isNeedBackupLog; DoSaveLogInfo returns early if the batch is still empty.
            while (metaQueue.Count > 0)
            {
                LogStaticsMeta tmpmeta = metaQueue.Dequeue();
                curBaseMeta.log.Add(tmpmeta);
            }
            DoSaveLogInfo(ref curBaseMeta);
            //2.遍历本地文件，将历史未上传的日志数据均尝试上传，成功后删除，失败后跳过
            if(isNeedUpload)
            {
                // Uploads every pending file on the calling thread with bPatch true. A file that
                // fails is dequeued anyway and stays on disk, where the scan at the next start
                // queues it again.
                while (uploadJsonFileQueue.Count > 0)
                {
                    string tmpjson = uploadJsonFileQueue.Dequeue();
                    DoUpoadLogInfo(tmpjson, true);
                }
            }
            // With isExitNow true the timer stays stopped, so this object writes and uploads
            // nothing more on its own.
            if (!isExitNow && staticTicker != null)
            {
                staticTicker.Start();
            }
        }
        /// <summary>
        /// 调用接口发送日志信息,该接口已经发布可以像之前一样进行调用
        /// </summary>
        /// <param name="logTypestr">日志行为类型：页面操作/gate网关错误日志/二级页面liveroom操作</param>
        /// <param name="msg">日志信息，给出具体的日志类行为信息即可</param>
        public void SendLogMsg(string logTypestr, string msg)
        {
            try
            {
                //2.0.7.9 public params  判断网络状态参数是否正确，启动子线程和主线程对InitLoginInfo的调用有一定时间间隔导致采集不准，这里补丁采集
                LogStaticsMeta meta = new LogStaticsMeta();
                // When the stored network value is empty, RefreshNetworkDevice is called and the
                // value read again; if g_deviceinfo is null or the value is still empty, "off" is
                // recorded.
                if(Global.g_deviceinfo!=null)
                {
                    if(!string.IsNullOrEmpty(Global.g_deviceinfo.Network))
                    {
                        meta.network = Global.g_deviceinfo.Network;
                    }
                    else
                    { 
                        Global.RefreshNetworkDevice();
                        meta.network = Global.g_deviceinfo.Network;
                    }
                }
                if(string.IsNullOrEmpty(meta.network))
                {
                    meta.network = "off";
                }
                // Millisecond stamp of local now plus UdpHelper's timeDiff; for example a stamp of
                // 1000000 with timeDiff -250 gives 999750.
                meta.time = TimeHelper.GetTimeStampMs(DateTime.Now)+UdpHelper.Instance.timeDiff;
                meta.sessionId = Global.g_sessionId;
                meta.logType = logTypestr;
                meta.msg = msg;
                // Only queues the record; nothing reaches disk until a tick or a force method
                // moves it into curBaseMeta. Any exception on the way is logged and the record is
                // dropped.
                metaQueue.Enqueue(meta);
            }
            catch(Exception ex)
            {
                LogManager.WriteError(string.Format("【Kibana日志】SendLogMsg Exception:{0}",ex.Message), ex);
            }
        }

        /// <summary>
        /// 调用接口发送日志信息,该接口已经发布可以像之前一样进行调用
        /// </summary>
        /// <param name="logTypestr">日志行为类型：页面操作/gate网关错误日志/二级页面liveroom操作</param>
        /// <param name="eventType">日志事件类型</param>
        /// <param name="msg">日志信息，给出具体的日志类行为信息即可</param>
        public void SendLogMsg(string logTypestr, string eventType, string msg)
        {
            try
            {
                //2.0.7.9 public params  判断网络状态参数是否正确，启动子线程和主线程对InitLoginInfo的调用有一定时间间隔导致采集不准，这里补丁采集
                LogStaticsMeta meta = new LogStaticsMeta();
                if(Global.g_deviceinfo!=null)
                {
                    if(!string.IsNullOrEmpty(Global.g_deviceinfo.Network))
                    {
                        meta.network = Global.g_deviceinfo.Network;
                    }
                    else
                    { 
                        Global.RefreshNetworkDevice();
                        meta.network = Global.g_deviceinfo.Network;
                    }
                }
                if (string.IsNullOrEmpty(meta.network))
                {
                    meta.network = "off";
                }
                meta.time = TimeHelper.GetTimeStampMs(DateTime.Now)+UdpHelper.Instance.timeDiff;
                meta.sessionId = Global.g_sessionId;
                meta.logType = logTypestr;
                // The only difference from the two-argument overload is that eventType is set.
                meta.eventType = eventType;
                meta.msg = msg;
                metaQueue.Enqueue(meta);
            }
            catch (Exception ex)
            {
                LogManager.WriteError(string.Format("【Kibana日志】SendLogMsg Exception:{0}", ex.Message), ex);
            }
        }


        private void initUploadAllHistoryLog()
        {
            try
            {
                // Queues every .json file in the folder, including ones never uploaded by earlier
                // runs; reading LogInfoFileSaveRootPath first creates the folder if needed, so
                // GetFiles has a folder to list.
                Task.Run(new Action(() =>
                {
                    //1.遍历本地文件enqueue初始化完所有登录产生的下发滞留日志
                    string[] files = Directory.GetFiles(LogInfoFileSaveRootPath);
                    foreach (string file in files)
                    {
                        // The string comparison is case-sensitive, so a file ending in ".JSON" is
                        // not queued.
                        if (Path.GetExtension(file) == ".json")
                        {
                            uploadJsonFileQueue.Enqueue(file);
                        }
                    }
                })
                );
            }
            catch(Exception ex)
            {
                LogManager.WriteError(string.Format("【Kibana日志】StaticLogInfoBll获取json文件入队失败:{0}",ex.Message), ex);
            }
            
        }
        private void staticTicker_Tick( object sender, ElapsedEventArgs e)
        {
            // Exchange returns the old value: 0 means no tick was running and this one now holds
            // the flag; 1 means this tick does nothing.
            if(Interlocked.Exchange(ref inTimer,1)==0)
            {
                try
                {
                //阻塞操作外移，队列出队操作无阻塞外移影响
                //1.进行静态日志采集,本地缓存文件落盘
                while (metaQueue.Count > 0)
                {
                    LogStaticsMeta tmpmeta = metaQueue.Dequeue();
                    SetStaticsMeta(tmpmeta);
                }
                if (isNeedBackupLog())
                {
                    DoSaveLogInfo(ref curBaseMeta);
                }
                //2.尝试上传Kibana日志
                while (uploadJsonFileQueue.Count > 0)
                {
                    string tmpjson = "";
                    try
                    {
                        tmpjson = uploadJsonFileQueue.Dequeue();
                        DoUpoadLogInfo(tmpjson, false);
                    }
                    //日志线程回调保证稳定不出异常捕获出来
                    catch (Exception ex)
                    {
                        LogManager.WriteError(string.Format("【Kibana日志】定时上传kibana日志异常:{0}{1}", ex.Message, ex));
                    }

                }
                }
                finally
                {
                // Released in finally so later ticks still run after an exception in the batching
                // step.
                Interlocked.Exchange(ref inTimer, 0);
                }
            }
        }
        private void SetStaticsMeta(LogStaticsMeta meta)
        {
            // curBaseMeta starts null and is created here on first use.
            if(curBaseMeta==null)
            {
                curBaseMeta = new BaseLogInfo();
            }
            curBaseMeta.log.Add(meta);
        }

        /// <summary>
        /// Returns true on the first rule met: at least 5 records; a current user name that differs
        /// from the batch's userId; or a batch older than UploadTimeThreshold. For example 3
        /// records, same user, created 61 seconds ago, is written by the age rule. An empty batch
        /// can pass the age rule, but DoSaveLogInfo then returns without writing. Any exception
        /// gives false.
        /// </summary>
        private bool isNeedBackupLog()
        {
            try
            {
                if (curBaseMeta != null && curBaseMeta.log != null && curBaseMeta.log.Count >= 5)
                {
                    return true;
                }
                if(curBaseMeta!=null && Global.g_userName!=null && Global.g_userName!=curBaseMeta.baseinfo.userId)
                {
                    return true;
                }
                // createtime is taken as DateTime ticks in local time.
                if(curBaseMeta!=null && TimeHelper.GetTwoTimeDiffMS(new DateTime(curBaseMeta.baseinfo.createtime, DateTimeKind.Local), DateTime.Now) > UploadTimeThreshold)
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                LogManager.WriteError(string.Format("【Kibana日志】检查是否触发日志备份引发异常:{0}{1}", ex.Message, ex));
                return false;
            }
        }
        /// <summary>
        /// 静态日志数据本地备份
        /// </summary>
        /// <param name="meta"></param>
        private void DoSaveLogInfo(ref BaseLogInfo basemeta)
        {
            //1.本地备份
            if(basemeta==null || basemeta.log==null || basemeta.log.Count==0)
            {
                return;
            }
            //1.0.2按照需求要求划为patch接口,内部封装应用名称和用户,数据文件进行统一创建
            localsavefullpath = Path.Combine(LogInfoFileSaveRootPath,basemeta.baseinfo.JsonLogFileName);
            try
            {
                string filepath = Path.GetDirectoryName(localsavefullpath);
                FileHelper.CreateDir(filepath);
                if(JsonHelper.SerializeObjectToJsonFile(basemeta, localsavefullpath))
                {
                    uploadJsonFileQueue.Enqueue(localsavefullpath);
                    if (basemeta != null)
                    {
                        if (basemeta.log != null)
                        {
                            // Clearing the list empties the old object for any other reference to
                            // it before the ref parameter gets a new batch.
                            basemeta.log.Clear();
                        }
                        basemeta = null;
                        basemeta = new BaseLogInfo();
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.WriteError(string.Format("【Kibana日志】日志类备份本地异常:{0}", ex.Message), ex);
             
            }
        }
        /// <summary>
        /// 尝试静态日志数据上传
        /// </summary>
        /// <param name="jsonfullpath"></param>
        /// <param name="bPatch">静态日志采集如果发生在登录时则调用patch接口屏蔽IDC和UDID参数，否则调用非patch接口</param>
        public bool DoUpoadLogInfo(string jsonfullpath,bool bPatch)
        {
            if(string.IsNullOrEmpty(jsonfullpath))
            {
                return false;
            }
            if(!File.Exists(jsonfullpath) || FileHelper.IsFileInUse(jsonfullpath))
            {
                return false;
            }
            LogManager.WriteInfo(string.Format("【kibana日志】执行日志文件上传,日志路径:{0}", jsonfullpath));
            try
            {
                BaseLogInfo meta = JsonHelper.DeserializeJsonFileToObject<BaseLogInfo>(jsonfullpath);
                // A file that reads as no records is deleted without being sent.
                if(meta==null || meta.log==null || meta.log.Count==0)
                {
                    FileHelper.DeleteFile(jsonfullpath);
                    return false;
                }

                HttpResponseResult httpresult = TeacherFlatApi.PostStaticsLogInfo(meta,bPatch);
                if(httpresult.CurrentErrorType==YxFudao_PC.SynerelApi.ErrorCode.SUCCESS)
                {
                    LogManager.WriteInfo(string.Format("【kibana日志】执行日志文件上传Success,日志路径:{0},code:{1},msg:{2}", jsonfullpath,httpresult.code,httpresult.msg));
                    FileHelper.DeleteFile(jsonfullpath);
                }
                else
                {
                    LogManager.WriteError(string.Format("【kibana日志】执行日志文件上传Failed！日志路径:{0},code:{1},msg:{2}", jsonfullpath, httpresult.code, httpresult.msg));
                    //2.0.4.2 update 加入失败文件过期策略，7天后如果还无法成功直接清掉，避免滞留
                    FileInfo fileinfo = new FileInfo(jsonfullpath);
                    // Expiry uses the file's last write time: a failing file written 8 days ago is
                    // deleted, one written 6 days ago is kept for a later attempt.
                    if( (DateTime.Now-fileinfo.LastWriteTime).TotalDays>7 )
                    {
                        FileHelper.DeleteFile(jsonfullpath);
                    }
                    return false;
                }
            }
            catch(Exception ex)
            {
                LogManager.WriteError(string.Format("【kibana日志】执行日志文件上传Exception,日志路径:{0},异常:{1}" , jsonfullpath , ex.Message));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Records still in metaQueue or curBaseMeta are not written here; clearing instance makes
        /// the next Instance read build a new object.
        /// </summary>
        public void Dispose()
        {       
            if (staticTicker != null)
            {
                staticTicker.AutoReset = false;
                staticTicker.Enabled = false;
                staticTicker.Stop();
                staticTicker.Dispose();
                staticTicker = null;
            }
            instance = null;
        }

     
    }
}
