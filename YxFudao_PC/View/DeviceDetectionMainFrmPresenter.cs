/*
 * Connects the RTC test service to a device detection window. The constructor registers this
 * presenter as an RTC test listener, requests device info, and subscribes to the window's exit
 * handler so the listener is removed when the window closes. The device-info callbacks store each
 * reported list and pass it to the window, tagged as speaker, microphone or camera. The recording,
 * playback, volume, network and result callbacks have empty bodies here.
 */
using AgoraClrLibrary;
using System.Collections.Generic;
using FenvaTix.Core;
using FenvaTix.Core.RTC;

namespace YxFudao_PC.View
{

    class DeviceDetectionMainFrmPresenter : RTCTestListener
    {
        /// <summary>
        /// The window is created along with the presenter, so every call to
        /// ShowDeviceDetectionMainFrm shows this same instance.
        /// </summary>
        private DetectorMainFrmEvent deviceDetectionMainFrm = new DeviceDetectionMianFrm();
        public DeviceDetectionMainFrmPresenter()
        {
            // 添加rtc测试事件监听
            LorroRo.Test().AddRTCTestListener(this);
            // The presenter is registered before this request, so the device-info callbacks that
            // the request triggers find it listening.
            LorroRo.Test().GetDeviceInfo();
            deviceDetectionMainFrm.detectMainFrmExitHandler += DeviceDetectionMainFrmView_DetectorResultEvent;
        }

        //检测窗口关闭时移除rtc测试事件监听
        public void DeviceDetectionMainFrmView_DetectorResultEvent()
        {
            // Undoes the registration made in the constructor.
            LorroRo.Test().RemoveRTCTestListener(this);
        }
        //显示测试对话框
        public void ShowDeviceDetectionMainFrm()
        {
            deviceDetectionMainFrm.ShowDetectorMainFrm();
        }

        /// <summary>
        /// 测试拨放录
        /// </summary>
        public void OnRTCTestStartRecord()
        {
        }
        /// <summary>
        /// 测试拨放播
        /// </summary>
        public void OnRTCTestStartPlay()
        {
        }

        public void OnRTCTestRecordingVolume(uint volume)
        {

        }
        public void OnRTCTestPlayingVolume(uint volume)
        {

        }

        public void OnRTCTestLastmileQuality(int type)
        {
        }

        public void OnRTCTestLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
        }
        public void OnRTCTestTestError(int reason)
        {
        }
        public void OnRTCTestTestCompalted()
        {
        }

        /// <summary>
        /// Each field holds only the latest list for its device kind. Each callback replaces it
        /// rather than merging.
        /// </summary>
        List<KeyValuePair<string, string>> playbackDeviceInfo = new List<KeyValuePair<string, string>>();
        List<KeyValuePair<string, string>> recordingDeviceInfo = new List<KeyValuePair<string, string>>();
        List<KeyValuePair<string, string>> videoDeviceInfo = new List<KeyValuePair<string, string>>();
        /// <summary>
        ///  回调扬声器设备
        /// </summary>
        /// <param name="deviceInfo"></param>
        public void onRTCTestAudioPlaybackDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            // The incoming list is stored by reference, and that same list object is handed to the
            // window.
            playbackDeviceInfo = deviceInfo;
            deviceDetectionMainFrm.SetDeviceData(playbackDeviceInfo, DeviceDataType.Loudspeak);

        }
        /// <summary>
        /// 回调麦克风
        /// </summary>
        /// <param name="deviceInfo"></param>
        public void onRTCTestAuidoRecordingDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            recordingDeviceInfo = deviceInfo;
            deviceDetectionMainFrm.SetDeviceData(recordingDeviceInfo, DeviceDataType.Microphone);
        }
        public void onRTCTestVideoDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            videoDeviceInfo = deviceInfo;
            deviceDetectionMainFrm.SetDeviceData(videoDeviceInfo, DeviceDataType.Camera);
        }
    }

}
