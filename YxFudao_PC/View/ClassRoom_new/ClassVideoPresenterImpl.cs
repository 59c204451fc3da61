/*
 * Presents classroom video for a class session. It hands the view's three canvases to the
 * session's video module and asks a web API whether the current teacher or student may open video.
 * It also tracks local, remote and third-party video flags to decide whether the video form is
 * shown. Each Update*VideoStatus method opens the video module the first time a flag turns true,
 * then hides the form when all flags are false, or shows it when any flag is true and the main
 * form is not minimized. SetClassVideoView must run before any status update because those call
 * into the view, and InitVideoHintConfig sets the user type, user id and ini cache that the auth
 * and hint methods read.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using TalveLix.Cache;
using TalveLix.Log;
using FenvaTix.Core.Classroom;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
    class ClassVideoPresenterImpl : ClassVideoPresenter
    {
        private ClassSession classSession = null;

        private ClassVideoView videoView = null;

        private bool isRemoteEnableVideo = false;

        private bool isLocalEnableVideo = false;

        private bool isOtherEnableVideo = false;

        /// <summary>
        /// Set only by OpenVideo and not cleared by CloseVideo; it guards the automatic Open calls
        /// in OpenLocalVideo and the status updates so they fire only while it is still false.
        /// </summary>
        private bool isVideoEnabled = false;

        /// <summary>
        /// Kept by OnVideoParentFormResize; while true, the status updates never show the video
        /// form.
        /// </summary>
        private bool isCurMainFormMinmized = false;

        private string configPath;

        private UserType userType;

        private string userId;

        private string peerId;

        /// <summary>
        /// Ini-backed key/value store created by InitVideoHintConfig; it stays null until that
        /// call.
        /// </summary>
        private Kernel32KVCache videoHintConfig;

        public ClassVideoPresenterImpl(ClassSession classSession)
        {
            this.classSession = classSession;
        }
        /// <summary>
        /// Binds the view's local, remote and third-party canvases to the session's video module so
        /// each stream renders into its own surface.
        /// </summary>
        public void SetClassVideoView(ClassVideoView view)
        {
            videoView = view;

            var localVideoCanvas = view.GetClassVideoLoacalCanvas();
            var remoteVideoCanvas = view.GetClassVideoRemoteCanvas();
            var otherVideoCanvas = view.GetCLassVideoOtherCanvas();

            classSession.Video().SetupLocalVideo(localVideoCanvas);
            classSession.Video().SetupRemoteVideo(remoteVideoCanvas);
            classSession.Video().SetupOtherVideo(otherVideoCanvas);

            YxLogger.Info(string.Format("【ClassVideo】设置本端远端视频句柄"));


        }

        /// <summary>
        /// Teachers are queried by Global.g_userId and everyone else by Global.g_peerId, not by the
        /// ids stored in InitVideoHintConfig. Any non-success code or null payload sets e.Result to
        /// null.
        /// </summary>
        public void GetVideoAuth(Action openVideoAction, Action notOpenVideoAction,Action showVideoHintAction)
        {


            var bgw = new BackgroundWorker();
            bgw.DoWork += (s, e) =>
            {
                if (userType == UserType.teacher)
                {
                    HttpResponseResult result = TeacherFlatApi.GetTeacherVideoAuthority(Global.g_userId);
                    if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                    {
                        TeacherVideoAuthority data = ((TeacherVideoAuthority)result.finaleObj);
                        e.Result = data  ;
                    }
                    else
                    {
                        e.Result = null;
                    }

                }
                else
                {
                    HttpResponseResult result = FudaoBeApi.GetStudentVideoAuthority(Global.g_peerId);
                    if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                    {
                        StudentVideoAuthority data = ((StudentVideoAuthority)result.finaleObj);
                        e.Result = data;
                    }
                    else
                    {
                        e.Result = null;
                    }

                }

            };
            // With a WinForms synchronization context, BackgroundWorker raises this on the thread
            // that started the worker, so the callbacks can touch UI.
            bgw.RunWorkerCompleted += (s, e) =>
            {
                var hasAuth = false ;
                var isOpenVideo = false ;
                // Only the student response carries isPopWindow; teachers keep it false and go
                // through the ini hint check instead.
                var isPopWindow = false;
                if (userType == UserType.teacher && e.Result != null)
                {
                    TeacherVideoAuthority data = ((TeacherVideoAuthority)e.Result);
                    isOpenVideo = data.isOpenVideo;
                    hasAuth = data.hasAuth;
               
                }
                else if (userType != UserType.teacher && e.Result != null)
                {
                    StudentVideoAuthority data = ((StudentVideoAuthority)e.Result);
                    isOpenVideo = data.isOpenVideo;
                    hasAuth = data.hasAuth;
                    isPopWindow = data.isPopWindow;
                }
                YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.ClassRoom, true), string.Format("video auth api - isOpenVideo = {0}, hasAuth = {1}", isOpenVideo, hasAuth));
                // Both flags must be true. A null result leaves both false, so a failed request
                // takes the not-open path and logs the failure event. For example, hasAuth true
                // with isOpenVideo false also lands here.
                if (hasAuth && isOpenVideo)
                {
                    openVideoAction();
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Performance, TalveLix.Log.StaticsEvent.HFS_BTN_OPEN_VIDEO_SUC.ToString(), "course", Global.g_sessionId);
                }
                else
                {
                    notOpenVideoAction();
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Performance, TalveLix.Log.StaticsEvent.HFS_BTN_OPEN_VIDEO_FAIL.ToString(), "course", Global.g_sessionId);
                }

                // A teacher sees the hint only after video is opened, and only if the ini says it
                // was not seen yet. A non-teacher sees it whenever the server sets isPopWindow,
                // whatever the auth.
                if (userType == UserType.teacher && hasAuth == true && isOpenVideo)
                {
                    CheckVideoHintConifg(showVideoHintAction);
                }
                else if (!(userType == UserType.teacher) && isPopWindow)
                {
                    showVideoHintAction();
                }
             
            };
            bgw.RunWorkerAsync();
              
           }
        public void OpenVideo()
        {
            classSession.Video().Open();
            isVideoEnabled = true;
            YxLogger.Info(string.Format("【ClassVideo】本方开启视频"));
        }

        /// <summary>
        /// Leaves isVideoEnabled true, so later status updates will not call Open again on their
        /// own.
        /// </summary>
        public void CloseVideo()
        {
            classSession.Video().Close();
            YxLogger.Info(string.Format("【ClassVideo】本方关闭视频"));
        }

        /// <summary>
        /// Opens the module on first use, then unmutes the local stream. CloseLocalVideo only
        /// mutes, so the module stays open.
        /// </summary>
        public void OpenLocalVideo()
        {
            if (!isVideoEnabled)
            {
                OpenVideo();
            }
            classSession.Video().Mute(false);
        }

        public void CloseLocalVideo()
        {
            classSession.Video().Mute(true);
        }

        /// <summary>
        /// Returns the flag last passed to UpdateLocalVideoStatus, not the mute state set by
        /// Open/CloseLocalVideo.
        /// </summary>
        public bool GetLocalVideoStatus()
        {
            return isLocalEnableVideo;
        }

        public bool GetOtherVideoStatus()
        {
            return isOtherEnableVideo;
        }

        /// <summary>
        /// Example: local and other are false and remote turns true, so Open runs if needed and the
        /// form shows unless minimized. If remote then turns false, all three are false and the
        /// form is hidden.
        /// </summary>
        public void UpdateRemoteVideoStatus(bool isRemoteEnableVideo)
        {
            this.isRemoteEnableVideo = isRemoteEnableVideo;

            YxLogger.Info(string.Format("【ClassVideo】远端开启视频:{0}", isRemoteEnableVideo));

            videoView.UpdateRemoteVideoStatus(isRemoteEnableVideo);
            if (!isVideoEnabled && isRemoteEnableVideo)
            {
                OpenVideo();
            }

            if (!((isLocalEnableVideo || this.isRemoteEnableVideo) || this.isOtherEnableVideo))
            {

                videoView.ShowVideoForm(false);
                YxLogger.Info(string.Format("【ClassVideo】隐藏所有视频画面"));
            }
            else
            {
                if (!isCurMainFormMinmized)
                {
                    videoView.ShowVideoForm(true);
                } 
                YxLogger.Info(string.Format("【ClassVideo】开启上次视频画面"));
            }
        }

        /// <summary>
        /// Unlike the third-party update, repeated values are not skipped, so the view, log and
        /// form visibility are refreshed on every call.
        /// </summary>
        public void UpdateLocalVideoStatus(bool isLocalEnableVideo)
        {
            this.isLocalEnableVideo = isLocalEnableVideo;

            YxLogger.Info(string.Format("【ClassVideo】本方开启视频:{0}", isLocalEnableVideo));

            videoView.UpdateLocalVideoStatus(isLocalEnableVideo);
            if (!isVideoEnabled && isLocalEnableVideo)
            {
                OpenVideo();
            }

            if (!((this.isLocalEnableVideo || isRemoteEnableVideo) || this.isOtherEnableVideo))
            {
                videoView.ShowVideoForm(false);
                YxLogger.Info(string.Format("【ClassVideo】隐藏所有视频画面"));
            }
            else
            {
                if (!isCurMainFormMinmized)
                {
                    videoView.ShowVideoForm(true);
                }
                YxLogger.Info(string.Format("【ClassVideo】开启上次视频画面"));
            }
        }

        public void UpdateOtherVideoStatus(bool isOtherEnableVideo)
        {
            // A duplicate value returns at once, leaving view, module and form untouched.
            if (this.isOtherEnableVideo == isOtherEnableVideo)
            {
                return;
            }

            this.isOtherEnableVideo = isOtherEnableVideo;
            YxLogger.Info(string.Format("【ClassVideo】第三方开启视频:{0}", isOtherEnableVideo));

            videoView.UpdateOtherVideoStatus(isOtherEnableVideo);
            if (!isVideoEnabled && isOtherEnableVideo)
            {
                OpenVideo();
            }

            if (!((isLocalEnableVideo || isRemoteEnableVideo) || this.isOtherEnableVideo))
            {

                videoView.ShowVideoForm(false);
                YxLogger.Info(string.Format("【ClassVideo】隐藏所有视频画面"));
            }
            else
            {
                if (!isCurMainFormMinmized)
                {
                    videoView.ShowVideoForm(true);
                }
                YxLogger.Info(string.Format("【ClassVideo】开启上次视频画面"));
            }
        }

        /// <summary>
        /// Only logs which canvas was switched to; no state or module call changes.
        /// </summary>
        public void UpdateVideoCanvasStatus(bool isRemoteVideoCanvas)
        {
            if (isRemoteVideoCanvas)
            {
                YxLogger.Info(string.Format("【ClassVideo】切换远端视频画面"));
            }
            else
            {
                YxLogger.Info(string.Format("【ClassVideo】切换本地视频画面"));
            }
        }

        public void MuteRemoteVideoStream(bool isMute)
        {
            classSession.Video().MuteRemote(isMute);
            YxLogger.Info(string.Format("【ClassVideo】本方收起视频:{0}", isMute));
        }

        /// <summary>
        /// Clears the core module's remote flags; this class's own three flags keep their values.
        /// </summary>
        public void Reset()
        {
            classSession.Video().Reset();
            YxLogger.Info(string.Format("【ClassVideo】重置core层video模块远端状态标志位"));
        }

        public void ResetOther()
        {
            classSession.Video().ResetOther();
            YxLogger.Info(string.Format("【ClassVideo】重置core层video模块第三方状态标志位"));
        }

        /// <summary>
        /// Minimizing only records the state. Restoring shows the form again if any of the three
        /// flags is on.
        /// </summary>
        public void OnVideoParentFormResize(bool isMinize)
        {
            if (isMinize)
            {
                isCurMainFormMinmized = true;
            }
            else
            {
                isCurMainFormMinmized = false;

                if (isLocalEnableVideo || isRemoteEnableVideo || isOtherEnableVideo)
                {
                    videoView.ShowVideoForm(true);
                }
            }
        }

        public void InitVideoHintConfig(string basePath ,UserType userType,string userId,string peerId) {
            // For example, basePath "cfg" gives "cfg\\videoHintConfig.ini".
            this.configPath = basePath + "\\videoHintConfig.ini";
            this.userType = userType;
            this.userId = userId;
            this.peerId = peerId;
            videoHintConfig = new Kernel32KVCache(configPath);
        }


        /// <summary>
        /// Runs on the thread pool, so showVideoHintAction is invoked off the UI thread. For a
        /// teacher with userId "42", the key is "Teacher_42"; a missing key reads as false, which
        /// means not seen yet, so the hint is shown. For non-teachers isFirst stays true and
        /// nothing is shown.
        /// </summary>
        public void CheckVideoHintConifg(Action showVideoHintAction)
        {

            Task.Run(() =>
                {
                    bool isFirst = true;
                    if (userType == UserType.teacher)
                    {
                        string id = "Teacher_" + userId;

                        isFirst = videoHintConfig.GetBool(id, false);
                    }
                    if (isFirst == false)
                    {

                        showVideoHintAction();
                    }
                    
                    
                });
        }
        /// <summary>
        /// Writes true under the teacher's key so later checks skip the hint; non-teachers write
        /// nothing.
        /// </summary>
        public void UpdateVideoHintConfig()
        {
            Task.Run(() =>
                {
                    if (userType == UserType.teacher)
                    {
                        string id = "Teacher_" + userId;
                        videoHintConfig.PutBool(id, true);
                    }
                });
        }
    }
}
