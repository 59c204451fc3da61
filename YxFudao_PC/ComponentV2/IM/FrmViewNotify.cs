/*
 * Displays a notification: the two-argument constructor puts the title into the label and the
 * content into the rich text box, and the close button closes the form.
 */
using System;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using Application = System.Windows.Forms.Application;

namespace YxFudao_PC.ComponentV2.IM
{
    public partial class FrmViewNotify : BaseForm
    {
        public FrmViewNotify()
        {
            InitializeComponent();
        }

        public FrmViewNotify(string title, string content)
        {
            InitializeComponent();
            this.lblTitle.Text = title;
            this.rbContent.Text = content;
        }
     
        

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
