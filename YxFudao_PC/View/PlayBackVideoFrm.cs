/*
 * Plays one recorded video full screen in a Windows Media Player control, continuing from the
 * progress, volume, speed and play/pause state it is given. The constructor copies that state and
 * calls VideoReady, which loads the URL and applies it. PlayStateChange counts the player's first
 * state changes and, on the third, re-applies play or pause and sets the progress slider's range;
 * only after that do the play/pause button and the timer's slider updates take effect. A 100 ms
 * WinForms timer (the default interval, since none is set) refreshes the time labels and slider
 * and hides the toolbar. Closing through bt_Min hands the updated state back through AllSizeVPS.
 */
using AxWMPLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using YxFudao_PC.Component;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using PopupTool;

namespace YxFudao_PC.View
{
    public partial class PlayBackVideoFrm : Form
    {
        /// <summary>
        /// Handler type for AllSizeVPS; it receives this form's own state object, not the one
        /// passed to the constructor.
        /// </summary>
        public delegate void MaxVideoPlayerStatu(VideoPlayerDtata VideoData);
        /// <summary>
        /// Raised once from bt_Min_Click, just before playback stops and the form closes.
        /// </summary>
        public event MaxVideoPlayerStatu AllSizeVPS; //将视频状态传递给外面的Form

        /// <summary>
        /// Starts false and becomes true inside PlayStateChange on the third state-change event;
        /// until then the play/pause button does nothing.
        /// </summary>
        private bool NomalFristPlayer = false; //设置常规录播第一次初始化不播放
        /// <summary>
        /// Cleared when playback ends and set again by play; while false, clicking the progress
        /// slider does not seek and only resets it to 0.
        /// </summary>
        private bool NomalPlayer = true;//正常播放之后触发事件

        /// <summary>
        /// Timer ticks since the toolbar last had a reason to stay visible; more than 80 ticks
        /// (about 8 seconds at the default 100 ms interval) hides it.
        /// </summary>
        private int visibletimeInt = 0; //隐藏视频按钮的记时
        /// <summary>
        /// True while the mouse is in the bottom tenth of the player, which keeps the toolbar
        /// shown.
        /// </summary>
        private bool visibletimeBool = true;//onmouse事件触发
        /// <summary>
        /// Volume to restore on unmute, in the player's 0–100 volume scale.
        /// </summary>
        private int vulomevalue = 100;//音量
        private bool vulomezero = false;//图标转换，记录音量为0
        /// <summary>
        /// Counts early PlayStateChange events; it stops at 4, and the timer moves the progress
        /// slider only once it is above 3.
        /// </summary>
        private int VideoMark = 0; //视频播放记录
        /// <summary>
        /// A separate instance, so updating it here does not change the fields of the object the
        /// caller passed in.
        /// </summary>
        private VideoPlayerDtata videoPlayerDtata = new VideoPlayerDtata();
        private Popup curPopup;
        private ItemSelectedFrm videoRateSelectFrm;

        /// <summary>
        /// 初始化构造器
        /// </summary>
        /// <param name="VideoData">视频播放数据</param>
        public PlayBackVideoFrm(VideoPlayerDtata VideoData)
        {
            // initRateSeletedFrm must run before VideoReady, because VideoReady calls
            // SetSelectedItem on the selector it creates.
            InitializeComponent();
            initColorSlider();
            initRateSeletedFrm();

            // Field-by-field copy into this form's own state object; VideoReady then reads only
            // that copy.
            videoPlayerDtata.NowPlayerStatus = VideoData.NowPlayerStatus;//初始化后件赋值
            videoPlayerDtata.NowProgress = VideoData.NowProgress;
            videoPlayerDtata.videoUrl = VideoData.videoUrl;
            videoPlayerDtata.Volume = VideoData.Volume;
            videoPlayerDtata.videoRate = VideoData.videoRate;

            colorSlider_video.Value = 0;
            lb_PlayTime.Text = "00:00/00:00";
            lbl_videoDuration.Text = "/ 00:00";

            //自定义页面位置，全屏
            Rectangle messurescreen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // Covers the whole primary screen from its top-left corner; the border is already
            // removed in the designer.
            this.Location = new Point(0, 0);
            this.Size = new Size(messurescreen.Width, messurescreen.Height);
            axWindowsMediaPlayer.Location = new Point(0, 0);
            axWindowsMediaPlayer.Size = new Size(messurescreen.Width, messurescreen.Height);
            VideoReady();
        }


