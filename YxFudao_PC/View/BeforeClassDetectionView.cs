/*
 * Defines the contract for the pre-class device check screen. A view runs network, speaker,
 * microphone and camera tests, reports the user's judgments back through events, and starts or
 * stops entry to class. Two enums track which test the screen shows and which step the check has
 * reached.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    //课前检测结果事件
    public delegate void onAudioPlaybackResultHandler(bool isheared);
    public delegate void onAudioRecordingResultHandler(bool isheared);
    public delegate void onVideoResultHandler(bool isheard);
    public delegate void onVideoIgnoreHandler();
    /// <summary>
    /// StopEnterClass on the view takes an isSkip flag of the same name.
    /// </summary>
    public delegate void onExitDetectHandler(bool isSkip);

    /// <summary>
    /// 课前检测界面状态
    /// </summary>
    public enum BeforeClassDetectiorClickType
    {
        [Description("未开始检测")]
        None = 0,
        [Description("网络检测")]
        Network,
        [Description("扬声器检测")]
        Loudspeaker,
        [Description("麦克风检测")]
        Microphone,
        [Description("摄像头检测")]
        Camera
    }

    //课前检测步骤
    enum DetectionState
    {
        /// <summary>
        /// Steps are numbered in test order, from Network = 0 to Video = 3, followed by Success = 4
        /// and Stop = 5. The enum has no access modifier, so it is internal to the assembly.
        /// </summary>
        Network = 0,
        AudioPlayback,
        AudioRecording,
        Video,
        Success,
        Stop
    }

    public interface BeforeClassDetectionView
    {
        event onAudioPlaybackResultHandler onAudioPlaybackResultEvent;
        event onAudioRecordingResultHandler onAudioRecordingResultEvent;
        event onVideoResultHandler onVideoResultEvent;
        event onVideoIgnoreHandler onVideoIgnoreEvent;
        event onExitDetectHandler onExitDetectEvent;

        void StartNetworkTest();
        void StartAudioPlaybackDevTest();
        void StartAudioRecordingLink();
        void StartAudioRecordingDevTest();
        void StartAudioRecordingDevTestWithResultButton();
        void StartVideoDevTest();
        void ShowNetworkTestFailHint();
        void ShowtAudioPlaybackDevTestFailHint();
        void ShowAudioRecordingDevTestFailHint(bool isLinkFail);
        void ShowVideoDevTestFailHint();
        void SetAudioPlaybackVolume(int volume);
        void SetAudioRecordingVolume(int volume);
        Control getVideoCanavs();
        void StartEnterClass(bool isIgnoreVideoTest = false);
        void StopEnterClass(bool isSkip);
    }
}
