/*
 * Shows one timetable entry for one user as a 590x90 row: the avatar, a status badge for teachers,
 * a custom-painted information panel and two buttons. The constructor stores the TimeTableMeta,
 * which every later paint and click handler reads. The avatar is downloaded on a background worker
 * and handed back to the UI thread, while the status badge is chosen synchronously. Panel_Info's
 * Paint event picks a teacher or student layout; each layout measures its strings first and then
 * places every element relative to a fixed origin. The send-message button opens the main form's
 * message viewer with an empty seed message, and the connect button checks the caller's binding
 * and the network, asks the server for teacher service addresses, then opens a modal connecting
 * dialog.
 */
using sellaVio;
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sellaVio.View.TimeTable
{
    public partial class UserClassItemControl : UserControl
    {
        /// <summary>
        /// Shared by the paint methods and both click handlers; it is set once in the constructor
        /// and never replaced here.
        /// </summary>
        public TimeTableMeta UserTimeTableMeta;

        /// <summary>
        /// Text colours used by the paint methods; brushes are built from them on each paint.
        /// </summary>
        private Color NameFontColor = Color.FromArgb(51, 51, 51);
        private Color TimeFontColor = Color.FromArgb(102, 102, 102);
        private Color StatusFontColor = Color.FromArgb(153, 153, 153);
        private Color ClassTypeFontColor = Color.White;
        private Color FollowerInfoFontColor = Color.FromArgb(102, 102, 102);

        /// <summary>
        /// Badge colours: the grey online-status badge, the lesson-type badge for non-formal
        /// lessons, and the lesson-type badge for FORMAL_LESSON.
        /// </summary>
        private Color StatusBackGroundColor = Color.FromArgb(242, 242, 242);
        private Color FreeClassBackGroundColor = Color.FromArgb(187, 168, 252);
        private Color NormalClassBackGColor = Color.FromArgb(255, 132, 83);
        private Color LineColor = Color.FromArgb(238, 238, 238);

        /// <summary>
        /// Sizes are in pixels (GraphicsUnit.Pixel), so text height does not change with the
        /// control's font-based auto-scaling.
        /// </summary>
        private Font NameFont = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular,GraphicsUnit.Pixel);
        private Font TimeFont = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font StatusFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font FollowerFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
        
        /// <summary>
        /// meta must not be null: the RequestType check below and LoadStatusImg both dereference it
        /// without a guard.
        /// </summary>
        public UserClassItemControl(TimeTableMeta meta)
        {
            InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and double buffering make the custom-drawn panel
            // repaint without flicker; ResizeRedraw repaints on every resize, and UpdateStyles
            // applies the new flags at once.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            UserTimeTableMeta = meta;
            // Starts the avatar download and returns immediately; the default head image from the
            // designer stays until the worker finishes.
            LoadHeadImg();
            LoadStatusImg();

            // Only a teacher entry offers the one-to-one connect button; for others the flow panel
            // shows the message button alone.
            if (meta.RequestType == UserType.teacher)
            {
                Btn_ConnectTeacher.Visible = true;
            }
            else
            {
                Btn_ConnectTeacher.Visible = false;
            }
        }

        #region img工具

        /// <summary>
        /// Returns without starting a worker when no meta is set, so the designer's default avatar
        /// remains.
        /// </summary>
        private void LoadHeadImg()
        {
            if (UserTimeTableMeta == null)
            {
                return;
            }
            BackgroundWorker bw1 = new BackgroundWorker();
            // The download runs on a thread-pool thread so a slow avatar URL does not block the
            // UI.
            bw1.DoWork += new DoWorkEventHandler((s, e) =>
            {
                MethodInvoker method1 = null;
                using (var ms = Utility.DownLoadFileToMemoryStream(UserTimeTableMeta.Avatar, 300000))
                {
                    // The image is assigned only when the worker is off the UI thread and the
                    // control is not yet disposed; the assignment itself goes through Invoke so
                    // the PictureBox is touched on the UI thread.
                    if (InvokeRequired && !IsDisposed)
                    {
                        if (method1 == null)
                        {
                            method1 = new MethodInvoker(() =>
                            {
                                // A null stream from the download falls back to the default head
                                // image.
                                if (ms != null)
                                {
                                    // The decoded bitmap is copied, so the shown image no longer
                                    // depends on the memory stream, which is disposed when the
                                    // using block ends.
                                    using (var loaded = new Bitmap(ms))
                                    {
                                        this.pic_Head.Image = new Bitmap(loaded);
                                    }
                                }
                                else
                                {
                                    this.pic_Head.Image = global::sellaVio.Properties.Resources.headdefault;
                                }
                            });
                        }
                        // Invoke blocks this worker until the UI thread has set the image, so ms
                        // is still open while the delegate reads it.
                        this.Invoke(method1);
                    }
                }
            });
            bw1.RunWorkerAsync();
        }

        /// <summary>
        /// Non-teacher entries hide the badge and skip the status switch.
        /// </summary>
        private void LoadStatusImg()
        {
            if (UserTimeTableMeta.RequestType != UserType.teacher)
            {
                pb_Status.Visible = false;
                return;
            }
            else
            {
                pb_Status.Visible = true;
            }

            // Status 2 selects the online image and 3 selects Switch2Offline2mine; 0 and any other
            // value fall through to Switch5Off.
            switch (UserTimeTableMeta.teacherOnlineStatus)
            {
                //在线
                case 2:
                    pb_Status.Image = global::sellaVio.Properties.Resources.Switch1Online;
                    break;
                case 3:
                    pb_Status.Image = global::sellaVio.Properties.Resources.Switch2Offline2mine;
                    break;
                case 0:
                default:
                    pb_Status.Image = global::sellaVio.Properties.Resources.Switch5Off;
                    break;

            }
        }

        #endregion

        #region 界面绘制

        /// <summary>
        /// Runs on every repaint of Panel_Info, so the layout is recomputed from the current meta
        /// each time.
        /// </summary>
        private void Panel_Info_Paint(object sender, PaintEventArgs e)
        {
            if (UserTimeTableMeta.RequestType == UserType.teacher)
            {
                DrawTeacherInfo(e.Graphics);
            }
            else
            {
                DrawStudentInfo(e.Graphics);
            }
        }

        /// <summary>
        /// Teacher layout: name at the top left, a grey online-status badge to the right of the
        /// name, and below the name the lesson-type badge followed by the time range.
        /// </summary>
        private void DrawTeacherInfo(Graphics g)
        {
            //基础元素size
            SizeF nameSize = g.MeasureString(UserTimeTableMeta.DisplayName, NameFont);
            // Measured sizes decide the badge widths and the positions of the elements that follow
            // them.
            SizeF statusSize = g.MeasureString(UserTimeTableMeta.LessonTypeDesription, StatusFont);
            SizeF startTimeSize = g.MeasureString(UserTimeTableMeta.StartTime.ToString(), TimeFont);
            SizeF followerSize = g.MeasureString(UserTimeTableMeta.FollowerString, FollowerFont);

            //一些值
            float namePaddingWidth = 10f;
            // Badge padding: 6 pixels are added to the text's width and height, leaving 3 on each
            // side.
            float statusPaddingWidth = 6f;
            float statusPaddingHeight = 6f;

            //开始绘制
            PointF nameDrawStart = GetNameDrawStartLocation();

            //用户状态背景
            RectangleF statusRect = new RectangleF(nameDrawStart.X, nameDrawStart.Y + nameSize.Height + 12, statusSize.Width + statusPaddingWidth, statusSize.Height + statusPaddingHeight);
            // Text sits inside the badge at half the padding, plus one extra pixel down; e.g.
            // badge top 33 gives text at y 37.
            PointF statusDrawStart = new PointF(statusRect.Left + statusPaddingWidth / 2, statusRect.Top + statusPaddingHeight / 2 + 1);

            //上课时间
            PointF startTimeDrawStart = new PointF(statusRect.Right + namePaddingWidth, statusRect.Top + (statusRect.Height - startTimeSize.Height) / 2);


            #region 绘制元素

            //绘制用户名称
            Brush nameBrush = new SolidBrush(NameFontColor);
            g.DrawString(UserTimeTableMeta.DisplayName, NameFont, nameBrush, nameDrawStart);

            //绘制上课时间
            Brush timeBrush = new SolidBrush(TimeFontColor);
            g.DrawString(string.Format("{0}-{1}", UserTimeTableMeta.StartTime.ToString("HH:mm"), UserTimeTableMeta.EndTime.ToString("HH:mm")), TimeFont, timeBrush, startTimeDrawStart);

            Pen btnBorderPen = new Pen(FreeClassBackGroundColor);
            Brush btnBackBrush = new SolidBrush(FreeClassBackGroundColor);
            Brush btnTextBrush = new SolidBrush(ClassTypeFontColor);
            if (UserTimeTableMeta.CurLessonType == LessonType.FORMAL_LESSON)
            {
                btnBackBrush = new SolidBrush(NormalClassBackGColor);
            }

            //绘制状态背景
            GraphicsHelper.DrawRoundedRectangle(g, btnBorderPen, Rectangle.Round(statusRect), 2);
            GraphicsHelper.FillRoundedRectangle(g, btnBackBrush, Rectangle.Round(statusRect), 2);

            //绘制状态文字
            g.DrawString(UserTimeTableMeta.LessonTypeDesription, StatusFont, btnTextBrush, statusDrawStart);


            //在线状态
            SizeF botStatusSize = g.MeasureString(UserTimeTableMeta.OnlineStatusDescription, StatusFont);
            // Badge placed 10 pixels after the name; with the name at x 1 and 80 wide it starts at
            // x 91, and the same padding is added to its text size.
            RectangleF statusRect2 = new RectangleF(nameDrawStart.X + nameSize.Width + namePaddingWidth, nameDrawStart.Y, botStatusSize.Width + statusPaddingWidth, botStatusSize.Height + statusPaddingHeight);
            // Centres the online-status text in its badge, with the same one-pixel downward nudge
            // as the lesson badge.
            PointF statusDrawStart2 = new PointF(statusRect2.X + (statusRect2.Width - botStatusSize.Width) / 2, statusRect2.Y + (statusRect2.Height - botStatusSize.Height) / 2 + 1);
            Pen btnBorderPen2 = new Pen(StatusBackGroundColor);
            Brush btnBackBrush2 = new SolidBrush(StatusBackGroundColor);
            Brush btnTextBrush2 = new SolidBrush(StatusFontColor);
            // Corner radius passed to GraphicsHelper for both the outline and the fill.
            int StatusRoundRectShowRadius = 2;

            //绘制状态背景
            GraphicsHelper.DrawRoundedRectangle(g, btnBorderPen2, Rectangle.Round(statusRect2), StatusRoundRectShowRadius);
            GraphicsHelper.FillRoundedRectangle(g, btnBackBrush2, Rectangle.Round(statusRect2), StatusRoundRectShowRadius);

            //绘制状态文字
            g.DrawString(UserTimeTableMeta.OnlineStatusDescription, StatusFont, btnTextBrush2, statusDrawStart2);



            #endregion
        }

        /// <summary>
        /// Student layout: name, lesson-type badge and time range on the first row; follower text,
        /// phone icon and phone number on the second row.
        /// </summary>
        private void DrawStudentInfo(Graphics g)
        {
            //基础元素size
            SizeF nameSize = g.MeasureString(UserTimeTableMeta.DisplayName, NameFont);
            SizeF statusSize = g.MeasureString(UserTimeTableMeta.LessonTypeDesription, StatusFont);
            SizeF startTimeSize = g.MeasureString(UserTimeTableMeta.StartTime.ToString(), TimeFont);
            SizeF followerSize = g.MeasureString(UserTimeTableMeta.FollowerString, FollowerFont);

            //一些值
            float namePaddingWidth = 12f;
            float namePaddingHeight = 12f;
            // Same 6-pixel badge padding as the teacher layout, but the horizontal gaps here are
            // 12 pixels instead of 10.
            float statusPaddingWidth = 6f;
            float statusPaddingHeight = 6f;

            //开始绘制
            PointF nameDrawStart = GetNameDrawStartLocation();

            //用户状态背景
            RectangleF statusRect = new RectangleF(nameDrawStart.X + nameSize.Width + namePaddingWidth, nameDrawStart.Y, statusSize.Width + statusPaddingWidth, statusSize.Height + statusPaddingHeight);
            // With the name at (1,1) and 60 wide, the badge starts at x 73 and its text at (76,
            // 5).
            PointF statusDrawStart = new PointF(statusRect.Left + statusPaddingWidth / 2, statusRect.Top + statusPaddingHeight / 2+1);

            //上课时间
            PointF startTimeDrawStart = new PointF(statusRect.Right + namePaddingWidth, statusRect.Top + (statusRect.Height - startTimeSize.Height) / 2);


            //电话号码
            PointF followerDrawStart = new PointF(nameDrawStart.X, nameDrawStart.Y + nameSize.Height + namePaddingHeight);
            // The phone icon is a square two pixels shorter than the follower text height, placed
            // 12 pixels after that text; e.g. text at x 1, 90 wide and 16 high gives an icon of
            // 14x14 at x 103.
            RectangleF phoneCallRect = new RectangleF(followerDrawStart.X + followerSize.Width + namePaddingWidth, followerDrawStart.Y, followerSize.Height - 2, followerSize.Height- 2);
            // The phone number starts right after the icon with no gap, on the same row as the
            // follower text.
            PointF phoneNumberStart = new PointF(phoneCallRect.X + phoneCallRect.Width, followerDrawStart.Y);


            #region 绘制元素

            //绘制用户名称
            Brush nameBrush = new SolidBrush(NameFontColor);
            g.DrawString(UserTimeTableMeta.DisplayName, NameFont, nameBrush, nameDrawStart);

            //绘制上课时间
            Brush timeBrush = new SolidBrush(TimeFontColor);
            g.DrawString(string.Format("{0}-{1}", UserTimeTableMeta.StartTime.ToString("HH:mm"), UserTimeTableMeta.EndTime.ToString("HH:mm")), TimeFont, timeBrush, startTimeDrawStart);

            // The lesson-type badge outline always uses the non-formal colour; only the fill
            // changes for FORMAL_LESSON.
            Pen btnBorderPen = new Pen(FreeClassBackGroundColor);
            Brush btnBackBrush = new SolidBrush(FreeClassBackGroundColor);
            Brush btnTextBrush = new SolidBrush(ClassTypeFontColor);
            if (UserTimeTableMeta.CurLessonType == LessonType.FORMAL_LESSON)
            {
                btnBackBrush = new SolidBrush(NormalClassBackGColor);
            }

            //绘制状态背景
            GraphicsHelper.DrawRoundedRectangle(g, btnBorderPen, Rectangle.Round(statusRect), 2);
            GraphicsHelper.FillRoundedRectangle(g, btnBackBrush, Rectangle.Round(statusRect), 2);

            //绘制状态文字
            g.DrawString(UserTimeTableMeta.LessonTypeDesription, StatusFont, btnTextBrush, statusDrawStart);

            //家长名称
            Brush followerBrush = new SolidBrush(FollowerInfoFontColor);
            g.DrawString(UserTimeTableMeta.FollowerString, FollowerFont, followerBrush, followerDrawStart);

            //绘制图标
            g.DrawImage(global::sellaVio.Properties.Resources.Phonecall, phoneCallRect);

            //绘制电话号码
            g.DrawString(UserTimeTableMeta.FollowerPoneString, FollowerFont, followerBrush, phoneNumberStart);
            #endregion
        }

        /// <summary>
        /// Origin for every other element in both layouts; moving it shifts the whole painted
        /// panel.
        /// </summary>
        private PointF GetNameDrawStartLocation()
        {
            return new PointF { X = 1f, Y = 1f };
        }

        #endregion

        #region 事件相应
        /// <summary>
        /// Keeps the row 20 pixels narrower than its container, e.g. a 610-wide parent gives the
        /// designer width of 590.
        /// </summary>
        private void UserClassItemControl_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent!=null)
            {
                this.Width = this.Parent.Width - 20;
            }
        }

        /// <summary>
        /// Records a statistics event, then builds an empty text message addressed from this
        /// entry's user to the logged-in user and passes it to the main form's viewer.
        /// </summary>
        private void btn_SendMsg_Click(object sender, EventArgs e)
        {
            if (sender==null)
            {
                return;
            }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdkb_Bfxx.ToString(), false);
            Im.MsgItem myMsg = new Im.MsgItem();
            // The current time as a culture-formatted string serves as both the client and server
            // message id.
            myMsg.clientMsgID = DateTime.Now.ToString();
            myMsg.serverMsgID = myMsg.clientMsgID;
            myMsg.Sender = UserTimeTableMeta.UserName;
            myMsg.Receiver = Global.g_userName;
            myMsg.Content = string.Empty;
            myMsg.Type = Im.MsgItem.ContentType.Text;
            // Whole seconds elapsed between 1970-01-01 and the local DateTime.Now, truncated to
            // int; e.g. 90.7 seconds gives 90.
            myMsg.serverTimestamp = (int)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            myMsg.isRead = false;

            Global.g_frmMain.ShowMsgViewer(myMsg);
        }

        /// <summary>
        /// Order matters: statistics are logged first, then the entry type, the parent binding and
        /// the network are checked before any server call, and each failed check ends with a toast
        /// or a silent return.
        /// </summary>
        private void Btn_ConnectTeacher_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdkb_B1d1lx.ToString(), false);
            if (UserTimeTableMeta.RequestType != UserType.teacher)
            {
                return;
            }
            // A parent account with an empty sid has no bound student and is stopped here.
            if (Global.utype == UserType.parent&& string.IsNullOrEmpty(Global.sid))
            {
                Global.ShowAlertForm(this, AlertType.Toast, "连线错误", "当前家长还未绑定学生，无法进行连线!", "", "");
                return;
            }

            //测试网络连接状况
            NetWorkStatus nws = NetWorkHelper.GetNetConStatus("");
            switch (nws)
            {
                case NetWorkStatus.OFF:
                case NetWorkStatus.MODEM_OFF:
                case NetWorkStatus.LAN_OFF:
                    Global.ShowAlertForm(this, AlertType.Toast, "网络异常", "获取老师辅导服务地址失败，请稍后重试!", "", "");
                    return;
                default:
                    break;
            }

            // This request uses teacherId, while the FudaoModelMeta below takes UserId.
            GetFPServerRes fsres = FudaoBeApi.ConnectToTeacher(UserTimeTableMeta.teacherId);

            if (fsres == null)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "网络异常", "获取老师辅导服务地址失败，请稍后重试!", "", "");
                return;
            }
            // The returned server list is stored globally before the connecting dialog opens.
            Global.teaServerList = fsres.server_list;

            try
            {
                // isFree is true for every lesson type except FORMAL_LESSON.
                Class.NetCallback.FudaoModelMeta fm = new Class.NetCallback.FudaoModelMeta();
                fm.stuUserName = Global.g_userName;
                fm.teacherId = UserTimeTableMeta.UserId;
                fm.teaUserName = UserTimeTableMeta.UserName;
                fm.fudaoType = 0;
                fm.CurLessonType = UserTimeTableMeta.CurLessonType;
                fm.isFree = true;
                if (fm.CurLessonType == LessonType.FORMAL_LESSON)
                {
                    fm.isFree = false;
                }
                // Global.CurrentFudaoData and Global.g_frmConnecting are both set before
                // ShowDialog, which blocks this handler until the dialog closes.
                Global.CurrentFudaoData = fm;
                FrmConnecting fc = new FrmConnecting(Global.utype, UserTimeTableMeta.UserName, "正在连线老师", "正在建立与老师的连接，等待老师的应答可能需要几分钟，请稍后...");
                //连线关闭右下角
                Global.closeAlertNode();
                Global.g_frmConnecting = fc;
                fc.ShowDialog();
            }
            catch (Exception ex)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "连线异常", "发生未知异常，请稍后重试!", "", "");
                LogManager.WriteError("bt_operation_Click" + ex.Message, ex);
            } 
        }

        /// <summary>
        /// Lets the owning list show or hide the bottom separator line.
        /// </summary>
        public void SetSkinLineVisuable(bool b)
        {
            skinLine1.Visible = b;
        }


        #endregion


    }
}
