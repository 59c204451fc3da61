/*
 * Defines a presenter-view pair for the classroom video panel. The presenter tracks local, remote
 * and other video states and toggles streams. The view exposes a canvas control for each of the
 * three feeds and has matching status update methods. Each side receives a reference to the other
 * through a setter.
 */
using System;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    //视频窗口最小化事件
    public delegate void ClassVideoMinmizeHandler();

    //视频窗口切换事件
    public delegate void ClassVideoSwitchHandler();

    public interface ClassVideoPresenter
    {
        void SetClassVideoView(ClassVideoView view);

        /// <summary>
        /// Takes three actions instead of returning a result, so the outcome arrives as a call to
        /// open video, not open it, or show a hint.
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

        void UpdateVideoCanvasStatus(bool isRemoteVideoCanvas);

        void MuteRemoteVideoStream(bool isMute);

        void Reset();

        void ResetOther();

        void OnVideoParentFormResize(bool isMinimize);

        void InitVideoHintConfig(string basePath, UserType userType, string userId, string peerId);

        void CheckVideoHintConifg(Action showVideoHintAction);

        void UpdateVideoHintConfig();
    }

    public interface ClassVideoView
    {
        void SetClassVideoPresenter(ClassVideoPresenter presenter);

        Control GetClassVideoLoacalCanvas();

        Control GetClassVideoRemoteCanvas();

        Control GetCLassVideoOtherCanvas();

        void UpdateRemoteVideoStatus(bool isRemoteEnableVideo);

        void UpdateLocalVideoStatus(bool isLocalEnableVideo);

        void UpdateOtherVideoStatus(bool isOtherEnableVideo);

        void ShowVideoForm(bool isShow);
    }
}
