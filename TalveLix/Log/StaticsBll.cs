/*
 * Collects analytics records in memory, groups them into a BaseStaticsMeta batch, writes each
 * finished batch to disk as a JSON file, and uploads the queued files from a timer. Records enter
 * through the AddNewStaticsMeta overloads. CreateNewBaseStaticsMeta closes and saves the current
 * batch when the user changes, when the batch is older than five minutes, when it holds 10000
 * records, or when a forced save is asked for. DoSave serialises the batch into the statics folder
 * and queues its path. Each timer tick then takes the paths off the queue, and DoUpoad zips,
 * uploads and deletes each file. JSON files left on disk are queued again at construction, and the
 * queue is shared between saving callers and the timer thread under LockQueueData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using YxFudao_PC.UtilityHelper;
using sellaVio.UtilityHelper;
using System.Timers;
using YxFudao_PC.SynerelApi;


namespace TalveLix.Log
{
    public class StaticsBll : IDisposable
    {
        /// <summary>
        /// Timer interval in milliseconds, so the upload tick runs once per minute.
        /// </summary>
        private const int TIME_TICK_RUN_THRESH = 60000;

        /// <summary>
        /// Created on first read of Instance. Dispose sets it back to null, so the next read builds
        /// a new object, which starts a new timer and rescans the folder.
        /// </summary>
        private static StaticsBll instance = null;
        public static StaticsBll Instance
        {

            get
            {
                if (instance == null)
                {
                    instance = new StaticsBll();

                }
                return instance;
            }
        }


        /// <summary>
        /// Null until the first record arrives or CreateNewBaseStaticsMeta runs. Read by callers,
        /// but replaced only inside this class.
        /// </summary>
        public BaseStaticsMeta CurBaseMeta
        {
            get { return curBaseMeta; }
        }
        private BaseStaticsMeta curBaseMeta = null;

        /// <summary>
        /// Every read joins the data root with "statics" and creates the folder, with FileHelper's
        /// access settings, if it is missing, so callers can write into it without checking first.
        /// </summary>
        public string StaticsLogFileSaveRootPath
        {
            get
            {

                string retpath = Path.Combine(SysSettingBll.g_PelrozoDataRootPath, @"statics");

                if (!Directory.Exists(retpath))
                {
                    FileHelper.CreateDir(retpath);
                    FileHelper.AddSecurityControll2Folder(retpath);

                }
                return retpath;
            }
        }
        //统计时长的计时器
        private System.Timers.Timer staticTicker;

        /// <summary>
        /// Set to 1 while a tick is running. System.Timers.Timer raises Elapsed on pool threads, so
        /// without this flag an upload slower than the interval would start a second, overlapping
        /// tick.
        /// </summary>
        private int inTimer = 0;

        //等待上传统计数的json文件路径
        private Queue<string> _jsonFilesUploadQueue;

        /// <summary>
        /// 5 * 60 * 1000 = 300000 ms. NeedCreateNewBaseStatics compares the age of the batch with
        /// this value.
        /// </summary>
        double UploadTimeThreshold = 5 * 60 * 1000; //毫秒，统计数据上传阈值
        int StaticsMetaMaxNum = 10000;     //最大数据记录数

        /// <summary>
        /// The timer is created only in publish builds. In other builds nothing uploads
        /// automatically, and saved files only pile up in the queue.
        /// </summary>
        public StaticsBll()
        {

            if (staticTicker == null && true == YxFudao_PC.Global.IsPublishVersion())
            {
                staticTicker = new System.Timers.Timer(TIME_TICK_RUN_THRESH);
                staticTicker.Elapsed += new System.Timers.ElapsedEventHandler(staticTicker_Tick);
                staticTicker.AutoReset = true;
                staticTicker.Enabled = true;
                staticTicker.Start();
            }

            _jsonFilesUploadQueue = new Queue<string>();
            try
            {
                // Reading StaticsLogFileSaveRootPath also creates the folder on a first run. Only
                // top-level files whose extension equals ".json" exactly, case included, are
                // queued.
                string[] _dirFileArray = Directory.GetFiles(StaticsLogFileSaveRootPath);
                foreach (string path in _dirFileArray)
                {
                    if (Path.GetExtension(path) == @".json")
                    {
                        _jsonFilesUploadQueue.Enqueue(path);
                    }
                }
            }
            catch (Exception e)
            {
                // If listing the folder fails, the queue stays empty but the object still works.
                LogManager.WriteError("StaticsBll获取json文件失败" + e.Message, e);
            }

        }
        /// <summary>
        /// Guards _jsonFilesUploadQueue between DoSave on caller threads and the dequeue in the
        /// timer tick.
        /// </summary>
        public static object LockQueueData = new object();


        private void staticTicker_Tick(object sender, ElapsedEventArgs e)
        {
            // Exchange returns the old value. A 0 means this tick claimed the flag; a 1 means
            // another tick is still running, so this one does nothing.
            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                NetWorkStatus ipaddr = NetWorkHelper.GetNetConStatus(@"");

                // Adds one network record per tick. This call may roll the batch over and queue a
                // new file before the loop below runs.
                AddNewStaticsMeta(StaticsMetaType.Network, "ping_baidu");
                // The loop runs until the queue is empty, so files saved during the uploads are
                // handled in the same tick.
                while (_jsonFilesUploadQueue.Count >= 1)
                {
                    string jsonpath = "";
                    try
                    {
                        lock (LockQueueData)
                        {
                            jsonpath = _jsonFilesUploadQueue.Dequeue();
                        }

                        // The result is not checked. A path whose upload fails has already left
                        // the queue; its file stays on disk and is queued again only when a new
                        // StaticsBll is constructed.
                        DoUpoad(jsonpath);
                    }
                    catch (Exception err)
                    {
                        LogManager.WriteError("staticTicker_Tick启动后定时器执行任务失败" + err.Message, err);
                        Console.WriteLine(err.Message);
                    }

                }
                // Releases the flag so the next Elapsed event can run.
                Interlocked.Exchange(ref inTimer, 0);
            }


        }




        /// <summary>
        /// 新建一个统计记录信息
        /// </summary>
        public void CreateNewBaseStaticsMeta()
        {
            // DoSave writes the old batch only if it holds records. The new batch gets a fresh
            // createtime and the current user name.
            if (curBaseMeta != null)
            {
                DoSave(curBaseMeta);
            }
            curBaseMeta = new BaseStaticsMeta();
        }

        /// <summary>
        /// 添加一条信息统计记录
        /// </summary>
        public void AddNewStaticsMeta(StaticsMetaType mtype, string sid, bool isforcesave = false)
        {
            // The new record is stamped with the current time and network state, then passes
            // through the central overload below.
            StaticsMeta meta = new StaticsMeta(mtype, sid);
            AddNewStaticsMeta(meta, isforcesave);
        }

        /// <summary>
        /// 添加一条带资源信息的统计记录（资源类型、资源ID、停留时长）
        /// </summary>
        public void AddNewStaticsMeta(StaticsMetaType mtype, string sid, string resourceModule, string resourceId, long stayTime = 0)
        {
            // stayTime is stored as text, so 1500 becomes "1500". The eventid parts are derived in
            // the StaticsMeta constructor.
            StaticsMeta meta = new StaticsMeta(mtype, sid);
            meta.resource_module = resourceModule;
            meta.resource_id = resourceId;
            meta.stay_time = stayTime.ToString();
            AddNewStaticsMeta(meta);
        }

        /// <summary>
        /// 添加一条带资源ID和附加json数据的统计记录
        /// </summary>
        public void AddNewStaticMeta(StaticsMetaType mtype, string sid, string resourceId, string jsonStr)
        {
            // resource_module and stay_time keep their "@" defaults.
            StaticsMeta meta = new StaticsMeta(mtype, sid);
            meta.resource_id = resourceId;
            meta.jsonStr = jsonStr;
            AddNewStaticsMeta(meta);
        }

        /// <summary>
        /// 立即保存当前统计数据；退出时不再上传
        /// </summary>
        public void ForceSaveEvent(bool isExit = false)
        {
            // Writes the open batch to disk at once. With isExit the timer stops, so that file
            // waits on disk until the next run's constructor queues it.
            CreateNewBaseStaticsMeta();
            if (isExit && staticTicker != null)
            {
                staticTicker.Stop();
            }
        }

        //埋点测试窗口的回调
        private Action<string> logTestHandler = null;

        /// <summary>
        /// Test hook that receives the event id of every record added.
        /// </summary>
        public void SetLogTestHandler(Action<string> handler)
        {
            logTestHandler = handler;
        }

        public void RemoveLogTestHandler()
        {
            logTestHandler = null;
        }

        public void AddNewStaticsMeta(StaticsMeta meta, bool isforcesave = false)
        {
            // Copied to a local first, so a concurrent RemoveLogTestHandler cannot set the field
            // to null between the check and the call.
            Action<string> handler = logTestHandler;
            if (handler != null)
            {
                handler(meta.eventid);
            }
            //强制保持
            if (isforcesave && curBaseMeta != null)
            {
                // The record is appended to the open batch, which is then saved right away. When
                // no batch exists yet, the flag has no effect and the normal path below creates
                // one.
                curBaseMeta.data.Add(meta);
                CreateNewBaseStaticsMeta();
                return;
            }


            // The rollover happens before the add, so the new record always lands in a batch that
            // passed the checks. With 10000 records stored, the next record closes that batch and
            // starts a new one.
            if (NeedCreateNewBaseStatics())
            {
                CreateNewBaseStaticsMeta();
            }

            // curBaseMeta is non-null here, because NeedCreateNewBaseStatics returns true for
            // null.
            curBaseMeta.data.Add(meta);
        }

        /// <summary>
        /// 判断是否需要生成新的curBaseMeta
        /// </summary>
        /// <returns></returns>
        private bool NeedCreateNewBaseStatics()
        {
            //curBaseMeta为null
            if (curBaseMeta == null)
            {
                return true;
            }
            //更换用户
            if (YxFudao_PC.Global.g_userName != null && YxFudao_PC.Global.g_userName != curBaseMeta.userid)
            {
                // A null user name never counts as a change. A batch started with userid "@" is
                // closed by the first record added after a login.
                return true;
            }
            //时间超过5分钟
            if (TimeHelper.GetTwoTimeDiffMS(new DateTime(curBaseMeta.createtime, DateTimeKind.Local), DateTime.Now) > (UploadTimeThreshold))
            {
                // createtime holds local DateTime.Now ticks. For a batch created at 10:00:00 and a
                // record at 10:05:01, the difference is 301000 > 300000, so a new batch starts.
                // Age is checked only when a record arrives.
                return true;
            }
            //数据条数大于10000
            if (curBaseMeta.data.Count >= StaticsMetaMaxNum)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一般保存方法
        /// </summary>
        /// <param name="basemeta"></param>
        private void DoSave(BaseStaticsMeta basemeta)
        {
            // Empty batches are never written, so no empty files reach the upload queue.
            if (basemeta == null || basemeta.data == null || basemeta.data.Count == 0)
            {
                return;
            }

            // The name is machineid_userid_createtime.json. Batches from one machine and user
            // differ only by their creation ticks.
            string jsonpath = Path.Combine(StaticsLogFileSaveRootPath, basemeta.JsonFileName);
            try
            {
                // The path is queued only when the serializer reports success.
                if (JsonHelper.SerializeObjectToJsonFile(basemeta, jsonpath))
                {
                    lock (LockQueueData)
                    {
                        _jsonFilesUploadQueue.Enqueue(jsonpath);
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError("DoSave(BaseStaticsMeta basemeta)执行统计数据上传失败" + e.Message, e);
            }

        }


        /// <summary>
        /// 统计数据上传
        /// </summary>
        private bool DoUpoad(string jsonfullpath)
        {
            // Returns true only when the upload and both deletes finish without an exception. It
            // returns false for an empty path, a missing file, an empty batch or any exception.
            bool ret = false;
            if (string.IsNullOrEmpty(jsonfullpath))
            {
                return ret;
            }
            if (!File.Exists(jsonfullpath))
            {
                return ret;
            }

            try
            {
                //1.json文件转化为对象
                BaseStaticsMeta basemeta = JsonHelper.DeserializeJsonFileToObject<BaseStaticsMeta>(jsonfullpath);
                // An empty or unreadable batch returns false and leaves its JSON file on disk.
                if (basemeta == null || basemeta.data == null || basemeta.data.Count == 0)
                {
                    return ret;
                }
                //2.压缩
                string tmpzipfullpath = Path.Combine(StaticsLogFileSaveRootPath, basemeta.ZipFileName);

                //3.更改为类似指定的名字，上传到ks云

                string uploadKsKey = string.Format("statistics/{0}/{1}", DateTime.Now.ToString("yyyyMMdd"), basemeta.ZipFileName);


                // The zip holds only this JSON file. Its upload key is statistics/<upload day as
                // yyyyMMdd>/<ZipFileName>, so the date is the day of upload, not the day of the
                // batch.
                Compress.ZipFiles(new List<string>() { jsonfullpath }.ToArray(), tmpzipfullpath);
                KsManagerBll.KsClouStoreInstance.UpLoadFile(uploadKsKey, tmpzipfullpath);



                // The deletes run only after UpLoadFile returns. If any earlier step throws, the
                // catch keeps both the JSON file and any zip on disk.
                File.Delete(tmpzipfullpath);
                File.Delete(jsonfullpath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                LogManager.WriteError("启动后定时器执行任务,执行上传DoUpoad" + e.Message, e);
                return ret;
            }
            return true;
        }

        /// <summary>
        /// Stops and releases the timer and clears the singleton. Paths still in the queue are
        /// dropped from memory, but their files stay on disk for the next constructor scan.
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
    ///<summary>
    ///一次保存统计数据 完全体
    ///Json ： machineid_userid_createtime.json
    ///zip  : productid_productversion_machineid_createtime.zip
    ///</summary>
    public class BaseStaticsMeta
    {
        /// <summary>
        /// Takes a snapshot of the machine, user and environment at creation. Later changes, such
        /// as a new login, do not update an existing batch.
        /// </summary>
        public BaseStaticsMeta()
        {
            // Ticks are 100-nanosecond units of local time. The value is used in both file names
            // and in the age check.
            createtime = DateTime.Now.Ticks;
            machineid = MachineInfoHelper.Instance.GetBIOSSerialNumber();
            if (string.IsNullOrEmpty(YxFudao_PC.Global.g_userName))
            {
                userid = @"@";
            }
            else
            {
                userid = YxFudao_PC.Global.g_userName;
            }
            devicetype = "pc";
            opsystem = Environment.OSVersion.Platform.ToString();
            systemversion = Environment.OSVersion.VersionString;

            screenwidth = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
            screenheight = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;

            processorcount = Environment.ProcessorCount;
            sysbittype = @"32bit";
            if (Environment.Is64BitOperatingSystem)
            {
                sysbittype = @"64bit";
            }
            syspagesize = Environment.SystemPageSize;
            longitude = LocationHelper.Longitude;
            latitude = LocationHelper.Latitude;

            // The suffix starts as "_t". Teacher gives "_t", student "_s" and parent "_p"; any
            // other user type keeps "_t".
            string appendProductId = "_t";
            if (YxFudao_PC.Global.utype == UserType.teacher)
            {
                appendProductId = "_t";
            }
            else
                if (YxFudao_PC.Global.utype == UserType.student)
                {
                    appendProductId = "_s";
                }
                else
                    if (YxFudao_PC.Global.utype == UserType.parent)
                    {
                        appendProductId = "_p";
                    }

            productid = @"hfsfd_pc" + appendProductId;
            // The version of the assembly running this code.
            productversion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            data = new List<StaticsMeta>();
        }
        //创建该文件的时间
        public long createtime;
        //机器id

        public string machineid;
        /// <summary>
        /// For example, "&lt;productid&gt;_&lt;version&gt;_&lt;machineid&gt;_&lt;ticks&gt;.zip". It
        /// is used as the local zip name and as the last part of the upload key.
        /// </summary>
        public string ZipFileName
        {
            get
            {
                return string.Format("{0}_{1}_{2}_{3}.zip", productid, productversion, machineid, createtime);
            }
        }
        /// <summary>
        /// The local JSON name, which DoSave builds under StaticsLogFileSaveRootPath.
        /// </summary>
        public string JsonFileName
        {
            get
            {
                return string.Format("{0}_{1}_{2}.json", machineid, userid, createtime);
            }
        }
        //用户userid
        public string userid = @"@";
        //平台
        public string devicetype = @"pc";
        //操作系统平台
        public string opsystem = @"windows";
        //操作系统版本号
        public string systemversion;
        //屏幕宽度
        public int screenwidth;
        //屏幕高度
        public int screenheight;
        //CPU内核
        public int processorcount;
        //系统位数
        public string sysbittype;
        //内存页大小
        public int syspagesize;
        //经度
        public string longitude;
        //纬度
        public string latitude;

        public string productid;

        public string productversion;

        //具体数据记录
        public List<StaticsMeta> data;
    }
    public class StaticsMeta
    {
        /// <summary>
        /// Each record is stamped with the current ticks, the lower-cased NetWorkHelper.NetStatus
        /// and the latest ping time.
        /// </summary>
        public StaticsMeta(StaticsMetaType mtype, string sid)
        {
            metatype = mtype;
            eventid = sid;
            timetick = DateTime.Now.Ticks;
            network = NetWorkHelper.NetStatus.ToString().ToLower();
            pingresponsems = NetWorkHelper.PingResponseMs;


            // Only Event ids are parsed. "home_main_list_btn" gives modelid "home", pageid "main"
            // and elementid "btn", and middle parts after the second are not stored. Empty parts
            // are dropped, so "a__b_c" gives a, b, c. Ids with fewer than three parts keep "@".
            if (mtype == StaticsMetaType.Event && !string.IsNullOrEmpty(sid))
            {
                string[] taglist = sid.Trim().Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                if (taglist.Length >= 3)
                {
                    modelid = taglist[0];
                    pageid = taglist[1];
                    elementid = taglist[taglist.Length - 1];
                }

            }


        }
        //时间戳
        public long timetick;

        //指标类型
        public StaticsMetaType metatype;

        //网络状态
        public string network = "off";

        //网络延迟毫秒
        public long pingresponsems = 10;

        //事件ID
        public string eventid = "@";
        //模块ID
        public string modelid = "@";
        //页面ID
        public string pageid = "@";
        //元素ID
        public string elementid = "@";
        //资源类型
        public string resource_module = "@";
        //资源ID
        public string resource_id = "@";
        //停留时长
        public string stay_time = "@";
        //附加数据
        public string jsonStr = "@";
    }

}
