/*
 * Builds outgoing whiteboard packets and mirrors WhiteboardDecoder. Each public method converts
 * the local command using the page sizes fixed at construction and maps it through ObjectConvert
 * onto a Liveroom message, passing topY and bottomY where the method takes them. It then
 * serializes the message and hands it to Encode, which wraps it in a BoardOps with the operation
 * type and opsId. Every result is a Packet numbered 2, 2, 200, the triple behind
 * ClassPakcetKey.WhiteboardBoardOps, so only the inner operation type sets kinds apart. Dock-view
 * control messages skip the page-size conversion.
 */
using System;
using System.Drawing;
using DorvoTia.Core.RTM;
using WhiteBoardDll_old;

namespace DorvoTia.Core.Classroom
{
    class WhiteboardEncoder
    {
        Size localPageSize;
        Size serverPageSize;

        public WhiteboardEncoder(Size localPageSize, Size serverPageSize)
        {
            this.localPageSize = localPageSize;
            this.serverPageSize = serverPageSize;
        }


        /// <summary>
        /// 编码绘画区域-线数据
        /// </summary>
        public Packet EncodeDrawLine(DrawMeta meta, float topY, float bottomY, int opsId)
        {
            SyncDrawLinesCmd cmd = SyncCmdBll.BuildSyncDrawLines(meta, localPageSize, serverPageSize);
            // Eraser strokes also arrive as a DrawMeta. The drawtype of the built command picks
            // Erase_v2 or Drawline_v2, the two types the decoder sends to DecodeApplyErase and
            // DecodeDrawLines.
            if (cmd.drawtype == DrawOpType.Eraser)
            {
                //发送擦除消息
                Liveroom.ApplyErase cmdObject = ObjectConvert.ConvertOldToNewEraseObject(cmd, topY, bottomY);
                byte[] data = ProtobufHelper.objectToBytes<Liveroom.ApplyErase>(cmdObject);
                Packet packet = Encode(Liveroom.OpsType.Erase_v2, data, opsId);
                return packet;
            }
            else
            {

                Liveroom.DrawLines cmdObject = ObjectConvert.ConvertOldToNewLineObject(cmd, topY, bottomY);
                byte[] data = ProtobufHelper.objectToBytes<Liveroom.DrawLines>(cmdObject);
                Packet packet = Encode(Liveroom.OpsType.Drawline_v2, data, opsId);
                return packet;
            }
        }

        /// <summary>
        /// 编码绘画区域-图片
        /// </summary>
        public Packet EncodeDrawImage(SyncCompressImage localImage, float topY, float bottomY, int opsId)
        {
            // No result of the conversion is kept, so the converted rect must already be on
            // localImage before ConvertOldToNewImageObject reads it.
            localImage.ConvertRectToServerPoint(localPageSize, serverPageSize);
            Liveroom.DrawImage cmd = ObjectConvert.ConvertOldToNewImageObject(localImage, topY, bottomY);
            // The bitmap is disposed right after mapping, so callers must not use localImage.image
            // once this method has run.
            localImage.image.Dispose();
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.DrawImage>(cmd);
            Packet packet = Encode(Liveroom.OpsType.DrawImage_v3, data, opsId);
            return packet;
        }

        /// <summary>
        /// 编码绘画区域-图片URL
        /// </summary>
        public Packet EncodeDrawImageURL(SyncCompressImage localImage, float topY, float bottomY, int opsId)
        {
            // Unlike EncodeDrawImage, this path leaves the bitmap alone and sends DrawImageUrl_v3,
            // which the decoder handles only through DecodeDrawImageURL.
            localImage.ConvertRectToServerPoint(localPageSize, serverPageSize);
            Liveroom.DrawImageURL cmd = ObjectConvert.ConvertOldToNewImageUrlObject(localImage, topY, bottomY);
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.DrawImageURL>(cmd);
            Packet packet = Encode(Liveroom.OpsType.DrawImageUrl_v3, data, opsId);
            return packet;
        }

        /// <summary>
        /// 编码绘画区域-简单旋转
        /// </summary>
        public Packet EncodeRotate(SyncRotateCmd rotatecmd, float topY, float bottomY, int opsId)
        {
            rotatecmd.ConvertToServerRect(localPageSize, serverPageSize);
            Liveroom.ApplySimpleRotate cmd = ObjectConvert.ConvertOldToNewRotateObject(rotatecmd, topY, bottomY);
            byte[] data = ProtobufHelper.objectToBytes<Liveroom.ApplySimpleRotate>(cmd);
            Packet packet = Encode(Liveroom.OpsType.SimpleRotate_v2, data, opsId);
            return packet;
        }

        /// <summary>
        /// 创建对话框
        /// </summary>
        public Packet EncodeDock(SyncDockViewCmd dockcmd, int opsId)
        {
            // Only a dock in Created status is converted to server coordinates and sent as
            // DockViewCreate_v2. Any other status goes as DockViewControl_v2 without conversion,
            // just as the decoder converts only on create.
            if (dockcmd.dockStatus == DockCmdStatus.Created)
            {
                dockcmd.ConvertToServerRect(localPageSize, serverPageSize);
                Liveroom.DockViewCreate cmd = ObjectConvert.ConvertOldToNewCreatDockObject(dockcmd);
                byte[] data = ProtobufHelper.objectToBytes<Liveroom.DockViewCreate>(cmd);
                Packet packet = Encode(Liveroom.OpsType.DockViewCreate_v2, data, opsId);
                return packet;
            }
            else
            {
                Liveroom.DockViewControl cmd = ObjectConvert.ConvertOldToNewControlDockObject(dockcmd);
                byte[] data = ProtobufHelper.objectToBytes<Liveroom.DockViewControl>(cmd);
                Packet packet = Encode(Liveroom.OpsType.DockViewControl_v2, data, opsId);
                return packet;
            }

        }

        /// <summary>
        /// 编码包数据
        /// </summary>
        Packet Encode(Liveroom.OpsType type, byte[] data, int opsId)
        {
            // opsID is taken from the caller unchanged; this class neither assigns nor increments
            // it.
            Liveroom.BoardOps ops = new Liveroom.BoardOps { opsID = opsId, Type = type, Data = data };

            byte[] bts = ProtobufHelper.objectToBytes<Liveroom.BoardOps>(ops);
            return new Packet(2, 2, 200, bts);
        }
    }


}
