/*
 * Chat message kinds; each Description repeats the member name as lowercase text.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum MsgType
    {
        [Description("unknow")]
        unknow = 0,
        [Description("text")]
        text = 1,
        [Description("image")]
        image = 2,
        [Description("doc")]
        doc = 3,
    }
}
