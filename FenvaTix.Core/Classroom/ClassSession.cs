namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// Created by LorroRo.NewClassSesssion. Whiteborad, RichMedia, Audio and Video expose parts of
    /// this one session.
    /// </summary>
    public interface ClassSession
    {
        void Open();
        void Close();
        void SetCloseReason(CloseReason reason);
        void ReAuth();
        void RetrySync();
        void StopSync();
        void SendClientStatus(Liveroom.ClientStatus status);
        void SetFrontCoverProvider(FrontCoverProvider provider);
        Whiteboard Whiteborad();
        RichMedia RichMedia();
        RTC.Audio Audio();
        RTC.Video Video();
        void RetryNotifyJoinRtc();
        void inviteMic(string username);
        void cancelInviteMic(string username);
        void downMic(string usernmae);
        void OpenTest(string testCase);
    }
}
