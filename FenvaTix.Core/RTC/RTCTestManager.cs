/*
 * Runs device and network checks on an Agora engine and reports the results to whichever test
 * listener was added last. GetDeviceInfo enumerates playback, recording and camera devices, caches
 * their ids in dictionaries and creates the device managers. The playback and camera tests only
 * run for ids found there, so GetDeviceInfo must be called first. StartAudioTest runs an echo test
 * with a timer that ends it through StopAudioTest. Engine callbacks arriving through the YxRTC
 * listener interfaces are forwarded to the listener as test events.
 */
using AgoraClrLibrary;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalveLix;

namespace FenvaTix.Core.RTC
{
    class RTCTestManager : RTCTest, RTCListener, OnRTCAudioVolumeListener, OnRTCFirstRemoteAudioFrameListener, OnRTCFirstLocalAudioFrameListener
    {
        /// <summary>
        /// Registered test listeners in the order they were added. Every notification goes only to
        /// the last one, via LastOrDefault, so adding a second listener silences the first until
        /// the second is removed.
        /// </summary>
        private readonly LinkedList<RTCTestListener> rtcTestListeners = new LinkedList<RTCTestListener>();
        /// <summary>
        /// Non-null only while an audio test runs; StartAudioTest and StopAudioTest use it as the
        /// running flag under the instance lock.
        /// </summary>
        private System.Timers.Timer timer = null;
        private YxRTC rtc = null;
        private AgoraClrLibrary.AgoraClr agoraRTC = null;
        /// <summary>
        /// Created lazily by the enumeration helpers. Until GetDeviceInfo has run these stay null,
        /// and the device tests return silently.
        /// </summary>
        private AgoraClrLibrary.AgoraClrAudioDeviceManager audioManager = null;
        private AgoraClrLibrary.AgoraClrVideoDeviceManager videoManager = null;
        /// <summary>
        /// Maps of device id to name, rebuilt on every enumeration. The device tests accept only
        /// ids present in the matching map.
        /// </summary>
        private Dictionary<String, String> audioPlaybackDevInfoDic = null;
        private Dictionary<String, String> audioRecordingDevInfoDic = null;
        private Dictionary<String, String> videoDevInfoDic = null;

        /// <summary>
        /// Both engines are only stored here. Nothing is enumerated or registered until
        /// GetDeviceInfo or AddRTCTestListener is called.
        /// </summary>
        public RTCTestManager(YxRTC rtc, AgoraClr agoraRtc)
        {
            this.rtc = rtc;
            this.agoraRTC = agoraRtc;
        }

        /// <summary>
        /// Each helper notifies the current listener with its own list, so the listener receives
        /// three callbacks in turn: playback, then recording, then video.
        /// </summary>
        public void GetDeviceInfo()
        {
            getAuidoPlaybackDeviceInfo();
            getAudioRecordingDeviceInfo();
            getVideoDeviceInfo();
        }

        /// <summary>
        /// A detailed run starts the probe test, whose result arrives through
        /// OnRTCLastmileProbeResult. Otherwise the plain lastmile test reports through
        /// OnRTCLastmileQuality.
        /// </summary>
        public void StartNetworkTest(bool isDetail = true)
        {
            if (isDetail)
            {
                agoraRTC.startLastmileProbeTest();
            }
            else
            {
                agoraRTC.enableLastmileTest();
            }
        }

        public void StopNetworkTest()
        {
            // Both kinds are stopped whichever one was started, so callers need not remember the
            // isDetail flag.
            agoraRTC.disableLastmileTest();
            agoraRTC.stopLastmileProbeTest();
        }

