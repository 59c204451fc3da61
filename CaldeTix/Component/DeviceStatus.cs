namespace CaldeTix.Component
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>
        /// usb关闭
        /// </summary>
        UsbOff,
        /// <summary>
        /// usb开
        /// </summary>
        UsbOn,
        /// <summary>
        /// 连接失败
        /// </summary>
        ConnectFail,
        /// <summary>
        /// 连接成功
        /// </summary>
        Connected,
        /// <summary>
        /// 连接关闭
        /// </summary>
        ConnnectOff
    }
}
