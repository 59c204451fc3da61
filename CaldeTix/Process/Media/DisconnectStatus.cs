/*
 * Normal is 0, Disconnect 1 and ReconnectTimeout 2.
 */
namespace CaldeTix.Process.Media
{
    public enum DisconnectStatus
    {
        Normal,
        Disconnect,
        ReconnectTimeout
    }
}
