using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using YxFudao_PC.SynerelApi;
using TalveLix;
using DorvoTia.Core.Classroom;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.Properties;
using WhiteBoardDll_old;
using YxFudao_PC.UtilityHelper;
using System.Drawing;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using DorvoTia.Core.Classroom;
using TalveLix;
using System.Threading;
using FenvaTix.Core.Classroom;

namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class DrawBoardMainForm : UserControl, ClassSessionListener, IMessageFilter
    {
        public void setIMButtonPosition()
        {
            // The vertical base is (Height-186)/2-80, the same top used for panelIM below. For
            // example, Height 786 gives a panel top of 220 and a praise button top of 280. The
            // praise button's left edge is 22 px left of btnAddRes's right edge minus the panel
            // width, which is 7 px left of the panel.
            btn_Praise.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width-15-7, (Height-186)/2- 80 + 60);
            Toast_PraiseGuide.Location = new Point(btn_Praise.Location.X - Toast_PraiseGuide.Width,
                btn_Praise.Location.Y-10);

            // Uses the same point as btn_Praise, so both buttons share one spot.
            btn_Thanks.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width - 15-7,  (Height-186)/2 -80 +60);
            Toast_ThanksGuide.Location = new Point(btn_Thanks.Location.X - Toast_ThanksGuide.Width, btn_Thanks.Location.Y-10);


            // Sits 210 px below the praise and thanks buttons (490 when Height is 786) and 15 px
            // left of panelIM.
            btn_Score.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width - 30, (Height - 186) / 2 - 80 + 270);
            Toast_scoreGuide.Location = new Point(btn_Score.Location.X - Toast_scoreGuide.Width, btn_Score.Location.Y);
            SetAnsSelectedComponentLocation();
            if (panelIM != null)
            {
                panelIM.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width - 15,  (Height - 186) / 2 - 80);
            }

            if (mUserType != UserType.teacher)
            {
                // Runs last because every button above is placed relative to btnAddRes. For
                // non-teachers it then shifts btnAddRes 1000 px right of wherever it currently
                // sits.
                btnAddRes.Location = new Point(btnAddRes.Location.X + 1000, btnAddRes.Location.Y);
            }
        }

        private void btn_IMForm_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            YxLogger.Info("【课堂Info】:点击IM消息...");
            // Both the chat form and its shadow are placed 300 px from the right and bottom of
            // this control before being shown.
            chatRoomFrm.Location = new Point(Width - 300 , Height - 300);
            chatRoomShadow.Location = new Point(Width - 300, Height - 300);
            if (chatRoomShadow != null && chatRoomShadow.Visible == false)
            {
                chatRoomShadow.BringToFront();
                chatRoomShadow.Visible = true;
                btn_IMForm.Image = Resources.课堂消息;
            }
        }
        
        #region new IM
        private void chatRoomShadow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                startLocation = this.chatRoomShadow.Location;
                MouseLocation = Control.MousePosition;
                MouseDownNomal = true;
            }
        }

        private void chatRoomShadow_MouseMove(object sender, MouseEventArgs e)
        {
            int ap = 0;
            int bp = 0;
            if (MouseDownNomal)
            {

                Point currentLocation = Control.MousePosition;
                ap = MouseLocation.X - currentLocation.X;
                bp = MouseLocation.Y - currentLocation.Y;
                int widthDesk = Screen.PrimaryScreen.WorkingArea.Width;
                int heightDesk = Screen.PrimaryScreen.WorkingArea.Height;

                // The offset comes from screen coordinates on both sides, so the drag follows the
                // cursor however the control moves under it.
                int xPosition = startLocation.X - ap;
                int yPosition = startLocation.Y - bp;
                // The window is clamped to x in [80, width-320] and y in [40, height-300] of the
                // primary screen's working area. On a 1920x1040 area that is x 80..1600 and y
                // 40..740. The upper bounds are applied first, so on an area narrower than 400 px
                // the lower bound wins.
                if (xPosition >= widthDesk - 320)
                {
                    xPosition = widthDesk - 320;
                }
                if (yPosition >= heightDesk - 300)
                {
                    yPosition = heightDesk - 300;
                }

                if (xPosition <= 80)
                {
                    xPosition = 80;
                }

                if (yPosition <= 40)
                {
                    yPosition = 40;
                }
                // The chat form and its shadow always move together so they stay aligned.
                this.chatRoomFrm.Location = new Point(xPosition, yPosition);
                this.chatRoomShadow.Location = new Point(xPosition, yPosition);

            }
        }

        private void chatRoomShadow_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDownNomal = false;
        }

        private void ChatRoomShadow_VisibleChanged(object sender, EventArgs e)
        {
            // The chat form's visibility always follows the shadow's. Hiding the shadow also
            // brings back panelIM.
            if (this.chatRoomShadow.Visible == true)
            {
                chatRoomFrm.Visible = true;
            }
            else
            {
                chatRoomFrm.Visible = false;

                panelIM.Visible = true;

            }
        }
        #endregion

        private void btnEraserRect_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            // Marks this button as the current pen tool and clears any other selected operation.
            curSeletedPenBtn = btn;
            curOperateOtherBotton = null;
        }

        private void btnVideo_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            var btn = (Button)sender;
            YxLogger.Info(String.Format("【Info】主动点击开启视频"));
            if (frmPenTool.Visible || mChartToolBarFrm.Visible|| frmShield.Visible)
            {
                frmPenTool.Visible = false;
                mChartToolBarFrm.Visible = false;
                frmShield.Visible = false;
                btnSelect.Image = Resources.selectDefault;
                btnChart.Image = Resources.nav_icon_tx_default;
                btnShieldEye.Image = Resources.护眼模式未选;
            }
            SetFunctionBtnImageToDefault();
            // Math.Abs means a closeVideoTime up to 6 s in the future is also refused. The pen,
            // chart and shield popups above are already closed even when the click is refused.
            if (Math.Abs((DateTime.Now - closeVideoTime).TotalSeconds) < 6)
            {
                this.ShowToast("您操作太频繁啦，请稍后重试");
            }
            else
            {
                // In this method the only other effect of an accepted click is this log entry.
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.ClassVideoOperation, true),"click open video");
            }
        }

        /// <summary>
        /// 获取用户的视频权限
        /// </summary>
        private void getUserVideoAuthority()
        {
            //打开视频同意的回调
            Action videoUnLimitedSucceedCallBack = () =>
            {
                classTeacherSetFrm.SetVideoCameraBtn(true);
                classTeacherSetFrm.SetInitVideoOpenTime();
                // On consent the window is shown, then the class video and then local video are
                // opened, and the local status is reported as on.
                videoFrmView.Visible = true;
                videoPresenter.OpenVideo();
                //初始化打开本地视频
                videoPresenter.OpenLocalVideo();
                videoPresenter.UpdateLocalVideoStatus(true);
            };

            //打开视频不允许的回调
            Action videoNotAllowCallBack = () =>
            {
                classTeacherSetFrm.SetVideoCameraBtn(false);
                videoFrmView.Visible = false;
            };
            // 发送消息视频权限请求
            videoPresenter.GetVideoAuth(videoUnLimitedSucceedCallBack, videoNotAllowCallBack, showVideoHint);
        }
        /// <summary>
        /// 显示视频开启公告
        /// </summary>
        void showVideoHint()
        {
            // This may be called off the UI thread, so it re-enters through BeginInvoke and
            // returns. The notice is then built once, on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => {
                    showVideoHint();
                }));
                return;
            }
            FrmNotice notice;
            //提示
            if (mUserType == UserType.teacher)
            {
                notice = new FrmNotice(AlertType.Yes, "公告",
                    "尊敬的老师：\n本次课堂已开启视频上课功能，为了给学生更好的上课体验，视频上课中需要注意您的上课环境和行为举止，谢谢配合！",
                    "我知道了", "");
                notice.ChangeLabelTextAlign(ContentAlignment.MiddleLeft);
                notice.YesHandler +=
                    (o, args) =>
                    {
                    };
            }
            else
            {
                // The student text names the peer through Global.g_peerName.
                string alertContent =
                    "学生你好：\n为了给您更好的上课体验，" +
                    Global.g_peerName + "开启了视频上课功能，上课中需要注意您的上课环境和行为举止，谢谢配合！";
                notice = new FrmNotice(AlertType.Yes, "公告", alertContent,
                    "我知道了", "");
                notice.ChangeLabelTextAlign(ContentAlignment.MiddleLeft);
                notice.YesHandler +=
                    (o, args) =>
                    {
                        // 暂时不做处理
                    };
            }
            // The notice is non-modal and topmost, so class continues behind it.
            notice.TopMost = true;
            notice.Show();
        }

        void initClassUserVideoFrm(ClassSession classSession)
        {
            //是否第一次进入
            if (videoFrmView == null)
            {
                videoFrmView = new ClassVideoFrmView();
                videoFrmView.InitOtherVideoCanvas(mUserType == UserType.teacher);
                // The view sits 22 px in from the right edge and 80 px from the top.
                videoFrmView.Location = new Point((Width - videoFrmView.Width - 22), (80));  // 此处值硬编码匹配视频帧尺寸
                videoFrmView.SetOwnerForm(ParentForm);
                videoFrmView.BringToFront();
                // Show followed by Visible=false creates the window but keeps it hidden until the
                // video-allowed callback shows it.
                videoFrmView.Show();
                videoFrmView.Visible = false;
                //实例化并初始化视频对象
                videoPresenter = new ClassVideoPresenterImpl(this.classSession);
                videoPresenter.SetClassVideoView(videoFrmView);
                videoPresenter.InitVideoHintConfig(Global.g_PelrozoDataRootPath, mUserType, Global.g_userId, Global.g_peerId);
                //视频展示自持
                videoFrmView.SetClassVideoPresenter(videoPresenter);
            }
        }


        /// <summary>
        /// 用户本地关闭视频界面和操作
        /// 只负责展示界面，不负责业务逻辑
        /// </summary>
        /// <param name="flag"><value>true, 主观开启; false, 主观关闭</value></param>
        private void localOpenOrCloseVideoCamera(bool flag)
        {
            //如果老师端对方已经开启视频，则自己无法开启视频
            if (mUserType == UserType.teacher && videoPresenter.GetOtherVideoStatus())
            {
                classTeacherSetFrm.SetVideoCameraBtn(false);
                ShowToast(string.Format("课程顾问老师视频连线中，您暂时无法开启视频"));
            }
            else
            {
                if (flag)
                {
                    videoPresenter.OpenLocalVideo();
                    videoPresenter.UpdateLocalVideoStatus(true);
                }
                else
                {
                    videoPresenter.CloseLocalVideo();
                    videoPresenter.UpdateLocalVideoStatus(false);
                }
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.VideoSwitchLog, true),"local video switch status = " + flag);
            }
        }

        #region 鼓励IM初始化

        public void SetTargetBtnBackImg(Control btn, int status)
        {
            if (btn == btn_Praise)
            {
                if (status == 0)
                {
                    btn_Praise.Image = Resources.表情互动;
                }
                else
                {
                    btn_Praise.Image = Resources.表情互动;
                }
            }
            if (btn == btn_Thanks)
            {
                if (status == 0)
                {
                    btn_Praise.Image = Resources.表情互动;
                }
                else
                {
                    btn_Praise.Image = Resources.表情互动;
                }
            }

            if (btn == btn_Score)
            {
                if (status == 0)
                {
                    btn_Score.Image = Resources.connectclass_img_btn_default;
                }
                else
                {
                    btn_Score.Image = Resources.connectclass_img_btn_pressed;
                }
            }

        }

        /// <summary>
        /// 鼓励消息初始化
        /// </summary>
        private void InitialPraiseRelated()
        {
            //鼓励表情的消息的初始化
            praiseGifToolBar = new GifItemToolBar(true, mUserType);
            praiseGifToolBar.eventPraiseThanksSelectSendCallBack += praiseGifToolBar_eventPraiseThanksSelectSendCallBack;
            praiseGifToolBar.dlg_PopupVisibleDelegate += praiseGifToolBar_dlg_PopupVisibleDelegate;
        }

        private void praiseGifToolBar_dlg_PopupVisibleDelegate(bool visible)
        {
            if (visible)
            {
                SetTargetBtnBackImg(btn_Praise, 1);
            }
            else
            {
                SetTargetBtnBackImg(btn_Praise, 0);
            }
        }

        /// <summary>
        /// 表扬提示
        /// </summary>
        public void PraiseTeacherGuidShow()
        {
            if (mUserType == UserType.teacher)
            {

                // Only teachers get this guide, and only while QuickToastShowBll still allows it.
                // Each showing is recorded.
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Praise))
                {
                    Toast_PraiseGuide.StartShow(Toast_PraiseGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Praise, 2);
                }
            }
        }

        /// <summary>
        /// 鼓励消息按钮
        /// </summary>
        private void btn_Praise_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            LogManager.WriteInfo("【课堂Info】:点击表扬学生...");  
            if (GifSendStatus == false)
            {
                if (sender == null) return;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Action_Click, StaticsEvent.Click_PraiseStu.ToString());
                praiseGifToolBar.ShowPopupAtLeft(btn_Praise, new Point(5, 30));
            }
        }

        /// <summary>
        /// 播发表情动画
        /// </summary>
        public void ShadowGif(Image rewardgif, string info, Font font, Color foreColor, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            try
            {
                // 关闭表情包
                if (gifItemMode != null)
                {
                    gifItemMode.CloseShowImmediately();
                }
                // 关闭表情包的线程
                if (threadShadow.ThreadState == System.Threading.ThreadState.Running)
                {
                    threadShadow.Abort();
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }

            // While this is true, btn_Praise_Click and btn_Thanks_Click open nothing. It stays
            // true for the 2 s of RunThreadCalcPlayTime.
            GifSendStatus = true;
            gifItemMode = GifItemMode.ShowItemMode(rewardgif, info, font, foreColor, pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterScreen, 2);
            threadShadow = new Thread(RunThreadCalcPlayTime);
            // As a background thread it does not keep the process alive on exit.
            threadShadow.IsBackground = true;//守护线程
            threadShadow.Start();
        }

        private void RunThreadCalcPlayTime()
        {
            // 2000 ms matches the 2 s show time passed to GifItemMode.ShowItemMode.
            System.Threading.Thread.Sleep(2000);//时间过滤2s
            GifSendStatus = false;
        }

        //执行鼓励动画
        public void ReceivedSyncSendRewardData(SyncSendReward sendReawrd)
        {
            // Invoke is synchronous, so the caller's thread waits until the animation is set up on
            // the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate
                {
                    ReceivedSyncSendRewardData(sendReawrd);
                };
                Invoke(d);
                return;
            }
            // Students and parents show the animation through GifItemMode directly, not through
            // ShadowGif, so receiving praise never sets GifSendStatus. The teacher branch goes
            // through ShadowGif and so locks the teacher's own praise button for 2 s.
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                //老师给学生的弹讯
                Font fontDetail = new System.Drawing.Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                Color foreDetail = Color.FromArgb(51, 51, 3);
                Size szAll = new Size(245, 255);
                Size szGif = new Size(220, 200);
                Size szHint = new Size(245, 25);
                System.Drawing.Image rewardgif;
                // rewardType 1 to 5 picks a student animation. Any other value falls back to the
                // first one.
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardgif = global::YxFudao_PC.Properties.Resources.学生赞;
                        break;
                    case 2:
                        rewardgif = global::YxFudao_PC.Properties.Resources.学生666;
                        break;
                    case 3:
                        rewardgif = global::YxFudao_PC.Properties.Resources.学生棒棒哒;
                        break;
                    case 4:
                        rewardgif = global::YxFudao_PC.Properties.Resources.学生Perfect;
                        break;
                    case 5:
                        rewardgif = global::YxFudao_PC.Properties.Resources.学生VeryGood;
                        break;
                    default:
                        rewardgif = global::YxFudao_PC.Properties.Resources.学生赞;
                        break;
                }
                string tips = string.Format("老师表扬了你，奖励你2学分！");

                // This request runs synchronously on the UI thread. If it fails or returns null,
                // the tip keeps the 2-credit text set above.
                var httpResponse = FudaoBeApi.PostQUAVIRIXTaskOperation((int)TackOperationType.Encourage);
                var result = (List<TakeOperatioResult>)httpResponse.finaleObj;
                if (httpResponse.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && httpResponse.finaleObj != null)
                {
                    // A credit is promised only when the first result has rewardNum of 5 or less.
                    // An empty result list gets the "keep trying" text.
                    if (result.Count != 0 && result[0].rewardNum <= 5)
                    {
                        tips = string.Format("老师表扬了你，奖励你2学分！");
                    }
                    else
                    {
                        tips = string.Format("老师表扬了你，要继续努力哦！");
                    }

                }
                GifItemMode.ShowItemMode(rewardgif, tips, fontDetail, foreDetail, pageBackGroundColor, szAll, szGif, szHint, ShowLocation.CenterScreen, 2);
            }
            else if (mUserType == UserType.teacher)
            {
                //学生给老师的弹讯
                Font fontDetail = new System.Drawing.Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                Color foreDetail = Color.FromArgb(51, 51, 3);
                Size szAll = new Size(245, 255);
                Size szGif = new Size(220, 200);
                Size szHint = new Size(245, 25);
                System.Drawing.Image rewardgif;
                // Teachers have four thanks animations. Values outside 1 to 4 fall back to the
                // first one.
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardgif = global::YxFudao_PC.Properties.Resources.老师送花;
                        break;
                    case 2:
                        rewardgif = global::YxFudao_PC.Properties.Resources.老师送心;
                        break;
                    case 3:
                        rewardgif = global::YxFudao_PC.Properties.Resources.老师太棒了;
                        break;
                    case 4:
                        rewardgif = global::YxFudao_PC.Properties.Resources.老师谢谢;
                        break;
                    default:
                        rewardgif = global::YxFudao_PC.Properties.Resources.老师送花;
                        break;
                }
                string tips = string.Format("学生向你表示了感谢！");
                //弹示接收到的消息类型
                ShadowGif(rewardgif, tips, fontDetail, foreDetail, pageBackGroundColor, szAll, szGif, szHint, ShowLocation.CenterScreen, 2);
            }
        }

        void praiseGifToolBar_eventPraiseThanksSelectSendCallBack(GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate
                {
                    praiseGifToolBar_eventPraiseThanksSelectSendCallBack(gifitem);
                };
                Invoke(d);
                return;
            }
            SyncSendReward sendReawrd = new SyncSendReward();
            sendReawrd.sendFrom = RewardSendRole.teacher;
            sendReawrd.rewardType = gifitem.rewardType;

            //发送学生表扬
            classSession.RichMedia().SendGif(sendReawrd);

            //弹讯表示已发出讯息
            Font fontDetail = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            Color foreDetail = Color.FromArgb(51, 51, 3);
            Size szAll = new Size(245, 255);
            Size szGif = new Size(220, 200);
            Size szHint = new Size(245, 25);
            System.Drawing.Image rewardgif;

            switch (sendReawrd.rewardType)
            {
                case 1:
                    rewardgif = global::YxFudao_PC.Properties.Resources.学生赞;
                    break;
                case 2:
                    rewardgif = global::YxFudao_PC.Properties.Resources.学生666;
                    break;
                case 3:
                    rewardgif = global::YxFudao_PC.Properties.Resources.学生棒棒哒;
                    break;
                case 4:
                    rewardgif = global::YxFudao_PC.Properties.Resources.学生Perfect;
                    break;
                case 5:
                    rewardgif = global::YxFudao_PC.Properties.Resources.学生VeryGood;
                    break;
                default:
                    rewardgif = global::YxFudao_PC.Properties.Resources.学生赞;
                    break;
            }
            string tips = string.Format("已表扬学生{0}", gifitem.discripition);
            ShadowGif(rewardgif, tips, fontDetail, foreDetail, pageBackGroundColor, szAll, szGif, szHint, ShowLocation.CenterParent, 2);

            /***向服务器报送表扬数据20150622***/
            QUAVIRIXSessionIdPraise sessionPraise = new QUAVIRIXSessionIdPraise();
            sessionPraise.quavirixSessionId = Global.g_quavirixId;
            sessionPraise.rewardType = gifitem.rewardType;

            // The report runs on a BackgroundWorker so the UI does not wait on the server. Praise
            // is reported by Global.g_quavirixId.
            var backWorkers = new BackgroundWorker();
            backWorkers.DoWork += (o, args) =>
            {
                FudaoBeApi.PostPraiseToWebServer(sessionPraise);
            };
            backWorkers.RunWorkerAsync();
        }

        private void btn_Praise_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            // While the popup is open, hovering leaves the button image alone so the popup's state
            // image stays.
            if (praiseGifToolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 1);
            }
        }

        private void btn_Praise_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            // The same guard applies on leave, so closing the popup is what restores the image.
            if (praiseGifToolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        #endregion 鼓励IM初始化

        #region 感谢IM

        /// <summary>
        /// 初始化感谢IM消息
        /// </summary>
        public void InitialThanks()
        {
            //感谢IM消息初始化
             thxGiftTolBar = new GifItemToolBar(true, mUserType);
            this.thxGiftTolBar.eventPraiseThanksSelectSendCallBack += thxGiftTolBar_eventPraiseThanksSelectSendCallBack; 
            thxGiftTolBar.dlg_PopupVisibleDelegate += thxGiftTolBar_dlg_PopupVisibleDelegate;
        }

        private void thxGiftTolBar_dlg_PopupVisibleDelegate(bool visible)
        {
            if (visible)
            {
                SetTargetBtnBackImg(btn_Thanks, 1);
            }
            else
            {
                SetTargetBtnBackImg(btn_Thanks, 0);
            }
        }

        /// <summary>
        /// 感谢提示
        /// </summary>
        void ThanksGuidSHow()
        {
            // Only students and parents get this guide, and only while QuickToastShowBll still
            // allows it.
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Thanks))
                {
                    Toast_ThanksGuide.StartShow(Toast_ThanksGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Thanks, 2);
                }
            }
        }
        /// <summary>
        /// 感谢消息按钮
        /// </summary>
        private void btn_Thanks_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            YxLogger.Info("【课堂Info】:点击感谢老师...");
            if (GifSendStatus == false)
            {
                if (sender == null) return;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Action_Click, StaticsEvent.Click_ThanksTeacher.ToString());
                // After 10 thanks the popup no longer opens and the alert shows instead.
                if (thanksClickTimes >= 10)
                {
                    FrmAlert frmAlert = new FrmAlert(AlertType.Yes, "操作提示", "有点频繁哦，下节课再感谢吧~", "", "");
                    frmAlert.ShowDialog();
                }
                else
                {
                    thxGiftTolBar.ShowPopupAtLeft(btn_Thanks, new Point(5, 30));
                }
            }
        }

        void thxGiftTolBar_eventPraiseThanksSelectSendCallBack(GifItemMode gifitem)
        {
            if (gifitem == null)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                MethodInvoker d = delegate
                {
                    thxGiftTolBar_eventPraiseThanksSelectSendCallBack(gifitem);
                };
                Invoke(d);
                return;
            }
            SyncSendReward sendReawrd = new SyncSendReward();
            sendReawrd.sendFrom = RewardSendRole.student;
            sendReawrd.rewardType = gifitem.rewardType;

            //发送老师感谢
            classSession.RichMedia().SendGif(sendReawrd);

            //弹讯表示已发出讯息
            Font fontDetail = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            Color foreDetail = Color.FromArgb(51, 51, 3);
            Size szAll = new Size(245, 255);
            Size szGif = new Size(220, 200);
            Size szHint = new Size(245, 25);
            System.Drawing.Image rewardgif;
            switch (sendReawrd.rewardType)
            {
                case 1:
                    rewardgif = global::YxFudao_PC.Properties.Resources.老师送花;
                    break;
                case 2:
                    rewardgif = global::YxFudao_PC.Properties.Resources.老师送心;
                    break;
                case 3:
                    rewardgif = global::YxFudao_PC.Properties.Resources.老师太棒了;
                    break;
                case 4:
                    rewardgif = global::YxFudao_PC.Properties.Resources.老师谢谢;
                    break;
                default:
                    rewardgif = global::YxFudao_PC.Properties.Resources.老师送花;
                    break;
            }

            // The count goes up before the server call, so a thanks counts toward the limit of 10
            // whatever the call returns.
            thanksClickTimes = thanksClickTimes + 1;
            // If the request fails or returns null, the tip stays empty.
            string tips = string.Format("");
            var httpResponse = FudaoBeApi.PostQUAVIRIXTaskOperation((int)TackOperationType.ThanksToTeacher);
            var result = (List<TakeOperatioResult>)httpResponse.finaleObj;
            if (httpResponse.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && httpResponse.finaleObj != null)
            {
                // A credit is promised only when the first result has rewardNum of 5 or less.
                if (result.Count != 0 && result[0].rewardNum <= 5)
                {
                    tips = string.Format("已发出感谢，奖励你2学分！");
                }
                else
                {
                    tips = string.Format("老师已收到你的感谢！");
                }

            }
            ShadowGif(rewardgif, tips, fontDetail, foreDetail, pageBackGroundColor, szAll, szGif, szHint, ShowLocation.CenterParent, 2);
            QUAVIRIXSessionIdThanks sessionIdThanks = new QUAVIRIXSessionIdThanks();
            sessionIdThanks.sessionId = Global.getSessionID();
            sessionIdThanks.rewardType = gifitem.rewardType;
            /***向服务器报送感谢数据20150622***/
            
            var backWorkers = new BackgroundWorker();
            backWorkers.DoWork += (o, args) =>
            {
                FudaoBeApi.PostThanksToWebServer(sessionIdThanks);
            };
            backWorkers.RunWorkerAsync();
        }

        private void btn_Thanks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            if (thxGiftTolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 1);
            }
        }

        private void btn_Thanks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            // While the popup is open, hovering leaves the button image alone.
            if (thxGiftTolBar.PopupVisible == false)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        #endregion  感谢IM

        #region 打分点
        /// <summary>
        /// 插入图片数据
        /// </summary>
        /// <param name="meta"></param>
        public void InsertLessonImgData(LessonImgMeta meta)
        {
            if (meta == null || meta.insertImgMeta == null)
                return;
            // An image whose bottom cannot be sent is rejected before indexItem is incremented, so
            // rejected inserts never use up a number.
            if (classSession.Whiteborad().CheckSendable(meta.insertImgMeta.targetRect.Bottom) == false)
            {
                whiteBoard.ShowFull();
                return ;
            }

            indexItem++;
            //初始化
            if (_TeacherScoreDateManger == null)
            {
                _TeacherScoreDateManger = new TeacherScoreDataManager(mUserType);
                _TeacherScoreDateManger.ImgUploadDelegateCallBack += GenerateAndSendQuestionCmd;
                _TeacherScoreDateManger.Reset();
            }

            currentScoreIndexMode = _TeacherScoreDateManger.AddNewScoreModel(indexItem);
            _TeacherScoreDateManger.UpLoadInsertImgMeta(meta, indexItem, mUserType);
            if (mUserType == UserType.teacher)
            {
                ScoreIndexHintModel model = _TeacherScoreDateManger.GetTargetModel(indexItem - 1);
                if (model != null)
                {
                    AddIndexScoreHint(model.index, UserType.teacher, currentScoreIndexMode, model);
                }
                AddQuestionDetailFrm(meta, indexItem);
                //绘图
                meta.insertImgMeta.targetRect.Offset(0, whiteBoard.DrawBottom - meta.insertImgMeta.targetRect.Top);
                classSession.Whiteborad().DrawImageURL(meta.ConvertNewDataToOldData(meta.insertImgMeta), meta.m_sUrl, ImageDrawType.toRight);

                btn_Score.Visible = true;
                btn_Score.ShowText = string.Format("第{0}张打分",indexItem.ToString());
                
                // isAlreadyEntered is set only at the end, so the score guide shows only on the
                // first accepted insert.
                if (isAlreadyEntered == false)
                {
                    PicScoreGuidShow();
                }

                // The important-tip dialog shows at most once per control, and only for question
                // style 1 or 2.
                if (bAppear == false && meta.newQuestionObj != null
                    && (meta.newQuestionObj.style == 2 || meta.newQuestionObj.style == 1))
                {
                    FrmImportantTipShow();
                    bAppear = true;
                }
            }
            else
            {
                classSession.Whiteborad().DrawImageURL(meta.ConvertNewDataToOldData(meta.insertImgMeta), meta.m_sUrl, ImageDrawType.toRight);
            }
            whiteBoard.SetNextFocus();
            isAlreadyEntered = true;
        }

        private void FrmImportantTipShow()
        {
            if (mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.FrmImportantTip))
                {
                    // ShowDialog blocks until the teacher closes it. The showing is recorded only
                    // after that.
                    frmImportantTip.ShowDialog();
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.FrmImportantTip, 1);
                }
            }
        }

        #endregion 打分点


 

    }
}
