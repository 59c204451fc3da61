/*
 * Runs a device-check window for network, microphone, speaker, camera and pen, turning the
 * window's events into RTC test calls and passing RTC test callbacks back to the window.
 * deviceDetectornFrmViewShow is the entry point: it records the mode, registers this object as the
 * RTC test listener, starts the chosen check and then shows the window. Network and microphone
 * checks both begin with a network test guarded by a 10-second timer. A usable probe result either
 * reports the network result or, for the microphone, moves on to a 30-second audio test. The exit
 * event stops every test and unregisters the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using AgoraClrLibrary;
using TalveLix.Log;
using FenvaTix.Core.RTC;
using YxFudao_PC.UtilityHelper;
using static TalveLix.Log.StaticLogInfoBll;
using static FenvaTix.Core.LorroRo;

/**
 * 设备检测control,检测音频视频网络
 * 用法见方法deviceDetectornFrmViewShow.
 * */
namespace YxFudao_PC.View
{
    public class DeviceDetectionFrmPresenter : RTCTestListener
    {
        /// <summary>
        /// Network-stage timeout, started by each network or microphone check and stopped by a
        /// usable probe result, the timeout handler or the exit event.
        /// </summary>
        private System.Timers.Timer timer;
        public KeyValuePair<string, string> videoDeviceTestData;
        /// <summary>
        /// Kept from the first camera check so that a restart from the window's start event draws
        /// into the same control.
        /// </summary>
        Control videoHandler;

        /// <summary>
        /// Last reported last-mile quality, -1 until the first quality callback arrives; the
        /// probe-result handler reads it to decide whether to act.
        /// </summary>
        int Quality = -1;
        /// <summary>
        /// Round-trip time from the latest probe result, passed with Quality to the network result
        /// page.
        /// </summary>
        int ProbeResultPing = -1;
        /// <summary>
        /// Selects what the probe-result and timeout handlers do; set to None once the microphone
        /// check moves past its network stage, so later probe results and timeouts are ignored.
        /// </summary>
        DeviceDetectionClickType NowDetectType = DeviceDetectionClickType.None;
        /// <summary>
        /// True between the start-record and start-play callbacks; it decides which volume callback
        /// drives the window's bar.
        /// </summary>
        bool Recording = false;
        /// <summary>
        /// File played back during the speaker check.
        /// </summary>
        String loudspeakDevicePath = "test2.mp3";
        /// <summary>
        /// Device IDs are stored by deviceDetectornFrmViewShow so that the window's start event can
        /// rerun the same check.
        /// </summary>
        String loudspeakDeviceID = "";
        String videoDeviceID = "";

        private DetectorEvent deviceDetectornFrmView;
        public DeviceDetectionFrmPresenter()
        {
            // Created once per presenter; its events are the only way the window drives the tests.
            deviceDetectornFrmView = new DeviceDetectionFrm();
            deviceDetectornFrmView.detectorExitEvent += DeviceDetectionFrmView_DetectorExitEvent;
            deviceDetectornFrmView.detectorStartEvent +=DeviceDetectionFrmView_DetectorStartEvent;
            deviceDetectornFrmView.detectorResultEvent += DeviceDetectionFrmView_DetectorResultEvent;
            // 1000 * 10 = 10,000 ms; left disabled so nothing fires until a check starts it.
            timer = new System.Timers.Timer(1000 * 10);
            timer.Enabled = false;
            timer.Elapsed += AlertTimeout;
        }

        /** 定时器回调方法
         * 用作网络检测时。开启定时器。模拟网络。到时后检测失败。
         * */
        public void AlertTimeout(object source, ElapsedEventArgs e)
        {
            // A timeout with no active mode does nothing, for example after the microphone check
            // has switched to its audio test.
            if (NowDetectType != DeviceDetectionClickType.None)
            {
                // Only the network mode stops the network test here; in microphone mode the window
                // is still told about the timeout.
                if (NowDetectType == DeviceDetectionClickType.Network)
                {
                    Test().StopNetworkTest();
                    YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net error code = 2 msg = 网络检测超时"));
                }
                deviceDetectornFrmView.NetworkTimeout();
                // The timer repeats by default, so it is stopped to keep it from firing again
                // every 10 seconds.
                timer.Stop();
            }
        }

        /** 设备检测（网络，麦克风，扬声器，摄像头，离线笔）各种设备关闭后调用】
         * 关闭定时器，关闭网络监听，关闭声音监听，关闭视频监听，注销RTCTest的监听
         * */
        public void DeviceDetectionFrmView_DetectorExitEvent()
        {
            timer.Stop();
            Test().StopNetworkTest();
            Test().StopAudioTest();
            Test().StopAuidoPlayBackDeviceTest();
            Test().StopVideoDeviceTest();
            // Pairs with AddRTCTestListener in deviceDetectornFrmViewShow; once removed, no test
            // callbacks reach this object.
            Test().RemoveRTCTestListener(this);
        }

