/*
 * Two media kinds with default values, Mic as 0 and Lou as 1.
 */
namespace CaldeTix.Component.DrawBoardTools
{
    public enum MediaType
    {
        Mic,
        Lou,
    }
}
