    /*
     * Declares a callback delegate that receives a new selected index.
     */
    using System.Windows.Forms;
    using System.ComponentModel;

namespace TalveLix.Component
{
    public delegate void SelectIndexChangeDlg(int newindex);

   
}
