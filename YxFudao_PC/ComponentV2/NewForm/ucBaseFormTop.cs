/*
 * An index-only SelectIndexChangeDlg, separate from the two-argument one in ComponentV2.Common.
 */
using System.Windows.Forms;
using YxFudao_PC.Properties;
using YxFudao_PC.SynerelApi;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public delegate void SelectIndexChangeDlg(int index);
}