        #region 创建控件 滑块初始配置
        /// <summary>
        /// 创建控件 小圆点
        /// </summary>
        private void initColorSlider()
        {
            // One 8×8 circle path is shared as the thumb shape of both sliders.
            GraphicsPath gp = new GraphicsPath();
            gp.AddPie(0, 35, 8, 8, 0, 360);
            colorSlider_video.ThumbCustomShape = gp;
            slider_volume.ThumbCustomShape = gp;
        }
        #endregion

        #region 视屏控件初始化：进度滑条、音量滑条、

        /// <summary>
        /// 初始化视频控件:初始化滑条，播放状态判断
        /// </summary>
        public void VideoReady()
        {
            // Lets PlayStateChange redo its start-up handling for the newly assigned URL.
            NomalFristPlayer = false;
            this.axWindowsMediaPlayer.URL = videoPlayerDtata.videoUrl;//初始化视频资源;
            // Position and volume are applied right after the URL is set, so playback resumes
            // where the caller left off.
            axWindowsMediaPlayer.Ctlcontrols.currentPosition = videoPlayerDtata.NowProgress;//设置进度
            axWindowsMediaPlayer.settings.volume = videoPlayerDtata.Volume;//设置音量
            setVideoPlayRate(videoPlayerDtata.videoRate);
            visibletimeInt = 0; //重置面板的隐藏记时

            // Keeps the volume slider in step with the restored player volume.
            this.slider_volume.Value = videoPlayerDtata.Volume;
            //判断视频的状态
            if (videoPlayerDtata.NowPlayerStatus == false)
            {
                // A paused start stops the timer, so labels and slider stay still until play is
                // pressed.
                this.timer_Play.Stop();
                axWindowsMediaPlayer.Ctlcontrols.pause();
                bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
            }
            else
            {
                // A playing start also restarts the toolbar hide countdown and re-enables seeking.
                this.axWindowsMediaPlayer.Ctlcontrols.play();
                this.timer_Play.Start();
                this.visibletimeInt = 0;
                this.NomalPlayer = true;
                bt_PlayPause.BackgroundImage = Resources.videoPauseStatus;
            }
            // Highlights the restored speed in the selector so it matches the rate just applied.
            videoRateSelectFrm.SetSelectedItem(EnumHelper.GetDescription(videoPlayerDtata.videoRate, true));
        }

        /// <summary>
        /// 视频进度滑条随计时器更新及时间显示
        /// </summary>
        private void timer_Player_Tick(object sender, EventArgs e)
        {
            // An empty position string, as the player can give before media is loaded, is shown as
            // 00:00.
            string NowPlayerTime = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
            lb_PlayTime.Text = NowPlayerTime;
            this.lbl_videoDuration.Text = "/ " + this.axWindowsMediaPlayer.currentMedia.durationString;

            // Holds the slider back until PlayStateChange has set its Maximum from the media
            // duration (VideoMark reaches 4 then).
            if (this.VideoMark > 3)
            {
                this.colorSlider_video.Value = (int)axWindowsMediaPlayer.Ctlcontrols.currentPosition;
            }

            // The counter grows every tick; only the branch below and mouse moves near the bottom
            // reset it.
            visibletimeInt++;
            // While the mouse is near the bottom the panel is forced visible on every tick, so it
            // can never hide there.
            if (visibletimeBool == true)
            {
                this.panel_VideoButton.Visible = true;
            }
            else if (visibletimeBool == false && visibletimeInt > 80)
            {
                // Hides the toolbar and restarts the count, so it stays hidden until the mouse
                // returns to the bottom area.
                this.panel_VideoButton.Visible = false;
                this.visibletimeInt = 0;
            }
        }
        #endregion

