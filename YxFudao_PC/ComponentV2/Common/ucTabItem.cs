using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 选中选项发生变化
    /// </summary>
    /// <param name="newindex">新选项的索引，没有选中则为-1</param>
    /// <param name="data"></param>
    /// <returns></returns>
    public delegate bool SelectIndexChangeDlg(int newindex, object data);
    /// <summary>
    /// These return nothing, unlike SelectIndexChangeDlg above, so a handler cannot reply to the
    /// caller.
    /// </summary>
    public delegate void TabItemClickDlg(int index);

    public delegate void SelectItemSelectChangedlg(bool selectd);
}
