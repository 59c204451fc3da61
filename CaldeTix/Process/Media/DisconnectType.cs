/*
 * Names RTC, RTM and other-party RTC disconnects.
 */
namespace CaldeTix.Process.Media
{
    public enum DisconnectType
    {
        RTC_Disconnected,
        RTM_Disconnected,
        RTC_OtherDisconnected
    }
}