        #region 播放视频事件响应
        /// <summary>
        ///  Video's play event,添加事件触发次数的记录，来筛选出正常的和返回的视频的播放方式
        ///  保证方法中的只调用一次访问次数为三次
        /// </summary>
        private void axWindowsMediaPlayer_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Start-up handling only runs until NomalFristPlayer is set. Trace: the first two
            // events just raise VideoMark to 1 and 2; the third passes the VideoMark > 1 test,
            // applies the stored state and leaves VideoMark at 3.
            if (NomalFristPlayer == false)
            {
                // The stored play/pause state is applied here again, after the player has settled,
                // so that earlier state changes do not override it.
                if (VideoMark > 1)//视频状态检测，三次是初始化时出发
                {
                    if (videoPlayerDtata.NowPlayerStatus == false)
                    {
                        this.timer_Play.Stop();
                        axWindowsMediaPlayer.Ctlcontrols.pause();
                        bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
                    }
                    else if (videoPlayerDtata.NowPlayerStatus == true)
                    {
                        this.axWindowsMediaPlayer.Ctlcontrols.play();
                        this.timer_Play.Start();
                        this.visibletimeInt = 0;
                        bt_PlayPause.BackgroundImage = Resources.videoPauseStatus;
                    }
                    // From now on the play/pause button works and this start-up block is skipped.
                    NomalFristPlayer = true;
                }
                VideoMark++;
            }

            // On the same third event VideoMark is 3, so the slider range and labels are set once
            // and VideoMark moves to 4, which turns on the timer's slider updates.
            if (NomalFristPlayer == true && VideoMark == 3)
            {
                // The slider works in whole seconds: a 754.6 s video gives Maximum 754.
                this.colorSlider_video.Maximum = (int)axWindowsMediaPlayer.currentMedia.duration;
                string PlayTotalLen = axWindowsMediaPlayer.currentMedia.durationString == "" ? "00:00" : axWindowsMediaPlayer.currentMedia.durationString;
                lb_PlayTime.Text = "00:00";
                lbl_videoDuration.Text = "/ " + PlayTotalLen;

                string NowPlayerTime = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                lb_PlayTime.Text = NowPlayerTime;
                this.colorSlider_video.Value = (int)axWindowsMediaPlayer.Ctlcontrols.currentPosition;
                VideoMark++;
            }

            // In the player's state numbering, 8 means the media has ended.
            if (e.newState == 8)//播放完成
            {
                this.timer_Play.Stop();
                this.lb_PlayTime.Text = "00:00";
                this.colorSlider_video.Value = 0;

                // Marking playback as paused makes the next button press play again, and clearing
                // NomalPlayer blocks seeking until then.
                this.videoPlayerDtata.NowPlayerStatus = false;
                this.bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
                this.panel_VideoButton.Visible = true;
                this.NomalPlayer = false;
                // Each finished playback puts the speed back to 1x, both in the player and in the
                // selector.
                resetVideoRate();
            }
        }

        /// <summary>
        /// Video's mouse move event,隐藏显示VideoButton工具栏
        /// </summary>
        private void axWindowsMediaPlayer_MouseMoveEvent(object sender, _WMPOCXEvents_MouseMoveEvent e)
        {
            // Uses the bottom 10% of the player's height: on a 1080-pixel screen only fY above 972
            // keeps the toolbar shown.
            if (e.fY > axWindowsMediaPlayer.Size.Height * 0.9)
            {

                this.visibletimeBool = true;
                this.visibletimeInt = 0;
            }
            else
            {
                this.visibletimeBool = false;
            }
        }
        #endregion

