    using System.ComponentModel;
using System.Windows.Forms;

namespace TalveLix.Component.Forms
{
    /// <summary>
    /// 菜单点击事件的委托
    /// </summary>
    /// <param name="index">点击的是第几个</param>
    /// <param name="itemname">菜单的名字</param>
    public delegate void MenuItemClickDlg(int index, string itemname);
    
}
