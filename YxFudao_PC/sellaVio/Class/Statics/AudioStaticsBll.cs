/*
 * Records per-second audio traffic figures for one class session as text lines, and uploads that
 * file when the session ends. StartNewAudioSession opens an AuditoStaticsMeta. A one-second timer
 * reads the cumulative counters from FudaoAudioBll, choosing the new or old module, and
 * AuditoStaticsMeta.Add stores the change since the last sample and rewrites the file about every
 * five seconds. CloseCurTimesAudioStatis passes the meta to a background thread, which writes it a
 * last time and uploads it, and clears the current session at once. PushNewAudioStatisToCloud
 * uploads the audio file of an earlier session found in the folder. If fewer than 100 packets have
 * been sent ten ticks into a session, a dialog offers to end the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using sellaVio.Class.KsUpload;
using sellaVio.Class.SystemSetting;
using sellaVio.Class.TeacherFlat;

namespace sellaVio.Class.Statics
{
    public class AudioStaticsBll
    {
        /// <summary>
        /// One tick per second, so curtime counts the seconds sampled in the current session.
        /// </summary>
        private const int TIME_TICK_RUN_THRESH = 1000;

        /// <summary>
        /// Created on first read of Instance. Its constructor starts the timer at that moment.
        /// </summary>
        private static AudioStaticsBll instance = null;
        public static  AudioStaticsBll Instance
        {

            get
            {
                if (instance == null)
                {
                    instance = new AudioStaticsBll();
                   
                }
                return instance;
            }
        }



        //统计时长的计时器
        private System.Timers.Timer staticTicker;

        private AuditoStaticsMeta curWorkingMeta = null;


        /// <summary>
        /// Every read creates the "AudioData" folder under the data root if it is missing.
        /// </summary>
        public string StaticsAudioDataFileSaveRootPath
        {
            get
            {
                string retpath = Path.Combine(SysSettingBll.g_PelrozoDataRootPath, "AudioData");

                if (!Directory.Exists(retpath))
                {
                    FileHelper.CreateDir(retpath);

                }
                return retpath;
            }
        }


        /// <summary>
        /// The timer starts in every build and keeps ticking with no session open; ticks do nothing
        /// until StartNewAudioSession sets curWorkingMeta.
        /// </summary>
        public AudioStaticsBll()
        {
           
            if (staticTicker == null)

            {
                staticTicker = new System.Timers.Timer(TIME_TICK_RUN_THRESH);
                staticTicker.Elapsed += new System.Timers.ElapsedEventHandler(staticTicker_Tick);
                staticTicker.AutoReset = true;
                staticTicker.Enabled = true;
                staticTicker.Start();
            }
        }


        /// <summary>
        /// Set to 1 for the length of a tick. Elapsed events that arrive while a tick is busy do
        /// nothing.
        /// </summary>
        private int inTimer = 0;
        /// <summary>
        /// Reset to 0 by StartNewAudioSession and raised once per sampled tick.
        /// </summary>
        private long curtime = 0;
        private void staticTicker_Tick(object sender, ElapsedEventArgs e)
        {
            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                // Samples only while the open meta's sid matches the current session id. Otherwise
                // the tick does nothing and curtime does not advance.
                if (curWorkingMeta != null && curWorkingMeta.sid == Global.Global.getSessionID())
                {
                    curtime++;

                    long curPackageSendCount = 0;
                    long curPackageReceiveCount = 0;
                    long curBytesSendCount = 0;
                    long curBytesReceiveCount = 0;
                    long curBytesRecordCount = 0;
                    long curBytesPlayCount = 0;

                    // The new and old audio modules expose separate sets of counter getters. Both
                    // give totals counted so far.
                    if (Global.Global.AudioLibModule == Audio.AudioMode.NewModule)
                    {
                        curPackageSendCount = Audio.FudaoAudioBll.getPackageSendCount();
                        curPackageReceiveCount = Audio.FudaoAudioBll.getPackageReceiveCount();
                        curBytesSendCount = Audio.FudaoAudioBll.getBytesSendCount();
                        curBytesReceiveCount = Audio.FudaoAudioBll.getBytesReceiveCount();
                        curBytesRecordCount = Audio.FudaoAudioBll.getBytesRecordCount();
                        curBytesPlayCount = Audio.FudaoAudioBll.getBytesPlayCount();

                    }
                    else
                    {
                        curPackageSendCount = Audio.FudaoAudioBll.getPackageSendCount_Old();
                        curPackageReceiveCount = Audio.FudaoAudioBll.getPackageReceiveCount_Old();
                        curBytesSendCount = Audio.FudaoAudioBll.getBytesSendCount_Old();
                        curBytesReceiveCount = Audio.FudaoAudioBll.getBytesReceiveCount_Old();
                        curBytesRecordCount = Audio.FudaoAudioBll.getBytesRecordCount_Old();
                        curBytesPlayCount = Audio.FudaoAudioBll.getBytesPlayCount_Old();
                    }

                    // Passes cumulative totals. Add turns them into per-second differences.
                    curWorkingMeta.Add(curPackageSendCount, curPackageReceiveCount, curBytesSendCount, curBytesReceiveCount, curBytesRecordCount, curBytesPlayCount);

                    // Runs only on the tenth sampled tick and compares the total packets sent so
                    // far: 95 opens the alert, 100 or more does not. ShowDialog blocks this timer
                    // thread, so inTimer stays 1 and later ticks do nothing until the dialog
                    // closes.
                    if (10 == curtime && 100 > curPackageSendCount)//一定时间内，数据包发送太少，说明录音出错
                    {
                        Global.Global.g_frmAlert = new FrmAlert(AlertType.YesOrNo, "结束辅导", "启动录音失败(-10000), 请重启电脑后重试", "确认结束", "取消");

                        // Confirming sets g_sendClosedCmd and sends a FinishClassroom command with
                        // reason AudioError and audioError -1000.
                        Global.Global.g_frmAlert.YesHandler += new EventHandler((Object obj, EventArgs args) =>
                        {
                            Global.Global.g_sendClosedCmd = true;
                            Fudaocmd.FinishClassroom snappingMsg = new Fudaocmd.FinishClassroom();
                            snappingMsg.reason = Fudaocmd.FinishClassroom.Reason.AudioError;
                            snappingMsg.audioError = -1000;
                            ReWriteTCP.FudaoServiceManager.Instance.SendMsgDirectly(ReWriteTCP.FudaoServiceCommand.GetFinishClassroomCmdBytes(snappingMsg));
                        });
                        // Cancelling does nothing more. The check does not run again, because
                        // curtime has passed 10.
                        Global.Global.g_frmAlert.NoHandler += new EventHandler((Object obj, EventArgs args) =>
                        {

                        });
                        Global.Global.g_frmAlert.ShowDialog();
                    }
                }
                Interlocked.Exchange(ref inTimer, 0);
            }
        }


        /// <summary>
        /// 开始一次上课
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="ut"></param>
        public void StartNewAudioSession(string sid, UserType ut)
        {

            // Sessions with the id "test" are never recorded.
            if (sid == @"test")
            {
                return;
            }
            // A start while a session is still open is ignored, so the first sid and its counters
            // stay.
            if (curWorkingMeta == null)
            {
                curWorkingMeta = new AuditoStaticsMeta(sid, ut);
                curtime = 0;




                // The file is named <sid>.txt, which PushNewAudioStatisToCloud later rebuilds from
                // a sid.
                curWorkingMeta.LocalSaveFullPath = Path.Combine(StaticsAudioDataFileSaveRootPath, sid + ".txt");
            }


        }



        //结束音频数据上传
        public void CloseCurTimesAudioStatis()
        {
            if (curWorkingMeta != null)
            {
                // Held in a local so the upload thread keeps this meta after curWorkingMeta is
                // cleared below.
                AuditoStaticsMeta tmpmeta = curWorkingMeta;
                Thread uploadThread = new Thread((object s) =>
                {
                    // Writes the full list, including records added since the last five-second
                    // write.
                    FileHelper.WriteDataToTxtFile(tmpmeta.recordlist, tmpmeta.LocalSaveFullPath);
                    // With no config for the "fudaolog/" prefix, the file stays on disk only.
                    KsConfig ksconfig = KsManagerBll.GetKsConfig("fudaolog/");
                    if (ksconfig != null)
                    {
                        // The key is built from Global.utype at upload time, not from the meta's
                        // curUtype.
                        string uploadkskey = tmpmeta.UploadKsKey;
                        if (File.Exists(tmpmeta.LocalSaveFullPath))
                        {
                            bool result = KsManagerBll.UploadFileByHttpDirectly(ksconfig, tmpmeta.LocalSaveFullPath, uploadkskey, tmpmeta.sid + ".txt");
                            if (result)
                            {
                                LogManager.WriteInfo("断开连线，音频数据上传金山云成功...");
                                Console.WriteLine(string.Format("sessionID = {0},断开连线，音频数据上传金山云成功...", Global.Global.getSessionID()));
                            }
                            else
                            {
                                LogManager.WriteInfo("断开连线，音频数据上传金山云失败！！！");
                                Console.WriteLine(string.Format("sessionID = {0},断开连线，音频数据上传金山云失败！！！", Global.Global.getSessionID()));
                            }
                        }
                    }


                });
                uploadThread.Start();
                // Cleared straight away, so a new session can start while the upload is still
                // running.
                curWorkingMeta = null;
            }


        }

        /// <summary>
        /// 上传老sessionid的
        /// </summary>
        public void PushNewAudioStatisToCloud()
        {
            // Fetched on the calling thread. The upload itself runs on a new thread.
            KsConfig ksconfig = KsManagerBll.GetKsConfig("fudaolog/");
            string sid = null;
            string fileKey = null;
            AuditoStaticsMeta curmeta = new AuditoStaticsMeta();

            // FileHelper chooses the sid from the folder, and the path is built as <sid>.txt,
            // matching StartNewAudioSession.
            sid = FileHelper.GetNewAudioFilesInDir(StaticsAudioDataFileSaveRootPath);
            fileKey = string.Format("fudaolog/{0}/audiostatus/{1}", sid, (Global.Global.utype == UserType.teacher) ? "teacher" : "student");

            string filefullPath = Path.Combine(StaticsAudioDataFileSaveRootPath, sid + ".txt");
            if (filefullPath == null)
            {

                return;
            }


            Thread uploadThread = new Thread((object s) =>
            {
                if (ksconfig != null)
                {

                    // The upload runs only if the file exists, and the file is kept afterwards.
                    if (File.Exists(filefullPath) && fileKey != null)
                    {

                        bool result = KsManagerBll.UploadFileByHttpDirectly(ksconfig, filefullPath, fileKey, sid + ".txt");
                        if (result)
                        {
                            LogManager.WriteInfo("断开连线，音频数据上传金山云成功...");
                            Console.WriteLine(string.Format("课程sessionID = {0},断开连线，音频数据上传金山云成功...", sid));
                        }
                        else
                        {
                            LogManager.WriteInfo("断开连线，音频数据上传金山云失败！！！");
                            Console.WriteLine(string.Format("课程sessionID = {0},断开连线，音频数据上传金山云失败！！！", sid));
                        }
                    }
                }


            });
            uploadThread.Start();





        }
    }

    /// <summary>
    /// 一次上课的音频统计数据
    /// </summary>
    public class AuditoStaticsMeta
    {
        /// <summary>
        /// Last cumulative totals seen. They start at 0, so the first Add records the full totals
        /// as its difference.
        /// </summary>
        public long packageSendCount;
        public long packageReceiveCount;
        public long bytesSendCount;
        public long bytesReceiveCount;
        public long bytesRecordCount;
        public long bytesPlayCount;

        //每秒一条的记录
        public List<string> recordlist;

        /// <summary>
        /// Set by StartNewAudioSession. Add writes to this path.
        /// </summary>
        public string LocalSaveFullPath = "";

        /// <summary>
        /// Starts at construction, so the first write happens once more than five seconds have
        /// passed after the meta was created.
        /// </summary>
        private DateTime lastSaveTime = DateTime.Now;

        public string sid = "";

        public UserType curUtype = UserType.teacher;

        /// <summary>
        /// Leaves recordlist null and sid empty. Only the two-argument constructor creates the list
        /// that Add appends to.
        /// </summary>
        public AuditoStaticsMeta()
        {
        }

        public AuditoStaticsMeta(string sessionid, UserType ut)
        {
            recordlist = new List<string>();
            curUtype = ut;
            sid = sessionid;
        }

        /// <summary>
        /// For example "fudaolog/&lt;sid&gt;/audiostatus/teacher". Any user type other than teacher
        /// maps to "student".
        /// </summary>
        public string UploadKsKey
        {
            get
            {
                return string.Format("fudaolog/{0}/audiostatus/{1}", sid, (Global.Global.utype == UserType.teacher) ? "teacher" : "student");
            }
        }

        /// <summary>
        /// 添加一条记录，记录与上次累计值的差
        /// </summary>
        public void Add(long psend, long preceive, long bsend, long breceive, long brecord, long bplay)
        {
            // Each difference is the new total minus the stored one. For example, bytes sent going
            // from 1000 to 1640 records 640.
            long diffPackageSend = psend - packageSendCount;
            long diffPackageReceive = preceive - packageReceiveCount;
            long diffBytesSend = bsend - bytesSendCount;
            long diffBytesReceive = breceive - bytesReceiveCount;
            long diffBytesRecord = brecord - bytesRecordCount;
            long diffBytesPlay = bplay - bytesPlayCount;

            packageSendCount = psend;
            packageReceiveCount = preceive;
            bytesSendCount = bsend;
            bytesReceiveCount = breceive;
            bytesRecordCount = brecord;
            bytesPlayCount = bplay;

            StringBuilder line = new StringBuilder();
            // The field order is bytes recorded, bytes sent, packets sent, bytes played, bytes
            // received and packets received, each followed by a space.
            line.Append(diffBytesRecord).Append(" ").Append(diffBytesSend).Append(" ").Append(diffPackageSend).Append(" ").Append(diffBytesPlay).Append(" ").Append(diffBytesReceive).Append(" ").Append(diffPackageReceive).Append(" ");
            recordlist.Add(line.ToString());

            //每5秒写一次文件
            double passedMs = TimeHelper.GetTwoTimeDiffMS(lastSaveTime, DateTime.Now);
            double saveThresholdMs = 5000;
            // Strictly greater than 5000 ms. With one-second ticks, the write usually lands on
            // about every sixth call.
            if (passedMs > saveThresholdMs)
            {
                lastSaveTime = DateTime.Now;
                // Rewrites the whole list each time, so the file always holds every record of the
                // session so far.
                FileHelper.WriteDataToTxtFile(recordlist, LocalSaveFullPath);
            }
        }
    }




}
