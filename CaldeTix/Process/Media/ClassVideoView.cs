/*
 * Declares the view half of the class video pair. It exposes one Control each for the local,
 * remote and other canvases. Its three Update*VideoStatus methods match the presenter's by name
 * and signature.
 */
using System.Windows.Forms;

namespace CaldeTix.Process.Media
{
    /// <summary>
    /// 课堂视频视图
    /// </summary>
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
