/*
 * Runs a microphone-and-playback check in a paged view, turning view events into audio test calls
 * and RTC test callbacks into page changes. The constructor registers the RTC listener at once.
 * ShowDetector starts a 45-second audio test, and the view's start event resets the stored results
 * before starting a 30-second one. The start-record and start-play callbacks switch which volume
 * feeds the view's bar. Exit and Sure both stop the test and unregister, then raise NOEvent or
 * OKEvent, and the report pages show the heard flag and network quality kept in lastDetectResult.
 */
using System.Collections.Generic;
using AgoraClrLibrary;
using TalveLix.Log;
using FenvaTix.Core.RTC;
using static FenvaTix.Core.LorroRo;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 检测结果
    /// </summary>
    internal class DetectResult
    {
        /// <summary>
        /// 是否听到声音
        /// </summary>
        public bool isheared = false;
        /// <summary>
        /// 网络质量
        /// </summary>
        public int netQuality = 0;
        /// <summary>
        /// 网络Ping值
        /// </summary>
        public float netPing = (float)0.0;
    }

    public class DeviceDetectorPresenter : RTCTestListener
    {
        /// <summary>
        /// 检测OKHandler
        /// </summary>
        public delegate void OKHandler();
        /// <summary>
        /// OK事件
        /// </summary>
        public event OKHandler OKEvent;

        /// <summary>
        /// 检测NOHandler
        /// </summary>
        public delegate void NOHandler();
        /// <summary>
        /// NO事件
        /// </summary>
        public event NOHandler NOEvent;


        /// <summary>
        /// 检测设备UI
        /// </summary>
        private IDetector detectorView;
        
        /// <summary>
        /// Only handed to the view when it is created.
        /// </summary>
        private DetectSite detectSite;

        /// <summary>
        /// 是否返回检测结果
        /// </summary>
        private bool isReturnResult = false;

        /// <summary>
        /// 最后一次检测到的结果
        /// </summary>
        private DetectResult lastDetectResult = new DetectResult();
        /// <summary>
        /// 是否需要设置声音值
        /// </summary>
        private bool isNeedSetVolume = false;
        /// <summary>
        /// 是否现在检测录音音效
        /// </summary>
        private bool isNowRecord = true;
        /// <summary>
        /// The listener is added here, before any test is started, and is removed only by the exit
        /// and sure handlers.
        /// </summary>
        public DeviceDetectorPresenter(DetectSite site)
        {
            detectSite = site;
            detectorView = new DeviceDetection(site);
            detectorView.DetectorStartEvent += detectorView_DetectorStartEvent;
            detectorView.DetectorExitEvent += detectorView_DetectorExitEvent;
            detectorView.DetectorSureEvent += detectorView_DetectorSureEvent;
            detectorView.DetectorReportEvent += detectorView_DetectorReportEvent;
            detectorView.DetectorReturnEvent += detectorView_DetectorReturnEvent;
            detectorView.TickFinishEvent += detectorView_FinishTickEvent;
            detectorView.WaitTimeoutEvent += detectorView_WaitTimeoutEvent;
            Test().AddRTCTestListener(this);
        }

   
        /// <summary>
        /// 显示检测UI
        /// </summary>
        public void ShowDetector()
        {
            // Re-enables the volume bar in case a previous report turned it off.
            isNeedSetVolume = true;
            detectorView.ShowWaitingPage();
            // The first run lasts 45,000 ms; reruns from the view's start event use 30,000 ms.
            Test().StartAudioTest(45000);
            detectorView.ShowDetector();
        }


        /// <summary>
        /// When the view's countdown ends, the finish page appears if playback was reached;
        /// otherwise the report page appears with the current results and a true final flag.
        /// </summary>
        private void detectorView_FinishTickEvent()
        {
            Test().StopAudioTest();
            if (isReturnResult)
            {
                detectorView.ShowFinishDetectPage();
            }
            else
            {
                detectorView.ShowDetectReportPage(lastDetectResult.isheared, lastDetectResult.netQuality, true);
            }
        }

        private void detectorView_WaitTimeoutEvent()
        {
            // Shown with the same true flag as a countdown that ended before playback.
            detectorView.ShowDetectReportPage(lastDetectResult.isheared, lastDetectResult.netQuality, true);
            Test().StopAudioTest();
        }

        /// <summary>
        /// Resets the heard flag, network quality and page flags for a fresh run; netPing is kept.
        /// </summary>
        private void detectorView_DetectorStartEvent()
        {
            isNeedSetVolume = true;
            isNowRecord = true;
            isReturnResult = false;
            lastDetectResult.isheared = false;
            lastDetectResult.netQuality = 0;
            detectorView.ShowWaitingPage();
            Test().StartAudioTest(30000);
        }

       
        private void detectorView_DetectorExitEvent()
        {
            Test().StopAudioTest();
            Test().RemoveRTCTestListener(this);
            if (NOEvent != null)
            {
                // NOEvent is raised only after the test has stopped and the listener has been
                // removed.
                NOEvent();
            }
        }

        private void detectorView_DetectorSureEvent()
        {
            Test().StopAudioTest();
            Test().RemoveRTCTestListener(this);
            if (OKEvent != null)
            {
                OKEvent();
            }
        }

        /// <summary>
        /// The user's heard or not-heard answer; turning off isNeedSetVolume keeps late volume
        /// callbacks from moving the bar on the report page.
        /// </summary>
        private void detectorView_DetectorReportEvent(bool isheared)
        {
            isNeedSetVolume = false;
            Test().StopAudioTest();
            lastDetectResult.isheared = isheared;
            detectorView.ShowDetectReportPage(lastDetectResult.isheared,lastDetectResult.netQuality,false);
        }

        
        private void detectorView_DetectorReturnEvent()
        {
            // Shows the same report again with the stored results and a false final flag.
            detectorView.ShowDetectReportPage(lastDetectResult.isheared, lastDetectResult.netQuality,false);
        }

        public void OnRTCTestStartRecord()
        {
            isNowRecord = true;
            detectorView.ShowDetectingPage();
        }

        /// <summary>
        /// Reaching playback marks a result as available and sets netQuality to 3; a later nonzero
        /// quality callback replaces that value.
        /// </summary>
        public void OnRTCTestStartPlay()
        {
            detectorView.ShowFinishDetectPage();
            isNowRecord = false;
            isReturnResult = true;
            lastDetectResult.netQuality = 3;
        }

        public void OnRTCTestRecordingVolume(uint volume)
        {
            // Recording volume moves the bar only before playback starts, and only while the bar
            // is enabled.
            if (isNeedSetVolume &&  isNowRecord)
            {
                detectorView.SetVolume(volume);
            }
        }

        public void OnRTCTestPlayingVolume(uint volume)
        {
            if (isNeedSetVolume && !isNowRecord)
            {
                detectorView.SetVolume(volume);
            }
        }

        public void OnRTCTestLastmileQuality(int type)
        {
            // Zero is skipped, so netQuality keeps its last known value, or its reset value of 0.
            if (type != 0)
            {
                lastDetectResult.netQuality = (int)type;
            }
        }

        public void OnRTCTestLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
            // An rtt of 0 is skipped and the previous ping is kept.
            if (lastmileProbeResult.rtt != 0)
            {
                lastDetectResult.netPing = lastmileProbeResult.rtt;
            }
        }

        public void OnRTCTestTestError(int reason)
        {
            // Stops the audio test and shows the numeric reason as text on the error page.
            Test().StopAudioTest();
            detectorView.ShowDetectErrorPage(reason.ToString());
        }

        public void OnRTCTestTestCompalted()
        {
            // Returns the bar to zero when the test completes.
            detectorView.SetVolume(0);
        }

        public void onRTCTestAudioPlaybackDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            
        }

        public void onRTCTestAuidoRecordingDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {

        }

        public void onRTCTestVideoDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {

        }
    }
}
