/*
 * Shared classroom types: audio and network quality scales, close reasons, image draw targets, and
 * the cache, heartbeat, front cover, rich media and whiteboard interfaces, two of which
 * ClassSession hands out through Whiteborad and RichMedia.
 */
using System;
using System.Drawing;
using WhiteBoardDll;
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core.Classroom
{
    public enum AudioQuality
    {
        Good = 0,
        Bad = 1,
        Unconnected = 2,
    }

    /// <summary>
    /// Also an RTM.OnRTMTransportListener, so a cache implementation receives RTM transport
    /// callbacks besides tracking the last ops id and whether the front cover was drawn.
    /// </summary>
    public interface ClassCache : RTM.OnRTMTransportListener
    {
        int GetLastOpsId();
        void SetLstOpsId(int opsId);
        bool IsDrewFrontCover();
        void SetDrewFrontCover(bool drew);
        void StartRecordData();
        void StopRecordData();
        void Clear();
    }

    internal interface ClassHeartbeatListener
    {
        void OnClassHeartbeatRefreshRoomState(RoomStatusResult roomState);
        void OnClassHeartbeatClassFinished();
        void OnClassHeartbeatException();
    }

    /// <summary>
    /// Values are explicit and not in declaration order, running 1013 to 1018 and 3001 to 3004 with
    /// gaps; an int cast to this enum keeps any value, defined or not.
    /// </summary>
    public enum CloseReason
    {
        Normal = 1001,
        HeartbeatClassRoomClose = 1017,
        SyncBoardQuit = 1018,
        RtmError = 1013,
        RtcError = 1014,
        HeartbeatError = 1016,
        KickOut = 3001,
        Other = 1015,
        VersionSwitch = 3004,
    }

    public interface FrontCoverProvider
    {
        /// <summary>
        /// OnClassSessionGetFrontCoverURL takes an Image, such as the one
        /// OnClassSessionGetFrontCover returned, and yields a URL string.
        /// </summary>
        Image OnClassSessionGetFrontCover();
        string OnClassSessionGetFrontCoverURL(Image image);
    }

    public enum ImageDrawType
    {
        LOCAL = 0,
        REMOTE = 1,
        BOTH = 2,
    }

    internal enum NetWorkQuality
    {
        QUALITY_UNKNOWN = 0,
        QUALITY_EXCELLENT = 1,
        QUALITY_GOOD = 2,
        QUALITY_POOR = 3,
        QUALITY_BAD = 4,
        QUALITY_VBAD = 5,
        QUALITY_DOWN = 6,
        QUALITY_DETECTING = 7,
    }

    public delegate void Placeholder(WhiteboardData data);

    public interface RichMedia
    {
        void SendQuestion(SyncSendQuestion question);
        void SendGif(SyncSendReward gif);
    }

    public interface Whiteboard : IDisposable
    {
        void DrawImage(InsertImageMeta imageMate, ImageDrawType drawType);
        void DrawImageURL(InsertImageMeta imageMate, string url, ImageDrawType drawType);
        void DrawImage(SyncCompressImage image, ImageDrawType drawType);
        void DrawImageURL(SyncCompressImage image, string url, ImageDrawType drawType);
        void DrawRotate(DrawMeta rotateMeta, ImageRotateType rotateType);
        bool CheckSendable(int height);
    }
}