        /** 设备检测（网络，麦克风，扬声器，摄像头，离线笔）检测开启回调
         * 开启定时器与网络监听，或开启扬声器、摄像头检测，或检测离线笔
         * */
        public void DeviceDetectionFrmView_DetectorStartEvent(DeviceDetectionClickType type)
        {
            // Reruns a check from the window with the stored IDs and handle; unlike
            // deviceDetectornFrmViewShow, it neither adds the listener nor shows the window.
            NowDetectType = type;
            if (type == DeviceDetectionClickType.Network || type == DeviceDetectionClickType.Microphone)
            {
                timer.Start();
                Test().StartNetworkTest();
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net check start"));
            }
            else if (type == DeviceDetectionClickType.Loudspeaker)
            {
                Test().StartAuidoPlayBackDeviceTest(loudspeakDeviceID, loudspeakDevicePath);
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("speaker check start"));
            }
            else if (type == DeviceDetectionClickType.Camera)
            {
                Test().StartVideoDeviceTest(videoDeviceID, videoHandler);
            }
            else if (type == DeviceDetectionClickType.Pen)
            {
                // The result reaches the window through SetRobotDLLHandle, so the returned value
                // is not needed here.
                IsRobotDllExist();
            }
        }

        /** 设备检测接触回调
         * 关闭声音监听，关闭视频监听
         * */
        public void DeviceDetectionFrmView_DetectorResultEvent()
        {
            // Stops the audio, playback and video tests but leaves the network test and timer
            // running.
            Test().StopAudioTest();
            Test().StopAuidoPlayBackDeviceTest();
            Test().StopVideoDeviceTest();
        }
        /** 使用方法
         * 在创建DeviceDetectionFrmPresenter后调用此方法开启设备检测
         * @param ：`DeviceDetectionClickType detectionClickType` 设备类型`
         * @param ：`deviceID` 设备ID
         * */
        public void deviceDetectornFrmViewShow(DeviceDetectionClickType detectionClickType, string deviceID = "")
        {
            NowDetectType = detectionClickType;//设置模式

            // Registered before any test starts so that the first callbacks are not missed.
            Test().AddRTCTestListener(this);//监听声网
          
            deviceDetectornFrmView.StartDetectDevice(detectionClickType);//开始检测
          

            if (detectionClickType == DeviceDetectionClickType.Network || detectionClickType == DeviceDetectionClickType.Microphone)//网络
            {
                timer.Start();//设置定时器开启
                Test().StartNetworkTest();//开启网络监听器
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net check start"));//开启日志
            }
            else if (detectionClickType == DeviceDetectionClickType.Loudspeaker)//扬声器
            {
                // Stored so that a restart through DetectorStartEvent uses the same speaker.
                loudspeakDeviceID = deviceID;
                Test().StartAuidoPlayBackDeviceTest(loudspeakDeviceID, loudspeakDevicePath);//开启声音监听
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("speaker check start"));
            }
            else if (detectionClickType == DeviceDetectionClickType.Camera)//摄像头
            {
                videoDeviceID = deviceID;
                // The window supplies the control that the camera test draws into.
                videoHandler = deviceDetectornFrmView.SetCameraHandle();//获得摄像头句柄
                Test().StartVideoDeviceTest(videoDeviceID, videoHandler);//开启摄像头监听    

            }
            else if (detectionClickType == DeviceDetectionClickType.Pen)//离线笔
            {
                // When both DLLs exist and a pen is connected, the method returns before
                // ShowDetectionFrm, so the window is not shown; otherwise it is shown with the pen
                // marked as unavailable.
                if (IsRobotDllExist())
                {
                    return;
                }
            }
            
