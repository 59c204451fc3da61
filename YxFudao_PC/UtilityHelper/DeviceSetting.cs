using libZPlay;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 设备设置
    /// </summary>
    public class DeviceSetting
    {
        /// <summary>
        /// 已选中麦克风
        /// </summary>
        public TWaveInInfo SelectedWaveIn;
        /// <summary>
        /// 已选中扬声器
        /// </summary>
        public TWaveOutInfo SelectedWaveOut;
    }
}