        #region Video Button's function
        /// <summary>
        /// 视频按钮播放/暂停
        /// </summary>
        private void bt_PlayPause_Click(object sender, EventArgs e)
        {
            // Clicks before the third state change are ignored, so the start-up logic is not
            // raced.
            if (NomalFristPlayer == true)
            {
                if (videoPlayerDtata.NowPlayerStatus == false)
                {
                    this.axWindowsMediaPlayer.Ctlcontrols.play();
                    this.timer_Play.Start();
                    this.NomalPlayer = true;
                    this.visibletimeInt = 0;
                    this.videoPlayerDtata.NowPlayerStatus = true;
                    bt_PlayPause.BackgroundImage = Resources.videoPauseStatus;

                }
                else if (videoPlayerDtata.NowPlayerStatus == true)
                {
                    this.timer_Play.Stop();
                    this.axWindowsMediaPlayer.Ctlcontrols.pause();
                    this.videoPlayerDtata.NowPlayerStatus = false;
                    bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
                }
            }
        }

        /// <summary>
        /// 由大屏幕返回正常的小窗口
        /// </summary>
        private void bt_Min_Click(object sender, EventArgs e)
        {
            // Position and volume are read before stop and Close so the handler receives the point
            // reached and the current volume.
            videoPlayerDtata.NowProgress = axWindowsMediaPlayer.Ctlcontrols.currentPosition;
            videoPlayerDtata.Volume = axWindowsMediaPlayer.settings.volume;
            // The state goes out before the form closes, so the receiver can continue playback
            // elsewhere.
            AllSizeVPS(videoPlayerDtata);
            timer_Play.Stop();
            axWindowsMediaPlayer.Ctlcontrols.stop();
            this.Close();
        }

        /// <summary>
        /// 视屏进度滑条变化视频定位
        /// </summary>
        private void colorSlider1_MouseUp(object sender, MouseEventArgs e)
        {

            // Seeking is allowed only while playback has not ended; otherwise the slider just
            // snaps back to the start.
            if (NomalPlayer == true)
            {
                // Maps the click to seconds, leaving an 8-pixel margin at each end of the bar.
                // Example with the designer values (Location.X 0, Width 856, Maximum 600): a click
                // at X 428 gives (428 − 0 − 8) × 600 / 840 = 300 s.
                double per = (double)(e.X - colorSlider_video.Location.X - 8) * (double)colorSlider_video.Maximum / ((double)colorSlider_video.Width - 16);
                // Clicks in the margins are clamped into Minimum..Maximum before the player and
                // slider are set.
                per = per < colorSlider_video.Minimum ? colorSlider_video.Minimum : per;
                per = per > colorSlider_video.Maximum ? colorSlider_video.Maximum : per;
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = per;
                colorSlider_video.Value = (int)per;
                string NowPlayerTime = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                lb_PlayTime.Text = NowPlayerTime;
            }
            else
            {
                // After playback has ended, any drag is undone by putting the slider back to 0.
                this.colorSlider_video.Value = 0;
            }
        }
        /// <summary>
        /// 视屏进度滑条变化视频定位
        /// </summary>
        private void colorSlider1_MouseDown(object sender, MouseEventArgs e)
        {
            // Same mapping as on MouseUp, so the player jumps as soon as the bar is pressed and
            // again where it is released.
            if (NomalPlayer == true)
            {
                double per = (double)(e.X - colorSlider_video.Location.X - 8) * (double)colorSlider_video.Maximum / ((double)colorSlider_video.Size.Width - 16);

                per = per < colorSlider_video.Minimum ? colorSlider_video.Minimum : per;
                per = per > colorSlider_video.Maximum ? colorSlider_video.Maximum : per;
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = per;
                colorSlider_video.Value = (int)per;
                string NowPlayerTime = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                lb_PlayTime.Text = NowPlayerTime;
            }
        }

