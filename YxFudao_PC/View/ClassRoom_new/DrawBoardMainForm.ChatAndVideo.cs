/*
 * Handles the chat and video side of the classroom whiteboard control. It lays out the praise,
 * thanks and score buttons and their guide toasts relative to btnAddRes and panelIM. It also opens
 * and drags the chat window, and starts the video permission flow. The chat window is two
 * controls, chatRoomShadow and chatRoomFrm, moved together, with the shadow's visibility driving
 * the frame's. Dragging shares startLocation, MouseLocation and MouseDownNomal: they are set on
 * mouse down, read on move and cleared on mouse up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using YxFudao_PC.SynerelApi;
using TalveLix;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.Properties;
using WhiteBoardDll;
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
using TalveLix;
using System.Threading;
using FenvaTix.Core.Classroom;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DrawBoardMainForm : UserControl, ClassSessionListener, IMessageFilter
    {
        public void setIMButtonPosition()
        {
            // Praise and thanks share one point, 22 px left of panelIM's x and 60 px below its
            // top. For example, Height 886 puts panelIM at y 270 ((886-186)/2-80) and these
            // buttons at y 330.
            btn_Praise.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width-15-7, (Height-186)/2- 80 + 60);
            // Each guide toast sits directly left of its button and 10 px higher.
            Toast_PraiseGuide.Location = new Point(btn_Praise.Location.X - Toast_PraiseGuide.Width,
                btn_Praise.Location.Y-10);

            btn_Thanks.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width - 15-7,  (Height-186)/2 -80 +60);
            Toast_ThanksGuide.Location = new Point(btn_Thanks.Location.X - Toast_ThanksGuide.Width, btn_Thanks.Location.Y-10);


            // The score button is 15 px left of panelIM's x and 270 px below its top. Its toast
            // shares the button's top edge.
            btn_Score.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width - 30, (Height - 186) / 2 - 80 + 270);
            Toast_scoreGuide.Location = new Point(btn_Score.Location.X - Toast_scoreGuide.Width, btn_Score.Location.Y);
            SetAnsSelectedComponentLocation();
            if (panelIM != null)
            {
                panelIM.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - panelIM.Width - 15,  (Height - 186) / 2 - 80);
            }

            // The positions above use btnAddRes before this shift. Each call for a non-teacher
            // moves btnAddRes another 1000 px right.
            if (mUserType != UserType.teacher)
            {
                btnAddRes.Location = new Point(btnAddRes.Location.X + 1000, btnAddRes.Location.Y);
            }
        }

        private void btn_IMForm_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            YxLogger.Info("【课堂Info】:点击IM消息...");
            // Both controls start 300 px in from the right and bottom edges. Making the shadow
            // visible fires ChatRoomShadow_VisibleChanged, which shows the frame.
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

                // Screen coordinates are stored instead of e.Location so that the offset stays
                // correct while the shadow moves under the cursor.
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
                // ap and bp are how far the cursor moved since the press, subtracted from the
                // start location. For example, start (200,100) with press at (500,400) and cursor
                // now at (530,380) gives ap -30, bp 20 and position (230,80).
                ap = MouseLocation.X - currentLocation.X;
                bp = MouseLocation.Y - currentLocation.Y;
                int widthDesk = Screen.PrimaryScreen.WorkingArea.Width;
                int heightDesk = Screen.PrimaryScreen.WorkingArea.Height;

                int xPosition = startLocation.X - ap;
                int yPosition = startLocation.Y - bp;
                // x is clamped to 80 through width-320, and y to 40 through height-300, of the
                // primary screen's working area. The lower bounds are applied last, so they win
                // when that area is very small.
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
            if (this.chatRoomShadow.Visible == true)
            {
                chatRoomFrm.Visible = true;
            }
            else
            {
                // Hiding the shadow also hides the chat frame and shows panelIM again.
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
            // The eraser button becomes the current pen selection and clears any other selected
            // operation button.
            curSeletedPenBtn = btn;
            curOperateOtherBotton = null;
        }

        private void btnVideo_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            var btn = (Button)sender;
            YxLogger.Info(String.Format("【Info】主动点击开启视频"));
            // Any open pen, chart or eye-protection panel is closed and its icon reset before the
            // video click is handled.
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
            // Abs makes this a 6-second window on either side of closeVideoTime; a click inside it
            // only shows the toast. Otherwise the click is logged, and nothing here opens video.
            if (Math.Abs((DateTime.Now - closeVideoTime).TotalSeconds) < 6)
            {
                this.ShowToast("您操作太频繁啦，请稍后重试");
            }
            else
            {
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
                // On permission, the camera button and open time are set and the view is shown.
                // The presenter then opens video, opens local video and reports the local status
                // as on.
                classTeacherSetFrm.SetVideoCameraBtn(true);
                classTeacherSetFrm.SetInitVideoOpenTime();
                videoFrmView.Visible = true;
                videoPresenter.OpenVideo();
                //初始化打开本地视频
                videoPresenter.OpenLocalVideo();
                videoPresenter.UpdateLocalVideoStatus(true);
            };

            //打开视频不允许的回调
            Action videoNotAllowCallBack = () =>
            {
                // On refusal, the camera button is turned off and the video view hidden.
                classTeacherSetFrm.SetVideoCameraBtn(false);
                videoFrmView.Visible = false;
            };
            // 发送消息视频权限请求
            videoPresenter.GetVideoAuth(videoUnLimitedSucceedCallBack, videoNotAllowCallBack, showVideoHint);
        }


 

    }
}
