/*
 * Collects RTC quality samples as QosEntity records in a shared list and uploads them in batches
 * on a timer. Each Save method stamps a record with the current time, the user name and the
 * session id as channel. It wraps the converted stats as the payload and appends the record under
 * a lock on the list. The timer, started by Open, runs on a thread-pool thread, takes everything
 * gathered so far, empties the list and sends the JSON through the file uploader. Local and remote
 * volumes are not recorded when reported; only the latest value is held, and it is written out on
 * each network-quality report.
 */
using AgoraClrLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using WhiteBoardDll;
using ValvadorJsonHelper = YxFudao_PC.UtilityHelper.JsonHelper;

namespace FenvaTix.Core.Classroom.QosReport
{
    class QosReportImpl : QosReport
    {
        /// <summary>
        /// Timer period in milliseconds, as System.Timers.Timer takes it.
        /// </summary>
        private int intervalTime;
        /// <summary>
        /// Set by Open so a second Open does not start the timer again; Close checks it before
        /// stopping.
        /// </summary>
        private bool isStart;
        private System.Timers.Timer tickTime;
        private IFileUploader fileUploader;

        private int sessionId;
        private string userName;

        /// <summary>
        /// Records gathered since the last tick. The list object itself is the lock for every add
        /// and for the tick's drain, because ticks run on a thread-pool thread while Save methods
        /// may run on other threads.
        /// </summary>
        private List<QosEntity> qosList = new List<QosEntity>();
        /// <summary>
        /// Latest volume levels, volatile because the setters and the network-quality flush may run
        /// on different threads. Each value is replaced, not summed, so only the last one before a
        /// flush is kept, and 0 is written if none arrived.
        /// </summary>
        private volatile uint localVolume;
        private volatile uint remoteVolume;

        public QosReportImpl(int time, int sessionId, string username, IFileUploader fileUploader)
        {
            this.intervalTime = time;
            this.fileUploader = fileUploader;
            intervalTime = time;
            this.sessionId = sessionId;
            this.userName = username;

            // The timer is created disabled, so ticks begin only when Open is called.
            if (null == tickTime)
            {
                tickTime = new System.Timers.Timer(intervalTime);
                tickTime.Elapsed += new System.Timers.ElapsedEventHandler(staticTicker_Tick);//到达时间的时候执行事件；
                tickTime.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
                tickTime.Enabled = false;//是否执行System.Timers.Timer.Elapsed事件;
            }
        }

        /// <summary>
        /// Drains the list under the lock into a fresh list, then serializes and uploads outside
        /// the lock so Save calls are not held up by the upload. An upload runs on every tick, also
        /// when nothing was collected.
        /// </summary>
        void staticTicker_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            List<QosEntity> collectList = new List<QosEntity>();

            lock (qosList)
            {
                int count = qosList.Count;
                foreach(QosEntity entity in qosList)
                {
                    collectList.Add(entity);
                }
                qosList.Clear();
            }

            string value = ValvadorJsonHelper.SerializeObject(collectList);
            fileUploader.UploadRTCLog(value);
            collectList.Clear();
        }

        /// <summary>
        /// Enabling the timer starts periodic uploads; records saved before Open stay in the list
        /// until the first tick.
        /// </summary>
        public void Open()
        {
            if (!isStart)
            {
                tickTime.Start();
                isStart = !isStart;

                FenvaTixStaticLog.Log("qos start");
            }
        }

        /// <summary>
        /// Stops and releases the timer and unhooks the handler; records still in the list are not
        /// uploaded here.
        /// </summary>
        public void Close()
        {
            if(isStart)
            {
                tickTime.Stop();
                tickTime.Close();
                tickTime.Elapsed -= new System.Timers.ElapsedEventHandler(staticTicker_Tick);
                FenvaTixStaticLog.Log("qos stop");
            }
        }

        /// <summary>
        /// Copies the five fields the report keeps from the engine's remote audio stats into a
        /// QosRemoteAudioStats payload.
        /// </summary>
        public void SaveRemoteAudioStats(ClrRemoteAudioStats audioStats)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.RemoteAudioStats;
            entity.username = userName;
            entity.channel = sessionId;

            QosRemoteAudioStats remoteAudioStats = new QosRemoteAudioStats();

            remoteAudioStats.jitterBufferDelay = audioStats.jitterBufferDelay;
            remoteAudioStats.audioLossRate = audioStats.audioLossRate;
            remoteAudioStats.quality = audioStats.quality;
            remoteAudioStats.networkTransportDelay = audioStats.networkTransportDelay;
            remoteAudioStats.uid = audioStats.uid;

