/*
 * Drives video for an Agora call, with one local view and two remote views, the remote view and
 * the "other" view. The constructor subscribes to engine events. Each per-user video event is
 * routed by an optional uid callback to either the remote path or the other path. Each path keeps
 * last-seen flags to drop repeated notifications, binds its view to the user's stream once, and
 * forwards changes to the last listener in a list shared with the caller. Views are registered
 * through the Setup* methods and held weakly. SetupLocalVideo must run before Open, and Close
 * resets state so that a later Open starts fresh.
 */
using AgoraClrLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenvaTix.Core.RTC
{
    public class VideoImpl : Video
    {
        /// <summary>
        /// 声网视频通话工具类
        /// </summary>
        AgoraClrLibrary.AgoraClr agoraRTC;
        /// <summary>
        /// 自己的摄像头
        /// </summary>
        WeakReference<Control> localVideoRef;
        /// <summary>
        /// 远端摄像头
        /// </summary>
        WeakReference<Control> remoteVideoRef;
        /// <summary>
        /// 另外一个摄像头
        /// </summary>
        WeakReference<Control> otherVideoRef;
        /// <summary>
        /// 由外部设置
        /// </summary>
        LinkedList<RTCListener> onRTCListeners;
        /// <summary>
        /// Last video-enabled value delivered on the remote path. Because it starts false, an
        /// initial false event is dropped. For example, the events true, true, false notify true,
        /// skip the second true, and notify false.
        /// </summary>
        volatile bool lastEnabledVideo = false;
        volatile bool lastEnableLocalVideo = false;
        /// <summary>
        /// 是否进行了远端视频的初始化
        /// </summary>
        volatile bool isSetupRemoteVideo = false;


        /// <summary>
        /// Same pair of flags as above, kept separately for the other path so the two users do not
        /// suppress each other's notifications.
        /// </summary>
        volatile bool lastOtherEnabledVideo = false;
        volatile bool lastOtherEnableLocalVideo = false;
        /// <summary>
        /// 是否进行了anothervideo的初始化
        /// </summary>
        volatile bool isSetupOtherVideo = false;



        /// <summary>
        /// Makes repeated Open or Close calls return without doing anything.
        /// </summary>
        volatile bool isOpened = false;





        /// <summary>
        /// Returns true to send a uid to the remote path and false to send it to the other path.
        /// While it is null, every user goes to the remote path, and Close clears it, so it must be
        /// set again after each Close.
        /// </summary>
        Func<int, bool> checkIsRemote;



        /// <summary>
        /// The engine raises these events off the UI thread as far as the handlers assume, which is
        /// why the view work below checks InvokeRequired.
        /// </summary>
        public VideoImpl(AgoraClr agoraRTC, LinkedList<RTCListener> onRTCListeners)
        {
            this.agoraRTC = agoraRTC;
            this.onRTCListeners = onRTCListeners;
            agoraRTC.onUserEnableVideo += userEnableVideo;
            agoraRTC.onCameraReady += onCameraReady;
            agoraRTC.onUserEnableLocalVideo += userEnableLocalVideo;
        }


        public void Open()
        {
            if (isOpened)
            {
                //不允许重复调用
                return;
            }
            // The flag is set before the view checks. If no local view is registered, Open still
            // counts as done, and later calls do nothing until Close.
            isOpened = true;

            if (localVideoRef == null)
            {
                return;
            }

            Control localVideo = null;
            localVideoRef.TryGetTarget(out localVideo);
            if (localVideo == null)
            {
                return;
            }


            // Sets the encoder to 360 by 240 at 15 fps with adaptive orientation.
            ClrVideoEncoderConfiguration config = new ClrVideoEncoderConfiguration(360, 240,
                FrameRate.FRAME_RATE_FPS_15, -1, OrientationMode.ORIENTATION_MODE_ADAPTIVE);
            agoraRTC.setVideoEncoderConfiguration(config);
            // Renders the local camera into the control's native window handle.
            agoraRTC.setupLocalVideo(localVideo.Handle, 3, 0);
            agoraRTC.enableDualStreamMode(false);
            // Order matters here: capture and preview start first so the local view shows the
            // camera, then encoding and publishing are switched off, so nothing is sent until
            // Mute(false).
            agoraRTC.enableVideo();//开启摄像头采集
            agoraRTC.startPreview();//开启预览
            agoraRTC.enableLocalVideo(false);//关闭编码，但0还是会采集分享不传输
            agoraRTC.muteLocalVideoStream(true);//关闭本地视频流推送
            FenvaTixStaticLog.Log($"local video status = open");
        }






        public void Close()
        {
            if (!isOpened)
            {
                //不允许重复调用
                return;
            }
            isOpened = false;

            // Clearing the flags means that after reopening, the first events count as changes
            // again and the remote and other views get bound anew.
            lastEnabledVideo = false;
            lastEnableLocalVideo = false;
            isSetupRemoteVideo = false;

            lastOtherEnabledVideo = false;
            lastOtherEnableLocalVideo = false;
            isSetupOtherVideo = false;

            agoraRTC.muteLocalVideoStream(true);//关闭本地视频流推送
            agoraRTC.enableLocalVideo(false);//关闭编码，但0还是会采集分享不传输
            agoraRTC.disableVideo();//关闭摄像头采集
            // The views are dropped, so SetupLocalVideo and SetupRemoteVideo must be called again
            // before the next Open has a view to use.
            localVideoRef = null;
            remoteVideoRef = null;
            FenvaTixStaticLog.Log($"local video status = close");
            checkIsRemote = null;
        }

        public void SetCheckIsRemoteCallback(Func<int, bool> callback)
        {
            checkIsRemote = callback;
        }

        public void Mute(bool mute)
        {
            // The engine calls run even when no view is registered. Only the repaint below depends
            // on the local control still being alive.
            agoraRTC.enableLocalVideo(!mute);//关闭编码，但0还是会采集分享不传输
            agoraRTC.muteLocalVideoStream(mute);//关闭本地视频流推送
            FenvaTixStaticLog.Log($"local enable local video = {!mute}");

            if (localVideoRef == null)
            {
                //尚未初始化视频窗口
                return;
            }

            Control localVideo = null;
            localVideoRef.TryGetTarget(out localVideo);
            if (localVideo == null)
            {
                //尚未初始化视频窗口
                return;
            }
            localVideo.Refresh();
        }




        public void MuteRemote(bool mute)
        {
            // This applies to every remote stream, including the one shown in the other view.
            agoraRTC.muteAllRemoteVideoStreams(mute);
            FenvaTixStaticLog.Log($"remote video stream mute status = {mute}");
            if (remoteVideoRef == null)
            {
                //尚未初始化远端视频窗口
                return;
            }
            Control remoteVideo = null;
            remoteVideoRef.TryGetTarget(out remoteVideo);
            if (remoteVideo == null)
            {
                //尚未初始化远端视频窗口
                return;
            }
            remoteVideo.Refresh();
        }

        public void Reset()
        {
            // Forgetting the last values makes the next remote events notify listeners even if
            // they repeat the old state. isSetupRemoteVideo is kept, so the view is not bound
            // again.
            lastEnabledVideo = false;
            lastEnableLocalVideo = false;
            agoraRTC.startPreview();
        }
        public void ResetOther()
        {
            // Unlike Reset, this does not restart the preview.
            lastOtherEnabledVideo = false;
            lastOtherEnableLocalVideo = false;
        }


        private void userEnableVideo(int uid, bool enabled)
        {
            //此回调已经自动检索，uid不包括自己

            bool isRemote = true;
            // Without a callback, isRemote stays true.
            if (checkIsRemote != null)
            {
                isRemote = checkIsRemote(uid);
            }
            if (isRemote)
            {
                remoteUserEnableVideo(uid, enabled);
            }
            else
            {
                otherUserEnableVideo(uid, enabled);
            }
        }

        private void userEnableLocalVideo(int uid, bool enabled)
        {
            //此回调已经自动检索，uid不包括自己
            bool isRemote = true;
            if (checkIsRemote != null)
            {
                isRemote = checkIsRemote(uid);
            }
            if (isRemote)
            {
                remoteUserEnableLocalVideo(uid, enabled);
            }
            else
            {
                otherUserEnableLocalVideo(uid, enabled);
            }
        }

        private void remoteUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixStaticLog.Log($"remote enable video ={enabled} uid={uid}");

            // Only a change of state is logged past this point and forwarded.
            if (lastEnabledVideo == enabled)
            {
                return;
            }
            lastEnabledVideo = enabled;
            //回调
            lock (onRTCListeners)
            {
                // LastOrDefault yields null on an empty list, so no one is notified in that case.
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCRemoteUserEnableVideo(uid, enabled);
                }
            }


        }

        private void remoteUserEnableLocalVideo(int uid, bool enabled)
        {
            FenvaTixStaticLog.Log($"remote enable local video ={enabled} uid={uid}");

            // Camera events are ignored until this user's video-enabled event has reported true. A
            // camera event that arrives first is lost, along with its view binding.
            if (!(lastEnabledVideo))
            {
                FenvaTixLogger.Debug("还未开启视频功能");
                return;
            }

            Control remoteVideo = null;
            if (remoteVideoRef != null)
            {
                remoteVideoRef.TryGetTarget(out remoteVideo);
            }
            // If the view was never registered or has been collected, nothing further happens.
            // That includes no flag update and no listener call.
            if (remoteVideo != null)
            {
                // The view is bound to the uid of the first qualifying event. Later events,
                // whatever their uid, only repaint it.
                if (!isSetupRemoteVideo)
                {
                    //进行一次只读初始化
                    if (remoteVideo.InvokeRequired)
                    {
                        // Invoke blocks until the UI thread has run the delegate, so the setup
                        // flag is already true when this call returns.
                        remoteVideo.Invoke((MethodInvoker)delegate
                        {
                            int ret = agoraRTC.setupRemoteVideo(remoteVideo.Handle, 3, uid);
                            FenvaTixStaticLog.Log($"rtc setupRemoteVideo result= {ret}");
                            isSetupRemoteVideo = true;
                        });
                    }
                    else
                    {
                        int ret = agoraRTC.setupRemoteVideo(remoteVideo.Handle, 3, uid);
                        FenvaTixStaticLog.Log($"rtc setupRemoteVideo result= {ret}");
                        isSetupRemoteVideo = true;
                    }
                }
                else
                {
                    if (remoteVideo.InvokeRequired)
                    {
                        remoteVideo.Invoke((MethodInvoker)delegate
                        {
                            remoteVideo.Refresh();
                        });
                    }
                    else
                    {
                        remoteVideo.Refresh();
                    }

                }
                // The camera state is deduplicated separately from the video-enabled state above.
                if (lastEnableLocalVideo == enabled)
                {
                    return;
                }
                lastEnableLocalVideo = enabled;
                lock (onRTCListeners)
                {
                    var listener = onRTCListeners.LastOrDefault();
                    if (listener != null)
                    {
                        listener.OnRTCRemoteUserEnableCamera(uid, enabled);
                    }
                }
            }
        }


        private void otherUserEnableVideo(int uid, bool enabled)
        {
            if (lastOtherEnabledVideo == enabled)
            {
                return;
            }
            lastOtherEnabledVideo = enabled;
            //回调
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCOtherUserEnableVideo(uid, enabled);
                }
            }
        }


        private void otherUserEnableLocalVideo(int uid, bool enabled)
        {
            // The same gate as the remote path, but checked against the other path's own flag.
            if (!(lastOtherEnabledVideo))
            {
                FenvaTixLogger.Debug("还未开启视频功能");
                return;
            }
            Control otherVideo = null;
            if (otherVideoRef != null)
            {
                otherVideoRef.TryGetTarget(out otherVideo);
            }
            if (otherVideo != null)
            {
                // This is a one-time binding of the other view, handled like the remote view but
                // without logging the result.
                if (!isSetupOtherVideo)
                {
                    //进行一次只读初始化
                    if (otherVideo.InvokeRequired)
                    {
                        otherVideo.Invoke((MethodInvoker)delegate
                        {
                            agoraRTC.setupRemoteVideo(otherVideo.Handle, 3, uid);
                            isSetupOtherVideo = true;
                        });
                    }
                    else
                    {
                        agoraRTC.setupRemoteVideo(otherVideo.Handle, 3, uid);
                        isSetupOtherVideo = true;
                    }
                }
                else
                {
                    if (otherVideo.InvokeRequired)
                    {
                        otherVideo.Invoke((MethodInvoker)delegate
                        {
                            otherVideo.Refresh();
                        });
                    }
                    else
                    {
                        otherVideo.Refresh();
                    }
                }
                // The camera notification is sent only when the other user's camera state actually
                // changes.
                if (lastOtherEnableLocalVideo == enabled)
                {
                    return;
                }
                lastOtherEnableLocalVideo = enabled;
                lock (onRTCListeners)
                {
                    var listener = onRTCListeners.LastOrDefault();
                    if (listener != null)
                    {
                        listener.OnRTCOtherUserEnableCamera(uid, enabled);
                    }
                }
            }
        }




        private void onCameraReady()
        {
            //远端摄像头 /桌面共享 准备完毕

            lock (onRTCListeners)
            {
                // The emptiness check is needed because Last throws on an empty sequence.
                if (onRTCListeners.Count() == 0)
                {
                    return;
                }
                var listener = onRTCListeners.Last();
                if (listener != null)
                {
                    listener.OnRTCCameraReady();
                }
            }
        }






        /// <summary>
        /// The control is held weakly, so it can be collected. Once it is, the methods above behave
        /// as if no view was set.
        /// </summary>
        public void SetupLocalVideo(Control localVideo)
        {
            localVideoRef = new WeakReference<Control>(localVideo);
        }

        public void SetupRemoteVideo(Control remoteVideo)
        {
            remoteVideoRef = new WeakReference<Control>(remoteVideo);
        }


        /// <summary>
        /// Close leaves this reference in place, so the other view survives a Close and Open cycle.
        /// </summary>
        public void SetupOtherVideo(Control otherVideo)
        {
            otherVideoRef = new WeakReference<Control>(otherVideo);
        }
    }
}
