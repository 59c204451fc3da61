/*
 * Declares the contracts of a real-time audio and video layer. YxRTC joins and leaves a channel
 * and hands out its Audio, Video and RTCTest parts, and listener interfaces receive its events.
 * Callers register listeners through Add and Remove pairs. Event arguments use AgoraClrLibrary
 * types such as RtcStats and ConnectionStateType, and video targets are WinForms Control
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AgoraClrLibrary;

namespace FenvaTix.Core.RTC
{
    /// <summary>
    /// Local audio controls. Mute takes a flag rather than having separate on and off methods, and
    /// the volume setters take a plain int whose range is not fixed here.
    /// </summary>
    public interface Audio
    {
        void Mute(bool mute);
        void SetPlayingVolume(int value);
        void SetRecordingVolume(int value);
        void Open();
        void Close();
    }

    /// <summary>
    /// Volumes arrive as uint, split into local and remote. The reporting interval is passed when
    /// the listener is added through YxRTC.AddOnRTCAudioVolumeListener.
    /// </summary>
    public interface OnRTCAudioVolumeListener
    {
        void OnRTCAudioLocalVolume(uint volume);
        void OnRTCAudioRemoteVolume(uint volume);
    }

    public interface OnRTCFirstLocalAudioFrameListener
    {
        void OnRTCFirstLocalAudioFrame();
    }

    public interface OnRTCFirstRemoteAudioFrameListener
    {
        /// <summary>
        /// Carries the int uid of the remote side whose first audio frame arrived.
        /// </summary>
        void OnRTCFirstRemoteAudioFrame(int uid);
    }

    /// <summary>
    /// Main event sink for the channel's life: join, rejoin, leave, users joining or going offline,
    /// network quality, token expiry, errors, warnings and role changes. An implementer must supply
    /// every member.
    /// </summary>
    public interface RTCListener
    {
        void OnRTCCameraReady();
        void OnRTCConnectionInterrupted();
        void OnRTCConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason);
        void OnRTCConnectionLost();
        void OnRTCJoinChannelSuccess(string channel, int uid, int elapsed);
        void OnRTCJoinChannelFailure(int code);
        void OnRTCLeaveChannel(RtcStats stat);
        void OnRTCNetworkQuality(int uid, int txQuality, int rxQuality);
        void OnRTCRejoinChannelSuccess(string channel, int uid, int elapsed);
        void OnRTCNotInited();
        void OnRTCTokenWillExpire();
        void OnRTCUserJoined(int uid);
        void OnRTCUserOffline(int uid, UserOfflineType offlineType);
        void OnRTCRtcStats(RtcStats stat);
        void OnRTCRemoteUserEnableVideo(int uid, bool enabled);
        void OnRTCRemoteUserEnableCamera(int uid, bool enabled);
        void OnRTCOtherUserEnableVideo(int uid, bool enabled);
        void OnRTCOtherUserEnableCamera(int uid, bool enabled);
        void OnRTCLastmileQuality(int quality);
        void OnRTCLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult);
        void OnRTCRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate);
        void OnRTCRemoteAudioStats(ClrRemoteAudioStats stats);
        void OnRTCRefreshTokenFailure(int reason);
        void OnRTCError(int reason);
        void OnRTCWarning(int reason);
        void OnClientRoleChanged(ClientRoleType oldrole, ClientRoleType newrole);
    }

    /// <summary>
    /// Device and network checks whose results come back through RTCTestListener, which is
    /// registered with AddRTCTestListener. Each Start method has a matching Stop.
    /// </summary>
    public interface RTCTest
    {
        void GetDeviceInfo();
        /// <summary>
        /// isDetail is true when the caller leaves it out.
        /// </summary>
        void StartNetworkTest(bool isDetail = true);
        void StopNetworkTest();
        void StartAudioTest(int timeout);
        void StopAudioTest();
        void StartAuidoPlayBackDeviceTest(string devId, string audioFilePath);
        void StopAuidoPlayBackDeviceTest();
        void StartVideoDeviceTest(string devId, Control videoCanvas);
        void StopVideoDeviceTest();
        void AddRTCTestListener(RTCTestListener listener);
        void RemoveRTCTestListener(RTCTestListener listener);
    }

    public interface RTCTestListener
    {
        /// <summary>
        /// Device lists come as pairs of strings; this interface does not fix which side of each
        /// pair is which.
        /// </summary>
        void onRTCTestAudioPlaybackDeviceInfo(List<KeyValuePair<string, string>> deviceInfo);
        void onRTCTestAuidoRecordingDeviceInfo(List<KeyValuePair<string, string>> deviceInfo);
        void onRTCTestVideoDeviceInfo(List<KeyValuePair<string, string>> deviceInfo);
        void OnRTCTestStartRecord();
        void OnRTCTestStartPlay();
        void OnRTCTestRecordingVolume(uint volume);
        void OnRTCTestPlayingVolume(uint volume);
        void OnRTCTestLastmileQuality(int type);
        void OnRTCTestLastmileProbeResult(ClrLastmileProbeResult lastmileProbeResult);
        void OnRTCTestTestError(int reason);
        void OnRTCTestTestCompalted();
    }

    /// <summary>
    /// Video is set up as three views: local, remote and other, each bound to its own Control, and
    /// Reset and ResetOther follow the same split. SetCheckIsRemoteCallback takes a function from
    /// an int to a bool.
    /// </summary>
    public interface Video
    {
        void Open();
        void Close();
        void SetCheckIsRemoteCallback(Func<int, bool> callback);
        void Mute(bool mute);
        void MuteRemote(bool mute);
        void Reset();
        void ResetOther();
        void SetupLocalVideo(Control localVideo);
        void SetupRemoteVideo(Control remoteVideo);
        void SetupOtherVideo(Control otherVideo);
    }

    public interface YxRTC
    {
        /// <summary>
        /// Join takes a token, a channel name, a client role and a numeric uid. RefresToekn later
        /// supplies a lesson token together with a session id.
        /// </summary>
        void Join(string token, string channelName, ClientRoleType role, int uid);
        void Leave();
        void Release();
        void RefresToekn(string lessonToken, int sessionId);
        bool IsOnline();
        int SetSDKLogPath(string sdkLogPath);
        /// <summary>
        /// Audio, Video and Test return the sub-interfaces that belong to this instance.
        /// </summary>
        Audio Audio();
        Video Video();
        RTCTest Test();
        void AddRTCListener(RTCListener listener);
        void RemoveRTCListener(RTCListener listener);
        /// <summary>
        /// Unlike the other Add methods, this one also takes an interval for volume reports.
        /// </summary>
        void AddOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener, int interval);
        void RemoveOnRTCAudioVolumeListener(OnRTCAudioVolumeListener listener);
        void AddOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener);
        void RemoveOnRTCFirstLocalAudioFrameListener(OnRTCFirstLocalAudioFrameListener listener);
        void AddOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener);
        void RemoveOnRTCFirstRemoteAudioFrameListener(OnRTCFirstRemoteAudioFrameListener listener);
    }
}
