/*
 * Shows a confirmation form before answers are submitted. The submit button raises
 * submitOclickHandleCallBack, if anything subscribed, and then closes. The continue and close
 * buttons both use bt_close_Click and only close. A single left press on the top bar drags the
 * form.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.Windows.Forms;
using YxFudao_PC.Properties;

namespace YxFudao_PC.View
{
    public partial class FrmSubmitConfirm : CCSkinMain
    {
        public delegate void SubmitOclickHandle();
        public event SubmitOclickHandle submitOclickHandleCallBack;
        public FrmSubmitConfirm()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (null == sender) return;
            if (null != submitOclickHandleCallBack)
            {
                submitOclickHandleCallBack();
            }
            this.Close();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button && e.Clicks == 1)
            {
                Win32.ReleaseCapture();
                // Releasing mouse capture first lets the system-command message hand the drag of
                // this window over to Windows.
                Win32.SendMessage(this.Handle, 0X112, 0XF012, 0);
            }
        }
    }
}
