// Stand-in for AgoraClr of AgoraClrLibrary (the RTC engine wrapper): accepts the engine calls and keeps their
// state (initialised, channel, role, audio/video switches); reports joining, rejoining, leaving, connection state,
// volume indications, device lists, the camera and the last-mile probe (measured against the local service)
// through its events on a worker thread, as the engine does. It
// sends and receives no media, so no remote user ever joins through it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace AgoraClrLibrary
{
    public class AgoraClr
    {
        public event onJoinChannelSuccess onJoinChannelSuccess;
        public event onRejoinChannelSuccess onRejoinChannelSuccess;
        public event onLeaveChannel onLeaveChannel;
        public event onUserJoined onUserJoined;
        public event onUserOffline onUserOffline;
        public event onUserMuteAudio onUserMuteAudio;
        public event onUserEnableVideo onUserEnableVideo;
        public event onUserEnableLocalVideo onUserEnableLocalVideo;
        public event onCameraReady onCameraReady;
        public event onConnectionLost onConnectionLost;
        public event onConnectionInterrupted onConnectionInterrupted;
        public event onConnectionStateChanged onConnectionStateChanged;
        public event onNetworkQuality onNetworkQuality;
        public event onLastmileQuality onLastmileQuality;
        public event onLastmileProbeResult onLastmileProbeResult;
        public event onRtcStats onRtcStats;
        public event onRemoteAudioStats onRemoteAudioStats;
        public event onRemoteAudioTransportStats onRemoteAudioTransportStats;
        public event onAudioVolumeIndication onAudioVolumeIndication;
        public event onFirstLocalAudioFrame onFirstLocalAudioFrame;
        public event onFirstRemoteAudioFrame onFirstRemoteAudioFrame;
        public event onReceiveVideoPacket onReceiveVideoPacket;
        public event onTokenPrivilegeWillExpire onTokenPrivilegeWillExpire;
        public event onApiCallExecuted onApiCallExecuted;
        public event onError onError;
        public event onWarning onWarning;

        private const int ErrNotInitialized = -7;
        private const int ErrInvalidArgument = -2;
        private const int ErrRefused = -5;

        private readonly object sync = new object();
        private readonly AgoraClrAudioDeviceManager audioDeviceManager = new AgoraClrAudioDeviceManager();
        private readonly AgoraClrVideoDeviceManager videoDeviceManager = new AgoraClrVideoDeviceManager();
        private readonly Random random = new Random();
        private bool initialized;
        private string appId;
        private string logFile;
        private string token;
        private string channel;
        private int localUid;
        private Stopwatch inChannel;
        private ChannelProfile profile = ChannelProfile.ChannelProfile_Communication;
        private ClientRoleType role = ClientRoleType.ClientRole_Broadcaster;
        private bool audioEnabled = true;
        private bool localAudioEnabled = true;
        private bool localAudioMuted;
        private bool videoEnabled;
        private bool localVideoEnabled = true;
        private bool localVideoMuted;
        private bool remoteVideoMuted;
        private bool dualStream;
        private bool webInterop;
        private bool previewing;
        private bool echoTest;
        private bool lastmileTest;
        private bool lastmileProbe;
        private int playbackVolume = 100;
        private int recordingVolume = 100;
        private ClrVideoEncoderConfiguration encoderConfig;
        private readonly Dictionary<int, IntPtr> remoteViews = new Dictionary<int, IntPtr>();
        private IntPtr localView = IntPtr.Zero;
        private Timer volumeTimer;
        private Timer statsTimer;

        public int initialize(string appId)
        {
            if (string.IsNullOrEmpty(appId)) return ErrInvalidArgument;
            lock (sync)
            {
                this.appId = appId;
                initialized = true;
            }
            return 0;
        }

        public void release()
        {
            leaveChannel();
            lock (sync)
            {
                initialized = false;
                StopTimers();
            }
        }

        /// <summary>
        /// Returns the version and build number of the assembly holding this class, not the SDK
        /// version string that the engine's getVersion reports.
        /// </summary>
        public string getVersion(ref int build)
        {
            Version v = typeof(AgoraClr).Assembly.GetName().Version;
            build = v.Build;
            return v.ToString();
        }

        /// <summary>
        /// The path is only stored and nothing is ever logged to it, unlike the engine, which
        /// writes its log there.
        /// </summary>
        public int setLogFile(string file)
        {
            logFile = file;
            return 0;
        }

        public int setChannelProfile(ChannelProfile profile)
        {
            if (channel != null) return ErrRefused;
            this.profile = profile;
            return 0;
        }

        public int setClientRole(ClientRoleType role)
        {
            this.role = role;
            return 0;
        }

        /// <summary>Joins the channel: reports connecting, then the join (or rejoin of the same channel) and the
        /// connected state on a worker thread. uid 0 lets the engine choose a uid.</summary>
        public int joinChannel(string token, string channelName, string info, int uid)
        {
            if (!initialized) return ErrNotInitialized;
            if (string.IsNullOrEmpty(channelName)) return ErrInvalidArgument;
            bool rejoin;
            lock (sync)
            {
                if (channel != null && channel != channelName) return ErrRefused;
                rejoin = channel == channelName;
                this.token = token;
                channel = channelName;
                localUid = uid != 0 ? uid : random.Next(1, int.MaxValue);
                inChannel = Stopwatch.StartNew();
            }
            string ch = channelName;
            int id = localUid;
            Post(() =>
            {
                if (onConnectionStateChanged != null) onConnectionStateChanged(ConnectionStateType.ConnectionState_Connecting, ConnectionChangedReasonType.ConnectionChangedReason_Connecting);
                int elapsed = (int)inChannel.ElapsedMilliseconds;
                if (rejoin) { if (onRejoinChannelSuccess != null) onRejoinChannelSuccess(ch, id, elapsed); }
                else if (onJoinChannelSuccess != null) onJoinChannelSuccess(ch, id, elapsed);
                if (onConnectionStateChanged != null) onConnectionStateChanged(ConnectionStateType.ConnectionState_Connected, ConnectionChangedReasonType.ConnectionChangedReason_JoinSuccess);
                if (audioEnabled && localAudioEnabled && role == ClientRoleType.ClientRole_Broadcaster && onFirstLocalAudioFrame != null) onFirstLocalAudioFrame((int)inChannel.ElapsedMilliseconds);
            });
            lock (sync)
            {
                if (statsTimer == null) statsTimer = new Timer(delegate { ReportStats(); }, null, 2000, 2000);
            }
            return 0;
        }

        /// <summary>Leaves the channel and reports the leave with the time spent in it.</summary>
        public int leaveChannel()
        {
            RtcStats stats;
            lock (sync)
            {
                if (channel == null) return 0;
                stats = CurrentStats();
                channel = null;
                inChannel = null;
                remoteViews.Clear();
                if (statsTimer != null) { statsTimer.Dispose(); statsTimer = null; }
            }
            Post(() =>
            {
                if (onLeaveChannel != null) onLeaveChannel(stats);
                if (onConnectionStateChanged != null) onConnectionStateChanged(ConnectionStateType.ConnectionState_Disconnected, ConnectionChangedReasonType.ConnectionChangedReason_LeaveChannel);
            });
            return 0;
        }

        public int renewToken(string token)
        {
            if (string.IsNullOrEmpty(token)) return ErrInvalidArgument;
            this.token = token;
            return 0;
        }

        public int enableAudio() { audioEnabled = true; return 0; }
        public int disableAudio() { audioEnabled = false; return 0; }
        public int enableLocalAudio(bool enabled) { localAudioEnabled = enabled; return 0; }
        public int muteLocalAudioStream(bool mute) { localAudioMuted = mute; return 0; }

        public int adjustPlaybackSignalVolume(int volume)
        {
            if (volume < 0 || volume > 400) return ErrInvalidArgument;
            playbackVolume = volume;
            return 0;
        }

        public int adjustRecordingSignalVolume(int volume)
        {
            if (volume < 0 || volume > 400) return ErrInvalidArgument;
            recordingVolume = volume;
            return 0;
        }

        public int enableVideo() { videoEnabled = true; return 0; }

        public int disableVideo()
        {
            videoEnabled = false;
            previewing = false;
            return 0;
        }

        public int enableLocalVideo(bool enabled) { localVideoEnabled = enabled; return 0; }
        public int muteLocalVideoStream(bool mute) { localVideoMuted = mute; return 0; }
        public int muteAllRemoteVideoStreams(bool mute) { remoteVideoMuted = mute; return 0; }
        public int enableDualStreamMode(bool enabled) { dualStream = enabled; return 0; }
        public int enableWebSdkInteroperability(bool enabled) { webInterop = enabled; return 0; }

        public int setVideoEncoderConfiguration(ClrVideoEncoderConfiguration config)
        {
            if (config == null) return ErrInvalidArgument;
            encoderConfig = config;
            return 0;
        }

        /// <summary>
        /// The view is only stored, and renderMode and uid are ignored. Nothing is drawn, whereas
        /// the engine renders the local camera into this view.
        /// </summary>
        public int setupLocalVideo(IntPtr view, int renderMode, int uid)
        {
            localView = view;
            return 0;
        }

        public int setupRemoteVideo(IntPtr view, int renderMode, int uid)
        {
            lock (sync)
            {
                if (view == IntPtr.Zero) remoteViews.Remove(uid);
                else remoteViews[uid] = view;
            }
            return 0;
        }

        /// <summary>Starts the local preview; reports the camera ready when video is on and a camera exists.</summary>
        public int startPreview()
        {
            previewing = true;
            if (videoEnabled && DeviceScan.Video().Count > 0)
                Post(() => { if (onCameraReady != null) onCameraReady(); });
            return 0;
        }

        /// <summary>The echo test: nothing is recorded, so nothing is played back.</summary>
        public int startEchoTest() { echoTest = true; return 0; }
        public int stopEchoTest() { echoTest = false; return 0; }

        public int enableLastmileTest() { lastmileTest = true; ProbeLastmile(false); return 0; }
        public int disableLastmileTest() { lastmileTest = false; return 0; }

        /// <summary>The network probe: this engine has no media server, so it measures the last mile to the local
        /// service the client talks to (appSettings RtmRelayUrl): five TCP connects give the round trip and the loss,
        /// the quality follows the engine's scale (1 excellent .. 5 very bad, 6 down), no bandwidth is estimated
        /// (state 2; 3 when nothing answered).</summary>
        public int startLastmileProbeTest() { lastmileProbe = true; ProbeLastmile(true); return 0; }
        public int stopLastmileProbeTest() { lastmileProbe = false; return 0; }

        private void ProbeLastmile(bool probe)
        {
            Post(() =>
            {
                Uri target;
                if (!Uri.TryCreate(ConfigurationManager.AppSettings["RtmRelayUrl"] ?? "http://127.0.0.1:17080/", UriKind.Absolute, out target)) return;
                const int tries = 5;
                int answered = 0;
                long total = 0;
                for (int i = 0; i < tries; i++)
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    using (TcpClient client = new TcpClient())
                    {
                        try
                        {
                            if (client.ConnectAsync(target.Host, target.Port).Wait(1000)) { answered++; total += watch.ElapsedMilliseconds; }
                        }
                        catch (Exception) { }
                    }
                }
                int rtt = answered > 0 ? (int)(total / answered) : 0;
                uint loss = (uint)((tries - answered) * 100 / tries);
                int quality = answered == 0 ? 6 : loss == 0 && rtt < 100 ? 1 : loss <= 20 && rtt < 200 ? 2 : loss <= 20 && rtt < 400 ? 3 : loss <= 40 && rtt < 800 ? 4 : 5;
                if ((lastmileTest || lastmileProbe) && onLastmileQuality != null) onLastmileQuality(quality);
                if (probe && lastmileProbe && onLastmileProbeResult != null)
                {
                    ClrLastmileProbeResult result = new ClrLastmileProbeResult
                    {
                        state = answered == 0 ? LASTMILE_PROBE_RESULT_STATE.LASTMILE_PROBE_RESULT_UNAVAILABLE : LASTMILE_PROBE_RESULT_STATE.LASTMILE_PROBE_RESULT_INCOMPLETE_NO_BWE,
                        rtt = rtt,
                    };
                    result.uplinkReport.packetLossRate = loss;
                    result.downlinkReport.packetLossRate = loss;
                    onLastmileProbeResult(result);
                }
            });
        }

        /// <summary>Reports speaker volumes every interval ms (off when interval is 0 or less): the local user only
        /// (uid 0), at volume 0, since nothing is captured.</summary>
        public int enableAudioVolumeIndication(int interval, int smooth)
        {
            lock (sync)
            {
                if (volumeTimer != null) { volumeTimer.Dispose(); volumeTimer = null; }
                if (interval > 0)
                {
                    volumeTimer = new Timer(delegate
                    {
                        if (onAudioVolumeIndication != null)
                            onAudioVolumeIndication(new List<AudioVolumeInfo> { new AudioVolumeInfo { uid = 0, volume = 0 } }, 0);
                    }, null, interval, interval);
                }
            }
            return 0;
        }

        public AgoraClrAudioDeviceManager getAudioDeviceManager()
        {
            return audioDeviceManager;
        }

        public AgoraClrVideoDeviceManager getVideoDeviceManager()
        {
            return videoDeviceManager;
        }

        private RtcStats CurrentStats()
        {
            // Only duration, user count and app CPU usage are filled. The engine's stats also
            // carry traffic, bitrate and system CPU figures, which stay at their defaults here.
            RtcStats s = new RtcStats();
            s.duration = inChannel == null ? 0 : (uint)(inChannel.ElapsedMilliseconds / 1000);
            s.userCount = channel == null ? 0u : 1u;
            try
            {
                Process p = Process.GetCurrentProcess();
                double seconds = (DateTime.Now - p.StartTime).TotalSeconds;
                if (seconds > 0) s.cpuAppUsage = p.TotalProcessorTime.TotalSeconds / seconds / Environment.ProcessorCount * 100;
            }
            catch (Exception) { }
            return s;
        }

        private void ReportStats()
        {
            RtcStats s;
            int uid;
            lock (sync)
            {
                if (channel == null) return;
                s = CurrentStats();
                uid = localUid;
            }
            if (onRtcStats != null) onRtcStats(s);
            // Always reports uid 0 with quality 0 (unknown) for both directions, where the engine
            // rates the network it has measured.
            if (onNetworkQuality != null) onNetworkQuality(0, 0, 0);
        }

        private void StopTimers()
        {
            if (volumeTimer != null) { volumeTimer.Dispose(); volumeTimer = null; }
            if (statsTimer != null) { statsTimer.Dispose(); statsTimer = null; }
        }

        private void Post(Action action)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    if (onError != null) onError(-1, ex.Message);
                }
            });
        }
    }
}
