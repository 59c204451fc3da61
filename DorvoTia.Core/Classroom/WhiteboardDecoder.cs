/*
 * Turns received whiteboard packets into WhiteboardData in two stages. DecodePacket parses the
 * outer Liveroom.BoardOps; DecodeBoardOps then reads its Type and parses its Data as the matching
 * inner message. Each inner message passes through ObjectConvert into a Sync command and is then
 * converted using the local and server page sizes given to the constructor, except
 * DockViewControl, which is mapped without that step. Image-by-URL operations take a separate
 * route, DecodeDrawImageURL: it reports a loading placeholder, downloads the image and returns
 * either the image or a failure placeholder. A null return means there is nothing to draw.
 */
using System;
using System.Drawing;
using DorvoTia.Core;
using DorvoTia.Core.RTM;
using WhiteBoardDll_old;

namespace DorvoTia.Core.Classroom
{
    class WhiteboardDecoder
    {
        /// <summary>
        /// Both sizes are fixed at construction and feed every coordinate conversion in this class,
        /// so a decoder built with the wrong sizes misplaces every stroke, image and dock view it
        /// decodes.
        /// </summary>
        Size localPageSize;
        Size serverPageSize;

        public WhiteboardDecoder(Size localPageSize, Size serverPageSize)
        {
            this.localPageSize = localPageSize;
            this.serverPageSize = serverPageSize;
        }

        /// <summary>
        /// 解码数据包
        /// </summary>
        public Liveroom.BoardOps DecodePacket(Packet packet)
        {
            // Only a null body is caught here; an empty array still goes on to bytesToObject.
            if (packet.body == null)
            {
                FenvaTixLogger.Debug("WhiteboardDecoder.DecodePacket error,packet.body == null");
                return null;
            }
            Liveroom.BoardOps boardOps = ProtobufHelper.bytesToObject<Liveroom.BoardOps>(packet.body);
            return boardOps;
        }

        /// <summary>
        /// 解码绘板数据, 如果是图片不传此方法
        /// </summary>
        public WhiteboardData DecodeBoardOps(Liveroom.BoardOps boardOps)
        {
            if (boardOps == null)
            {
                return null;
            }

            byte[] data = boardOps.Data;
            if (data == null || data.Length <= 0)
            {
                return null;
            }

            // Drawline and DrawImageUrl_v3 break out of the switch and reach the final null, as
            // does any type not listed. URL images are decoded only through DecodeDrawImageURL, so
            // callers must send those there instead.
            switch (boardOps.Type)
            {
                case Liveroom.OpsType.Drawline:
                    break;
                case Liveroom.OpsType.DrawImageUrl_v3:
                    break;

                //绘画区域用到的
                case Liveroom.OpsType.Drawline_v2:
                    return DecodeDrawLines(data);
                case Liveroom.OpsType.DrawImage_v3:
                    return DecodeDrawImage(data);
                case Liveroom.OpsType.Erase_v2:
                    return DecodeApplyErase(data);
                case Liveroom.OpsType.SimpleRotate_v2:
                    return DecodeApplySimpleRotate(data);
                case Liveroom.OpsType.DockViewCreate_v2:
                    return DecodeDockViewCreate(data);
                case Liveroom.OpsType.DockViewControl_v2:
                    return DecodeDockViewControl(data);
            }
            return null;
        }

        WhiteboardData DecodeDrawLines(byte[] data)
        {
            Liveroom.DrawLines linecmd = ProtobufHelper.bytesToObject<Liveroom.DrawLines>(data);
            if (linecmd == null)
            {
                return null;
            }
            SyncDrawLinesCmd cmd = ObjectConvert.ConvertNewToOldLineObject(linecmd);
            // SyncCmdBll gets both page sizes to build the DrawMeta; erase strokes use its eraser
            // variant of the same call.
            DrawMeta meta = SyncCmdBll.GetDrawMetaInfoFromLinCmd(cmd, localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.Lines, meta);
        }

        WhiteboardData DecodeApplyErase(byte[] data)
        {
            Liveroom.ApplyErase erasecmd = ProtobufHelper.bytesToObject<Liveroom.ApplyErase>(data);
            if (erasecmd == null)
            {
                return null;
            }
            SyncDrawLinesCmd cmd = ObjectConvert.ConvertNewToOldEraseObject(erasecmd);
            DrawMeta meta = SyncCmdBll.GetEraserDrawMetaInfoFromLinCmd(cmd, localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.Eraser, meta);
        }

        WhiteboardData DecodeApplySimpleRotate(byte[] data)
        {
            Liveroom.ApplySimpleRotate rotatecmd = ProtobufHelper.bytesToObject<Liveroom.ApplySimpleRotate>(data);
            if (rotatecmd == null)
            {
                return null;
            }
            SyncRotateCmd cmd = ObjectConvert.ConvertNewToOldRotateObject(rotatecmd);
            // No result of ConvertToLocalRect is kept, so the WhiteboardData carries cmd as the
            // call left it.
            cmd.ConvertToLocalRect(localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.Rotate, cmd);
        }

