/*
 * Declares the presenter half of a presenter and view pair for class video. SetClassVideoView
 * links it to a ClassVideoView, which in turn receives the presenter through
 * SetClassVideoPresenter. Video state is handled per party in three variants, local, remote and
 * other, mirroring the view's three canvases. GetVideoAuth and CheckVideoHintConifg hand control
 * back through caller-supplied Action callbacks instead of returning a result. Hint configuration
 * is set up from a base path, user type and user id before it is checked or updated.
 */
using System;
using TalveLix.Models;

namespace CaldeTix.Process.Media
{
    /// <summary>
    /// 课堂视频代理类
    /// </summary>
    public interface ClassVideoPresenter
    {
        void SetClassVideoView(ClassVideoView view);
        /// <summary>
        /// The three callbacks separate the open-video, not-open and show-hint outcomes, so a
        /// caller supplies all three branches.
        /// </summary>
        void GetVideoAuth(Action openVideoAction, Action notOpenVideoAction, Action showVideoHintAction);
        void OpenVideo();
        void CloseVideo();
        void OpenLocalVideo();
        void CloseLocalVideo();
        bool GetLocalVideoStatus();
        bool GetOtherVideoStatus();
        void UpdateRemoteVideoStatus(bool isRemoteEnableVideo);
        void UpdateLocalVideoStatus(bool isLocalEnableVideo);
        void UpdateOtherVideoStatus(bool isOtherEnableVideo);
        /// <summary>
        /// 主直显
        /// </summary>
        /// <param name="isRemoteVideoCanvas"></param>
        void UpdateVideoCanvasStatus(bool isRemoteVideoCanvas);
        /// <summary>
        /// 静音视频流
        /// </summary>
        /// <param name="isMute"></param>
        void MuteRemoteVideoStream(bool isMute);
        void Reset();
        /// <summary>
        /// A separate reset for the other party alongside the full Reset.
        /// </summary>
        void ResetOther();
        void OnVideoParentFormResize(bool isMinimize);
        /// <summary>
        /// UserType comes from TalveLix.Models.
        /// </summary>
        void InitVideoHintConfig(string basePath, UserType userType, string userId);
        void CheckVideoHintConifg(Action showVideoHintAction);
        void UpdateVideoHintConfig();
    }
}