        /// <summary>
        /// 开始音频测试
        /// </summary>
        /// <param name="timeout">超时时间</param>
        public void StartAudioTest(int timeout)
        {
            // A second call while a test is running returns at the null check, so overlapping
            // calls cannot create two timers or repeat the engine setup.
            lock (this)
            {
                if (this.timer != null)
                {
                    return;
                }
                
                FenvaTixLogger.Debug("【RTCTest】 Start");
                // The interval is in milliseconds. For example, a timeout of 10000 raises
                // onTimeout on a thread-pool thread about 10 seconds later, and that handler stops
                // the test.
                timer = new System.Timers.Timer(timeout);
                timer.AutoReset = true;
                timer.Enabled = true;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(onTimeout);
                timer.Start();

                // These hooks feed the volume and first-frame callbacks below for the length of
                // the test. StopAudioTest removes all three.
                rtc.AddOnRTCAudioVolumeListener(this, 200);
                rtc.AddOnRTCFirstLocalAudioFrameListener(this);
                rtc.AddOnRTCFirstRemoteAudioFrameListener(this);

                // The engine is set to dual-stream mode, a live-broadcasting profile and the
                // broadcaster role before audio is enabled and the echo test begins.
                agoraRTC.enableDualStreamMode(true);
                agoraRTC.setChannelProfile(ChannelProfile.ChannelProfileLiveBroadcasting);
                agoraRTC.setClientRole(ClientRoleType.ClientRoleBroadcaster);
                agoraRTC.enableAudio();       
                agoraRTC.startEchoTest();
            }
        }

        /// <summary>
        /// 停止音频测试
        /// </summary>
        public void StopAudioTest()
        {
            lock (this)
            {
                // Returns when no test is running, so the timeout path and OnRTCError can both
                // call it without stopping twice.
                if (this.timer == null)
                {
                    return;
                }

                FenvaTixLogger.Debug("【RTCTest】 Stop");

                // The timer is stopped and cleared inside the lock, so a later StartAudioTest sees
                // null and can start afresh.
                timer.Stop();
                timer.Close();
                timer = null;

                rtc.RemoveOnRTCFirstRemoteAudioFrameListener(this);
                rtc.RemoveOnRTCFirstLocalAudioFrameListener(this);
                rtc.RemoveOnRTCAudioVolumeListener(this);

                agoraRTC.disableAudio();
                agoraRTC.stopEchoTest();
            }
        }

        /// <summary>
        /// 开始播放设备音频测试
        /// </summary>
        /// <param name="devId">设备Id</param>
        /// <param name="audioFilePath">设备测试文件路径</param>
        public void StartAuidoPlayBackDeviceTest(string devId, string audioFilePath)
        {
            // Both checks fail until GetDeviceInfo has created the manager and filled the playback
            // map. An empty or null audioFilePath is also rejected. Every rejection returns
            // without notifying anyone.
            if (audioManager == null)
            {
                return;
            }

            if (audioPlaybackDevInfoDic == null || !audioPlaybackDevInfoDic.ContainsKey(devId) || string.IsNullOrEmpty(audioFilePath))
            {
                return;
            }

            // This uses the same volume registration as the audio test.
            // StopAuidoPlayBackDeviceTest removes it unconditionally, which also ends volume
            // events for a running audio test.
            rtc.AddOnRTCAudioVolumeListener(this, 200);

            audioManager.setPlaybackDevice(devId);
            audioManager.startPlaybackDeviceTest(audioFilePath);
        }

        /// <summary>
        /// 停止播放设备音频测试
        /// </summary>
        public void StopAuidoPlayBackDeviceTest()
        {
            if (audioManager != null)
            {
                audioManager.stopPlaybackDeviceTest();
            }
            // Runs even when the manager is null, so calling stop without a start still
            // unregisters this instance from volume events.
            rtc.RemoveOnRTCAudioVolumeListener(this);
        }

        /// <summary>
        /// 开始视频设备测试
        /// </summary>
        /// <param name="devId">设备id</param>
        /// <param name="videoCanvas">视频渲染窗口</param>
        public void StartVideoDeviceTest(string devId, Control videoCanvas)
        {
            if (videoManager == null)
            {
                return;
            }

            // devId must be one of the ids from the last video enumeration.
            if (videoDevInfoDic == null || !videoDevInfoDic.ContainsKey(devId) )
            {
                return;
            }

            // Local capture is enabled while the local stream is muted. The device test renders
            // into the native window handle of videoCanvas.
            agoraRTC.enableLocalVideo(true);
            agoraRTC.muteLocalVideoStream(true);
            videoManager.setDevice(devId);
            videoManager.startDeviceTest(videoCanvas.Handle);
        }

