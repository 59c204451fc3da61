/*
 * A UserControl row that shows one teacher's avatar, name, account, subject, grade and online
 * badge, with buttons to start a session and to send a message. The data constructor copies a
 * TeacherData into the labels and then sets the badge and button. The start button runs a chain of
 * checks, each of which shows a toast and returns on failure. It then builds a FudaoModelMeta
 * whose lesson type depends on the teacher relationship, publishes it through
 * Global.CurrentFudaoData and opens the modal FrmConnecting. The message button hands an empty
 * text message to the main form's viewer. Hover handlers tint the whole row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using sellaVio.Class;
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;

namespace sellaVio
{
    public partial class TeacherRow : UserControl
    {
        /// <summary>
        /// Filled from teaInfo.id only by the data constructor; with the parameterless constructor
        /// it stays empty and that empty id reaches ConnectToTeacher.
        /// </summary>
        private string teacherid = "";
        TeacherData teaInfo = new TeacherData();
        public TeacherRow()
        {
            InitializeComponent();
        }

        public TeacherRow(TeacherData teaInfo)
        {
            InitializeComponent();
            // The field must be assigned before LoadStatusImg, because that method reads
            // this.teaInfo and not the parameter.
            this.teaInfo = teaInfo;
            pic_Head.ImageLocation=teaInfo.avatar;
            lb_name.Text = teaInfo.TeacherShowName;
            lb_account.Text = teaInfo.username;
            l_subject.Text = teaInfo.SubjectStr;
            l_grade.Text = teaInfo.PeriodStr;
            teacherid = teaInfo.id;
            LoadStatusImg();
            SetOperation(teaInfo.OnlineStatus);
        }
        /// <summary>
        /// 设置操作显示
        /// </summary>
        /// <param name="status">老师状态</param>
        /// <param name="relation_type">师生关系图</param>
        public void SetOperation(TeacherOnlineStatus status,string relation_type="")
        {
            switch (status)
            {
                case TeacherOnlineStatus.OFFLINE:
                    break;
                case TeacherOnlineStatus.ONLINE_FREE:
                    break;              
                default:
                    break;
            }
            // The button gets the same white base, blue border and "开始连线" text for any status or
            // relation_type passed in.
            bt_operation.IsDrawBorder = true;
            bt_operation.BaseColor = Color.White;
            bt_operation.ForeColor = Color.FromArgb(60, 195, 245);
            bt_operation.BorderColor = Color.FromArgb(60, 195, 245);
            bt_operation.Cursor = Cursors.Hand;
            bt_operation.Text = "开始连线";

           
           
        }

        /// <summary>
        /// These are the Win32 index of the window style word (-16) and its disabled bit, used with
        /// the two imported user32 calls below.
        /// </summary>
        public const int GWL_STYLE = (-16);
        public const int WS_DISABLED = 0x8000000;
        [DllImport("user32.dll ", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);
        [DllImport("user32.dll ", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// Changes the native style bit on the control's handle rather than the Enabled property.
        /// Reading c.Handle creates the handle if it does not exist yet.
        /// </summary>
        public static void SetControlEnabled(Control c, bool enabled)
        {    //  true   或者 false  值  
            if (enabled)        //如果可用     
                SetWindowLong(c.Handle, GWL_STYLE, ~WS_DISABLED & GetWindowLong(c.Handle, GWL_STYLE));//设置为可用    
            else                 //不可用          
                SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED + GetWindowLong(c.Handle, GWL_STYLE));//否则设置为不可用
        }

        private void TeacherRow_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has filled l_subject, so the balloon tooltip shows the
            // full subject even when the 144-pixel label cuts it off.
            tooTipShowSubject.IsBalloon = true;
            tooTipShowSubject.SetToolTip(l_subject, l_subject.Text);

            pic_Head.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void bt_operation_Click(object sender, EventArgs e)
        {         
            if (sender == null)
                return;
            //上课连线
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_zxdy_Bkslx.ToString(), false);
            // A parent account must have a bound student id in Global.sid before any server call
            // is made.
            if (Global.utype == UserType.parent && string.IsNullOrEmpty(Global.sid))
            {
                Global.ShowAlertForm(this, AlertType.Toast, "连线错误", "当前家长还未绑定学生，无法进行连线!");
                return;
            }
            if (Global.doudou == null)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "网络异常", "豆豆获取数据异常，无法发起连线!");
                return;
            }
            // The server list is stored globally before the network check, so it is replaced even
            // if a later check stops the connection.
            GetFPServerRes temp = FudaoBeApi.ConnectToTeacher(teacherid);
            if (temp == null)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "网络异常", "获取老师辅导服务地址失败，请稍后重试!");
                return;
            }
            Global.teaServerList = temp.server_list;
            // Only the three off states abort; every other network status falls through.
            switch (NetWorkHelper.GetNetConStatus())
            {
                case UtilityHelper.NetWorkStatus.OFF:
                case UtilityHelper.NetWorkStatus.MODEM_OFF:
                case UtilityHelper.NetWorkStatus.LAN_OFF:
                    Global.ShowAlertForm(this, AlertType.Toast, "网络异常", "获取老师辅导服务地址失败，请稍后重试!");
                    return;
            }
            HttpResponseResult res = FudaoBeApi.GetTeacherDataDetail(teaInfo.id);
            // The call must report success and carry an object, because finaleObj is cast to
            // TeacherDataDetail further down.
            if (res.CurrentErrorType != HttpResponseResult.CommonErrType.Suess || res.finaleObj == null)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "网络异常", "获取老师详细信息有误，请稍后重试!");
                return;
            }
            try
            {
                // data is published to Global.CurrentFudaoData before its lesson type is set.
                // Because the same object is shared, the isFree and CurLessonType changes below
                // are visible through Global.
                Class.NetCallback.FudaoModelMeta data = new Class.NetCallback.FudaoModelMeta();
                data.stuUserName = Global.g_userName;
                data.teacherId = teaInfo.id;
                data.teaUserName = teaInfo.username;
                data.fudaoType = 0;   //辅导方式  0：语音视频 1：语音
                data.CurLessonType = LessonType.QA_LESSON;
                Global.CurrentFudaoData = data;

                TeacherDataDetail schoolData = (TeacherDataDetail)res.finaleObj;
                //connect type 
                if (schoolData.RelatetionShip == BoundRelationship.NORMAL)
                {
                    data.isFree = false;
                    data.CurLessonType = LessonType.FORMAL_LESSON;
                }
                else if (schoolData.RelatetionShip == BoundRelationship.FREE || this.teaInfo.isTyTeacher)
                {
                    data.isFree = true;
                    data.CurLessonType = LessonType.FREE_LESSON;
                }
                else if (schoolData.RelatetionShip == BoundRelationship.NOT_BOUND)
                {
                    //用户没有豆豆不能连线
                    if (Global.g_loginName!="13800000001"&&Global.g_loginName != "13800000002" && Convert.ToInt32(Global.doudou) <= 0)
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, "连线失败", "豆豆不足，无法开始连线!");
                        return;
                    }
                    data.isFree = true;
                    data.CurLessonType = LessonType.QA_LESSON;
                }

                //发起连线
                FrmConnecting frm = new FrmConnecting(Global.utype, lb_account.Text, "正在连线老师", "正在建立与老师的连接，等待老师的应答可能需要几分钟，请稍后...");
                Global.closeAlertNode();

                // The form is kept in Global so other code can reach it while ShowDialog blocks
                // this handler until the dialog closes.
                Global.g_frmConnecting = frm;
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // This catches anything thrown inside the try, including a failed cast of
                // finaleObj, shows a generic toast and logs the message with its stack.
                Global.ShowAlertForm(this, AlertType.Toast, "连线异常", "发生未知异常，请稍后重试!");
                LogManager.WriteError("bt_operation_Click"+ex.Message, ex);
            }
        }
 
        private void bt_operation_MouseEnter(object sender, EventArgs e)
        {
            BackColor = Color.FromArgb(224, 245, 252);           
        }

        private void bt_operation_MouseLeave(object sender, EventArgs e)
        {
           BackColor = Color.White;
        }

        private void TeacherRow_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 发送消息
        private void bt_sendMsg_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            // Builds a placeholder message with empty content from the teacher to the current
            // user, so the viewer opens that teacher's conversation.
            Im.MsgItem item = new Im.MsgItem();
            // The current local time as text is used as both the client id and the server id, so
            // two clicks within the same second get equal ids.
            item.clientMsgID = DateTime.Now.ToString();
            item.serverMsgID = item.clientMsgID;
            item.Sender = teaInfo.username;//老师的账号
            item.Receiver = Global.g_userName;//自己的账号
            item.Content = string.Empty;
            item.Type = Im.MsgItem.ContentType.Text;
            // Whole seconds from the epoch written in the code to the local clock, truncated to
            // int.
            item.serverTimestamp = (int)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            item.isRead = false;

            Global.g_frmMain.ShowMsgViewer(item);
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_zxdy_Bfxx.ToString(), false);
        }
        #endregion

        #region MouseMove
        /// <summary>
        /// The row, its table and all four labels share these handlers. Moving between child
        /// controls fires Leave and then Enter, so the row stays tinted while the pointer is
        /// anywhere on it.
        /// </summary>
        private void lb_MouseEnter(object sender, EventArgs e)
        {
            BackColor = Color.FromArgb(224, 245, 252);
        }

        private void lb_MouseLeave(object sender, EventArgs e)
        {
            BackColor = Color.White;
        }

        #endregion

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Maps the integer onlineStatus to a badge: 2 is online, 3 is busy, and 0 or any other
        /// value is offline. This is separate from the OnlineStatus value passed to SetOperation.
        /// </summary>
        private void LoadStatusImg()
        {
            pb_Status.Visible = true;
            switch (teaInfo.onlineStatus)
            {
                case 2:
                    pb_Status.Image = global::sellaVio.Properties.Resources.Switch1Online;//老师在线  
                    return;
                case 3:
                    pb_Status.Image = global::sellaVio.Properties.Resources.Switch2Offline2mine;//忙碌（老师自己在线，在线学生数达到上限，普通老师对学生隐藏）
                    return;
                case 0:
                default:
                    pb_Status.Image = global::sellaVio.Properties.Resources.Switch5Off;//离线
                    return;
            }
        }
    }
}
