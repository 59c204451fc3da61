/*
 * Shows recorded lessons inside a user control: a row of session buttons, an embedded Windows
 * Media Player with its own control strip, the lesson's start, end and length, and the teacher's
 * and student's star scores and comments. Choosing a session, at load or by a click, runs
 * updateData. That resets the player and then either plays a cached MP4 from the temp folder or
 * asks the server for a stream address, plays it and downloads a copy in the background. Playback
 * state is shared through the flags NomalFristPlayer and NomalPlayer and through videoPlayerDtata,
 * which the full-screen form receives and hands back. initRateSeletedFrm must run before the first
 * reset, because resetPlayer writes to the rate menu it builds. Going back reports the viewing
 * time, shows the previous view and disposes this control.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Windows.Forms;
using System.Linq;
using System.Management;
using log4net;
using Newtonsoft.Json;
using Ionic.Zip;
using CCWin.SkinControl;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Component;
using YxFudao_PC.Properties;

namespace YxFudao_PC.View
{
    /// <summary>
    /// The control is built from the view to return to, the session records, the index of the
    /// session to show first, and the time viewing began. It returns control to that view when the
    /// back label is clicked.
    /// </summary>
    public class PlayBackVideo : UserControl
    {
        //播放速度选择菜单
        PopupTool.Popup curPopup = null;      //当前菜单
        /// <summary>
        /// The rate menu is built by initRateSeletedFrm and hosted in curPopup. It stays null until
        /// Load runs, so resetPlayer, normalizePlayStatu and resetVideoRate must not be reached
        /// before then, because each of them writes its selected item.
        /// </summary>
        ItemSelectedFrm videoRateSelectFrm = null;
        /// <summary>
        /// Characters per drawn comment line. A comment is limited to three such lines.
        /// </summary>
        private int oneLineWordNum = 32;//评价回看中，文字的一行的数量
        /// <summary>
        /// The same 12-pixel font is used to measure and to draw comment lines in paintJudegment,
        /// so the line height and the drawn text always agree.
        /// </summary>
        private Font TextFont = new Font("PingFangSC-Regular", 12, FontStyle.Regular, GraphicsUnit.Pixel);    //备注文字的字体
        /// <summary>
        /// The darker brush draws a real comment. brushDefault, the lighter gray below, draws the
        /// placeholder text when there is no comment.
        /// </summary>
        private System.Drawing.Brush brushJudegement = new SolidBrush(Color.FromArgb(51, 51, 51));    //笔刷颜色
        private System.Drawing.Brush brushDefault = new SolidBrush(Color.FromArgb(177, 177, 177));    //笔刷颜色
        /// <summary>
        /// The placeholder is painted when the teacher's comment is empty. updateTeaJudegement also
        /// treats this exact text as empty, because it writes the placeholder back into
        /// teaJudgement while painting.
        /// </summary>
        private string teaJudgementDefault = "老师还没有评价过哦...";      //老师评价默认
        private string stuJudgementDefault = "学生还没有评价过哦...";      //学生评价默认
        /// <summary>
        /// This is the record now on screen. The online-load callback compares its own record with
        /// this reference to drop late answers, which is why updateData assigns it before calling
        /// setVideoPlayer.
        /// </summary>
        public PlayBackResultData curVideoData = new PlayBackResultData();

        /// <summary>
        /// These values are copied from the selected record by updateData and read later by the
        /// paint and star methods. The comment fields may be overwritten with the placeholder text
        /// while painting.
        /// </summary>
        private string teacherName;
        private int teaScore;
        private string teaJudgement;
        private int stuScore;
        private string stuJudgement;

        //视频播放
        bool NomalFristPlayer = false;    //是否是第一次进入播放器
        /// <summary>
        /// Set once the user presses play. Seeking and full screen check it.
        /// </summary>
        bool NomalPlayer = false;         //是否加载了播放列表
        /// <summary>
        /// Counts timer ticks while the mouse is outside the bottom strip of the player.
        /// </summary>
        int visibletimeInt = 0;           //自动隐藏时间计时器记录
        /// <summary>
        /// This is true while the mouse is in the bottom tenth of the player. While it is true,
        /// each timer tick keeps the control strip and progress slider visible.
        /// </summary>
        bool visibletimeBool = true;      //自动隐藏时间判断
        /// <summary>
        /// This holds the volume from just before the mute button was pressed, so an unmute can
        /// restore it. It starts at 100 and is not updated when the slider is only dragged.
        /// </summary>
        int vulomevalue = 100;            //静音前的音量
        /// <summary>
        /// This is true when sound is muted, either by the button or by dragging the volume slider
        /// to 0. It decides whether the next button click mutes or unmutes.
        /// </summary>
        bool vulomezero = false;          //静音判断
        public System.ComponentModel.BackgroundWorker PlayBackVideoDownLoad = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// The download worker sets these three fields when it starts, so they describe the most
        /// recent download that began, not the session now shown.
        /// </summary>
        public string DownLoadUrl = "";      //回放视频下载地址
        public string DownLoadSavePath = "";    //回放视频下载本地路径
        public string DownLoadSaveId = "";         //回放视频ID
        /// <summary>
        /// Handed to the full-screen form and replaced by the state it returns.
        /// </summary>
        public VideoPlayerDtata videoPlayerDtata = new VideoPlayerDtata();  //视频播放器状态

        /// <summary>
        /// This is the view that was active before this control opened. comeBack_Click shows it
        /// again and brings it to the front.
        /// </summary>
        private Control befoForm;

        /// <summary>
        /// This is the button of the session to show. initSessionButtons sets it for the starting
        /// index, and each session click replaces it before updateData reads it.
        /// </summary>
        private SkinButton sessionButton;
        /// <summary>
        /// This is the button that currently has the selected style. It stays null until the first
        /// updateData, so the first selection has no previous button to restyle.
        /// </summary>
        private SkinButton lastSelectedSessionButton = null;

        /// <summary>
        /// The constructor replaces this list with the caller's own list object. Buttons keep
        /// positions into it, so changing the caller's list afterwards would shift which record
        /// each button shows.
        /// </summary>
        private List<PlayBackResultData> curVideoDataList = new List<PlayBackResultData>();
        /// <summary>
        /// This is the start of the viewing time that doPostLearnInfo reports. It comes from the
        /// caller, not from the moment playback starts.
        /// </summary>
        public DateTime startPlayTime;
        #region 设计器成员
        private Label comeBack;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label teaGood1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label teaGood2;
        private System.Windows.Forms.Label teaGood3;
        private System.Windows.Forms.Label teaGood4;
        private System.Windows.Forms.Label teaGood5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label stuGood1;
        private System.Windows.Forms.Label stuGood2;
        private System.Windows.Forms.Label stuGood3;
        private System.Windows.Forms.Label stuGood4;
        private System.Windows.Forms.Label stuGood5;
        private System.Windows.Forms.Panel panelTea;
        private System.Windows.Forms.Panel panelStu;
        private System.Windows.Forms.Panel panel_playVideo;
        private System.Windows.Forms.FlowLayoutPanel flowCourse;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label courseTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label courseStartTime;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lbl_teacherName;
        private System.Windows.Forms.Label lbl_teacherNameHint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The player fills panel_playVideo (642×454). The control strip panel_VideoButton overlays
        /// its bottom 48 pixels, from y 406.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private System.Windows.Forms.Panel panel_VideoButton;
        private System.Windows.Forms.Label lb_PlayTime;
        private System.Windows.Forms.Button bt_PlayPause;
        private System.Windows.Forms.Button bt_AllSize;
        /// <summary>
        /// This timer drives the elapsed-time label, the progress slider's position and the
        /// auto-hide count for the control strip.
        /// </summary>
        private System.Windows.Forms.Timer timer_Play;
        /// <summary>
        /// This is the progress slider. Its Value and Maximum are whole seconds of the current
        /// video.
        /// </summary>
        private ColorSlider ColorSlider;
        /// <summary>
        /// This is the volume slider. cs_Volume_ValueChanged writes its value straight into the
        /// player's volume setting.
        /// </summary>
        private ColorSlider cs_volume;
        private System.Windows.Forms.Panel panel_videoRate;
        private System.Windows.Forms.Label lbl_videoDuration;
        private System.Windows.Forms.Button btn_volume;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造方法
        /// <summary>
        /// index must be a valid index into videoData. Otherwise no button becomes sessionButton
        /// and Load has nothing to show.
        /// </summary>
        public PlayBackVideo(Control beforeForm, List<PlayBackResultData> videoData, int index, DateTime playStartTime)
        {
            // The designer controls must exist before the session buttons and slider thumbs below
            // are set up.
            InitializeComponent();

            this.befoForm = beforeForm;
            this.startPlayTime = playStartTime;
            this.curVideoDataList = videoData;
            // The buttons are only created here. No video loads and no labels fill in until Load
            // calls updateData.
            this.initSessionButtons(videoData, index);
            // This must follow InitializeComponent, since it writes to both designer sliders.
            initColorSlider();
        }
        /// <summary>
        /// Load runs after the constructor, once the control is part of a window. This is the first
        /// point where the starting session is shown.
        /// </summary>
        private void PlayBackVideo_Load(object sender, EventArgs e)
        {
            // This must run before updateData. updateData resets the player, and resetVideoRate
            // writes to videoRateSelectFrm.
            initRateSeletedFrm();
            updateData(sessionButton);
        }
        #endregion

        #region 视频滚动条设置
        /// <summary>
        /// Gives both sliders a round thumb. The constructor calls it after InitializeComponent has
        /// created the sliders.
        /// </summary>
        private void initColorSlider()
        {
            GraphicsPath pth = new GraphicsPath();
            // An 8×8 circle drawn as the thumb. Both sliders share this one path.
            pth.AddPie(0, 35, 8, 8, 0, 360);
            ColorSlider.ThumbCustomShape = (pth);
            cs_volume.ThumbCustomShape = (pth);
        }
        #endregion

        #region 课次编辑相关
        /// <summary>
        /// 初始化课次按钮
        /// </summary>
        /// <param name="videoData"></param>
        /// <param name="selectIndex"></param>
        private void initSessionButtons(List<PlayBackResultData> videoData, int selectIndex)
        {
            // One button is created per record, in list order. The number on a button is therefore
            // its list index plus one.
            for (int i = 0; i < videoData.Count; i++)
            {
                SkinButton button = new SkinButton();
                button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                button.BackColor = System.Drawing.Color.White;
                button.BaseColor = System.Drawing.Color.White;
                button.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
                button.ControlState = CCWin.SkinClass.ControlState.Normal;
                button.DownBack = null;
                // The press color here equals the selected BaseColor, and the hover color below
                // equals the default MouseBaseColor. updateSelectedSessionButton switches between
                // these same values.
                button.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
                button.FadeGlow = false;
                button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
                button.GlowColor = System.Drawing.Color.Transparent;
                button.InnerBorderColor = System.Drawing.Color.Transparent;
                button.IsDrawGlass = false;
                button.Location = new System.Drawing.Point(222, 239);
                button.Margin = new System.Windows.Forms.Padding(4, 2, 3, 3);
                button.MouseBack = null;
                button.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
                button.NormlBack = null;
                button.RoundStyle = CCWin.SkinClass.RoundStyle.All;
                button.Size = new System.Drawing.Size(80, 32);
                button.TabIndex = 6;
                button.Radius = 30;
                // The Tag holds the button's index into curVideoDataList, and updateData reads it
                // back to pick the record.
                button.Tag = i;
                // Labels count from 1, so the record at index 0 shows as 回放1.
                button.Text = "回放" + (i + 1);
                button.UseVisualStyleBackColor = false;
                // All buttons share one handler, which tells them apart by sender.
                button.Click += onSessionButtonClick;
                this.flowCourse.Controls.Add(button);


                // Only the matching button is remembered here. Its selected style is applied
                // later, when updateData calls updateSelectedSessionButton.
                if (i == selectIndex)
                {
                    sessionButton = button;
                }
            }
        }
        /// <summary>
        /// 更新回放数据
        /// </summary>
        private void updateData(SkinButton curSelectButton)
        {
            // The cast assumes Tag is the boxed int set in initSessionButtons.
            curVideoData = curVideoDataList[(int)(curSelectButton.Tag)];
            // The video starts loading first. For an uncached session this only starts the address
            // request on a worker, and the labels and stars below are filled in before it answers.
            setVideoPlayer(curVideoData);
            teacherName = curVideoDataList[(int)curSelectButton.Tag].TeacherShowName;
            // updateTeacherName reads teacherName, so the field must be set first.
            updateTeacherName();

            updateSelectedSessionButton(curSelectButton);

            // Both times are turned into strings and parsed back by TimeHelper. updatePlaybackTime
            // then builds the start–end text and the duration from them.
            DateTime startTime = TimeHelper.ConvertStringToDateTime(curVideoDataList[(int)curSelectButton.Tag].startTime.ToString());
            DateTime endTime = TimeHelper.ConvertStringToDateTime(curVideoDataList[(int)curSelectButton.Tag].endTime.ToString());

            updatePlaybackTime(startTime, endTime);

            // The scores are kept in fields rather than passed as arguments, because
            // updateTeacherName and updateSocreInfo both read them.
            teaScore = curVideoDataList[(int)curSelectButton.Tag].teacherJudgementScore;
            stuScore = curVideoDataList[(int)curSelectButton.Tag].studentJudgementScore;

            // The paint methods only turn stars yellow, so every star is set gray first. Without
            // this, a lower score would keep the stars left over from the previous session.
            resetScorePaint();
            updateSocreInfo();

            // The comments must be stored before the Invalidate calls below. The panels read these
            // fields when they repaint.
            stuJudgement = curVideoDataList[(int)curSelectButton.Tag].studentJudgementComment;
            teaJudgement = curVideoDataList[(int)curSelectButton.Tag].teacherJudgementComment;

            // The comments are drawn by the panels' own paint.
            panelTea.Invalidate();
            panelStu.Invalidate();
        }
        /// <summary>
        /// 课次按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onSessionButtonClick(object sender, EventArgs e)
        {
            // sender is the clicked button. Clicking the session already shown still resets and
            // reloads its video, although the button styles stay unchanged.
            if (sender == null) return;
            sessionButton = (sender) as SkinButton;
            updateData(sessionButton);
        }
        #endregion

        #region 返回事件
        /// <summary>
        /// Handles the back label. The viewing time is reported, the previous view is brought back,
        /// and this control is disposed, in that order.
        /// </summary>
        private void comeBack_Click(object sender, EventArgs e)
        {

            if (sender == null) return;
            // Viewing time is reported before this control is disposed.
            doPostLearnInfo();
            this.befoForm.Show();
            this.befoForm.BringToFront();
            // befoForm is shown first because Dispose removes this control.
            this.Dispose();
        }
        #endregion

        //视频播放
        #region 重新播放视频
        /// <summary>
        /// 设置视频播放控件
        /// </summary>
        /// <param name="videoData"></param>
        public void setVideoPlayer(PlayBackResultData videoData)
        {
            //重置播放器
            resetPlayer();

            // checkPlaybackVideoExits fills this path whether or not the file exists. On a miss it
            // becomes the download target.
            string localPlayBackVideoFilePath = string.Empty;
            string url = string.Empty;
            // The lookup also creates the cache folder or removes old files from it, so that work
            // runs on every session switch.
            if (checkPlaybackVideoExits(videoData, out localPlayBackVideoFilePath))
            {
                doPlayLocalVideo(localPlayBackVideoFilePath);
            }
            else
            {
                // The cache path is still passed on a miss, so the download writes where the next
                // lookup expects it.
                doPlayOnlineVideo(videoData, localPlayBackVideoFilePath);
            }
        }
        #endregion

        #region 视频播放事件
        /// <summary>
        /// 视频加载完成时触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axWindowsMediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // These are Windows Media Player playState values: 3 is Playing and 8 is MediaEnded.
            switch (e.newState)
            {
                case 3:
                    // The slider works in whole seconds, and the fractional part of the duration
                    // is dropped (125.7 s gives a Maximum of 125).
                    ColorSlider.Maximum = (int)axWindowsMediaPlayer.currentMedia.duration;
                    // durationString is empty while the player does not yet know the length, and
                    // the label then shows 00:00.
                    string lengthdata = "";
                    if (axWindowsMediaPlayer.currentMedia.durationString == "")
                    {
                        lengthdata = "00:00";
                    }
                    else
                    {
                        lengthdata = axWindowsMediaPlayer.currentMedia.durationString;
                    }
                    // This text is set on every Playing state, including a resume after pause.
                    // Once the timer runs, its next tick overwrites it with the real position.
                    lb_PlayTime.Text = "00:00/";
                    lbl_videoDuration.Text = "/ " + lengthdata;
                    // The first Playing state after a load is paused at once. doPlay's play call
                    // only loads the media and reads its length, and the user starts playback with
                    // the play button.
                    if (!NomalFristPlayer && !NomalPlayer)
                    {
                        NomalFristPlayer = true;
                        timer_Play.Stop();
                        axWindowsMediaPlayer.Ctlcontrols.pause();
                        videoPlayerDtata.NowPlayerStatus = false;
                        bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
                    }
                    break;
                case 8:
                    // resetPlayer also puts the volume back to 100 and the rate back to normal, so
                    // reaching the end drops any volume or speed change the user made.
                    resetPlayer();
                    // resetPlayer clears the source: the video is loaded again as at the start, and its
                    // first Playing state pauses it and lets the play button start it.
                    doPlay(videoPlayerDtata.videoUrl);
                    break;
            }
        }
        #endregion

        #region 视频隐藏出现
        private void axWindowsMediaPlayer_MouseMoveEvent(object sender, AxWMPLib._WMPOCXEvents_MouseMoveEvent e)
        {
            // The bottom tenth of the player keeps the controls shown and restarts the hide count.
            // With a height of 454, that is fY >= 408.6.
            if (e.fY >= ((System.Windows.Forms.Control)axWindowsMediaPlayer).Size.Height * 0.9)
            {
                visibletimeBool = true;
                visibletimeInt = 0;
            }
            else
            {
                // Leaving the bottom strip only clears the flag. The timer hides the controls
                // later, once its tick count passes 80.
                visibletimeBool = false;
            }
        }
        #endregion

        #region 视频播放点击
        /// <summary>
        /// Toggles between play and pause, keeping the icon, timer_Play and NowPlayerStatus in step
        /// with each other.
        /// </summary>
        private void bt_PlayPause_Click(object sender, EventArgs e)
        {
            // The click is logged before the check below, so clicks ignored before the first
            // Playing state are still counted.
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Action, TalveLix.Log.StaticsEvent.回放视频评价视频区域.ToString());
            // Clicks are ignored until the media has first reached the Playing state.
            if (NomalFristPlayer)
            {
                if (!videoPlayerDtata.NowPlayerStatus)
                {
                    axWindowsMediaPlayer.Ctlcontrols.play();
                    timer_Play.Start();
                    // The first real play enables seeking and full screen.
                    NomalPlayer = true;
                    visibletimeInt = 0;
                    videoPlayerDtata.NowPlayerStatus = true;
                    bt_PlayPause.BackgroundImage = Resources.videoPauseStatus;
                }
                else if (videoPlayerDtata.NowPlayerStatus)
                {
                    axWindowsMediaPlayer.Ctlcontrols.pause();
                    timer_Play.Stop();
                    videoPlayerDtata.NowPlayerStatus = false;
                    bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
                }
            }
        }
        #endregion

        #region 进度条功能相关
        /// <summary>
        /// Seeks when the button is pressed and again on release in ColorSlider_MouseUp, so a drag
        /// ends at the point where the mouse was let go. e.X is relative to the slider, and the
        /// designer places it at x 0 in its panel.
        /// </summary>
        private void ColorSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (NomalPlayer)
            {
                // Maps the click position to seconds, leaving an 8-pixel inset at each end for the
                // thumb. For example, width 642, Maximum 600 and e.X 325 give (325 - 0 - 8) * 600
                // / 626 ≈ 303.8 s. The result is then clamped to Minimum..Maximum.
                double nowValue = ((double)(e.X - ColorSlider.Location.X - 8) * ColorSlider.Maximum / ((ColorSlider.Size.Width - 16)));
                nowValue = nowValue < ColorSlider.Minimum ? ColorSlider.Minimum : nowValue;
                nowValue = nowValue > ColorSlider.Maximum ? ColorSlider.Maximum : nowValue;
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = nowValue;
                // The slider gets the truncated whole second while the player gets the exact
                // position, so 303.8 s shows the thumb at 303.
                ColorSlider.Value = (int)nowValue;
                string lengthdata = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                lb_PlayTime.Text = lengthdata;
            }
        }

        /// <summary>
        /// Repeats the MouseDown mapping at the release point, using the same 8-pixel insets and
        /// clamping. See the worked example there.
        /// </summary>
        private void ColorSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (NomalPlayer)
            {
                double nowValue = ((double)(e.X - ColorSlider.Location.X - 8) * ColorSlider.Maximum / ((ColorSlider.Width - 16)));
                nowValue = nowValue < ColorSlider.Minimum ? ColorSlider.Minimum : nowValue;
                nowValue = nowValue > ColorSlider.Maximum ? ColorSlider.Maximum : nowValue;
                axWindowsMediaPlayer.Ctlcontrols.currentPosition = nowValue;
                ColorSlider.Value = (int)nowValue;
                string lengthdata = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                lb_PlayTime.Text = lengthdata;
            }
            else
            {
                // Before the first play there is nothing to seek, so the thumb is put back at 0.
                ColorSlider.Value = 0;
            }
        }

        /// <summary>
        /// The designer sets no Interval, so the Windows Forms default of 100 ms applies. The timer
        /// runs only between a play and the next pause or reset.
        /// </summary>
        private void timer_Play_Tick(object sender, EventArgs e)
        {
            // currentMedia is null when no source is loaded. The labels then keep their previous
            // text, but the hide count and slider update still run.
            if (axWindowsMediaPlayer.currentMedia != null)
            {
                string lengthdata = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
                lb_PlayTime.Text = lengthdata;
                // The duration label is rewritten on every tick and replaces the text set in the
                // Playing handler. Unlike that text, it is not replaced by 00:00 when
                // durationString is empty.
                lbl_videoDuration.Text = "/ " + axWindowsMediaPlayer.currentMedia.durationString;
            }

            // The count grows on every tick, even while the mouse is in the strip. Only a mouse
            // move in the bottom tenth, a play press or a hide resets it.
            visibletimeInt++;

            if (visibletimeBool)
            {
                panel_VideoButton.Visible = true;
                ColorSlider.Visible = true;
            }
            else if (!visibletimeBool && visibletimeInt > 80)
            {
                panel_VideoButton.Visible = false;
                ColorSlider.Visible = false;
                visibletimeInt = 0;
            }

            // The slider follows the player position each tick, truncated to whole seconds.
            ColorSlider.Value = (int)axWindowsMediaPlayer.Ctlcontrols.currentPosition;
        }
        #endregion

        #region 音量控件功能
        /// <summary>
        /// The mute icon is cleared first and set again only at 0. Dragging to 0 counts as mute,
        /// and dragging up from 0 unmutes.
        /// </summary>
        private void cs_Volume_ValueChanged(object sender, EventArgs e)
        {
            if (vulomezero)
            {
                btn_volume.BackgroundImage = Resources.videoVolume;
                vulomezero = false;
            }
            if (cs_volume.Value == 0)
            {
                btn_volume.BackgroundImage = Resources.videoVolumeMute;
                vulomezero = true;
            }
            // The player's volume follows the slider value directly, so a slider value of 0 means
            // silence even when the mute button was not used.
            axWindowsMediaPlayer.settings.volume = cs_volume.Value;
        }

        /// <summary>
        /// Toggles mute. Example: starting at 100, dragging to 40 and then to 0 counts as muted,
        /// and the next click restores 100, not 40. vulomevalue changes only when the button itself
        /// mutes.
        /// </summary>
        private void btn_volume_Click(object sender, EventArgs e)
        {
            if (!vulomezero)
            {
                // Keeps the volume from before muting, so unmute can restore it.
                vulomevalue = cs_volume.Value;
                axWindowsMediaPlayer.settings.volume = 0;
                cs_volume.Value = 0;
                btn_volume.BackgroundImage = Resources.videoVolumeMute;
                vulomezero = true;
            }
            else
            {
                // Only the slider is set here. The player's volume is written by
                // cs_Volume_ValueChanged.
                cs_volume.Value = vulomevalue;
                btn_volume.BackgroundImage = Resources.videoVolume;
                vulomezero = false;
            }
        }
        #endregion

        #region 全屏播放功能
        /// <summary>
        /// Full screen works only after play was pressed. It captures position and volume, pauses
        /// here, and gets the state back through AllSizeVPS into normalizePlayStatu.
        /// </summary>
        private void bt_AllSize_Click(object sender, EventArgs e)
        {
            // Full screen needs NomalPlayer, which is set only by a play press here or by a
            // playing state returned from full screen.
            if (NomalPlayer)
            {
                videoPlayerDtata.NowProgress = axWindowsMediaPlayer.Ctlcontrols.currentPosition;
                videoPlayerDtata.Volume = axWindowsMediaPlayer.settings.volume;
                string playStatu = bt_PlayPause.Text;
                // The form gets the same videoPlayerDtata object. NowPlayerStatus is not changed
                // by the pause below, so the form can see whether playback was running.
                PlayBackVideoFrm AllSizeVideo = new PlayBackVideoFrm(videoPlayerDtata);
                timer_Play.Stop();
                axWindowsMediaPlayer.Ctlcontrols.pause();
                bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
                // The handler is attached before ShowDialog, because the state comes back only
                // through this event and ShowDialog does not return until the form closes.
                AllSizeVideo.AllSizeVPS += new PlayBackVideoFrm.MaxVideoPlayerStatu(normalizePlayStatu);
                // ShowDialog blocks until the full-screen form closes.
                AllSizeVideo.ShowDialog();
            }
        }

        /// <summary>
        /// Restores position, volume, rate and play/pause from the full-screen form. The returned
        /// object replaces videoPlayerDtata.
        /// </summary>
        private void normalizePlayStatu(VideoPlayerDtata VideoData)
        {
            // From here on, every method that reads or writes videoPlayerDtata uses the returned
            // object, including the next full-screen call.
            videoPlayerDtata = VideoData;
            axWindowsMediaPlayer.Ctlcontrols.currentPosition = videoPlayerDtata.NowProgress;
            axWindowsMediaPlayer.settings.volume = videoPlayerDtata.Volume;
            // setVideoPlayRate stores the rate into videoPlayerDtata again, which is now the
            // returned object, and updates the rate icon.
            setVideoPlayRate(VideoData.videoRate);
            string lengthdata = axWindowsMediaPlayer.Ctlcontrols.currentPositionString == "" ? "00:00" : axWindowsMediaPlayer.Ctlcontrols.currentPositionString;
            lb_PlayTime.Text = lengthdata;
            cs_volume.Value = videoPlayerDtata.Volume;
            // The slider is moved after the player seek, so the thumb shows the restored second.
            ColorSlider.Value = (int)videoPlayerDtata.NowProgress;
            // When the returned state is paused, the player is paused here and the timer is
            // stopped. Otherwise playback resumes and the timer restarts.
            if (!videoPlayerDtata.NowPlayerStatus)
            {
                timer_Play.Stop();
                axWindowsMediaPlayer.Ctlcontrols.pause();
                videoPlayerDtata.NowPlayerStatus = false;
                bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
            }
            else if (videoPlayerDtata.NowPlayerStatus)
            {
                axWindowsMediaPlayer.Ctlcontrols.play();
                timer_Play.Start();
                NomalPlayer = true;
                visibletimeInt = 0;
                videoPlayerDtata.NowPlayerStatus = true;
                bt_PlayPause.BackgroundImage = Resources.videoPauseStatus;
            }
            // Keeps the menu selection in step with the restored rate.
            videoRateSelectFrm.SetSelectedItem(EnumHelper.GetDescription(videoPlayerDtata.videoRate, true));
        }
        #endregion

        #region 视频播放速度设置
        /// <summary>
        /// Builds the rate menu, one entry per VideoPlayRate description. The handler matches text
        /// back to the enum, so the descriptions must be distinct. The location is fixed from the
        /// screen position at load.
        /// </summary>
        private void initRateSeletedFrm()
        {
            videoRateSelectFrm = new ItemSelectedFrm();
            videoRateSelectFrm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // PointToScreen converts the panel's position, which is relative to this control, into
            // screen coordinates for the menu.
            Point curPosition = this.PointToScreen(panel_videoRate.Location);
            videoRateSelectFrm.Location = new Point(curPosition.X, curPosition.Y + panel_videoRate.Height);
            videoRateSelectFrm.ItemForeColor = Color.White;
            videoRateSelectFrm.ItemOverForeColor = Color.FromArgb(255, 77, 43);
            videoRateSelectFrm.ItemOverColor = Color.FromArgb(63, 60, 62);
            videoRateSelectFrm.SetBackColor(Color.FromArgb(63, 60, 62));
            videoRateSelectFrm.ItemHeight = 27;
            videoRateSelectFrm.Size = new Size(panel_videoRate.Width - 10, 50);
            videoRateSelectFrm.HideAfterClickItem = false;
            videoRateSelectFrm.IsKeepSelectedBackColor = true;
            videoRateSelectFrm.TxtAlign = System.Drawing.ContentAlignment.MiddleCenter;
            videoRateSelectFrm.ItemFont = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // A form with TopLevel false can be placed inside another control. The popup below
            // needs this to host the menu.
            videoRateSelectFrm.TopLevel = false;
            videoRateSelectFrm.BringToFront();
            videoRateSelectFrm.Visible = false;
            videoRateSelectFrm.IsSkinCanAddToMainParent = false;

            videoRateSelectFrm.IsUseScreenPoint = true;
            videoRateSelectFrm.IsShowSkin = false;

            // A click on any entry reaches videoRateSelectFrm_SelectedItem with the entry as
            // sender.
            videoRateSelectFrm.ItemClickHandler += this.videoRateSelectFrm_SelectedItem;

            List<object> items = new List<object>();
            foreach (VideoPlayRate item in Enum.GetValues(typeof(VideoPlayRate)))
            {
                items.Add(EnumHelper.GetDescription(item, true));
            }

            videoRateSelectFrm.AddItems(items, true);
            // Normal speed is selected at first, which matches the rate that resetPlayer applies.
            videoRateSelectFrm.SetSelectedItem(EnumHelper.GetDescription(VideoPlayRate.Rate_100, true));//设置选中项
            videoRateSelectFrm.AdjustShowWidth(50);

            // The popup hosts the menu. VisibleChanged shows or hides the menu's separate skin
            // window together with it.
            curPopup = new PopupTool.Popup(videoRateSelectFrm);
            curPopup.VisibleChanged += curPopup_VisibleChanged;
            curPopup.DropShadowEnabled = false;
        }
        /// <summary>
        /// 选择框显示/隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            // The skin is positioned and kept on top each time the popup opens. When the popup
            // hides, only the skin's visibility changes.
            if (curPopup.Visible)
            {
                videoRateSelectFrm.IsShowSkin = true;
                videoRateSelectFrm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                videoRateSelectFrm.skin.SetLocation();
                videoRateSelectFrm.skin.TopMost = true;
            }
            else
            {
                videoRateSelectFrm.skin.Visible = false;
            }
        }
        /// <summary>
        /// sender is the clicked item. Text that matches no description falls back to Rate_100.
        /// Exceptions are ignored, and the popup is always hidden.
        /// </summary>
        private void videoRateSelectFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                object item = sender;
                if (item == null) return;
                string sec = item.ToString();
                VideoPlayRate videoRate = VideoPlayRate.Rate_100;
                // This is a linear search over the enum values. The first description equal to the
                // item text wins.
                foreach (VideoPlayRate rate in Enum.GetValues(typeof(VideoPlayRate)))
                {
                    if (sec == EnumHelper.GetDescription(rate, true))
                    {
                        videoRate = rate;
                        break;
                    }
                }
                setVideoPlayRate(videoRate);
            }
            catch
            {
            }
            finally
            {
                curPopup.Hide();
            }
        }
        private void panel_videoRate_Click(object sender, EventArgs e)
        {
            // Offsets the popup relative to panel_videoRate. With a menu 34 wide and a panel 44
            // wide, x = -(34 + 5) = -39.
            int x = -(videoRateSelectFrm.Width + (panel_videoRate.Width - videoRateSelectFrm.Width) / 2);
            int y = 20;

            curPopup.ShowAtTop(panel_videoRate, new Point(x, y));
        }
        /// <summary>
        /// Stores the rate in videoPlayerDtata, applies it to the player as a speed multiplier, and
        /// swaps the rate icon.
        /// </summary>
        private void setVideoPlayRate(VideoPlayRate videoRate)
        {
            videoPlayerDtata.videoRate = videoRate;
            // Each description must be a number followed by "X", since the "X" is removed before
            // parsing.
            double value = double.Parse(EnumHelper.GetDescription(videoRate, true).Replace("X", ""));
            // The player's rate setting is a multiple of normal speed, so 1 plays at normal speed
            // and 2 at double speed.
            axWindowsMediaPlayer.settings.rate = value;

            // A rate not listed here keeps the previous background image.
            switch (videoRate)
            {
                case VideoPlayRate.Rate_100:
                    this.panel_videoRate.BackgroundImage = Resources.videoRate_1;
                    break;
                case VideoPlayRate.Rate_125:
                    this.panel_videoRate.BackgroundImage = Resources.videoRate_125;
                    break;
                case VideoPlayRate.Rate_150:
                    this.panel_videoRate.BackgroundImage = Resources.videoRate_15;
                    break;
                case VideoPlayRate.Rate_175:
                    this.panel_videoRate.BackgroundImage = Resources.videoRate_175;
                    break;
                case VideoPlayRate.Rate_200:
                    this.panel_videoRate.BackgroundImage = Resources.videoRate_2;
                    break;
            }
        }
        /// <summary>
        /// Puts the player and the menu back to normal speed. In this control only resetPlayer
        /// calls it.
        /// </summary>
        private void resetVideoRate()
        {
            setVideoPlayRate(VideoPlayRate.Rate_100);
            videoRateSelectFrm.SetSelectedItem(EnumHelper.GetDescription(VideoPlayRate.Rate_100, true));
        }
        #endregion

        #region 视频播放相关方法
        /// <summary>
        /// 播放器重置
        /// </summary>
        private void resetPlayer()
        {
            // With the status false and the play icon shown, the next press of the play button
            // starts playback.
            videoPlayerDtata.NowPlayerStatus = false;
            timer_Play.Stop();
            bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
            // The volume returns to 100 on every reset, so switching sessions drops any earlier
            // volume choice.
            cs_volume.Value = 100;
            ColorSlider.Value = 0;
            btn_volume.BackgroundImage = Resources.videoVolume;
            lb_PlayTime.Text = "00:00";
            panel_VideoButton.Visible = true;
            // Clearing both flags makes the next Playing state pause once more, and blocks seeking
            // and full screen until play is pressed again.
            NomalFristPlayer = false;
            NomalPlayer = false;

            // Clearing the URL stops the previous video before another one is loaded.
            axWindowsMediaPlayer.URL = "";
            axWindowsMediaPlayer.Ctlcontrols.pause();
            axWindowsMediaPlayer.settings.volume = 100;
            // This needs videoRateSelectFrm to exist, so resetPlayer must not run before
            // initRateSeletedFrm.
            resetVideoRate();
        }
        /// <summary>
        /// 验证当前视频是否存在
        /// </summary>
        /// <param name="videoData"></param>
        /// <returns></returns>
        private bool checkPlaybackVideoExits(PlayBackResultData videoData, out string localPlayBackVideoFilePath)
        {
            // The cache folder is %TEMP%\fd_data\playback. Each lookup also deletes cached files
            // created more than 7 days ago.
            string tempPath = Path.Combine(Path.Combine(Path.GetTempPath(), "fd_data"), "playback");
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            else
            {
                List<string> files = new List<string>();
                files = FindFile(tempPath);
                RemoveFile(files);
            }
            //本地文件是否存在
            localPlayBackVideoFilePath = Path.Combine(tempPath, videoData.sessionId.TrimStart("0".ToCharArray()) + ".mp4");
            // Only the finished name counts. A download still in progress keeps the .part suffix
            // and is not found.
            if (File.Exists(localPlayBackVideoFilePath))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the full paths of the files directly in the folder, not in subfolders.
        /// Unfinished .part files are included.
        /// </summary>
        private List<string> FindFile(string Path)
        {
            List<string> files = new List<string>();
            DirectoryInfo folder = new DirectoryInfo(Path);
            FileInfo[] f_file = folder.GetFiles();
            //添加文件
            for (int i = 0; i < f_file.Length; i++)
            {
                files.Add(f_file[i].FullName);
            }

            return files;
        }

        /// <summary>
        /// Compares each checked file's creation time with now minus 7 days. A file created 8 days
        /// ago is deleted, and one created 6 days ago stays.
        /// </summary>
        private void RemoveFile(List<string> FileList)
        {
            for (int i = 0; i < FileList.Count - 1; i++)
            {
                FileInfo file = new FileInfo(FileList[i]);
                // A cached file's age is judged by its creation time.
                if (file.CreationTime < DateTime.Now.AddDays(-7))
                {
                    File.Delete(FileList[i]);
                }
            }
        }

        /// <summary>
        /// 播放本地视频
        /// </summary>
        /// <param name="localVideoFilePath"></param>
        private void doPlayLocalVideo(string localVideoFilePath)
        {
            // Cached files go through the same doPlay path as online streams. Only the source
            // differs.
            doPlay(localVideoFilePath);
        }
        /// <summary>
        /// 播放在线视频
        /// </summary>
        /// <param name="videoData"></param>
        private void doPlayOnlineVideo(PlayBackResultData videoData, string localVideoFilePath)
        {
            // Fetches the stream address on a background worker. The completion handler runs on
            // the UI thread, plays the stream, and downloads the same file to the cache path so a
            // later visit plays it locally.
            PlayBackVideoDownLoadData playbackvideodata = new PlayBackVideoDownLoadData();
            // Each call makes a new worker, so several requests can be pending when sessions are
            // switched quickly. The reference check in the completion handler keeps only the
            // current one.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += delegate (object s, DoWorkEventArgs r)
            {
                // This runs off the UI thread and touches no controls. The result is passed back
                // through r.Result.
                playbackvideodata = getPlayBackVideoInfo(videoData.sessionId);
                r.Result = playbackvideodata;
            };

            bw.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs r)
            {
                // An answer that comes after another session was chosen is dropped.
                if (videoData != curVideoData) return;
                PlayBackVideoDownLoadData ds = (PlayBackVideoDownLoadData)r.Result;
                string url = ds.videoUrl;
                // Playback needs a generated status, a URL and a positive size. Otherwise the user
                // gets a toast, the player is reset, and no download starts.
                if (ds.status == PlayBackVideoStatus.playbackSuccessGenerated && ds.videoUrl != null && ds.videoSize > 0)
                {
                    this.doPlay(url);
                }
                else
                {
                    FrmAlert al = new FrmAlert(AlertType.Toast, "视频地址获取失败", "请尝试重新打开视频或者重新登录!!!", "", "");
                    // ShowDialog waits until the toast is closed before the player is reset.
                    al.ShowDialog();
                    resetPlayer();
                    return;
                }

                // The download starts only after the stream has been handed to the player. It
                // writes the local file named by the trimmed session id.
                downLoadVideoFromUrl(ds.videoUrl, localVideoFilePath, videoData.sessionId.TrimStart("0".ToCharArray()));
            };
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// 获取回看视频URL
        /// </summary>
        /// <param name="sessionid"></param>
        /// <returns></returns>
        private PlayBackVideoDownLoadData getPlayBackVideoInfo(string sessionid)
        {
            // Only the first result is used. On a failed call an empty object is returned, which
            // fails the caller's status check.
            List<PlayBackVideoDownLoadData> playbackvideodata = new List<PlayBackVideoDownLoadData>();
            // The API takes a list of session ids. One id is sent, and the first record returned
            // is taken.
            videoSessionids videoids = new videoSessionids();
            videoids.sessionIds = new List<string>();
            videoids.sessionIds.Add(sessionid);
            HttpResponseResult res = FudaoBeApi.GetPlayBackVideo(videoids);
            if (res.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && res.finaleObj != null)
            {
                playbackvideodata = (List<PlayBackVideoDownLoadData>)res.finaleObj;
            }

            if (playbackvideodata != null && playbackvideodata.Count > 0)
            {
                return playbackvideodata[0];
            }
            else
            {
                return new PlayBackVideoDownLoadData();
            }
        }
        /// <summary>
        /// The status stays false even though play is called. The Playing-state handler pauses the
        /// first load, and the user resumes it.
        /// </summary>
        private void doPlay(string url)
        {
            // Setting URL loads the source. The play call then drives the player to the Playing
            // state, where the duration becomes known.
            axWindowsMediaPlayer.URL = url;
            videoPlayerDtata.NowPlayerStatus = false;
            bt_PlayPause.BackgroundImage = Resources.videoPlayStatus;
            videoPlayerDtata.videoUrl = url;
            // The timer starts now so the labels update while the media loads, even though the
            // first Playing state stops it again.
            timer_Play.Start();
            axWindowsMediaPlayer.Ctlcontrols.play();
            panel_VideoButton.Visible = true;
        }
        /// <summary>
        /// FileMode.Create replaces any file left at localPath + ".part". Failures are only logged under
        /// the session id.
        /// </summary>
        private void downLoadVideoFromUrl(string url, string localPath, string saveId)
        {
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += delegate (object dl_s, System.ComponentModel.DoWorkEventArgs dl_r)
            {
                // These fields are written on the worker thread when the download begins.
                DownLoadUrl = url;
                DownLoadSavePath = localPath;
                DownLoadSaveId = saveId;
                try
                {
                    // No timeout is set here, so HttpWebRequest's defaults apply to getting the
                    // response and to reading the stream.
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                    HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    Stream httpStream = httpWebResponse.GetResponseStream();
                    Stream fileStream = new FileStream(localPath + ".part", FileMode.Create);

                    // Copies in 1 KB blocks until Read returns 0 at the end of the stream.
                    byte[] buffer = new byte[1024];
                    int readSize = httpStream.Read(buffer, 0, buffer.Length);

                    while (readSize > 0)
                    {
                        fileStream.Write(buffer, 0, readSize);
                        readSize = httpStream.Read(buffer, 0, buffer.Length);
                    }
                    fileStream.Close();
                    // Only a whole video takes the cache path that is played locally next time.
                    File.Move(localPath + ".part", localPath);
                    httpStream.Close();
                    httpWebResponse.Close();
                    httpWebRequest.Abort();
                }
                catch (Exception e)
                {
                    // The failure is only logged. The stream already playing is unaffected, and
                    // the user sees nothing.
                    TalveLix.Log.LogManager.WriteError($"回放视频下载失败，课程号为:{saveId}"
                        + e.Message, e);
                }
            };
            bw.RunWorkerAsync();
        }
        #endregion

        #region  数据展示相关函数

        /// <summary>
        /// 更新选中的课次
        /// </summary>
        /// <param name="curSelectButton"></param>
        private void updateSelectedSessionButton(SkinButton curSelectButton)
        {
            // Tag is typed object, so == compares references, not index values. Reselecting the
            // same button leaves the styles as they are.
            if (lastSelectedSessionButton != null && (curSelectButton == lastSelectedSessionButton || curSelectButton.Tag == lastSelectedSessionButton.Tag))
            {
                return;
            }

            // The previous button goes back to the same colors it was given in initSessionButtons.
            if (lastSelectedSessionButton != null)
            {
                //以往选中的变为默认样式
                lastSelectedSessionButton.BaseColor = System.Drawing.Color.White;
                lastSelectedSessionButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
                lastSelectedSessionButton.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
                lastSelectedSessionButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            }

            //当前点选的设置为选中样式
            curSelectButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            curSelectButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            curSelectButton.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            curSelectButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));

            // The current button becomes the reference for the next call, including the
            // early-return check above.
            lastSelectedSessionButton = curSelectButton;
        }
        /// <summary>
        /// 更新教师姓名
        /// </summary>
        private void updateTeacherName()
        {
            //原始间距
            int startPlace = 50;
            // Keeps the name right-aligned by shifting the label left by the estimated width of
            // any extra characters. The per-character width is measured from the label's current
            // text. Example: width 48 with 3 characters gives 16 per character, so a 4-character
            // name moves the label 16 px left and a 2-character name moves it 16 px right.
            Point startLocation = new Point(lbl_teacherName.Location.X, lbl_teacherName.Location.Y);
            // The count is taken from the text still in the label, which is the previous name
            // after the first call, so each shift is relative to the last one.
            int nameValueSize = lbl_teacherName.Text.Count();
            int all_wide = lbl_teacherName.Width;
            int sigle_wide = all_wide / nameValueSize;
            lbl_teacherName.Text = teacherName;
            int single_Wide = (teacherName.Count() - nameValueSize) * sigle_wide;
            lbl_teacherName.Location = new Point(startLocation.X - single_Wide, startLocation.Y);
            // The hint label is kept 50 pixels to the left of the name label.
            lbl_teacherNameHint.Location = new Point(lbl_teacherName.Location.X - startPlace, lbl_teacherName.Location.Y);
            // When called from updateData, teaScore and stuScore still hold the previous session's
            // values. resetScorePaint and updateSocreInfo repaint them afterwards.
            teaScorePaint(teaScore);
            stuScorePaint(stuScore);
        }
        /// <summary>
        /// 更新课程开始时间
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        private void updatePlaybackTime(DateTime startTime, DateTime endTime)
        {
            // "g" is the culture's short date and time. Only the end's time is shown, so a session
            // past midnight shows no end date.
            string startStr = startTime.ToString("g");
            string endStr = endTime.ToString("HH:mm");
            courseStartTime.Text = startStr + "～" + endStr;

            TimeSpan ts = endTime - startTime;
            // Minutes are total minutes, not minutes within the hour, so 1 h 30 m 30 s shows as
            // "90分30秒".
            int fen = (int)ts.TotalMinutes;
            // Both parts are truncated toward zero and neither is clamped, so an end before the
            // start gives negative numbers. A span of -300 s shows as -5分0秒.
            int miao = (int)ts.TotalSeconds % 60;
            courseTime.Text = fen + "分" + miao + "秒";
        }
        /// <summary>
        /// 更新评分信息
        /// </summary>
        private void updateSocreInfo()
        {
            // Only yellow stars are added here, so this relies on updateData having called
            // resetScorePaint first.
            teaScorePaint(teaScore);
            stuScorePaint(stuScore);
        }

        #region 数据绘制相关
        /// <summary>
        /// 刷新分数重置
        /// </summary>
        private void resetScorePaint()
        {
            this.teaGood1.Image = Resources.playback_icon_star_gray;
            this.teaGood2.Image = Resources.playback_icon_star_gray;
            this.teaGood3.Image = Resources.playback_icon_star_gray;
            this.teaGood4.Image = Resources.playback_icon_star_gray;
            this.teaGood5.Image = Resources.playback_icon_star_gray;

            this.stuGood1.Image = Resources.playback_icon_star_gray;
            this.stuGood2.Image = Resources.playback_icon_star_gray;
            this.stuGood3.Image = Resources.playback_icon_star_gray;
            this.stuGood4.Image = Resources.playback_icon_star_gray;
            this.stuGood5.Image = Resources.playback_icon_star_gray;
        }
        /// <summary>
        /// 刷新老师评分信息
        /// </summary>
        /// <param name="score"></param>
        private void teaScorePaint(int score)
        {
            // A score outside 1–5 leaves all five stars gray.
            if (score == 1)
                this.teaGood1.Image = Resources.playback_icon_star_yellow;
            else if (score == 2)
            {
                this.teaGood1.Image = Resources.playback_icon_star_yellow;
                this.teaGood2.Image = Resources.playback_icon_star_yellow;
            }
            else if (score == 3)
            {
                this.teaGood1.Image = Resources.playback_icon_star_yellow;
                this.teaGood2.Image = Resources.playback_icon_star_yellow;
                this.teaGood3.Image = Resources.playback_icon_star_yellow;
            }
            else if (score == 4)
            {
                this.teaGood1.Image = Resources.playback_icon_star_yellow;
                this.teaGood2.Image = Resources.playback_icon_star_yellow;
                this.teaGood3.Image = Resources.playback_icon_star_yellow;
                this.teaGood4.Image = Resources.playback_icon_star_yellow;
            }
            else if (score == 5)
            {
                this.teaGood1.Image = Resources.playback_icon_star_yellow;
                this.teaGood2.Image = Resources.playback_icon_star_yellow;
                this.teaGood3.Image = Resources.playback_icon_star_yellow;
                this.teaGood4.Image = Resources.playback_icon_star_yellow;
                this.teaGood5.Image = Resources.playback_icon_star_yellow;
            }
        }
        /// <summary>
        /// 刷新学生评分信息
        /// </summary>
        /// <param name="score"></param>
        private void stuScorePaint(int score)
        {
            // Uses the same rule as teaScorePaint. Stars 1 to score turn yellow, and any other
            // score changes nothing.
            if (score == 1)
                this.stuGood1.Image = Resources.playback_icon_star_yellow;
            else if (score == 2)
            {
                this.stuGood1.Image = Resources.playback_icon_star_yellow;
                this.stuGood2.Image = Resources.playback_icon_star_yellow;
            }
            else if (score == 3)
            {
                this.stuGood1.Image = Resources.playback_icon_star_yellow;
                this.stuGood2.Image = Resources.playback_icon_star_yellow;
                this.stuGood3.Image = Resources.playback_icon_star_yellow;
            }
            else if (score == 4)
            {
                this.stuGood1.Image = Resources.playback_icon_star_yellow;
                this.stuGood2.Image = Resources.playback_icon_star_yellow;
                this.stuGood3.Image = Resources.playback_icon_star_yellow;
                this.stuGood4.Image = Resources.playback_icon_star_yellow;
            }
            else if (score == 5)
            {
                this.stuGood1.Image = Resources.playback_icon_star_yellow;
                this.stuGood2.Image = Resources.playback_icon_star_yellow;
                this.stuGood3.Image = Resources.playback_icon_star_yellow;
                this.stuGood4.Image = Resources.playback_icon_star_yellow;
                this.stuGood5.Image = Resources.playback_icon_star_yellow;
            }
        }
        /// <summary>
        /// 更新老师评价
        /// </summary>
        private void updateTeaJudegement(System.Drawing.Graphics g)
        {
            // White is only a starting value, because both branches below replace it.
            System.Drawing.Brush curBrush = System.Drawing.Brushes.White;
            // An empty comment is replaced by the gray default text before painting.
            if (teaJudgement == "" || teaJudgement == teaJudgementDefault)
            {
                // Storing the placeholder in teaJudgement means later repaints also see it and
                // stay gray, until updateData loads the next session's comment.
                teaJudgement = teaJudgementDefault;
                curBrush = brushDefault;
            }
            else
            {
                curBrush = brushJudegement;
            }

            //在面板的绘制中绘制
            paintJudegment(teaJudgement, g, curBrush);
        }
        /// <summary>
        /// 更新学生评价
        /// </summary>
        private void updateStuJudegement(System.Drawing.Graphics g)
        {
            System.Drawing.Brush curBrush = System.Drawing.Brushes.White;
            // Same rule as the teacher comment. An empty comment becomes the student placeholder,
            // drawn with the lighter brush.
            if (stuJudgement == "" || stuJudgement == stuJudgementDefault)
            {
                stuJudgement = stuJudgementDefault;
                curBrush = brushDefault;
            }
            else
            {
                curBrush = brushJudegement;
            }

            //在面板的绘制中绘制
            paintJudegment(stuJudgement, g, curBrush);
        }

        private void panelTea_Paint(object sender, PaintEventArgs e)
        {
            // The comment is drawn on the panel's own paint, after its background, so every repaint shows it.
            updateTeaJudegement(e.Graphics);
        }

        /// <summary>
        /// Draws the student comment on the panel's own paint, like panelTea_Paint does for the
        /// teacher.
        /// </summary>
        private void panelStu_Paint(object sender, PaintEventArgs e)
        {
            updateStuJudegement(e.Graphics);
        }
        /// <summary>
        /// 绘制备注/评价文字
        /// </summary>
        /// <param name="text"></param>
        /// <param name="g"></param>
        /// <param name="brush"></param>
        private void paintJudegment(string text, System.Drawing.Graphics g, System.Drawing.Brush brush)
        {
            // Draws the comment as up to three lines of oneLineWordNum characters each. For
            // example, a 40-character text gives 40 / 32 = 1 with remainder 8, so two lines: 32
            // characters, then 8.
            string oriText = text;
            string unpackText = oriText;
            // The whole text is measured once, as a single line. Its height becomes the step
            // between drawn lines.
            System.Drawing.SizeF stringSize = g.MeasureString(oriText, TextFont);
            // Lines start 2 px from the panel's left edge, at its top.
            System.Drawing.Point curLinePoint = new Point(2, 0);
            int lineSize = 0;
            int lineAddSize = 0;
            int curPaintIndex = 0;
            int lineSpace = 2;
            // maxLength is used as a flag, where 1 marks a text that was cut.
            int maxLength = 0;

            //备注的最大长度为3行
            if (oriText.Length >= 3 * oneLineWordNum)
            {
                // A 96-character text keeps its first 95 characters and gets ..., for 98
                // characters in all.
                oriText = oriText.Substring(0, 3 * oneLineWordNum - 1) + "...";
                maxLength = 1;
            }

            int textSize = oriText.Length;
            lineSize = oriText.Length / oneLineWordNum;
            lineAddSize = oriText.Length % oneLineWordNum;
            // A partial last line adds one more line, except when three full lines are already
            // counted. This keeps the cut text at three lines.
            if (lineAddSize != 0 && lineSize != 3) lineSize++;

            int lineCap = oneLineWordNum;
            for (int i = 0; i < lineSize; i++)
            {
                // Only the last, partial line shrinks lineCap to the characters that are left. In
                // the 40-character example the second line takes 8.
                if (textSize < lineCap)
                {
                    lineCap = textSize;
                }
                // For a cut text, the third line takes 2 extra characters. With 98 characters it
                // draws indexes 64 to 97, so the trailing "..." is not lost.
                if (i == 2 && maxLength == 1)
                    lineCap += 2;
                unpackText = oriText.Substring(curPaintIndex, lineCap);
                g.DrawString(unpackText, TextFont, brush, curLinePoint);
                // Every line moves down by the height of the whole text measured once, plus 2 px
                // of spacing.
                curLinePoint.Y += System.Convert.ToInt32(stringSize.Height + lineSpace);
                curPaintIndex += lineCap;
                // The remaining count uses the current lineCap. After a full first line of 32 in a
                // 40-character text, it leaves 8 for the next pass.
                textSize = oriText.Length - ((i + 1) * lineCap);
            }
        }
        #endregion
        #endregion

        #region 用户学习统计信息
        /// <summary>
        /// 进行用户学习信息统计
        /// </summary>
        private void doPostLearnInfo()
        {
            // Reports milliseconds from startPlayTime, which is passed in by the caller, to now,
            // under type 5. The call runs on a worker and its result is not read.
            long duration = (long)TimeHelper.GetTwoTimeDiffMS(startPlayTime, DateTime.Now);
            // The worker is started before comeBack_Click disposes the control, and it only uses
            // the values captured here.
            BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            StuLearnInfo learnInfo = new StuLearnInfo();
            learnInfo.type = 5;
            learnInfo.duration = duration;
            bw.DoWork += delegate (object s, DoWorkEventArgs r)
            {
                HttpResponseResult result = FudaoBeApi.PostStuLearningInfo(learnInfo);
            };
            bw.RunWorkerAsync();

        }
        #endregion
        #region 设计器生成代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer_Play, which InitializeComponent created with this container,
            // so disposing it stops and releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayBackVideo));
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbl_teacherName = new System.Windows.Forms.Label();
            this.lbl_teacherNameHint = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.courseTime = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.courseStartTime = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel_playVideo = new System.Windows.Forms.Panel();
            this.panel_VideoButton = new System.Windows.Forms.Panel();
            this.btn_volume = new System.Windows.Forms.Button();
            this.lbl_videoDuration = new System.Windows.Forms.Label();
            this.panel_videoRate = new System.Windows.Forms.Panel();
            this.ColorSlider = new YxFudao_PC.Component.ColorSlider();
            this.cs_volume = new YxFudao_PC.Component.ColorSlider();
            this.bt_AllSize = new System.Windows.Forms.Button();
            this.bt_PlayPause = new System.Windows.Forms.Button();
            this.lb_PlayTime = new System.Windows.Forms.Label();
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.flowCourse = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.teaGood1 = new System.Windows.Forms.Label();
            this.teaGood2 = new System.Windows.Forms.Label();
            this.teaGood3 = new System.Windows.Forms.Label();
            this.teaGood4 = new System.Windows.Forms.Label();
            this.teaGood5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.stuGood1 = new System.Windows.Forms.Label();
            this.stuGood2 = new System.Windows.Forms.Label();
            this.stuGood3 = new System.Windows.Forms.Label();
            this.stuGood4 = new System.Windows.Forms.Label();
            this.stuGood5 = new System.Windows.Forms.Label();
            this.panelTea = new System.Windows.Forms.Panel();
            this.panelStu = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.timer_Play = new System.Windows.Forms.Timer(this.components);
            this.comeBack = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel_playVideo.SuspendLayout();
            this.panel_VideoButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(1, 49);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(2);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(704, 8);
            this.skinLine1.TabIndex = 1;
            this.skinLine1.Text = "skinLine1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel_playVideo);
            this.panel1.Location = new System.Drawing.Point(2, 59);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(689, 482);
            this.panel1.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Controls.Add(this.lbl_teacherName);
            this.panel7.Controls.Add(this.lbl_teacherNameHint);
            this.panel7.Location = new System.Drawing.Point(517, 462);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(140, 20);
            this.panel7.TabIndex = 3;
            // 
            // lbl_teacherName
            // 
            this.lbl_teacherName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_teacherName.AutoSize = true;
            this.lbl_teacherName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_teacherName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_teacherName.Location = new System.Drawing.Point(96, 3);
            this.lbl_teacherName.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_teacherName.Name = "lbl_teacherName";
            this.lbl_teacherName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_teacherName.Size = new System.Drawing.Size(50, 17);
            this.lbl_teacherName.TabIndex = 1;
            this.lbl_teacherName.Text = "吕老师";
            this.lbl_teacherName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_teacherNameHint
            // 
            this.lbl_teacherNameHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_teacherNameHint.AutoSize = true;
            this.lbl_teacherNameHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_teacherNameHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_teacherNameHint.Location = new System.Drawing.Point(34, 3);
            this.lbl_teacherNameHint.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_teacherNameHint.Name = "lbl_teacherNameHint";
            this.lbl_teacherNameHint.Size = new System.Drawing.Size(50, 17);
            this.lbl_teacherNameHint.TabIndex = 0;
            this.lbl_teacherNameHint.Text = "老师：";
            this.lbl_teacherNameHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.courseTime);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.courseStartTime);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Location = new System.Drawing.Point(15, 460);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(336, 22);
            this.panel6.TabIndex = 2;
            // 
            // courseTime
            // 
            this.courseTime.AutoSize = true;
            this.courseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.courseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.courseTime.Location = new System.Drawing.Point(259, 5);
            this.courseTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.courseTime.Name = "courseTime";
            this.courseTime.Size = new System.Drawing.Size(68, 17);
            this.courseTime.TabIndex = 3;
            this.courseTime.Text = "60分30秒";
            this.courseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Image = global::YxFudao_PC.Properties.Resources.playback_icon_time;
            this.label16.Location = new System.Drawing.Point(240, 6);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(22, 15);
            this.label16.TabIndex = 2;
            // 
            // courseStartTime
            // 
            this.courseStartTime.AutoSize = true;
            this.courseStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.courseStartTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.courseStartTime.Location = new System.Drawing.Point(25, 5);
            this.courseStartTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.courseStartTime.Name = "courseStartTime";
            this.courseStartTime.Size = new System.Drawing.Size(172, 17);
            this.courseStartTime.TabIndex = 1;
            this.courseStartTime.Text = "2017-11-24 09:00～10:30";
            this.courseStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Image = global::YxFudao_PC.Properties.Resources.playback_icon_time;
            this.label14.Location = new System.Drawing.Point(4, 6);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(22, 15);
            this.label14.TabIndex = 0;
            // 
            // panel_playVideo
            // 
            this.panel_playVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_playVideo.BackColor = System.Drawing.SystemColors.Control;
            this.panel_playVideo.Controls.Add(this.panel_VideoButton);
            this.panel_playVideo.Controls.Add(this.axWindowsMediaPlayer);
            this.panel_playVideo.Location = new System.Drawing.Point(15, 2);
            this.panel_playVideo.Margin = new System.Windows.Forms.Padding(2);
            this.panel_playVideo.Name = "panel_playVideo";
            this.panel_playVideo.Size = new System.Drawing.Size(642, 454);
            this.panel_playVideo.TabIndex = 0;
            // 
            // panel_VideoButton
            // 
            this.panel_VideoButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_VideoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.panel_VideoButton.Controls.Add(this.btn_volume);
            this.panel_VideoButton.Controls.Add(this.lbl_videoDuration);
            this.panel_VideoButton.Controls.Add(this.panel_videoRate);
            this.panel_VideoButton.Controls.Add(this.ColorSlider);
            this.panel_VideoButton.Controls.Add(this.cs_volume);
            this.panel_VideoButton.Controls.Add(this.bt_AllSize);
            this.panel_VideoButton.Controls.Add(this.bt_PlayPause);
            this.panel_VideoButton.Controls.Add(this.lb_PlayTime);
            this.panel_VideoButton.Location = new System.Drawing.Point(0, 406);
            this.panel_VideoButton.Margin = new System.Windows.Forms.Padding(2);
            this.panel_VideoButton.Name = "panel_VideoButton";
            this.panel_VideoButton.Size = new System.Drawing.Size(642, 48);
            this.panel_VideoButton.TabIndex = 2;
            // 
            // btn_volume
            // 
            this.btn_volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_volume.BackColor = System.Drawing.Color.Transparent;
            this.btn_volume.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoVolume;
            this.btn_volume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_volume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_volume.FlatAppearance.BorderSize = 0;
            this.btn_volume.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_volume.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_volume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_volume.Location = new System.Drawing.Point(387, 20);
            this.btn_volume.Margin = new System.Windows.Forms.Padding(2);
            this.btn_volume.Name = "btn_volume";
            this.btn_volume.Size = new System.Drawing.Size(18, 18);
            this.btn_volume.TabIndex = 16;
            this.btn_volume.Text = " ";
            this.btn_volume.UseVisualStyleBackColor = false;
            this.btn_volume.Click += new System.EventHandler(this.btn_volume_Click);
            // 
            // lbl_videoDuration
            // 
            this.lbl_videoDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_videoDuration.BackColor = System.Drawing.Color.Transparent;
            this.lbl_videoDuration.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_videoDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.lbl_videoDuration.Location = new System.Drawing.Point(88, 23);
            this.lbl_videoDuration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_videoDuration.Name = "lbl_videoDuration";
            this.lbl_videoDuration.Size = new System.Drawing.Size(100, 18);
            this.lbl_videoDuration.TabIndex = 15;
            this.lbl_videoDuration.Text = "/ 00:00";
            // 
            // panel_videoRate
            // 
            this.panel_videoRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_videoRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.panel_videoRate.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoRate_1;
            this.panel_videoRate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_videoRate.Location = new System.Drawing.Point(550, 20);
            this.panel_videoRate.Name = "panel_videoRate";
            this.panel_videoRate.Size = new System.Drawing.Size(44, 18);
            this.panel_videoRate.TabIndex = 14;
            this.panel_videoRate.Click += new System.EventHandler(this.panel_videoRate_Click);
            // 
            // ColorSlider
            // 
            this.ColorSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ColorSlider.BackColor = System.Drawing.Color.Transparent;
            this.ColorSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ColorSlider.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.ColorSlider.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.ColorSlider.BarPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.ColorSlider.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.ColorSlider.ElapsedInnerColor = System.Drawing.Color.OrangeRed;
            this.ColorSlider.ElapsedOuterColor = System.Drawing.Color.DarkOrange;
            this.ColorSlider.IsNeedDrawThumbCircle = false;
            this.ColorSlider.LargeChange = ((uint)(5u));
            this.ColorSlider.Location = new System.Drawing.Point(0, 0);
            this.ColorSlider.Margin = new System.Windows.Forms.Padding(2);
            this.ColorSlider.Name = "ColorSlider";
            this.ColorSlider.Size = new System.Drawing.Size(642, 12);
            this.ColorSlider.SmallChange = ((uint)(1u));
            this.ColorSlider.TabIndex = 3;
            this.ColorSlider.Text = "colorSlider1";
            this.ColorSlider.ThumbInnerColor = System.Drawing.Color.White;
            this.ColorSlider.ThumbPenColor = System.Drawing.Color.White;
            this.ColorSlider.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.ColorSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorSlider_MouseDown);
            this.ColorSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ColorSlider_MouseUp);
            // 
            // cs_volume
            // 
            this.cs_volume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cs_volume.BackColor = System.Drawing.Color.Transparent;
            this.cs_volume.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.cs_volume.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.cs_volume.BarPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.cs_volume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.cs_volume.ElapsedInnerColor = System.Drawing.Color.OrangeRed;
            this.cs_volume.ElapsedOuterColor = System.Drawing.Color.DarkOrange;
            this.cs_volume.IsNeedDrawThumbCircle = false;
            this.cs_volume.LargeChange = ((uint)(5u));
            this.cs_volume.Location = new System.Drawing.Point(412, 23);
            this.cs_volume.Margin = new System.Windows.Forms.Padding(2);
            this.cs_volume.Name = "cs_volume";
            this.cs_volume.Size = new System.Drawing.Size(120, 12);
            this.cs_volume.SmallChange = ((uint)(1u));
            this.cs_volume.TabIndex = 11;
            this.cs_volume.Text = " ";
            this.cs_volume.ThumbInnerColor = System.Drawing.Color.White;
            this.cs_volume.ThumbPenColor = System.Drawing.Color.White;
            this.cs_volume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.cs_volume.Value = 99;
            this.cs_volume.ValueChanged += new System.EventHandler(this.cs_Volume_ValueChanged);
            // 
            // bt_AllSize
            // 
            this.bt_AllSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_AllSize.BackColor = System.Drawing.Color.Transparent;
            this.bt_AllSize.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoExpand;
            this.bt_AllSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_AllSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_AllSize.FlatAppearance.BorderSize = 0;
            this.bt_AllSize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_AllSize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_AllSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AllSize.Location = new System.Drawing.Point(603, 20);
            this.bt_AllSize.Margin = new System.Windows.Forms.Padding(2);
            this.bt_AllSize.Name = "bt_AllSize";
            this.bt_AllSize.Size = new System.Drawing.Size(18, 18);
            this.bt_AllSize.TabIndex = 0;
            this.bt_AllSize.Text = " ";
            this.bt_AllSize.UseVisualStyleBackColor = false;
            this.bt_AllSize.Click += new System.EventHandler(this.bt_AllSize_Click);
            // 
            // bt_PlayPause
            // 
            this.bt_PlayPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_PlayPause.BackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.BackgroundImage = global::YxFudao_PC.Properties.Resources.videoPlayStatus;
            this.bt_PlayPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_PlayPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_PlayPause.FlatAppearance.BorderSize = 0;
            this.bt_PlayPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_PlayPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PlayPause.Location = new System.Drawing.Point(18, 20);
            this.bt_PlayPause.Margin = new System.Windows.Forms.Padding(2);
            this.bt_PlayPause.Name = "bt_PlayPause";
            this.bt_PlayPause.Size = new System.Drawing.Size(18, 18);
            this.bt_PlayPause.TabIndex = 0;
            this.bt_PlayPause.Text = " ";
            this.bt_PlayPause.UseVisualStyleBackColor = false;
            this.bt_PlayPause.Click += new System.EventHandler(this.bt_PlayPause_Click);
            // 
            // lb_PlayTime
            // 
            this.lb_PlayTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_PlayTime.BackColor = System.Drawing.Color.Transparent;
            this.lb_PlayTime.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_PlayTime.ForeColor = System.Drawing.Color.White;
            this.lb_PlayTime.Location = new System.Drawing.Point(47, 23);
            this.lb_PlayTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_PlayTime.Name = "lb_PlayTime";
            this.lb_PlayTime.Size = new System.Drawing.Size(44, 18);
            this.lb_PlayTime.TabIndex = 2;
            this.lb_PlayTime.Text = "00:00";
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer.OcxState")));
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(642, 454);
            this.axWindowsMediaPlayer.TabIndex = 1;
            this.axWindowsMediaPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer_PlayStateChange);
            this.axWindowsMediaPlayer.MouseMoveEvent += new AxWMPLib._WMPOCXEvents_MouseMoveEventHandler(this.axWindowsMediaPlayer_MouseMoveEvent);
            // 
            // flowCourse
            // 
            this.flowCourse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flowCourse.AutoScroll = true;
            this.flowCourse.Location = new System.Drawing.Point(71, 5);
            this.flowCourse.Margin = new System.Windows.Forms.Padding(2);
            this.flowCourse.Name = "flowCourse";
            this.flowCourse.Size = new System.Drawing.Size(618, 39);
            this.flowCourse.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel2.Location = new System.Drawing.Point(0, 546);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(695, 8);
            this.panel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "老师评价";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.teaGood1);
            this.flowLayoutPanel1.Controls.Add(this.teaGood2);
            this.flowLayoutPanel1.Controls.Add(this.teaGood3);
            this.flowLayoutPanel1.Controls.Add(this.teaGood4);
            this.flowLayoutPanel1.Controls.Add(this.teaGood5);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(190, 19);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // teaGood1
            // 
            this.teaGood1.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.teaGood1.Location = new System.Drawing.Point(69, 0);
            this.teaGood1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.teaGood1.Name = "teaGood1";
            this.teaGood1.Size = new System.Drawing.Size(13, 19);
            this.teaGood1.TabIndex = 6;
            // 
            // teaGood2
            // 
            this.teaGood2.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.teaGood2.Location = new System.Drawing.Point(86, 0);
            this.teaGood2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.teaGood2.Name = "teaGood2";
            this.teaGood2.Size = new System.Drawing.Size(13, 19);
            this.teaGood2.TabIndex = 7;
            // 
            // teaGood3
            // 
            this.teaGood3.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.teaGood3.Location = new System.Drawing.Point(103, 0);
            this.teaGood3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.teaGood3.Name = "teaGood3";
            this.teaGood3.Size = new System.Drawing.Size(13, 19);
            this.teaGood3.TabIndex = 8;
            // 
            // teaGood4
            // 
            this.teaGood4.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.teaGood4.Location = new System.Drawing.Point(120, 0);
            this.teaGood4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.teaGood4.Name = "teaGood4";
            this.teaGood4.Size = new System.Drawing.Size(13, 19);
            this.teaGood4.TabIndex = 9;
            // 
            // teaGood5
            // 
            this.teaGood5.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.teaGood5.Location = new System.Drawing.Point(137, 0);
            this.teaGood5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.teaGood5.Name = "teaGood5";
            this.teaGood5.Size = new System.Drawing.Size(13, 19);
            this.teaGood5.TabIndex = 10;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Controls.Add(this.stuGood1);
            this.flowLayoutPanel2.Controls.Add(this.stuGood2);
            this.flowLayoutPanel2.Controls.Add(this.stuGood3);
            this.flowLayoutPanel2.Controls.Add(this.stuGood4);
            this.flowLayoutPanel2.Controls.Add(this.stuGood5);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(334, 2);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(190, 19);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(2, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "学生评价";
            // 
            // stuGood1
            // 
            this.stuGood1.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.stuGood1.Location = new System.Drawing.Point(69, 0);
            this.stuGood1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stuGood1.Name = "stuGood1";
            this.stuGood1.Size = new System.Drawing.Size(13, 19);
            this.stuGood1.TabIndex = 6;
            // 
            // stuGood2
            // 
            this.stuGood2.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.stuGood2.Location = new System.Drawing.Point(86, 0);
            this.stuGood2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stuGood2.Name = "stuGood2";
            this.stuGood2.Size = new System.Drawing.Size(13, 19);
            this.stuGood2.TabIndex = 7;
            // 
            // stuGood3
            // 
            this.stuGood3.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.stuGood3.Location = new System.Drawing.Point(103, 0);
            this.stuGood3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stuGood3.Name = "stuGood3";
            this.stuGood3.Size = new System.Drawing.Size(13, 19);
            this.stuGood3.TabIndex = 8;
            // 
            // stuGood4
            // 
            this.stuGood4.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.stuGood4.Location = new System.Drawing.Point(120, 0);
            this.stuGood4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stuGood4.Name = "stuGood4";
            this.stuGood4.Size = new System.Drawing.Size(13, 19);
            this.stuGood4.TabIndex = 9;
            // 
            // stuGood5
            // 
            this.stuGood5.Image = global::YxFudao_PC.Properties.Resources.playback_icon_star_gray;
            this.stuGood5.Location = new System.Drawing.Point(137, 0);
            this.stuGood5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stuGood5.Name = "stuGood5";
            this.stuGood5.Size = new System.Drawing.Size(13, 19);
            this.stuGood5.TabIndex = 10;
            // 
            // panelTea
            // 
            this.panelTea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTea.Location = new System.Drawing.Point(2, 26);
            this.panelTea.Margin = new System.Windows.Forms.Padding(2);
            this.panelTea.Name = "panelTea";
            this.panelTea.Size = new System.Drawing.Size(305, 54);
            this.panelTea.TabIndex = 9;
            this.panelTea.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTea_Paint);
            // 
            // panelStu
            // 
            this.panelStu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStu.Location = new System.Drawing.Point(334, 26);
            this.panelStu.Margin = new System.Windows.Forms.Padding(2);
            this.panelStu.Name = "panelStu";
            this.panelStu.Size = new System.Drawing.Size(306, 54);
            this.panelStu.TabIndex = 10;
            this.panelStu.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStu_Paint);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelTea, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelStu, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(17, 559);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(642, 82);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // timer_Play
            // 
            this.timer_Play.Tick += new System.EventHandler(this.timer_Play_Tick);
            // 
            // comeBack
            // 
            this.comeBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.comeBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.comeBack.Image = global::YxFudao_PC.Properties.Resources.playback_icon_back;
            this.comeBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comeBack.Location = new System.Drawing.Point(15, 13);
            this.comeBack.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.comeBack.Name = "comeBack";
            this.comeBack.Size = new System.Drawing.Size(47, 18);
            this.comeBack.TabIndex = 0;
            this.comeBack.Text = "返回";
            this.comeBack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.comeBack.Click += new System.EventHandler(this.comeBack_Click);
            // 
            // PlayBackVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.flowCourse);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.comeBack);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PlayBackVideo";
            this.Size = new System.Drawing.Size(707, 648);
            this.Load += new System.EventHandler(this.PlayBackVideo_Load);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel_playVideo.ResumeLayout(false);
            this.panel_VideoButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
