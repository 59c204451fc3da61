/*
 * Header card showing a title and a large number over a background image. Each setter replaces one
 * of these three parts.
 */
using sellaVio.UtilityHelper;
using System.Drawing;
using System.Windows.Forms;

namespace sellaVio.View.MyAccount
{
    public partial class AccountInformationCredit : UserControl
    {
        public AccountInformationCredit()
        {
            InitializeComponent();
        }

        public void SetBackGroundImage(Image img)
        {
            this.BackgroundImage = img;
        }

        public void SetAccountNum(string num)
        {
            lbl_Num.Text = string.Format("{0}", num);
        }

        public void SetTipInfo(string tips)
        {
            // tips is used as the format string itself, so any literal braces in it must be
            // doubled as {{ and }}.
            lbl_NameTitle.Text = string.Format(tips);
        }
    }
}
