/*
 * Declares a callback delegate that receives an int index for tab item clicks.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace TalveLix.Component
{
    public delegate void TabItemClickDlg(int index);

   
}
