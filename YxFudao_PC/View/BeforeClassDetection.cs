/*
 * A WinForms dialog that walks through a pre-class check of network, speaker, microphone and
 * camera, and turns the user's answers into events. Outside code drives it through the public
 * Start, Show...FailHint and Set...Volume methods. Each stage method rewrites the row labels, tick
 * icons, progress bar and the one floating panel for that step, and records the step in
 * nowDetectorStage. The Yes, No, exit, skip and ignore buttons read that field to choose which
 * statistic to log and which event to raise. The constructor hands the form to a
 * BeforeClassDetectionPresenter, Load starts it, and StartEnterClass or StopEnterClass end the
 * dialog by setting DialogResult.
 */
namespace YxFudao_PC.View
{
    using CCWin;
    using CCWin.SkinControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TalveLix.Log;
    using YxFudao_PC;
    using YxFudao_PC.Component;
    using YxFudao_PC.SynerelApi;
    using YxFudao_PC.UtilityHelper;

    /// <summary>
    /// The public methods and the five events are what outside code works with; the rest of the
    /// class is layout and statistics behind them.
    /// </summary>
    public class BeforeClassDetection : CCSkinMain, BeforeClassDetectionView
    {
        /// <summary>
        /// Explicit accessors over private delegate fields let the click handlers invoke the fields
        /// directly.
        /// </summary>
        public event onAudioPlaybackResultHandler onAudioPlaybackResultEvent
        {
            add { audioPlaybackResultHandler += value; }
            remove { audioPlaybackResultHandler -= value; }
        }
        public event onAudioRecordingResultHandler onAudioRecordingResultEvent
        {
            add { audioRecordingResultHandler += value; }
            remove { audioRecordingResultHandler -= value; }
        }
        /// <summary>
        /// exitDetectHandler gets false from the exit and close buttons and true from the skip
        /// button.
        /// </summary>
        public event onExitDetectHandler onExitDetectEvent
        {
            add { exitDetectHandler += value; }
            remove { exitDetectHandler -= value; }
        }
        /// <summary>
        /// videoIgnoreHandler takes no argument and is raised only from btn_ignoreVideo, which
        /// becomes visible only after a camera failure.
        /// </summary>
        public event onVideoIgnoreHandler onVideoIgnoreEvent
        {
            add { videoIgnoreHandler += value; }
            remove { videoIgnoreHandler -= value; }
        }
        public event onVideoResultHandler onVideoResultEvent
        {
            add { videoResultHandler += value; }
            remove { videoResultHandler -= value; }
        }

        /// <summary>
        /// Backing fields for the five events; each stays null until a handler is added through the
        /// matching event accessor.
        /// </summary>
        private onAudioPlaybackResultHandler audioPlaybackResultHandler;
        private onAudioRecordingResultHandler audioRecordingResultHandler;
        private onVideoResultHandler videoResultHandler;
        private onVideoIgnoreHandler videoIgnoreHandler;
        private onExitDetectHandler exitDetectHandler;
        /// <summary>
        /// Created once in the constructor; FormClosed still null-checks it before calling Stop.
        /// </summary>
        private BeforeClassDetectionPresenter presenter;
        /// <summary>
        /// Designer controls. The rows are lbl_Networking, lbl_Loudspeaking, lbl_Microphoneing,
        /// lbl_Cameraing and lbl_DetectSucceed, with a panel_photo tick beside each of the first
        /// four. The stage methods move panel_MicAndLouads, panel_Video and panel_DetectionFail
        /// onto whichever row label they hide.
        /// </summary>
        private Panel panel_top;
        private Button btn_close;
        private Label lbl_title;
        private SkinProgressBar pB_updating;
        private Panel panel1;
        private Label lbl_DetectSucceed;
        private Label lbl_Microphoneing;
        private Label lbl_Loudspeaking;
        private Label lbl_Networking;
        private Panel panel_MicAndLouads;
        private SoundProgressBar soundProgressBar;
        private SkinButton btn_NoListen;
        private Label lbl_MicLoudText;
        private SkinButton btn_YesListen;
        private Label lbl_Cameraing;
        private Panel panel_Video;
        private Label lbl_Video;
        private Panel pl_Video;
        private SkinButton btn_NoSee;
        private SkinButton btn_YesSee;
        /// <summary>
        /// The stage decides what the shared Yes/No buttons, the close and exit buttons and
        /// BeforeClassDetectorFail mean. btn_YesSee and btn_NoSee share the listen handlers, so
        /// only this value tells camera answers from audio answers.
        /// </summary>
        private BeforeClassDetectiorClickType nowDetectorStage = BeforeClassDetectiorClickType.None;
        private Panel panel_photoLou;
        private Panel panel_photoMic;
        private Panel panel_photoCam;
        private Panel panel_photoNet;
        private Panel panel_DetectionFail;
        private SkinButton btn_DeteFailExitClass;
        private Label lbl_na4;
        private Label lbl_na3;
        private Label lbl_na2;
        private Label lbl_AlertText;
        private Label lbl_na0;
        private Label lbl_na1;
        private SkinButton btn_ignoreVideo;
        private SkinButton btn_Skip;
        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private IContainer components = null;

        public BeforeClassDetection()
        {
            // Must run first, because the controls used by SetUIColor and by the line that hides
            // btn_ignoreVideo are null until it creates them.
            InitializeComponent();
            this.presenter = new BeforeClassDetectionPresenter();
            // The presenter gets the view before Load calls Start, so it can subscribe to the
            // events above first.
            this.presenter.SetBeforeClassDetectionView(this);
            // Runs after InitializeComponent so the theme colours replace the designer ones.
            SetUIColor();
            // Hidden until a camera failure shows it.
            btn_ignoreVideo.Visible = false;
            // Load is wired in InitializeComponent and FormClosed here, so the presenter is
            // started on Load and stopped on close unless a DialogResult already ended it.
            this.FormClosed += BeforeClassDetection_FormClosed;
        }

        private void BeforeClassDetection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // OK, No and Ignore are set only by StartEnterClass and StopEnterClass, and the
            // presenter already handles those outcomes. Any other close, such as the user closing
            // the window, stops the presenter here.
            if (DialogResult == DialogResult.OK || DialogResult == DialogResult.No || DialogResult == DialogResult.Ignore)
            {
                //do nothing
            }
            else
            {
                if (presenter != null)
                    presenter.Stop();
            }
        }

        private void BeforeClassDetection_Load(object sender, EventArgs e)
        {
            // The presenter starts on Load rather than in the constructor, so the first stage
            // updates run only after the form is being shown.
            presenter.Start();
        }

        public void StartNetworkTest()
        {
            // StartBeforeClassDetector writes every row, tick and panel flag, so calling it again
            // puts the form back on the first row whatever stage it was in.
            StartBeforeClassDetector();
        }

