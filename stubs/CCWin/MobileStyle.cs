// Stand-in for CCWin.MobileStyle of the CCWin skin library: how a CCSkinMain form is dragged with the mouse.
namespace CCWin
{
    public enum MobileStyle
    {
        None,
        TitleMobile,
        Mobile
    }
}
