using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace FenvaTix.Core.Classroom.QosReport
{
    /// <summary>
    /// 音视频质量数据
    /// </summary>
    public class QosEntity
    {
        public long time;
        /// <summary>
        /// 上报数据类型
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Qostype type { get; set; }
        public string username;
        public int channel;

        /// <summary>
        /// Written to JSON as "event", because event is a reserved word in C#.
        /// </summary>
        [JsonProperty("event")]
        public object detailEvent;
    }

    /// <summary>
    /// 音视频质量数据
    /// </summary>
    public class QosBaseInfo
    {
        /// <summary>
        /// 上报数据类型
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Qostype type { get; set; }
        public string username;
        public int channel;
        public long time;
    }

    /// <summary>
    /// 远端音频流质量
    /// </summary>
    public class QosRemoteAudioStats
    {
        public int uid;
        public int quality;
        /// <summary>
        /// 网络传输延迟（ms）
        /// </summary>
        public int networkTransportDelay;
        /// <summary>
        /// 抖动缓存延时估计（单位 ms）
        /// </summary>
        public int jitterBufferDelay;
        /// <summary>
        /// 音频丢包率
        /// </summary>
        public int audioLossRate;
    }
}
