/*
 * Callback signature that carries a dayInfo2 when the selected day changes.
 */
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    public delegate void SelectDayChangeDlg(dayInfo2 info);
}
