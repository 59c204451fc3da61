/*
 * Device link states, from UsbOff = 0 through connected and disconnected.
 */
namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 机器状态
    /// </summary>
    public enum DeviceStatus  
        {
            UsbOff = 0,
            UsbOn,
            ConnectFail,
            Connected,
            ConnnectOff
        };  
}
