/*
 * A borderless floating window shows either the local or the remote video panel, with an optional
 * third panel nested in one of them, and a cover label when the camera on the side shown is off.
 * The presenter pushes camera states through the Update*VideoStatus methods, and the window calls
 * back into it when the canvas changes or the window is minimized or reopened. Two helper forms
 * follow the window: a shadow strip along its bottom edge and a close form shown in its place
 * while minimized. SetClassVideoPresenter must run before any switch, close or open, and
 * InitOtherVideoCanvas before UpdateOtherVideoStatus or GetCLassVideoOtherCanvas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class ClassVideoFrmView : Form, ClassVideoView
    {

        public FrmClassVideoConsoleShadow shadowClassVideo = new FrmClassVideoConsoleShadow();
        public FrmClassVideoCloseFrm frmClassVideoCloseFrm = new FrmClassVideoCloseFrm();
        private ClassVideoPresenter classVideoPresenter;
        /// <summary>
        /// Null until InitOtherVideoCanvas creates it.
        /// </summary>
        private System.Windows.Forms.Panel panel_OtherVideo;
        /// <summary>
        /// True when the other panel sits inside the local panel, false when it sits inside the
        /// remote panel; SetVideoCoverPanel and UpdateOtherVideoStatus use it to tell which canvas
        /// hosts that panel.
        /// </summary>
        private bool isInsertOtherVdieoPanelToLocal = false;

        public ClassVideoFrmView()
        {
            InitializeComponent();
            // Starts on the local canvas, which matches the initial isNowLocalVideoCanvas value of
            // true.
            panel_LocalVideo.Dock = DockStyle.Fill;
            panel_LocalVideo.Visible = true;
            panel_LocalVideo.BringToFront();
            panel_RemoteVideo.Visible = false;
            // Owning the shadow form keeps it above this window and hides it along with it.
            shadowClassVideo.Owner = this;
            // The strip is 35 pixels high; click zones and the helper forms' positions are
            // measured from this height.
            shadowClassVideo.Size = new System.Drawing.Size(Width, 35);
            shadowClassVideo.BringToFront();
            frmClassVideoCloseFrm.Visible = false;
            // Raising classVideoOpen on the close form restores this window through
            // openVideoHandle.
            frmClassVideoCloseFrm.classVideoOpen += openVideoHandle;
        }

        public void SetClassVideoPresenter(ClassVideoPresenter presenter)
        {
            this.classVideoPresenter = presenter;
        }

        public void SetOwnerForm(Form ownerForm)
        {
            // Both this window and the close form get the same owner, so either can stand in for
            // the other above the classroom window.
            this.Owner = ownerForm;
            this.frmClassVideoCloseFrm.Owner = ownerForm;
        }
        /// <summary>
        /// 切换画布，是否为切换为本地画布
        /// </summary>
        /// <param name="isLocalCanvas"></param>true为本地画布
        public void SwitchVideoHandle(bool isLocalCanvas)
        {
            if (isLocalCanvas)
            {
                panel_LocalVideo.Dock = DockStyle.Fill;
                panel_LocalVideo.Visible = true;
                panel_LocalVideo.BringToFront();
                panel_RemoteVideo.Visible = false;

                isNowLocalVideoCanvas = true;
                SetVideoCoverPanel(false);
            }
            else
            {
                panel_RemoteVideo.Dock = DockStyle.Fill;
                panel_RemoteVideo.Visible = true;
                panel_RemoteVideo.BringToFront();
                panel_LocalVideo.Visible = false;

                isNowLocalVideoCanvas = false;
                SetVideoCoverPanel(true);
            }
            // Once the remote side has enabled video, any switch sets Changed, and after that
            // UpdateRemoteVideoStatus stops forcing the remote canvas.
            if (isRemoteFirstEnableVideo)
            {
                Changed = true;
            }
            // Throws if no presenter has been set.
            classVideoPresenter.UpdateVideoCanvasStatus(isNowLocalVideoCanvas);
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.OnlyEvent,TalveLix.Log.StaticsEvent.click_lessonPopUpSwitchCameraView_button.ToString(),"course", Global.g_sessionId);
        }
        /// <summary>
        /// 关闭视频回调
        /// </summary>
        public void CloseVideoHandle()
        {


            this.Visible = false;
            this.shadowClassVideo.Visible = false;
            this.frmClassVideoCloseFrm.Visible = true;
            // Minimizing also mutes the remote video stream; openVideoHandle unmutes it.
            classVideoPresenter.MuteRemoteVideoStream(true);
            // Remembered so ShowVideoForm(true) brings the window back minimized instead of
            // expanded.
            this.lastVideoStatus = VideoFormStatus.MinimizeStatus;
            TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.LIVEROOM, true), string.Format("video window scale status = false"));
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.OnlyEvent, TalveLix.Log.StaticsEvent.click_lessonPopUpSwitchCameraMinimize_button.ToString(), "course", Global.g_sessionId);
        }

        public void openVideoHandle()
        {
            // 打开视频
            this.Visible = true;
            this.shadowClassVideo.Visible = true;
            this.frmClassVideoCloseFrm.Visible = false;
            classVideoPresenter.MuteRemoteVideoStream(false);
            this.lastVideoStatus = VideoFormStatus.ExpendStatus;
            TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.LIVEROOM, true), string.Format("video window scale status = true"));
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.OnlyEvent, TalveLix.Log.StaticsEvent.click_lessonPopUpOpenCamera_button.ToString(), "course", Global.g_sessionId);

        }

        public System.Windows.Forms.Control GetClassVideoLoacalCanvas()
        {

            // Both canvases exist from construction; the caller renders video into these panels.
            return panel_LocalVideo;
        }

        public System.Windows.Forms.Control GetClassVideoRemoteCanvas()
        {
            return panel_RemoteVideo;
        }

        public System.Windows.Forms.Control GetCLassVideoOtherCanvas()
        {
            // Returns null until InitOtherVideoCanvas has run.
            return panel_OtherVideo;
        }
        public void UpdateRemoteVideoStatus(bool isRemoteEnableVideo)
        {
            // Latches true the first time the remote side reports video and never resets.
            if (!isRemoteFirstEnableVideo && isRemoteEnableVideo)
            {
                isRemoteFirstEnableVideo = true;
            }

            // Until a switch happens after that latch, every report of enabled remote video forces
            // the remote canvas to the front.
            if (!Changed && isRemoteEnableVideo)
            {
                panel_RemoteVideo.Dock = DockStyle.Fill;
                panel_RemoteVideo.Visible = true;
                panel_RemoteVideo.BringToFront();
                panel_LocalVideo.Visible = false;
                isNowLocalVideoCanvas = false;
            }
            this.isRemoteEnableVideo = isRemoteEnableVideo;
            // The cover is refreshed only when the remote canvas is showing; if the local canvas
            // is showing, the cover keeps reflecting the local camera.
            if (!isNowLocalVideoCanvas)
            {
                SetVideoCoverPanel(true);
            }
        }

        public void UpdateLocalVideoStatus(bool isLocalEnableVideo)
        {
            this.isLocalEnableVideo = isLocalEnableVideo;
            // Same rule as for the remote side: only the canvas being shown gets its cover
            // refreshed.
            if (isNowLocalVideoCanvas)
            {
                SetVideoCoverPanel(false);
            }
        }

        public void ShowVideoForm(bool isShow)
        {
            // Hiding hides all three forms, including the close form, so a minimized window also
            // disappears.
            if (!isShow)
            {
                this.Visible = false;
                this.shadowClassVideo.Visible = false;
                this.frmClassVideoCloseFrm.Visible = false;
                TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.LIVEROOM, true), string.Format("video window display status = false"));

                //统计随堂内，视频展示时长
                if (this.lastOpenTime != 0)
                {
                    long handlelDuration = TimeHelper.GetTimeStampMs(DateTime.Now) - this.lastOpenTime;
                    this.lastOpenTime = 0;
                    // Example: 125400 ms shows as 125 seconds through integer division, while the
                    // statistic receives the full 125400 ms.
                    TalveLix.Log.LogManager.WriteInfo(string.Format("视频展示时长：{0}秒", handlelDuration / 1000));
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.OnlyEvent, TalveLix.Log.StaticsEvent.view_time_cameraView_page.ToString(), "course", Global.g_sessionId, handlelDuration);

                }
            }
            else
            {
                // Showing restores whichever state was last chosen with CloseVideoHandle or
                // openVideoHandle.
                if (lastVideoStatus == VideoFormStatus.ExpendStatus)
                {
                    this.Visible = true;
                    this.shadowClassVideo.Visible = true;
                    this.frmClassVideoCloseFrm.Visible = false;

                    if (isNowLocalVideoCanvas)
                    {
                        SetVideoCoverPanel(false);
                    }
                    else
                    {
                        SetVideoCoverPanel(true);
                    }

                }
                else if (lastVideoStatus == VideoFormStatus.MinimizeStatus)
                {
                    this.Visible = false;
                    this.shadowClassVideo.Visible = false;
                    this.frmClassVideoCloseFrm.Visible = true;
                }

                //保存隐藏显示视频的时间戳
                lastOpenTime = TimeHelper.GetTimeStampMs(DateTime.Now);
                TalveLix.Log.YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.LIVEROOM, true), string.Format("video window display status = true"));
            }
        }

        public void ExitClassCloseAllVideoFrm()
        {
            // The helper forms are closed before this window.
            this.shadowClassVideo.Close();
            this.frmClassVideoCloseFrm.Close();
            this.Close();
        }

        /// <summary>
        /// 设置视频遮罩板显示隐藏，当是本地画布时，远程视频未启用时显示，是远程画布时，本地视频未启用时显示。目的让对方知道自己的视频状态
        /// </summary>
        /// <param name="isRemoteCanvas"></param>
        private void SetVideoCoverPanel(bool isRemoteCanvas)
        {

            // Example: when the other panel is in the remote panel (flag false), this matches the
            // remote canvas; when it is in the local panel (flag true), it matches the local
            // canvas. If that canvas is showing and the other video is on, the other panel fills
            // the canvas, so no cover is needed.
            if (isRemoteCanvas == !isInsertOtherVdieoPanelToLocal && isOtherEnableVideo)
            {
                this.panel_cover.Visible = false;
            }
            else
            {
                // Otherwise the cover follows the camera of the side shown and carries a matching
                // hint.
                if (isRemoteCanvas)
                {
                    if (!isRemoteEnableVideo)
                    {
                        this.panel_cover.BringToFront();
                        this.panel_cover.Visible = true;
                        this.lbl_CloseCameraHint.Text = "对方未开启摄像头";
                    }
                    else
                    {
                        this.panel_cover.Visible = false;
                    }
                }
                else
                {
                    if (!isLocalEnableVideo)
                    {
                        this.panel_cover.BringToFront();
                        this.panel_cover.Visible = true;
                        this.lbl_CloseCameraHint.Text = "您未开启摄像头";
                    }
                    else
                    {
                        this.panel_cover.Visible = false;
                    }
                }
            }
        }
        //定义私有变量
        //左键按钮按下后窗体处于可移动状态
        private Point startLocation = new Point(0, 0);
        /// <summary>
        /// Screen position of the mouse at the left-button press; startLocation holds the window
        /// position at the same moment.
        /// </summary>
        private Point MouseLocation = new Point(0, 0);
        /// <summary>
        /// True only while a left-button drag is in progress.
        /// </summary>
        private bool MouseDownNomal = false;
        /// <summary>
        /// Set by the first canvas switch after the remote side has enabled video; it stops
        /// automatic switches to the remote canvas.
        /// </summary>
        private bool Changed = false;
        private bool isNowLocalVideoCanvas = true;
        /// <summary>
        /// The three camera flags stay false until the presenter reports otherwise, so the cover
        /// shows by default.
        /// </summary>
        private bool isRemoteEnableVideo = false;
        private bool isLocalEnableVideo = false;
        private bool isOtherEnableVideo = false;
        private bool isRemoteFirstEnableVideo = false;
        private VideoFormStatus lastVideoStatus = VideoFormStatus.ExpendStatus; //在隐藏和最小化之间切换时，显示前的状态
        /// <summary>
        /// 最后一次打开视频的时间戳，用于统计
        /// </summary>
        private long lastOpenTime = 0;

        //定义鼠标事件
        /// <summary>
        /// 鼠标按下：开始拖拽窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassUserVideoFrm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Capturing both positions at the press lets MouseMove move the window by the
                // total mouse travel.
                startLocation = this.Location;
                MouseLocation = Control.MousePosition;
                MouseDownNomal = true;
            }
        }

        private void ClassUserVideoFrm_MouseMove(object sender, MouseEventArgs e)
        {
            int ap_X = 0;
            int ap_Y = 0;
            if (MouseDownNomal)
            {
                System.Drawing.Point p_MousePosition = Control.MousePosition;
                // The window moves by the mouse travel: pressed at (500,300) with the window at
                // (100,100), a mouse at (540,320) gives (140,120).
                ap_X = MouseLocation.X - p_MousePosition.X;
                ap_Y = MouseLocation.Y - p_MousePosition.Y;

                int offsetX = Screen.PrimaryScreen.WorkingArea.Width;
                int offsetY = Screen.PrimaryScreen.WorkingArea.Height;
                int finallyX = startLocation.X - ap_X;
                int finallyY = startLocation.Y - ap_Y;

                // Example: with a 1920x1040 working area and a 300x200 window, X stops at 1590 and
                // Y at 830.
                if (finallyX >= offsetX - this.Width - 30)
                {
                    finallyX = offsetX- this.Width -30;
                }
                if (finallyY >= offsetY - this.Height - 10)
                {
                    finallyY = offsetY - this.Height -10;
                }

                // The minimum bounds come after the maximum ones, so they win when the window is
                // too large for the area.
                if (finallyX <= 85)
                {
                    finallyX = 85;
                }
                if (finallyY <= 40)
                {
                    finallyY = 40;
                }     

                this.Location = new Point(finallyX, finallyY);
            }
        }

        private void ClassUserVideoFrm_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDownNomal = false;
        }

        private void UserVideo_LocationChanged(object sender, EventArgs e)
        {
            // Both helper forms sit at the bottom edge: a window at (100,100) with height 200 and
            // a 35-pixel strip puts them at (100,265).
            this.shadowClassVideo.Location = new Point(this.Location.X, this.Location.Y + this.Height - shadowClassVideo.Height);
            this.frmClassVideoCloseFrm.Location = new Point(this.Location.X, this.Location.Y + this.Height - shadowClassVideo.Height);
        }

        private void UserVideo_VisibleChanged(object sender, EventArgs e)
        {
            this.shadowClassVideo.Visible = this.Visible;
        }

        private void ClassVideoConsole_MouseClick(object sender, MouseEventArgs e)
        {
            // Coordinates are relative to the control clicked, but every panel fills the window
            // from (0,0), so they match the form's own. With width 300, betweenX is 100.
            int betweenX = (int)(Width / 3);
            //移动画布
            if (e.X > 13 && e.X < betweenX && e.Y > Height - shadowClassVideo.Height && e.Y < Height)
            {
                SwitchVideoHandle(!isNowLocalVideoCanvas);
            }
            //关闭视频
            if (e.X > Width - betweenX && e.X < 300 - 12  && e.Y > Height - shadowClassVideo.Height && e.Y < Height)
            {
                CloseVideoHandle();
            }
        }

        private void ClassVideoFrmView_MouseEnter(object sender, EventArgs e)
        {
            // Entering the window or any of its panels shows the controls on the shadow strip, and
            // leaving hides them.
            this.shadowClassVideo.ShowConsole(true);
        }

        private void ClassVideoFrmView_MouseLeave(object sender, EventArgs e)
        {
            this.shadowClassVideo.ShowConsole(false);
        }

        public void InitOtherVideoCanvas(bool isInsertOtherVdieoPanelToLocal)
        {
            this.isInsertOtherVdieoPanelToLocal = isInsertOtherVdieoPanelToLocal;
            // Recreated on each call with the same drag, click and hover handlers as the designer
            // panels, so it behaves like the rest of the window.
            this.panel_OtherVideo = new System.Windows.Forms.Panel();
            this.panel_OtherVideo.BackColor = Color.FromArgb(81, 81, 81);
            this.panel_OtherVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OtherVideo.Location = new System.Drawing.Point(0, 0);
            this.panel_OtherVideo.Name = "panel_LocalVideo";
            this.panel_OtherVideo.Size = new System.Drawing.Size(200, 200);
            this.panel_OtherVideo.TabIndex = 0;
            this.panel_OtherVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_OtherVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_OtherVideo.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_OtherVideo.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_OtherVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_OtherVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            if(isInsertOtherVdieoPanelToLocal)
            {
                this.panel_LocalVideo.Controls.Add(this.panel_OtherVideo);
            }
            else
            {
                this.panel_RemoteVideo.Controls.Add(this.panel_OtherVideo);
            }
            // It stays hidden until UpdateOtherVideoStatus reports enabled video.
            this.panel_OtherVideo.Visible = false;      
        }

        public void UpdateOtherVideoStatus(bool isOtherEnableVideo)
        {
            this.isOtherEnableVideo = isOtherEnableVideo;
            if (isOtherEnableVideo)
            {
                // When the other video starts, its host canvas is brought forward; when it stops,
                // the remote canvas is shown whichever panel hosts it. Both branches go through
                // SwitchVideoHandle, so they also log its switch event and can set Changed.
                this.panel_OtherVideo.Visible = true;
                this.panel_OtherVideo.BringToFront();
                SwitchVideoHandle(isInsertOtherVdieoPanelToLocal);
            }
            else
            {
                this.panel_OtherVideo.Visible = false;
                SwitchVideoHandle(false);
            }
        }
    }
}
