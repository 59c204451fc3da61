/*
 * Confirmation dialog: ExitNow records which button closed it, true for the exit button and false
 * for the close and cancel buttons, which share bt_close_Click. Dragging the top bar moves the
 * window.
 */
using CCWin;
using System;
using System.Windows.Forms;
using YxFudao_PC;

namespace sellaVio.View.FrmHint
{
    public partial class FrmEndFuDao : CCSkinMain
    {
        public bool ExitNow;
        public FrmEndFuDao()
        {
            InitializeComponent();
            base.CenterToScreen();
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click starts the move, so double clicks are ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                //移动窗体
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x112, 0xF012, 0);
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            ExitNow = false;
            this.Close();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            ExitNow = true;
            this.Close();
        }
    }
}
