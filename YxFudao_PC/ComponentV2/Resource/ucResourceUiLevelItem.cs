/*
 * Callback signature that carries the ucResourceItem2 that became selected.
 */
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.Resource
{
    public delegate void SelectItemChangeDlg(ucResourceItem2 item);
}