        WhiteboardData DecodeDockViewCreate(byte[] data)
        {
            Liveroom.DockViewCreate dockcmd = ProtobufHelper.bytesToObject<Liveroom.DockViewCreate>(data);
            if (dockcmd == null)
            {
                return null;
            }
            SyncDockViewCmd cmd = ObjectConvert.ConvertNewToOldCreatDockObject(dockcmd);
            cmd.ConvertToLocalRect(localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.DockView, cmd);
        }

        WhiteboardData DecodeDockViewControl(byte[] data)
        {
            Liveroom.DockViewControl dockcmd = ProtobufHelper.bytesToObject<Liveroom.DockViewControl>(data);
            if (dockcmd == null)
            {
                return null;
            }
            SyncDockViewCmd cmd = ObjectConvert.ConvertNewToOldControlDockObject(dockcmd);
            // Unlike DockViewCreate, the control message skips ConvertToLocalRect, so no page-size
            // conversion happens on this path.
            return new WhiteboardData(SycDrawCmdType.DockView, cmd);
        }

        WhiteboardData DecodeDrawImage(byte[] data)
        {
            Liveroom.DrawImage imagecmd = ProtobufHelper.bytesToObject<Liveroom.DrawImage>(data);
            if (imagecmd == null)
            {
                return null;
            }
            SyncCompressImage image = ObjectConvert.ConvertNewToOldImageObject(imagecmd);

            // A FrontCover image is dropped here: its bitmap is disposed and null returned, so
            // this path draws nothing for it.
            if (image.imgShowType == SyncImageShowType.FrontCover)
            {
                image.image.Dispose();
                return null;
            }

            // The rect is converted before InsertImageMeta is built, so the meta reads the
            // converted rect.
            image.ConvertRectToLocalPoint(localPageSize, serverPageSize);
            InsertImageMeta meta = ObjectConvert.SyncCompressImage2InsertImageMeta(image, PointYType.Bottom, InsertImagePositionType.Center);

            return new WhiteboardData(SycDrawCmdType.Image, meta);
        }

        /// <summary>
        /// Reports through three callbacks. SetLoadFailStatusAction receives a status on every
        /// return path, successful ones included. SetLoadImageUrlAction receives the URL once
        /// parsing succeeds. placeholder receives a loading image before
        /// ObjectConvert.DownloadImage runs. The return value is the final image, or a failure
        /// placeholder if the download left no image.
        /// </summary>
        public WhiteboardData DecodeDrawImageURL(Liveroom.BoardOps boardOps, Placeholder placeholder, Action<LoadImageFailStatus> SetLoadFailStatusAction, Action<string> SetLoadImageUrlAction)
        {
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

            Liveroom.DrawImageURL imageurlcmd = ProtobufHelper.bytesToObject<Liveroom.DrawImageURL>(data);

            if (imageurlcmd == null)
            {
                SetLoadFailStatusAction(new LoadImageFailStatus { StatusCode = LoadImageFailReason.Other, StatusDescription = string.Format("bytes to object fail") });
                return null;
            }

            SetLoadImageUrlAction(imageurlcmd.Url);

            SyncCompressImage image = ObjectConvert.ConvertImageUrlToImageObject(imageurlcmd, "");

            // The conversion runs once, before any placeholder is drawn, so the loading
            // placeholder, the failure placeholder and the real image all come from the same
            // converted image.
            image.ConvertRectToLocalPoint(localPageSize, serverPageSize);

            //绘制loading占位图
            SyncCompressImage placeholderimage = Helper.DrawPlaceHolderHelper.DrawLoadingImage(image);
            InsertImageMeta placeholderMeta = ObjectConvert.SyncCompressImage2InsertImageMeta(placeholderimage, PointYType.Bottom, InsertImagePositionType.Center);
            placeholder(new WhiteboardData(SycDrawCmdType.Image, placeholderMeta));


            //请求图片结果
            //加载真实图片
            LoadImageFailStatus loadImageFailStatus = new LoadImageFailStatus();
            // DownloadImage receives the image and the status by ref; a null image.image
            // afterwards is treated as failure.
            ObjectConvert.DownloadImage(image, imageurlcmd.Url, ref loadImageFailStatus);

            if (image.image == null)
            {
                //替换为失败占位图
                SyncCompressImage failureimage = Helper.DrawPlaceHolderHelper.DrawFailureImage(image);
                InsertImageMeta failmeta = ObjectConvert.SyncCompressImage2InsertImageMeta(failureimage, PointYType.Bottom, InsertImagePositionType.Center);
                SetLoadFailStatusAction(loadImageFailStatus);
                // The failure placeholder is returned as Image while a loaded picture is returned
                // as CachedImageURL, so callers can tell the two outcomes apart by type.
                return new WhiteboardData(SycDrawCmdType.Image, failmeta);
            }
            else
            {
                //替换为真实图片
                InsertImageMeta meta = ObjectConvert.SyncCompressImage2InsertImageMeta(image, PointYType.Bottom, InsertImagePositionType.Center);
                // The status object also reaches the callback on success, so the callback has to
                // read its contents rather than treat every call as a failure.
                SetLoadFailStatusAction(loadImageFailStatus);
                return new WhiteboardData(SycDrawCmdType.CachedImageURL, meta);
            }
        }



    }
}
