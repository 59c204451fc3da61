/*
 * Runs one device check at a time (network, speaker, microphone, camera or pen) by showing one
 * designer panel, docking it to fill the form and hiding the rest. StartDetectDevice stores the
 * check in detectType, and the retry handler, the yes/no handlers and SetMicroLoudspeVolume branch
 * on that field afterwards. Outside code reports progress through ShowNetworkDetectResult,
 * NetworkTimeout, SetMicroLoudspeVolume and SetRobotDLLHandle, and gets the pl_Video panel from
 * SetCameraHandle. The form reports back through three events: start when the user retries, result
 * after a yes/no outcome, and exit when the form is closed.
 */
using CCWin;
using CCWin.SkinControl;
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Component;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;
using TalveLix.Log;

namespace YxFudao_PC.View
{
    public partial class DeviceDetectionFrm : CCSkinMain, DetectorEvent
    {
        public DeviceDetectionFrm()
        {
            // The designer stacks every panel down a 921-pixel-tall client area, so the form is
            // cut to 268 high here; each view later docks its one visible panel to fill that
            // space.
            InitializeComponent();
            this.Size = new Size(367, 268);
            // Moves the tick image from (208, 40) to (78, 80) and the success label from (272, 53)
            // to (142, 88), which puts them on the visible part of the success panel.
            panel_photo.Location = new Point(panel_photo.Location.X - 130, panel_photo.Location.Y + 40);
            lbl_DetectSuccee.Location = new Point(lbl_DetectSuccee.Location.X - 130, lbl_DetectSuccee.Location.Y + 35);
            SetUIColor();
        }

