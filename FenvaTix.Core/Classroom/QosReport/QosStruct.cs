/*
 * Payload shapes that QosReportImpl places in QosEntity.detailEvent, so each becomes the JSON
 * object under "event" with its public fields as keys.
 */
using AgoraClrLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace FenvaTix.Core.Classroom.QosReport
{
    public class QosBaseInfo
    {
        public long time;
        public string username;
        public int channel;
        /// <summary>
        /// Qostype is used here as the converter type.
        /// </summary>
        [JsonConverter(typeof(Qostype))]
        public Qostype type { get; set; }
    }

    public class QosRemoteAudioStats
    {
        public int uid;
        public int quality;
        public int networkTransportDelay;
        public int jitterBufferDelay;
        public int audioLossRate;
    }

    public class QosNetworkQuality
    {
        public int uid;
        public int txQuality;
        public int rxQuality;
    }

    public class QosRtcStats
    {
        public int duration;
        public int txBytes;
        public int rxBytes;
        public int txKBitRate;
        public int rxKBitRate;
        public int rxAudioKBitRate;
        public int txAudioKBitRate;
        public int rxVideoKBitRate;
        public int txVideoKBitRate;
        public int lastmileDelay;
        public int userCount;
        public double cpuAppUsage;
        public double cpuTotalUsage;
    }

    public class QosLastmileQuality
    {
        public int quality;
    }

    /// <summary>
    /// Holds the probe results as the Agora CLR types themselves, so they are serialized as they
    /// stand.
    /// </summary>
    public class QosClrLastmileProbeResult
    {
        public ClrLastmileProbeOneWayResult downlinkReport;
        public int rtt;
        /// <summary>
        /// Declared as Enum, so Json.NET serializes the boxed value by its runtime enum type; with
        /// no StringEnumConverter here it is written as a number, unlike QosEntity.type.
        /// </summary>
        public Enum state;
        public ClrLastmileProbeOneWayResult uplinkReport;
    }

    public class QosRemoteAudioTransportStats
    {
        public int uid;
        /// <summary>
        /// delay, lost and rxKBitRate arrive as short parameters and widen to int without loss.
        /// </summary>
        public int delay;
        public int lost;
        public int rxKBitRate;
    }

    class QosAudioVolume
    {
        /// <summary>
        /// Used for both local and remote volume records, which only the record type tells apart;
        /// the value is already clamped to 0 to 255 by CheckAudioVolume.
        /// </summary>
        public int volume;
    }
}
