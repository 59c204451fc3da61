using System;
using System.ComponentModel;
using System.Management;
using TalveLix.Log;
using YxFudao_PC;

namespace sellaVio.Class.Audio
{
    /// <summary>
    /// Process-wide audio controller. It picks the new or old native library from
    /// Global.AudioLibModule and tracks whether the channel is running.
    /// </summary>
    public class AudioMananger:IDisposable
    {
        private static AudioMananger _intance = null;
        private int AudioErrorCode;
        // Counts the starts that set Working, so a shutdown's worker can tell a later start.
        private volatile int workingCount;
        /// <summary>
        /// Lazy creation is not locked, so two threads reading this at the same time could build
        /// two instances.
        /// </summary>
        public static AudioMananger Instance
        {
            get
            {
                if (_intance == null)
                {
                    _intance = new AudioMananger();
                }
                return _intance;
            }
        }

        public AudioStatus AudioRunningStatus { get; set; }

        /// <summary>
        // 启动音频
        /// </summary>
        /// <returns></returns>
        public bool StartAudio(string server,int port, int audio_sid, int usertype, ref int errcode)
        {
            // Picks a local port in the range 1047 to 6046. For example, Next() returning 12345
            // gives 1047 + 2345 = 3392.
            int local_port = 1047 + new Random().Next() % 5000;
            if (Global.AudioLibModule == AudioMode.NewModule)
            {
                // Before the new library starts, a running channel is stopped through the old
                // library's calls.
                if (this.AudioRunningStatus == AudioStatus.Working)
                {
                    FudaoAudioBll.StopAudioOld();
                    FudaoAudioBll.pelrozo_shut_downOld();
                }
                AudioErrorCode = FudaoAudioBll.StartAudio(server, port, local_port, audio_sid, usertype);
                if (AudioErrorCode != 0)
                {
                    errcode = AudioErrorCode;
                    return false;
                }
                FudaoAudioBll.setraiseVolume(true);
                this.workingCount++;
                this.AudioRunningStatus = AudioStatus.Working;
                Console.WriteLine("新版本音频NewModule启动...");
            }
            else if (Global.AudioLibModule == AudioMode.OldModule)
            {
                
                if (this.AudioRunningStatus == AudioStatus.Working)
                {
                    FudaoAudioBll.StopAudio();
                }

                // The old path binds local_port + 10, which can reach 6056.
                bool startresult = FudaoAudioBll.StartAudio_Old(server, port, local_port + 10, audio_sid, usertype);
                if (startresult)
                {
                    // Must run after the channel is set and before the service starts. The value 1
                    // pairs one data packet with one correction packet, matching the server.
                    FudaoAudioBll.pelrozo_set_fec_length(1); //这里要与服务器匹配，默认是1个数据包跟1个纠错包，

                    AudioErrorCode = FudaoAudioBll.pelrozo_start_sevice();
                    if (AudioErrorCode == 0)
                    {
                        this.workingCount++;
                        this.AudioRunningStatus = AudioStatus.Working;
                        LogManager.WriteInfo("FudaoAudioBll.pelrozo_start_sevice启动音频成功");
                        return true;
                    }
                    else
                    {
                        LogManager.WriteInfo("FudaoAudioBll.pelrozo_start_sevice启动音频失败");
                        errcode = AudioErrorCode;
                    }
                }
                else
                {
                    // -1 marks a failure of StartAudio_Old itself, as opposed to a nonzero code
                    // from pelrozo_start_sevice.
                    errcode = -1; //-1为FudaoAudioBll.StartAudio_Old启动失败
                }

                Console.WriteLine(string.Format("旧版音频启动错误码：{0}",errcode));
                return false;
            }
            // Reached after a successful new-path start (StartAudio returned 0, as the old
            // library's pelrozo_start_sevice does on success); errcode is left untouched then.
            return true;
        }

        /// <summary>
        // 关闭音频
        /// </summary>
        /// <returns></returns>
        public void ShutDownAudio()
        {
            // Stopping runs on a background thread, so AudioRunningStatus stays Working until the
            // worker finishes. A start issued straight after a shutdown can still see Working; the
            // worker then leaves the newly started channel and its Working status alone.
            int shutDownWorkingCount = this.workingCount;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, r) => {
                if (this.AudioRunningStatus == AudioStatus.Working && shutDownWorkingCount == this.workingCount)
                {
                    if (Global.AudioLibModule == AudioMode.NewModule)
                    {
                        FudaoAudioBll.StopAudio();
                        Console.WriteLine("新版本音频NewModule停止");
                    }
                    else if (Global.AudioLibModule == AudioMode.OldModule)
                    {
                        FudaoAudioBll.StopAudioOld();
                        FudaoAudioBll.pelrozo_shut_downOld();
                        Console.WriteLine("旧版本音频OldModule停止");
                    }
                }
                // Set to Available even when nothing was running, so the state ends idle unless a
                // start has succeeded since this shutdown.
                if (shutDownWorkingCount == this.workingCount)
                {
                    this.AudioRunningStatus = AudioStatus.Available;
                }
            };
            worker.RunWorkerAsync();
        }


        public void Dispose()
        {
            if (AudioRunningStatus == AudioStatus.Working)
            {
                this.ShutDownAudio();
            }
        }
    }

}
