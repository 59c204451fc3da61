/*
 * Wraps the AgoraClr real-time engine as a YxRTC for audio-only live-broadcast sessions. The
 * constructor takes the shared engine, builds the Audio, Video and test helpers on it, subscribes
 * private handlers to the engine's events and initializes the engine with video turned off. Join,
 * Leave and RefresToekn drive the channel, and their outcomes come back through the event
 * handlers, which log, track isInChannel and forward to listeners. Each event goes only to the
 * most recently added listener of its kind. Audio-volume reporting is switched on in the engine
 * when the first volume listener arrives and off when the last one leaves.
 */
using AgoraClrLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using TalveLix.RTC;
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core.RTC
{
    public class YxRTCImpl : YxRTC
    {
        /// <summary>
        /// Listeners for general RTC events; this same list instance is handed to VideoImpl.
        /// Handlers deliver only to its last element, so a newer listener hides older ones until it
        /// is removed. AddRTCListener keeps the entries unique.
        /// </summary>
        private LinkedList<RTCListener> onRTCListeners = new LinkedList<RTCListener>();
        /// <summary>
        /// Volume listeners. The count going from 0 to 1 turns engine volume reporting on, and
        /// going back to 0 turns it off. Duplicates are allowed here.
        /// </summary>
        private LinkedList<OnRTCAudioVolumeListener> onRTCAudioVolumeChangedListeners = new LinkedList<OnRTCAudioVolumeListener>();
        private LinkedList<OnRTCFirstRemoteAudioFrameListener> onRTCFirstRemoteAudioFrameListeners = new LinkedList<OnRTCFirstRemoteAudioFrameListener>();
        private LinkedList<OnRTCFirstLocalAudioFrameListener> onRTCFirstLocalAudioFrameListeners = new LinkedList<OnRTCFirstLocalAudioFrameListener>();

        private static HashSet<int> WARNING_CODES = new HashSet<int>();
        /// <summary>
        /// Codes that onError forwards to the listener; any other error code is only logged at
        /// debug level.
        /// </summary>
        private static HashSet<int> ERROR_CODES = new HashSet<int>();

        private Audio audio;
        private Video video;
        private RTCTest test;
        private AgoraClr agoraRTC;
        /// <summary>
        /// True after a join or rejoin event. False after a leave event, or after a
        /// connection-state change for any reason other than join success. It is volatile so
        /// IsOnline reads the latest value written by the handlers without taking a lock.
        /// </summary>
        private volatile bool isInChannel = false;
        /// <summary>
        /// Set from the initialize return value; Join refuses to contact the engine while this is
        /// false.
        /// </summary>
        private bool isInited = false;

        static YxRTCImpl()
        {
            WARNING_CODES.Add(8);
            WARNING_CODES.Add(16);
            WARNING_CODES.Add(1003);
            WARNING_CODES.Add(1004);
            WARNING_CODES.Add(1501);
            WARNING_CODES.Add(17);
            WARNING_CODES.Add(18);
            WARNING_CODES.Add(1012);
            WARNING_CODES.Add(1015);

            ERROR_CODES.Add(1);
            ERROR_CODES.Add(2);
            ERROR_CODES.Add(3);
            ERROR_CODES.Add(4);
            ERROR_CODES.Add(6);
            ERROR_CODES.Add(7);
            ERROR_CODES.Add(10);
            ERROR_CODES.Add(101);
            ERROR_CODES.Add(102);
            ERROR_CODES.Add(110);
            ERROR_CODES.Add(123);
            ERROR_CODES.Add(109);
            ERROR_CODES.Add(1001);
            ERROR_CODES.Add(1002);
            ERROR_CODES.Add(1005);
            ERROR_CODES.Add(1006);
            ERROR_CODES.Add(1007);
            ERROR_CODES.Add(1008);
            ERROR_CODES.Add(1009);
            ERROR_CODES.Add(1010);
            ERROR_CODES.Add(1011);
            ERROR_CODES.Add(1013);
            ERROR_CODES.Add(1017);
            ERROR_CODES.Add(1018);
            ERROR_CODES.Add(1022);
            ERROR_CODES.Add(1023);
        }

        public YxRTCImpl(String appId)
        {
            // The engine comes from a shared instance manager, so Audio, Video and the test
            // manager below all work on this same engine object.
            agoraRTC = RtcInstanceManager.GetInstance().GetRtc();
            audio = new AudioImpl(agoraRTC);
            video = new VideoImpl(agoraRTC, onRTCListeners);
            test = new RTCTestManager(this, agoraRTC);
			// The handlers are attached before initialize is called, so they are in place for any
			// event the engine raises from then on.
			agoraRTC.onConnectionInterrupted += new onConnectionInterrupted(onConnectionInterrupted);
			agoraRTC.onConnectionLost += new onConnectionLost(onConnectionLost);
			agoraRTC.onConnectionStateChanged += new onConnectionStateChanged(onConnectionStateChanged);
			agoraRTC.onJoinChannelSuccess += new onJoinChannelSuccess(onJoinChannelSuccess);
			agoraRTC.onLeaveChannel += new onLeaveChannel(onLeaveChannel);
			agoraRTC.onNetworkQuality += new onNetworkQuality(onNetworkQuality);
			agoraRTC.onRejoinChannelSuccess += new onRejoinChannelSuccess(onRejoinChannelSuccess);
			agoraRTC.onTokenPrivilegeWillExpire += new onTokenPrivilegeWillExpire(onTokenPrivilegeWillExpire);
			agoraRTC.onUserJoined += new onUserJoined(onUserJoined);
			agoraRTC.onUserOffline += new onUserOffline(onUserOffline);
			agoraRTC.onRtcStats += new onRtcStats(onRtcStats);
			agoraRTC.onError += new onError(onError);
			agoraRTC.onWarning += new onWarning(onWarning);
			agoraRTC.onReceiveVideoPacket += new onReceiveVideoPacket(onReceiveVideoPacket);
			agoraRTC.onLastmileQuality += new onLastmileQuality(onLastmileQuality);
			agoraRTC.onLastmileProbeResult += new onLastmileProbeResult(onLastmileProbeResult);
			agoraRTC.onRemoteAudioTransportStats += new onRemoteAudioTransportStats(onRemoteAudioTransportStats);
			agoraRTC.onRemoteAudioStats += new onRemoteAudioStats(onRemoteAudioStats);

            agoraRTC.onAudioVolumeIndication += new onAudioVolumeIndication(onAudioVolumeIndication);
			agoraRTC.onFirstRemoteAudioFrame += new onFirstRemoteAudioFrame(onFirstRemoteAudioFrame);
			agoraRTC.onFirstLocalAudioFrame += new onFirstLocalAudioFrame(onFirstLocalAudioFrame);
			agoraRTC.onUserMuteAudio += new onUserMuteAudio(onUserMuteAudio);
			agoraRTC.onApiCallExecuted += new onApiCallExecuted(onApiCallExecuted);
            
            // A nonzero result marks the instance as not initialized, but the configuration calls
            // below still run either way. They set live broadcasting with web interoperability and
            // turn off video, local video and dual streams, which leaves audio only.
            int ret = this.agoraRTC.initialize(appId);
            this.agoraRTC.setChannelProfile(ChannelProfile.ChannelProfile_LiveBroadcasting);
            this.agoraRTC.enableWebSdkInteroperability(true);
            this.agoraRTC.disableVideo();
            this.agoraRTC.enableLocalVideo(false);
            this.agoraRTC.enableDualStreamMode(false);
            isInited = ret == 0;
            if (ret != 0)
            {
                FenvaTixLogger.Info("【RTC】agoraRTC.initialize fail");
            }
            int version = 0;
            // Logs the engine's version string; the ref argument receives a value that is not used
            // here.
            FenvaTixLogger.Info(string.Format("rtc sdk version is {0}", agoraRTC.getVersion(ref version)));
        }

        /// <summary>
        /// Fetches a new token over HTTP and renews it in the engine on a thread-pool task. The
        /// call therefore returns at once, and the outcome shows only in logs or in a listener
        /// callback.
        /// </summary>
        public void RefresToekn(string lessonToken, int sessionId)
        {
            FenvaTixLogger.Debug("【RTC】RefresToekn");
            System.Threading.Tasks.Task.Run(()=> {
                HfsfdHttpResult synerelHttpResult = HfsfdRtcApi.GetAgoraRtCToken(lessonToken, sessionId);
                // A null result object means the request produced no token; the last RTC listener
                // then gets OnRTCRefreshTokenFailure with the HTTP result code. A non-null result
                // is cast to AgoraTokenResult, and a failed renewToken is only logged, not
                // reported to listeners.
                if (synerelHttpResult.finaleObj != null)
                {
                    AgoraTokenResult agoraTokenResult = (AgoraTokenResult)synerelHttpResult.finaleObj;
                    int ret = agoraRTC.renewToken(agoraTokenResult.rtcToken);
                    if (ret != 0)
                    {
                        FenvaTixStaticLog.Log("rtc token refresh failed");
                        return;
                    }
                    else
                    {
                        FenvaTixStaticLog.Log("rtc token refresh success");
                        return;
                    }
                }
                else
                {
                    FenvaTixStaticLog.Log("agora_rtc_token_failure", string.Format("rtc token refresh error,reason={0}", synerelHttpResult.code));
                    lock (onRTCListeners)
                    {
                        RTCListener listener = onRTCListeners.LastOrDefault();
                        if (listener != null)
                        {
                            listener.OnRTCRefreshTokenFailure(synerelHttpResult.code);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Releases the engine taken in the constructor; no fields or subscriptions are reset here.
        /// </summary>
        public void Release()
        {
            agoraRTC.release();
        }

        /// <summary>
        /// Reflects the last connection event received, not the return of a Join call, because
        /// joining reports success later through an event.
        /// </summary>
        public bool IsOnline()
        {
            return isInChannel;
        }

        /// <summary>
        /// A zero return from joinChannel does not set isInChannel; that happens only when
        /// onJoinChannelSuccess fires.
        /// </summary>
        public void Join(String token, String channelName, ClientRoleType role, int uid)
        {
            // Without a successful initialize, the last RTC listener gets OnRTCNotInited and
            // nothing is sent to the engine.
            if (!isInited)
            {
                FenvaTixLogger.Info("【RTC】YxRTC.Join,未初始化成功");
                lock (onRTCListeners)
                {
                    RTCListener listener = onRTCListeners.LastOrDefault();
                    if (listener != null)
                    {
                        listener.OnRTCNotInited();
                    }
                }
                return;
            }

            // Profile, role, audio and preview are set up before joinChannel, so the channel is
            // entered with them already in place. An empty string is passed as the extra info
            // argument.
            agoraRTC.setChannelProfile(ChannelProfile.ChannelProfile_LiveBroadcasting);
            agoraRTC.setClientRole(role);
            audio.Open();
            agoraRTC.startPreview();
            int ret = agoraRTC.joinChannel(token, channelName, "", uid);
            // A nonzero return is logged as it is and reported to the last listener as its
            // absolute value, so a return of -3 becomes 3.
            if (ret != 0)
            {
                FenvaTixStaticLog.Log("agora_rtc_join", string.Format("rtc join channel fail,reason = {0}", ret));
                RTCListener listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCJoinChannelFailure(Math.Abs(ret));
                }
            }
        }

        /// <summary>
        /// Asks the engine to leave. isInChannel is cleared only when onLeaveChannel fires, and a
        /// nonzero result is just logged.
        /// </summary>
        public void Leave()
        {
            if (agoraRTC == null)
            {
                return;
            }
            FenvaTixLogger.Info("【RTC】YxRTC.Leave");
            int ret = agoraRTC.leaveChannel();
            if (ret != 0)
            {
                FenvaTixStaticLog.Log(string.Format("rtc leave channel fail,reason = {0}", ret));
            }
        }

        /// <summary>
        /// Passes the engine's result code for setting its log file back unchanged.
        /// </summary>
        public int SetSDKLogPath(string sdkLogPath)
        {
            return agoraRTC.setLogFile(sdkLogPath);
        }

        /// <summary>
        /// These accessors return the helpers built in the constructor, the same instance on every
        /// call.
        /// </summary>
        public Audio Audio()
        {
            return audio;
        }

        public Video Video()
        {
            return video;
        }

        public RTCTest Test()
        {
            return test;
        }

        /// <summary>
        /// Only logs each video packet and returns true; the packet itself is not inspected.
        /// </summary>
        private bool onReceiveVideoPacket(ClrPacket packet)
        {
            FenvaTixLogger.Debug("【RTC】onReceiveVideoPacket");
            return true;
        }

        private void onUserMuteAudio(int uid, bool muted)
        {
            FenvaTixStaticLog.Log(string.Format("rtc audio remote mute={0} uid={1}", muted, uid));
        }

        /// <summary>
        /// Forwards the event to the last first-local-frame listener only, under that list's lock.
        /// </summary>
        private void onFirstLocalAudioFrame(int elapsed)
        {
            FenvaTixStaticLog.Log(string.Format("rtc audio local first frame elapsed={0}", elapsed));
            lock (onRTCFirstLocalAudioFrameListeners)
            {
                var listener = onRTCFirstLocalAudioFrameListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCFirstLocalAudioFrame();
                }
            }
        }

        /// <summary>
        /// Notifies the last first-remote-frame listener with the uid of the remote user whose
        /// audio started.
        /// </summary>
        private void onFirstRemoteAudioFrame(int uid, int elapsed)
        {
            FenvaTixStaticLog.Log(string.Format("rtc audio remote first frame uid={0} elapsed={1}", uid, elapsed));
            lock (onRTCListeners)
            {
                var listener = onRTCFirstRemoteAudioFrameListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCFirstRemoteAudioFrame(uid);
                }
            }
        }

        /// <summary>
        /// A list holding exactly one entry with uid 0 is treated as the local user's report and
        /// sent as local volume. Any other list, whether empty or holding several speakers, counts
        /// as remote. In both cases only totalVolume is passed on, cast to uint.
        /// </summary>
        private void onAudioVolumeIndication(List<AudioVolumeInfo> speakers, int totalVolume)
        {
            lock (onRTCListeners)
            {
                var listener = onRTCAudioVolumeChangedListeners.LastOrDefault();
                if (listener != null)
                {
                    if (speakers.Count == 1 && speakers[0].uid == 0)
                    {
                        listener.OnRTCAudioLocalVolume((uint)totalVolume);
                    }
                    else
                    {
                        listener.OnRTCAudioRemoteVolume((uint)totalVolume);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the last-mile quality value to the last RTC listener as it was received.
        /// </summary>
        private void onLastmileQuality(int quality)
        {
            FenvaTixLogger.Debug("【RTC】onLastmileQuality");

            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCLastmileQuality(quality);
                }
            }
        }

        private void onLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult)
        {
            FenvaTixLogger.Debug("【RTC】onLastmileProbeResult");
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCLastmileProbeResult(lastmileProbeResult);
                }
            }
        }

        private void onRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            FenvaTixLogger.Debug("【RTC】onRemoteAudioTransportStats");

            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCRemoteAudioTransportStats(uid, delay, lost, rxKBitRate);
                }
            }
        }

        private void onRemoteAudioStats(ClrRemoteAudioStats stats)
        {
            FenvaTixLogger.Debug("【RTC】onRemoteAudioStats");
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCRemoteAudioStats(stats);
                }
            }
        }

        /// <summary>
        /// Neither this handler nor onConnectionLost changes isInChannel; only the state-change,
        /// join, rejoin and leave handlers do.
        /// </summary>
        private void onConnectionInterrupted()
        {
            FenvaTixLogger.Debug("【RTC】onConnectionInterrupted");
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCConnectionInterrupted();
                }
            }
        }

        private void onConnectionLost()
        {
            FenvaTixLogger.Debug("【RTC】onConnectLost");
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCConnectionLost();
                }
            }
        }

        private void onConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason)
        {
            FenvaTixStaticLog.Log("agora_rtc_state_change", string.Format("rtc state changed,state={0},reason={1}", state, reason));
            // Any reason other than JoinSuccess sets isInChannel to false, and the state value
            // itself is not consulted. onRejoinChannelSuccess sets it back to true after a
            // reconnect.
            isInChannel = reason == ConnectionChangedReasonType.ConnectionChangedReason_JoinSuccess ? true : false;
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCConnectionStateChanged(state, reason);
                }
            }
        }

        /// <summary>
        /// Marks the instance online before notifying, so a listener that calls IsOnline from this
        /// callback already sees true.
        /// </summary>
        private void onJoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixStaticLog.Log("agora_rtc_join", "rtc join channel success");
            isInChannel = true;
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCJoinChannelSuccess(channel, uid, elapsed);
                }
            }
        }

        /// <summary>
        /// Clears the online flag before notifying, so IsOnline returns false inside the listener's
        /// OnRTCLeaveChannel.
        /// </summary>
        private void onLeaveChannel(RtcStats stat)
        {
            FenvaTixStaticLog.Log("rtc leave channel success");
            isInChannel = false;
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCLeaveChannel(stat);
                }
            }
        }

        /// <summary>
        /// Forwards the uid and the send and receive quality values to the last RTC listener
        /// without logging.
        /// </summary>
        private void onNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCNetworkQuality(uid, txQuality, rxQuality);
                }
            }
        }

        /// <summary>
        /// A rejoin sets isInChannel back to true, undoing the false set by any earlier state
        /// change whose reason was not join success.
        /// </summary>
        private void onRejoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixStaticLog.Log("rtc rejoin channel success");
            isInChannel = true;
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCRejoinChannelSuccess(channel, uid, elapsed);
                }
            }
        }

        /// <summary>
        /// Only notifies the listener; getting a new token is left to the caller, for example
        /// through RefresToekn.
        /// </summary>
        private void onTokenPrivilegeWillExpire(string token)
        {
            FenvaTixStaticLog.Log("agora_rtc_token_expire", "rtc token will expire");
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCTokenWillExpire();
                }
            }
        }

        /// <summary>
        /// Only the uid is forwarded to the listener; the elapsed time goes to the log alone.
        /// </summary>
        private void onUserJoined(int uid, int elapsed)
        {
            FenvaTixStaticLog.Log(string.Format("rtc user joined uid = {0} elapsed={1}", uid,elapsed));
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCUserJoined(uid);
                }
            }
        }

        /// <summary>
        /// The offline reason is logged as its integer value and passed on to the listener as the
        /// enum.
        /// </summary>
        private void onUserOffline(int uid, UserOfflineType offlineType)
        {
            FenvaTixStaticLog.Log(string.Format("rtc user left uid = {0} reason={1}", uid,(int)offlineType));
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCUserOffline(uid, offlineType);
                }
            }
        }

        /// <summary>
        /// Forwards the periodic statistics to the last RTC listener without logging.
        /// </summary>
        private void onRtcStats(RtcStats stat)
        {
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnRTCRtcStats(stat);
                }
            }
        }

        /// <summary>
        /// Every error is logged first, but only codes in ERROR_CODES reach the listener. So code
        /// 110 is forwarded, while code 5 only produces a debug line that includes the message.
        /// </summary>
        private void onError(int code, string msg)
        {
            FenvaTixStaticLog.Log("agora_rtc_on_error", string.Format("rtc error,reason={0}", code));
            if (ERROR_CODES.Contains(code))
            {
                lock (onRTCListeners)
                {
                    var listener = onRTCListeners.LastOrDefault();
                    if (listener != null)
                    {
                        listener.OnRTCError(code);
                    }
                }
            }
            else
            {
                FenvaTixLogger.Debug(string.Format("【RTC】onError:code={0},msg={1} igonre", code, msg));
            }
        }

        /// <summary>
        /// Warnings are only logged at debug level and are never forwarded to listeners.
        /// </summary>
        private void onWarning(int warn, string msg)
        {
            FenvaTixLogger.Debug("rtc onWarning,warn={0},msg={1}", warn, msg);
        }

        /// <summary>
        /// Only failed API calls are logged, and the error value fills both the err and result
        /// fields of the message.
        /// </summary>
        private void onApiCallExecuted(string api, int error)
        {
            if (error != 0)
            {
                FenvaTixStaticLog.Log("agora_rtc_exec_error", string.Format("rtc apicall executed err={0} api={1} result={2}", error, api, error));
            }
        }

        /// <summary>
        /// Public handler that logs both roles as integers and forwards the change to the last RTC
        /// listener.
        /// </summary>
        public void onClientRoleChanged(ClientRoleType oldrole, ClientRoleType newrole)
        {
            FenvaTixStaticLog.Log(string.Format("rtc localuser role change old role = {0} newrole={1}", (int)oldrole, (int)newrole));
            lock (onRTCListeners)
            {
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null)
                {
                    listener.OnClientRoleChanged(oldrole, newrole);
                }
            }
        }

        /// <summary>
        /// Appends the listener unless it is already present. Because it is then last, it becomes
        /// the one that receives events.
        /// </summary>
        public void AddRTCListener(RTCListener listener)
        {
            lock (onRTCListeners)
            {
                if (!onRTCListeners.Contains(listener))
                {
                    onRTCListeners.AddLast(listener);
                }
            }
        }

        /// <summary>
        /// Removing the current last listener makes the one added before it the receiver again.
        /// Removing a listener that is not present changes nothing.
        /// </summary>
        public void RemoveRTCListener(RTCListener listener)
        {
            lock (onRTCListeners)
            {
                onRTCListeners.Remove(listener);
            }
        }

        /// <summary>
        /// The engine's volume reporting is enabled only when the list is empty, so the interval
        /// from the first listener applies and later intervals are ignored. The listener is added
        /// even if it is already present.
        /// </summary>
        public void AddOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener, int interval)
        {
            lock (onRTCAudioVolumeChangedListeners)
            {
                if (onRTCAudioVolumeChangedListeners.Count == 0)
                {
                    this.agoraRTC.enableAudioVolumeIndication(interval, 3);
                }
                onRTCAudioVolumeChangedListeners.AddLast(listener);
            }
        }

        /// <summary>
        /// Removes the first matching entry. Once the list is empty, the engine is called with
        /// interval -1 to stop volume reporting.
        /// </summary>
        public void RemoveOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener)
        {
            lock (onRTCAudioVolumeChangedListeners)
            {
                onRTCAudioVolumeChangedListeners.Remove(listener);
                if (onRTCAudioVolumeChangedListeners.Count == 0)
                {
                    this.agoraRTC.enableAudioVolumeIndication(-1, 3);
                }
            }
        }

        /// <summary>
        /// Duplicates are not checked; only the last entry receives the first-remote-frame
        /// callback.
        /// </summary>
        public void AddOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener)
        {
            lock (onRTCFirstRemoteAudioFrameListeners)
            {
                onRTCFirstRemoteAudioFrameListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener)
        {
            lock (onRTCFirstRemoteAudioFrameListeners)
            {
                onRTCFirstRemoteAudioFrameListeners.Remove(listener);
            }
        }

        /// <summary>
        /// Duplicates are not checked; only the last entry receives the first-local-frame callback.
        /// </summary>
        public void AddOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener)
        {
            lock (onRTCFirstLocalAudioFrameListeners)
            {
                onRTCFirstLocalAudioFrameListeners.AddLast(listener);
            }
        }

        /// <summary>
        /// Removes the first matching entry; if it was the last one, the entry before it receives
        /// later callbacks.
        /// </summary>
        public void RemoveOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener)
        {
            lock (onRTCFirstLocalAudioFrameListeners)
            {
                onRTCFirstLocalAudioFrameListeners.Remove(listener);
            }
        }
    }
}
