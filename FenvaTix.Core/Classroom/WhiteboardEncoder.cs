/*
 * Builds outgoing whiteboard packets from local drawing actions, the reverse of the decoder. Each
 * public method converts local coordinates to server page space and maps the drawing library's
 * command to its protobuf message, together with the scroll range topY to bottomY. It then
 * serializes the message and passes the bytes to Encode. Encode wraps them in a BoardOps envelope
 * stamped with the operation type and opsId. The receiving decoder dispatches on that type, so
 * each message must stay paired with its OpsType.
 */
using System;
using WhiteBoardDll;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// 白板编码器
    /// </summary>
    class WhiteboardEncoder
    {
        /// <summary>
        /// Local and server page sizes, fixed at construction and used for every local-to-server
        /// conversion in this class.
        /// </summary>
        private System.Drawing.Size localPageSize;
        private System.Drawing.Size serverPageSize;
        public WhiteboardEncoder(System.Drawing.Size localPageSize, System.Drawing.Size serverPageSize)
        {
            this.localPageSize = localPageSize;
            this.serverPageSize = serverPageSize;
        }
        //包含了划线和涂鸦
        public Packet EncodeDrawLine(DrawMeta meta, float topY, float bottomY, int opsId)
        {
            // Lines and erasures share one builder; the resulting drawtype decides whether the
            // payload goes out as ApplyErase or DrawLines.
            SyncDrawLinesCmd lineCmd = SyncCmdBll.BuildSyncDrawLines(meta, localPageSize, serverPageSize);
            if (lineCmd.drawtype == DrawOpType.DRAW_ERASER)
            {
                Liveroom.ApplyErase erase = ObjectConvert.ConvertOldToNewEraseObject(lineCmd, topY, bottomY);
                byte[] data = ProtobufHelper.objectToBytes<Liveroom.ApplyErase>(erase);
                Packet eraseAppPack = Encode(Liveroom.OpsType.APPLY_ERASE_OPTYPE, data, opsId);
                return eraseAppPack;
            }
            else
            {
                Liveroom.DrawLines line = ObjectConvert.ConvertOldToNewLineObject(lineCmd, topY, bottomY);
                byte[] data = ProtobufHelper.objectToBytes<Liveroom.DrawLines>(line);
                Packet lineAppPack = Encode(Liveroom.OpsType.DRAW_LINES_OPTYPE, data, opsId);
                return lineAppPack;
            }
        }

        /// <summary>
        /// 编辑本地图片
        /// </summary>
        /// <param name="localImage">本地图片</param>
        /// <param name="topY">开始scollbar scrollto </param>
        /// <param name="bottomY">结束scollbar scrollto</param>
        /// <returns></returns>
        public Packet EncodeDrawImage(SyncCompressImage localImage, float topY, float bottomY, int opsId)
        {
            // The conversion is called on the caller's image object before it is mapped to the
            // protobuf message.
            localImage.ConvertRectToServerPoint(localPageSize, serverPageSize);
            Liveroom.DrawImage drawImage = ObjectConvert.ConvertOldToNewImageObject(localImage, topY, bottomY);
            // The bitmap is disposed once the message has been built, so the caller must not draw
            // with localImage.image after this call.
            localImage.image.Dispose();

            //序列化
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.DrawImage>(drawImage);
            Packet imageAppPack = Encode(Liveroom.OpsType.DRAW_IMAGE_OPTYPE, data, opsId);
            return imageAppPack;
        }
        /// <summary>
        /// 编辑本地图片
        /// </summary>
        /// <param name="localImage">本地图片</param>
        /// <param name="topY">开始scollbar scrollto 本地</param>
        /// <param name="bottomY">结束scollbar scrollto 本地</param>
        /// <param name="opsId"></param>
        /// <returns></returns>
        public Packet EncodeDrawImageURL(SyncCompressImage localImage, float topY, float bottomY, int opsId)
        {
            localImage.ConvertRectToServerPoint(localPageSize, serverPageSize);
            // Unlike EncodeDrawImage, this method leaves localImage.image undisposed.
            Liveroom.DrawImageURL drawImageURL = ObjectConvert.ConvertOldToNewImageUrlObject(localImage, topY, bottomY);
            //序列化
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.DrawImageURL>(drawImageURL);
            Packet imageAppPack = Encode(Liveroom.OpsType.DRAW_IMAGE_URL_OPTYPE, data, opsId);
            return imageAppPack;
        }
        /// <summary>
        /// 编辑本地转盘
        /// </summary>
        /// <param name="rotatecmd"></param>
        /// <param name="topY"></param>
        /// <param name="bottomY"></param>
        /// <returns></returns>
        public Packet EncodeRotate(SyncRotateCmd rotatecmd, float topY, float bottomY, int opsId)
        {
            rotatecmd.ConvertToServerRect(localPageSize, serverPageSize);
            Liveroom.ApplySimpleRotate newRotateAppCmd = ObjectConvert.ConvertOldToNewRotateObject(rotatecmd, topY, bottomY);
            //序列号
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.ApplySimpleRotate>(newRotateAppCmd);
            Packet rotateAppPack = Encode(Liveroom.OpsType.APPLY_SIMPLE_ROTATE_OPTYPE, data, opsId);
            return rotateAppPack;
        }
        /// <summary>
        /// 编辑创建dock信息
        /// </summary>
        /// <param name="dockcmd"></param>
        /// <returns></returns>
        public Packet EncodeDock(SyncDockViewCmd dockcmd, int opsId)
        {
            // Only DOCK_CREATE gets its rect converted to server space. Every other status is sent
            // as a control message without conversion.
            if (dockcmd.dockStatus == DockCmdStatus.DOCK_CREATE)
            {
                dockcmd.ConvertToServerRect(localPageSize, serverPageSize);
                Liveroom.DockViewCreate createDock = ObjectConvert.ConvertOldToNewCreatDockObject(dockcmd);
                byte[] data1 = ProtobufHelper.objectToBytes<Liveroom.DockViewCreate>(createDock);
                Packet dockcreatePack = Encode(Liveroom.OpsType.APPLY_DOCK_VIEW_OPTYPE, data1, opsId);
                return dockcreatePack;
            }
            else
            {
                Liveroom.DockViewControl controlDock = ObjectConvert.ConvertOldToNewControlDockObject(dockcmd);
                byte[] data2 = ProtobufHelper.objectToBytes<Liveroom.DockViewControl>(controlDock);
                Packet dockControlPack = Encode(Liveroom.OpsType.DOCK_VIEW_CONTROL_OPTYPE, data2, opsId);
                return dockControlPack;
            }
        }
        private Packet Encode(Liveroom.OpsType type, byte[] data, int opsId)
        {
            // The inner payload is serialized a second time as the Data of a BoardOps envelope;
            // DecodePacket and then DecodeBoardOps undo these two layers on receipt.
            byte[] dataToPacket = ProtobufHelper.objectToBytes(new Liveroom.BoardOps()
            {
                opsID = opsId,
                Type = type,
                Data = data,
            });
            return new Packet(2, 2, 200, dataToPacket);
        }
    }
}