        /// <summary>
        ///  点击按钮对音量进行调整
        /// </summary>
        private void btn_volume_Click(object sender, EventArgs e)
        {
            // The button toggles mute; the flag records which way the last toggle went.
            if (vulomezero == false)
            {
                // Remembers the slider value so unmuting restores it rather than a fixed level.
                vulomevalue = slider_volume.Value;//保存之前的音量值
                axWindowsMediaPlayer.settings.volume = 0;//静音
                slider_volume.Value = 0;//滑动条调整值
                btn_volume.BackgroundImage = Resources.videoVolumeMute;
                vulomezero = true;
            }
            else
            {
                // Unmute only sets the slider back; the player volume is not written on this line.
                slider_volume.Value = vulomevalue;
                btn_volume.BackgroundImage = Resources.videoVolume;
                vulomezero = false;
            }
        }

        /// <summary>
        /// 音量滑条变化时调整音量
        /// </summary>
        private void slider_volume_ValueChanged(object sender, EventArgs e)
        {
            // Any slider change first clears the mute icon and flag, so the flag ends up true only
            // when the value is 0.
            if (vulomezero)
            {
                btn_volume.BackgroundImage = Resources.videoVolume;
                vulomezero = false;
            }
            // Dragging the slider to 0 counts as muting, with the same icon and flag as the
            // button.
            if (slider_volume.Value == 0)
            {
                btn_volume.BackgroundImage = Resources.videoVolumeMute;
                vulomezero = true;
            }
            // Every change is passed straight to the player's volume.
            axWindowsMediaPlayer.settings.volume = slider_volume.Value;
        }

        /// <summary>
        /// 初始化播放倍数选择器
        /// </summary>
        private void initRateSeletedFrm()
        {
            videoRateSelectFrm = new ItemSelectedFrm();
            videoRateSelectFrm.StartPosition = FormStartPosition.Manual;
            // The position is taken once, at construction, from the panel's location converted to
            // screen coordinates.
            Point posPoint = PointToScreen(panel_videoRate.Location);
            videoRateSelectFrm.Location = new Point(posPoint.X, posPoint.Y + panel_videoRate.Height);
            videoRateSelectFrm.ItemForeColor = Color.White;
            videoRateSelectFrm.ItemOverForeColor = Color.FromArgb(255, 77, 43);
            videoRateSelectFrm.ItemOverColor = Color.FromArgb(63, 60, 62);
            videoRateSelectFrm.SetBackColor(Color.FromArgb(63, 60, 62));
            videoRateSelectFrm.ItemHeight = 27;
            videoRateSelectFrm.Size = new Size(panel_videoRate.Width - 10, 50);



            videoRateSelectFrm.HideAfterClickItem = false;
            videoRateSelectFrm.IsKeepSelectedBackColor = true;
            videoRateSelectFrm.TxtAlign = ContentAlignment.MiddleCenter;
            videoRateSelectFrm.ItemFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            // Not top-level, so it can be hosted inside the Popup created below rather than shown
            // as its own window.
            videoRateSelectFrm.TopLevel = false;
            videoRateSelectFrm.BringToFront();
            videoRateSelectFrm.Visible = false;
            videoRateSelectFrm.IsSkinCanAddToMainParent = false;
            videoRateSelectFrm.IsUseScreenPoint = true;
            videoRateSelectFrm.IsShowSkin = false;
            videoRateSelectFrm.ItemClickHandler += new EventHandler(videoRateSelectFrm_SelectedItem);


            // One entry per VideoPlayRate value, in enum order, labelled with its description; the
            // selection handler later maps labels back the same way.
            List<object> optionList = new List<object>();
            foreach (VideoPlayRate r in Enum.GetValues(typeof(VideoPlayRate)))
            {
                optionList.Add(EnumHelper.GetDescription(r, true));
            }
            videoRateSelectFrm.AddItems(optionList, true);
            // Starts on 1x; VideoReady then moves the highlight to the caller's speed.
            videoRateSelectFrm.SetSelectedItem(EnumHelper.GetDescription(VideoPlayRate.Rate_100, true));
            videoRateSelectFrm.AdjustShowWidth(50);

            // The popup owns showing and hiding the selector; its VisibleChanged keeps the
            // selector's skin in step.
            curPopup = new Popup(videoRateSelectFrm);
            curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
            curPopup.DropShadowEnabled = false; //不要阴影
        }