            deviceDetectornFrmView.ShowDetectionFrm();//显示检测窗体
        }


        /**离线笔dll检测
         * 检测本地是否存在robot dll文件以及是否连接了离线笔
         * */
        public bool IsRobotDllExist()
        {
            try
            {
                // Both DLLs must sit in the running root path. If either is missing, the pen list
                // is never queried and the result is false.
                String robotPenGatewayDllPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "RobotpenGateway.dll");
                String robotUsbWrapperDllPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "RobotUsbWrapper.dll");

                if (File.Exists(robotPenGatewayDllPath) && File.Exists(robotUsbWrapperDllPath))
                {
                    List<RobotDevice> RobotDeviceList = RobotPenHelper.Instance.GetCurrentRobotPens();
                    if (RobotDeviceList.Count > 0)
                    {
                        deviceDetectornFrmView.SetRobotDLLHandle(true);
                        return true;
                    }
                    else
                    {
                        deviceDetectornFrmView.SetRobotDLLHandle(false);
                    }
                }
                else
                {
                    deviceDetectornFrmView.SetRobotDLLHandle(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and falls through to return false.
                YxLogger.Error(string.Format("【ERROR】SetServerInfo设备检测注册Robot笔回调失败:{0}" + ex.Message, ex));
            }
            return false;
        }
        /** 声网回调
         * 开始录制。
         * */
        public void OnRTCTestStartRecord()
        {
            Recording = true;
            // Resets the bar to zero with the microphone flag (false) when recording begins.
            deviceDetectornFrmView.SetMicroLoudspeVolume(0, false);
        }
        /** 声网回调
         * 开始播放。
         * */
        public void OnRTCTestStartPlay()
        {
            Recording = false;
            // Resets the bar to zero with the speaker flag (true) when playback begins.
            deviceDetectornFrmView.SetMicroLoudspeVolume(0, true);
        }
        /** 声网回调
         * 录制的声音。
         * @param  : volume 录制的音量。
         * */
        public void OnRTCTestRecordingVolume(uint volume)
        {
            if (Recording)
            {
                deviceDetectornFrmView.SetMicroLoudspeVolume(volume, false);
            }
        }
        /** 声网回调
         * 播放的声音。
         * @param  : volume 播放的音量。
         * */
        public void OnRTCTestPlayingVolume(uint volume)
        {
            if (!Recording)
            {
                deviceDetectornFrmView.SetMicroLoudspeVolume(volume, true);
            }
        }
        /** 声网回调
         * 网络质量，type 0～8
         * */
        public void OnRTCTestLastmileQuality(int type)
        {
            LogManager.WriteInfo(string.Format("【主界面网络检测】网络质量：{0}", type));

            // Stored for the probe-result handler. Values 0, 6 and 8 are logged as not connected;
            // any other value is logged through its DetectFrmNetQuality description.
            Quality = type;
            if (
                type == 0 || //Quality is unknown.
                type == 6 || // The network quality is extremely bad, and the voice chat cannot be established.
                type == 8// The last-mile quality is detecting.
                )
            {
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net error code = 1 msg = 未连接网络"));
            }
            else
            {
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net state = {0}", EnumHelper.GetDescription((DetectFrmNetQuality)type)));
            }
        }
        /** 声网回调题
         * 网络探测结果。
         * @param  : lastmileProbeResult 设备探测结果。
         * */
        public void OnRTCTestLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
            // The round-trip time is stored and logged before the quality check, so it is recorded
            // even when the result is ignored.
            ProbeResultPing = lastmileProbeResult.rtt;
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net rtt = {0}", ProbeResultPing));
            // The probe result is ignored while quality is 0, 6 or 8. A quality of -1, meaning
            // none has arrived yet, passes this check.
            if (Quality == 0 ||
                Quality == 6 ||
                Quality == 8
                )
                return;
            // Example: quality 2 and rtt 40 in network mode stop the timer and the test, and the
            // window shows (2, 40).
            if (NowDetectType == DeviceDetectionClickType.Network)
            {
                timer.Stop();
                Test().StopNetworkTest();
                deviceDetectornFrmView.ShowNetworkDetectResult(Quality, ProbeResultPing);
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net check success"));
            }
            else if (NowDetectType == DeviceDetectionClickType.Microphone)
            {
                timer.Stop();
                Test().StopNetworkTest();
                // The network stage has passed, so the microphone check continues with a 30,000 ms
                // audio test.
                Test().StartAudioTest(30000);
                // Cleared so that further probe results don't restart the audio test and a late
                // timeout does nothing.
                NowDetectType = DeviceDetectionClickType.None;
                deviceDetectornFrmView.SetMicrophoneDetectFrm(MicrophoneDetectState.Mic);
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("net check success"));
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(LogType.Device), string.Format("mic check start"));

            }
        }
        /** 声网回调
        * 测试错误。
        * */
        public void OnRTCTestTestError(int reason)
        {

        }
        /** 声网回调
        * 测试结果完成。
        * */
        public void OnRTCTestTestCompalted()
        {
        }
        /** 声网回调 检测扬声器
        * 声音信息。
        * */
        public void onRTCTestAudioPlaybackDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
        }
        /** 声网回调 检测麦克风
        * 声音信息
        * */
        public void onRTCTestAuidoRecordingDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
        }
        /** 声网回调 检测摄像头
        * 视频信息
        * */
        public void onRTCTestVideoDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
        }
    }
}
