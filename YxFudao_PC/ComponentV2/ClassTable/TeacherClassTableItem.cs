/*
 * Shows one lesson of a teacher's schedule as a row, built from the TimeTableMeta passed to the
 * constructor, and drives entry into that lesson's classroom. Clicking the start button runs a
 * chain: version check, then a one-time device check, then doEnterClass, which blocks on a modal
 * alert while a background thread requests classroom auth and then a token before handing off to
 * ClassVersionManager. Progress and results pass through shared Global fields such as g_lessonKey,
 * g_lessonToken, g_EnterClassStatue and isBeforeClassDetected. The owner can call
 * UpdateEnterClassState from any thread to re-evaluate whether the start button is enabled for the
 * current time.
 */
using YxFudao_PC.SynerelApi;
using System;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using TalveLix.Component;
using YxFudao_PC.VersionController;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    /// <summary>
    /// 上课条目组件（老师）
    /// </summary>
    public partial class TeacherClassTableItem : UserControl
    {
        /// <summary>
        /// Lesson record assigned once in the constructor; every label, button state and API
        /// request in this control reads from it.
        /// </summary>
        private TimeTableMeta info;
        /// <summary>
        /// One phone icon image shared by every follower phone button this row creates.
        /// </summary>
        System.Drawing.Image phoneImage = Properties.Resources.classtable_dianhua;
        public TeacherClassTableItem(TimeTableMeta info)
        {
            // Must run before init, because init reads the sizes and positions of the designer
            // controls to lay out the added ones.
            InitializeComponent();
            this.info = info;

            init();
        }
        private void init()
        {
            lblStudentname.Text = info.DisplayName;
            // Both ends are formatted as HH:mm; a 09:00 to 09:45 lesson shows "上课时间：09:00-09:45".
            lblClassTime.Text = "上课时间：" + info.StartTime.ToString("HH:mm") + "-" + info.EndTime.ToString("HH:mm");
            // Empty when the lesson has no classLength data; see formatCourseLabelTime.
            lblCostTime.Text = formatCourseLabelTime();
            initbtnClassType();

            // Default entry window: the start button is enabled from 30 minutes before the start
            // until 30 minutes after the end.
            UpdateEnterClassState(30, 30);

            // Follower entries sit on the class time row, beginning 50px right of that label; left
            // moves forward after each label and button pair.
            int left = lblClassTime.Right + 50;
            int top = lblClassTime.Top;
            for (int i = 0; i < info.FollowerStrings.Count; i++)
            {
                // Only entries containing "咨询师:" or "规划师:" are shown; skipped entries do not move
                // left.
                if (!info.FollowerStrings[i].Contains("咨询师:") && !info.FollowerStrings[i].Contains("规划师:"))
                {
                    continue;
                }
                System.Drawing.Font mFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                System.Windows.Forms.Label lbl = new Label
                {
                    Font = mFont,
                };
                lbl.Text = info.FollowerStrings[i];
                lbl.Location = new System.Drawing.Point(left, top);
                lbl.AutoSize = true;
                lbl.ForeColor = System.Drawing.Color.FromArgb(65, 80, 129);
                // Transparent button with the phone icon in a 15x15 box at the left edge and its
                // text starting 20px in.
                Common.BaseButton2 btn = new Common.BaseButton2
                {
                    FillBackColor = System.Drawing.Color.Transparent,
                    FillDisableColor = System.Drawing.Color.Transparent,
                    FillFocusColor = System.Drawing.Color.Transparent,
                    FillSelectColor = System.Drawing.Color.Transparent,
                    ImageContentSize = new System.Drawing.Rectangle(0, 3, 15, 15),
                    TextContentSize = new System.Drawing.Rectangle(20, 1, 0, 0),
                    TextFont = mFont,
                    FontColor = System.Drawing.Color.FromArgb(65, 80, 129)
                };
                // FollowerPoneStrings is indexed in parallel with FollowerStrings, so it needs an
                // entry at every index shown here.
                btn.ButtonText = info.FollowerPoneStrings[i];
                btn.TextIcon = phoneImage;
                btn.Size = new System.Drawing.Size(120, 20);
                btn.Location = new System.Drawing.Point(lbl.Right + 20, top);
                this.Controls.Add(lbl);
                this.Controls.Add(btn);

                // The next pair starts 10px past this button; a button at x=300 with width 120
                // puts the next label at x=430.
                left = btn.Right + 10;
            }
        }
        private void initbtnClassType()
        {
            // Chains positions: the type chip sits 5px right of the name label and the cost label
            // 5px right of the chip, so the name text must already be set, as init does.
            btnClassType.Location = new System.Drawing.Point(lblStudentname.Right + 5, btnClassType.Location.Y);
            btnClassType.ButtonText = info.LessonTypeDesription;
            lblCostTime.Location = new System.Drawing.Point(btnClassType.Right + 5, lblCostTime.Top);
            // Colors are chosen by the type text; any other text keeps the designer colors, which
            // match the "试听" case.
            if (btnClassType.ButtonText == "试听")
            {
                btnClassType.ButtonTextColor = System.Drawing.Color.FromArgb(250, 69, 35);
                btnClassType.FillDisableColor = System.Drawing.Color.FromArgb(255, 225, 215);
            }
            else if (btnClassType.ButtonText == "正式")
            {
                btnClassType.ButtonTextColor = System.Drawing.Color.FromArgb(0, 113, 212);
                btnClassType.FillDisableColor = System.Drawing.Color.FromArgb(204, 237, 255);
            }
            else if (btnClassType.ButtonText == "软测")
            {
                btnClassType.ButtonTextColor = System.Drawing.Color.FromArgb(250, 69, 35);
                btnClassType.FillDisableColor = System.Drawing.Color.FromArgb(197, 243, 228);
            }

        }

        private void btnSendMessage_MouseClick(object sender, MouseEventArgs e)
        {
            // Broadcasts NotifySelectIm with this lesson's user name through UIMessageDisptcher
            // for whichever listener handles it, then records a statistics event.
            UIMessageDisptcher.Instance.PushMessage(YxFudao_PC.ProcessV2.Common.Constants.NotifySelectIm, info.UserName);
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.统计事件, TalveLix.Log.StaticsEvent.备课_课程表_发消息.ToString());
        }

        private void btnStartClass_MouseClick(object sender, MouseEventArgs e)
        {
            // Stored globally before the version check so later steps of the entry chain refer to
            // this lesson.
            Global.g_lessonKey = info.id;
            TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.UI_Action), "click enter classroom");
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.统计事件, TalveLix.Log.StaticsEvent.备课_课程表_上课.ToString());

            //同时版本检测 确认是否需要打开旧版本
            VersionHelper.Instance.CheckVersion(
                (isOldVersionSelect) =>
                {
                    // First callback, no upgrade prompt: on the UI thread it clears the loading
                    // state, runs device detection, and enters the class only if detection passes.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        closeLoading();
                        bool bResult = doDeviceDetection();
                        if (!bResult)
                        {
                            return;
                        }
                        this.doEnterClass(isOldVersionSelect);
                    }));

                },
                (isForceUpgrade, upgradeDesc, isOldVersionSelect) =>
                {
                    // Second callback, upgrade available: "update" opens the upgrade window and
                    // stops here, while "ignore" records the ignored version and continues with
                    // detection and entry.
                    closeLoading();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        View.InformUpgradeVersionFrm frm = new View.InformUpgradeVersionFrm();
                        frm.SetVersionInfo(isForceUpgrade, upgradeDesc);
                        frm.UpdateHandle = () =>
                        {
                            VersionHelper.Instance.ShowUpgradeFrm();
                        };
                        frm.IgnoreHandle = () =>
                        {
                            VersionHelper.Instance.IgnoreVersion();
                            bool bResult = this.doDeviceDetection();
                            if (!bResult)
                            {
                                return;
                            }
                            this.doEnterClass(isOldVersionSelected: isOldVersionSelect);
                        };
                        frm.ShowDialog();
                    }));
                },
                (noticeText) =>
                {
                    // Third callback: shows the notice text in an alert, and the entry chain ends
                    // there.
                    closeLoading();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        View.FrmAlert alert = new View.FrmAlert(View.AlertType.Yes, "提示", noticeText);
                        alert.ShowDialog();
                    }));
                }
                );
            // Shows the spinner and disables both buttons until one of the callbacks calls
            // closeLoading.
            showLoading();
        }

        /// <summary>
        /// Safe to call from any thread; off the UI thread it re-invokes itself synchronously on
        /// the UI thread.
        /// </summary>
        private void showLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(showLoading));
                return;
            }
            this.EnableOperation(false);
            picLoading.Visible = true;
        }

        private void closeLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(closeLoading));
                return;
            }
            this.EnableOperation(true);
            picLoading.Visible = false;
        }

        /// <summary>
        /// Toggles the standard Enabled property; the time window in UpdateEnterClassState uses the
        /// separate Enable property of BaseButton.
        /// </summary>
        private void EnableOperation(bool enable)
        {
            btnSendMessage.Enabled = enable;
            btnStartClass.Enabled = enable;
        }

        private bool doDeviceDetection()
        {
            // Detection is done at most once successfully per session; the flag stays set after an
            // OK or Ignore result.
            if (Global.isBeforeClassDetected)
            {
                return true;
            }

            View.BeforeClassDetection frm = new View.BeforeClassDetection();
            frm.ShowDialog();
            // No, or any other result such as closing the form another way, blocks entry, and the
            // dialog will appear again on the next attempt.
            if (frm.DialogResult == DialogResult.No)
            {
                return false;
            }
            else if (frm.DialogResult == DialogResult.OK || frm.DialogResult == DialogResult.Ignore)
            {
                Global.isBeforeClassDetected = true;
                return true;
            }
            return false;
        }

        private void doEnterClass(bool isOldVersionSelected)
        {
            View.FrmAlert alert = new View.FrmAlert(View.AlertType.Yes, "提示", string.Format("正在连接服务器中,请稍等..."), "取消", "");
            alert.FormClosed += (s, ea) =>
            {
            };
            // Adds and activates the student as an IM contact before any classroom request is
            // made.
            TalveLix.Process.IM.ImProcessManager.Instance.AppendAndActiveContactUser(info.studentUsername);

            // The auth and token requests run on a background thread while ShowDialog below blocks
            // on the progress alert. The thread is started once the alert is shown, so its close
            // or cancel button cannot come before HideAllButton and ShowDialog.
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                string errorString = "";
                // Auth must succeed before the token is requested; on either failure the alert
                // keeps the error text and gains a cancel button, so the user dismisses it.
                if (!CheckEnterClassAuthNew(ref errorString))
                {
                    alert.ShowCancelButton();
                    alert.UpdateMessgage(errorString);
                    return;
                }
                alert.UpdateMessgage(errorString);
                if (!GetAndSetTokenNew(ref errorString))
                {
                    alert.ShowCancelButton();
                    alert.UpdateMessgage(errorString);
                    return;
                }
                alert.UpdateMessgage(errorString);
                // Uses the token that GetAndSetTokenNew just stored in Global; the three callbacks
                // update the alert on start and close it on success or failure.
                ClassVersionManager.Instance.CreateNormalCall(info, Global.g_lessonToken, isOldVersionSelected,
                    () =>//开始
                    {
                        alert.UpdateMessgage(EnumHelper.GetDescription(EnterClassStatue.EnterClasing));
                    },
                    () =>//打开成功
                    {
                        alert.InvokeClose();
                    },
                    (code, reason) =>//打开失败
                    {
                        alert.InvokeClose();
                        // Failures whose reason text ends with "1003" close the alert without
                        // showing the error window.
                        if (reason.ToString().EndsWith("1003"))
                            return;
                        View.ClientErrorHint.ShowClassCallStartErrorFrm(code, reason, () =>
                        {
                        });
                    });
            });
            // A background thread does not keep the process alive if the application exits while
            // the requests are pending.
            th.IsBackground = true;
            alert.HideAllButton();
            alert.ShowInTaskbar = false;
            alert.Shown += (s, ea) => { th.Start(); };
            alert.ShowDialog();
        }

        /// <summary>
        /// 进入课堂检测 获取进入课堂授权
        /// </summary>
        /// <returns></returns>
        private bool CheckEnterClassAuthNew(ref string authApiErrorString)
        {
            // Moves g_EnterClassStatue from GetAuthing to AuthYes or AuthNo and returns the
            // matching description through the ref string; teachers use TeacherFlatApi, and other
            // user types use FudaoBeApi.
            HttpResponseResult resp = new HttpResponseResult();
            Global.g_EnterClassStatue = EnterClassStatue.GetAuthing;
            authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.GetAuthing);

            if (Global.utype == UserType.teacher)
            {
                resp = TeacherFlatApi.CheckTeacherClassroomAuth(info.studentId, (long)info.startTime);
            }
            else
            {
                resp = FudaoBeApi.CheckStudentClassroomAuth(info);
            }
            //判断接口返回值 是否允许继续
            if (resp != null && resp.CurrentErrorType == ErrorCode.SUCCESS)
            {
                Global.g_EnterClassStatue = EnterClassStatue.AuthYes;
                authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.AuthYes);
                TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.Api_Result), "permission check success");
                return true;
            }
            Global.g_EnterClassStatue = EnterClassStatue.AuthNo;
            authApiErrorString = EnumHelper.GetDescription(EnterClassStatue.AuthNo);
            // A null response returns the generic AuthNo text; otherwise the text is replaced by
            // the description for the returned code.
            if (resp == null)
            {
                return false;
            }
            authApiErrorString = YxErrorCode.GetEnterClassApiErrorDescription(resp.code, true);
            TalveLix.Log.LogManager.WriteInfo(string.Format("检查进入课堂限制:失败，Code：{0}", resp.code));

            string logStr = string.Format("permission check failed, code = {0}, msg = {1}", resp.code,
                EnumHelper.GetDescription(Global.g_EnterClassStatue));
            TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.Api_Result), logStr);
            return false;
        }
        /// <summary>
        /// 接口:从服务端拿 token
        /// </summary>
        /// <returns>true 获取课堂数据成功 </returns>
        private bool GetAndSetTokenNew(ref string tokenApiErrorString)
        {
            // On success this stores the token, lesson name, subject, and a teacher display name
            // ("星学" + family name + "老师") in Global, and leaves the status at EnterClasing with
            // its description.
            EnterRoomResp json = new EnterRoomResp();
            HttpResponseResult resp = new HttpResponseResult();
            try
            {
                Global.g_EnterClassStatue = EnterClassStatue.GetTokenIng;
                tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.GetTokenIng);
                if (Global.utype == UserType.teacher)
                {
                    resp = TeacherFlatApi.GetClassroomToken(info.studentId, (long)info.startTime);
                }
                else
                {
                    resp = FudaoBeApi.GetClassroomToken(info);
                }

                // A successful code is not enough; finaleObj must also be present, because it is
                // cast to EnterRoomResp.
                if (resp != null && resp.CurrentErrorType == ErrorCode.SUCCESS && resp.finaleObj != null)
                    {
                        Global.g_EnterClassStatue = EnterClassStatue.TokenYes;
                        tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.TokenYes);
                        json = (EnterRoomResp)(resp.finaleObj);
                        Global.g_lessonToken = json.token;
                        Global.g_frontCoverLessonName = json.lessonName;
                        Global.g_frontCoverLessonSubject = (Subject)json.lessonSubject;
                        Global.g_frontCoverTeacherName = "星学" + json.teacherFamilyName + "老师";


                    Global.g_EnterClassStatue = EnterClassStatue.EnterClasing;
                    tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.EnterClasing);
                    TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.Api_Result), "get class token success");
                    return true;
                }
                // Failure path: the status becomes TokenNo and the message is replaced by the
                // code-specific description.
                Global.g_EnterClassStatue = EnterClassStatue.TokenNo;
                tokenApiErrorString = EnumHelper.GetDescription(EnterClassStatue.TokenNo);
                tokenApiErrorString = YxErrorCode.GetEnterClassApiErrorDescription(resp.code, false);
                TalveLix.Log.LogManager.WriteInfo(string.Format("获取进入课堂token:失败，Code：{0}", resp.code));

                string logStr1 = string.Format("get class token failed, code = {0}, msg = {1}", resp.code,
                    EnumHelper.GetDescription(Global.g_EnterClassStatue));
                TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.Api_Result), logStr1);
            }
            catch(Exception ex)
            {
                // Any exception from the request or from reading the response is logged, and the
                // method returns false with whatever message was last set.
                TalveLix.Log.LogManager.WriteError("获取进入课堂token接口异常" + ex.Message, ex);
            }
            return false;
        }

        /// <summary>
        /// 更新进入课堂时间
        /// </summary>
        /// <param name="before">课前X分钟</param>
        /// <param name="after">课后X分钟</param>
        public void UpdateEnterClassState(int before, int after)
        {
            // Calls from other threads are queued with BeginInvoke and return without waiting for
            // the update.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.UpdateEnterClassState(before, after);
                }));
            }
            else
            {
                // Both bounds are inclusive and use local time: for a 10:00 to 10:45 lesson with
                // before=after=30, the button is enabled from 09:30 through 11:15.
                if (DateTime.Now.CompareTo(info.StartTime.AddMinutes(-before)) >= 0 && DateTime.Now.CompareTo(info.EndTime.AddMinutes(after)) <= 0)
                {
                    btnStartClass.Enable = true;
                }
                else
                {
                    btnStartClass.Enable = false;
                }
            }
        }

        #region 显示已上课时长
        /// <summary>
        /// 数量，时间以及连接符拼接成字符串
        /// </summary>
        /// <param name="count"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private string courseLableString(int count, int time)
        {
            // Repeats "{time}min" count times, joined with "+": count 2 with time 45 gives
            // "45min+45min", and count 0 or less gives an empty string.
            string label = "";
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            for (int i = 0; i < count; i++)
            {
                l.Add(string.Format("{0}min", time.ToString()));
            }
            label = string.Join("+", l);
            return label;
        }

        /// <summary>
        /// 返回课程主体内历史time显示字符串
        /// </summary>
        /// <returns></returns>
        private string formatCourseLabelTime()
        {
            string label = "";
            if (info.classLength == null)
            {
                return label;
            }
            // Six counters are rendered in a fixed order, each group at its own minute value;
            // scp45=1 and bound40=2 give "45min+40min+40min".
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            l.Add(courseLableString(info.classLength.scp45, 45));
            l.Add(courseLableString(info.classLength.scp40, 40));
            l.Add(courseLableString(info.classLength.bound40, 40));
            l.Add(courseLableString(info.classLength.bound45, 45));
            l.Add(courseLableString(info.classLength.boundScp45, 45));
            l.Add(courseLableString(info.classLength.boundScp40, 40));
            // Removes zero-count groups so they do not leave empty segments between "+" signs.
            l.RemoveAll(p => string.IsNullOrEmpty(p));
            label = string.Join("+", l);
            return label;
        }
        #endregion
    }
}