        /// <summary>
        /// Each StartXxx call marks the step before it as passed and shows the UI for the next
        /// step. That is why the names of the methods they call do not match.
        /// </summary>
        public void StartAudioPlaybackDevTest()
        {
            // Example: after this call nowDetectorStage is Loudspeaker and the bar shows 25, so a
            // Yes click logs the voice success statistic and invokes
            // audioPlaybackResultHandler(true).
            NetworkDetectorSucceed();
        }

        public void StartAudioRecordingLink()
        {
            // The stage becomes Microphone, but panel_MicAndLouads is hidden, so neither Yes nor
            // No can be clicked until MicConnectSucceed shows the panel again.
            LoudspeakDetectorSucceed();
        }
        /// <summary>
        /// With the Yes/No buttons hidden, the user cannot answer the microphone test from this
        /// window until StartAudioRecordingDevTestWithResultButton shows them again.
        /// </summary>
        public void StartAudioRecordingDevTest()
        {
            MicConnectSucceed();
            // MicConnectSucceed has just made the panel visible; hiding the buttons after it
            // leaves only the meter and the prompt showing.
            this.btn_YesListen.Visible = false;
            this.btn_NoListen.Visible = false;
        }

        public void StartAudioRecordingDevTestWithResultButton()
        {
            // Both buttons are set explicitly because their visibility carries over between
            // stages; no stage method resets it.
            MicConnectSucceed();
            this.btn_YesListen.Visible = true;
            this.btn_NoListen.Visible = true;
        }

        public void StartVideoDevTest()
        {
            // After this the stage is Camera, so btn_YesSee and btn_NoSee, which share the listen
            // handlers, report to videoResultHandler.
            MicDetectorSucceed();
        }

        /// <summary>
        /// Failure hint for the network step. Like ShowAudioRecordingDevTestFailHint, it moves onto
        /// the UI thread before touching controls.
        /// </summary>
        public void ShowNetworkTestFailHint()
        {
            MethodInvoker mInvoker = null;
            // Control.Invoke blocks the calling thread until BeforeClassDetectorFail has run on
            // the UI thread.
            if (this.InvokeRequired)
            {
                if (mInvoker == null)
                    mInvoker = () => { BeforeClassDetectorFail(); };
                this.Invoke(mInvoker);
            }
            else
            {
                BeforeClassDetectorFail();
            }
        }

        public void ShowtAudioPlaybackDevTestFailHint()
        {
            // The failure layout comes from nowDetectorStage, not from this method. With stage
            // Loudspeaker it shows rows 1 and 2, the network tick only, and the speaker hints.
            BeforeClassDetectorFail();
        }

        /// <summary>
        /// When called off the UI thread, this re-invokes itself on the UI thread, which then takes
        /// the else branch.
        /// </summary>
        public void ShowAudioRecordingDevTestFailHint(bool isLinkFail)
        {
            MethodInvoker mInvoker = null;
            if (this.InvokeRequired)
            {
                if (mInvoker == null)
                    mInvoker = () => { ShowAudioRecordingDevTestFailHint(isLinkFail); };
                this.Invoke(mInvoker);
            }
            else
            {
                // true means the microphone link failed and shows the connection hints. false
                // means the device test failed and, with stage Microphone, shows the microphone
                // hints.
                if (isLinkFail)
                {
                    MicrophoneConnectFail();
                }
                else
                {
                    BeforeClassDetectorFail();
                }
            }
        }

        public void ShowVideoDevTestFailHint()
        {
            // With stage Camera this also makes btn_ignoreVideo visible, which no other method
            // does.
            BeforeClassDetectorFail();
        }

        /// <summary>
        /// Playback and recording levels share one meter; only one of the two tests shows it at a
        /// time.
        /// </summary>
        public void SetAudioPlaybackVolume(int volume)
        {
            this.soundProgressBar.setValue(volume);
        }

        public void SetAudioRecordingVolume(int volume)
        {
            // The value goes to the meter unchanged; no scaling or clamping happens here.
            this.soundProgressBar.setValue(volume);
        }

        /// <summary>
        /// The presenter draws the camera preview into this panel, which fills the top 162 px of
        /// panel_Video.
        /// </summary>
        public Control getVideoCanavs()
        {
            // pl_Video is anchored on all four sides, so it resizes with panel_Video.
            return pl_Video;
        }

        /// <summary>
        /// When the video test was ignored, the camera tick and the success text are not shown.
        /// Setting DialogResult closes the form when it is shown with ShowDialog, and FormClosed
        /// then skips presenter.Stop.
        /// </summary>
        public void StartEnterClass(bool isIgnoreVideoTest)
        {
            if (!isIgnoreVideoTest)
            {
                // CameraDetectorSucceed sets the stage to None, fills the bar to 100 and shows the
                // success line before the dialog result is set.
                CameraDetectorSucceed();
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// No means the user left the class and Ignore means the checks were skipped. FormClosed
        /// treats both like OK.
        /// </summary>
        public void StopEnterClass(bool isSkip)
        {
            if (!isSkip)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                this.DialogResult = DialogResult.Ignore;
            }
        }
        #region
        public void StartBeforeClassDetector()
        {
            nowDetectorStage = BeforeClassDetectiorClickType.Network;
            // Every stage method writes all twelve visibility flags for the five row labels, four
            // ticks and three floating panels, so the row layout never depends on the stage before
            // it. Only the network row text is set here; the other rows are hidden and get their
            // text when their own stage starts.
            pB_updating.Value = 0;

            lbl_Networking.Visible = true;
            lbl_Networking.Text = "1、正在检测网络...";
            lbl_Loudspeaking.Visible = false;
            lbl_Microphoneing.Visible = false;
            lbl_Cameraing.Visible = false;
            lbl_DetectSucceed.Visible = false;

            this.panel_photoNet.Visible = false;
            this.panel_photoLou.Visible = false;
            this.panel_photoMic.Visible = false;
            this.panel_photoCam.Visible = false;

            panel_MicAndLouads.Visible = false;
            panel_Video.Visible = false;
            panel_DetectionFail.Visible = false;
        }

        /// <summary>
        /// Reached through StartAudioPlaybackDevTest. The network success statistic is logged while
        /// the stage is still Network.
        /// </summary>
        public void NetworkDetectorSucceed()
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestNetSuccess.ToString());
            nowDetectorStage = BeforeClassDetectiorClickType.Loudspeaker;
            // The network success statistic is logged here, when the speaker step starts. The
            // speaker, microphone and camera successes are logged on the Yes click instead.
            pB_updating.Value = 25;

            lbl_Networking.Visible = true;
            lbl_Networking.Text = "1、网络检测成功";
            lbl_Loudspeaking.Visible = true;
            lbl_Loudspeaking.Text = "2、正在检测扬声器...";
            lbl_Microphoneing.Visible = false;
            lbl_Cameraing.Visible = false;
            lbl_DetectSucceed.Visible = false;

            this.panel_photoNet.Visible = true;
            this.panel_photoLou.Visible = false;
            this.panel_photoMic.Visible = false;
            this.panel_photoCam.Visible = false;

