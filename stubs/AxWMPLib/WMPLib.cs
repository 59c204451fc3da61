// Stand-in for the WMPLib interfaces of the Windows Media Player control that its callers read: the current
// media (length), the controls (play, pause, position) and the settings (volume, rate).
namespace WMPLib
{
    public interface IWMPMedia
    {
        double duration { get; }
        string durationString { get; }
    }

    public interface IWMPControls
    {
        double currentPosition { get; set; }
        string currentPositionString { get; }
        void play();
        void pause();
        void stop();
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
        double rate { get; set; }
    }
}
