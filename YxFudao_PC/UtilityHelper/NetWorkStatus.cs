/*
 * Network link states for modem and LAN, with OFF as 0.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum NetWorkStatus
    {
        OFF = 0,
        MODEM_OFF,
        MODEM_OK,
        LAN_OFF,
        LAN_OK
    }  
}
