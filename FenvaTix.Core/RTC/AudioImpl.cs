using AgoraClrLibrary;

namespace FenvaTix.Core.RTC
{
    /// <summary>
    /// Local audio of the classroom on the shared SDK instance: YxRTCImpl opens it before joining
    /// a channel and the class session closes it before leaving. Volumes go to the SDK unscaled
    /// (100 keeps the original level).
    /// </summary>
    public class AudioImpl : Audio
    {
        private AgoraClr agoraRTC;
        private volatile bool isOpened = false;

        public AudioImpl(AgoraClr agoraRTC)
        {
            this.agoraRTC = agoraRTC;
        }

        public void Open()
        {
            if (isOpened)
            {
                return;
            }
            isOpened = true;
            agoraRTC.enableAudio();
            agoraRTC.muteLocalAudioStream(false);
            FenvaTixStaticLog.Log("local audio status = open");
        }

        public void Close()
        {
            if (!isOpened)
            {
                return;
            }
            isOpened = false;
            agoraRTC.disableAudio();
            FenvaTixStaticLog.Log("local audio status = close");
        }

        public void Mute(bool mute)
        {
            int ret = agoraRTC.muteLocalAudioStream(mute);
            FenvaTixStaticLog.Log(string.Format("local audio mute={0},ret={1}", mute, ret));
        }

        public void SetPlayingVolume(int value)
        {
            int ret = agoraRTC.adjustPlaybackSignalVolume(value);
            FenvaTixLogger.Info(string.Format("【RTC】SetPlayingVolume:{0},ret={1}", value, ret));
        }

        public void SetRecordingVolume(int value)
        {
            int ret = agoraRTC.adjustRecordingSignalVolume(value);
            FenvaTixLogger.Info(string.Format("【RTC】SetRecordingVolume:{0},ret={1}", value, ret));
        }
    }
}
