/*
 * Runs a borderless floating video window that fills itself with either the local or the remote
 * video panel, one at a time. An optional "other" video panel can be nested inside one of the two,
 * and a cover panel with a hint label hides whichever side has its camera off. Two companion forms
 * go with the window: a 35-pixel console strip kept at its bottom edge and a close form shown
 * while it is minimized. The presenter is told of canvas switches and muting, so
 * SetClassVideoPresenter must run before any switch, close or open. Flags for the current canvas,
 * each camera's state and whether the user has switched by hand decide what is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;
using System.ComponentModel;
using TalveLix.Log;
using System.Management;
using FenvaTix.Core.Classroom;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class ClassVideoFrmView : Form, ClassVideoView
    {
        #region 三个form
        /// <summary>
        /// Console strip that follows this form's position and visibility. Clicks on the window's
        /// bottom band act as its buttons.
        /// </summary>
        public FrmClassVideoConsoleShadow shadowClassVideo = new FrmClassVideoConsoleShadow();

        public FrmClassVideoCloseFrm frmClassVideoCloseFrm = new FrmClassVideoCloseFrm();

        private ClassVideoPresenter classVideoPresenter;

        /// <summary>
        /// Null until InitOtherVideoCanvas creates it.
        /// </summary>
        private Panel panel_OtherVideo;

        private bool isInsertOtherVdieoPanelToLocal = false;//true-OtherVdieoPanel插入LocalPanel-false-OtherVdieoPanel插入RemotePanel
        #endregion

        /// <summary>
        /// 鼠标按下-主窗口的位置
        /// </summary>
        Point startLocation = new Point(0, 0);

        /// <summary>
        /// 鼠标按下-鼠标的位置
        /// </summary>
        Point MouseLocation = new Point(0, 0);

        /// <summary>
        /// 拖动标识
        /// </summary>
        bool MouseDownNomal = false;


        /// <summary>
        /// Set only in SwitchVideoHandle once remote video has been enabled at least once. After
        /// that, UpdateRemoteVideoStatus no longer forces the remote panel to the front.
        /// </summary>
        bool Changed = false;
        private Panel panel_LocalVideo;
        private Panel panel_RemoteVideo;
        private Panel panel_cover;

        //是否用户手动改变画布


        //是否在展示本地画板：默认true
        bool isNowLocalVideoCanvas = true;
        /// <summary>
        /// Camera states for each side, read by SetVideoCoverPanel to decide whether the cover and
        /// its hint are shown.
        /// </summary>
        bool isRemoteEnableVideo = false;
        bool isLocalEnableVideo = false;
        bool isOtherEnableVideo = false;

        /// <summary>
        /// Latches true on the first enabled remote status and is never reset here.
        /// </summary>
        bool isRemoteFirstEnableVideo = false;

        /// <summary>
        /// Remembers expanded versus minimized, so ShowVideoForm(true) can restore whichever the
        /// user left.
        /// </summary>
        VideoFormStatus lastVideoStatus = VideoFormStatus.ExpendStatus;
        /// <summary>
        /// Millisecond timestamp of the last show; 0 means no display time is being measured.
        /// </summary>
        long lastOpenTime = 0;
        private Label lbl_CloseCameraHint;

        private System.ComponentModel.IContainer components = null;

        public ClassVideoFrmView()
        {
            InitializeComponent();

            //音视频对接

            panel_LocalVideo.Dock = DockStyle.Fill;
            panel_LocalVideo.Visible = true;
            panel_LocalVideo.BringToFront();
            panel_RemoteVideo.Visible = false;

            shadowClassVideo.Owner = this;
            // Uses the form width at construction time, 300 pixels from InitializeComponent.
            shadowClassVideo.Size = new Size(this.Width, 35);
            shadowClassVideo.BringToFront();

            frmClassVideoCloseFrm.Visible = false;
            frmClassVideoCloseFrm.classVideoOpen += new FrmClassVideoCloseFrm.ClassVideoOpen(openVideoHandle);
        }

        /// <summary>
        /// 音视频对接
        /// </summary>
        
        public void SetClassVideoPresenter(ClassVideoPresenter presenter){
            classVideoPresenter = presenter;
        }

        public void SetOwnerForm(Form ownerForm)
        {
            this.Owner = ownerForm;
            frmClassVideoCloseFrm.Owner = ownerForm;
        }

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

            // A switch counts as manual only after remote video has first been enabled. Switches
            // before that leave Changed false, so a later remote-enabled update still brings the
            // remote panel forward.
            if (isRemoteFirstEnableVideo)
            {
                Changed = true;
            }

            classVideoPresenter.UpdateVideoCanvasStatus(isNowLocalVideoCanvas);
            //添加统计点
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickMeta, StaticsEvent.E_CLICK_VEDIOWIN_EXCHANGE.ToString(), "course", Global.g_sessionId);
        }

        public void CloseVideoHandle()
        {
            this.Visible = false;
            shadowClassVideo.Visible = false;
            frmClassVideoCloseFrm.Visible = true;
            // Hiding the window mutes the remote stream; openVideoHandle unmutes it.
            classVideoPresenter.MuteRemoteVideoStream(true);
            lastVideoStatus = VideoFormStatus.MinimizeStatus;
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.TeacherLog, true), string.Format("video window scale status = false"));
            //添加统计点
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickMeta, StaticsEvent.E_CLICK_VEDIO_CLOSE.ToString(), "course", Global.g_sessionId);
        }

        public void openVideoHandle()
        {
            this.Visible = true;
            shadowClassVideo.Visible = true;
            frmClassVideoCloseFrm.Visible = false;
            classVideoPresenter.MuteRemoteVideoStream(false);
            lastVideoStatus = VideoFormStatus.ExpendStatus;
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.TeacherLog, true), string.Format("video window scale status = true"));
            //添加统计点
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickMeta, StaticsEvent.E_CLICK_VEDIO_OPEN.ToString(), "course", Global.g_sessionId);
        }

        public Control GetClassVideoLoacalCanvas()
        {
            return panel_LocalVideo;
        }
        public Control GetClassVideoRemoteCanvas()
        {
            return panel_RemoteVideo;
        }

        public Control GetCLassVideoOtherCanvas()
        {
            return panel_OtherVideo;
        }

        public void UpdateRemoteVideoStatus(bool isRemoteEnableVideo)
        {
            if (!isRemoteFirstEnableVideo && isRemoteEnableVideo)
            {
                isRemoteFirstEnableVideo = true;
            }
            // Any enabled update pulls the remote panel forward until the user has switched by
            // hand. Unlike SwitchVideoHandle, this path does not call the presenter or record a
            // statistic.
            if (!Changed && isRemoteEnableVideo)
            {
                panel_RemoteVideo.Dock = DockStyle.Fill;
                panel_RemoteVideo.Visible = true;
                panel_RemoteVideo.BringToFront();
                panel_LocalVideo.Visible = false;
                isNowLocalVideoCanvas = false;
            }

            this.isRemoteEnableVideo = isRemoteEnableVideo;
            // The cover is refreshed only while the remote side is shown. Otherwise the new state
            // is just stored and applied on the next switch.
            if (!isNowLocalVideoCanvas)
            {
                SetVideoCoverPanel(true);
            }
        }



        public void UpdateLocalVideoStatus(bool isLocalEnableVideo)
        {
            this.isLocalEnableVideo = isLocalEnableVideo;
            // The local state is stored in every case; the cover is refreshed only while the local
            // side is shown.
            if (isNowLocalVideoCanvas)
            {
                SetVideoCoverPanel(false);
            }
        }
        /// <summary>
        /// 视频出现关闭
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowVideoForm(bool isShow)
        {

            if (!isShow)
            {
                this.Visible = false;
                shadowClassVideo.Visible = false;
                frmClassVideoCloseFrm.Visible = false;

                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.TeacherLog, true), "video window display status = false");


                // Only a hide that follows a show is timed. The value is in milliseconds and
                // logged in whole seconds, so 95500 ms logs as 95. Resetting to 0 stops a second
                // hide from counting again.
                if (lastOpenTime != 0)
                {
                    long openTime = TimeHelper.GetTimeStampMs(DateTime.Now) - lastOpenTime;
                    lastOpenTime = 0;
                    LogManager.WriteInfo(string.Format("视频展示时长：{0}秒", openTime / 1000));
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ClickMeta, StaticsEvent.CLASS_VIDEOWIN_PRESENT_TIME.ToString(), "course", Global.g_sessionId, openTime);
                }
            }
            else
            {
                // Hiding does not change lastVideoStatus, so showing again restores the expanded
                // or minimized state that came before.
                if (lastVideoStatus == VideoFormStatus.ExpendStatus)
                {
                    this.Visible = true;
                    shadowClassVideo.Visible = true;
                    frmClassVideoCloseFrm.Visible = false;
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
                    shadowClassVideo.Visible = false;
                    frmClassVideoCloseFrm.Visible = true;
                }

                // Timing restarts on every show, even if the window was already shown.
                lastOpenTime = TimeHelper.GetTimeStampMs(DateTime.Now);

                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.TeacherLog, true), "video window display status = true");
            }
        }
        /// <summary>
        /// 课结束的时候，关闭视频自己视频框，窗口悬浮的时候不显示最大化窗口
        /// </summary>
        public void ExitClassCloseAllVideoFrm()
        {

            // Closes both companion forms before this one, since they are owned or positioned
            // relative to it.
            shadowClassVideo.Close();
            frmClassVideoCloseFrm.Close();
            this.Close();

        }
        /// <summary>
        /// 设置视频覆盖层
        /// </summary>
        void SetVideoCoverPanel(bool isRemoteCanvas)
        {
            // True when the visible side is the one hosting the other panel and that video is on.
            // For example, other panel in local (true) with local shown (false): false == !true
            // holds, so the cover is hidden to keep the other video visible.
            if (isRemoteCanvas == !isInsertOtherVdieoPanelToLocal && isOtherEnableVideo)
            {
                panel_cover.Visible = false;
            }
            else
            {
                if (isRemoteCanvas)
                {
                    if (!isRemoteEnableVideo)
                    {
                        // BringToFront is needed because the video panels are also fill-docked and
                        // would otherwise cover this panel.
                        panel_cover.BringToFront();
                        panel_cover.Visible = true;
                        lbl_CloseCameraHint.Text = "对方未开启摄像头";
                    }
                    else
                    {
                        panel_cover.Visible = false;
                    }
                }
                else
                {
                    if (!isLocalEnableVideo)
                    {
                        panel_cover.BringToFront();
                        panel_cover.Visible = true;
                        lbl_CloseCameraHint.Text = "您未开启摄像头";
                    }
                    else
                    {
                        panel_cover.Visible = false;
                    }
                }
            }

        }
        /// <summary>
        /// 鼠标按下-获取窗体原始位置
        /// </summary>
        private void ClassUserVideoFrm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startLocation = this.Location;// 获取主窗口当前坐标
                // Screen coordinates are stored rather than e.Location, because the same handler
                // serves the form and its child panels.
                MouseLocation = Control.MousePosition;// 获取鼠标当前坐标 
                MouseDownNomal = true;
            }
        }
        /// <summary>
        /// 鼠标移动-拖动窗体
        /// </summary>
        private void ClassUserVideoFrm_MouseMove(object sender, MouseEventArgs e)
        {
            int len_X = 0;
            int len_Y = 0;

            if (MouseDownNomal == true)
            {
                Point MouseLocationTemp = Control.MousePosition;//获取鼠标当前坐标 
                len_X = MouseLocation.X - MouseLocationTemp.X;//计算坐标变化量
                len_Y = MouseLocation.Y - MouseLocationTemp.Y;

                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

                int screen_width = workingArea.Width;

                int screen_height = workingArea.Height;


                // New position = start position plus mouse travel. Start (200,100) with the mouse
                // moving from (500,300) to (520,290) gives len_X = -20 and len_Y = 10, so the
                // window moves to (220,90).
                int x = this.startLocation.X - len_X;

                int y = this.startLocation.Y - len_Y;

                // Keeps the window at least 30 pixels from the right and 10 from the bottom of the
                // primary working area. The left (85) and top (40) limits are checked afterwards,
                // so they win when the area is too small for both.
                if (x >= screen_width - this.Width - 30)
                    x = screen_width - this.Width - 30;
                if (y >= screen_height - this.Height - 10)
                    y = screen_height - this.Height - 10;
                if (x <= 85)
                    x = 85;
                if (y <= 40)
                    y = 40;

                this.Location = new Point(x, y);
            }
        }
        /// <summary>
        /// 设定拖动标识-松开鼠标
        /// </summary>
        private void ClassUserVideoFrm_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDownNomal = false;
        }

        //视频窗体位置变化时
        private void UserVideo_LocationChanged(object sender, EventArgs e)
        {
            //此处代码不可优化-由cover处触发的位置改变不能进行条件判定
            shadowClassVideo.Location = new Point(this.Location.X, this.Location.Y + this.Height - shadowClassVideo.Height);

            // Both companion forms share the bottom strip, and the close form is placed using the
            // console strip's height.
            frmClassVideoCloseFrm.Location = new Point(this.Location.X, this.Location.Y + this.Height - shadowClassVideo.Height);
        }

        /// <summary>
        /// 视频窗体的可见性改变
        /// </summary>
        private void UserVideo_VisibleChanged(object sender, EventArgs e)
        {
            // The console strip is shown and hidden together with the window.
            this.shadowClassVideo.Visible = Visible;
        }

        private void ClassVideoConsole_MouseClick(object sender, MouseEventArgs e)
        {
            // Both click zones lie in the bottom band, as tall as the console strip. At width 300,
            // w = 100: x from 13 to 100 switches canvases, and x from 200 to 288 closes the
            // window. The child panels are docked at (0,0), so their click coordinates match the
            // form's.
            int w = this.Width / 3;
            if (e.X > 13 && e.X < w && e.Y > this.Height - shadowClassVideo.Height && e.Y < this.Height)
            {
                SwitchVideoHandle(!isNowLocalVideoCanvas);
            }

            if (e.X > this.Width - w && e.X < 288 && e.Y > this.Height - shadowClassVideo.Height && e.Y < this.Height)
            {
                CloseVideoHandle();
            }
        }

        private void ClassVideoFrmView_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the window or any of its panels shows the console controls; leaving
            // hides them.
            shadowClassVideo.ShowConsole(true);
        }

        private void ClassVideoFrmView_MouseLeave(object sender, EventArgs e)
        {
            shadowClassVideo.ShowConsole(false);
        }

        public void InitOtherVideoCanvas(bool isInsertOtherVdieoPanelToLocal)
        {
            this.isInsertOtherVdieoPanelToLocal = isInsertOtherVdieoPanelToLocal;
            // A new panel is created on each call. It is wired to the same mouse handlers so
            // clicks and drags still work over it, and it stays hidden until
            // UpdateOtherVideoStatus(true).
            panel_OtherVideo = new Panel();
            panel_OtherVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            panel_OtherVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_OtherVideo.Location = new System.Drawing.Point(0, 0);
            panel_OtherVideo.Name = "panel_LocalVideo";
            panel_OtherVideo.Size = new System.Drawing.Size(200, 200);
            panel_OtherVideo.TabIndex = 0;
            panel_OtherVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            panel_OtherVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            panel_OtherVideo.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            panel_OtherVideo.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            panel_OtherVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            panel_OtherVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            if (isInsertOtherVdieoPanelToLocal)
            {
                // Placed as a fill-docked child of the chosen video panel, so it is visible only
                // while that side is shown.
                panel_LocalVideo.Controls.Add(panel_OtherVideo);
            }
            else
            {
                panel_RemoteVideo.Controls.Add(panel_OtherVideo);
            }
            panel_OtherVideo.Visible = false;
        }

        public void UpdateOtherVideoStatus(bool isOtherEnableVideo)
        {
            this.isOtherEnableVideo = isOtherEnableVideo;
            //插入本地:本地可见-遮挡在本地视频之上
            if (isOtherEnableVideo)
            {
                // Shows the other panel above its host and then switches to the host side (true
                // means local). These switches go through SwitchVideoHandle, so they also record a
                // click statistic and can set Changed.
                panel_OtherVideo.Visible = true;
                panel_OtherVideo.BringToFront();
                //暂不考虑用户手动操作:显示本地视频
                SwitchVideoHandle(isInsertOtherVdieoPanelToLocal);
            }
            else
            {
                panel_OtherVideo.Visible = false;
                // When the other video goes off, the window switches to the remote side whichever
                // panel hosted it.
                SwitchVideoHandle(false);
            }
        }

        /// <summary>
        /// Disposes only the components container; the companion forms are closed in
        /// ExitClassCloseAllVideoFrm.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three fill-docked panels at 300x200 and wires every one of them, plus the
        /// form, to the same mouse handlers. The constructor then brings the local panel to the
        /// front and hides the remote one.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_LocalVideo = new System.Windows.Forms.Panel();
            this.panel_RemoteVideo = new System.Windows.Forms.Panel();
            this.panel_cover = new System.Windows.Forms.Panel();
            this.lbl_CloseCameraHint = new System.Windows.Forms.Label();
            this.panel_cover.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_LocalVideo
            // 
            this.panel_LocalVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel_LocalVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_LocalVideo.Location = new System.Drawing.Point(0, 0);
            this.panel_LocalVideo.Name = "panel_LocalVideo";
            this.panel_LocalVideo.Size = new System.Drawing.Size(300, 200);
            this.panel_LocalVideo.TabIndex = 0;
            this.panel_LocalVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_LocalVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_LocalVideo.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_LocalVideo.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_LocalVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_LocalVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // panel_RemoteVideo
            // 
            this.panel_RemoteVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel_RemoteVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_RemoteVideo.Location = new System.Drawing.Point(0, 0);
            this.panel_RemoteVideo.Name = "panel_RemoteVideo";
            this.panel_RemoteVideo.Size = new System.Drawing.Size(300, 200);
            this.panel_RemoteVideo.TabIndex = 0;
            this.panel_RemoteVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_RemoteVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_RemoteVideo.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_RemoteVideo.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_RemoteVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_RemoteVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // panel_cover
            // 
            this.panel_cover.Controls.Add(this.lbl_CloseCameraHint);
            this.panel_cover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cover.Location = new System.Drawing.Point(0, 0);
            this.panel_cover.Name = "panel_cover";
            this.panel_cover.Size = new System.Drawing.Size(300, 200);
            this.panel_cover.TabIndex = 1;
            this.panel_cover.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_cover.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_cover.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_cover.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_cover.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_cover.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // lbl_CloseCameraHint
            // 
            this.lbl_CloseCameraHint.AutoSize = true;
            this.lbl_CloseCameraHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.lbl_CloseCameraHint.Location = new System.Drawing.Point(105, 91);
            this.lbl_CloseCameraHint.Name = "lbl_CloseCameraHint";
            this.lbl_CloseCameraHint.Size = new System.Drawing.Size(89, 12);
            this.lbl_CloseCameraHint.TabIndex = 0;
            this.lbl_CloseCameraHint.Text = "您未开启摄像头";
            this.lbl_CloseCameraHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClassVideoFrmView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.ControlBox = false;
            this.Controls.Add(this.panel_RemoteVideo);
            this.Controls.Add(this.panel_LocalVideo);
            this.Controls.Add(this.panel_cover);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ClassVideoFrmView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.LocationChanged += new System.EventHandler(this.UserVideo_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.UserVideo_VisibleChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            this.panel_cover.ResumeLayout(false);
            this.panel_cover.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
