    using System.Windows.Forms;
    using System.ComponentModel;

namespace TalveLix.Component
{
    /// <summary>
    /// panel滑动条状态改变的委托
    /// </summary>
    /// <param name="scrollstyle">滑动条的滚动方向</param>
    /// <param name="visible">滑动条是否可见</param>
    public delegate void ScrollVisibleDlg(int scrollstyle, bool visible);



    /// <summary>
    /// panel滚动条改变的委托
    /// </summary>
    public delegate void BaseScrollEventDlg(int toppos, int scrolllong);

   
}
