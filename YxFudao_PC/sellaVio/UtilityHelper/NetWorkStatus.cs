/*
 * Network connection states, with OFF = 0 as the default value.
 */
namespace sellaVio.UtilityHelper
{
    /// <summary>
    /// 网络连接状态
    /// </summary>
    public enum NetWorkStatus
    {
        OFF,
        MODEM_OFF,
        MODEM_OK,
        LAN_OFF,
        LAN_OK
    }
}
