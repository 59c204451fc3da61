/*
 * Handles the classroom's video-class notices and video panel, the praise and thanks reward popups
 * exchanged between teacher and student, and the insertion of lesson images with score hints and
 * question panels onto the shared whiteboard. A reward choice flows from a toolbar callback to
 * classSession.RichMedia().SendGif, then to a local animated overlay, then to a statistics post on
 * a BackgroundWorker. Incoming rewards arrive in ReceivedSyncSendRewardData, which picks a GIF by
 * rewardType. GifSendStatus is raised by ShadowGif and cleared two seconds later by a background
 * thread, and it keeps the reward popups from opening while an animation plays. Image insertion
 * advances whiteBoard.DrawBottom as each hint and detail panel is stacked, so later content is
 * placed below it, and indexItem numbers the inserted pages.
 */
using WhiteBoardDll;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Serialization.Json;
using YxFudao_PC.Properties;
using System.Reflection;
using TalveLix.Log;
using TalveLix;
using System.Linq;
using Newtonsoft.Json;
using YxFudao_PC.UtilityHelper;
using System.Timers;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using FenvaTix;
using System.ComponentModel;
using RobotpenGateway;
using YxFudao_PC.Component;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {

        #region "Variables"

        /// <summary>
        /// 开启视频连线相关的　
        /// </summary>
        private void showVideoHint()
        {
            // UI work must run on the control's thread, so a call from another thread is re-queued
            // with BeginInvoke. BeginInvoke returns at once without waiting for the notice to
            // appear.
            if (this.InvokeRequired)
            {
                MethodInvoker method = () => { showVideoHint(); };
                this.BeginInvoke(method);
                return;
            }

            // Teachers get a fixed notice text. Students and every other user type get a text that
            // names the peer from Global.g_peerName.
            if (mUserType == SynerelApi.UserType.teacher)
            {
                FrmAlert notice = new FrmAlert(AlertType.Yes, "公告", "尊敬的老师：\n本次课堂已开启视频上课功能，为了给学生更好的上课体验，视频上课中需要注意您的上课环境和行为举止，谢谢配合！", "我知道了", "");
                notice.ChangeLabelTextAlign(ContentAlignment.MiddleLeft);
                // The Yes handler is empty, so dismissing the notice only closes it; TopMost keeps
                // the notice above the classroom window.
                notice.YesHandler += (object sender, EventArgs e) =>
                {
                    
                };
                notice.TopMost = true;
                notice.Show();
            }
            else
            {
                string msg = "学生你好：\n为了给您更好的上课体验，" + Global.g_peerName + "开启了视频上课功能，上课中需要注意您的上课环境和行为举止，谢谢配合！";
                FrmAlert notice = new FrmAlert(AlertType.Yes, "公告", msg, "我知道了", "");
                notice.ChangeLabelTextAlign(ContentAlignment.MiddleLeft);
                notice.YesHandler += (object sender, EventArgs e) =>
                {

                };
                notice.TopMost = true;
                notice.Show();
            }
        }



        /// <summary>
        /// Builds the video panel and its presenter only once; while videoFrmView is already set,
        /// the call changes nothing.
        /// </summary>
        private void initClassUserVideoFrm(ClassSession classSession)
        {
            if (videoFrmView == null)
            {
                videoFrmView = new ClassVideoFrmView();
              
                videoFrmView.InitOtherVideoCanvas(mUserType == SynerelApi.UserType.teacher);
                // Places the panel 22 px from the control's right edge and 80 px from the top. For
                // example, a 1280-wide control and a 300-wide panel give X = 958.
                videoFrmView.Location = new Point(this.Width - videoFrmView.Width - 22, 80);
                videoFrmView.SetOwnerForm(this.ParentForm);
                videoFrmView.BringToFront();
                // Calling Show and then setting Visible to false creates the window but leaves it
                // hidden.
                videoFrmView.Show();
                videoFrmView.Visible = false;

                // The presenter and the view hold references to each other. The presenter receives
                // the view, then loads its hint config from the data root path and the user ids,
                // and only then is handed to the view.
                videoPresenter = new ClassVideoPresenterImpl(this.classSession);
                videoPresenter.SetClassVideoView(videoFrmView);
                videoPresenter.InitVideoHintConfig(Global.g_PelrozoDataRootPath, mUserType, Global.g_userId, Global.g_peerId);
                videoFrmView.SetClassVideoPresenter(videoPresenter);
            }
        }



        /// <summary>
        /// 切换本地视频连接状态 
        /// </summary>
        /// <param name="flag">true 开启视频连接</param>
        private void localOpenOrCloseVideoCamera(bool flag)
        {
            // A teacher cannot switch the local camera while the other video side reports active.
            // The teacher settings button is reset to off and a toast explains why. This check
            // runs for both on and off requests, and it needs videoPresenter to exist already, as
            // created by initClassUserVideoFrm.
            if (mUserType == SynerelApi.UserType.teacher )
            {
                if (videoPresenter.GetOtherVideoStatus())
                {
                    classTeacherSetFrm.SetVideoCameraBtn(false);
                    ShowToast("课程顾问老师视频连线中，您暂时无法开启视频");
                    return;
                }
            }
            // Each camera open or close is followed by reporting the new local status, so the
            // presenter's stored status matches the device.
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
            // Every switch that gets past the teacher check is logged under the video-call log
            // type, together with the requested flag.
            YxStaticLoger.Instance.LogWithType(YxFudao_PC.UtilityHelper.EnumHelper.GetDescription(StaticLogInfoBll.LogType.视频通话, true), string.Format("local video switch status = {0}", flag));
        }

        /// <summary>
        /// 设置相应按钮的背景图片状态，主要是按钮点击，popup展示时需要的相关背景图片状态切换
        /// </summary>
        public void SetTargetBtnBackImg(Control btn, int status)
        {
            // status 0 is the normal look and any other value is the pressed or popup-open look.
            // The praise button uses the same image for both states.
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
            else if (btn == btn_Thanks)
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
            else if (btn == btn_Score)
            {
                // The score button swaps between a default image and a pressed image.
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

        #endregion
        

        #region "涉及教师表扬的所有方法"

        /// <summary>
        /// 初始化表扬学生工具条，并添加绑定相应的事件
        /// </summary>
        private void InitialPraiseRelated()
        {
            // The toolbar's select callback sends the praise. Its popup visibility callback keeps
            // the praise button image in step with the popup.
            praiseGifToolBar = new GifItemToolBar(true, mUserType);
            praiseGifToolBar.eventPraiseThanksSelectSendCallBack += new GifItemToolBar.PraiseThanksSelectSendHandle(praiseGifToolBar_eventPraiseThanksSelectSendCallBack);
            praiseGifToolBar.dlg_PopupVisibleDelegate += new GifItemToolBar.PopupVisibleDelegate(praiseGifToolBar_dlg_PopupVisibleDelegate);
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
        /// Shows the praise guide toast to teachers only while QuickToastShowBll reports it is due,
        /// then records the showing, passing 2.
        /// </summary>
        public void PraiseTeacherGuidShow()
        {
            //显示表扬相关的引导信息
            if (mUserType == YxFudao_PC.SynerelApi.UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Praise))
                {
                    Toast_PraiseGuide.StartShow(Toast_PraiseGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Praise, 2);
                }
            }
        }


        /// <summary>
        /// The praise popup opens only while no reward animation is playing. GifSendStatus stays
        /// true for about two seconds after ShadowGif starts an animation.
        /// </summary>
        private void btn_Praise_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            LogManager.WriteInfo("【课堂Info】:点击表扬学生...");
            if (!GifSendStatus)
            {
                if (sender == null)
                    return;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.桌面行为统计, TalveLix.Log.StaticsEvent.课堂页面点击表扬学生按钮.ToString());
                this.praiseGifToolBar.ShowPopupAtLeft(btn_Praise,new Point(5, 30));
            }

        }

        /// <summary>
        /// Plays one reward animation at a time. Any overlay still on screen is closed and a
        /// running timer thread from the previous call is aborted before the new overlay and timer
        /// start.
        /// </summary>
        public void ShadowGif(Image rewardgif, string info, Font font, Color foreColor, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            //确保上一个结束
            try
            {
                if (gifItemMode != null)
                {
                    gifItemMode.CloseShowImmediately();
                }
                if (threadShadow.ThreadState == ThreadState.Running)
                {
                    threadShadow.Abort();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // GifSendStatus is raised before the overlay appears. RunThreadCalcPlayTime clears it
            // after 2000 ms on a background thread, which does not keep the process alive on exit.
            GifSendStatus = true;

            gifItemMode = GifItemMode.ShowItemMode(rewardgif, info, font, foreColor, pageBackGroundColor, sz, gifSz, nameSz, ShowLocation.CenterScreen, 2);

            threadShadow = new Thread(new ThreadStart(RunThreadCalcPlayTime));
            threadShadow.IsBackground = true;
            threadShadow.Start();
        }


        /// <summary>
        /// Runs on threadShadow. The 2000 ms sleep matches the two-second overlay, so the praise
        /// and thanks buttons unlock as the animation ends.
        /// </summary>
        private void RunThreadCalcPlayTime()
        {
            Thread.Sleep(2000);
            GifSendStatus = false;
        }

        /// <summary>
        /// 接受到教师表扬信息时，学生及其父母端接受到这个通知
        /// </summary>
        /// <param name="sendReawrd"></param>
        public void ReceivedSyncSendRewardData(SyncSendReward sendReawrd)
        {
            // Invoke blocks the calling thread until the UI thread has shown the reward, unlike
            // the BeginInvoke used for the video notice.
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    this.ReceivedSyncSendRewardData(sendReawrd);
                };
                this.Invoke(method);
                return;

            }
            // Students and parents receive the teacher's praise. rewardType 1 to 5 picks a student
            // GIF, and any other value falls back to the image for type 1.
            if (mUserType == SynerelApi.UserType.student || mUserType == SynerelApi.UserType.parent)
            {
                //字体
                Font font = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                Color foreColor = Color.FromArgb(51, 51, 3);
                Size sz = new Size(245, 255);
                Size szGif = new System.Drawing.Size(220, 200);
                Size szName = new System.Drawing.Size(245, 25);
                Image rewardgif;
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardgif = Resources.学生赞;
                        break;
                    case 2:
                        rewardgif = Resources.学生666;
                        break;
                    case 3:
                        rewardgif = Resources.学生棒棒哒;
                        break;
                    case 4:
                        rewardgif = Resources.学生Perfect;
                        break;
                    case 5:
                        rewardgif = Resources.学生VeryGood;
                        break;
                    default:
                        rewardgif = Resources.学生赞;
                        break;
                }
                // The default text promises 2 credits, and it is kept when the task request fails
                // or returns a null result.
                string info = string.Format("老师表扬了你，奖励你2学分！");
                // Runs the praise task request synchronously on the UI thread, and the reward text
                // depends on its answer.
                var r = SynerelApi.FudaoBeApi.PostQUAVIRIXTaskOperation(SynerelApi.TaskActionType.课程表扬);
                var tmpresult = (List<SynerelApi.TakeOperatioResult>)r.finaleObj;
                if (r.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && r.finaleObj != null)
                {
                    // A first result with rewardNum of 5 or less keeps the credit text. An empty
                    // list, or a rewardNum above 5, switches to the encouragement text; for
                    // example, rewardNum 6 gives the encouragement.
                    if (tmpresult.Count != 0 && tmpresult[0].rewardNum <= 5)
                    {
                        info = string.Format("老师表扬了你，奖励你2学分！");
                    }
                    else
                    {
                        //提示上限了
                        info = string.Format("老师表扬了你，要继续努力哦！");
                    }
                }
                // Calls GifItemMode.ShowItemMode directly rather than ShadowGif, so on this path
                // GifSendStatus and the previous overlay are left untouched.
                GifItemMode.ShowItemMode(rewardgif, info, font, foreColor, pageBackGroundColor, sz, szGif, szName, ShowLocation.CenterScreen, 2);
            }
            else if (mUserType == SynerelApi.UserType.teacher)
            {
                //字体
                Font font = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                Color foreColor = Color.FromArgb(51, 51, 3);
                Size sz = new Size(245, 255);
                Size szGif = new System.Drawing.Size(220, 200);
                Size szName = new System.Drawing.Size(245, 25);
                Image rewardgif;
                // Teachers receive a student's thanks. rewardType 1 to 4 picks a teacher GIF, and
                // any other value falls back to the image for type 1. Because it is shown through
                // ShadowGif, it also locks the teacher's praise button for two seconds.
                switch (sendReawrd.rewardType)
                {
                    case 1:
                        rewardgif = Resources.老师送花;
                        break;
                    case 2:
                        rewardgif = Resources.老师送心;
                        break;
                    case 3:
                        rewardgif = Resources.老师太棒了;
                        break;
                    case 4:
                        rewardgif = Resources.老师谢谢;
                        break;
                    default:
                        rewardgif = Resources.老师送花;
                        break;
                }

                string info = string.Format("学生向你表示了感谢！");

                ShadowGif(rewardgif, info, font, foreColor, pageBackGroundColor, sz, szGif, szName, ShowLocation.CenterScreen, 2);
            }
        }

        /// <summary>
        /// 在表扬工具条中选择表扬时的回调函数，最终点击表扬时一个回调通知
        /// </summary>
        /// <param name="gifitem">点击选中的表扬信息</param>
        private void praiseGifToolBar_eventPraiseThanksSelectSendCallBack(GifItemMode gifitem)
        {
            // Teacher-side handler for a chosen praise. It broadcasts the praise, shows the local
            // animation with the item's description, and then posts statistics in the background.
            if (gifitem == null)
                return;
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    this.praiseGifToolBar_eventPraiseThanksSelectSendCallBack(gifitem);
                };
                this.Invoke(method);
                return;

            }

            //同步消息到服务器、学生端
            SyncSendReward sendReawrd = new SyncSendReward();
            sendReawrd.sendFrom = RewardSendRole.teacher;
            sendReawrd.rewardType = gifitem.rewardType;
            // The reward is sent before anything is shown locally. It is marked as coming from the
            // teacher, so receivers pick the student GIF set.
            classSession.RichMedia().SendGif(sendReawrd);



            //字体
            Font font = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            Color foreColor = Color.FromArgb(51, 51, 3);
            Size sz = new Size(245, 255);
            Size szGif = new System.Drawing.Size(220, 200);
            Size szName = new System.Drawing.Size(245, 25);
            Image rewardgif;
            // Uses the same type-to-GIF mapping as the receiving student, so both sides show the
            // same GIF for a given rewardType.
            switch (sendReawrd.rewardType)
            {
                case 1:
                    rewardgif = Resources.学生赞;
                    break;
                case 2:
                    rewardgif = Resources.学生666;
                    break;
                case 3:
                    rewardgif = Resources.学生棒棒哒;
                    break;
                case 4:
                    rewardgif = Resources.学生Perfect;
                    break;
                case 5:
                    rewardgif = Resources.学生VeryGood;
                    break;
                default:
                    rewardgif = Resources.学生赞;
                    break;
            }

            string info = string.Format("已表扬学生{0}", gifitem.discripition);


            ShadowGif(rewardgif, info, font, foreColor, pageBackGroundColor, sz, szGif, szName, ShowLocation.CenterParent, 2);
            //统计上报（这里不需要考虑上限，因为在ctor上面已经进行限制了）
            SynerelApi.QUAVIRIXSessionIdPraise sessionPraise = new SynerelApi.QUAVIRIXSessionIdPraise();
            sessionPraise.quavirixSessionId = Global.g_quavirixId;
            sessionPraise.rewardType = gifitem.rewardType;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate {
                SynerelApi.TeacherFlatApi.PostQUAVIRIXSessionIdPraise(sessionPraise);
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Hover highlighting applies only while the popup is closed. While the popup is open, the
        /// visibility callback sets the button image.
        /// </summary>
        private void btn_Praise_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // sender is cast to Button, so this handler expects to be attached to Button controls.
            Button btn = (Button)sender;
            if (!this.praiseGifToolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 1);
            }
        }

        private void btn_Praise_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            if (!this.praiseGifToolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        #endregion

        #region "学生感谢"

        /// <summary>
        /// 初始化感谢老师工具条，并添加相应的事件绑定
        /// </summary>
        public void InitialThanks()
        {
            // The thanks toolbar is built with the same constructor arguments as the praise
            // toolbar; only the attached handlers differ.
            thxGiftTolBar = new GifItemToolBar(true, mUserType);
            thxGiftTolBar.eventPraiseThanksSelectSendCallBack += new GifItemToolBar.PraiseThanksSelectSendHandle(thxGiftTolBar_eventPraiseThanksSelectSendCallBack);
            thxGiftTolBar.dlg_PopupVisibleDelegate += new GifItemToolBar.PopupVisibleDelegate(thxGiftTolBar_dlg_PopupVisibleDelegate);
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
        /// Shows the thanks guide toast to students and parents while QuickToastShowBll reports it
        /// is due, then records the showing, passing 2.
        /// </summary>
        private void ThanksGuidSHow()
        {
            if (mUserType == YxFudao_PC.SynerelApi.UserType.student || mUserType == YxFudao_PC.SynerelApi.UserType.parent)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Thanks))
                {
                    Toast_ThanksGuide.StartShow(Toast_ThanksGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Thanks, 2);
                }
            }
        }

        private void btn_Thanks_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            TalveLix.Log.YxLogger.Info("【课堂Info】:点击感谢老师...");
            if (!GifSendStatus)
            {
                if (sender == null)
                    return;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.桌面行为统计, TalveLix.Log.StaticsEvent.课堂页面点击感谢老师按钮.ToString());
                // thanksClickTimes counts sent thanks and is incremented in the select callback.
                // Once it reaches 10, a click shows a modal alert instead of the popup, so after
                // ten sends the popup no longer opens.
                if (thanksClickTimes >= 10)
                {
                    FrmAlert alert = new FrmAlert(AlertType.Yes, "操作提示", "有点频繁哦，下节课再感谢吧~", "", "");
                    alert.ShowDialog();
                }
                else
                    this.thxGiftTolBar.ShowPopupAtLeft(btn_Thanks,new Point(5, 30));
            }
        }

        /// <summary>
        /// Student-side handler. It broadcasts the thanks marked as coming from a student, shows
        /// the teacher GIF set locally, and posts statistics keyed by the session id.
        /// </summary>
        private void thxGiftTolBar_eventPraiseThanksSelectSendCallBack(GifItemMode gifitem)
        {
            if (gifitem == null)
                return;
            if (this.InvokeRequired)
            {
                MethodInvoker method = () =>
                {
                    this.thxGiftTolBar_eventPraiseThanksSelectSendCallBack(gifitem);
                };
                this.Invoke(method);
                return;
            }

            //同步消息到服务器、老师端
            SyncSendReward sendReawrd = new SyncSendReward();
            sendReawrd.sendFrom = RewardSendRole.student;
            sendReawrd.rewardType = gifitem.rewardType;
            classSession.RichMedia().SendGif(sendReawrd);

            //字体
            Font font = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            Color foreColor = Color.FromArgb(51, 51, 3);
            Size sz = new Size(245, 255);
            Size szGif = new System.Drawing.Size(220, 200);
            Size szName = new System.Drawing.Size(245, 25);

            Image rewardgif;
            switch (sendReawrd.rewardType)
            {
                case 1:
                    rewardgif = Resources.老师送花;
                    break;
                case 2:
                    rewardgif = Resources.老师送心;
                    break;
                case 3:
                    rewardgif = Resources.老师太棒了;
                    break;
                case 4:
                    rewardgif = Resources.老师谢谢;
                    break;
                default:
                    rewardgif = Resources.老师送花;
                    break;
            }
            //然后本地操作界面
            thanksClickTimes++;
            // The counter rises before the task request, so a failed request still counts toward
            // the limit of 10. The text starts empty and stays empty when the request fails or
            // returns null.
            string info = string.Format("");
            var r = SynerelApi.FudaoBeApi.PostQUAVIRIXTaskOperation(SynerelApi.TaskActionType.课程感谢);
            var tmpresult = (List<SynerelApi.TakeOperatioResult>)r.finaleObj;
            if (r.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && r.finaleObj != null)
            {
                // Uses the same threshold as praise: rewardNum of 5 or less gives the credit text,
                // and anything else gives the plain acknowledgement.
                if (tmpresult.Count != 0 && tmpresult[0].rewardNum <= 5)
                {
                    info = string.Format("已发出感谢，奖励你2学分！");
                }
                else
                {
                    //提示上限了
                    info = string.Format("老师已收到你的感谢！");
                }
            }
            ShadowGif(rewardgif, info, font, foreColor, pageBackGroundColor, sz, szGif, szName, ShowLocation.CenterParent, 2);

            //统计上报（这里不需要考虑上限，因为在ctor上面已经进行限制了）
            SynerelApi.QUAVIRIXSessionIdThanks sessionIdThanks = new SynerelApi.QUAVIRIXSessionIdThanks();
            sessionIdThanks.sessionId = Global.getSessionID();
            sessionIdThanks.rewardType = gifitem.rewardType;
            // The statistics post runs on a BackgroundWorker, and its HttpResponseResult is
            // assigned but never inspected.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate {
                SynerelApi.HttpResponseResult apiresult = SynerelApi.FudaoBeApi.PostQUAVIRIXSessionIdThanks(sessionIdThanks);
            };
            worker.RunWorkerAsync();
        }

        private void btn_Thanks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            if (!this.thxGiftTolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 1);
            }
        }

        private void btn_Thanks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            if (!this.thxGiftTolBar.PopupVisible)
            {
                SetTargetBtnBackImg(btn, 0);
            }
        }

        #endregion


        #region "打分顺延"


        /// <summary>
        /// Adds one lesson image page to the board. A null meta or a null insertImgMeta does
        /// nothing. If the board cannot take content down to the image's bottom edge,
        /// whiteBoard.ShowFull is called and the method returns before indexItem changes.
        /// </summary>
        public void InsertLessonImgData(SynerelApi.LessonImgMeta meta)
        {
            if (meta == null || meta.insertImgMeta == null)
                return;
            if (!classSession.Whiteborad().CheckSendable(meta.insertImgMeta.targetRect.Bottom))
            {
                whiteBoard.ShowFull();
                return;
            }

            // indexItem numbers the inserted images starting at 1; the first successful insert
            // makes it 1.
            indexItem++;
            // The score manager is created on the first inserted image. Its upload callback issues
            // the question command through GenerateAndSendQuestionCmd.
            if (_TeacherScoreDateManger == null)
            {
                _TeacherScoreDateManger = new TeacherScoreDataManager(mUserType);
                _TeacherScoreDateManger.ImgUploadDelegateCallBack += new TeacherScoreDataManager.ImgUploadDelegate(GenerateAndSendQuestionCmd);
                _TeacherScoreDateManger.Reset();
            }

            // The model added for this index becomes currentScoreIndexMode, and the upload of meta
            // is started with the same index.
            currentScoreIndexMode = _TeacherScoreDateManger.AddNewScoreModel(indexItem);
            _TeacherScoreDateManger.UpLoadInsertImgMeta(meta, indexItem, mUserType);
            if (mUserType == SynerelApi.UserType.teacher)
            {
                //1.添加分数提示框
                ScoreIndexHintModel scoreHintIndexMode = _TeacherScoreDateManger.GetTargetModel(indexItem - 1);
                // The hint describes the previous page, looked up at indexItem - 1. When that
                // lookup yields null, no hint is added.
                if (scoreHintIndexMode != null)
                {
                    AddIndexScoreHint(scoreHintIndexMode.index, SynerelApi.UserType.teacher, currentScoreIndexMode, scoreHintIndexMode);
                }
                //2.加载题目详情
                AddQuestionDetailFrm(meta, indexItem);

                //3.同步图片
                meta.insertImgMeta.targetRect.Offset(0, whiteBoard.DrawBottom - meta.insertImgMeta.targetRect.Top);

                // Before drawing, the image rect is shifted so its top sits at
                // whiteBoard.DrawBottom, which the hint and detail panel have just advanced. For
                // example, a top of 100 with DrawBottom at 900 moves the image down by 800.
                classSession.Whiteborad().DrawImageURL(meta.insertImgMeta, meta.m_sUrl, ImageDrawType.BOTH);


                btn_Score.Visible = true;
                btn_Score.ShowText = string.Format("第{0}张打分", indexItem.ToString());
                // isAlreadyEntered is set at the end of every insert, so PicScoreGuidShow is
                // considered only for the first inserted image.
                if (!isAlreadyEntered)
                {
                    PicScoreGuidShow();
                }
                // bAppear lets the important-tip dialog appear at most once, on the first inserted
                // question whose style is 1 or 2.
                if (!bAppear)
                {
                    if (meta.newQuestionObj != null && (meta.newQuestionObj.style == 2 || meta.newQuestionObj.style == 1))
                    {
                        FrmImportantTipShow();
                        bAppear = true;
                    }
                }
            }
            else
            {
                //1.直接同步图片
                meta.insertImgMeta.targetRect.Offset(0, whiteBoard.DrawBottom - meta.insertImgMeta.targetRect.Top);
                // Non-teachers skip the hints and detail panels; they only shift the image to
                // DrawBottom and send it.
                classSession.Whiteborad().DrawImageURL(meta.insertImgMeta, meta.m_sUrl, ImageDrawType.BOTH);
            }
            // Focus moves on only after the page has been placed, on both the teacher and the
            // non-teacher paths.
            whiteBoard.SetNextFocus();
            isAlreadyEntered = true;
        }


        /// <summary>
        /// Teacher-only modal dialog. It is shown while QuickToastShowBll reports it is due, and
        /// the showing is recorded with 1.
        /// </summary>
        private void FrmImportantTipShow()
        {
            if (mUserType == YxFudao_PC.SynerelApi.UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.FrmImportantTip))
                {
                    frmImportantTip.ShowDialog();
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.FrmImportantTip, 1);
                }
            }
        }



        /// <summary>
        /// Called back by the score manager with an uploaded page. An empty questionid falls back
        /// to meta.originId. Questions of style 1 or 2 send their options and answers joined with
        /// commas, so options A, B, C become "A,B,C". Other styles send empty fields, and student
        /// answers are always sent empty from here.
        /// </summary>
        private void GenerateAndSendQuestionCmd(SynerelApi.LessonImgMeta meta, string questionid = "")
        {
            if (meta == null)
                return;

            if (string.IsNullOrEmpty(questionid))
            {
                questionid = meta.originId;
            }

            if (meta.newQuestionObj != null && (meta.newQuestionObj.style == 1 || meta.newQuestionObj.style == 2))
            {
                SyncSendQuestion cmd = new SyncSendQuestion();
                cmd.questionId = questionid;
                cmd.options = string.Join(",", meta.newQuestionObj.options.ToArray());
                // A null answers list is replaced on meta itself with an empty list, so the join
                // yields an empty string.
                if (meta.newQuestionObj.answers == null)
                {
                    meta.newQuestionObj.answers = new List<object>();
                }
                cmd.answers = string.Join(",", meta.newQuestionObj.answers.ToArray());
                cmd.stuanswers = "";
                classSession.RichMedia().SendQuestion(cmd);
            }
            else
            {
                SyncSendQuestion cmd = new SyncSendQuestion();
                cmd.questionId = questionid;
                cmd.options = "";
                cmd.answers = "";
                cmd.stuanswers = "";
                classSession.RichMedia().SendQuestion(cmd);
            }
        }


        /// <summary>
        /// Stacks a question detail panel at the current DrawBottom and mirrors it to the remote
        /// board as a synced title image plus a white placeholder over the same rect. A single
        /// maximise form is created on first use and shared by all panels.
        /// </summary>
        public void AddQuestionDetailFrm(SynerelApi.LessonImgMeta meta, int index)
        {
            if (meta == null)
                return;
            if (_checkLessonImgDetailFrm == null)
            {
                _checkLessonImgDetailFrm = new CheckLessonImgDetailForm(CheckLessonImgDetailForm.ShowMode.Max);
                _checkLessonImgDetailFrm.TopLevel = false;
                _checkLessonImgDetailFrm.Visible = false;
                _checkLessonImgDetailFrm.Location = new Point(5, 1);
                this.Controls.Add(_checkLessonImgDetailFrm);
            }

            QuestionDetailComponent tmpComponent = new QuestionDetailComponent(meta, 5);
            
            Point pos = new Point(0, whiteBoard.DrawBottom);
            tmpComponent.SetDefaultLocation(pos);
            tmpComponent.SetCurShowIndexText(index.ToString());
            tmpComponent.ShowMaxHandler += new EventHandler((object sender, EventArgs e) =>
            {
                if (sender == null)
                    return;
                // sender is the panel whose maximise was requested; its page (meta) is loaded
                // into the shared detail form.
                _checkLessonImgDetailFrm.SetLessonMeta(meta);
                _checkLessonImgDetailFrm.Visible = true;
                _checkLessonImgDetailFrm.BringToFront();
            });
            
            questionDetailFrmList.Add(tmpComponent);
            this.panelDish.Controls.Add(tmpComponent);
            tmpComponent.BringToFront();
            tmpComponent.Focus();
            // After the panel is added, the first DrawDock found in panelDish is brought back to
            // the front so the new panel does not cover it.
            foreach (Control tmpControl in this.panelDish.Controls)
            {
                if (tmpControl is DrawDock)
                {
                    tmpControl.BringToFront();
                    break;
                }
            }
            //是否需要隐藏难点导航按钮
            if(meta.m_eImgType == SynerelApi.LessonImgType.Question)
            {
                tmpComponent.SetQfrmVisual(true);
            }
            else
            {
                tmpComponent.SetQfrmVisual(false);
            }


            tmpComponent.Show();

            // All panels are repositioned for the current scroll before DrawBottom grows by this
            // panel's height, for example from 900 to 900 plus the panel height.
            RefreshQuestionDetailFrmLocation();
            whiteBoard.DrawBottom += tmpComponent.Height;

            // The synced rect starts at the saved position and spans the full page width, with the
            // panel's height.
            Rectangle drawRectF = new Rectangle(pos.X, pos.Y, whiteBoard.RealPageSize.Width, tmpComponent.Height);
            Image tmpTextImg = tmpComponent.DrawStuQuestionIndexTitleImg(index, drawRectF.Width, drawRectF.Height);
            SyncImageToRemote(tmpTextImg, drawRectF, SyncImageShowType.DEFAULT);
            // The title image is disposed right after SyncImageToRemote, which sends its own
            // resized copy.
            tmpTextImg.Dispose();

            InsertImageMeta insImgMeta = new InsertImageMeta();
            insImgMeta.srcImg = YxFudao_PC.UtilityHelper.ImageHelper.CreateImage(new SolidBrush(Color.White), drawRectF.Width, drawRectF.Height);
            insImgMeta.targetRect = drawRectF;
            insImgMeta.imgType = InsertImageType.PNG_OR_JPG;
            insImgMeta.scaleX = 0.0;
            insImgMeta.scaleY = 0.0;
            insImgMeta.pointyType = PointYType.REAL;
            insImgMeta.positionType = InsertImagePositionType.端上接受到此涂层之后谁都不接受1;
            insImgMeta.imgShowType = SyncImageShowType.DEFAULT;
            // The white placeholder uses REAL y coordinates and is drawn on both the local and the
            // remote board, covering the area under the panel.
            classSession.Whiteborad().DrawImage(insImgMeta, ImageDrawType.BOTH);
        }


        /// <summary>
        /// Adds a centred score status hint at DrawBottom. It displays the previous page's model
        /// and its hasScore flag, and DrawBottom then grows by the hint height plus a 10 px gap.
        /// scoreHintIndexMode is only checked for null.
        /// </summary>
        public void AddIndexScoreHint(int index, SynerelApi.UserType user, ScoreIndexHintModel scoreHintIndexMode, ScoreIndexHintModel preScoreHintIndexMode)
        {
            if (scoreHintIndexMode == null || preScoreHintIndexMode == null)
                return;

            IndexScoreStatusHint tmp = new IndexScoreStatusHint();
            // The hint is centred horizontally; for example, a board width of 1000 and a hint
            // width of 200 give X = 400.
            Point pos = new Point((drawBoardSize.Width - tmp.Width) / 2, whiteBoard.DrawBottom);

            tmp.SetDefaultLocation(pos);
            tmp.SetCurShowIndex(user, preScoreHintIndexMode, preScoreHintIndexMode.hasScore);
            indexHintList.Add(tmp);
            this.panelDish.Controls.Add(tmp);
            tmp.BringToFront();
            tmp.Show();
            whiteBoard.DrawBottom += tmp.Height + 10;

            Image tmpTextImg = tmp.DrawStuIndexCourseEndImg(index, false);
            int wdth = tmpTextImg.Width;
            int heih = tmpTextImg.Height;

            // The synced image is centred on the hint's centre line even when its width differs
            // from the hint's. For example, a hint at X 400 and 200 wide with an image 160 wide
            // gives x = 420.
            int centerX = pos.X + tmp.Width / 2;
            int topY = pos.Y;

            int x = centerX - wdth / 2;
            int y = topY;
            SyncImageToRemote(tmpTextImg, new Rectangle(x, y, wdth, heih), SyncImageShowType.DEFAULT);
            tmpTextImg.Dispose();
        }


        /// <summary>
        /// 同步Image到远端
        /// </summary>
        /// <param name="targetimage"></param>
        /// <param name="suggestedRect"></param>
        /// <param name="imgshowtype"></param>
        public void SyncImageToRemote(Image targetimage, Rectangle suggestedRect, SyncImageShowType imgshowtype = SyncImageShowType.DEFAULT)
        {
            // Sends a resized copy of the image, at its own size, as a compressed temp-layer image
            // placed in suggestedRect. The caller keeps ownership of targetimage and disposes it.
            if (targetimage == null)
                return;
            Size siznew = new Size(targetimage.Width, targetimage.Height);
            Image img = YxFudao_PC.UtilityHelper.ImageHelper.ResizeImage(targetimage, siznew);
            DateTime now = new DateTime();
            int dataId = now.Millisecond;
            SyncCompressImage insimg = new SyncCompressImage();
            insimg.dataId = dataId;
            insimg.rect = suggestedRect;
            insimg.pointType = 0;
            insimg.imgShowType = imgshowtype;
            insimg.layers = (int)Liveroom.Layers.TEMP;
            insimg.image = img;
            classSession.Whiteborad().DrawImage(insimg, ImageDrawType.BOTH);
        }

        /// <summary>
        /// Keeps each detail panel aligned with the board scroll, using target y = default y +
        /// paddingval - ScrollValue; for example, default y 900, paddingval 10 and scroll 400 give
        /// 510. A panel is skipped when it and its target are both above the view, both below the
        /// visible height, or when its y already matches.
        /// </summary>
        private void RefreshQuestionDetailFrmLocation()
        {
            foreach (QuestionDetailComponent tmpQuestionDetail in questionDetailFrmList)
            {
                if (tmpQuestionDetail == null)
                    continue;
                Point pos = tmpQuestionDetail.GetDefaultLocaitonPoint();
                int shifty = pos.Y + paddingval - whiteBoard.ScrollValue;
                if ((tmpQuestionDetail.Bottom < 0 && shifty + tmpQuestionDetail.Height < 0) || (tmpQuestionDetail.Top > whiteBoard.VisualRect.Height && shifty > whiteBoard.VisualRect.Height) || shifty == tmpQuestionDetail.Location.Y)
                {
                    continue;
                }
                tmpQuestionDetail.Location = new Point(tmpQuestionDetail.Location.X, shifty);
            }
        }

        #endregion
    }
}
