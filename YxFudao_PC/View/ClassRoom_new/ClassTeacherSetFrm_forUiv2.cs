/*
 * A borderless classroom settings popup, laid out by the designer file, whose click handlers
 * toggle local microphone and camera flags, swap the toggle images and invoke events that the
 * hosting form subscribes to. The host can push the real state back with SetBtn_Mute and
 * SetVideoCameraBtn, which change the flag and image without invoking any event. Camera clicks
 * also record how long the camera stayed open, which relies on SetInitVideoOpenTime or an earlier
 * open click having stored a start time. The layout switch asks for confirmation, clears cached
 * files, then invokes its event.
 */
using System;
using CCWin;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using TalveLix.Common;


namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class ClassTeacherSetFrm : CCSkinMain
    {

        #region 初始化


        public ClassTeacherSetFrm()
        {
            InitializeComponent();            
        }

        #endregion
        #region 设置——开启/关闭麦克风等

        /// <summary>
        /// Current mute state shown by btn_Mute; it starts false, matching the designer's "off"
        /// image.
        /// </summary>
        bool MuteMic = false;
        public delegate void ClassSetMute(bool flag, object sender, EventArgs e);
        public event ClassSetMute SetClassSetMute;

        /// <summary>
        /// Flips MuteMic, redraws the button and passes the new state with the original sender and
        /// args to subscribers; the log message is chosen by the branch taken and written once at
        /// the end.
        /// </summary>
        private void btn_Mute_Click(object sender, EventArgs e)
        {
            string sLog = string.Format("Clicked MuteMic Btn");
            if (MuteMic == false )
            {
                sLog = string.Format("Setting Click MuteMic true");
                MuteMic = true;
                changeBtnImage(true,btn_Mute);
                SetClassSetMute(MuteMic, sender, e);

            }
            else
            {
                sLog = string.Format("Setting Click MuteMic false");
                MuteMic = false;
                changeBtnImage(false, btn_Mute);                
                SetClassSetMute(MuteMic, sender, e);
            }            
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.info, true), sLog);
        }

        public delegate void ClassEyeClass(object sender, EventArgs e);
        public event ClassEyeClass SetClassEyeClass;

        /// <summary>
        /// The designer wires the panel, its arrow button and both labels to this handler, so a
        /// click anywhere in the row is forwarded.
        /// </summary>
        private void pl_Eyeprotection_Click(object sender, EventArgs e)
        {
            SetClassEyeClass(sender, e);
        }

        public delegate void ClassExitClass();
        public event ClassExitClass SetClassExitClass;
        private void pl_ExitClass_Click(object sender, EventArgs e)
        {
            SetClassExitClass();
        }
        /// <summary>
        /// Syncs the flag and image from outside without invoking SetClassSetMute, so a host
        /// reacting to that event is not called back.
        /// </summary>
        public void SetBtn_Mute(bool flag)
        {
            if (flag)
            {
                MuteMic = true;
                changeBtnImage(true, btn_Mute);
            }
            else
            {
                MuteMic = false;
                changeBtnImage(false , btn_Mute);
            }
        }
        public void SetVideoCameraBtn(bool flag)
        {
            if (flag)
            {
                videoCamera = true;
                changeBtnImage(true, btn_VideoLocalCamera);
            }
            else
            {
                videoCamera = false;
                changeBtnImage(false, btn_VideoLocalCamera);
            }
        }

        /// <summary>
        /// 初始化视频，重写视频开启时间
        /// </summary>
        public void SetInitVideoOpenTime()
        {
            // Stores the start time in milliseconds so a later close click can compute the
            // duration; while lastOpenTime is 0, a close click records no duration.
            lastOpenTime = YxFudao_PC.UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now);
        }
        #region 课堂设置——切换摄像头

        /// <summary>
        /// Starts true, so the first click takes the off branch.
        /// </summary>
        bool videoCamera = true;

        //开启视频的最后时间
        long lastOpenTime = 0;
        public delegate void ClassSetVideoCamera(bool flag);
        public event ClassSetVideoCamera SetClassVideoCamera;
        /// <summary>
        /// Toggles videoCamera, redraws the button and invokes SetClassVideoCamera; an open click
        /// records a statistic and a new start time, a close click records the duration.
        /// </summary>
        private void btn_VideoLocalCamera_Click(object sender, EventArgs e)
        {
            if (videoCamera == true)
            {
                videoCamera = false;
                changeBtnImage(false, btn_VideoLocalCamera);
                SetClassVideoCamera(videoCamera);

                //主动关闭视频，记录时长
                if (lastOpenTime != 0)
                {
                    // Example: opened at 1,000,000 ms and closed at 1,125,500 ms gives 125,500 ms,
                    // logged as 125 seconds by integer division while the statistic receives the
                    // full milliseconds.
                    var videoTime = YxFudao_PC.UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now)
                        - lastOpenTime;
                    // Reset so a duration is only recorded once per open time.
                    lastOpenTime = 0;
                    TalveLix.Log.LogManager.WriteInfo
                        (string.Format("主动开启视频时长：{0}秒",videoTime / 1000));
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.
                 Click, StaticsEvent.关闭摄像头按钮.ToString(), "course", Global.g_sessionId, videoTime);
                }
            }
            else
            {
                videoCamera = true;
                changeBtnImage(true, btn_VideoLocalCamera);
                SetClassVideoCamera(videoCamera);

                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.
              Click, StaticsEvent.打开摄像头按钮.ToString(), "course", Global.g_sessionId);
                //记录打开时间
                lastOpenTime = YxFudao_PC.UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now);
            }
        }

        #endregion

        /// <summary>
        /// Shared by the mic and camera buttons: flag picks the on or off image, and the teacher
        /// user type gets the theme 1 set while every other type gets theme 2.
        /// </summary>
        private void changeBtnImage(bool flag, Button btn)
        {
            Button btnclick = btn;
            if (flag)
            {
                if (Global.utype == UserType.teacher)
                {
                    btnclick.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置静音效果开_主题1;
                }
                else
                {
                    btnclick.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置静音效果开_主题2;
                }
            }
            else
            {
                if (Global.utype == UserType.teacher)
                {
                    btnclick.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置静音效果关_主题1;
                }
                else
                {
                    btnclick.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置静音效果关_主题2;
                }
            }
        }

        #endregion

        public delegate void ClassChangeUiVersion();
        public event ClassChangeUiVersion SetClassChangeUiVersion;
        #region 切换V1 UI

        private void pl_versionChange_Click(object sender, EventArgs e)
        {
            // Only the Yes path acts; closing the dialog any other way changes nothing.
            FrmAlert alet = new FrmAlert(AlertType.YesOrNo, "提示",
                    "确认切换布局方式吗？\n1.切换布局会重新进入课堂\n2.在设置中可切换布局",
                    "", "");
            alet.YesHandler += (s, ee) =>
                {
                    // Set before the cache is cleared and the event invoked, so the flag is
                    // already false when subscribers run.
                    TalveLix.Common.Global.IsNewVersionUi = false;
                    alet.InvokeClose();
                    ClearCache();
                    // Both click statistics are recorded only when something is subscribed, and
                    // both are recorded each time.
                    if (SetClassChangeUiVersion != null)
                    {
                        SetClassChangeUiVersion();
                        StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click,
                            StaticsEvent.点击设置更换布局主教师课堂.ToString());
                        StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click,
                            StaticsEvent.点击设置更换布局主助教课堂.ToString());
                    }
                };
            // Blocks until the dialog closes; the Yes handler closes it itself through
            // InvokeClose.
            alet.ShowDialog();
            
        }

        /// <summary>
        /// Deletes the board image directory when its path is set and exists, then Core.ini under
        /// the data root; any exception, such as Path.Combine throwing on a null root, is swallowed
        /// so the layout switch still goes ahead.
        /// </summary>
        private void ClearCache()
        {
            try
            {
                string path = SysSettingBll.g_PelrozoBoardImgPath;
                if(!string.IsNullOrEmpty(path))
                 if (System.IO.Directory.Exists(path))
                    FileHelper.DelectLocalCacheFielDir(path);

                path = SysSettingBll.g_PelrozoDataRootPath;
                string namePelrozo = System.IO.Path.Combine(path, "Core.ini");
                if (!string.IsNullOrEmpty(namePelrozo))
                 if (System.IO.File.Exists(namePelrozo))
                    FileHelper.DeleteFile(namePelrozo);
            }
            catch (System.Exception)
            { }
        }
        #endregion
    }
}
