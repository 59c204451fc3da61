/*
 * Identifies client device kinds; each Description holds a display name, and UnknownDev's is
 * empty, so it shows as blank text.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum Device
    {
        [Description("")]
        UnknownDev = 0,
        [Description("Windows")]
        Windows = 1,
        [Description("AndroidPhone")]
        AndroidPhone = 2,
        [Description("AndroidPad")]
        AndroidPad = 3,
        [Description("iPhone")]
        iOSPhone = 4,
        [Description("iPad")]
        iOSPad = 5,
        [Description("Web")]
        Web = 6
    }
}
