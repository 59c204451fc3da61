/*
 * Connects a classroom video view to the session's video module and keeps track of which parties
 * currently show video. SetClassVideoView hands the view's three canvases to the session video.
 * The three Update*VideoStatus methods record local, remote and third-party flags, open the video
 * module the first time one of them turns on, and show or hide the video form. GetVideoAuth
 * fetches video authority in the background and picks which caller-supplied action to run. A
 * per-teacher flag in an ini file records whether the video hint has been shown, and
 * InitVideoHintConfig must run first because it sets userType, userId and that store.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using YxFudao_PC.View;
using System.Windows.Forms;
using TalveLix.Cache;
using TalveLix.Log;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using DSAPI;
using KS3;
using FenvaTix.Core.Classroom;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    class ClassVideoPresenterImpl: ClassVideoPresenter
    {
        private ClassSession classSession;
        private ClassVideoView videoView;
        private string configPath;
        private UserType userType;
        private string userId;
        private string peerId;
        /// <summary>
        /// Created in InitVideoHintConfig and null until then, so the teacher branches of
        /// CheckVideoHintConifg and UpdateVideoHintConfig depend on that call having run.
        /// </summary>
        private Kernel32KVCache videoHintConfig;
        /// <summary>
        /// The visibility rule in every status method is that the video form is shown when at least
        /// one of these three flags is true and the main form is not minimized, and hidden when all
        /// three are false.
        /// </summary>
        private bool isRemoteEnableVideo = false;
        private bool isLocalEnableVideo = false;
        private bool isOtherEnableVideo = false;

        /// <summary>
        /// Set to true only by OpenVideo and checked before the status methods and OpenLocalVideo
        /// call it, so the module is opened on first need rather than on every update.
        /// </summary>
        private bool isVideoEnabled = false;
        /// <summary>
        /// Kept by OnVideoParentFormResize. While it is true, status updates can still hide the
        /// form but never show it.
        /// </summary>
        private bool isCurMainFormMinmized = false;

        public ClassVideoPresenterImpl(ClassSession classSession)
        {
            this.classSession = classSession;
        }

        public void SetClassVideoView(ClassVideoView view)
        {
            this.videoView = view;

            // These three canvases must be set before any status update, because those updates
            // call back into videoView.
            Control localHandle = view.GetClassVideoLoacalCanvas();
            Control remoteHandle = view.GetClassVideoRemoteCanvas();
            Control otherHandle = view.GetCLassVideoOtherCanvas();
            classSession.Video().SetupLocalVideo(localHandle);
            classSession.Video().SetupRemoteVideo(remoteHandle);
            classSession.Video().SetupOtherVideo(otherHandle);
            YxLogger.Info(String.Format("【ClassVideo】设置本端远端视频句柄"));
        }
        
        public void GetVideoAuth(Action openVideoAction, Action notOpenVideoAction, 
            Action showVideoHintAction)
        {
            // DoWork runs on a pool thread. RunWorkerCompleted is raised back on the calling
            // thread when that thread has a WinForms synchronization context, so the three actions
            // run there.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (object s, DoWorkEventArgs e) =>
            {
                // Until InitVideoHintConfig sets userType it holds the enum's default value.
                // Teachers are queried by Global.g_userId and everyone else by Global.g_peerId.
                if (userType == UserType.teacher)
                {
                    HttpResponseResult hrr = TeacherFlatApi.GetTeacherVideoAuthority(Global.g_userId);
                    if (hrr.CurrentErrorType == 0 && hrr.finaleObj != null)
                    {
                        TeacherVideoAuthority tva = (TeacherVideoAuthority)hrr.finaleObj;
                        e.Result = tva;
                    }
                    else
                    {
                        // A failed request leaves the result null, which the completion handler
                        // treats as no authority.
                        e.Result = null;
                    }
                }
                else
                {
                    HttpResponseResult hrr = FudaoBeApi.GetStudentVideoAuthority(Global.g_peerId);
                    if (hrr.CurrentErrorType == 0 && hrr.finaleObj != null)
                    {
                        StudentVideoAuthority sva = (StudentVideoAuthority)hrr.finaleObj;
                        e.Result = sva;
                    }
                    else
                    {
                        e.Result = null;
                    }
                }
            };
            bgw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs e) => 
            {
                // With a null result all three stay false, so notOpenVideoAction runs and no hint
                // is shown.
                bool isOpenVideo = false, hasAuth = false, isPopWindow = false;
                if (userType == UserType.teacher && e.Result != null)
                {
                    TeacherVideoAuthority tva = (TeacherVideoAuthority)e.Result;
                    isOpenVideo = tva.isOpenVideo;
                    hasAuth = tva.hasAuth;
                }
                else if (userType != UserType.teacher && e.Result != null)
                {
                    StudentVideoAuthority sva = (StudentVideoAuthority)e.Result;
                    isOpenVideo = sva.isOpenVideo;
                    hasAuth = sva.hasAuth;
                    isPopWindow = sva.isPopWindow;
                }
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.ClassInfo, true), String.Format("video auth api - isOpenVideo = {0}, hasAuth = {1}", isOpenVideo, hasAuth));
                // Both flags must be true to open. For example, hasAuth = true with isOpenVideo =
                // false still runs notOpenVideoAction and logs the close statistic.
                if (hasAuth && isOpenVideo)
                {
                    openVideoAction.Invoke();
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Client, StaticsEvent.ClassVideoAuthOpen.ToString(), "course", Global.g_sessionId);
                }
                else
                {
                    notOpenVideoAction.Invoke();
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Client, StaticsEvent.ClassVideoAuthClose.ToString(), "course", Global.g_sessionId);
                }
                // A teacher's hint depends on video opening and is further filtered by the stored
                // flag. A student's hint follows isPopWindow alone, even when video stays closed.
                if (userType == UserType.teacher && hasAuth == true &&
                    isOpenVideo == true)
                {
                    this.CheckVideoHintConifg(showVideoHintAction);
                }
                else if (userType != UserType.teacher && isPopWindow == true)
                {
                    showVideoHintAction.Invoke();
                }
            };
            bgw.RunWorkerAsync();
            
        }
        
        public void OpenVideo()
        {
            // isVideoEnabled is set after Open returns, so if Open throws the flag stays false and
            // a later status update retries it.
            classSession.Video().Open();
            this.isVideoEnabled = true;
            YxLogger.Info(String.Format("【ClassVideo】本方开启视频"));
        }

        public void CloseVideo()
        {
            classSession.Video().Close();
            YxLogger.Info(String.Format("【ClassVideo】本方关闭视频"));
        }

        public void OpenLocalVideo()
        {
            if (!this.isVideoEnabled)
            {
                this.OpenVideo();
            }
            // Unmuting sends the local stream. CloseLocalVideo only mutes and leaves the module
            // open.
            classSession.Video().Mute(false);
        }

        public void CloseLocalVideo()
        {
            classSession.Video().Mute(true);
            
        }

        /// <summary>
        /// Returns the flag recorded by UpdateLocalVideoStatus, not a state read from the session.
        /// </summary>
        public bool GetLocalVideoStatus()
        {
            return this.isLocalEnableVideo;
        }

        public bool GetOtherVideoStatus()
        {
            return this.isOtherEnableVideo;
        }

        public void UpdateRemoteVideoStatus(bool isRemoteEnableVideo)
        {
            // The remote flag is stored before the visibility check below, so the check uses the
            // new value. For example, with local and other false, true shows the form (unless
            // minimized) and a later false hides it.
            this.isRemoteEnableVideo = isRemoteEnableVideo;
            YxLogger.Info(String.Format("【ClassVideo】远端开启视频:{0}", isRemoteEnableVideo));
            this.videoView.UpdateRemoteVideoStatus(isRemoteEnableVideo);
            if (!this.isVideoEnabled && isRemoteEnableVideo)
            {
                this.OpenVideo();
            }
            if (!isLocalEnableVideo && !this.isRemoteEnableVideo && !this.isOtherEnableVideo)
            {
                this.videoView.ShowVideoForm(false);
                YxLogger.Info(String.Format("【ClassVideo】隐藏所有视频画面"));
            }
            else
            {
                if (!this.isCurMainFormMinmized)
                {
                    this.videoView.ShowVideoForm(true);
                }
                YxLogger.Info(String.Format("【ClassVideo】开启上次视频画面"));
            }
        }

        /// <summary>
        /// This follows the same steps as the remote update and has no early return, so a repeated
        /// value still updates the view and re-evaluates visibility.
        /// </summary>
        public void UpdateLocalVideoStatus(bool isLocalEnableVideo)
        {
            this.isLocalEnableVideo = isLocalEnableVideo;
            YxLogger.Info(String.Format("【ClassVideo】本方开启视频:{0}", isLocalEnableVideo));
            this.videoView.UpdateLocalVideoStatus(isLocalEnableVideo);
            if (!this.isVideoEnabled && isLocalEnableVideo)
            {
                this.OpenVideo();
            }
            if (!this.isLocalEnableVideo && !this.isRemoteEnableVideo && !this.isOtherEnableVideo)
            {
                this.videoView.ShowVideoForm(false);
                YxLogger.Info(String.Format("【ClassVideo】隐藏所有视频画面"));
            }
            else
            {
                if (!this.isCurMainFormMinmized)
                {
                    this.videoView.ShowVideoForm(true);
                }
                YxLogger.Info(String.Format("【ClassVideo】开启上次视频画面"));
            }
        }

        public void UpdateOtherVideoStatus(bool isOtherEnableVideo)
        {
            // Unlike the local and remote updates, a value equal to the current one returns at
            // once, with no logging or view calls.
            if (this.isOtherEnableVideo == isOtherEnableVideo)
                return;
            this.isOtherEnableVideo = isOtherEnableVideo;
            YxLogger.Info(String.Format("【ClassVideo】第三方开启视频:{0}", isOtherEnableVideo));
            this.videoView.UpdateOtherVideoStatus(isOtherEnableVideo);
            if (!this.isVideoEnabled && isOtherEnableVideo)
            {
                this.OpenVideo();
            }
            if (!this.isLocalEnableVideo && !this.isRemoteEnableVideo && !this.isOtherEnableVideo)
            {
                this.videoView.ShowVideoForm(false);
                YxLogger.Info(String.Format("【ClassVideo】隐藏所有视频画面"));
            }
            else
            {
                if (!this.isCurMainFormMinmized)
                {
                    this.videoView.ShowVideoForm(true);
                }
                YxLogger.Info(String.Format("【ClassVideo】开启上次视频画面"));
            }
        }

        /// <summary>
        /// Only logs which canvas was switched to. No state or view changes happen here.
        /// </summary>
        public void UpdateVideoCanvasStatus(bool isRemoteVideoCanvas)
        {
            if (isRemoteVideoCanvas == true)
            {
                YxLogger.Info(String.Format("【ClassVideo】切换远端视频画面"));
            }
            else
            {
                YxLogger.Info(String.Format("【ClassVideo】切换本地视频画面"));
            }
        }
        
        public void MuteRemoteVideoStream(bool isMute)
        {
            // This mutes or unmutes incoming video at the session. The remote status flag and form
            // visibility are left as they are.
            classSession.Video().MuteRemote(isMute);
            YxLogger.Info(String.Format("【ClassVideo】本方收起视频:{0}", isMute));
        }

        public void Reset()
        {
            classSession.Video().Reset();
            YxLogger.Info(String.Format("【ClassVideo】重置core层video模块远端状态标志位"));
        }

        public void ResetOther()
        {
            classSession.Video().ResetOther();
            YxLogger.Info(String.Format("【ClassVideo】重置core层video模块第三方状态标志位"));
        }

        public void OnVideoParentFormResize(bool isMinize)
        {
            //课堂窗体缩放后，上课视频不随课堂窗体缩放
            if (isMinize)
            {
                this.isCurMainFormMinmized = true;
            }
            else
            {
                this.isCurMainFormMinmized = false;
                // On restore the form is shown again only if some party still has video. Any
                // exception from ShowVideoForm is swallowed, so a restore never throws here.
                if (this.isLocalEnableVideo || this.isRemoteEnableVideo || this.isOtherEnableVideo)
                {
                    try
                    {
                        this.videoView.ShowVideoForm(true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public void InitVideoHintConfig(string basePath, UserType userType, string userId,
            string peerId)
        {
            // The path is joined with a Windows backslash, so basePath is expected without a
            // trailing separator.
            this.configPath = basePath + "\\videoHintConfig.ini";
            this.userType = userType;
            this.userId = userId;
            this.peerId = peerId;
            this.videoHintConfig = new Kernel32KVCache(configPath);
        }

        public void CheckVideoHintConifg(Action showVideoHintAction)
        {
            Task.Run(() =>
            {
                // Starting at true means non-teachers never get the hint from this method. For
                // them only GetVideoAuth's isPopWindow path applies.
                bool hasPopped = true;
                if (this.userType == UserType.teacher)
                {
                    string key = String.Format("Teacher_{0}", this.userId);
                    // A missing key reads as false, so a teacher without an entry gets the hint.
                    // The action runs on a pool thread, not the UI thread.
                    hasPopped = this.videoHintConfig.GetBool(key, false);
                }
                if (!hasPopped)
                {
                    showVideoHintAction.Invoke();
                }
            });
        }

        public void UpdateVideoHintConfig()
        {
            Task.Run(()=>
            {
                if (this.userType == UserType.teacher)
                {
                    string key = String.Format("Teacher_{0}", this.userId);
                    // Writing true under the same Teacher_ key makes every later
                    // CheckVideoHintConifg skip the hint for this teacher. Nothing is written for
                    // other user types.
                    this.videoHintConfig.PutBool(key, true);
                }
            });
        }




    }
}
