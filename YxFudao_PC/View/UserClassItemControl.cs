/*
 * Renders one timetable entry as a list row and drives entering that lesson's classroom.
 * Panel_Info is painted by hand: the peer name, a lesson-type badge and the time range, plus for
 * the non-teacher layout a lesson-length tag and each follower's name and phone. The avatar loads
 * on a background task. Entering goes through a fixed sequence: the haveClicked guard, copying the
 * entry into Global, a VersionHelper check, a one-time device check, and then a modal progress
 * alert. That alert's Shown event starts a worker thread, which runs the auth check, the token
 * fetch and ClassVersionManager in that order. The message and cancel buttons only raise callbacks
 * supplied by the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Properties;
using TalveLix.Log;
using YxFudao_PC.VersionController;


namespace YxFudao_PC.View
{
    public partial class UserClassItemControl : UserControl
    {
        #region 事件
        /// <summary>
        /// 取消上课回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="timetablemeta"></param>
        public delegate void cancelClassHandler(object sender, TimeTableMeta timetablemeta);

        /// <summary>
        /// 取消上课事件
        /// </summary>
        public event cancelClassHandler cancelClassCallback;
        #endregion

        #region 字段
        /// <summary>
        /// Entry this row shows, assigned once in the constructor. Painting, the enter-class path
        /// and RefreshEnterClassEnable read it without a null check, so it has to be set before the
        /// control is shown.
        /// </summary>
        public TimeTableMeta UserTimeTableMeta;

        /// <summary>
        /// Painting palette for Panel_Info; DrawTeacherInfo and DrawStudentInfo create new brushes
        /// and pens from these colors on every paint.
        /// </summary>
        private Color NameFontColor = Color.FromArgb(51, 51, 51);

        private Color TimeFontColor = Color.FromArgb(102, 102, 102);

        private Color StatusFontColor = Color.FromArgb(153, 153, 153);

        private Color ClassTypeFontColor = Color.White;

        private Color FollowerInfoFontColor = Color.FromArgb(102, 102, 102);

        private Color StatusBackGroundColor = Color.FromArgb(242, 242, 242);

        /// <summary>
        /// The badge is filled with FreeClassBackGroundColor unless CurLessonType is FORMAL_LESSON,
        /// which uses NormalClassBackGColor instead.
        /// </summary>
        private Color FreeClassBackGroundColor = Color.FromArgb(187, 168, 252);

        private Color NormalClassBackGColor = Color.FromArgb(255, 132, 83);

        private Color LineColor = Color.FromArgb(238, 238, 238);

        private Color OnClassColor = Color.FromArgb(255, 29, 174, 248);

        /// <summary>
        /// Font sizes are given in GraphicsUnit.Pixel, so MeasureString results are in the same
        /// pixel units as the Panel_Info coordinates they are added to.
        /// </summary>
        private Font NameFont = new Font(new FontFamily("Microsoft Sans Serif"), 16, FontStyle.Regular, GraphicsUnit.Pixel);

        private Font TimeFont = new Font(new FontFamily("Microsoft Sans Serif"), 14, FontStyle.Regular, GraphicsUnit.Pixel);

        private Font StatusFont = new Font(new FontFamily("Microsoft Sans Serif"), 10, FontStyle.Regular, GraphicsUnit.Pixel);

        private Font FollowerFont = new Font(new FontFamily("Microsoft Sans Serif"), 12, FontStyle.Regular, GraphicsUnit.Pixel);

        private Font TimeDetailFont = new Font(new FontFamily("Microsoft Sans Serif"), 10, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Text color and background color of the lesson-length tag drawn by DrawStudentInfo.
        /// </summary>
        private Color TimeDetailColor = Color.FromArgb(255, 77, 43);
        private Color TimeDetaiBgColor = Color.FromArgb(255, 243, 240);

        //防止重复点击标志
        private volatile bool haveClicked = false;

        /// <summary>
        /// Assigned only through SetSendMessageInTimeTableCallback; btn_SendMsg does nothing until
        /// it is set.
        /// </summary>
        SendMessageHandler sendMessageInTimeTableCallback;

        /// <summary>
        /// Counts of lesson segments per kind, copied from classLength in the constructor. They
        /// stay 0 when classLength is null, and FormatCourseLabelTime then yields an empty string.
        /// </summary>
        int scp40 = 0;
        int scp45 = 0;
        int bound40 = 0;
        int bound45 = 0;
        int boundscp40 = 0;
        int boundscp45 = 0;
        #endregion
        #region 构造
        public UserClassItemControl(TimeTableMeta meta)
        {

            // Must run first: InitUi and SetStyle work on the child controls created here.
            InitializeComponent();

            // Double-buffered user painting with redraw on resize, so the hand-drawn info area
            // does not flicker when the row is resized.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            //赋值
            this.UserTimeTableMeta = meta;
            // InitUi needs only meta and the globals, not the segment counts copied below, so
            // running it first is fine; the counts are read later at paint time.
            InitUi(meta);
            if (UserTimeTableMeta.classLength != null)
            {
                scp40 = UserTimeTableMeta.classLength.scp40;
                scp45 = UserTimeTableMeta.classLength.scp45;
                bound40 = UserTimeTableMeta.classLength.bound40;
                bound45 = UserTimeTableMeta.classLength.bound45;
                boundscp40 = UserTimeTableMeta.classLength.boundScp40;
                boundscp45 = UserTimeTableMeta.classLength.boundScp45;
            }
        }

        /// <summary>
        /// Teacher rows hide panel_Head in InitUi, so the avatar is downloaded only for other user
        /// types.
        /// </summary>
        private void UserClassItemControl_Load(object sender, EventArgs e)
        {
            //加载头像
            if (Global.utype != UserType.teacher)   //学生个人界面显示家长头像
                LoadAvaterImg();

        }

        /// <summary>
        /// Does nothing when no callback has been set; otherwise it passes the entry's UserName and
        /// DisplayName.
        /// </summary>
        private void btn_SendMsg_Click(object sender, EventArgs e)
        {
            if (sendMessageInTimeTableCallback != null)
            {
                sendMessageInTimeTableCallback(UserTimeTableMeta.UserName, UserTimeTableMeta.DisplayName);
            }

        }

        /// <summary>
        /// 取消上课
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_cancelClass_Click(object sender, EventArgs e)
        {
            // The click is recorded in statistics before the event is raised, whether or not
            // anyone subscribes.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.BtnCancelClass.ToString());
            if (cancelClassCallback != null)
            {
                // This control does not cancel anything itself; it hands the row and its entry to
                // the subscriber.
                cancelClassCallback(this, UserTimeTableMeta);
            }
            YxLogger.Info("【info】:点击取消");
        }

        /// <summary>
        /// 点击按钮进入课堂
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ConnectTeacher_Click(object sender, EventArgs e)
        {
            //防止重复点击
            if (haveClicked)
                return;
            // Set before any asynchronous work. Every exit path clears it: a failed device check,
            // the upgrade prompt, the notice alert, or the progress alert closing in doEnterClass.
            // A second click meanwhile returns at once.
            haveClicked = true;

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.BtnEnterClass.ToString());

            YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.UserOperation.GetDescription(true), "click enter classroom");

            // Copies this entry into Global before the version check, so the later steps and
            // anything they call work with this lesson's data.
            AssignmentGlobalVariable();
            // CheckVersion takes three callbacks: no upgrade needed, upgrade offered, and a notice
            // text. Each body is wrapped in Invoke, so its dialogs open on the control's thread
            // whichever thread the callback arrives on.
            VersionHelper.Instance.CheckVersion(
                (isOldVersionSelect) =>
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //检查设备
                        bool detectalbe = doDeviceDetection();
                        // The user cancelled the device check; clearing the flag allows another
                        // attempt.
                        if (!detectalbe)
                        {   //取消检查，防止重复点击
                            haveClicked = false;
                            return;
                        }
                        //参数都正确
                        doEnterClass(isOldVersionSelect);
                    }));
                }, (isForceUpgrade,upgradeDesc,isOldVersionSelect) => {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Cleared at once, because the upgrade prompt can end without entering the
                        // class when the user chooses to update.
                        haveClicked = false;

                        InformUpgradeVersionFrm updatehint = new InformUpgradeVersionFrm();
                        updatehint.SetVersionInfo(isForceUpgrade, upgradeDesc);
                        // Choosing update opens the upgrade form and never enters the class.
                        updatehint.UpdateHandle = () =>
                        {
                            VersionHelper.Instance.ShowUpgradeFrm(true);
                        };
                        // Choosing ignore records the ignored version, then follows the same
                        // device check and entry steps as the no-upgrade callback.
                        updatehint.IgnoreHandle = () =>
                        {
                            VersionHelper.Instance.IgnoreVersion();

                            //检查设备
                            bool detectalbe = doDeviceDetection();
                            if (!detectalbe)
                            {   //取消检查，防止重复点击
                                haveClicked = false;    
                                return;
                            }
                            doEnterClass(isOldVersionSelect);
                        };
                        // Modal, so the Invoke call blocks until the prompt is closed.
                        updatehint.ShowDialog();
                    }));
                },(noticeText)=> {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The notice path only shows the text in a Yes alert; the class is not
                        // entered.
                        haveClicked = false;
                        FrmAlert alert = new FrmAlert(AlertType.Yes, "提示", noticeText, "", "");
                        alert.ShowDialog();
                    }));
                });
        }

        #endregion
        #region

        /// <summary>
        /// 进入课堂前的检测
        /// </summary>
        /// <returns></returns>
        private bool doDeviceDetection()
        {
            // The check passes once per session: after a pass, the global flag skips the dialog on
            // every later click.
            if (Global.isBeforeClassDetected)
                return true;

            // Shown modal and topmost, so the flow waits here for the user's result.
            BeforeClassDetection fc = new BeforeClassDetection();
            fc.TopMost = true;
            fc.ShowDialog();

            // No is the cancel result: return false and leave the global flag unset.
            if (fc.DialogResult == System.Windows.Forms.DialogResult.No)
            {   //取消
                return false;
            }
            else if (fc.DialogResult == DialogResult.OK || fc.DialogResult == DialogResult.Ignore)
            {   //检查设备正确
                // OK and Ignore both count as passed and set the session flag.
                Global.isBeforeClassDetected = true;
                return true;
            }

            // Any other dialog result, such as Cancel, fails without setting the flag, so the
            // dialog appears again on the next click.
            return false;

        }
        /// <summary>
        /// 参数正确后进入课堂
        /// </summary>
        private void doEnterClass(bool isOldVersionSelected)
        {
            // Progress alert reused for every status message; the worker updates its text while it
            // is shown modally.
            FrmAlert alert = new FrmAlert(AlertType.Yes, "提示", string.Format("正在连接服务器中,请稍等..."), "取消", "");
            // Resets the click guard when the alert closes, on success and failure alike, since
            // both paths end by closing it.
            alert.FormClosed += (object s, FormClosedEventArgs ea) => {
                haveClicked = false;
            };
            //异步验证token
            Thread worker = new Thread(() =>
            {
                // Receives the latest status or error text from each step, which is then shown in
                // the alert.
                string res = "";
                // The auth check runs before the token fetch; on failure the cancel button is
                // revealed so the user can close the alert, and the thread stops.
                if (!CheckEnterClassAuthNew(ref res))
                {
                    alert.ShowCancelButton();
                   
                    alert.UpdateMessgage(res);
                    return;
                }
                // On success this shows the AuthYes description set by the auth check.
                alert.UpdateMessgage(res);
                // The token must succeed before the call starts, because CreateNormalCall reads
                // Global.g_lessonToken, which GetAndSetTokenNew assigns.
                if (!GetAndSetTokenNew(ref res))
                {
                    alert.ShowCancelButton();
                    alert.UpdateMessgage(res);
                    return;
                }
                alert.UpdateMessgage(res);

                // Three callbacks: progress, which updates the alert text; success, which closes
                // the alert; and failure, which closes it and may show an error form.
                ClassVersionManager.Instance.CreateNormalCall(UserTimeTableMeta, Global.g_lessonToken, isOldVersionSelected, () =>
                {
                    alert.UpdateMessgage(EnumHelper.GetDescription(EnterClassStatue.EnterClasing, true));
                }, () =>
                {
                    alert.InvokeClose();
                }, (code, reason) =>
                {
                    alert.InvokeClose();
                    // A failure reason ending in "1003" closes the alert with no error form.
                    if (reason.ToString().EndsWith("1003")) return;

                    // When the error form's callback runs, the main form is marked as logging out
                    // and asked to close or reconnect, if it still exists.
                    ClientErrorHint.ShowClassCallStartErrorFrm(code, reason, () =>
                    {
                        if (Global.g_frmMain != null)
                        {//若课程列表仍在,则先重连
                            Global.g_frmMain.isLogout = true;
                            Global.g_frmMain.CloseOrReconnect();
                        }
                    });
                });

            }) { IsBackground = true };
            // Buttons stay hidden while connecting; only a failed step brings the cancel button
            // back.
            alert.HideAllButton();
            alert.ShowInTaskbar = false;
            // The worker starts only once the alert is on screen, so its UpdateMessgage and close
            // calls target a shown window. ShowDialog then blocks the click handler until the
            // alert closes.
            alert.Shown += (object s, EventArgs ea) => { worker.Start(); };
            alert.ShowDialog();
        }

        #endregion
        #region 辅助
        /// <summary>
        /// 加载头像
        /// </summary>
        private void LoadAvaterImg()
        {
            // Without an entry there is no avatar URL, and the designer's default image stays.
            if (UserTimeTableMeta == null)
                return;
            // The download runs on the thread pool, keeping the UI thread free.
            Task.Run(() =>
            {
                try
                {
                    MethodInvoker inv = null;
                    // A null result falls back to the bundled default head image.
                    Image avaterImage = Utility.HeadUrlToImage(this.UserTimeTableMeta.Avatar);
                    if (avaterImage == null)
                    {
                        avaterImage = Resources.headdefault;
                    }

                    // Assigns only from a non-UI thread to a control that is not disposed; any
                    // exception, including a dispose race during Invoke, is swallowed and leaves
                    // the current image.
                    if (this.InvokeRequired && !this.IsDisposed)
                    {
                        if (inv == null)
                            inv = () => { this.pic_Head.Image = avaterImage; };
                        this.Invoke(inv);
                    }
                }
                catch
                {

                }
            });
        }

        /// <summary>
        /// 计算时间单位
        /// </summary>
        /// <returns></returns>
        private string CalcTimeDetail()
        {
            // Builds the text from scp40 alone. With scp40 = 2 the loop gives "40min+40min+", and
            // the trailing '+' is trimmed to "40min+40min".
            string str = "";
            if (scp40 > 0)
            {
                for (int i = 0; i < scp40; i++)
                {
                    str += string.Format("{0}min+", 40);
                }
            }
            // The empty case returns "" as is, since Substring(0, -1) would throw.
            return str.Length > 0 ? str.Substring(0, str.Length - 1) : str;
        }

        /// <summary>
        /// Repeats "{time}min" count times, joined with '+': count 3 and time 45 give
        /// "45min+45min+45min". A count of 0 or less gives "".
        /// </summary>
        private string CourseLableString(int count, int time)
        {
            string str = "";
            List<string> list = new List<string>();
            for (int i = 1; i <= count; i++)
            {
                list.Add(string.Format("{0}min", time.ToString()));
            }
            str = string.Join("+", list);

            return str;
        }

        /// <summary>
        /// 课程时间格式化
        /// </summary>
        /// <returns></returns>
        private string FormatCourseLabelTime()
        {
            string str = "";
            // The six segment kinds are formatted separately, then the non-empty ones are joined
            // in a fixed order: all 45-minute groups (scp45, bound45, boundscp45), then all
            // 40-minute groups (scp40, bound40, boundscp40).
            string str1 = CourseLableString(scp45, 45);
            string str2 = CourseLableString(scp40, 40);
            string str3 = CourseLableString(bound40, 40);
            string str4 = CourseLableString(bound45, 45);
            string str5 = CourseLableString(boundscp45, 45);
            string str6 = CourseLableString(boundscp40, 40);

            List<string> list = new List<string>();

            if (!string.IsNullOrEmpty(str1)) {
                list.Add(str1);
            }
            if (!string.IsNullOrEmpty(str4))
            {
                list.Add(str4);
            }
            if (!string.IsNullOrEmpty(str5))
            {
                list.Add(str5);
            }
            if (!string.IsNullOrEmpty(str2))
            {
                list.Add(str2);
            }
            if (!string.IsNullOrEmpty(str3))
            {
                list.Add(str3);
            }
            if (!string.IsNullOrEmpty(str6))
            {
                list.Add(str6);
            }
            // Example: scp45 = 1 and bound40 = 2 give "45min+40min+40min". When all counts are 0
            // the result is "", and DrawStudentInfo still draws the tag as padding only.
            str = string.Join("+", list);
            return str;
        }

        /// <summary>
        /// 画老师课程信息
        /// </summary>
        /// <param name="g"></param>
        private void DrawTeacherInfo(Graphics g)
        {
            //名字大小
            SizeF nameFontSize = g.MeasureString(UserTimeTableMeta.DisplayName, NameFont);
            // Teacher layout: the name at the top-left, the badge 12 px below the name, and the
            // time range to the right of the badge.
            SizeF statusSize = g.MeasureString(UserTimeTableMeta.LessonTypeDesription, StatusFont);

            string time = string.Format("上课时间{0}", UserTimeTableMeta.StartTime.ToString());
            // Measured from a different string than the one drawn; only its height is used here,
            // to centre the time vertically against the badge.
            SizeF timeFontSize = g.MeasureString(time, TimeFont);

            float statusPadding = 10;

            float statusInsX = 6;  //文字到矩形左边界的距离
            float statusInsY = 6;  //文字到矩形左边界的距离

            PointF nameStartLocation = GetNameDrawStartLocation();

            // The badge box is the text size plus 6 px each way; the text is drawn 3 px inside it,
            // with 1 px extra downward.
            RectangleF statusRec = new RectangleF(nameStartLocation.X, nameStartLocation.Y + nameFontSize.Height + 12, statusSize.Width + statusInsX, statusSize.Height + statusInsY);
            PointF statusDrawLocation = new PointF(statusRec.Left + statusInsX / 2, statusRec.Top + statusInsY / 2 + 1);

            //时间开始坐标
            PointF timeStartLocation = new PointF(statusRec.Right + statusPadding, statusRec.Top + (statusRec.Height - timeFontSize.Height) / 2);

            //画出导师名称
            Brush nameBrush = new SolidBrush(NameFontColor);
            g.DrawString(UserTimeTableMeta.DisplayName, NameFont, nameBrush, nameStartLocation);

            //画时间
            Brush timeBrush = new SolidBrush(TimeFontColor);
            // Drawn as "上课时间" followed by start and end in HH:mm form, e.g. "上课时间19:00-19:40".
            string demo = string.Format("上课时间{0}-{1}", UserTimeTableMeta.StartTime.ToString("HH:mm"), UserTimeTableMeta.EndTime.ToString("HH:mm"));
            g.DrawString(demo, TimeFont, timeBrush, timeStartLocation);

            //画状态
            Pen statusPen = new Pen(FreeClassBackGroundColor);
            Brush statusBrush = new SolidBrush(FreeClassBackGroundColor);
            Brush statusFontBrush = new SolidBrush(ClassTypeFontColor);

            // Formal lessons swap the purple fill for orange; every other lesson type keeps the
            // purple.
            if (UserTimeTableMeta.CurLessonType == LessonType.FORMAL_LESSON)
            {
                statusBrush = new SolidBrush(NormalClassBackGColor);
            }
            // Fill only with radius 2; unlike the student layout, no outline is drawn.
            GraphicsHelper.FillRoundedRectangle(g, statusBrush, Rectangle.Round(statusRec), 2);
            g.DrawString(UserTimeTableMeta.LessonTypeDesription, StatusFont, statusFontBrush, statusDrawLocation);
        }
        /// <summary>
        /// 画学生信息
        /// </summary>
        /// <param name="g"></param>
        private void DrawStudentInfo(Graphics g)
        {
            //名字大小
            SizeF nameFontSize = g.MeasureString(UserTimeTableMeta.DisplayName, NameFont);
            // Student layout, first row: the name, the badge 10 px right of the name, and the
            // lesson-length tag right of the badge. Second row: the time range, then the
            // followers.
            SizeF statusSize = g.MeasureString(UserTimeTableMeta.LessonTypeDesription, StatusFont);
            string timeStr = string.Format("上课时间{0}", UserTimeTableMeta.StartTime.ToString());
            // This string is measured but not drawn. Its width is where the first follower starts,
            // and its height is unused here.
            SizeF timeFontSize = g.MeasureString(timeStr, TimeFont);

            float statusPadding = 10;//状态三个字到姓名的距离
            float followerYpaddingTop = 12;
            float statusInsX = 6;  //文字到矩形左边界的距离
            float statusInsY = 6;  //文字到矩形左边界的距离

            PointF nameStartLocation = GetNameDrawStartLocation();

            // Placed on the same top line as the name, offset by the name width plus
            // statusPadding.
            RectangleF statusRec = new RectangleF(nameStartLocation.X + nameFontSize.Width + statusPadding, nameStartLocation.Y, statusSize.Width + statusInsX, statusSize.Height + statusInsY);
            PointF statusDrawLocation = new PointF(statusRec.Left + statusInsX / 2, statusRec.Top + statusInsY / 2 + 2);

            //画出导师名称
            Brush nameBrush = new SolidBrush(NameFontColor);
            g.DrawString(UserTimeTableMeta.DisplayName, NameFont, nameBrush, nameStartLocation);

            //画时间
            Brush timeBrush = new SolidBrush(TimeFontColor);
            string demo = string.Format("上课时间{0}-{1}", UserTimeTableMeta.StartTime.ToString("HH:mm"), UserTimeTableMeta.EndTime.ToString("HH:mm"));
            // The tag text comes from the segment counts copied from classLength.
            string timeDetail = string.Format("{0}", FormatCourseLabelTime());
            SizeF timeDetailSize = g.MeasureString(timeDetail, TimeDetailFont);
            Brush timeDetailBrush = new SolidBrush(TimeDetailColor);

            // The tag starts after the badge text width plus padding, measured from the badge text
            // origin, and shares the name's top line.
            RectangleF timeDurationRec = new RectangleF(statusDrawLocation.X + statusSize.Width + statusPadding, nameStartLocation.Y, timeDetailSize.Width + statusInsX, timeDetailSize.Height + statusInsY);
            PointF timeDrawLocation = new PointF(timeDurationRec.Left + statusInsX / 2, timeDurationRec.Top + statusInsY / 2);
            Pen timePen = new Pen(TimeDetaiBgColor);
            Brush timeDetailBgBrush = new SolidBrush(TimeDetaiBgColor);
            // The outline and the fill use the same color, so the tag reads as one filled rounded
            // box.
            GraphicsHelper.DrawRoundedRectangle(g, timePen, Rectangle.Round(timeDurationRec), 2);
            GraphicsHelper.FillRoundedRectangle(g, timeDetailBgBrush, Rectangle.Round(timeDurationRec), 2);
            g.DrawString(timeDetail, TimeDetailFont, timeDetailBrush, timeDrawLocation);

            //画状态
            Pen statusPen = new Pen(FreeClassBackGroundColor);
            Brush statusBrush = new SolidBrush(FreeClassBackGroundColor);
            Brush statusFontBrush = new SolidBrush(ClassTypeFontColor);

            if (UserTimeTableMeta.CurLessonType == LessonType.FORMAL_LESSON)
            {
                statusBrush = new SolidBrush(NormalClassBackGColor);
            }
            // The badge gets an outline in the purple color and a fill that is orange for formal
            // lessons, so a formal badge shows a thin purple edge.
            GraphicsHelper.DrawRoundedRectangle(g, statusPen, Rectangle.Round(statusRec), 2);
            GraphicsHelper.FillRoundedRectangle(g, statusBrush, Rectangle.Round(statusRec), 2);
            g.DrawString(UserTimeTableMeta.LessonTypeDesription, StatusFont, statusFontBrush, statusDrawLocation);
            //X偏移距离
            float offsetX = 0;
            #region 画时间
            // Second row starts 12 px below the name height. offsetX is 0 here and grows for each
            // follower drawn.
            PointF timeStartLocation = new PointF(nameStartLocation.X + offsetX, nameStartLocation.Y + nameFontSize.Height + followerYpaddingTop);
            g.DrawString(demo, TimeFont, timeBrush, timeStartLocation);
            #endregion
            #region 画关注人与电话
            //只有家长情况下才有关注人
            if (UserTimeTableMeta.followers == null || UserTimeTableMeta.followers.Count == 0)
                return;
            // Only runs when followers is non-empty. It indexes FollowerPoneStrings with the same
            // i, so that list needs at least as many items as FollowerStrings.
            for (int i = 0; i < UserTimeTableMeta.FollowerStrings.Count; i++)
            {
                //名字大小
                SizeF followerNameFontSize = g.MeasureString(UserTimeTableMeta.FollowerStrings[i], FollowerFont);
                SizeF followerPoneFontSize = g.MeasureString(UserTimeTableMeta.FollowerPoneStrings[i], FollowerFont);
                #region 各种距离
                // Each follower block starts after the measured time-string width plus the running
                // offsetX.
                PointF followerNameLocation = new PointF(nameStartLocation.X + timeFontSize.Width + offsetX, nameStartLocation.Y + nameFontSize.Height + followerYpaddingTop);
                // A 13×13 phone icon placed 10 px after the follower name, raised 1 px to line up
                // with the text.
                RectangleF pointerImageRec = new RectangleF(followerNameLocation.X + followerNameFontSize.Width + statusPadding, followerNameLocation.Y - 1, 13, 13);
                PointF phoneLocation = new PointF(pointerImageRec.X + pointerImageRec.Width + statusPadding, nameStartLocation.Y + nameFontSize.Height + followerYpaddingTop - 1);
                //字体画刷
                Brush followerBruch = new SolidBrush(FollowerInfoFontColor);
                #endregion

                g.DrawString(UserTimeTableMeta.FollowerStrings[i], FollowerFont, followerBruch, followerNameLocation);
                g.DrawImage(Resources.Phonecall, pointerImageRec);
                g.DrawString(UserTimeTableMeta.FollowerPoneStrings[i], FollowerFont, followerBruch, phoneLocation);

                // Advance = time width + phone width + (name width + 10 + 13 + 10) + 20. Example:
                // with time 150, name 40 and phone 80 the advance is 323, so the second follower
                // starts at x = 2 + 150 + 323 = 475.
                offsetX += (timeFontSize.Width + followerPoneFontSize.Width + phoneLocation.X - followerNameLocation.X + 20);

            }
            #endregion

        }
        /// <summary>
        /// 获取名字开始的坐标
        /// </summary>
        /// <returns></returns>
        private PointF GetNameDrawStartLocation()
        {
            // A fixed origin in Panel_Info coordinates, shared by both layouts.
            return new PointF() { X = 2, Y = 2 };
        }
        #endregion
        #region 连接网络

        /// <summary>
        /// [新增token获取接口]
        /// </summary>
        /// <param name="tokenApiErrorString"></param>
        /// <returns></returns>
        private bool GetAndSetTokenNew(ref string tokenApiErrorString)
        {

            EnterRoomResp responseObj = new EnterRoomResp();
            HttpResponseResult hrr = new HttpResponseResult();

            try
            {
                // Runs on the worker thread. The global status and the out text are updated at
                // each stage, so the alert shows the latest one.
                Global.g_EnterClassStatue = EnterClassStatue.GetTokenIng;
                tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.GetTokenIng, true);
                // Teachers request by studentId and startTime cast to long; everyone else passes
                // the whole entry.
                if (Global.utype == UserType.teacher)
                {
                    hrr = TeacherFlatApi.GetClassroomToken(UserTimeTableMeta.studentId, (long)UserTimeTableMeta.startTime);
                }
                else
                {
                    hrr = FudaoBeApi.GetClassroomToken(UserTimeTableMeta);
                }


                // Success needs a non-null result, SUCCESS and a payload; anything else falls
                // through to the failure block.
                if (hrr != null && hrr.CurrentErrorType == ErrorCode.SUCCESS && hrr.finaleObj != null)
                {
                    Global.g_EnterClassStatue = EnterClassStatue.TokenYes;
                    tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.TokenYes, true);

                    responseObj = (EnterRoomResp)hrr.finaleObj;//封装对象

                    // The token and the cover details are stored in Global, where doEnterClass and
                    // the call code read them next.
                    Global.g_lessonToken = responseObj.token;
                    Global.g_frontCoverLessonName = responseObj.lessonName;
                    Global.g_frontCoverLessonSubject = (Subject)responseObj.lessonSubject;
                    Global.g_frontCoverTeacherName = "好分数" + responseObj.teacherFamilyName + "老师";
                    //赋值
                    Global.g_EnterClassStatue = EnterClassStatue.EnterClasing;
                    tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.EnterClasing, true);

                    YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.ClassCall.GetDescription(true), "get class token success");
                    return true;
                }

                Global.g_EnterClassStatue = EnterClassStatue.TokenNo;
                tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.TokenNo, true);

                // Replaces the generic TokenNo text with a description for the returned code. If
                // hrr is null, reading hrr.code throws; the catch below logs it and the TokenNo
                // text stays.
                tokenApiErrorString = YxErrorCode.GetEnterClassApiErrorDescription(hrr.code, false);

                TalveLix.Log.LogManager.WriteInfo(string.Format("获取进入课堂token:失败，Code：{0}", hrr.code));

                string resp_result = EnumHelper.GetDescription(Global.g_EnterClassStatue, true);

                var logContent = string.Format("get class token failed, code = {0}, msg = {1}", hrr.code, resp_result);
                YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.ClassCall.GetDescription(true), logContent);

            }
            catch (Exception ex)
            {
                // Any exception is only logged; the method returns false with whatever status text
                // was set last.
                TalveLix.Log.LogManager.WriteError("获取进入课堂token接口异常" + ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// [新增进入课堂权限检查接口]
        /// </summary>
        /// <param name="authApiErrorString"></param>
        /// <returns></returns>
        private bool CheckEnterClassAuthNew(ref string authApiErrorString)
        {
            YxFudao_PC.SynerelApi.HttpResponseResult checkResult = new HttpResponseResult();

            // Same staging as the token fetch: GetAuthing, then AuthYes or AuthNo. There is no
            // try/catch here, so an exception from the API call leaves this method.
            Global.g_EnterClassStatue = EnterClassStatue.GetAuthing;
            authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.GetAuthing, true);
            if (Global.utype == UserType.teacher)
            {
                checkResult = TeacherFlatApi.CheckTeacherClassroomAuth(UserTimeTableMeta.studentId, (long)UserTimeTableMeta.startTime);
            }
            else {
                checkResult = FudaoBeApi.CheckStudentClassroomAuth(UserTimeTableMeta);
            }

            // Only SUCCESS is checked; no payload is read from an auth result.
            if (checkResult != null && checkResult.CurrentErrorType == ErrorCode.SUCCESS)
            {
                Global.g_EnterClassStatue = EnterClassStatue.AuthYes;
                authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.AuthYes, true);

                YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.ClassCall.GetDescription(true), "permission check success");

                return true;
            }


            Global.g_EnterClassStatue = EnterClassStatue.AuthNo;
            authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.AuthNo, true);
            // With a null result the caller gets the plain AuthNo text.
            if (checkResult == null)
                return false;

            // Turns the code into a description; this passes true, where the token path passes
            // false.
            authApiErrorString = YxErrorCode.GetEnterClassApiErrorDescription(checkResult.code, true);

            TalveLix.Log.LogManager.WriteInfo(string.Format("检查进入课堂限制:失败，Code：{0}", checkResult.code));

            // The log message carries the AuthNo description, not the code-specific text shown to
            // the user.
            string resp_result = EnumHelper.GetDescription(Global.g_EnterClassStatue, true);

            var logContent = string.Format("permission check failed, code = {0}, msg = {1}", checkResult.code, resp_result);
            YxStaticLoger.Instance.LogWithType(StaticLogInfoBll.LogType.ClassCall.GetDescription(true), logContent);

            return false;
        }

        /// <summary>
        /// 赋值全局变量
        /// </summary>
        private void AssignmentGlobalVariable()
        {
            // Resets the status to None so a new attempt does not start from the last run's stage.
            Global.g_EnterClassStatue = EnterClassStatue.None;
            Global.g_startNormalTime = UserTimeTableMeta.StartTime;
            Global.g_endNormalTime = UserTimeTableMeta.EndTime;

            Global.g_lessonType = (SchedulingLessonType)UserTimeTableMeta.lessonType;
            Global.g_lessonKey = UserTimeTableMeta.id;
            // Teachers see the student as the peer, along with the courseware id and name. Other
            // users see the teacher as the peer, named as family name plus "老师", and the
            // courseware globals keep their previous values.
            if (Global.utype == UserType.teacher)
            {
                Global.g_peerUserName = UserTimeTableMeta.studentUsername;
                Global.g_peerName = UserTimeTableMeta.studentName;
                Global.g_peerId = UserTimeTableMeta.studentId;

                Global.g_coursewareId = UserTimeTableMeta.courseware;
                Global.g_coursewareName = UserTimeTableMeta.coursewareName;
            }
            else
            {
                Global.g_peerUserName = UserTimeTableMeta.teacherUsername;
                Global.g_peerName = UserTimeTableMeta.teacherFamilyName + "老师";
                Global.g_peerId = UserTimeTableMeta.teacherId;
            }
        }
        #endregion



        /// <summary>
        /// 刷新课堂可用性
        /// </summary>
        public void RefreshEnterClassEnableInvoke()
        {
            // Safe to call from any thread: off the UI thread it runs RefreshEnterClassEnable
            // through Invoke.
            MethodInvoker inv = null;
            if (this.InvokeRequired)
            {
                if (inv == null)
                    inv = () => { RefreshEnterClassEnable(); };
                this.Invoke(inv);
            }
            else
            {
                RefreshEnterClassEnable();
            }

        }

        /// <summary>
        /// 刷新课堂可用性
        /// </summary>
        public void RefreshEnterClassEnable()
        {
            // By default the button is enabled from 30 minutes before start until 30 minutes after
            // end. The configured before is a positive minute count, negated for AddMinutes.
            int before = -30, after = 30;
            if (Global.g_frmMain != null && Global.g_frmMain._CanlendarCtrl != null && Global.g_frmMain._CanlendarCtrl.enterClassConfig != null)
            {
                before = -Global.g_frmMain._CanlendarCtrl.enterClassConfig.before;
                after = Global.g_frmMain._CanlendarCtrl.enterClassConfig.after;
            }

            // The window is inclusive at both ends. Example: start 10:00, end 11:00, before 15 and
            // after 10 enable it from 09:45 through 11:10.
            if (DateTime.Now.CompareTo(this.UserTimeTableMeta.StartTime.AddMinutes(before)) >= 0 
                && DateTime.Now.CompareTo(this.UserTimeTableMeta.EndTime.AddMinutes(after)) <= 0)
            {
                // Inside the window teachers get a blue button and others an orange one; outside
                // it the button is gray and disabled.
                if (Global.utype == UserType.teacher)
                {
                    this.Btn_ConnectTeacher.InnerBorderColor = Color.FromArgb(29, 174, 248);
                    this.Btn_ConnectTeacher.BaseColor = Color.FromArgb(29, 174, 248);
                    this.Btn_ConnectTeacher.DownBaseColor = Color.DodgerBlue;
                    this.Btn_ConnectTeacher.MouseBaseColor = Color.SkyBlue;
                    this.Btn_ConnectTeacher.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    this.Btn_ConnectTeacher.InnerBorderColor = Color.FromArgb(244, 102, 75);
                    this.Btn_ConnectTeacher.BaseColor = Color.FromArgb(244, 102, 75);
                    this.Btn_ConnectTeacher.DownBaseColor = Color.OrangeRed;
                    this.Btn_ConnectTeacher.MouseBaseColor = Color.DarkOrange;
                    this.Btn_ConnectTeacher.ForeColor = Color.FromArgb(255, 255, 255);
                }

                this.Btn_ConnectTeacher.Enabled = true;
            }
            else
            {
                this.Btn_ConnectTeacher.InnerBorderColor = Color.FromArgb(204, 204, 204);
                this.Btn_ConnectTeacher.BaseColor = Color.FromArgb(204, 204, 204);
                this.Btn_ConnectTeacher.DownBaseColor = Color.FromArgb(204, 204, 204);
                this.Btn_ConnectTeacher.MouseBaseColor = Color.FromArgb(204, 204, 204);
                this.Btn_ConnectTeacher.ForeColor = Color.FromArgb(255, 255, 255);

                this.Btn_ConnectTeacher.Enabled = false;

            }
        }

        private void Panel_Info_Paint(object sender, PaintEventArgs e)
        {
            // The layout follows the entry's RequestType, not Global.utype.
            if (UserTimeTableMeta.RequestType == UserType.teacher)
            {
                DrawTeacherInfo(e.Graphics);
            }
            else
            {
                DrawStudentInfo(e.Graphics);
            }
        }

        private void UserClassItemControl_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                // Width follows the parent only when the parent changes, not when an existing
                // parent is resized.
                this.Width = this.Parent.Width - 20;
            }
        }

        /// <summary>
        /// Called from the constructor. The teacher branch moves and resizes controls relative to
        /// their current values, so each further call shifts them again.
        /// </summary>
        public void InitUi(TimeTableMeta meta)
        {

            if (Global.utype == UserType.student)
            {
                this.btn_SendMsg.InnerBorderColor = Color.FromArgb(255, 238, 231);
                this.btn_SendMsg.BaseColor = Color.FromArgb(255, 238, 231);
                this.btn_SendMsg.DownBaseColor = Color.FromArgb(255, 206, 196);
                this.btn_SendMsg.MouseBaseColor = Color.FromArgb(255, 194, 182);
                this.btn_SendMsg.ForeColor = Color.FromArgb(244, 102, 75);

                // panel_edit and panel_normal share the same location and size; sending panel_edit
                // back leaves panel_normal on top until showEditClassPanel brings panel_edit
                // forward.
                this.panel_edit.Visible = true;
                this.panel_edit.SendToBack();   //控件队列后处理

            }
            else
            {
                this.btn_SendMsg.InnerBorderColor = Color.FromArgb(210, 239, 254);
                this.btn_SendMsg.BaseColor = Color.FromArgb(210, 239, 254);
                this.btn_SendMsg.DownBaseColor = Color.FromArgb(185, 230, 255);
                this.btn_SendMsg.MouseBaseColor = Color.FromArgb(166, 223, 255);
                this.btn_SendMsg.ForeColor = Color.FromArgb(29, 174, 248);

                this.Btn_ConnectTeacher.InnerBorderColor = Color.FromArgb(29, 174, 248);
                this.Btn_ConnectTeacher.BaseColor = Color.FromArgb(29, 174, 248);
                this.Btn_ConnectTeacher.DownBaseColor = Color.FromArgb(29, 174, 248);
                this.Btn_ConnectTeacher.MouseBaseColor = Color.FromArgb(29, 174, 248);
                this.Btn_ConnectTeacher.ForeColor = Color.FromArgb(255, 255, 255);
                this.panel_edit.Visible = false;
                // Teacher rows have no avatar. The info panel moves 72 px left and widens to 300,
                // and the line grows by panel_Head's width and starts at x 28. Example: Panel_Info
                // x goes from 102 to 30, and the line width from 489 to 559.
                this.panel_Head.Visible = false;
                this.Panel_Info.Size = new Size(300, 56);
                this.Panel_Info.Location = new Point(this.Panel_Info.Location.X - 72, this.Panel_Info.Location.Y);
                this.skinLine1.Size = new Size(this.skinLine1.Size.Width + this.panel_Head.Width, this.skinLine1.Height);
                this.skinLine1.Location = new Point(28, 87);
            }

            // Sets the enter button's initial enabled state and colors from the current time.
            this.RefreshEnterClassEnableInvoke();
            //UGC显示取消按钮
            if (meta.lessonType == 1)
            {
                // For lessonType 1 only the colors turn gray; Enabled is not changed, so the
                // button still raises its click.
                Btn_cancelClass.InnerBorderColor = Color.FromArgb(204, 204, 204);
                Btn_cancelClass.BaseColor = Color.FromArgb(204, 204, 204);
                Btn_cancelClass.DownBaseColor = Color.FromArgb(204, 204, 204);
                Btn_cancelClass.MouseBaseColor = Color.FromArgb(204, 204, 204);
                Btn_cancelClass.ForeColor = Color.FromArgb(255, 255, 255);
            }

        }

        /// <summary>
        /// 设置线条
        /// </summary>
        public void SetSkinLineVisuable(bool b)
        {
            this.skinLine1.Visible = b;
        }

        /// <summary>
        /// 展示编辑课程面板
        /// </summary>
        public void showEditClassPanel()
        {
            // RUANCE_LESSON entries keep whichever panel is already in front.
            if (UserTimeTableMeta.CurLessonType == LessonType.RUANCE_LESSON)
            {
                return;
            }
            // Because both panels overlap exactly, z-order alone decides which button set is
            // visible.
            panel_edit.BringToFront();
        }

        /// <summary>
        /// 展示正常课程面板
        /// </summary>
        public void showNormalClassPanel()
        {
            panel_normal.BringToFront();
        }

        /// <summary>
        /// SendMessageInTimeTable回调
        /// </summary>
        /// <param name="cb"></param>
        public void SetSendMessageInTimeTableCallback(SendMessageHandler callback)
        {
            // A null callback is ignored and any earlier callback stays in place.
            if (callback != null)
            {
                sendMessageInTimeTableCallback = callback;
            }
        }

    }
}