        /// <summary>
        /// 停止视频设备测试
        /// </summary>
        public void StopVideoDeviceTest()
        {
            if (videoManager != null)
            {
                videoManager.stopDeviceTest();
            }
            // This also disables the video that getVideoDeviceInfo enabled; the next video
            // enumeration turns it back on.
            agoraRTC.enableLocalVideo(false);
            agoraRTC.disableVideo();
        }

        /// <summary>
        /// 获取音频播放设备信息
        /// </summary>
        private void getAuidoPlaybackDeviceInfo()
        {
            // The manager is fetched once and then reused by the recording enumeration and the
            // playback test.
            if (audioManager == null)
            {
                audioManager = agoraRTC.getAudioDeviceManager();
            }

            if (audioPlaybackDevInfoDic == null)
            {
                audioPlaybackDevInfoDic = new Dictionary<string, string>();
            }
            // Cleared so that ids of devices no longer present stop being accepted by
            // StartAuidoPlayBackDeviceTest.
            audioPlaybackDevInfoDic.Clear();

            var audioDevInfoList = new List<KeyValuePair<string, string>>();
            AgoraClrLibrary.ClrAudioDeviceCollection audioPlayBackDeviceCollection = audioManager.enumeratePlaybackDevices();
            if (audioPlayBackDeviceCollection != null)
            {
                int count = 0;
                try
                {
                    count = audioPlayBackDeviceCollection.getCount();
                    for (int i = 0; i < count; i++)
                    {
                        String devName = "";
                        String devId = "";
                        // The collection fills the name and id through ref. The pair is stored id
                        // first in both the list and the map.
                        audioPlayBackDeviceCollection.getDevice(i, ref devName, ref devId);
                        audioDevInfoList.Add(new KeyValuePair<string, string>(devId, devName));
                        // A duplicate id makes Add throw. The catch then logs it and skips
                        // release, and the listener still receives the entries gathered before the
                        // duplicate.
                        audioPlaybackDevInfoDic.Add(devId, devName);

                        FenvaTixLogger.Info(String.Format("获取音频播放设备 devId:{0},devName:{1}", devId, devName));
                    }
                    // Release is called only when at least one device was read, so a collection
                    // with zero devices is not released.
                    if (count != 0)
                    {
                        audioPlayBackDeviceCollection.release();
                    }
                }
                catch (Exception e)
                {
                    FenvaTixLogger.Error(String.Format("获取音频播放设备异常{0}", e.Message));
                }
            }

            // The listener is told even when enumeration returned null or failed. It then receives
            // an empty or partial list.
            lock(rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.onRTCTestAudioPlaybackDeviceInfo(audioDevInfoList);
                }
            }
        }

