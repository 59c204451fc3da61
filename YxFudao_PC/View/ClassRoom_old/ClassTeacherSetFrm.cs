/*
 * Settings pop-up for the classroom with toggles for microphone mute and local camera, plus
 * eye-protection and exit-class rows. Each click is turned into one of this form's public events,
 * which the host form handles. Toggles keep a private flag that matches the button image. The host
 * can set those flags and images through SetBtn_Mute and SetVideoCameraBtn without raising events.
 * Camera open and close clicks also log a statistics event, and a close also logs how long the
 * camera was open. Each event is invoked without a null check, so the host must subscribe before
 * the form is shown.
 */
using System;
using System.Windows.Forms;

using YxFudao_PC.SynerelApi;
using TalveLix.Log;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// 教室右侧工具类
    /// </summary>
    public partial class ClassTeacherSetFrm : CCWin.CCSkinMain
    {
        public ClassTeacherSetFrm()
        {
            InitializeComponent();
        }

        #region 麦克风
        /// <summary>
        /// Matches the designer's starting "off" image on btn_Mute, so the first click mutes.
        /// </summary>
        private bool MuteMic = false;
        /// <summary>
        /// Flips MuteMic, redraws the button and raises SetClassSetMute with the new state, so
        /// subscribers get true when muting and false when unmuting.
        /// </summary>
        private void btn_Mute_Click(object sender, EventArgs e)
        {            
            string logMsg = string.Format("Clicked MuteMic Btn");
            if (MuteMic == false)
            {
                logMsg = string.Format("Setting Click MuteMic true");               
               
                MuteMic = true;
                changeBtnImage(true, btn_Mute);
                //通知教室主动静音麦克风
                this.SetClassSetMute(MuteMic, sender, e);
            }
            else
            {
                logMsg = string.Format("Setting Click MuteMic false");
          
                MuteMic = false;
                changeBtnImage(false, btn_Mute);
                //通知主动开启麦克风
                this.SetClassSetMute(MuteMic, sender, e);
            }
       
            // Only the message from the branch that ran is logged; the first message assigned is
            // always overwritten.
            YxStaticLoger.Instance.LogWithType(UtilityHelper.EnumHelper.GetDescription(StaticLogInfoBll.LogType.DEBUG, true), logMsg);
               
        }
        public delegate void ClassSetMute(bool flag, object sender, EventArgs e);
        /// <summary>
        /// 麦克风静音
        /// </summary>
        public event ClassSetMute SetClassSetMute;

      
        #endregion

        #region 关闭摄像头
        // true:要主动关闭摄像头  false:主动打开摄像头
        private bool videoCamera = true;
        /// <summary>
        /// 关闭摄像头
        /// </summary>
        public delegate void ClassSetVideoCamera(bool flag);
        /// <summary>
        /// Raised with the new camera state after the button image has changed: false means the
        /// camera was turned off, true means it was turned on.
        /// </summary>
        public event ClassSetVideoCamera SetClassVideoCamera;


        #endregion

        #region 护眼模式
        /// <summary>
        /// 护眼模式
        /// </summary>
        public delegate void ClassEyeClass(object sender, EventArgs e);
        public event ClassEyeClass SetClassEyeClass;

        /// <summary>
        /// Also wired to both eye-protection labels and button2 in the designer, so sender may be
        /// any of them.
        /// </summary>
        private void pl_Eyeprotection_Click(object sender, EventArgs e)
        {
            this.SetClassEyeClass(sender, e);
        }
        #endregion


        #region 退出课堂
        /// <summary>
        /// 退出课堂
        /// </summary>
        public delegate void ClassExitClass();

        public event ClassExitClass SetClassExitClass;
        /// <summary>
        /// Wired to both the exit panel and its label, so a click on either one raises
        /// SetClassExitClass.
        /// </summary>
        private void pl_ExitClass_Click(object sender, EventArgs e)
        {
            this.SetClassExitClass();
        }

        #endregion

        #region 设置静音按钮状态
        /// <summary>
        /// 设置静音状态,并设置按钮图标(此处和老师设置教室中，直接点图片是同一个按钮，只能操作一个排斥)
        /// </summary>
        /// <param name="flag"></param>
        public void SetBtn_Mute(bool flag)
        {
            // Updates only the flag and the image and raises no event, so the host can mirror a
            // mute change made elsewhere without the change coming back to it.
            if (flag)
            {
                this.MuteMic = true;
                changeBtnImage(true, btn_Mute);
            }
            else
            {
                this.MuteMic = false;

                changeBtnImage(false, btn_Mute);
            }
        }

        /// <summary>
        /// Syncs the camera flag and image the same way, and leaves lastOpenTime as it is.
        /// </summary>
        public void SetVideoCameraBtn(bool flag)
        {
            if (flag)
            {
                this.videoCamera = true;
                changeBtnImage(true, btn_VideoLocalCamera);
            }
            else
            {
                this.videoCamera = false;

                changeBtnImage(false, btn_VideoLocalCamera);
            }
        }


        #endregion

        #region 记录初始状态
        /// <summary>
        /// Time in milliseconds when the camera was last turned on; 0 means no start time is
        /// recorded and no duration is logged on close.
        /// </summary>
        private long lastOpenTime = 0;
        /// <summary>
        /// 记录视频的初始状态
        /// </summary>
        public void SetInitVideoOpenTime()
        {
            // Must be called for the first close to be timed, because lastOpenTime starts at 0.
            this.lastOpenTime = YxFudao_PC.UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now);
        }

        private void btn_VideoLocalCamera_Click(object sender, EventArgs e)
        {
            // videoCamera true means the camera is currently on, so this click turns it off.
            if (videoCamera == true)
            {
                // 要主动关闭摄像头==> 
                this.videoCamera = false;
                changeBtnImage(false, btn_VideoLocalCamera);
                this.SetClassVideoCamera(videoCamera);

                // Example: opened at 10000 ms and closed at 75500 ms gives elapsed 65500, logged
                // as 65 s by integer division, while statistics get the full milliseconds. The
                // reset to 0 stops a second close from being timed again.
                if (this.lastOpenTime != 0)
                {
                    //计算打开时间           
                    long nowTime = YxFudao_PC.UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now);
                    long elapsed = nowTime - this.lastOpenTime;
                    this.lastOpenTime = 0;

                    TalveLix.Log.LogManager.WriteInfo(string.Format("主动开启视频时长：{0}秒", elapsed / 1000));
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.CurEvent, TalveLix.Log.StaticsEvent.SET_TOOL_CAMERA_CLOSE.ToString(), "course", Global.g_sessionId, elapsed);

                }
            }
            else
            {
                //主动开启视频==>
                this.videoCamera = true;
                changeBtnImage(true, this.btn_VideoLocalCamera);
                this.SetClassVideoCamera(videoCamera);
                TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.CurEvent, TalveLix.Log.StaticsEvent.SET_TOOL_CAMERA_OPEN.ToString(), "course", Global.g_sessionId);

                // The open time is recorded after the statistics call, so the next close measures
                // from here.
                this.lastOpenTime = YxFudao_PC.UtilityHelper.TimeHelper.GetTimeStampMs(DateTime.Now);
            }
        }
        #endregion

        #region 背景按钮切换图标（不能直接修改faltstyle图标，非常奇怪）
        //根据开关状态变换按钮图片
        private void changeBtnImage(bool flag, Button btn)
        {
            Button button = btn;
            // Both toggle buttons share these images: true shows the 开 image and false the 关
            // image, in theme 1 for teachers and theme 2 for any other user type.
            if (flag == true)
            {
                if (Global.utype == UserType.teacher)
                {
                    button.BackgroundImage = Properties.Resources.课堂设置静音效果开_主题1;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.课堂设置静音效果开_主题2;
                }

            }
            else
            {
                if (Global.utype == UserType.teacher)
                {
                    button.BackgroundImage = Properties.Resources.课堂设置静音效果关_主题1;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.课堂设置静音效果关_主题2;
                }
            }
        }
        #endregion
    }
}
