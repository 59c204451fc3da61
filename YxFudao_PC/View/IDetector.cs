/*
 * Declares the delegates and interfaces for the device detection screens. A detector switches
 * between start, in-progress, report and error pages and raises events for the user's choices. A
 * detection form shows network results and per-device tests, and a main form takes device data by
 * type. Apart from SetCameraHandle's Control, the methods return nothing, so outcomes reach
 * callers through the declared events.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    //课前检测页面事件
    //检测完成事件
    public delegate void DetectExitHandler();
    //检测开始事件
    public delegate void DetectStartHandler(DeviceDetectionClickType type);
    //检测结果  将结果发送给服务器
    public delegate void DetectResultHandler();
    //检测主界面退出事件
    public delegate void DetectMainFrmExitHandler();

    //检测器事件
    public delegate void DetectorSureHanlder();
    public delegate void DetectorExitHandler();
    public delegate void DetectorStartHandler();
    public delegate void DetectorReportHandler(bool isheared);
    public delegate void DetectorReturnHandler();
    //等待超时事件
    public delegate void WaitTimeoutHandler();

    public interface IDetector
    {
        event DetectorSureHanlder DetectorSureEvent;
        event DetectorExitHandler DetectorExitEvent;
        event DetectorStartHandler DetectorStartEvent;
        event DetectorReportHandler DetectorReportEvent;
        event DetectorReturnHandler DetectorReturnEvent;
        event TickFinishHandler TickFinishEvent;
        event WaitTimeoutHandler WaitTimeoutEvent;

        void ShowAudioAbnormalPage();
        void ShowNetworkAbnormalPage();
        void ShowStartDetectPage();
        void ShowDetectingPage();
        void ShowFinishDetectPage();
        /// <summary>
        /// netquality is a plain int and isError defaults to false. ShowNetworkDetectResult
        /// likewise takes quality as an int, together with a ping result.
        /// </summary>
        void ShowDetectReportPage(bool isHeared, int netquality, bool isError = false);
        void ShowDetectErrorPage(string reason);
        void ShowWaitingPage();
        /// <summary>
        /// Takes a uint, so a negative level cannot be passed.
        /// </summary>
        void SetVolume(uint volume);
        void ShowDetector();
        void CloseAll();
    }

    public interface DetectorEvent
    {
        event DetectExitHandler detectorExitEvent;
        event DetectStartHandler detectorStartEvent;
        event DetectResultHandler detectorResultEvent;

        void ShowNetworkDetectResult(int quality, int probeResultPing);
        void StartDetectDevice(DeviceDetectionClickType detectionType);
        void SetMicrophoneDetectFrm(MicrophoneDetectState state);
        void SetMicroLoudspeVolume(uint volume, bool flag);
        Control SetCameraHandle();
        void SetRobotDLLHandle(bool flag);
        void ShowDetectionFrm();
        void NetworkTimeout();
    }

    public interface DetectorMainFrmEvent
    {
        event DetectMainFrmExitHandler detectMainFrmExitHandler;

        void ShowDetectorMainFrm();
        /// <summary>
        /// Device data arrives as string key-value pairs tagged with a DeviceDataType, such as
        /// Loudspeak = 1 or Camera = 3.
        /// </summary>
        void SetDeviceData(List<KeyValuePair<string, string>> pair, DeviceDataType type);
    }
}