        /// <summary>
        /// 获取音频录制设备信息
        /// </summary>
        private void getAudioRecordingDeviceInfo()
        {
            // Shares the audio manager with the playback enumeration; whichever helper runs first
            // creates it.
            if (audioManager == null)
            {
                audioManager = agoraRTC.getAudioDeviceManager();
            }

            if (audioRecordingDevInfoDic == null)
            {
                audioRecordingDevInfoDic = new Dictionary<string, string>();
            }
            audioRecordingDevInfoDic.Clear();

            var audioDevInfoList = new List<KeyValuePair<string, string>>();
            AgoraClrLibrary.ClrAudioDeviceCollection audioRecordingDeviceCollection = audioManager.enumerateRecordingDevices();
            if (audioRecordingDeviceCollection != null)
            {
                int count = 0;
                try
                {
                    count = audioRecordingDeviceCollection.getCount();
                    for (int i = 0; i < count; i++)
                    {
                        String devName = "";
                        String devId = "";
                        audioRecordingDeviceCollection.getDevice(i, ref devName, ref devId);
                        audioDevInfoList.Add(new KeyValuePair<string, string>(devId, devName));
                        // A duplicate id throws here and ends the loop, giving the same
                        // partial-list result as the playback enumeration.
                        audioRecordingDevInfoDic.Add(devId, devName);

                        FenvaTixLogger.Info(String.Format("获取音频录制设备 devId:{0},devName:{1}", devId, devName));
                    }
                    if (count != 0)
                    {
                        audioRecordingDeviceCollection.release();
                    }
                }
                catch (Exception e)
                {
                    FenvaTixLogger.Error(String.Format("获取音频录制设备异常{0}", e.Message));
                }
            }
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.onRTCTestAuidoRecordingDeviceInfo(audioDevInfoList);
                }
            }
        }

        /// <summary>
        /// 获取视频录制设备信息
        /// </summary>
        private void getVideoDeviceInfo()
        {
            // Video is enabled in the engine before the video device manager is fetched and
            // cameras are enumerated.
            agoraRTC.enableVideo();
            if (videoManager == null)
            {
                videoManager = agoraRTC.getVideoDeviceManager();
            }

            if (videoDevInfoDic == null)
            {
                videoDevInfoDic = new Dictionary<string, string>();
            }
            videoDevInfoDic.Clear();

            var videoDevInfoList = new List<KeyValuePair<string, string>>();
            AgoraClrLibrary.ClrVideoDeviceCollection videoDeviceCollection = videoManager.enumerateVideoDevices();
            if (videoDeviceCollection != null)
            {
                int count = 0;
                try
                {
                    count = videoDeviceCollection.getCount();
                    for (int i = 0; i < count; i++)
                    {
                        String devName = "";
                        String devId = "";
                        videoDeviceCollection.getDevice(i, ref devName, ref devId);
                        videoDevInfoList.Add(new KeyValuePair<string, string>(devId, devName));
                        videoDevInfoDic.Add(devId, devName);

                        FenvaTixLogger.Info(String.Format("获取视频设备 devId:{0},devName:{1}", devId, devName));
                    }
                    if (count != 0)
                    {
                        videoDeviceCollection.release();
                    }
                }
                catch (Exception e)
                {
                    FenvaTixLogger.Error(String.Format("获取视频设备异常{0}", e.Message));
                }
            }

            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.onRTCTestVideoDeviceInfo(videoDevInfoList);
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread. StopAudioTest stops the timer and echo test before the
        /// completion callback, so the listener hears of completion after the test has ended.
        /// </summary>
        private void onTimeout(Object source, System.Timers.ElapsedEventArgs e)
        {
            FenvaTixLogger.Debug("【RTCTest】TestCompalted");
            StopAudioTest();
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestTestCompalted();
                }
            }
        }

        /// <summary>
        /// The first remote audio frame during the echo test is reported to the listener as
        /// playback having started.
        /// </summary>
        public void OnRTCFirstRemoteAudioFrame(int uid)
        {
            FenvaTixLogger.Debug(String.Format("【RTCTest】OnRTCFirstRemoteAudioFrame:uid={0}", uid));
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestStartPlay();
                }
            }
        }

        /// <summary>
        /// The first captured local audio frame is reported to the listener as recording having
        /// started.
        /// </summary>
        public void OnRTCFirstLocalAudioFrame()
        {
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestStartRecord();
                }
            }
        }

        /// <summary>
        /// The local volume is passed on as the recording level, and the remote volume below as the
        /// playing level, both unchanged.
        /// </summary>
        public void OnRTCAudioLocalVolume(uint volume)
        {
            var listener = rtcTestListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTCTestRecordingVolume(volume);
            }
        }

        public void OnRTCAudioRemoteVolume(uint volume)
        {
            var listener = rtcTestListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTCTestPlayingVolume(volume);
            }
        }

        public void OnRTCJoinChannelFailure(int code)
        {
        }

        /// <summary>
        /// The quality value from the engine is passed through unchanged.
        /// </summary>
        public void OnRTCLastmileQuality(int quality)
        {
            FenvaTixLogger.Debug(String.Format("【RTCTest】OnRTCLastmileQuality:{0}", quality));
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if(listener!=null)
                {
                    listener.OnRTCTestLastmileQuality(quality);
                }
            }
        }

        public void OnRTCLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
            FenvaTixLogger.Debug(String.Format("【RTCTest】OnRTCLastmileProbeResult:{0}", lastmileProbeResult));
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if(listener!=null)
                {
                    listener.OnRTCTestLastmileProbeResult(lastmileProbeResult);
                }
            }
        }

        /// <summary>
        /// The listener is notified first, then any running audio test is stopped. StopAudioTest
        /// does nothing if no test is running.
        /// </summary>
        public void OnRTCError(int reason)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCError");
            lock (rtcTestListeners)
            {
                RTCTestListener listener = rtcTestListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTestTestError(reason);
                }
            }
            StopAudioTest();
        }

        /// <summary>
        /// This callback and the others below are only logged at debug level and change no state.
        /// </summary>
        public void OnRTCConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason)
        {
            FenvaTixLogger.Debug(String.Format("【RTCTest】OnRTCConnectionStateChanged:state={0},reason={1}", state, reason));
        }

        public void OnRTCCameraReady()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCCameraReady");
        }

        public void OnRTCConnectionInterrupted()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCConnectionInterrupted");
        }

        public void OnRTCJoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCJoinChannelSuccess");
        }

        public void OnRTCLeaveChannel(RtcStats stat)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCLeaveChannel");
        }

        public void OnRTCNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCNetworkQuality");
        }

        public void OnRTCRejoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRejoinChannelSuccess");
        }

        public void OnRTCTokenWillExpire()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCTokenWillExpire");
        }

        public void OnRTCUserJoined(int uid)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCUserJoined");
        }

        public void OnRTCRtcStats(RtcStats stat)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRtcStats");
        }

        public void OnRTCRemoteUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteUserEnableVideo");
        }

        public void OnRTCRemoteUserEnableCamera(int uid, bool enabled)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteUserEnableCamera");
        }

        public void OnRTCOtherUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCOtherUserEnableVideo");
        }

        public void OnRTCOtherUserEnableCamera(int uid, bool enabled)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCOtherUserEnableCamera");
        }

        public void OnRTCRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteAudioTransportStats");
        }

        public void OnRTCRemoteAudioStats(ClrRemoteAudioStats stats)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRemoteAudioStats");
        }

        public void OnRTCRefreshTokenFailure(int reason)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCRefreshTokenFailure");
        }

        public void OnRTCNotInited()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCNotInited");
        }

        public void OnRTCWarning(int reason)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCVideoError");
        }

        public void OnRTCConnectionLost()
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCConnectionLost");
        }

        public void OnRTCUserOffline(int uid, UserOfflineType offlineType)
        {
            FenvaTixLogger.Debug("【RTCTest】OnRTCUserOffline");
        }

        public void OnClientRoleChanged(ClientRoleType oldrole, ClientRoleType newrole)
        {
        }

        /// <summary>
        /// Every add calls AddRTCListener again, so engine callbacks reach this manager once some
        /// test listener has been added.
        /// </summary>
        public void AddRTCTestListener(RTCTestListener listener)
        {
            lock (rtcTestListeners)
            {
                rtcTestListeners.AddLast(listener);
            }
            rtc.AddRTCListener(this);
        }

        /// <summary>
        /// Removing any listener unregisters this manager from YxRTC, even when other test
        /// listeners are still in the list.
        /// </summary>
        public void RemoveRTCTestListener(RTCTestListener listener)
        {
            lock (rtcTestListeners)
            {
                rtcTestListeners.Remove(listener);
            }
            rtc.RemoveRTCListener(this);
        }
    }
}
