/*
 * Network states: off, or modem and LAN each off or ok.
 */
namespace TalveLix.Util
{
    public enum NetWorkStatus
    {
        OFF = 0,
        MODEM_OFF = 1,
        MODEM_OK = 2,
        LAN_OFF = 3,
        LAN_OK = 4
    }
}
