namespace sellaVio.Class.ReWriteTCP
{
    /// <summary>
    /// This enum has the same name as the one in sellaVio.Class.IM but lacks ServiceCommon, so the
    /// two must not be treated as the same type.
    /// </summary>
    public enum TcpServiceType
    {
        [System.ComponentModel.Description("未知服务类型")]
        ServiceUnknow=0,
        [System.ComponentModel.Description("辅导服务")]
        ServiceFudao=1,
        [System.ComponentModel.Description("信令服务")]
        ServiceXingling=2,
        [System.ComponentModel.Description("即时消息服务")]
        ServiceIM=3,
    }
}
