// Part of the classroom board: the ClassSessionListener callbacks that none of the board's pieces
// holds (core callbacks for errors and warnings, the other side leaving, video and camera state,
// audio quality, the microphone invitation and the RTC channel), and updateNetQuality, the timer
// handler the course-detail panel is refreshed from. Written from the listener interface
// (005 ClassSessionListener) and the board's own fields and panels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DrawBoardMainForm
    {
        private void RunOnBoard(Action action)
        {
            if (this.IsDisposed || !this.IsHandleCreated) return;
            this.BeginInvoke(new MethodInvoker(() => action()));
        }

        public void OnClassSessionError(ClassSessionErrorCode errorCode, int reason)
        {
            LogManager.WriteError(string.Format("【课堂错误】errorCode={0}, reason={1}", errorCode, reason));
            // The same account joined the room elsewhere: the window closes with Abort (back to the
            // login) and the class display ends.
            if (errorCode == ClassSessionErrorCode.RTM_KICKOUT)
            {
                RunOnBoard(() =>
                {
                    if (KickOutNewDrwaBoardMainFormHandler != null) KickOutNewDrwaBoardMainFormHandler();
                    CloseClassShow(false);
                });
                return;
            }
            RunOnBoard(() =>
            {
                var alert = new FrmAlert(AlertType.Yes, "提示", string.Format("课堂出现异常（{0}:{1}），请退出课堂后重新进入", (int)errorCode, reason), "退出课堂", "");
                alert.bt_Close_Visible(false);
                alert.YesHandler += (sender, args) =>
                {
                    alert.InvokeClose();
                    CloseClassShow(false);
                };
                alert.ShowDialog();
            });
        }

        public void OnClassSessionWarning(ClassSessionWarningCode warningCode, int reason)
        {
            LogManager.WriteInfo(string.Format("【课堂警告】warningCode={0}, reason={1}", warningCode, reason));
        }

        /// <summary>The other side left: the detail panel and the waiting toast follow.</summary>
        public void OnClassSessionOtherLeaveRoom()
        {
            YxLogger.Info("【对方离开课堂】");
            RunOnBoard(() =>
            {
                if (mCourseDetaiFrm != null) mCourseDetaiFrm.OnOtherLeave();
                UpdateToastStatusWithQos();
            });
        }

        public void OnClassSessionRemoteEnableVideo(bool enable)
        {
            RunOnBoard(() => { if (videoPresenter != null) videoPresenter.UpdateRemoteVideoStatus(enable); });
        }

        public void OnClassSessionRemoteEnableCamera(bool enable)
        {
            RunOnBoard(() => { if (videoPresenter != null) videoPresenter.UpdateVideoCanvasStatus(enable); });
        }

        public void OnClassSessionOtherEnableVideo(bool enable)
        {
            RunOnBoard(() => { if (videoPresenter != null) videoPresenter.UpdateOtherVideoStatus(enable); });
        }

        public void OnClassSessionOtherEnableCamera(bool enable)
        {
            LogManager.WriteInfo(string.Format("【第三方摄像头】enable={0}", enable));
        }

        // Audio quality reports are queued here and averaged by updateNetQuality every tick.
        public void OnClassSessionLocalAudioQuality(AudioQuality quality)
        {
            lock (lockMyQueueObj) { myQualityQueue.Enqueue(quality); }
        }

        public void OnClassSessionRemoteAudioQuality(AudioQuality quality)
        {
            lock (lockRemoteQueueObj) { remoteQualityQueue.Enqueue(quality); }
        }

        public void OnClassSessionOtherAudioQuality(AudioQuality quality)
        {
            lock (lockOtherQueueObj) { otherQualityQueue.Enqueue(quality); }
        }

        /// <summary>Mean quality (1 good, 0.5 bad, 0 unknown) of the queued reports, which are consumed.</summary>
        private static float drainQuality(Queue<AudioQuality> queue, object lockObj)
        {
            List<AudioQuality> items;
            lock (lockObj)
            {
                items = queue.ToList();
                queue.Clear();
            }
            if (items.Count == 0) return 0f;
            return items.Average(q => NetQuality.enum2Float(NetQuality.AudioQuality2NetQuality(q)));
        }

        /// <summary>
        /// Timer tick of the course-detail panel: shows the teacher's and the student's link quality
        /// (the local user's own and the remote side's) and the third party's.
        /// </summary>
        private void updateNetQuality(object sender, ElapsedEventArgs e)
        {
            float mine = drainQuality(myQualityQueue, lockMyQueueObj);
            float remote = drainQuality(remoteQualityQueue, lockRemoteQueueObj);
            float other = drainQuality(otherQualityQueue, lockOtherQueueObj);
            if (mCourseDetaiFrm == null || mCourseDetaiFrm.IsDisposed) return;
            if (mUserType == UserType.teacher)
                mCourseDetaiFrm.refreshNetworkStatus(mine, remote);
            else
                mCourseDetaiFrm.refreshNetworkStatus(remote, mine);
            mCourseDetaiFrm.refreshOtherNetworkStatus(other);
        }

        public void OnClassSessionUpMic(string realname, bool isUpMicSuccess)
        {
            RunOnBoard(() => { if (mCourseDetaiFrm != null) mCourseDetaiFrm.OnUpMic(realname, isUpMicSuccess); });
        }

        public void OnClassSessionDownMic(string realname, bool isDownMicSuccess)
        {
            RunOnBoard(() => { if (mCourseDetaiFrm != null) mCourseDetaiFrm.OnDownMic(realname, isDownMicSuccess); });
        }

        public void OnClassSessionInviteMicResult(string realname, bool isAgree)
        {
            RunOnBoard(() => { if (mCourseDetaiFrm != null) mCourseDetaiFrm.OnInviteMicResult(realname, isAgree); });
        }

        public void OnClassSessionJoinRtc()
        {
            LogManager.WriteInfo("【RTC】加入音视频频道");
        }

        public void OnClassSessionLeaveRtc()
        {
            LogManager.WriteInfo("【RTC】离开音视频频道");
        }
    }
}
