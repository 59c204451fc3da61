/*
 * Holds the recording and playback devices the user has chosen.
 */
using libZPlay;

namespace sellaVio.Class
{
    public class DeviceSetting
    {
        public TWaveInInfo SelectedWaveIn;//当前选中的录音设备
        public TWaveOutInfo SelectedWaveOut;//当前选中的播放设备
    }
}
