// Stand-in for the enums, data classes and event delegates of AgoraClrLibrary (the RTC engine wrapper), as its callers use them.
using System;
using System.Collections.Generic;

namespace AgoraClrLibrary
{
    public enum ChannelProfile
    {
        ChannelProfile_Communication = 0,
        ChannelProfile_LiveBroadcasting = 1,
        ChannelProfileLiveBroadcasting = ChannelProfile_LiveBroadcasting
    }

    public enum ClientRoleType
    {
        ClientRole_Broadcaster = 1,
        ClientRole_Audience = 2,
        ClientRoleBroadcaster = ClientRole_Broadcaster
    }

    public enum UserOfflineType { QUIT = 0, DROPPED = 1, BECOME_AUDIENCE = 2 }

    public enum ConnectionStateType
    {
        ConnectionState_Disconnected = 1,
        ConnectionState_Connecting = 2,
        ConnectionState_Connected = 3,
        ConnectionState_Reconnecting = 4,
        ConnectionState_Failed = 5
    }

    public enum ConnectionChangedReasonType
    {
        ConnectionChangedReason_Connecting = 0,
        ConnectionChangedReason_JoinSuccess = 1,
        ConnectionChangedReason_Interrupted = 2,
        ConnectionChangedReason_BannedByServer = 3,
        ConnectionChangedReason_JoinFailed = 4,
        ConnectionChangedReason_LeaveChannel = 5
    }

    public enum FrameRate { FRAME_RATE_FPS_1 = 1, FRAME_RATE_FPS_7 = 7, FRAME_RATE_FPS_10 = 10, FRAME_RATE_FPS_15 = 15, FRAME_RATE_FPS_24 = 24, FRAME_RATE_FPS_30 = 30 }

    public enum OrientationMode { ORIENTATION_MODE_ADAPTIVE = 0, ORIENTATION_MODE_FIXED_LANDSCAPE = 1, ORIENTATION_MODE_FIXED_PORTRAIT = 2 }

    public class RtcStats
    {
        public uint duration;
        public uint txBytes;
        public uint rxBytes;
        public ushort txKBitRate;
        public ushort rxKBitRate;
        public ushort txAudioKBitRate;
        public ushort rxAudioKBitRate;
        public ushort txVideoKBitRate;
        public ushort rxVideoKBitRate;
        public uint userCount;
        public double cpuAppUsage;
        public double cpuTotalUsage;
    }

    public class ClrRemoteAudioStats
    {
        public int uid;
        public int quality;
        public int networkTransportDelay;
        public int jitterBufferDelay;
        public int audioLossRate;
    }

    public class ClrLastmileProbeOneWayResult
    {
        public uint packetLossRate;
        public uint jitter;
        public uint availableBandwidth;
    }

    /// <summary>state: 1 complete, 2 incomplete (no bandwidth estimate), 3 unavailable.</summary>
    public enum LASTMILE_PROBE_RESULT_STATE
    {
        LASTMILE_PROBE_RESULT_COMPLETE = 1,
        LASTMILE_PROBE_RESULT_INCOMPLETE_NO_BWE = 2,
        LASTMILE_PROBE_RESULT_UNAVAILABLE = 3
    }

    public class ClrLastmileProbeResult
    {
        public LASTMILE_PROBE_RESULT_STATE state;
        public int rtt;
        public ClrLastmileProbeOneWayResult uplinkReport = new ClrLastmileProbeOneWayResult();
        public ClrLastmileProbeOneWayResult downlinkReport = new ClrLastmileProbeOneWayResult();
    }

    public class AudioVolumeInfo
    {
        public int uid;
        public int volume;
    }

    public class ClrPacket
    {
        public byte[] buffer;
        public int size;
    }

    public class ClrVideoEncoderConfiguration
    {
        public ClrVideoEncoderConfiguration(int width, int height, FrameRate frameRate, int bitrate, OrientationMode orientationMode)
        {
            this.width = width;
            this.height = height;
            this.frameRate = frameRate;
            this.bitrate = bitrate;
            this.orientationMode = orientationMode;
        }

        public int width;
        public int height;
        public FrameRate frameRate;
        public int bitrate;
        public OrientationMode orientationMode;
    }

    public delegate void onJoinChannelSuccess(string channel, int uid, int elapsed);
    public delegate void onRejoinChannelSuccess(string channel, int uid, int elapsed);
    public delegate void onLeaveChannel(RtcStats stat);
    public delegate void onUserJoined(int uid, int elapsed);
    public delegate void onUserOffline(int uid, UserOfflineType offlineType);
    public delegate void onUserMuteAudio(int uid, bool muted);
    public delegate void onUserEnableVideo(int uid, bool enabled);
    public delegate void onUserEnableLocalVideo(int uid, bool enabled);
    public delegate void onCameraReady();
    public delegate void onConnectionLost();
    public delegate void onConnectionInterrupted();
    public delegate void onConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason);
    public delegate void onNetworkQuality(int uid, int txQuality, int rxQuality);
    public delegate void onLastmileQuality(int quality);
    public delegate void onLastmileProbeResult(ClrLastmileProbeResult result);
    public delegate void onRtcStats(RtcStats stat);
    public delegate void onRemoteAudioStats(ClrRemoteAudioStats stats);
    public delegate void onRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate);
    public delegate void onAudioVolumeIndication(List<AudioVolumeInfo> speakers, int totalVolume);
    public delegate void onFirstLocalAudioFrame(int elapsed);
    public delegate void onFirstRemoteAudioFrame(int uid, int elapsed);
    public delegate bool onReceiveVideoPacket(ClrPacket packet);
    public delegate void onTokenPrivilegeWillExpire(string token);
    public delegate void onApiCallExecuted(string api, int error);
    public delegate void onError(int code, string msg);
    public delegate void onWarning(int warn, string msg);
}