            entity.detailEvent = remoteAudioStats;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }
        /// <summary>
        /// Besides its own record, each network-quality report flushes the held local and remote
        /// volumes as two more records and resets both to 0, so volume samples appear at the rate
        /// of these reports. Example: volumes 120 and 40 reported before a call give three records
        /// (quality, local 120, remote 40); a second call with no new volumes adds local 0 and
        /// remote 0.
        /// </summary>
        public void SaveNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.NetworkQuality;
            entity.username = userName;
            entity.channel = sessionId;

            QosNetworkQuality networkQuality = new QosNetworkQuality();
            networkQuality.uid = uid;
            networkQuality.txQuality = txQuality;
            networkQuality.rxQuality = rxQuality;

            entity.detailEvent = networkQuality;

            lock (qosList)
            {
                qosList.Add(entity);
            }

            saveAudioVolume(localVolume);
            localVolume = 0;

            saveRemoteAudioVolume(remoteVolume);
            remoteVolume = 0;
        }

        /// <summary>
        /// Numeric stats are copied into QosRtcStats; duration, byte counts and user count are cast
        /// to int.
        /// </summary>
        public void SaveRtcStats(RtcStats rawStats)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.RtcStats;
            entity.username = userName;
            entity.channel = sessionId;

            QosRtcStats rtcStats = new QosRtcStats();
            rtcStats.cpuAppUsage = rawStats.cpuAppUsage;
            rtcStats.cpuTotalUsage = rawStats.cpuTotalUsage;
            rtcStats.duration = (int)rawStats.duration;
            rtcStats.rxAudioKBitRate = rawStats.rxAudioKBitRate;
            rtcStats.txAudioKBitRate = rawStats.txAudioKBitRate;
            rtcStats.rxBytes = (int)rawStats.rxBytes;
            rtcStats.txBytes = (int)rawStats.txBytes;
            rtcStats.rxKBitRate = rawStats.rxKBitRate;
            rtcStats.txKBitRate = rawStats.txKBitRate;
            rtcStats.rxVideoKBitRate = rawStats.rxVideoKBitRate;
            rtcStats.txVideoKBitRate = rawStats.txVideoKBitRate;
            rtcStats.userCount = (int)rawStats.userCount;

            entity.detailEvent = rtcStats;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }

        public void SaveLastmileQuality(int rawQuality)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.LastmileQuality;
            entity.username = userName;
            entity.channel = sessionId;

            QosLastmileQuality lastmile = new QosLastmileQuality();
            lastmile.quality = rawQuality;

            entity.detailEvent = lastmile;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }

        /// <summary>
        /// Stores the probe's rtt, state and both link reports as the payload.
        /// </summary>
        public void SaveLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.LastmileQuality;
            entity.username = userName;
            entity.channel = sessionId;

            QosClrLastmileProbeResult result = new QosClrLastmileProbeResult();
            result.downlinkReport = lastmileProbeResult.downlinkReport;
            result.rtt = lastmileProbeResult.rtt;
            result.state = lastmileProbeResult.state;
            result.uplinkReport = lastmileProbeResult.uplinkReport;

            entity.detailEvent = result;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }

        public void SaveRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.RemoteAudioTransportStats;
            entity.username = userName;
            entity.channel = sessionId;

            QosRemoteAudioTransportStats remoteStats = new QosRemoteAudioTransportStats();
            remoteStats.uid = uid;
            remoteStats.delay = delay;
            remoteStats.lost = lost;
            remoteStats.rxKBitRate = rxKBitRate;

            entity.detailEvent = remoteStats;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }

        /// <summary>
        /// Only holds the value; it becomes a record at the next SaveNetworkQuality.
        /// </summary>
        public void SaveAudioVolume(uint volume)
        {
            localVolume = volume;
        }

        /// <summary>
        /// Builds the local-volume record, clamping the volume to 0..255 first.
        /// </summary>
        private void saveAudioVolume(uint volume)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.LocalAudioVolume;
            entity.username = userName;
            entity.channel = sessionId;

            QosAudioVolume audioVolume = new QosAudioVolume();
            audioVolume.volume = CheckAudioVolume((int)volume);

            entity.detailEvent = audioVolume;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }

        /// <summary>
        /// Clamps to 0..255. A uint above int.MaxValue turns negative in the caller's cast and so
        /// becomes 0; 300 becomes 255; 128 stays 128.
        /// </summary>
        private int CheckAudioVolume(int volume)
        {
            int result = 0;
            if (volume < 0)
            {
                result = 0;
            }
            else if (volume > 255)
            {
                result = 255;
            }
            else
            {
                result = volume;
            }
            return result;
        }

        /// <summary>
        /// Same as SaveAudioVolume, for the remote level.
        /// </summary>
        public void SaveRemoteAudioVolume(uint volume)
        {
            remoteVolume = volume;
        }

        /// <summary>
        /// Builds the remote-volume record the same way as the local one, with the
        /// RemoteAudioVolume type.
        /// </summary>
        public void saveRemoteAudioVolume(uint volume)
        {
            QosEntity entity = new QosEntity();
            entity.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            entity.type = Qostype.RemoteAudioVolume;
            entity.username = userName;
            entity.channel = sessionId;

            QosAudioVolume audioVolume = new QosAudioVolume();
            audioVolume.volume = CheckAudioVolume((int)volume);

            entity.detailEvent = audioVolume;

            lock (qosList)
            {
                qosList.Add(entity);
            }
        }
    }
}
