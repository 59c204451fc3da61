/*
 * Shows a borderless toast centred near the top of the primary screen and sized to its text. It
 * keeps the drawing board's shadow form matched to its size, position and visibility. ShowToastStr
 * raises classToastFrmVisible, then either leaves the toast up or starts a timer whose tick hides
 * it. Certain teacher- or student-entered messages also set a locked flag.
 */
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using CSkin;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sellaVio.View.FrmHint
{
    public partial class ClassToastFrm : Form
    {
        private Font defultFont = new Font("Microsoft Sans Serif", 10);
        private Timer stayTimer = new Timer();
        public delegate void ClassToastFrmVisible(bool visible);
        public event ClassToastFrmVisible classToastFrmVisible;
        public ClassToastFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A second value of -1 keeps the toast up with no timer. A value of 1 or more hides it
        /// after that many seconds. A value of 0 or below -1 shows nothing. If first is set, a ring
        /// plays unless the lesson type is QALESSON.
        /// </summary>
        public void ShowToastStr(string str, int second = -1,bool first = false)
        {
            lb_Toast.Text = str;
            lb_Toast.Font = this.defultFont;
            Graphics g = this.CreateGraphics();
            SizeF sf = g.MeasureString(lb_Toast.Text,lb_Toast.Font);
            // Adds 40 px of padding, so text measuring 200 px gives a 240 px toast. Its centre
            // sits at the screen's middle, 40 px from the top.
            this.Width = (int)sf.Width + 40;
            this.Location = new Point(Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2, 40);
            if (Global.g_CurDrawBoard != null)
            {
                if (!Global.g_CurDrawBoard.IsDisposed)
                {
                    // Resizes and moves the shadow form so it lies under the toast.
                    Global.g_CurDrawBoard.classToastShadow.toastSizeChange(this.Width, this.Location);
                }
            }
            g.Dispose();
            if (str == EnumHelper.GetDescription(StudentToastText.TextTeacherAlreadyEnterClassRoom, true) ||
                str == EnumHelper.GetDescription(StudentToastText.TextTeacherEnteredClassroom, true) ||
                str == EnumHelper.GetDescription(StudentToastText.TextTeacherEntered, true))
            {
                lock (lockAnotherJoinobj)
                {
                    anotherJoinRoom = true;
                }
            }else if (str == EnumHelper.GetDescription(TeacherToastText.TextStudnetAlreadyInClassroom, true) ||
                str == EnumHelper.GetDescription(TeacherToastText.TextStudentEnteredClassroom, true) ||
                str == EnumHelper.GetDescription(TeacherToastText.TextStudentEnterClassroom, true))
            {
                lock (lockAnotherJoinobj)
                {
                    anotherJoinRoom = true;
                }
            }
            if (second == -1)
            {

                // Subscribers are raised before the form becomes visible; without a subscriber
                // this call throws.
                classToastFrmVisible(true);
                this.Visible = true;
                stayTimer.Stop();
                stayTimer.Tick -= new EventHandler(stayTimer_Tick);
            }
            else if (second >= 1)
            {

                classToastFrmVisible(true);
                this.Visible = true;
                
                stayTimer.Tick += new EventHandler(stayTimer_Tick);
                stayTimer.Enabled = true;
                // The interval is in milliseconds, so 3 seconds becomes 3000.
                stayTimer.Interval = second * 1000;
                stayTimer.Start();
                if (first&&Global.g_lessonType!= SchedulingLessonType.QALESSON) 
                {
                    Global.PlayClassTipRing(sellaVio.Class.SystemSetting.SysSettingBll.Instance.fudaoRingMusicFullPath);
                }
            }
        }
        private object lockAnotherJoinobj = new object();
        private bool anotherJoinRoom = true;
        private object lockShortTimeJoinobj = new object();
        private bool ShortTimeJoinRoom = false;
        /// <summary>
        /// Hides the toast and stops the timer, so each timed show hides once.
        /// </summary>
        private void stayTimer_Tick(Object sender,EventArgs e)
        {
            classToastFrmVisible(false);
            this.Visible = false;
            this.stayTimer.Stop();
        }
        /// <summary>
        /// Copies the toast's visibility onto the board's shadow form when that board exists and is
        /// not disposed.
        /// </summary>
        private void ClassToastFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (Global.g_CurDrawBoard != null)
            {
                if (!Global.g_CurDrawBoard.IsDisposed)
                {
                    Global.g_CurDrawBoard.classToastShadow.Visible = this.Visible;
                }
            }
        }
    }
}