        /// <summary>
        /// 当弹出层隐藏时，同时隐藏下拉选项皮肤框
        /// </summary>
        private void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // Shown: the skin is repositioned and kept topmost. Hidden: only the skin is hidden,
            // since the popup hides the selector itself.
            if (curPopup.Visible)
            {
                videoRateSelectFrm.IsShowSkin = true;
                videoRateSelectFrm.StartPosition = FormStartPosition.Manual;
                videoRateSelectFrm.skin.SetLocation();
                videoRateSelectFrm.skin.TopMost = true;
            }
            else
            {
                videoRateSelectFrm.skin.Visible = false;
            }
        }

        /// <summary>
        /// 选中播放倍数选择器
        /// </summary>
        private void videoRateSelectFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                // Even this early return still runs the finally block, so the popup closes.
                if (sender == null)
                {
                    return;
                }
                string selectStr = sender.ToString();
                // A label that matches no description falls back to 1x.
                VideoPlayRate speedIndex = VideoPlayRate.Rate_100;
                foreach (VideoPlayRate r in Enum.GetValues(typeof(VideoPlayRate)))
                {
                    if (selectStr == EnumHelper.GetDescription(r, true))
                    {
                        speedIndex = r;
                        break;
                    }
                }
                // Errors from parsing or from the player are swallowed by the empty catch, leaving
                // the previous rate in place.
                setVideoPlayRate(speedIndex);
            }
            catch
            {

            }
            finally
            {
                // Runs on every path: success, no sender or exception.
                curPopup.Hide(); //完成时隐藏
            }
        }

        /// <summary>
        /// 调用选择器
        /// </summary>
        private void panel_videoRate_Click(object sender, EventArgs e)
        {
            // Centres the selector over the rate panel, shifted left by its own width. Example
            // with panel 44 and selector 50: (44 − 50) / 2 = −3 in integer division, so xOffset =
            // −(50 − 3) = −47.
            int xOffset = -(videoRateSelectFrm.Width + (panel_videoRate.Width - videoRateSelectFrm.Width) / 2);
            int yOffset = 20;
            curPopup.ShowAtTop(panel_videoRate, new Point(xOffset, yOffset));
        }

        /// <summary>
        /// 设置视频播放倍数
        /// </summary>
        private void setVideoPlayRate(VideoPlayRate videoRate)
        {
            videoPlayerDtata.videoRate = videoRate;
            // Removes every X from the enum description and parses the rest with the current
            // culture, so each description must be a number apart from its X.
            double rateValue = double.Parse(EnumHelper.GetDescription(videoRate, true).Replace("X", ""));
            axWindowsMediaPlayer.settings.rate = rateValue;

            // Only the five listed rates change the panel image; any other value keeps the
            // previous image while the player rate still changes.
            switch(videoRate)
            {
                case VideoPlayRate.Rate_100:
                    panel_videoRate.BackgroundImage = Resources.videoRate_1;
                    break;
                case VideoPlayRate.Rate_125:
                    panel_videoRate.BackgroundImage = Resources.videoRate_125;
                    break;
                case VideoPlayRate.Rate_150:
                    panel_videoRate.BackgroundImage = Resources.videoRate_15;
                    break;
                case VideoPlayRate.Rate_175:
                    panel_videoRate.BackgroundImage = Resources.videoRate_175;
                    break;
                case VideoPlayRate.Rate_200:
                    panel_videoRate.BackgroundImage = Resources.videoRate_2;
                    break;
            }
        }

        /// <summary>
        /// 重置视频倍数
        /// </summary>
        private void resetVideoRate()
        {
            // Resets the player rate, the stored rate and the panel image; the selector highlight
            // is set on the next line.
            setVideoPlayRate(VideoPlayRate.Rate_100);
            //设置选择器的倍数
            videoRateSelectFrm.SetSelectedItem(EnumHelper.GetDescription(VideoPlayRate.Rate_100, true));
        }
        #endregion
    }
}
