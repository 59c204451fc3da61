namespace CaldeTix.Component
{
    /// <summary>
    /// canvasType 画板设备类型
    /// </summary>
    public enum canvasType
    {
        /// <summary>
        /// The values run from 0 (GATEWAY) to 8 (J7M) by position, so inserting a member shifts
        /// every later value.
        /// </summary>
        GATEWAY, NODE, DONGLE, P1, T7E_TS, J7E, J7B_HF, J7B, J7M
    }
}
