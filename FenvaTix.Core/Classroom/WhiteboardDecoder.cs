/*
 * Turns incoming whiteboard packets into WhiteboardData that the board can draw. A packet body is
 * deserialized into a BoardOps envelope, and the envelope's Type picks which protobuf message its
 * Data bytes hold. Each branch deserializes that message, maps it to the drawing library's command
 * object, and converts coordinates from the server page size to the local one. URL images take a
 * separate path: it shows a loading placeholder, downloads the image and reports progress through
 * callbacks. Missing or undecodable input at each check here yields null.
 */
using System;
using System.Drawing;
using WhiteBoardDll;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// 白板解析器
    /// </summary>
    class WhiteboardDecoder
    {
        /// <summary>
        /// Both sizes are fixed at construction and passed to every coordinate conversion below, so
        /// a page resize needs a new decoder.
        /// </summary>
        private Size localPageSize;
        private Size serverPageSize;
        public WhiteboardDecoder(Size localPageSize, Size serverPageSize)
        {
            this.localPageSize = localPageSize;
            this.serverPageSize = serverPageSize;
        }
        /// <summary>
        /// 解码白板Packet
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public Liveroom.BoardOps DecodePacket(Packet packet)
        {
            // A packet with no body gives a debug log and null, which callers get instead of an
            // envelope.
            if (packet.body == null)
            {
                FenvaTixLogger.Debug("WhiteboardDecoder.DecodePacket error,packet.body == null");
                return null;
            }
            // The result is only the raw envelope; pass it to DecodeBoardOps or DecodeDrawImageURL
            // to get drawable data.
            Liveroom.BoardOps boardOps = ProtobufHelper.bytesToObject<Liveroom.BoardOps>(packet.body);
            return boardOps;
        }
        /// <summary>
        /// 解码boardOps
        /// </summary>
        /// <param name="boarOps"></param>
        /// <returns></returns>
        public WhiteboardData DecodeBoardOps(Liveroom.BoardOps boardOps)
        {
            // Null envelopes and empty payloads return null before any type dispatch.
            if (boardOps == null)
            {
                return null;
            }

            byte[] data = boardOps.Data;
            if (data == null || data.Length <= 0)
            {
                return null;
            }
            // Only the six types tested below are decoded here. Any other type, including
            // DRAW_IMAGE_URL_OPTYPE, falls through to null; URL images are read by
            // DecodeDrawImageURL instead.
            Liveroom.OpsType type = boardOps.Type;

            //划线计算
            if (type == Liveroom.OpsType.DRAW_LINES_OPTYPE)
            {
                return DecodeDrawLines(data);
            }
            //图片
            else if (type == Liveroom.OpsType.DRAW_IMAGE_OPTYPE)
            {
                return DecodeDrawImage(data);
            }
            //涂鸦计算
            else if (type == Liveroom.OpsType.APPLY_ERASE_OPTYPE)
            {
                return DecodeApplyErase(data);
            }
            //转盘
            else if (type == Liveroom.OpsType.APPLY_SIMPLE_ROTATE_OPTYPE)
            {
                return DecodeApplySimpleRotate(data);
            }
            //图形工具栏创建
            else if (type == Liveroom.OpsType.APPLY_DOCK_VIEW_OPTYPE)
            {
                return DecodeDockViewCreate(data);
            }
            //图形工具栏状态控制
            else if (type == Liveroom.OpsType.DOCK_VIEW_CONTROL_OPTYPE)
            {
                return DecodeDockViewControl(data);
            }
            return null;
        }

        /// <summary>
        /// 解码划线数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private WhiteboardData DecodeDrawLines(byte[] data)
        {
            // The protobuf line message is mapped to the older SyncDrawLinesCmd, and the DrawMeta
            // is then built from it using both page sizes.
            Liveroom.DrawLines drawLines = ProtobufHelper.bytesToObject<Liveroom.DrawLines>(data);
            if (drawLines == null) { return null; }

            SyncDrawLinesCmd borderData = ObjectConvert.ConvertNewToOldLineObject(drawLines);
            DrawMeta drawMeta = SyncCmdBll.GetDrawMetaInfoFromLinCmd(borderData, localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.DRAW_LINE, drawMeta);
        }
        /// <summary>
        /// 解码涂鸦数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private WhiteboardData DecodeApplyErase(byte[] data)
        {
            Liveroom.ApplyErase eraseData = ProtobufHelper.bytesToObject<Liveroom.ApplyErase>(data);
            if (eraseData == null) { return null; }

            // Erase data reuses the line command type, but it goes through the eraser-specific
            // meta builder and is tagged DRAW_ERASER so Draw can route it.
            SyncDrawLinesCmd borderData = ObjectConvert.ConvertNewToOldEraseObject(eraseData);
            DrawMeta drawMeta = SyncCmdBll.GetEraserDrawMetaInfoFromLinCmd(borderData, localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.DRAW_ERASER, drawMeta);
        }
        /// <summary>
        /// 解码转盘数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private WhiteboardData DecodeApplySimpleRotate(byte[] data)
        {
            Liveroom.ApplySimpleRotate rotateData = ProtobufHelper.bytesToObject<Liveroom.ApplySimpleRotate>(data);
            if (rotateData == null) { return null; }

            SyncRotateCmd rotateCmd = ObjectConvert.ConvertNewToOldRotateObject(rotateData);
            // The rotate rect is converted to local coordinates on the command object before it is
            // wrapped.
            rotateCmd.ConvertToLocalRect(localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.ROTATE_SIMPLE, rotateCmd);
        }
        /// <summary>
        /// 解码dock创建数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private WhiteboardData DecodeDockViewCreate(byte[] data)
        {
            Liveroom.DockViewCreate dockData = ProtobufHelper.bytesToObject<Liveroom.DockViewCreate>(data);
            if (dockData == null) { return null; }
            SyncDockViewCmd dockCmd = ObjectConvert.ConvertNewToOldCreatDockObject(dockData);
            // Dock creation carries a rect that is converted to local coordinates, as rotate
            // commands are.
            dockCmd.ConvertToLocalRect(localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.UNDIFINE, dockCmd);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private WhiteboardData DecodeDockViewControl(byte[] data)
        {
            Liveroom.DockViewControl dockData = ProtobufHelper.bytesToObject<Liveroom.DockViewControl>(data);
            if (dockData == null) { return null; }
            // Control commands get no coordinate conversion. Both dock kinds are tagged UNDIFINE,
            // which Draw treats as a dock command.
            SyncDockViewCmd dockCmd = ObjectConvert.ConvertNewToOldControlDockObject(dockData);
            return new WhiteboardData(SycDrawCmdType.UNDIFINE, dockCmd);
        }

        /// <summary>
        /// 解码图片数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private WhiteboardData DecodeDrawImage(byte[] data)
        {
            Liveroom.DrawImage drawImageData = ProtobufHelper.bytesToObject<Liveroom.DrawImage>(data);
            if (drawImageData == null) { return null; }
            SyncCompressImage image = ObjectConvert.ConvertNewToOldImageObject(drawImageData);
            // Images marked UP_SHOW are not drawn from this path: the decoded bitmap is disposed
            // at once and null is returned.
            if (image.imgShowType == SyncImageShowType.UP_SHOW)
            {
                image.image.Dispose();
                return null;
            }
            image.ConvertRectToLocalPoint(localPageSize, serverPageSize);

            // Bottom-point positioning with AutoFont placement is also used for the URL path's
            // placeholder, failure and success images.
            InsertImageMeta ii = ObjectConvert.SyncCompressImage2InsertImageMeta(image, PointYType.BottomPoint, InsertImagePositionType.AutoFont);
            return new WhiteboardData(SycDrawCmdType.DRAW_IMAGE, ii);
        }
        /// <summary>
        /// 解析URL图片类型消息 用于异步加载图片
        /// </summary>
        /// <param name="boardOps"></param>
        /// <param name="placeholder"></param>
        /// <returns></returns>
        public WhiteboardData DecodeDrawImageURL(Liveroom.BoardOps boardOps, Placeholder placeholder, Action<LoadImageFailStatus> SetLoadFailStatusAction, Action<String> SetLoadImageUrlAction)
        {
            // Each early failure sends a LoadImageFailStatus with reason Other to the callback
            // before returning null, so the caller learns why nothing was drawn.
            if (boardOps == null)
            {
                SetLoadFailStatusAction(new LoadImageFailStatus { StatusCode = LoadImageFailReason.Other, StatusDescription = string.Format("boardOps is null") });
                return null;
            }
            byte[] data = boardOps.Data;
            if (data == null || data.Length <= 0)
            {
                SetLoadFailStatusAction(new LoadImageFailStatus { StatusCode = LoadImageFailReason.Other, StatusDescription = string.Format("data is null") });
                return null;
            }

            Liveroom.DrawImageURL drawImageData = ProtobufHelper.bytesToObject<Liveroom.DrawImageURL>(data);
            if (drawImageData == null) { SetLoadFailStatusAction(new LoadImageFailStatus { StatusCode = LoadImageFailReason.Other, StatusDescription = string.Format("bytes to object fail") }); return null; }
            // The URL is reported before the download, so the caller has it even if the load later
            // fails.
            SetLoadImageUrlAction(drawImageData.Url);
            SyncCompressImage image = ObjectConvert.ConvertImageUrlToImageObject(drawImageData, "");
            image.ConvertRectToLocalPoint(localPageSize, serverPageSize);
            // The loading image is handed to the placeholder callback right away, so something is
            // shown while the download below runs.
            SyncCompressImage loadImage = Helper.DrawPlaceHolderHelper.DrawLoadingImage(image);
            InsertImageMeta drawMeta = ObjectConvert.SyncCompressImage2InsertImageMeta(loadImage, PointYType.BottomPoint, InsertImagePositionType.AutoFont);
            placeholder(new WhiteboardData(SycDrawCmdType.DRAW_IMAGE, drawMeta));
            //下载图片
            LoadImageFailStatus fail = new LoadImageFailStatus();
            // The method waits here for the download. If the image is still null afterwards, the
            // load failed, and fail holds whatever status the download wrote into it.
            ObjectConvert.DownloadImage(image, drawImageData.Url, ref fail);
            if (image.image == null)
            {
                // On failure, a failure image is built from the same converted image and returned
                // with the plain DRAW_IMAGE type.
                SyncCompressImage failImage = Helper.DrawPlaceHolderHelper.DrawFailureImage(image);
                InsertImageMeta drawFailMeta = ObjectConvert.SyncCompressImage2InsertImageMeta(failImage, PointYType.BottomPoint, InsertImagePositionType.AutoFont);
                SetLoadFailStatusAction(fail);
                return new WhiteboardData(SycDrawCmdType.DRAW_IMAGE, drawFailMeta);
            }
            InsertImageMeta drawSuccessMeta = ObjectConvert.SyncCompressImage2InsertImageMeta(image, PointYType.BottomPoint, InsertImagePositionType.AutoFont);
            // The status callback fires on success too, with the same fail object, so receivers
            // must check its content rather than treat every call as a failure.
            SetLoadFailStatusAction(fail);
            return new WhiteboardData(SycDrawCmdType.DRAW_IMAGE_URL_SUCCESS, drawSuccessMeta);
        }
    }
}
