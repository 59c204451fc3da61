/*
 * Shows the end-of-connection notice as a fixed-size dialog. Close and cancel both record a
 * statistics event and end it with DialogResult.Cancel, while the report button records a
 * different event and opens the feedback form modally on top.
 */
using System;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC;
using YxFudao_PC.Component;
using sellaVio.Gui;

namespace sellaVio.View.Lesson
{
    /// <summary>
    /// 结束连线提示页面
    /// </summary>
    public partial class EndCourseShowForm : CCWin.CCSkinMain
    {
        OpaqueCommand opcmd = new OpaqueCommand();
        public EndCourseShowForm()
        {
            InitializeComponent();
        }
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // A single left click on the top bar releases mouse capture and sends the window a
            // system move command with HTCAPTION, so the dialog can be dragged by that bar.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        //关闭
        private void bt_close_Click(object sender, EventArgs e)
        {
            // Shared by bt_close and cbt_cancel; a null sender returns without recording or
            // closing.
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_lxbc_Bgb.ToString());

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

      
        private void cbt_ok_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_Bbc.ToString());
            YxFudao_PC.View.ClassRoom_new.FrmClassFeedback fdform = new YxFudao_PC.View.ClassRoom_new.FrmClassFeedback();
            // ShowDialog blocks until the feedback form closes, and this dialog stays open
            // afterwards.
            fdform.ShowDialog();
        }
    }
}
