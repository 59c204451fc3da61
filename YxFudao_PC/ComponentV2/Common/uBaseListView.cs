/*
 * Callback signatures for list-view scrolling: scroll position and length, the bottom position,
 * container and display size changes, and scrollbar visibility.
 */
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.Common
{
    public delegate void BaseScrollEventDlg(int toppos, int scrolllong);
    public delegate void ScrollBottomDlg(int pos);
    public delegate void PanelSizeChange(Size containerZone, Size displayZone);
    public delegate void ScrollVisibleDlg(int scrollstyle,bool visible);
}
