/*
 * Each card shows one lesson from a TimeTableMeta and handles three actions: enter the classroom,
 * message the teacher, and cancel the lesson (take leave). The constructor stores the lesson and
 * calls init, which fills in the labels, colours the lesson-type badge, sets whether entry is
 * allowed, and starts a background avatar download. Entering runs a chain: a late-hour prompt, the
 * version check callbacks, device detection, then doEnterClass. doEnterClass calls the permission
 * API and then the token API on a worker thread, then starts the call. Along the way it writes
 * shared state on Global (g_lessonKey, g_lessonToken, g_EnterClassStatue, isBeforeClassDetected
 * and the front-cover fields). Long-running work runs off the UI thread, and results come back
 * through Invoke or BeginInvoke.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Component;
using TalveLix.Log;
using TalveLix.Process.IM;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Model;
using YxFudao_PC.ProcessV2;
using YxFudao_PC.ProcessV2.ClassTable;
using YxFudao_PC.ProcessV2.Common;
using Constants = YxFudao_PC.ProcessV2.Common.Constants;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.VersionController;
using YxFudao_PC.View;
using TalveLix.Http;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    public partial class StudentClassTableItem : UserControl
    {
        /// <summary>
        /// 必须要传入获取到数据
        /// 因为在设值之前就必须获取对应的课程信息其中包括teacherId等信息
        /// </summary>
        /// <param name="info"></param>
        public StudentClassTableItem(TimeTableMeta info)
        {
            // InitializeComponent must run first so the labels and buttons exist before init
            // writes to them.
            InitializeComponent();
            // info has to be assigned before init, because every step of init reads the lesson's
            // times, names and avatar URL from it.
            this.info = info;
            init();
        }

        TimeTableMeta info;
        /// <summary>
        /// Starts as the bundled default role image, so the card still has a picture if the avatar
        /// download fails.
        /// </summary>
        Image _setHeadImage = Properties.Resources.role;
        /// <summary>
        /// The setter only replaces the backing field and does not touch headImage1. Only the
        /// download step in init copies _setHeadImage onto the control.
        /// </summary>
        public Image SetHeadImage
        {
            get
            {
                return _setHeadImage;
            }
            set
            {
                _setHeadImage = value;
            }
        }

        /// <summary>
        /// True shows only the leave button and hides the enter and message buttons; false does the
        /// reverse. The leave and enter buttons share the same position in the layout, so exactly
        /// one of them appears there.
        /// </summary>
        public bool MarkQingjiaState
        {
            set
            {
                // The setter may be called from a worker thread, so it posts the change to the UI
                // thread with BeginInvoke, which does not wait for it to finish.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() => {

                        btnCancelClass.Visible = value;
                        btnStartClass.Visible = !value;
                        btnSendMessage.Visible = !value;
                    }));
                }
                else
                {
                    btnCancelClass.Visible = value;
                    btnStartClass.Visible = !value;
                    btnSendMessage.Visible = !value;
                }
            }
        }
        void init()
        {
            lblTeachername.Text = info.DisplayName;
            // Only hours and minutes are shown, so a lesson from 09:00:30 to 09:45:10 is shown as
            // 09:00-09:45.
            lblClassTime.Text = "上课时间：" + info.StartTime.ToString("HH:mm") + "-" + info.EndTime.ToString("HH:mm");


            // TotalMinutes is a double, so whole minutes print as an integer and a partial minute
            // prints as a fraction. For example, 09:00 to 09:45 gives "45min", and a 90-second
            // lesson gives "1.5min".
            lblCostTime.Text = (info.EndTime - info.StartTime).TotalMinutes.ToString() + "min";

            // Must come after lblTeachername.Text is set, because the badge is placed from the
            // label's new right edge.
            initbtnClassType();

            // Uses a window of 30 minutes before the start and 30 minutes after the end. Other
            // callers can call UpdateEnterClassState again later with their own margins to refresh
            // the button.
            UpdateEnterClassState(30, 30);

            //头像下载
            Task.Run(() =>
            {

                // If the download or decoding throws, for example because of a bad URL or a
                // non-image response, the exception is only written to the console and
                // _setHeadImage keeps its previous image.
                try
                {
                    System.Net.WebClient MyWebClient = new System.Net.WebClient();

                    Byte[] pageData = MyWebClient.DownloadData(info.Avatar); //从指定网站下载数据
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(pageData);
                    Image img = Image.FromStream(ms);
                    _setHeadImage = img;

                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    // The finally block runs on both success and failure, so the head image is
                    // always set on the UI thread: either the downloaded avatar or the default.
                    this.Invoke(new MethodInvoker(() =>
                    {

                        headImage1.HeadImageIcon = _setHeadImage;
                    }));
                }

            });
        }

        private void initbtnClassType()
        {
            // The badge and cost label are laid out left to right after the name: badge at
            // name.Right + 5, then cost label at badge.Right + 5. This keeps them from overlapping
            // however long the name is.
            btnClassType.Location = new Point(this.lblTeachername.Right + 5, btnClassType.Location.Y);
            btnClassType.ButtonText = this.info.LessonTypeDesription;
            lblCostTime.Location = new Point(btnClassType.Right + 5, lblCostTime.Top);
            // Only the three known descriptions get their own colours. Any other description keeps
            // the red-on-pink colours from the designer.
            if (this.btnClassType.ButtonText == "试听")
            {
                btnClassType.ButtonTextColor = Color.FromArgb(250, 69, 35);
                btnClassType.FillDisableColor = Color.FromArgb(255, 225, 215);
            }
            else if (this.btnClassType.ButtonText == "正式")
            {
                btnClassType.ButtonTextColor = Color.FromArgb(0, 113, 212);
                btnClassType.FillDisableColor = Color.FromArgb(204, 237, 255);
            }
            else if (this.btnClassType.ButtonText == "软测")
            {
                btnClassType.ButtonTextColor = Color.ForestGreen;
                btnClassType.FillDisableColor = Color.FromArgb(197, 243, 228);
            }
        }

        private void btnSendMessage_MouseClick(object sender, MouseEventArgs e)
        {
            // 添加统计--联系老师
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.ContactTeacher.ToString());
            // Sends a selection request to the IM view with the lesson's UserName as the payload.
            // The dispatcher decides who handles it.
            UIMessageDisptcher.Instance.PushMessage(Constants.NotifySelectIm, info.UserName, 0);
        }



        private void btnStartClass_MouseClick(object sender, MouseEventArgs e)
        {
            // The lesson key is recorded globally before any prompt, so it is set even if the user
            // then declines to continue.
            Global.g_lessonKey = info.id;

            //判定是否课程已结束
            bool isContinue = true;
            View.FrmAlert alert = new View.FrmAlert(AlertType.YesOrNo, "提示", string.Format("本节课的下课时间{0}太晚了，您确认继续上课吗？", info.EndTime.ToString("HH:mm")), "继续上课", "休息一下");
            alert.NoHandler += (i, k) =>
            {
                isContinue = false;
            };
            // The confirmation appears only for late end times: 21:00 or later, before 05:00, or
            // exactly 05:00:00. For example, an end of 21:30 or 04:59 prompts, 05:00:00 prompts,
            // and 05:00:01 or 20:59 does not.
            if (info.EndTime.Hour >= 21 || info.EndTime.Hour < 5 || (info.EndTime.Hour == 5 && info.EndTime.Minute == 0 && info.EndTime.Second == 0))
            {
                // ShowDialog blocks until the user picks an option. Only the "休息一下" choice raises
                // NoHandler and clears isContinue.
                alert.ShowDialog();
            }

            // 不上课了
            if (!isContinue)
                return;

            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.EnterClassClassStart), "click enter classroom");

            // 添加统计--点击去上课
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.Com920FromUserCenterEnterRoom.ToString());

            // 检查版本是否有更新并进行软测版本选择
            VersionHelper.Instance.CheckVersion((isOldVersionSelect) =>
            {
                // 成功不更新回调
                this.Invoke(new MethodInvoker(() =>
                {
                    // Re-enables the buttons and hides the spinner that showLoading turned on once
                    // CheckVersion had been called.
                    closeLoading();

                    // 进入课堂前环境检测（硬件检测和网络检测
                    var isDetected = doDeviceDetection();
                    if (!isDetected)
                    {
                        return;
                    }

                    // 调用进入课堂
                    doEnterClass(isOldVersionSelect);
                }));


            }, (isForceUpgrade, upgradeDesc, isOldVersionSelect) =>
            {
                // 有版本更新回调
                this.Invoke(new MethodInvoker(() =>
                {
                    // Each of the three CheckVersion callbacks clears the spinner first, so the
                    // card is usable again whichever way the check ends.
                    closeLoading();

                    InformUpgradeVersionFrm upgradeFrm = new InformUpgradeVersionFrm();
                    upgradeFrm.SetVersionInfo(isForceUpgrade, upgradeDesc);
                    upgradeFrm.UpdateHandle = () =>
                    {
                        // 更新
                        VersionHelper.Instance.ShowUpgradeFrm(true);
                    };
                    // Ignoring the upgrade goes on to the same device detection and class entry
                    // that the no-update path uses.
                    upgradeFrm.IgnoreHandle = () =>
                    {
                        // 忽略更新
                        VersionHelper.Instance.IgnoreVersion();

                        // 进入课堂前环境检测（硬件检测和网络检测
                        var isDetected = doDeviceDetection();
                        if (!isDetected)
                        {
                            return;
                        }

                        // 调用进入课堂
                        doEnterClass(isOldVersionSelect);

                    };
                    upgradeFrm.ShowDialog();
                }));


            }, (noticeText) =>
            {


                this.Invoke(new MethodInvoker(() =>
                {

                    closeLoading();
                    // Notice-only outcome: the text is shown and the class is not entered.
                    View.FrmAlert noticeAlert = new View.FrmAlert(AlertType.Yes, "提示", noticeText, "", "");
                    noticeAlert.ShowDialog();
                }));
            });

            // Runs after CheckVersion has been given its callbacks. It disables the buttons so the
            // user cannot start a second check while the first is pending.
            showLoading();
        }

        private void showLoading()
        {
            if (this.InvokeRequired)
            {
                // Re-enters itself on the UI thread, so callers on any thread can use it.
                // closeLoading follows the same pattern.
                this.Invoke(new MethodInvoker(showLoading));
            }
            else
            {
                EnableOperation(false);
                picLoading.Visible = true;
            }
        }

        private void closeLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(closeLoading));
            }
            else
            {
                EnableOperation(true);
                picLoading.Visible = false;
            }
        }


        private void EnableOperation(bool enable)
        {
            // This sets the standard Control.Enabled flag. It is separate from BaseButton.Enable,
            // which UpdateEnterClassState uses for the entry time window.
            btnSendMessage.Enabled = enable;
            btnStartClass.Enabled = enable;
        }

        //取消
        private void btnCancelClass_MouseClick(object sender, MouseEventArgs e)
        {
            // 添加统计--关闭
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.CloseAskFeel.ToString());
            ComponentV2.Common.FrmAlert frm = new ComponentV2.Common.FrmAlert();
            frm.ShowDialog("提示", "您确认取消该课程吗？", "", MessageBoxButtons.OKCancel);
            // Dismissing the confirmation only broadcasts FinishCancelClass, and no request is
            // sent.
            if (frm.DialogResult == DialogResult.Cancel)
            {
                UIMessageDisptcher.Instance.PushMessage("FinishCancelClass", null, 0);
            }
            else
            {
                ProcessResult pr = null;

                // The cancel request runs on a thread-pool thread. pr is written there and read in
                // the continuation, which starts only after that task ends.
                Task.Run(() =>
                {
                    pr = CtProcessManager.Instance.CancelClass(this.info);
                }).ContinueWith((t) =>
                {
                    // ContinueWith runs even if CancelClass threw. In that case pr stays null and
                    // the user sees the "请假失败" toast.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {

                        FrmLoading.Instance.CloseLoading();

                        // Every failure broadcasts FinishCancelClass. Only success broadcasts
                        // FinishAckClass, carrying both the lesson and this card so a listener can
                        // act on this item.
                        if (pr == null)
                        {
                            ToastShowControl.ShowToast(ToastType.Error, "请假失败");
                            UIMessageDisptcher.Instance.PushMessage("FinishCancelClass", null, 0);
                            return;
                        }

                        if (pr.Code == ResultCode.Sucess)
                        {
                            ToastShowControl.ShowToast(ToastType.Success, "请假成功");
                            UIMessageDisptcher.Instance.PushMessage("FinishAckClass", new object[] { this.info, this }, 0);
                        }
                        else
                        {
                            UIMessageDisptcher.Instance.PushMessage("FinishCancelClass", null, 0);
                            ComponentV2.Common.FrmAlert errorFrm = new ComponentV2.Common.FrmAlert();
                            errorFrm.ShowDialog("提示", pr.Message, "", MessageBoxButtons.OK);
                        }

                    }));
                });


                // The modal loading form is opened after the task has been queued. The
                // continuation closes it on the UI thread whatever the outcome.
                FrmLoading.Instance.ShowLoading(this, true);
            }
        }

        /// <summary>
        /// 进入课堂前环境检测（硬件检测和网络检测
        /// </summary>
        private bool doDeviceDetection()
        {
            // Once detection has passed, the Global flag skips the dialog for every later entry in
            // this run of the program.
            if (Global.isBeforeClassDetected)
            {
                return true;
            }
            else
            {

                var frm = new View.BeforeClassDetection();
                frm.ShowDialog();

                // DialogResult No, and any result other than OK or Ignore, blocks entry. OK and
                // Ignore both set the flag and allow entry.
                if (frm.DialogResult == DialogResult.No)
                {
                    // 点击关闭按钮

                    return false;
                }
                else if (frm.DialogResult == DialogResult.OK || frm.DialogResult == DialogResult.Ignore)
                {
                    // 点击 已完成硬件检测 按钮

                    // 先标记已检测
                    Global.isBeforeClassDetected = true;
                    return true;
                }
                else
                {
                    // 点击 暂不进入直播间

                    return false;
                }
            }
        }


        /// <summary>
        /// 进入课堂 
        /// </summary>
        private void doEnterClass(bool isOldVersionSelected)
        {
            // This modal alert shows progress. The worker thread below updates its text and closes
            // it.
            View.FrmAlert alert = new View.FrmAlert(AlertType.Yes, "提示", string.Format("正在连接服务器中,请稍等..."), "取消", "");
            alert.FormClosed += (s, ea) =>
            {
            };
            // The lesson's teacherUsername is passed to the IM manager before the connection
            // starts.
            ImProcessManager.Instance.AppendAndActiveContactUser(info.teacherUsername);
            var t = new System.Threading.Thread(() =>
            {
                string authApiErrorString = "";
                // 权限验证
                if (!CheckEnterClassAuthNew(ref authApiErrorString))
                {
                    // On failure the cancel button is shown, so the user can close the otherwise
                    // buttonless alert and read the error text.
                    alert.ShowCancelButton();
                    alert.UpdateMessgage(authApiErrorString);
                }
                else
                {
                    // The text here is the AuthYes description that CheckEnterClassAuthNew set on
                    // success.
                    alert.UpdateMessgage(authApiErrorString);

                    string tokenApiErrorString = "";
                    if (!GetAndSetTokenNew(ref tokenApiErrorString))
                    {
                        alert.ShowCancelButton();
                        alert.UpdateMessgage(tokenApiErrorString);
                    }
                    else
                    {
                        alert.UpdateMessgage(tokenApiErrorString);

                        // 支持软测版本
                        VersionController.ClassVersionManager.Instance.CreateNormalCall(info, Global.g_lessonToken, isOldVersionSelected,
                            () =>
                            {
                                // OnCallClassVerifyPass
                                alert.UpdateMessgage(EnumHelper.GetDescription(EnterClassStatue.EnterClasing));
                            },
                            () =>
                            {
                                // OnCallClassStartPass
                                // 隐藏alert
                                alert.InvokeClose();
                            },
                            (code, reason) =>
                            {
                                // onCallClassStartFailed

                                // 隐藏alert
                                alert.InvokeClose();

                                // Failures whose reason ends in "1003" close the alert silently.
                                // Every other code opens the error window.
                                if (reason.ToString().EndsWith("1003"))
                                {
                                    return;
                                }
                                else
                                {
                                    // 弹出框只显示js错误码后四位
                                    View.ClientErrorHint.ShowClassCallStartErrorFrm(code, reason, () =>
                                    {
                                    });
                                }

                            });
                    }
                }
            });
            // As a background thread, it does not keep the process alive if the app exits while
            // entry is in progress.
            t.IsBackground = true;

            // All buttons are hidden while connecting. Only the failure branches bring the cancel
            // button back.
            alert.HideAllButton();
            alert.ShowInTaskbar = false;
            // The thread starts on Shown, so its message updates and closes happen only after the
            // alert exists on screen. Calling ShowDialog on the next line blocks until that
            // happens.
            alert.Shown += (s, ea) => { t.Start(); };
            alert.ShowDialog();
        }



        /// <summary>
        /// 检查用户是否可以进入课堂，New版本
        /// </summary>
        /// <param name="authApiErrorString"></param>
        /// <returns></returns>
        private bool CheckEnterClassAuthNew(ref string authApiErrorString)
        {
            HttpResponseResult hrr = new HttpResponseResult();
            // The shared entry status moves from GetAuthing to AuthYes or AuthNo. The returned
            // error string follows the same steps.
            Global.g_EnterClassStatue = EnterClassStatue.GetAuthing;
            authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.GetAuthing);
            // Teachers are checked by student ID and lesson start time. Students are checked with
            // the whole lesson record.
            if (Global.utype == UserType.teacher)
            {
                hrr = SynerelApi.TeacherFlatApi.CheckTeacherClassroomAuth(info.studentId, (long)info.startTime);
            }
            else
            {
                hrr = FudaoBeApi.CheckStudentClassroomAuth(info);
            }

            // authApi返回为成功
            if (hrr != null && hrr.CurrentErrorType == ErrorCode.SUCCESS)
            {
                Global.g_EnterClassStatue = EnterClassStatue.AuthYes;
                authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.AuthYes);

                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.EnterClassParameterCheck), "permission check success");
                return true;
            }
            else
            {
                Global.g_EnterClassStatue = EnterClassStatue.AuthNo;
                authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.AuthNo);

                // With no response, the caller gets the generic AuthNo description. Otherwise that
                // text is replaced by a description built from the server's code.
                if (hrr == null)
                {
                    LogManager.WriteInfo("检查进入课堂限制:失败，无返回");
                    return false;
                }

                // 获取错误描述
                authApiErrorString = YxErrorCode.GetEnterClassApiErrorDescription(hrr.code, true, false);


                LogManager.WriteInfo(string.Format("检查进入课堂限制:失败，Code：{0}", hrr.code));



                // By this point the status has already been set to AuthNo, so the logged msg is
                // always that description.
                var authState = EnumHelper.GetDescription(Global.g_EnterClassStatue);
                var permissionCheckDetail = string.Format("permission check failed, code = {0}, msg = {1}", hrr.code, authState);
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.EnterClassParameterCheck), permissionCheckDetail);

                return false;
            }

        }

        /// <summary>
        /// 获取并设置课堂验证码，New版本
        /// </summary>
        /// <param name="tokenApiErrorString"></param>
        /// <returns></returns>
        private bool GetAndSetTokenNew(ref string tokenApiErrorString)
        {
            // Success requires a success error type and a non-null finaleObj, which is cast to
            // EnterRoomResp.
            EnterRoomResp resp = new EnterRoomResp();
            HttpResponseResult hrr = new HttpResponseResult();
            try
            {
                Global.g_EnterClassStatue = EnterClassStatue.GetTokenIng;
                tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.GetTokenIng);
                if (Global.utype == UserType.teacher)
                {
                    hrr = SynerelApi.TeacherFlatApi.GetClassroomToken(info.studentId, (long)info.startTime);
                }
                else
                {
                    // 传入学生端v3接口参数
                    hrr = FudaoBeApi.GetClassroomToken(info);

                }
                // 返回为成功并且验证码不为空
                if (hrr != null && hrr.CurrentErrorType == ErrorCode.SUCCESS && hrr.finaleObj != null)
                {
                    Global.g_EnterClassStatue = EnterClassStatue.TokenYes;
                    tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.TokenYes);
                    resp = (EnterRoomResp)hrr.finaleObj;
                    // The token stored here is what doEnterClass passes to CreateNormalCall once
                    // this method returns true.
                    Global.g_lessonToken = resp.token;
                    Global.g_frontCoverLessonName = resp.lessonName;
                    Global.g_frontCoverLessonSubject = (Subject)resp.lessonSubject;
                    // The teacher's display name is built by putting the family name between a
                    // fixed prefix and "老师".
                    Global.g_frontCoverTeacherName = "星辰" + resp.teacherFamilyName + "老师";

                    // On success the status moves on to EnterClasing, so the caller's alert shows
                    // that text next.
                    Global.g_EnterClassStatue = EnterClassStatue.EnterClasing;
                    tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.EnterClasing);

                    YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.EnterClassParameterCheck), "get class token success");

                    return true;
                }
                else
                {
                    Global.g_EnterClassStatue = EnterClassStatue.TokenNo;
                    tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.TokenNo);

                    // 获取错误描述
                    tokenApiErrorString = YxErrorCode.GetEnterClassApiErrorDescription(hrr.code, false, false);

                    LogManager.WriteInfo(string.Format("获取进入课堂token:失败，Code：{0}", hrr.code));

                    var authState = EnumHelper.GetDescription(Global.g_EnterClassStatue);
                    var permissionCheckDetail = string.Format("get class token failed, code = {0}, msg = {1}", hrr.code, authState);
                    YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.EnterClassParameterCheck), permissionCheckDetail);
                }


            }
            catch (Exception ex)
            {
                // Any exception is logged and the method falls through to return false. The error
                // string then keeps the last status text assigned before the throw.
                LogManager.WriteError("获取进入课堂token接口异常" + ex.Message, ex);
            }

            return false;

        }

        /// <summary>
        /// 更新是否可登入课室状态
        /// </summary>
        /// <param name="before">上课前N分钟</param>
        /// <param name="after">下课后N分钟</param>
        public void UpdateEnterClassState(int before, int after)
        {
            // It can be called from timers or other threads, so it re-posts itself to the UI
            // thread with the same margins.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { UpdateEnterClassState(before, after); }));
            }
            else
            {

                // Both ends of the window are inclusive. For example, with before = 30 and after =
                // 30 and a lesson from 09:00 to 09:45, entry is open from 08:30 through 10:15.
                var result = (DateTime.Now.CompareTo(info.StartTime.AddMinutes(-before)) >= 0) && (DateTime.Now.CompareTo(info.EndTime.AddMinutes(after)) <= 0);

                if (!result)
                {
                    btnStartClass.Enable = false;
                }
                else
                {
                    btnStartClass.Enable = true;
                }
            }
        }

    }
}
