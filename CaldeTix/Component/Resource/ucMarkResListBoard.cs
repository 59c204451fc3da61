/*
 * Wraps a single ucStudentResList, gives it an empty-list message at construction, and lets
 * callers reload it through RefreshData with fixed arguments.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CaldeTix.Component.Resource
{
    public partial class ucMarkResListBoard : UserControl
    {
        public ucMarkResListBoard()
        {
            InitializeComponent();
            ucStudentResList.NoDataMessage = "您还没有收藏任何文件，快去收藏文件吧";
        }

        public void RefreshData()
        {
            ucStudentResList.BindNextData("", true, true, true, 0, false);
        }
    }
}
