/*
 * Holds one QoS record: a timestamp, the user name, a channel number, the record kind serialized
 * as its enum name, and a payload written under the JSON key "event".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace FenvaTix.Core.Classroom.QosReport
{
    public class QosEntity
    {
        public long time;
        public string username;
        public int channel;

        [JsonConverter(typeof(StringEnumConverter))]
        public Qostype type { get; set; }
        [JsonProperty(PropertyName = "event")]
        public object detailEvent;
    }
}
