/*
 * Shows the class-booking rules page and fills three rule labels with minute values fetched from
 * the student API on a background task. If the fetch does not succeed, fixed defaults are shown
 * instead. The constructor lays out the designer controls, starts the fetch, then right-aligns the
 * footer note. Clicking either return label only hides the control.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Api;
using TalveLix.Http;
using TalveLix.Models;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using StudentClassTimeConfig = YxFudao_PC.SynerelApi.SubcribeConfig;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public partial class ucOrderClassRule : UserControl
    {
        public ucOrderClassRule()
        {
            InitializeComponent();
            InitText();
            // Keeps a 40 px right margin; with the designer sizes, 1416 - 40 - 277 puts the note
            // at X = 1099.
            label4.Location = new Point(Width - 40 - label4.Width, label4.Location.Y);
        }

        private void lbl_returnText_Click(object sender, EventArgs e)
        {
            Visible = false;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        private void InitText()
        {
            // Captured before Task.Run so the background work can post back to the constructing
            // thread.
            var uiContext = SynchronizationContext.Current;
            Task.Run(() =>
            {
                ProcessResult retMsg;
                var config = new StudentClassTimeConfig();
                retMsg = StudentApi.Instance.GetClassTimeConfig();
                if (retMsg.Code == ResultCode.Sucess)
                {
                    config = (StudentClassTimeConfig)retMsg.AttachData;
                }
                else
                {
                    // On any non-success code: 1440 minutes to book ahead, 120 to cancel, 30
                    // before and 30 after for entering class.
                    config.alConfig = new AboutSubcribeConfig();
                    config.clConfig = new CancelSubcribeClassConfig();
                    config.ecrConfig = new EnterClassConfig();
                    config.alConfig.after = 1440;
                    config.clConfig.after = 120;
                    config.ecrConfig.after = 30;
                    config.ecrConfig.before = 30;
                }
                // The request runs on a thread-pool thread, so label updates go back to the UI
                // thread through the captured synchronization context.
                uiContext.Post(delegate
                {
                    lbl_content1.Text = string.Format("用户可通过平台自主预约{0}分钟以后的课程。", config.alConfig.after);
                    // One value fills both placeholders, so cancelling has a single threshold; 120
                    // yields "120分钟以后" and "120分钟以内".
                    lbl_content2.Text = string.Format(" · 距离当前{0}分钟以后的课程，用户可以无限制在平台请假取消；\r\n · 距离当前{1}分钟以内的课程，由于距离上课时间过近，用户不可以请假取消。", config.clConfig.after, config.clConfig.after);
                    lbl_content3.Text = string.Format("课程开始前{0}分钟至结束后{1}分钟内，用户可进入课堂。", (double)config.ecrConfig.before, config.ecrConfig.after);
                }, null);
            });
        }
    }
}
