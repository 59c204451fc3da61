/*
 * Sink for RTC quality data: per-kind Save methods take Agora stats types or raw numbers, plus
 * Open and Close, and Qostype names seven kinds.
 */
using AgoraClrLibrary;

namespace FenvaTix.Core.Classroom.QosReport
{
    public interface QosReport
    {
        void Open();
        void Close();
        void SaveRemoteAudioStats(ClrRemoteAudioStats audioStats);
        void SaveNetworkQuality(int uid, int txQuality, int rxQuality);
        void SaveRtcStats(RtcStats stats);
        void SaveLastmileQuality(int quality);
        void SaveLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult);
        void SaveRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate);
        void SaveAudioVolume(uint volume);
        void SaveRemoteAudioVolume(uint volume);
    }

    /// <summary>
    /// SaveLastmileProbeResult has no matching member here; the other Save kinds map by name,
    /// SaveAudioVolume to LocalAudioVolume.
    /// </summary>
    public enum Qostype
    {
        RemoteAudioStats = 0,
        NetworkQuality = 1,
        RtcStats = 2,
        LastmileQuality = 3,
        RemoteAudioTransportStats = 4,
        LocalAudioVolume = 5,
        RemoteAudioVolume = 6,
    }
}
