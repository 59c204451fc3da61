    using System.Windows.Forms;
    using System.ComponentModel;
using System.Drawing;

namespace TalveLix.Component
{
    /// <summary>
    /// PanelSizeChange
    /// </summary>
    public  delegate void PanelSizeChange(Size containerZone, Size displayZone);
    /// <summary>
    /// ScrollBottomDlg
    /// </summary>
    public delegate void ScrollBottomDlg(int pos);

    
}
