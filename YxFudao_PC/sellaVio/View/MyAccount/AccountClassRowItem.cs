/*
 * Shows one account record row: an image, a description, a time and an amount. When the row is
 * placed in a parent, it widens to the parent's width minus 20.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sellaVio.UtilityHelper;
using CCWin;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.View.MyAccount
{
    public partial class AccountClassRowItem : UserControl
    {
        public AccountClassRowItem()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        public void SetRowItemInformation(Image img, string marks, long dt, int num)
        {
            pic_Head.Image = img;
            // Text longer than 30 characters is cut. For example, 35 characters become the first
            // 30 plus "...".
            lbl_marks.Text = (marks.Length>30? (marks.Substring(0,30)+"..."):marks);
            lbl_time.Text = string.Format("{0}",TimeHelper.ConvertLongToDateTime(dt));
            // num is read in hundredths: 1234 shows as 12.34, and 5 shows as 0.05.
            lbl_count.Text = string.Format("{0}", (num*1.0/100.0).ToString("#0.00"));
        }

        private void AccountRowDetail_ParentChanged(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                // This runs only when the parent changes, so later resizes of the parent are not
                // followed.
                Width = Parent.Width - 20;
            }
        }
    }
}
