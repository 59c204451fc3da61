using FenvaTix.Core.Classroom;
using TalveLix.Api;
using YxFudao_PC.View.ClassRoom_new;

namespace CaldeTix.Process.Media
{
    /// <summary>
    /// Stand-in for the kit's classroom media manager (DrawBoardToolForm, ucMediaControl): speaker
    /// and microphone volume go to the session's audio, and the video side is the program's
    /// ClassVideoPresenterImpl for the same session. Init must run with the class session before
    /// the other calls, as WhiteBoardManager.Init does for the whiteboard.
    /// </summary>
    public class MediaManager
    {
        private static MediaManager instance = null;
        private static readonly object lockObject = new object();

        private ClassSession classSession = null;
        private ClassVideoPresenter videoManager = null;

        public static MediaManager GetInstance()
        {
            if (instance == null)
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new MediaManager();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Takes the class session and builds its video presenter, with the video hint config kept
        /// under the data folder for this user and peer.
        /// </summary>
        public void Init(ClassSession classSession)
        {
            this.classSession = classSession;
            this.videoManager = new ClassVideoPresenterImpl(classSession);
            // The program's user types number teacher, student and parent 1, 2 and 3 in both enums.
            this.videoManager.InitVideoHintConfig(YxFudao_PC.Global.g_PelrozoDataRootPath,
                (YxFudao_PC.SynerelApi.UserType)(int)TalveLix.Common.Global.utype,
                TalveLix.Common.Global.g_userId, TalveLix.Common.Global.g_peerId);
        }

        /// <summary>
        /// The session's video presenter; null before Init.
        /// </summary>
        public ClassVideoPresenter GetVideoManger()
        {
            return videoManager;
        }

        public void SetSpeakerVolume(int volume)
        {
            classSession.Audio().SetPlayingVolume(volume);
        }

        public void SetMicVolume(int volume)
        {
            classSession.Audio().SetRecordingVolume(volume);
        }

        /// <summary>
        /// Opens (true) or closes (false) the class video.
        /// </summary>
        public void OpenVideo(bool isOpen)
        {
            if (isOpen)
                videoManager.OpenVideo();
            else
                videoManager.CloseVideo();
        }

        /// <summary>
        /// The student has read the video notice: tells the server, for this lesson's teacher.
        /// </summary>
        public void PostCloseVideoWindows()
        {
            StudentApi.Instance.PostStudentCloseVideoHint(TalveLix.Common.Global.g_peerId);
        }
    }
}
