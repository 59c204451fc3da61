/*
 * Shows a remaining count on a fixed background, and SetAccountNum replaces only the number text.
 */
using sellaVio.UtilityHelper;
using System.Windows.Forms;

namespace sellaVio.View.MyAccount
{
    public partial class AccountInformationDoudou : UserControl
    {
        public AccountInformationDoudou()
        {
            InitializeComponent();
        }

        public void SetAccountNum(string num)
        {
            lbl_Num.Text = string.Format("{0}", num);
        }
    }
}
