    /*
     * Declares a callback delegate that receives a boolean selection state.
     */
    using System.Windows.Forms;
    using System.ComponentModel;

namespace TalveLix.Component
{
    public delegate void SelectItemSelectChangedlg(bool selectd);

   
}
