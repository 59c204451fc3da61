// Stand-in for libZPlay's wave device info structs (libZPlay .NET wrapper): TWaveInInfo describes a recording device,
// TWaveOutInfo a playback device. The program only names the types (DeviceSetting.SelectedWaveIn/SelectedWaveOut
// keep the chosen devices) and reads no member of them, so none is declared.
namespace libZPlay
{
    public struct TWaveInInfo
    {
    }

    public struct TWaveOutInfo
    {
    }
}