            panel_MicAndLouads.Visible = true;
            // lbl_Microphoneing is hidden in this stage, so taking its location puts the Yes/No
            // panel in the row just below the speaker line.
            panel_MicAndLouads.Location = lbl_Microphoneing.Location;//由.一个位置决定
            // The prompt text switches the shared panel between the speaker and microphone
            // questions. The Yes/No buttons keep their last visibility; only the two
            // StartAudioRecordingDevTest methods change it.
            lbl_MicLoudText.Text = "能否听见测试声音";
            panel_Video.Visible = false;
            panel_DetectionFail.Visible = false;
        }

        /// <summary>
        /// Reached through StartAudioRecordingLink. The microphone row reads as connecting and no
        /// answer panel is shown, so the user waits until MicConnectSucceed or
        /// MicrophoneConnectFail.
        /// </summary>
        public void LoudspeakDetectorSucceed()
        {
            nowDetectorStage = BeforeClassDetectiorClickType.Microphone;
            pB_updating.Value = 50;

            lbl_Networking.Visible = true;
            lbl_Networking.Text = "1、网络检测成功";
            lbl_Loudspeaking.Visible = true;
            lbl_Loudspeaking.Text = "2、扬声器检测成功";
            lbl_Microphoneing.Visible = true;
            lbl_Microphoneing.Text = "3、正在检测麦克风...（连接中）";
            lbl_Cameraing.Visible = false;
            lbl_DetectSucceed.Visible = false;

            this.panel_photoNet.Visible = true;
            this.panel_photoLou.Visible = true;
            this.panel_photoMic.Visible = false;
            this.panel_photoCam.Visible = false;

            // Hidden while the microphone link is being set up; MicConnectSucceed brings it back
            // one row lower.
            panel_MicAndLouads.Visible = false;
            panel_Video.Visible = false;
            panel_DetectionFail.Visible = false;
        }

        /// <summary>
        /// Shared by StartAudioRecordingDevTest and StartAudioRecordingDevTestWithResultButton,
        /// which differ only in the button visibility they set afterwards.
        /// </summary>
        public void MicConnectSucceed()
        {
            nowDetectorStage = BeforeClassDetectiorClickType.Microphone;
            // Progress runs 0, 25, 50, 63, 75, 100 across the stages. 63 sits between the
            // microphone start (50) and the camera start (75) to show that the link is up.
            pB_updating.Value = 63;

            lbl_Networking.Visible = true;
            lbl_Networking.Text = "1、网络检测成功";
            lbl_Loudspeaking.Visible = true;
            lbl_Loudspeaking.Text = "2、扬声器检测成功";
            lbl_Microphoneing.Visible = true;
            lbl_Microphoneing.Text = "3、正在检测麦克风...（连接成功）";
            lbl_Cameraing.Visible = false;
            lbl_DetectSucceed.Visible = false;

            this.panel_photoNet.Visible = true;
            this.panel_photoLou.Visible = true;
            this.panel_photoMic.Visible = false;
            this.panel_photoCam.Visible = false;

            panel_MicAndLouads.Visible = true;
            // lbl_Cameraing is hidden in this stage, so the panel lands at (13, 71), just under
            // the microphone row.
            panel_MicAndLouads.Location = lbl_Cameraing.Location;
            lbl_MicLoudText.Text = "请对准麦克风说话，能否听见你的声音";
            panel_Video.Visible = false;
            panel_DetectionFail.Visible = false;
        }

        /// <summary>
        /// Reached through StartVideoDevTest. The microphone tick appears and the camera preview
        /// panel takes the place of the Yes/No panel.
        /// </summary>
        public void MicDetectorSucceed()
        {
            nowDetectorStage = BeforeClassDetectiorClickType.Camera;
            pB_updating.Value = 75;

            lbl_Networking.Visible = true;
            lbl_Networking.Text = "1、网络检测成功";
            lbl_Loudspeaking.Visible = true;
            lbl_Loudspeaking.Text = "2、扬声器检测成功";
            lbl_Microphoneing.Visible = true;
            lbl_Microphoneing.Text = "3、麦克风检测成功";
            lbl_Cameraing.Visible = true;
            lbl_Cameraing.Text = "4、正在检测摄像头...";
            lbl_DetectSucceed.Visible = false;

            this.panel_photoNet.Visible = true;
            this.panel_photoLou.Visible = true;
            this.panel_photoMic.Visible = true;
            this.panel_photoCam.Visible = false;

            panel_MicAndLouads.Visible = false;
            panel_Video.Visible = true;
            // lbl_DetectSucceed is hidden here, so the preview panel sits at (13, 105), below the
            // camera row.
            panel_Video.Location = lbl_DetectSucceed.Location;
            panel_DetectionFail.Visible = false;
        }

        /// <summary>
        /// Called only from StartEnterClass in this form, and only when the video test was not
        /// ignored.
        /// </summary>
        public void CameraDetectorSucceed()
        {
            // None makes later Yes/No and exit clicks log nothing stage-specific.
            nowDetectorStage = BeforeClassDetectiorClickType.None;
            pB_updating.Value = 100;

            lbl_Networking.Visible = true;
            lbl_Networking.Text = "1、网络检测成功";
            lbl_Loudspeaking.Visible = true;
            lbl_Loudspeaking.Text = "2、扬声器检测成功";
            lbl_Microphoneing.Visible = true;
            lbl_Microphoneing.Text = "3、麦克风检测成功";
            lbl_Cameraing.Visible = true;
            lbl_Cameraing.Text = "4、摄像头检测成功";
            // The success line appears only in this method; every other stage and failure layout
            // hides it.
            lbl_DetectSucceed.Visible = true;

            this.panel_photoNet.Visible = true;
            this.panel_photoLou.Visible = true;
            this.panel_photoMic.Visible = true;
            this.panel_photoCam.Visible = true;

            panel_MicAndLouads.Visible = false;
            panel_Video.Visible = false;
            panel_DetectionFail.Visible = false;
        }

        public void btn_YesListen_Click(object sender, EventArgs e)
        {
            // These handlers are invoked without a null check, so a subscriber must be attached
            // before the Loudspeaker, Microphone or Camera stage is reached. With stage None or
            // Network, a click does nothing.
            if (nowDetectorStage == BeforeClassDetectiorClickType.Loudspeaker)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVoiceSuccess.ToString());
                audioPlaybackResultHandler.Invoke(true);
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Microphone)
            {
                // Both LoudspeakDetectorSucceed and MicConnectSucceed set stage Microphone, but
                // the buttons can be reached only after MicConnectSucceed shows their panel.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestMicSuccess.ToString());
                audioRecordingResultHandler.Invoke(true);
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Camera)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVideoSuccess.ToString());
                videoResultHandler.Invoke(true);
            }
        }

        /// <summary>
        /// Each branch shows the rows up to the failed step, hides that step's tick, and moves the
        /// hint panel onto the location of the next row's hidden label. Only the network branch
        /// logs a statistic; failures of the other steps are logged when No is clicked.
        /// </summary>
        public void BeforeClassDetectorFail()
        {
            // No branch matches stage None, so a call after CameraDetectorSucceed leaves the view
            // as it is.
            if (nowDetectorStage == BeforeClassDetectiorClickType.Network)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestNetFailed.ToString());
                // Network failure: only row 1 shows, with no tick, and the hint panel sits at
                // lbl_Loudspeaking, (13, 33).
                lbl_Networking.Visible = true;
                lbl_Loudspeaking.Visible = false;
                lbl_Microphoneing.Visible = false;
                lbl_Cameraing.Visible = false;
                lbl_DetectSucceed.Visible = false;

                this.panel_photoNet.Visible = false;
                this.panel_photoLou.Visible = false;
                this.panel_photoMic.Visible = false;
                this.panel_photoCam.Visible = false;

                panel_MicAndLouads.Visible = false;
                panel_Video.Visible = false;
                panel_DetectionFail.Visible = true;
                panel_DetectionFail.Location = lbl_Loudspeaking.Location;

                lbl_AlertText.Text = "网络检测失败";
                lbl_na1.Text = "1：选择离路由器近的区域";
                lbl_na2.Text = "2：确认自己或家人没有下载、看视频等占网速行为";
                lbl_na3.Text = "3：重启路由器";
                lbl_na4.Text = "4：查看身边家人朋友网络状况";

            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Loudspeaker)
            {
                // Speaker failure: rows 1 and 2 show with only the network tick, and the hint
                // panel takes the place of lbl_Microphoneing at (13, 52).
                lbl_Networking.Visible = true;
                lbl_Loudspeaking.Visible = true;
                lbl_Microphoneing.Visible = false;
                lbl_Cameraing.Visible = false;
                lbl_DetectSucceed.Visible = false;

                this.panel_photoNet.Visible = true;
                this.panel_photoLou.Visible = false;
                this.panel_photoMic.Visible = false;
                this.panel_photoCam.Visible = false;

                panel_MicAndLouads.Visible = false;
                panel_Video.Visible = false;
                panel_DetectionFail.Visible = true;
                panel_DetectionFail.Location = lbl_Microphoneing.Location;

                lbl_AlertText.Text = "扬声器检测失败";
                lbl_na1.Text = "1：提高电脑系统的播放音量";
                lbl_na2.Text = "2：提高扬声器或耳机音量";
                lbl_na3.Text = "3：检查扬声器或耳机接口是否插稳";
                lbl_na4.Text = "4：检查扬声器或耳机是否完好，如：使用音乐软件播放音乐能否听见";
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Microphone)
            {
                // Example: rows 1 to 3 show, with ticks for network and speaker only, and the hint
                // panel moves to lbl_Cameraing at (13, 71). MicrophoneConnectFail uses the same
                // layout.
                lbl_Networking.Visible = true;
                lbl_Loudspeaking.Visible = true;
                lbl_Microphoneing.Visible = true;
                lbl_Cameraing.Visible = false;
                lbl_DetectSucceed.Visible = false;

                this.panel_photoNet.Visible = true;
                this.panel_photoLou.Visible = true;
                this.panel_photoMic.Visible = false;
                this.panel_photoCam.Visible = false;

                panel_MicAndLouads.Visible = false;
                panel_Video.Visible = false;
                panel_DetectionFail.Visible = true;
                panel_DetectionFail.Location = lbl_Cameraing.Location;

                lbl_AlertText.Text = "麦克风检测失败";
                lbl_na1.Text = "1：检查麦克风接口是否插稳";
                lbl_na2.Text = "2：靠近麦克风说话";
                lbl_na3.Text = "3：检测时，提高说话的声音量";
                lbl_na4.Text = "4：检查麦克风是否完好，如：发送语音对方是否能够听见";
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Camera)
            {
                // The ignore button appears only in the camera branch, so it is offered only when
                // the camera step fails.
                this.btn_ignoreVideo.Visible = true;
                lbl_Networking.Visible = true;
                lbl_Loudspeaking.Visible = true;
                lbl_Microphoneing.Visible = true;
                lbl_Cameraing.Visible = true;
                lbl_DetectSucceed.Visible = false;

                this.panel_photoNet.Visible = true;
                this.panel_photoLou.Visible = true;
                this.panel_photoMic.Visible = true;
                this.panel_photoCam.Visible = false;

                panel_MicAndLouads.Visible = false;
                panel_Video.Visible = false;
                panel_DetectionFail.Visible = true;
                // (13, 105) is below all four rows, because every row label stays visible in this
                // branch.
                panel_DetectionFail.Location = lbl_DetectSucceed.Location;

                lbl_AlertText.Text = "摄像头检测失败";
                lbl_na1.Text = "1：检查外接摄像头是否插稳";
                lbl_na2.Text = "2：查看摄像头是否被遮挡";
                lbl_na3.Text = "3：拍摄光线是否过暗或者过亮，调整光线";
                lbl_na4.Text = "4：检查摄像头是否完好，如：与他人开启视频，能否被看见";
            }
        }

        /// <summary>
        /// The stage stays Microphone, set by LoudspeakDetectorSucceed, so an exit after this
        /// failure is logged as a microphone exit. The hints are the network ones because the link,
        /// not the device, failed.
        /// </summary>
        public void MicrophoneConnectFail()
        {
            // Same visibility and hint-panel position as the Microphone branch of
            // BeforeClassDetectorFail. Only the title and hints differ, and no statistic is
            // logged.
            lbl_Networking.Visible = true;
            lbl_Loudspeaking.Visible = true;
            lbl_Microphoneing.Visible = true;
            lbl_Cameraing.Visible = false;
            lbl_DetectSucceed.Visible = false;

            this.panel_photoNet.Visible = true;
            this.panel_photoLou.Visible = true;
            this.panel_photoMic.Visible = false;
            this.panel_photoCam.Visible = false;

            panel_MicAndLouads.Visible = false;
            panel_Video.Visible = false;
            panel_DetectionFail.Visible = true;
            panel_DetectionFail.Location = lbl_Cameraing.Location;

            lbl_AlertText.Text = "连接失败";
            lbl_na1.Text = "1：选择离路由器近的区域";
            lbl_na2.Text = "2：确认自己或家人没有下载、看视频等占网速行为";
            lbl_na3.Text = "3：重启路由器";
            lbl_na4.Text = "4：查看身边家人朋友网络状况";
        }

        /// <summary>
        /// Mirror of btn_YesListen_Click, with the same stage branches, failure statistics instead
        /// of success ones, and false instead of true.
        /// </summary>
        public void btn_NoListen_Click(object sender, EventArgs e)
        {
            // btn_NoSee shares this handler, so stage Camera routes its click here. With stage
            // None or Network the click does nothing.
            if (nowDetectorStage == BeforeClassDetectiorClickType.Loudspeaker)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVoiceFailed.ToString());
                audioPlaybackResultHandler.Invoke(false);
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Microphone)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestMicFailed.ToString());
                audioRecordingResultHandler.Invoke(false);
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Camera)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVideoFailed.ToString());
                videoResultHandler.Invoke(false);
            }
        }

        /// <summary>
        /// Also wired to btn_close. The statistic depends on the stage, so a close with stage None
        /// logs nothing but still raises the exit event.
        /// </summary>
        public void btn_DeteFailExitClass_Click(object sender, EventArgs e)
        {
            if (nowDetectorStage == BeforeClassDetectiorClickType.Network)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestNetExit.ToString());
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Loudspeaker)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVoiceExit.ToString());
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Microphone)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestMicExit.ToString());
            }
            else if (nowDetectorStage == BeforeClassDetectiorClickType.Camera)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVideoExit.ToString());
            }

            // Unlike the Yes/No handlers, this checks for a subscriber, so a close with no
            // listener only logs the statistic.
            if (exitDetectHandler != null)
            {
                // false marks an exit; btn_Skip_Click passes true for a skip.
                exitDetectHandler.Invoke(false);
            }
        }
        #endregion

        private void btn_ignoreVideo_Click(object sender, EventArgs e)
        {
            // Logged before the null check, so the ignore statistic counts every click even when
            // no handler is attached.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestVideoIgnore.ToString());
            if (videoIgnoreHandler != null)
            {
                videoIgnoreHandler.Invoke();
            }
        }

        #region 界面配色
        private void SetUIColor()
        {
            // Replaces the designer's fixed top-bar colour with the theme colour.
            this.panel_top.BackColor = UIThemeColor.MainUIColor;
            this.btn_close.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;

            // Only the three primary buttons get theme colours; btn_NoListen, btn_NoSee,
            // btn_ignoreVideo and btn_Skip keep their designer greys.
            SetButtonStyle(this.btn_DeteFailExitClass);
            SetButtonStyle(this.btn_YesListen);
            SetButtonStyle(this.btn_YesSee);
        }

        private void SetButtonStyle(SkinButton targetButton)
        {
            targetButton.BaseColor = UIThemeColor.MainUIColor;
            targetButton.BorderColor = UIThemeColor.MainUIColor;
            targetButton.InnerBorderColor = UIThemeColor.MainUIColor;
            // Non-teacher users get orange press and hover colours; teachers keep the colours set
            // in the designer.
            if (Global.utype != UserType.teacher)
            {
                targetButton.DownBaseColor = Color.DarkOrange;
                targetButton.MouseBaseColor = Color.OrangeRed;
            }
        }

        private void btn_Skip_Click(object sender, EventArgs e)
        {
            // No stage-specific statistic is logged here, unlike the exit handler, so a skip is
            // recorded the same way at every stage.
            if (exitDetectHandler != null)
            {
                // The skip statistic is logged only when a listener is attached, so skip counts
                // match the skips actually raised.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Operation, StaticsEvent.PreviewPageTestSkipCheck.ToString());
                exitDetectHandler.Invoke(true);
            }
        }
        #endregion

        #region 界面控件
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and child controls are disposed by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer locations of panel_MicAndLouads, panel_Video and panel_DetectionFail are
        /// replaced at runtime by row label locations. Rows sit 19 px apart (14, 33, 52, 71), and
        /// each tick icon is 3 px lower (17, 36, 55, 74) to line up with its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.btn_close = new System.Windows.Forms.Button();
            this.lbl_title = new System.Windows.Forms.Label();
            this.pB_updating = new CCWin.SkinControl.SkinProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_DetectionFail = new System.Windows.Forms.Panel();
            this.btn_ignoreVideo = new CCWin.SkinControl.SkinButton();
            this.btn_DeteFailExitClass = new CCWin.SkinControl.SkinButton();
            this.lbl_na4 = new System.Windows.Forms.Label();
            this.lbl_na3 = new System.Windows.Forms.Label();
            this.lbl_na2 = new System.Windows.Forms.Label();
            this.lbl_AlertText = new System.Windows.Forms.Label();
            this.lbl_na0 = new System.Windows.Forms.Label();
            this.lbl_na1 = new System.Windows.Forms.Label();
            this.panel_photoLou = new System.Windows.Forms.Panel();
            this.panel_photoMic = new System.Windows.Forms.Panel();
            this.panel_photoCam = new System.Windows.Forms.Panel();
            this.panel_photoNet = new System.Windows.Forms.Panel();
            this.panel_MicAndLouads = new System.Windows.Forms.Panel();
            this.soundProgressBar = new YxFudao_PC.Component.SoundProgressBar();
            this.btn_NoListen = new CCWin.SkinControl.SkinButton();
            this.lbl_MicLoudText = new System.Windows.Forms.Label();
            this.btn_YesListen = new CCWin.SkinControl.SkinButton();
            this.panel_Video = new System.Windows.Forms.Panel();
            this.lbl_Video = new System.Windows.Forms.Label();
            this.pl_Video = new System.Windows.Forms.Panel();
            this.btn_NoSee = new CCWin.SkinControl.SkinButton();
            this.btn_YesSee = new CCWin.SkinControl.SkinButton();
            this.lbl_DetectSucceed = new System.Windows.Forms.Label();
            this.lbl_Cameraing = new System.Windows.Forms.Label();
            this.lbl_Microphoneing = new System.Windows.Forms.Label();
            this.lbl_Loudspeaking = new System.Windows.Forms.Label();
            this.lbl_Networking = new System.Windows.Forms.Label();
            this.btn_Skip = new CCWin.SkinControl.SkinButton();
            this.panel_top.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_DetectionFail.SuspendLayout();
            this.panel_MicAndLouads.SuspendLayout();
            this.panel_Video.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.panel_top.Controls.Add(this.btn_close);
            this.panel_top.Controls.Add(this.lbl_title);
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(500, 40);
            this.panel_top.TabIndex = 74;
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(460, 0);
            this.btn_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(40, 40);
            this.btn_close.TabIndex = 44;
            this.btn_close.TabStop = false;
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btn_DeteFailExitClass_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(12, 10);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(150, 20);
            this.lbl_title.TabIndex = 42;
            this.lbl_title.Text = "课前设备检测";
            // 
            // pB_updating
            // 
            this.pB_updating.Back = null;
            this.pB_updating.BackColor = System.Drawing.Color.Transparent;
            this.pB_updating.BarBack = null;
            this.pB_updating.BarGlass = false;
            this.pB_updating.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pB_updating.ForeColor = System.Drawing.Color.Red;
            this.pB_updating.FormatString = "";
            this.pB_updating.Location = new System.Drawing.Point(30, 59);
            this.pB_updating.Name = "pB_updating";
            this.pB_updating.Radius = 10;
            this.pB_updating.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pB_updating.Size = new System.Drawing.Size(440, 11);
            this.pB_updating.TabIndex = 77;
            this.pB_updating.TrackBack = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pB_updating.TrackFore = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(193)))), ((int)(((byte)(125)))));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_DetectionFail);
            this.panel1.Controls.Add(this.panel_photoLou);
            this.panel1.Controls.Add(this.panel_photoMic);
            this.panel1.Controls.Add(this.panel_photoCam);
            this.panel1.Controls.Add(this.panel_photoNet);
            this.panel1.Controls.Add(this.panel_MicAndLouads);
            this.panel1.Controls.Add(this.panel_Video);
            this.panel1.Controls.Add(this.lbl_DetectSucceed);
            this.panel1.Controls.Add(this.lbl_Cameraing);
            this.panel1.Controls.Add(this.lbl_Microphoneing);
            this.panel1.Controls.Add(this.lbl_Loudspeaking);
            this.panel1.Controls.Add(this.lbl_Networking);
            this.panel1.Location = new System.Drawing.Point(20, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 396);
            this.panel1.TabIndex = 78;
            // 
            // panel_DetectionFail
            // 
            this.panel_DetectionFail.Controls.Add(this.btn_ignoreVideo);
            this.panel_DetectionFail.Controls.Add(this.btn_DeteFailExitClass);
            this.panel_DetectionFail.Controls.Add(this.lbl_na4);
            this.panel_DetectionFail.Controls.Add(this.lbl_na3);
            this.panel_DetectionFail.Controls.Add(this.lbl_na2);
            this.panel_DetectionFail.Controls.Add(this.lbl_AlertText);
            this.panel_DetectionFail.Controls.Add(this.lbl_na0);
            this.panel_DetectionFail.Controls.Add(this.lbl_na1);
            this.panel_DetectionFail.Location = new System.Drawing.Point(372, 278);
            this.panel_DetectionFail.Name = "panel_DetectionFail";
            this.panel_DetectionFail.Size = new System.Drawing.Size(351, 230);
            this.panel_DetectionFail.TabIndex = 90;
            // 
            // btn_ignoreVideo
            // 
            this.btn_ignoreVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ignoreVideo.BackColor = System.Drawing.Color.Transparent;
            this.btn_ignoreVideo.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_ignoreVideo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_ignoreVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_ignoreVideo.DownBack = null;
            this.btn_ignoreVideo.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_ignoreVideo.FadeGlow = false;
            this.btn_ignoreVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_ignoreVideo.GlowColor = System.Drawing.Color.Transparent;
            this.btn_ignoreVideo.InnerBorderColor = System.Drawing.Color.White;
            this.btn_ignoreVideo.IsDrawGlass = false;
            this.btn_ignoreVideo.Location = new System.Drawing.Point(186, 172);
            this.btn_ignoreVideo.MouseBack = null;
            this.btn_ignoreVideo.MouseBaseColor = System.Drawing.Color.White;
            this.btn_ignoreVideo.Name = "btn_ignoreVideo";
            this.btn_ignoreVideo.NormlBack = null;
            this.btn_ignoreVideo.Radius = 30;
            this.btn_ignoreVideo.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_ignoreVideo.Size = new System.Drawing.Size(115, 32);
            this.btn_ignoreVideo.TabIndex = 87;
            this.btn_ignoreVideo.Text = "跳过";
            this.btn_ignoreVideo.UseVisualStyleBackColor = false;
            this.btn_ignoreVideo.Click += new System.EventHandler(this.btn_ignoreVideo_Click);
            // 
            // btn_DeteFailExitClass
            // 
            this.btn_DeteFailExitClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DeteFailExitClass.BackColor = System.Drawing.Color.Transparent;
            this.btn_DeteFailExitClass.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_DeteFailExitClass.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_DeteFailExitClass.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_DeteFailExitClass.DownBack = null;
            this.btn_DeteFailExitClass.FadeGlow = false;
            this.btn_DeteFailExitClass.ForeColor = System.Drawing.Color.White;
            this.btn_DeteFailExitClass.GlowColor = System.Drawing.Color.Transparent;
            this.btn_DeteFailExitClass.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_DeteFailExitClass.IsDrawGlass = false;
            this.btn_DeteFailExitClass.Location = new System.Drawing.Point(27, 172);
            this.btn_DeteFailExitClass.MouseBack = null;
            this.btn_DeteFailExitClass.Name = "btn_DeteFailExitClass";
            this.btn_DeteFailExitClass.NormlBack = null;
            this.btn_DeteFailExitClass.Radius = 30;
            this.btn_DeteFailExitClass.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_DeteFailExitClass.Size = new System.Drawing.Size(115, 32);
            this.btn_DeteFailExitClass.TabIndex = 41;
            this.btn_DeteFailExitClass.Text = "退出课堂";
            this.btn_DeteFailExitClass.UseVisualStyleBackColor = false;
            this.btn_DeteFailExitClass.Click += new System.EventHandler(this.btn_DeteFailExitClass_Click);
            // 
            // lbl_na4
            // 
            this.lbl_na4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na4.Location = new System.Drawing.Point(27, 125);
            this.lbl_na4.Name = "lbl_na4";
            this.lbl_na4.Size = new System.Drawing.Size(297, 44);
            this.lbl_na4.TabIndex = 77;
            this.lbl_na4.Text = "4. 查看身边家人朋友网络状况";
            // 
            // lbl_na3
            // 
            this.lbl_na3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na3.Location = new System.Drawing.Point(27, 106);
            this.lbl_na3.Name = "lbl_na3";
            this.lbl_na3.Size = new System.Drawing.Size(297, 38);
            this.lbl_na3.TabIndex = 76;
            this.lbl_na3.Text = "3. 重启路由器";
            // 
            // lbl_na2
            // 
            this.lbl_na2.AutoSize = true;
            this.lbl_na2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na2.Location = new System.Drawing.Point(27, 87);
            this.lbl_na2.Name = "lbl_na2";
            this.lbl_na2.Size = new System.Drawing.Size(274, 17);
            this.lbl_na2.TabIndex = 75;
            this.lbl_na2.Text = "2. 确认自己或家人没有下载、看视频等占网速行为";
            // 
            // lbl_AlertText
            // 
            this.lbl_AlertText.AutoSize = true;
            this.lbl_AlertText.Font = new System.Drawing.Font("Microsoft YaHei UI", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_AlertText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.lbl_AlertText.Location = new System.Drawing.Point(35, 16);
            this.lbl_AlertText.Name = "lbl_AlertText";
            this.lbl_AlertText.Size = new System.Drawing.Size(88, 25);
            this.lbl_AlertText.TabIndex = 86;
            this.lbl_AlertText.Text = "检测失败";
            // 
            // lbl_na0
            // 
            this.lbl_na0.AutoSize = true;
            this.lbl_na0.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na0.Location = new System.Drawing.Point(27, 46);
            this.lbl_na0.Name = "lbl_na0";
            this.lbl_na0.Size = new System.Drawing.Size(122, 21);
            this.lbl_na0.TabIndex = 74;
            this.lbl_na0.Text = "尝试解决办法：";
            // 
            // lbl_na1
            // 
            this.lbl_na1.AutoSize = true;
            this.lbl_na1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_na1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_na1.Location = new System.Drawing.Point(27, 68);
            this.lbl_na1.Name = "lbl_na1";
            this.lbl_na1.Size = new System.Drawing.Size(142, 17);
            this.lbl_na1.TabIndex = 74;
            this.lbl_na1.Text = "1. 选择离路由器近的区域";
            // 
            // panel_photoLou
            // 
            this.panel_photoLou.BackColor = System.Drawing.Color.Transparent;
            this.panel_photoLou.BackgroundImage = global::YxFudao_PC.Properties.Resources.已提交;
            this.panel_photoLou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_photoLou.Location = new System.Drawing.Point(169, 36);
            this.panel_photoLou.Name = "panel_photoLou";
            this.panel_photoLou.Size = new System.Drawing.Size(16, 16);
            this.panel_photoLou.TabIndex = 89;
            // 
            // panel_photoMic
            // 
            this.panel_photoMic.BackColor = System.Drawing.Color.Transparent;
            this.panel_photoMic.BackgroundImage = global::YxFudao_PC.Properties.Resources.已提交;
            this.panel_photoMic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_photoMic.Location = new System.Drawing.Point(169, 55);
            this.panel_photoMic.Name = "panel_photoMic";
            this.panel_photoMic.Size = new System.Drawing.Size(16, 16);
            this.panel_photoMic.TabIndex = 89;
            // 
            // panel_photoCam
            // 
            this.panel_photoCam.BackColor = System.Drawing.Color.Transparent;
            this.panel_photoCam.BackgroundImage = global::YxFudao_PC.Properties.Resources.已提交;
            this.panel_photoCam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_photoCam.Location = new System.Drawing.Point(169, 74);
            this.panel_photoCam.Name = "panel_photoCam";
            this.panel_photoCam.Size = new System.Drawing.Size(16, 16);
            this.panel_photoCam.TabIndex = 89;
            // 
            // panel_photoNet
            // 
            this.panel_photoNet.BackColor = System.Drawing.Color.Transparent;
            this.panel_photoNet.BackgroundImage = global::YxFudao_PC.Properties.Resources.已提交;
            this.panel_photoNet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_photoNet.Location = new System.Drawing.Point(169, 17);
            this.panel_photoNet.Name = "panel_photoNet";
            this.panel_photoNet.Size = new System.Drawing.Size(16, 16);
            this.panel_photoNet.TabIndex = 89;
            // 
            // panel_MicAndLouads
            // 
            this.panel_MicAndLouads.Controls.Add(this.soundProgressBar);
            this.panel_MicAndLouads.Controls.Add(this.btn_NoListen);
            this.panel_MicAndLouads.Controls.Add(this.lbl_MicLoudText);
            this.panel_MicAndLouads.Controls.Add(this.btn_YesListen);
            this.panel_MicAndLouads.Location = new System.Drawing.Point(17, 133);
            this.panel_MicAndLouads.Name = "panel_MicAndLouads";
            this.panel_MicAndLouads.Size = new System.Drawing.Size(298, 198);
            this.panel_MicAndLouads.TabIndex = 81;
            // 
            // soundProgressBar
            // 
            this.soundProgressBar.BackColor = System.Drawing.Color.White;
            this.soundProgressBar.Location = new System.Drawing.Point(54, 19);
            this.soundProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.soundProgressBar.Name = "soundProgressBar";
            this.soundProgressBar.Size = new System.Drawing.Size(181, 48);
            this.soundProgressBar.TabIndex = 42;
            // 
            // btn_NoListen
            // 
            this.btn_NoListen.BackColor = System.Drawing.Color.Transparent;
            this.btn_NoListen.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_NoListen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_NoListen.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_NoListen.DownBack = null;
            this.btn_NoListen.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_NoListen.FadeGlow = false;
            this.btn_NoListen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_NoListen.GlowColor = System.Drawing.Color.Transparent;
            this.btn_NoListen.InnerBorderColor = System.Drawing.Color.White;
            this.btn_NoListen.IsDrawGlass = false;
            this.btn_NoListen.Location = new System.Drawing.Point(168, 135);
            this.btn_NoListen.MouseBack = null;
            this.btn_NoListen.MouseBaseColor = System.Drawing.Color.White;
            this.btn_NoListen.Name = "btn_NoListen";
            this.btn_NoListen.NormlBack = null;
            this.btn_NoListen.Radius = 16;
            this.btn_NoListen.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_NoListen.Size = new System.Drawing.Size(115, 32);
            this.btn_NoListen.TabIndex = 41;
            this.btn_NoListen.Text = "听不见";
            this.btn_NoListen.UseVisualStyleBackColor = false;
            this.btn_NoListen.Click += new System.EventHandler(this.btn_NoListen_Click);
            // 
            // lbl_MicLoudText
            // 
            this.lbl_MicLoudText.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_MicLoudText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_MicLoudText.Location = new System.Drawing.Point(23, 89);
            this.lbl_MicLoudText.Name = "lbl_MicLoudText";
            this.lbl_MicLoudText.Size = new System.Drawing.Size(270, 43);
            this.lbl_MicLoudText.TabIndex = 75;
            this.lbl_MicLoudText.Text = "请对准麦克风说话，能否听见你的声音";
            // 
            // btn_YesListen
            // 
            this.btn_YesListen.BackColor = System.Drawing.Color.Transparent;
            this.btn_YesListen.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesListen.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesListen.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_YesListen.DownBack = null;
            this.btn_YesListen.FadeGlow = false;
            this.btn_YesListen.ForeColor = System.Drawing.Color.White;
            this.btn_YesListen.GlowColor = System.Drawing.Color.Transparent;
            this.btn_YesListen.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesListen.IsDrawGlass = false;
            this.btn_YesListen.Location = new System.Drawing.Point(13, 135);
            this.btn_YesListen.MouseBack = null;
            this.btn_YesListen.Name = "btn_YesListen";
            this.btn_YesListen.NormlBack = null;
            this.btn_YesListen.Radius = 16;
            this.btn_YesListen.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_YesListen.Size = new System.Drawing.Size(115, 32);
            this.btn_YesListen.TabIndex = 41;
            this.btn_YesListen.Text = "能听见";
            this.btn_YesListen.UseVisualStyleBackColor = false;
            this.btn_YesListen.Click += new System.EventHandler(this.btn_YesListen_Click);
            // 
            // panel_Video
            // 
            this.panel_Video.Controls.Add(this.lbl_Video);
            this.panel_Video.Controls.Add(this.pl_Video);
            this.panel_Video.Controls.Add(this.btn_NoSee);
            this.panel_Video.Controls.Add(this.btn_YesSee);
            this.panel_Video.Location = new System.Drawing.Point(396, 0);
            this.panel_Video.Name = "panel_Video";
            this.panel_Video.Size = new System.Drawing.Size(288, 245);
            this.panel_Video.TabIndex = 82;
            // 
            // lbl_Video
            // 
            this.lbl_Video.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Video.AutoSize = true;
            this.lbl_Video.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Video.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Video.Location = new System.Drawing.Point(51, 167);
            this.lbl_Video.Name = "lbl_Video";
            this.lbl_Video.Size = new System.Drawing.Size(191, 19);
            this.lbl_Video.TabIndex = 75;
            this.lbl_Video.Text = "能否看见摄像头所对准的画面";
            // 
            // pl_Video
            // 
            this.pl_Video.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Video.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.pl_Video.Location = new System.Drawing.Point(0, 0);
            this.pl_Video.Name = "pl_Video";
            this.pl_Video.Size = new System.Drawing.Size(288, 162);
            this.pl_Video.TabIndex = 76;
            // 
            // btn_NoSee
            // 
            this.btn_NoSee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_NoSee.BackColor = System.Drawing.Color.Transparent;
            this.btn_NoSee.BaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_NoSee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_NoSee.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_NoSee.DownBack = null;
            this.btn_NoSee.DownBaseColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn_NoSee.FadeGlow = false;
            this.btn_NoSee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_NoSee.GlowColor = System.Drawing.Color.Transparent;
            this.btn_NoSee.InnerBorderColor = System.Drawing.Color.White;
            this.btn_NoSee.IsDrawGlass = false;
            this.btn_NoSee.Location = new System.Drawing.Point(168, 197);
            this.btn_NoSee.MouseBack = null;
            this.btn_NoSee.MouseBaseColor = System.Drawing.Color.White;
            this.btn_NoSee.Name = "btn_NoSee";
            this.btn_NoSee.NormlBack = null;
            this.btn_NoSee.Radius = 30;
            this.btn_NoSee.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_NoSee.Size = new System.Drawing.Size(115, 32);
            this.btn_NoSee.TabIndex = 41;
            this.btn_NoSee.Text = "看不见";
            this.btn_NoSee.UseVisualStyleBackColor = false;
            this.btn_NoSee.Click += new System.EventHandler(this.btn_NoListen_Click);
            // 
            // btn_YesSee
            // 
            this.btn_YesSee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_YesSee.BackColor = System.Drawing.Color.Transparent;
            this.btn_YesSee.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesSee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesSee.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_YesSee.DownBack = null;
            this.btn_YesSee.FadeGlow = false;
            this.btn_YesSee.ForeColor = System.Drawing.Color.White;
            this.btn_YesSee.GlowColor = System.Drawing.Color.Transparent;
            this.btn_YesSee.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_YesSee.IsDrawGlass = false;
            this.btn_YesSee.Location = new System.Drawing.Point(13, 197);
            this.btn_YesSee.MouseBack = null;
            this.btn_YesSee.Name = "btn_YesSee";
            this.btn_YesSee.NormlBack = null;
            this.btn_YesSee.Radius = 30;
            this.btn_YesSee.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_YesSee.Size = new System.Drawing.Size(115, 32);
            this.btn_YesSee.TabIndex = 41;
            this.btn_YesSee.Text = "能看见";
            this.btn_YesSee.UseVisualStyleBackColor = false;
            this.btn_YesSee.Click += new System.EventHandler(this.btn_YesListen_Click);
            // 
            // lbl_DetectSucceed
            // 
            this.lbl_DetectSucceed.AutoSize = true;
            this.lbl_DetectSucceed.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DetectSucceed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_DetectSucceed.Location = new System.Drawing.Point(13, 105);
            this.lbl_DetectSucceed.Name = "lbl_DetectSucceed";
            this.lbl_DetectSucceed.Size = new System.Drawing.Size(164, 17);
            this.lbl_DetectSucceed.TabIndex = 87;
            this.lbl_DetectSucceed.Text = "设备检测成功，正在进入课堂";
            // 
            // lbl_Cameraing
            // 
            this.lbl_Cameraing.AutoSize = true;
            this.lbl_Cameraing.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Cameraing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Cameraing.Location = new System.Drawing.Point(13, 71);
            this.lbl_Cameraing.Name = "lbl_Cameraing";
            this.lbl_Cameraing.Size = new System.Drawing.Size(120, 17);
            this.lbl_Cameraing.TabIndex = 87;
            this.lbl_Cameraing.Text = "4、正在检测摄像头...";
            // 
            // lbl_Microphoneing
            // 
            this.lbl_Microphoneing.AutoSize = true;
            this.lbl_Microphoneing.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Microphoneing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Microphoneing.Location = new System.Drawing.Point(13, 52);
            this.lbl_Microphoneing.Name = "lbl_Microphoneing";
            this.lbl_Microphoneing.Size = new System.Drawing.Size(120, 17);
            this.lbl_Microphoneing.TabIndex = 87;
            this.lbl_Microphoneing.Text = "3、正在检测麦克风...";
            // 
            // lbl_Loudspeaking
            // 
            this.lbl_Loudspeaking.AutoSize = true;
            this.lbl_Loudspeaking.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Loudspeaking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Loudspeaking.Location = new System.Drawing.Point(13, 33);
            this.lbl_Loudspeaking.Name = "lbl_Loudspeaking";
            this.lbl_Loudspeaking.Size = new System.Drawing.Size(120, 17);
            this.lbl_Loudspeaking.TabIndex = 87;
            this.lbl_Loudspeaking.Text = "2、正在检测扬声器...";
            // 
            // lbl_Networking
            // 
            this.lbl_Networking.AutoSize = true;
            this.lbl_Networking.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Networking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_Networking.Location = new System.Drawing.Point(13, 14);
            this.lbl_Networking.Name = "lbl_Networking";
            this.lbl_Networking.Size = new System.Drawing.Size(108, 17);
            this.lbl_Networking.TabIndex = 87;
            this.lbl_Networking.Text = "1、正在检测网络...";
            // 
            // btn_Skip
            // 
            this.btn_Skip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Skip.BackColor = System.Drawing.Color.Transparent;
            this.btn_Skip.BaseColor = System.Drawing.Color.White;
            this.btn_Skip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_Skip.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Skip.DownBack = null;
            this.btn_Skip.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_Skip.FadeGlow = false;
            this.btn_Skip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Skip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_Skip.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Skip.InnerBorderColor = System.Drawing.Color.White;
            this.btn_Skip.IsDrawGlass = false;
            this.btn_Skip.Location = new System.Drawing.Point(364, 448);
            this.btn_Skip.MouseBack = null;
            this.btn_Skip.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_Skip.Name = "btn_Skip";
            this.btn_Skip.NormlBack = null;
            this.btn_Skip.Radius = 4;
            this.btn_Skip.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Skip.Size = new System.Drawing.Size(116, 32);
            this.btn_Skip.TabIndex = 80;
            this.btn_Skip.Text = "跳过检测";
            this.btn_Skip.UseVisualStyleBackColor = false;
            this.btn_Skip.Click += new System.EventHandler(this.btn_Skip_Click);
            // 
            // BeforeClassDetection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Skip);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pB_updating);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BeforeClassDetection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.BeforeClassDetection_Load);
            this.panel_top.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_DetectionFail.ResumeLayout(false);
            this.panel_DetectionFail.PerformLayout();
            this.panel_MicAndLouads.ResumeLayout(false);
            this.panel_Video.ResumeLayout(false);
            this.panel_Video.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
