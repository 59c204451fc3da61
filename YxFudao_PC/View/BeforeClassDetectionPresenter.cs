// Stands in for the missing presenter of BeforeClassDetection (the pre-class device check), written
// from its view (BeforeClassDetectionView, the DetectionState steps) and from its neighbour
// DeviceDetectionFrmPresenter: it runs the steps network, speaker, microphone (echo test) and
// camera one after the other with the core's RTC test (LorroRo.Test()).
using System;
using System.Collections.Generic;
using System.Timers;
using AgoraClrLibrary;
using FenvaTix.Core.RTC;
using TalveLix.Log;
using static FenvaTix.Core.LorroRo;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 课前检测presenter
    /// </summary>
    public class BeforeClassDetectionPresenter : RTCTestListener
    {
        private BeforeClassDetectionView view;
        private DetectionState state = DetectionState.Stop;

        /// <summary>
        /// Ten-second timeout, used for the network step and for connecting the echo test of the
        /// microphone step. Elapsed runs on a thread-pool thread; the two fail hints it calls
        /// marshal to the UI thread themselves.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// -1 until the first quality callback arrives.
        /// </summary>
        private int quality = -1;
        private string loudspeakDevicePath = "test2.mp3";
        private string loudspeakDeviceID = "";
        private string videoDeviceID = "";
        private const int AudioTestTimeout = 30000;

        public BeforeClassDetectionPresenter()
        {
            timer = new Timer(1000 * 10);
            timer.AutoReset = false;
            timer.Enabled = false;
            timer.Elapsed += AlertTimeout;
        }

        public void SetBeforeClassDetectionView(BeforeClassDetectionView view)
        {
            this.view = view;
            view.onAudioPlaybackResultEvent += View_onAudioPlaybackResultEvent;
            view.onAudioRecordingResultEvent += View_onAudioRecordingResultEvent;
            view.onVideoResultEvent += View_onVideoResultEvent;
            view.onVideoIgnoreEvent += View_onVideoIgnoreEvent;
            view.onExitDetectEvent += View_onExitDetectEvent;
        }

        /// <summary>
        /// 开始检测：注册声网测试监听，获取设备，开始网络检测
        /// </summary>
        public void Start()
        {
            Test().AddRTCTestListener(this);
            // The device tests only accept ids from this enumeration; the lists come back through
            // the onRTCTest*DeviceInfo callbacks.
            Test().GetDeviceInfo();

            state = DetectionState.Network;
            quality = -1;
            view.StartNetworkTest();
            timer.Start();
            Test().StartNetworkTest();
            LogManager.WriteInfo("【课前检测】网络检测开始");
        }

        /// <summary>
        /// 停止检测：关闭定时器和所有测试，注销声网测试监听
        /// </summary>
        public void Stop()
        {
            state = DetectionState.Stop;
            timer.Stop();
            Test().StopNetworkTest();
            Test().StopAudioTest();
            Test().StopAuidoPlayBackDeviceTest();
            Test().StopVideoDeviceTest();
            Test().RemoveRTCTestListener(this);
        }

        private void AlertTimeout(object source, ElapsedEventArgs e)
        {
            if (state == DetectionState.Network)
            {
                Test().StopNetworkTest();
                LogManager.WriteInfo("【课前检测】网络检测超时");
                view.ShowNetworkTestFailHint();
            }
            else if (state == DetectionState.AudioRecording)
            {
                // The echo test did not start recording in time: the link failed, not the device.
                Test().StopAudioTest();
                LogManager.WriteInfo("【课前检测】麦克风检测连接超时");
                view.ShowAudioRecordingDevTestFailHint(true);
            }
        }

        private void StartAudioPlaybackTest()
        {
            state = DetectionState.AudioPlayback;
            view.StartAudioPlaybackDevTest();
            Test().StartAuidoPlayBackDeviceTest(loudspeakDeviceID, loudspeakDevicePath);
            LogManager.WriteInfo("【课前检测】扬声器检测开始");
        }

        private void StartAudioRecordingTest()
        {
            state = DetectionState.AudioRecording;
            view.StartAudioRecordingLink();
            timer.Start();
            Test().StartAudioTest(AudioTestTimeout);
            LogManager.WriteInfo("【课前检测】麦克风检测开始");
        }

        private void StartVideoTest()
        {
            state = DetectionState.Video;
            view.StartVideoDevTest();
            Test().StartVideoDeviceTest(videoDeviceID, view.getVideoCanavs());
            LogManager.WriteInfo("【课前检测】摄像头检测开始");
        }

        private void FinishDetect(bool isIgnoreVideoTest)
        {
            Stop();
            state = DetectionState.Success;
            LogManager.WriteInfo(string.Format("【课前检测】检测完成，忽略摄像头:{0}", isIgnoreVideoTest));
            view.StartEnterClass(isIgnoreVideoTest);
        }

        #region 界面事件
        private void View_onAudioPlaybackResultEvent(bool isheared)
        {
            Test().StopAuidoPlayBackDeviceTest();
            if (isheared)
            {
                StartAudioRecordingTest();
            }
            else
            {
                LogManager.WriteInfo("【课前检测】扬声器检测失败");
                view.ShowtAudioPlaybackDevTestFailHint();
            }
        }

        private void View_onAudioRecordingResultEvent(bool isheared)
        {
            timer.Stop();
            Test().StopAudioTest();
            if (isheared)
            {
                StartVideoTest();
            }
            else
            {
                LogManager.WriteInfo("【课前检测】麦克风检测失败");
                view.ShowAudioRecordingDevTestFailHint(false);
            }
        }

        private void View_onVideoResultEvent(bool isheard)
        {
            if (isheard)
            {
                FinishDetect(false);
            }
            else
            {
                // The preview keeps running so the user can fix the camera and answer again, or
                // ignore the camera.
                LogManager.WriteInfo("【课前检测】摄像头检测失败");
                view.ShowVideoDevTestFailHint();
            }
        }

        private void View_onVideoIgnoreEvent()
        {
            FinishDetect(true);
        }

        private void View_onExitDetectEvent(bool isSkip)
        {
            Stop();
            view.StopEnterClass(isSkip);
        }
        #endregion

        #region 声网测试回调
        public void onRTCTestAudioPlaybackDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            // The first enumerated device is tested; an empty list leaves the id empty and the
            // speaker test then plays nothing.
            if (deviceInfo != null && deviceInfo.Count > 0)
            {
                loudspeakDeviceID = deviceInfo[0].Key;
            }
        }

        public void onRTCTestAuidoRecordingDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
        }

        public void onRTCTestVideoDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            if (deviceInfo != null && deviceInfo.Count > 0)
            {
                videoDeviceID = deviceInfo[0].Key;
            }
        }

        /// <summary>
        /// The echo test is connected and records; the answer buttons stay hidden until the
        /// recording is played back.
        /// </summary>
        public void OnRTCTestStartRecord()
        {
            if (state == DetectionState.AudioRecording)
            {
                timer.Stop();
                view.SetAudioRecordingVolume(0);
                view.StartAudioRecordingDevTest();
            }
        }

        public void OnRTCTestStartPlay()
        {
            if (state == DetectionState.AudioRecording)
            {
                view.SetAudioPlaybackVolume(0);
                view.StartAudioRecordingDevTestWithResultButton();
            }
        }

        public void OnRTCTestRecordingVolume(uint volume)
        {
            if (state == DetectionState.AudioRecording)
            {
                view.SetAudioRecordingVolume((int)volume);
            }
        }

        public void OnRTCTestPlayingVolume(uint volume)
        {
            if (state == DetectionState.AudioPlayback || state == DetectionState.AudioRecording)
            {
                view.SetAudioPlaybackVolume((int)volume);
            }
        }

        public void OnRTCTestLastmileQuality(int type)
        {
            LogManager.WriteInfo(string.Format("【课前检测】网络质量：{0}", type));
            quality = type;
        }

        public void OnRTCTestLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
            LogManager.WriteInfo(string.Format("【课前检测】网络rtt：{0}", lastmileProbeResult.rtt));
            // 0 unknown, 6 down, 8 still detecting: wait for a usable result or the timeout.
            if (quality == 0 || quality == 6 || quality == 8)
                return;
            if (state == DetectionState.Network)
            {
                timer.Stop();
                Test().StopNetworkTest();
                StartAudioPlaybackTest();
            }
        }

        public void OnRTCTestTestError(int reason)
        {
            if (state == DetectionState.AudioRecording)
            {
                timer.Stop();
                LogManager.WriteInfo(string.Format("【课前检测】麦克风检测错误：{0}", reason));
                view.ShowAudioRecordingDevTestFailHint(true);
            }
        }

        public void OnRTCTestTestCompalted()
        {
        }
        #endregion
    }
}
