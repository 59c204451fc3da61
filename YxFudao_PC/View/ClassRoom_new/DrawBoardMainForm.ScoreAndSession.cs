/*
 * Drives the teacher's scoring button, the student's answer picker for pushed questions, the
 * observer-mode toast, and the handlers this control receives as a ClassSessionListener. For
 * scoring, mouse-down records a time and point; move and up then use them to tell a drag from a
 * click. A click opens the score dialog for currentScoreIndexMode. Pushed questions go onto the UI
 * thread, fill ansSelectedComp, and the answer is sent back through classSession. Board recovery
 * runs in order: RecoveryDrawBoard shows the alert and overlay and opens the session, and the sync
 * progress, completed and error handlers then update or close them, with retryRecoverTimes
 * limiting retries.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WhiteBoardDll;
using TalveLix.Log;
using FenvaTix.Core.Classroom;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Properties;
using System.Collections.Generic;
using System.Threading;
using FenvaTix.Core.CoreApi;
using Liveroom;
using Point = System.Drawing.Point;
using System.Timers;
using YxFudao_PC.Component;
using YxFudao_PC.View.ClassRoom_new;


namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {
        #region 打分控件交互属性设置
        private void RefreshIndexScoreHintLocation()
        {
            // Each hint keeps a default position in board coordinates and is moved to follow the
            // whiteboard's scroll offset.
            foreach (IndexScoreStatusHint hint in indexHintList)
            {
                if (hint == null)
                {
                    continue;
                }
                Point originPoint = hint.GetDefaultLocaitonPoint();
                // Target Y is the default Y plus padding minus the scroll, e.g. 400 + 10 - 300 =
                // 110.
                int curDrawIndex = originPoint.Y + paddingval - whiteBoard.ScrollValue;
                // A hint is left alone when it is above the visible area both now and at the new
                // Y, or below the visible height both now and at the new Y, so off-screen hints
                // are not moved on every scroll.
                if ((hint.Bottom < 0&&curDrawIndex+hint.Height<0) ||(hint.Top>whiteBoard.VisualRect.Height&&curDrawIndex> whiteBoard.VisualRect.Height))
                {
                    continue;
                }
                // Location is only set when Y actually changes, which avoids a relayout for
                // unchanged hints.
                if (curDrawIndex==hint.Location.Y)
                {
                    continue;
                }
                else
                {
                    hint.Location = new Point(hint.Location.X, curDrawIndex);
                }
            }
        }
        private void RefreshControlLocation()
        {
            // Both floating overlays are repositioned together, so one call after a scroll or
            // resize keeps them aligned with the board.
            RefreshQuestionDetailFrmLocation();
            RefreshIndexScoreHintLocation();
        }
        #endregion
        private void whiteBoard_OnMouseUpEvent()
        {
            // After a stroke ends, the eraser returns to its normal image and the pen button shows
            // the last pen's colour.
            this.btnEraser.Image = Resources.橡皮常态;
            setLeftPanelStyle(curSeletedPenBtn);
            // Only red, pure green (0,255,0), blue and black have a selected image; any other
            // colour leaves the pen button image unchanged.
            if (this.lastPenRecord.Color == Color.Red)
            {
                this.btnBlack.Image = Resources.画笔选中红色;
            }

            else if (this.lastPenRecord.Color == Color.FromArgb(255, 0, 255, 0))
            {
                this.btnBlack.Image = Resources.画笔选中绿色;
            }

            else if (this.lastPenRecord.Color == Color.Blue)
            {
                this.btnBlack.Image = Resources.画笔选中蓝色;
            }
            else if (this.lastPenRecord.Color == Color.Black)
            {
                this.btnBlack.Image = Resources.画笔选中黑色;
            }
            // The button widths are set back to fixed sizes after the images are swapped.
            this.btnEraser.Width = 56;
            this.btnBlack.Width = 75;

        }
        #region 教师打分提示遮罩

        private void Toast_scoreGuide_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            // Only a left click inside a 25x25 square starting at (0, 25) of the guide closes it;
            // clicks elsewhere on the guide do nothing.
            if (e.Button == MouseButtons.Left)
            {
                int closeBtnWidth = 25;
                Rectangle closeRect = new Rectangle(0, closeBtnWidth, closeBtnWidth, closeBtnWidth);
                if (closeRect.Contains(e.Location))
                {
                    HidePicScoreGuid();
                }
            }
        }

        private void HidePicScoreGuid()
        {
            // Besides hiding the guide, it is removed from its parent's Controls.
            Toast_scoreGuide.Visible = false;
            if (Toast_scoreGuide.Parent!=null) 
            {
                Toast_scoreGuide.Parent.Controls.Remove(Toast_scoreGuide);
            }
        }
        private void PicScoreGuidShow()
        {
            // The guide is only for teachers; for any other role it is hidden and removed.
            if (this.mUserType==UserType.teacher)
            {
                // QuickToastShowBll decides whether this guide is still due, and the show is
                // recorded right away.
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ScoreBtn))
                {
                    Toast_scoreGuide.Visible = true;
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ScoreBtn, 2);
                }
                
            }
            else
            {
                HidePicScoreGuid();
            }
        }
        private void btn_Score_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            Control control = (Control)sender;
            // The hover state is passed as 1 on enter and 0 on leave, so the button image follows
            // the mouse.
            SetTargetBtnBackImg(control, 1);
        }

        private void btn_Score_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Control control = (Control)sender;
            SetTargetBtnBackImg(control, 0);
        }
        private void btn_Score_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (e.Button == MouseButtons.Left)
            {
                // The press time and the in-button press point are kept for MouseMove and MouseUp,
                // which use them to tell a click from a drag.
                this.mouseDownTime = DateTime.Now;
                this.scoreBtnOriginPoint = e.Location;
            }
        }
        private void btn_Score_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            var ctrl = sender as Control;
            // Limits keep the button 25 px inside the right and bottom edges, e.g. client width
            // 1000 and button width 80 give a maximum X of 895.
            var maxWidth = this.ClientSize.Width - this.btn_Score.Width-25;
            var maxHeight = this.ClientSize.Height - this.btn_Score.Height-25;
            if (e.Button == MouseButtons.Left)
            {
                // Movement within clickToMoveSlash ms of the press is ignored, so a small jitter
                // during a click does not move the button.
                if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < clickToMoveSlash)
                {
                    return;
                }
                // New position is the current location plus the offset from the press point, e.g.
                // location (100,200), press (10,10), mouse (30,5) gives (120,195); it is then
                // clamped to 0..maxWidth and 0..maxHeight.
                var targetPoint = new Point(ctrl.Location.X + (e.X - scoreBtnOriginPoint.X), ctrl.Location.Y + (e.Y - scoreBtnOriginPoint.Y));
                if (targetPoint.X < 0)
                {
                    targetPoint.X = 0;
                }
                if (targetPoint.X > maxWidth)
                {
                    targetPoint.X = maxWidth;
                }
                if (targetPoint.Y < 0)
                {
                    targetPoint.Y = 0;
                }
                if (targetPoint.Y > maxHeight)
                {
                    targetPoint.Y = maxHeight;
                }
                ctrl.Location = targetPoint;
            }
        }
        private void btn_Score_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            // A left press shorter than clickTimeSlash ms counts as a click and opens the score
            // dialog; any other release, including the end of a drag, takes the other branch.
            if (e.Button == MouseButtons.Left && TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < this.clickTimeSlash)
            {
                TeacherScoreFrmShow();
            }
            else
            {
                // The old background bitmap is disposed before it is replaced.
                if (btn_Score.BackgroundImage != null)
                {
                    btn_Score.BackgroundImage.Dispose();
                    btn_Score.BackgroundImage = null;
                }
                // The screen area under the button's new position is copied into a bitmap of the
                // button's size and used as its background.
                Bitmap bmp=new Bitmap(btn_Score.Size.Width, btn_Score.Size.Height);
                Graphics g = Graphics.FromImage(bmp);
                Point p=this.btn_Score.Parent.PointToScreen(this.btn_Score.Location);
                g.CopyFromScreen(p, new Point(0, 0),bmp.Size);
                btn_Score.BackgroundImage = bmp;
            }
               
        }

        public void TeacherScoreFrmShow()
        {
            // Scoring happens once per index: after hasScore is set, later calls do nothing.
            if (!currentScoreIndexMode.hasScore)
            {
                FrmScore frmScore = new FrmScore();
                frmScore.SetFrmScoreIndex(currentScoreIndexMode);
                // The callback records the end time as milliseconds since the lesson's beginTime,
                // marks the index scored with the chosen value, and posts both the time and the
                // score for this index.
                frmScore.ScoreValDelegateCallBack += (int val) =>
                {
                    currentScoreIndexMode.endTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.CurrentFudaoData.beginTime, DateTime.Now);
                    currentScoreIndexMode.hasScore = true;
                    currentScoreIndexMode.teacherScoreValue = val;
                    this._TeacherScoreDateManger.PostCurIndexModelResoleTimeInfo(currentScoreIndexMode.index, true);
                    this._TeacherScoreDateManger.PostCurIndexModelScoreVal(currentScoreIndexMode.index, true);
                };
                // The button text and the success toast depend only on the dialog returning OK;
                // otherwise the button goes back to its normal image.
                if (frmScore.ShowDialog() == DialogResult.OK)
                {
                    btn_Score.ShowText = string.Format("第{0}张已打分", this.currentScoreIndexMode.index);
                    SetTargetBtnBackImg(btn_Score, 1);
                    ToastShowControl.ShowToast(ToastType.Success, "打分成功！");
                }
                else
                {
                    SetTargetBtnBackImg(btn_Score, 0);
                }
            }
        }
        private void btn_Score_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            YxLogger.Info("【课堂Info】:点击打分...");
            if(Toast_scoreGuide.Visible)
            {
                // Clicking the score button also hides the guide, whatever the click was for.
                Toast_scoreGuide.Visible = false;
            }
        }
        #endregion 教师打分
        /// <summary>
        /// 点击回答后会析构掉这个提示框
        /// </summary>
        public void DisposeAnsSelectedComp()
        {
            // Null check allows repeated calls; the field is cleared so
            // InitialAnswerSelectedComponent and the null checks elsewhere see that no picker
            // exists.
            if (ansSelectedComp != null)
            {
                ansSelectedComp.Visible = false;
                ansSelectedComp.Dispose();
                ansSelectedComp = null;
            }
        }
        private void BtnChooseAnswerGuidShow()
        {
            // The answer guide is only for students and parents, and QuickToastShowBll records
            // each showing.
            if (this.mUserType==UserType.student||this.mUserType==UserType.parent)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.StuAnswerBtn))
                {
                    Toast_ChooseAnswerGuide.StartShow(this.Toast_ChooseAnswerGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.StuAnswerBtn, 2);
                }
            }
        }
        private void InitialAnswerSelectedComponent()
        {

            // Any earlier picker is disposed first, so only one picker and one set of handlers
            // exist at a time.
            DisposeAnsSelectedComp();
            ansSelectedComp = new AnswerSelectedComponent();
            // The picker is a separate top-most window, created hidden; it is positioned when it
            // becomes visible.
            ansSelectedComp.ShowInTaskbar = false;
            ansSelectedComp.BringToFront();
            ansSelectedComp.Visible = false;
            ansSelectedComp.TopMost = true;
            ansSelectedComp.stuSendQuestionAnswerHandleCallBack += ansSelectedComp_stuSendQuestionAnswerHandleCallBack;
            // VisibleChanged is hooked so every show repositions the picker and brings it to the
            // front.
            ansSelectedComp.VisibleChanged+=ansSelectedComp_VisibleChanged;
        }

        private void ansSelectedComp_VisibleChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            // Nothing is done on hide; on show, position and z-order are refreshed.
            if (ansSelectedComp.Visible)
            {
                SetAnsSelectedComponentLocation();
                ansSelectedComp.BringToFront();
                ansSelectedComp.TopMost = true;
            }
        }

        private void SetAnsSelectedComponentLocation()
        {
            if (this.ansSelectedComp == null) return;
            //根据选择题当前h=186,设置动态添加ansSelectedComp位置
            Point p = new Point(this.Width - ansSelectedComp.Width - 30, (this.Height - 186) / 2 - 80 + 270);
            // Without a parent the picker is a top-level window, so the point is turned into
            // screen coordinates.
            if (ansSelectedComp.Parent == null)
            {
                p = this.PointToScreen(p);
            }
            // visualRect covers this control's client area, in screen coordinates when the picker
            // has no parent; that branch reads this.Parent, so this control must be hosted.
            Rectangle tempRect = new Rectangle(new Point(0, 0), this.Size);

            if (ansSelectedComp.Parent == null)
            {
                tempRect.Location = this.Parent.PointToScreen(this.Location);
            }
            tempRect.Size = this.ClientSize;
            ansSelectedComp.visualRect = tempRect;
            this.ansSelectedComp.Location = p;

            int width = 62;//58+4
            int height = 15;
            // The answer guide sits 62 px left of the picker and 15 px lower.
            this.Toast_ChooseAnswerGuide.Location = new Point(this.ansSelectedComp.Location.X - width, this.ansSelectedComp.Location.Y + height);

        }
        #region 课堂功能相关,(动态工具加载)
        public void ReceiveSyncSendQuestionData(SyncSendQuestion sendQuestion)
        {
            //设置题目
            var temDonothingFunc = new MethodInvoker(() =>
            {

                // A question with neither options nor answers is ignored.
                if (string.IsNullOrEmpty(sendQuestion.options) && string.IsNullOrEmpty(sendQuestion.answers))
                {
                    return;
                }
                if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
                {
                    // Picker is created lazily on the first question and reused for later ones.
                    if (ansSelectedComp == null)
                    {
                        InitialAnswerSelectedComponent();
                    }
                    this.ansSelectedComp.SetQuestion(sendQuestion);
                    if (sendQuestion.options != "")
                    {
                        // isAlreadyIn limits the guide and the first positioning to the first
                        // question with options.
                        if (!isAlreadyIn)
                        {
                            BtnChooseAnswerGuidShow();
                            SetAnsSelectedComponentLocation();
                        }
                        isAlreadyIn = true;
                    }
                }

                if (this.mUserType == UserType.teacher)
                {
                    // Teachers get a modal result alert comparing the student's answer with the
                    // correct one; the text depends on IsStuanswersSameWithAnswer.
                    if (sendQuestion.IsStuanswersSameWithAnswer)
                    {
                        var strRight = string.Format("学生选择的是{0} 答案是{1}，学生作正确，快夸奖学生吧~", sendQuestion.stuanswers, sendQuestion.answers);
                        var frm = new FrmAlert(YxFudao_PC.View.AlertType.Yes, "学生作答结果", strRight, "", "");
                        frm.SetBtnYesText(string.Format("知道了"));
                        frm.ShowDialog();
                    }
                    else
                    {
                        var strRight = string.Format("学生选择的是{0} 答案是{1}，学生作答错误，了解孩子错在哪里，并解决孩子问题吧~", sendQuestion.stuanswers, sendQuestion.answers);
                        var frm = new FrmAlert(YxFudao_PC.View.AlertType.Yes, "学生作答结果", strRight, "", "");
                        frm.SetBtnYesText(string.Format("知道了"));
                        frm.ShowDialog();
                    }
                }
            });
            // Session callbacks may come from another thread, so the work is run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(temDonothingFunc);
            }
            else
            {
                temDonothingFunc();
            }
        }
        private void ansSelectedComp_stuSendQuestionAnswerHandleCallBack(SyncSendQuestion syncStuSendQuestion)
        {
            // A null answer is ignored before any sending.
            if (syncStuSendQuestion == null)
                return;
            var tempDonethingFunc = new MethodInvoker(() =>
            {
                // The answer is sent through the class session's rich-media channel, and the
                // answer guide is hidden once an answer goes out.
                classSession.RichMedia().SendQuestion(syncStuSendQuestion);
                if (Toast_ChooseAnswerGuide.Visible)
                {
                    Toast_ChooseAnswerGuide.Visible = false;
                }
            });
            if (this.InvokeRequired)
            {
                // Off the UI thread, the whole method is rerun through Invoke and this call
                // returns, so the send and the feedback run once, on the UI thread.
                this.Invoke(new MethodInvoker(() => ansSelectedComp_stuSendQuestionAnswerHandleCallBack(syncStuSendQuestion)));
                return;
            }
            else
            {
                tempDonethingFunc();
            }
            // This feedback runs after the send, on the UI thread.
            if (this.mUserType == UserType.student || this.mUserType == UserType.parent)
            {
                // A correct answer shows the animated reward with an empty caption; a wrong one
                // shows a text toast sized by measuring the string with this control's graphics.
                if (syncStuSendQuestion.IsStuanswersSameWithAnswer)
                {
                    var font = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                    var Clr = Color.FromArgb(51, 51, 3);
                    var petSize = new Size(245, 255);
                    var picSize = new Size(220, 200);
                    var textSize = new Size(245, 25);
                    var imgPath = Resources.学生666;
                    var ShowString = string.Format("");
                    ShadowGif(imgPath, ShowString, font, Clr, pageBackGroundColor, petSize, picSize, textSize);
                }
                else {
                    string str = string.Format("不对哦,问问老师吧~继续加油相信你");
                    var gra = this.CreateGraphics();
                    var ft = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                    SizeF toastSize = gra.MeasureString(str, ft); //获取字符串长度,进行测量
                    ToastShowControl.ShowToast(ToastType.None, str, toastSize, Color.Transparent, Color.FromArgb(0x77, 0x87, 0x95));
                }               
            }
            // The picker is raised again after the feedback so it stays above the new windows.
            ansSelectedComp.BringToFront();//避免显示了之后会被覆盖掉
            ansSelectedComp.TopMost = true;
        }
        #endregion

        #region 教学课堂 观察模式相关

        private void SetObserverToast()
        {
            // The shadow form is owned by the parent form, and the toast is placed 20 px from the
            // right and 35 px from the bottom of the primary screen's working area.
            observerToastShadow = new ClassToastShadow();
            observerToastShadow.Owner = this.ParentForm;

            observerToast = new ObserverToast();
            Point p;
            p = this.PointToScreen(pictureBox_timeIcon.Location);

            observerToast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - observerToast.Width - 20, Screen.PrimaryScreen.WorkingArea.Height - observerToast.Height - 35);
            observerToast.SetFormShadow(observerToastShadow);

            // When the toast changes size, it is anchored to that corner again and the shadow
            // follows it.
            observerToast.SetSizeChangeHandle(() => {
                observerToast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - observerToast.Width - 20, Screen.PrimaryScreen.WorkingArea.Height - observerToast.Height - 35);
                observerToastShadow.Location = observerToast.Location;
            });
        }

        private void onObserverChange(List<ObserverAction> observerActions)
        {
            // Observer actions are passed straight to the toast, so SetObserverToast must have run
            // first.
            this.observerToast.OnObserverChanged(observerActions);
        }

        private void closeObserverToast()
        {
            // Null check lets this run even when no observer toast was created.
            if (observerToast != null)
            {
                observerToast.CloseAll();
            }
        }

        #endregion

        #region 网络连接响应相关
        // 设置组件失效 跟上传图片按钮&&打开菜单按钮一样可以一起设置统一管理
        private void SetLeftBtnEnable(bool b)
        {
            // One switch for all left toolbar buttons; OnClassSessionSyncCompleted turns them back
            // on after the board is restored.
            this.btnChart.Enabled = b;
            this.btnUploadImg.Enabled = b;
            this.btnUpload.Enabled = b;
            this.btnSelect.Enabled = b;
            this.btnShieldEye.Enabled = b;
            this.btnEraser.Enabled = b;
            this.btnBlack.Enabled = b;
            this.btnClose.Enabled = b;
            this.Refresh();
        }
        public void OnClassSessionOtherJoinRoom(bool before)
        {
            //如果当前时间和上一次receive时间小于2s,忽略此次事件，  在2s内要么status变化,要么joic离开
            if ((DateTime.Now - this.joinRoomInterval).TotalSeconds < 2)
                return;
            // The time is saved only for events that pass the 2-second check, so the window counts
            // from the last handled event.
            this.joinRoomInterval = DateTime.Now;

            otherReallyCorrectJoinClass = true;//修复中途退出导致自己判断错误情况的出现
            YxLogger.Info(string.Format("【对方已在课堂】:{0}", before));
            // before tells whether the other side was already in the room; that side gets the
            // "already in classroom" text, otherwise the entered text is chosen by role.
            if (before)//对方再自己之前进入课堂
            {
                if (this.mUserType == UserType.teacher)
                {
                    this.ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudnetAlreadyInClassroom),3);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherAlreadyEnterClassRoom),3);
                }
            }
            else//对方再自己之后进入课堂
            {
                // When the local side is muted, the mute is applied again once the other side
                // joins.
                if (mute) classSession.Audio().Mute(true);

                if (this.mUserType == UserType.teacher)
                {
                    // A g_startTime of 0 or less means this is the first join seen, which picks
                    // the "entered classroom" wording over the later-join wording.
                    if (Global.g_startTime <= 0)
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentEnteredClassroom),5);
                    }
                    else {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentEnterClassroom),5);
                    }

                }
                else if (this.mUserType == UserType.student||this.mUserType==UserType.parent)
                {
                    if (Global.g_startTime <= 0)
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherEnteredClassroom), 5);
                    }
                    else
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherEntered), 5);
                    }

                }
                
                // The ring is played at most once, and never for QA lessons.
                if (!dingring)//防止dingring多次播放
                {
                    if (Global.g_lessonType!=SchedulingLessonType.QALESSON)
                    {
                        Global.PlayClassTipRing(SysSettingBll.Instance.fudaoRingMusicFullPath);//教室支持的铃声
                    }
                    
                }

            }
            // The flag is set on both branches, so a join seen as "before" also stops later rings.
            dingring = true;//是否已经播放过铃声了
            // The start time is stamped on the first handled join and kept afterwards, which
            // switches the toast wording at 487 and 498.
            if (Global.g_startTime == 0)
            {
                Global.g_startTime = TimeHelper.ConvertDataTimeToLong(DateTime.Now);
            }
        }

        public void OnClassSessionDisconnected()
        {
            // Disconnect and reconnect only show a toast and log; reconnecting is left to the
            // session.
            this.ShowToast("网络断开，正在重连... 请稍等");
            YxLogger.Info(string.Format("【ClassSession】连接断开"));
        }

        public void OnClassSessionReconnected()
        {
            this.ShowToast("网络已经连接上");
            YxLogger.Info(string.Format("【RTM】OnReconnected..."));
        }

        public void OnClassSessionOtherStateChanged(ClientStatus state)
        {
            // Each peer state maps to a status toast; Low_Power, and any state not listed, shows
            // nothing.
            switch (state)
            {
                case ClientStatus.LossNetwork:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextSix));
                    break;
                case ClientStatus.Background:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextSeven));
                    break;
                case ClientStatus.Online:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextEight));
                    break;
                case ClientStatus.Low_Power:
                    break;
                case ClientStatus.Offline:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextTen));
                    break;

            }

        }

        public void OnClassSessionReceiveGif(SyncSendReward gifInfo)
        {
            // The reward is handled first and then logged with its type and URL.
            ReceivedSyncSendRewardData(gifInfo);
            YxLogger.Info(string.Format("收到动态图:rewardType = {0},url={1}", gifInfo.rewardType, gifInfo.url));
        }

        public void OnClassSessionReceiveQuestion(SyncSendQuestion question)
        {
            // The question is handled before the log line, so its id and answers are logged after
            // the UI has been updated.
            ReceiveSyncSendQuestionData(question);//设置题目信息开始回答问题
            YxLogger.Info(string.Format("【INFO】收到题目,questionId:{0},answers:{1}", 
                question.questionId,question.answers));
        }

        /// <summary>
        /// The class session restores the board itself (its board sync replays the lesson's
        /// strokes after the join); its progress, completion and errors come back through the
        /// OnClassSessionSync* handlers below. This shows the waiting alert and covers the board
        /// until then.
        /// </summary>
        void RecoveryDrawBoard(int sessionId)
        {
            LogManager.WriteInfo(string.Format("开始恢复本地画板"));

            // The alert offers only the exit button, and its close button is hidden, so the user
            // can wait or leave the class.
            this.recoverFrmAlert = new FrmAlert(AlertType.Yes, "提示", "正在恢复本节课画板的历史内容，请稍等...", "退出课堂", "");

            this.recoverFrmAlert.bt_Close_Visible(false);
            this.recoverFrmAlert.YesHandler += (sed, args) =>
            {
                // The board sync is stopped before leaving, so it does not go on drawing on a
                // closing board.
                classSession.StopSync();
                // Closing and leaving are posted with BeginInvoke, which runs them on the UI
                // thread without making the handler wait for them.
                this.BeginInvoke(new MethodInvoker(() => {
                    this.recoverFrmAlert.Close();
                    CloseClassShow(false);

                }));

            };
            // The overlay covers the board while the history loads, so nothing can be drawn
            // before it is restored.
            opRecoveryCmd.ShowOpaqueLayer(whiteBoard, 100, true, "");
            //再打开弹窗
            this.recoverFrmAlert.TopMost = true;
            // The alert is shown non-modally so that the session can be opened right after.
            this.recoverFrmAlert.Show();
            // Opening the session joins the room's RTM/RTC channels and starts the board sync.
            classSession.Open();
        }
        public void OnClassSessionSyncStart()
        {
            YxLogger.Info(string.Format("【同步远端画板】开始."));
        }

        public void OnClassSessionSyncCompleted()
        {
            // Buttons are re-enabled and the overlay removed before the alert is closed.
            YxLogger.Info(string.Format("【同步画板】完成."));
            SetLeftBtnEnable(true);
            opRecoveryCmd.HideOpaqueLayer(whiteBoard);
            // When the alert is already disposed the method returns here, which also skips the
            // scroll to the bottom.
            if (recoverFrmAlert.IsDisposed)
            { return; }
            recoverFrmAlert.Close();
            //  保证当前画板滑动位置在最下面  画板
            int virScrollMaxVal = whiteBoard.DrawBottom - whiteBoard.RealPageSize.Height;
            if (virScrollMaxVal > 0)
            {
                whiteBoard.ScrollTo(virScrollMaxVal);
            }
        }

        public void OnClassSessionSyncProgress(int curr, int total)
        {
            // Progress is given on a 0 to 10 scale, e.g. 3 of 12 gives 2.5, which Convert.ToInt32
            // rounds to the even value 2; the update is run on the UI thread.
            this.Invoke(new MethodInvoker(() => {
                this.recoverFrmAlert.ShowPgsAndTxt(Convert.ToInt32((float)curr * 10 / (float)total),String.Format("成功同步画板：{0}/{1}", curr, total));
            }));
            YxLogger.Info(string.Format("【同步画板】进行中..."));
        }

        public void OnClassSessionSyncError()
        {
            YxLogger.Info(string.Format("【画板同步】错误！"));
            // Each error uses up one retry; when the count reaches 0 the alert offers only exit,
            // otherwise exit or continue.
            retryRecoverTimes--;
            FrmAlert alert;
            if (retryRecoverTimes == 0)
            {
                alert = new FrmAlert(AlertType.Yes, "提示", "画板历史内容多次同步失败，无法上课，建议您及时联系跟进老师，对本节课结算做合适处理", "退出课堂", "");
            }
            else
            {
                alert = new FrmAlert(AlertType.YesOrNo, "提示", "画板历史内容同步失败，请检查当前网络质量", "退出课堂", "继续同步");
            }
            // The exit button re-authenticates the class session.
            alert.YesHandler += (sed, args) =>
            {
                classSession.ReAuth();
            };
            alert.NoHandler += (sed, args) =>
            {
                // Continue reopens the recovery alert on the UI thread and then asks the session
                // to sync the board again.
                this.Invoke(new MethodInvoker(() =>
                {
                    // Choosing to continue reopens the recovery alert and has the class session
                    // sync the board again.
                    this.recoverFrmAlert.InvokeShow();
                }));
                classSession.RetrySync();

            };
            alert.TopMost = true;
            alert.Show();
        }

        public void OnClassSessionClassFinished()
        {
            // The duration is marked valid and the other side's join flag is cleared before the
            // end-of-class toast is shown.
            isDurationEffective = true;
            otherReallyCorrectJoinClass = false;//修复中途退出导致自己判断错误情况的出现
            YxLogger.Info(string.Format("【ClassSession】课堂结束"));
            // QA lessons show the class-over text by role; other lessons do the same, but for
            // students and parents they also set TeacherRealLeaveRoom.
            if (Global.g_lessonType == SchedulingLessonType.QALESSON)
            {
                if (this.mUserType == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextClassOver),-1);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextClassOver), -1);
                }
            }
            else
            {
                if (this != null && (this.mUserType == UserType.student || this.mUserType == UserType.parent))
                {
                    TeacherRealLeaveRoom = true;
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextClassOver), -1);
                }
                else if (this != null && this.mUserType == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextClassOver),-1);
                }
            }
            
        }

        public void OnClassSessionWillExpire()
        {
            YxLogger.Info(string.Format("【RTC Token】即将过期"));
            string alertTileText = "温馨提示";
            String contentText = string.Format("您保持在课堂时间很久了，注意保护眼睛哦！");
            // The token warning is shown as an eye-care reminder, and the session re-authenticates
            // only when its button is clicked.
            this.refreshTokenFrmAlert = new FrmAlert(AlertType.Yes, alertTileText, contentText, "我知道了", "");
            this.refreshTokenFrmAlert.YesHandler += (sed, args) =>
            {
                // The alert is closed, the session re-authenticated, and the field cleared, in
                // that order.
                this.refreshTokenFrmAlert.InvokeClose();
                classSession.ReAuth();
                this.refreshTokenFrmAlert = null;
            };
            this.refreshTokenFrmAlert.TopMost = true;
            this.refreshTokenFrmAlert.ShowDialog();
        }
        public void OnClassSessionRefreshRoomState(RoomStatusResult roomState)//既在未开始状态下进行刷新使用又在课堂通过刷新状态进行切换使用
        {
            // Both devices' models are logged, so roomState and its client info must be non-null.
            String otherClient = string.Format("【房间状态】，对方设备信息：{0},本地设备信息:{1}", roomState.otherClientInfo.model.ToString(), roomState.clientInfo.model.ToString());
            YxLogger.Info(otherClient);
            this.isDurationEffective = true;
            YxLogger.Info(string.Format("【ClassSession】持续时长:{0}", roomState.duration));

            // The duration in seconds feeds both the elapsed-time display and, divided by 60, the
            // end-of-class tip.
            classTotalSecond = roomState.duration;
            this.curTotalMinutes = roomState.duration / 60;
            this.updateClassTotalTime(classTotalSecond);
            this.showEndClassTip(curTotalMinutes);
            // The course detail form gets the room state and whether the other side's join is
            // currently confirmed.
            if (this.mCourseDetaiFrm != null)
            {
                mCourseDetaiFrm.UpdateCourseDetail(roomState, otherReallyCorrectJoinClass);
            }
        }

        #endregion
    }
}