        /// <summary>
        ///  显示网络检测结果
        /// </summary>
        /// <param name="quality"></param>
        /// <param name="probeResultPing"></param>
        public void ShowNetworkDetectResult(int quality, int probeResultPing)
        {
            // Reuses the success panel for the network result but hides the tick image and success
            // label, showing the quality and ping labels instead. Once Dock is Fill, the panel
            // takes the form's client area, so the Location and Size set just before it have no
            // lasting effect.
            this.Size = new Size(367, 268);
            circleTiming.Stop();
            panel_timing.Visible = false;
            panel_DetectionFail.Visible = false;
            panel_DetectSuccee.Location = new Point(0, 52);
            panel_DetectSuccee.Size = new Size(367, 210);
            panel_DetectSuccee.Visible = true;
            panel_DetectSuccee.Dock = DockStyle.Fill;
            panel_photo.Visible = false;
            lbl_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = false;
            panel_Video.Visible = false;
            // The int is cast to DetectFrmNetQuality and that value's description is shown; a ping
            // of 42 appears as "42 ms".
            lbl_NwReport.Text = EnumHelper.GetDescription((DetectFrmNetQuality)quality, true);
            lbl_NwReport.Visible = true;
            lbl_NwPing.Text = probeResultPing.ToString() + " ms";
            lbl_NwPing.Visible = true;
            lbl_netReport.Visible = true;
            lbl_netPing.Visible = true;
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        public void StartDetectDevice(DeviceDetectionClickType detectionType)
        {
            // Set first, because every later handler branches on detectType. Network and
            // Microphone start the ring timer in its active state. Loudspeaker stops it. The
            // camera and pen setup methods stop it themselves. Any other value changes only
            // detectType.
            detectType = detectionType;
            switch (detectionType)
            {
                case DeviceDetectionClickType.Network:
                    SetNetworkDetectFrm();
                    circleTiming.SetStaus(true);
                    circleTiming.Start();
                    break;
                case DeviceDetectionClickType.Loudspeaker:
                    SetLoudspeakerDetectFrm();
                    circleTiming.Stop();
                    break;
                case DeviceDetectionClickType.Microphone:
                    SetMicrophoneDetectFrm(MicrophoneDetectState.NetworkING);
                    circleTiming.SetStaus(true);
                    circleTiming.Start();
                    break;
                case DeviceDetectionClickType.Camera:
                    SetCameraDetectFrm();
                    break;
                case DeviceDetectionClickType.Pen:
                    SetRobotDLLDetectFrm();
                    break;
                default:
                    break;
            }
        }
        #region 视图部分

        /// <summary>
        /// 网络检测结果
        /// </summary>
        public void SetNetworkDetectFrm()
        {
            // Shows only the timing panel. It does not start the ring timer; StartDetectDevice and
            // btn_StartDetect_Click do that.
            lbl_title.Text = "网络检测";
            this.Size = new Size(367, 268);
            panel_timing.Dock = DockStyle.Fill;
            panel_timing.Visible = true;
            panel_DetectionFail.Visible = false;
            panel_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = false;
            panel_Video.Visible = false;
        }

        /// <summary>
        /// 扬声器检测结果
        /// </summary>
        public void SetLoudspeakerDetectFrm()
        {
            // The speaker check shares the microphone panel but shows the yes/no buttons at once,
            // because there is no voice level to wait for.
            this.Size = new Size(367, 268);
            lbl_title.Text = "扬声器检测";
            lbl_MicLoudSpe.Text = "能否听到测试声音";
            btn_YesListen.Visible = true;
            btn_NoListen.Visible = true;
            panel_timing.Visible = false;
            panel_DetectionFail.Visible = false;
            panel_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = true;
            panel_MicAndLoudsp.Location = new Point(0, 44);
            panel_MicAndLoudsp.Size = new Size(367, 210);
            panel_MicAndLoudsp.Dock = DockStyle.Fill;
            panel_Video.Visible = false;
        }

        /// <summary>
        /// 麦克风检测结果
        /// </summary>
        public void SetMicrophoneDetectFrm(MicrophoneDetectState state)
        {
            // NetworkING shows the waiting ring, as the network view does. Mic switches to the
            // sound panel with the yes/no buttons hidden; SetMicroLoudspeVolume shows them again
            // when its flag is true. Other states change nothing.
            switch (state)
            {
                case MicrophoneDetectState.NetworkING:
                    lbl_title.Text = "麦克风检测";
                    this.Size = new Size(367, 268);
                    panel_timing.Dock = DockStyle.Fill;
                    panel_timing.Visible = true;
                    panel_DetectionFail.Visible = false;
                    panel_DetectSuccee.Visible = false;
                    panel_MicAndLoudsp.Visible = false;
                    panel_Video.Visible = false;
                    break;
                case MicrophoneDetectState.Mic:
                    this.Size = new Size(367, 268);
                    circleTiming.Stop();
                    panel_timing.Visible = false;
                    panel_DetectionFail.Visible = false;
                    panel_DetectSuccee.Visible = false;
                    panel_MicAndLoudsp.Visible = true;
                    panel_MicAndLoudsp.Location = new Point(0, 44);
                    panel_MicAndLoudsp.Size = new Size(367, 210);
                    panel_MicAndLoudsp.Dock = DockStyle.Fill;
                    panel_Video.Visible = false;
                    btn_YesListen.Visible = false;
                    btn_NoListen.Visible = false;
                    lbl_MicLoudSpe.Text = "请对准麦克风说话";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 摄像头检测结果
        /// </summary>
        public void SetCameraDetectFrm()
        {
            // The form is 301 high here, taller than the other views, to fit the video panel. The
            // designer wires its see/not-see buttons to the same handlers as the listen buttons.
            lbl_title.Text = "摄像头检测";
            this.Size = new Size(367, 301);
            circleTiming.Stop();
            panel_timing.Visible = false;
            panel_DetectionFail.Visible = false;
            panel_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = false;
            panel_Video.Visible = true;
            panel_Video.Location = new Point(0, 44);
            panel_Video.Size = new Size(367, 250);
            panel_Video.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 手写板检测()
        /// </summary>
        public void SetRobotDLLDetectFrm()
        {
            // Hides every content panel so only the title bar remains; the outcome arrives later
            // through SetRobotDLLHandle.
            lbl_title.Text = "手写板检测";
            this.Size = new Size(367, 301);
            circleTiming.Stop();
            panel_timing.Visible = false;
            panel_DetectionFail.Visible = false;
            panel_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = false;
            panel_Video.Visible = false;
        }


        /// <summary>
        /// The prompt text and button toggling apply only to the microphone check. The bar value is
        /// set for every check, including the speaker one.
        /// </summary>
        public void SetMicroLoudspeVolume(uint volume, bool flag)
        {
            if (detectType == DeviceDetectionClickType.Microphone)
            {
                if (flag)
                {
                    lbl_MicLoudSpe.Text = "能否听到测试声音";
                }
                else
                {
                    lbl_MicLoudSpe.Text = "请对准麦克风说话";
                }
                btn_YesListen.Visible = flag;
                btn_NoListen.Visible = flag;
            }
            soundProgressBar.setValue((int)volume);
        }

        /// <summary>
        /// Returns the dark area at the top of the video panel so the caller can aim camera output
        /// at that control.
        /// </summary>
        public Control SetCameraHandle()
        {
            return pl_Video;
        }

        /// <summary>
        /// Passes the pen outcome to the same yes/no handlers a click would reach; neither handler
        /// reads sender or e, so null is acceptable.
        /// </summary>
        public void SetRobotDLLHandle(bool flag)
        {
            if (flag)
            {
                btn_YesListen_Click(null, null);
            }
            else
            {
                btn_NoListen_Click(null, null);
            }
        }

        /// <summary>
        /// 提示框
        /// </summary>
        /// <param name="tip"></param>
        private void Showtoast(string tip)
        {
            // string.Format with no arguments returns the text as it is, but it throws
            // FormatException if tip contains unescaped braces.
            string str = string.Format(tip);
            Graphics g = CreateGraphics();
            Font f = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
            // The text is measured in an 18-pixel font so the toast can be sized to fit the
            // message.
            SizeF sizef = g.MeasureString(str, f);
            ToastShowControl.ShowToast(ToastType.None, str, sizef, Color.FromArgb(100, 0, 0, 0), Color.Black, null, ShowLocation.CenterParent, 4);
        }

        public void ShowDetectionFrm()
        {
            // Modal: the call blocks until the form closes.
            this.ShowDialog();
        }

        public void NetworkTimeout()
        {
            // Can be called from a background thread; Invoke runs the timeout view on the UI
            // thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () => { NetworkConnectTimeout(); };
                this.Invoke(invoker);
            }
            else
            {
                NetworkConnectTimeout();
            }
        }

        /// <summary>
        /// 网络检测超时
        /// </summary>
        private void NetworkConnectTimeout()
        {
            this.Size = new Size(367, 268);
            circleTiming.Stop();
            panel_timing.Visible = false;
            panel_DetectionFail.Visible = true;
            panel_DetectionFail.Location = new Point(0, 52);
            panel_DetectionFail.Size = new Size(367, 210);
            panel_DetectionFail.Dock = DockStyle.Fill;
            panel_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = false;
            panel_Video.Visible = false;

            // Other checks write their own tips into these labels, so the network tips are written
            // again here each time. They use a colon after the number, where the designer text
            // uses a period.
            lbl_na1.Text = "1：选择离路由器近的区域";
            lbl_na2.Text = "2：确认自己或家人没有下载、看视频等占网速行为";
            lbl_na3.Text = "3：重启路由器";
            lbl_na4.Text = "4：查看身边家人朋友网络状况";
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.Deviceinspection, true), string.Format("net check failure"));
        }

        #endregion

        #region 按钮

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // The exit event is raised before the timer is shut down and the form is closed; the
            // null check covers the case with no subscribers.
            if (detectorExitEvent != null)
            {
                detectorExitEvent();
            }
            circleTiming.CloseAll();
            this.Close();
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_StartDetect_Click(object sender, EventArgs e)
        {
            // Subscribers are told to restart the current check before the view resets. Pen has no
            // branch here, so its view stays as it is.
            if (detectorStartEvent != null)
            {
                detectorStartEvent(detectType);
            }
            if (detectType == DeviceDetectionClickType.Network)
            {
                circleTiming.SetStaus(true);
                circleTiming.Start();
                SetNetworkDetectFrm();
            }
            else if (detectType == DeviceDetectionClickType.Loudspeaker)
            {
                SetLoudspeakerDetectFrm();
            }
            else if (detectType == DeviceDetectionClickType.Microphone)
            {
                circleTiming.SetStaus(true);
                circleTiming.Start();
                SetMicrophoneDetectFrm(MicrophoneDetectState.NetworkING);
            }
            else if (detectType == DeviceDetectionClickType.Camera)
            {
                SetCameraDetectFrm();
            }
        }

        /// <summary>
        /// 能听见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_YesListen_Click(object sender, EventArgs e)
        {
            this.Size = new Size(367, 268);
            circleTiming.Stop();
            panel_timing.Visible = false;
            if (detectType == DeviceDetectionClickType.Microphone)
            {
                lbl_DetectSuccee.Text = "麦克风检测成功";
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.Deviceinspection, true), string.Format("mic check success"));
            }
            else if (detectType == DeviceDetectionClickType.Loudspeaker)
            {
                lbl_DetectSuccee.Text = "扬声器检测成功";
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.Deviceinspection, true), string.Format("speaker check success"));
            }
            else if (detectType == DeviceDetectionClickType.Camera)
            {
                lbl_DetectSuccee.Text = "摄像头检测成功";
            }
            else if (detectType == DeviceDetectionClickType.Pen)
            {
                // For the pen check, the form is hidden and a toast is shown, then btn_close_Click
                // raises the exit event and closes the form. The lines after this branch still
                // run, so the result event fires after the exit event.
                this.Visible = false;
                Showtoast("手写板检测成功");
                btn_close_Click(null, null);
            }
            // Hides the network quality and ping labels that ShowNetworkDetectResult shows on this
            // same panel, and shows the tick image and success text instead.
            panel_MicAndLoudsp.Visible = false;
            panel_Video.Visible = false;
            lbl_NwReport.Visible = false;
            lbl_NwPing.Visible = false;
            lbl_netReport.Visible = false;
            lbl_netPing.Visible = false;
            panel_DetectionFail.Visible = false;
            panel_DetectSuccee.Location = new Point(0, 52);
            panel_DetectSuccee.Size = new Size(367, 210);
            panel_DetectSuccee.Dock = DockStyle.Fill;
            panel_DetectSuccee.Visible = true;
            panel_photo.Visible = true;
            lbl_DetectSuccee.Visible = true;
            if (detectorResultEvent != null)
            {
                detectorResultEvent();
            }
        }

        /// <summary>
        /// 听不见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_NoListen_Click(object sender, EventArgs e)
        {
            this.Size = new Size(367, 268);
            circleTiming.Stop();
            panel_timing.Visible = false;
            // Only the failure panel is laid out here. The four tip labels are then rewritten for
            // the current check. For a network check they keep whatever text they already hold.
            panel_DetectionFail.Location = new Point(0, 52);
            panel_DetectionFail.Size = new Size(367, 210);
            panel_DetectionFail.Dock = DockStyle.Fill;
            panel_Video.Visible = false;
            if (detectType == DeviceDetectionClickType.Microphone)
            {
                lbl_na1.Text = "1：检查麦克风接口是否插稳";
                lbl_na2.Text = "2：靠近麦克风说话";
                lbl_na3.Text = "3：检测时，提高说话的声音量";
                lbl_na4.Text = "4：检查麦克风是否完好，如：发送语音对方是否能够听见";
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.Deviceinspection, true), string.Format("mic check failure"));
            }
            else if (detectType == DeviceDetectionClickType.Loudspeaker)
            {
                lbl_na1.Text = "1：提高电脑系统的播放音量";
                lbl_na2.Text = "2：提高扬声器或耳机音量";
                lbl_na3.Text = "3：检查扬声器或耳机接口是否插稳";
                lbl_na4.Text = "4：检查扬声器或耳机是否完好，如：使用音乐软件播放音乐能否听见";
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.Deviceinspection, true), string.Format("speaker check failure"));
            }
            else if (detectType == DeviceDetectionClickType.Camera)
            {
                lbl_na1.Text = "1：检查外接摄像头是否插稳";
                lbl_na2.Text = "2：查看摄像头是否被遮挡";
                lbl_na3.Text = "3：拍摄光线是否过暗或者过亮，调整光线";
                lbl_na4.Text = "4：检查摄像头是否完好，如：与他人开启视频，能否被看见";
            }
            else if (detectType == DeviceDetectionClickType.Pen)
            {
                lbl_na1.Text = "1：检查设备是否正确连接";
                lbl_na2.Text = "2：检查驱动是否安装";
                lbl_na3.Text = "3：检查设备是否完好，如：手写板/笔表面有无损坏、晃动有无声音";
                // The pen check has three tips, so the fourth label is set to a single space.
                lbl_na4.Text = " ";
            }
            panel_DetectSuccee.Visible = false;
            panel_MicAndLoudsp.Visible = false;
            // The failure panel is shown after its text is filled in, and the result event is
            // raised last.
            panel_DetectionFail.Visible = true;
            if (detectorResultEvent != null)
            {
                detectorResultEvent();
            }
        }
        #endregion

        #region 逻辑

        /// <summary>
        /// 设置界面颜色
        /// </summary>
        private void SetUIColor()
        {
            // Applies the theme colour to the title bar, the close-button hover colour and the
            // four main-action buttons; the grey exit and "no" buttons keep their designer
            // colours.
            panel_top.BackColor = UIThemeColor.MainUIColor;
            btn_close.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
            SetButtonStyle(btn_DeteFailStartDetect);
            SetButtonStyle(btn_NetworkstartDetect);
            SetButtonStyle(btn_YesListen);
            SetButtonStyle(btn_YesSee);
        }

        private void SetButtonStyle(CCWin.SkinControl.SkinButton targetButton)
        {
            targetButton.BaseColor = UIThemeColor.MainUIColor;
            targetButton.BorderColor = UIThemeColor.MainUIColor;
            targetButton.InnerBorderColor = UIThemeColor.MainUIColor;
            // Users who are not teachers also get orange pressed and hover colours; teachers keep
            // the designer defaults for those states.
            if (Global.utype != UserType.teacher)
            {
                targetButton.DownBaseColor = Color.DarkOrange;
                targetButton.MouseBaseColor = Color.OrangeRed;
            }
        }
        /// <summary>
        /// None until StartDetectDevice runs; while it is None, the handlers only switch panels and
        /// raise events, with no check-specific text or logging.
        /// </summary>
        private DeviceDetectionClickType detectType = DeviceDetectionClickType.None;
        #endregion

        #region 事件委托
        /// <summary>
        /// Raised only when subscribed: the exit event on close, the start event on retry with the
        /// current check type, and the result event after either yes/no outcome.
        /// </summary>
        public event DetectExitHandler detectorExitEvent;
        public event DetectStartHandler detectorStartEvent;
        public event DetectResultHandler detectorResultEvent;
        #endregion
    }

}
