/*
 * Connects the drawing board to the class transport in both directions. The constructor subscribes
 * to the board's line, dock and rotate events, so local actions are sent as they happen; Draw
 * applies data decoded from the network. The image methods fix up rects, refuse anything whose
 * bottom passes maxHeight, optionally draw locally, then send image pieces or a URL. The rotate
 * method drops empty rects, applies the rotate locally and then sends it. Dispose only sets a
 * flag, which Draw checks before drawing and which the image split callback returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WhiteBoardDll;
using FenvaTix.Core.Classroom.Helper;

namespace FenvaTix.Core.Classroom
{
    public class WhiteboardImpl : Whiteboard, IDisposable
    {
        private DrawBoard drawBoard;
        private ClassTransport classTransport;

        /// <summary>
        /// Set by Dispose and read by Draw and the split callback; volatile so each read sees the
        /// latest write.
        /// </summary>
        private volatile bool isDisposed = false;

        /// <summary>
        /// 最大高度
        /// </summary>
        private int maxHeight = 0;

        public WhiteboardImpl(DrawBoard drawBoard, ClassTransport classTransport, int maxHeight)
        {
            this.drawBoard = drawBoard;
            this.classTransport = classTransport;
            this.maxHeight = maxHeight;
            // From here on, each line, dock open and rotate raised by the board is sent through
            // classTransport by the matching handler below.
            this.drawBoard.OnDrawLineEvent += sendDrawLine;
            this.drawBoard.OnOpenDockEvent += sendOpenDock;
            this.drawBoard.OnRotateEvent += sendRotate;
        }

        public void Dispose()
        {
            FenvaTixLogger.Info("Whiteboard  dispose");
            isDisposed = true;
        }
        /// <summary>
        /// 本地绘图
        /// </summary>
        /// <param name="data"></param>
        public void Draw(WhiteboardData data)
        {
            // After Dispose, incoming data is logged and dropped.
            if (isDisposed)
            {
                FenvaTixLogger.Error("Whiteboard can't draw:already dispose");
                return;
            }
            // Each branch casts data.data to the object the decoder paired with that type; a
            // mismatch throws InvalidCastException.
            switch (data.type)
            {
                case SycDrawCmdType.DRAW_LINE:
                    {
                        DrawMeta meta = (DrawMeta)data.data;
                        drawBoard.dp_LocalDrawLineEvent(meta);
                        break;
                    }
                // Erasures use the same board call as lines; the difference is carried inside the
                // DrawMeta built by the eraser decoder.
                case SycDrawCmdType.DRAW_ERASER:
                    {
                        DrawMeta meta = (DrawMeta)data.data;
                        drawBoard.dp_LocalDrawLineEvent(meta);
                        break;
                    }
                case SycDrawCmdType.DRAW_IMAGE:
                    {
                        InsertImageMeta drawImage = (InsertImageMeta)data.data;
                        drawImageToLocal(drawImage, data.scale);
                        break;
                    }
                // URL images that finished loading are flattened onto white before drawing, and
                // their meta and bitmap are disposed afterwards.
                case SycDrawCmdType.DRAW_IMAGE_URL_SUCCESS:
                    {
                        InsertImageMeta drawImage = (InsertImageMeta)data.data;
                        drawWhiteImageToLocal(drawImage, data.scale);
                        break;
                    }
                case SycDrawCmdType.ROTATE_SIMPLE:
                    {
                        SyncRotateCmd rotate = (SyncRotateCmd)data.data;
                        drawBoard.Rotate(rotate);
                        break;
                    }
                // UNDIFINE is the tag the decoder gives both dock create and dock control
                // commands.
                case SycDrawCmdType.UNDIFINE:
                    {
                        SyncDockViewCmd dockView = (SyncDockViewCmd)data.data;
                        drawBoard.SyncDockFromData(dockView, null, false);
                        break;
                    }
                // DRAW_IMAGE_URL and UNDO are accepted but do nothing; any type without a case is
                // ignored too.
                case SycDrawCmdType.DRAW_IMAGE_URL:
                    {
                        break;
                    }
                case SycDrawCmdType.UNDO:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 检查是否可以发送
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        public bool CheckSendable(int height)
        {
            // The bound is inclusive: with maxHeight 5000, a height of 5000 is sendable and 5001
            // is not.
            return height <= maxHeight;
        }

        public void DrawImage(InsertImageMeta imageMate, ImageDrawType drawType)
        {
            // A missing or non-positive size is filled from the bitmap before the height check
            // reads the rect's bottom.
            tryToFixRect(imageMate.srcImg,ref imageMate.targetRect);
            if (!checkHeight(imageMate.targetRect))
            {
                return;
            }
            // LOCAL draws only on this board, then releases the bitmap. BOTH draws locally and
            // then carries on to sending. Any other value only sends.
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(imageMate);
                imageMate.srcImg.Dispose();
                imageMate.srcImg = null;
                return;
            }
            else if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(imageMate);
            }
            SyncImageShowType imgshowtype = imageMate.imgShowType;
            SyncCompressImage imageSync = new SyncCompressImage()
            {
                dataId = (new DateTime()).Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.LocalCoordinate,
                imgShowType = imgshowtype,
                image = imageMate.srcImg,
            };
            // DRAW_SHOW images go on the draw-show layer; every other show type is sent on the
            // upper layer.
            if (imageSync.imgShowType == SyncImageShowType.DRAW_SHOW)
            {
                imageSync.layers = (int)Liveroom.Layers.DRAW_SHOW_LAYER;
            }
            else
            {
                imageSync.layers = (int)Liveroom.Layers.UP_LAYER;
            }
            // The image is cut by split(400), and each non-null piece is sent with the board's
            // current scroll range. The source bitmap is disposed only after all pieces are sent.
            List<SyncCompressImage> imageList = imageSync.split(400);
            foreach (SyncCompressImage image in imageList)
            {
                if (image != null)
                {
                    classTransport.SendImage(image, drawBoard.scollValueTop, drawBoard.scollValueBotom);
                }
            }
            imageSync.image.Dispose();
        }

        public void DrawImageURL(InsertImageMeta imageMate, String url, ImageDrawType drawType)
        {
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);
            if (!checkHeight(imageMate.targetRect))
            {
                return;
            }
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(imageMate);
                imageMate.srcImg.Dispose();
                imageMate.srcImg = null;
                return;
            }
            else if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(imageMate);
            }
            // Only the rect, show type and URL are set on the sent object, and the local bitmap is
            // disposed after the send.
            SyncCompressImage imageSync = new SyncCompressImage()
            {
                dataId = (new DateTime()).Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.LocalCoordinate,
                imgShowType = imageMate.imgShowType,
                url = url
            };
            classTransport.SendImageURL(imageSync, url, drawBoard.scollValueTop, drawBoard.scollValueBotom);
            FenvaTixLogger.Debug(String.Format("【DrawImageURL】URL:{0}", url));
            imageMate.srcImg.Dispose();
            imageMate.srcImg = null;
        }

        public void DrawImage(SyncCompressImage image, ImageDrawType drawType)
        {
            // Same flow as the InsertImageMeta overload, except that the caller's own
            // SyncCompressImage is split and sent. The layer it already carries is not reassigned
            // here.
            tryToFixRect(image.image, ref image.rect);
            if (!checkHeight(image.rect))
            {
                return;
            }
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType);
                image.image.Dispose();
                return;
            }
            else if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType);
            }
            List<SyncCompressImage> imageList = image.split(400);
            foreach (SyncCompressImage imageSplit in imageList)
            {
                if (imageSplit != null)
                {
                    classTransport.SendImage(imageSplit, drawBoard.scollValueTop, drawBoard.scollValueBotom);
                }
            }
            image.image.Dispose();
        }

        public void DrawImageURL(SyncCompressImage image, String url, ImageDrawType drawType)
        {
            tryToFixRect(image.image, ref image.rect);
            if (!checkHeight(image.rect))
            {
                return;
            }
            // LAYER_SHOW images keep the current scroll position; all other show types scroll back
            // to just above the image after drawing.
            bool scrollToLastPosition = (image.imgShowType == SyncImageShowType.LAYER_SHOW) ? false : true;
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.Normal, scrollToLastPosition);
                image.image.Dispose();
                return;
            }
            else if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.Normal, scrollToLastPosition);
            }

            // The whole image object and the URL go to the transport, and the bitmap is disposed
            // after the send.
            classTransport.SendImageURL(image, url, drawBoard.scollValueTop, drawBoard.scollValueBotom);
            image.image.Dispose();
        }
        /// <summary>
        /// 绘制转盘
        /// </summary>
        /// <param name="rotateMeta"></param>
        /// <param name="rotateType"></param>
        public void DrawRotate(DrawMeta rotateMeta, ImageRotateType rotateType)
        {
            SyncRotateCmd rotatecmd = new SyncRotateCmd();
            // The rect spans the meta's start and end points, rounded to whole pixels. A zero
            // width or height, as from a click without a drag, cancels the rotate.
            rotatecmd.rect = System.Drawing.Rectangle.Round(PointAndRectHelper.getPointsRect(rotateMeta.startPoint, rotateMeta.endPoint));
            if (rotatecmd.rect.Width <= 0 || rotatecmd.rect.Height <= 0)
            {
                return;
            }
            rotatecmd.RotateType = rotateType;
            rotatecmd.pointType = CoordinateType.LocalCoordinate;
            // The rotate is applied to the local board first, then sent with the current scroll
            // range.
            drawBoard.Rotate(rotatecmd);
            sendRotate(rotatecmd);
        }
        /// <summary>
        /// 检查是否超过白板最大高度
        /// </summary>
        /// <param name="rect">操作的Rect</param>
        /// <returns></returns>
        private bool checkHeight(Rectangle rect)
        {
            // Example: maxHeight 3000 and a rect at top 2900 with height 200 gives bottom 3100, so
            // ShowFull is called and false is returned.
            bool rtv = rect.Bottom <= maxHeight;
            if (!rtv)
            {
                drawBoard.ShowFull();
            }
            return rtv;
        }

        private void tryToFixRect(Image image, ref Rectangle rect)
        {
            if (image == null)
            {
                return;
            }
            // Example: rect (10, 20, 0, 0) with a 300×200 image becomes (10, 20, 300, 200). The
            // position is kept and the fix is logged with the call stack.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                rect.Width = image.Width;//image 为空造成崩溃
                rect.Height = image.Height;
                var stack = StackTraceHelper.GetStackTraceModelName();
                FenvaTixLogger.Error(String.Format("fix rect,{0}", stack));
            }
        }

        private void drawImageToLocal(InsertImageMeta imageMate, float scale = 1f)
        {
            // LAYER_SHOW leaves the view where it is; other show types scroll back near the image
            // top.
            bool scrollToLastPosition = (imageMate.imgShowType == SyncImageShowType.LAYER_SHOW) ? false : true;
            drawImageToLocal(imageMate.srcImg, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, scrollToLastPosition, scale);
        }
        private void drawWhiteImageToLocal(InsertImageMeta imageMate, float scale = 1f)
        {
            bool scrollToLastPosition = (imageMate.imgShowType == SyncImageShowType.LAYER_SHOW) ? false : true;
            // The image is drawn onto a white bitmap of the same size, so transparent areas show
            // as white on the board.
            Bitmap tempImage = new Bitmap(imageMate.srcImg.Width, imageMate.srcImg.Height);
            Graphics g = Graphics.FromImage(tempImage);
            g.Clear(Color.White);
            g.DrawImage(imageMate.srcImg, new Rectangle(0, 0, imageMate.srcImg.Width, imageMate.srcImg.Height));
            drawImageToLocal(tempImage, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, scrollToLastPosition, scale);
            tempImage?.Dispose();
            // Everything is disposed after drawing, including the caller's meta, so the
            // WhiteboardData passed to Draw cannot be reused.
            imageMate?.srcImg?.Dispose();
            imageMate?.Dispose();
        }
        private void drawImageToLocal(Image originImage, Rectangle orginRect, SyncImageShowType imgshowtype, InsertImagePositionType positionType = InsertImagePositionType.Normal, bool scrollToLastPostion = true, float scale = 1f)
        {
            var scrollStart = orginRect.Top;
            // The board's draw bottom is set to the rect's bottom before any piece is inserted.
            drawBoard.SetDrawBottom(orginRect.Bottom);

            // SplitImageHelper is called with 50 and the given scale. Each piece it yields is
            // inserted as its own image meta, and the callback hands the disposed flag back to the
            // helper after every insert.
            SplitImageHelper.Split(originImage, orginRect, 50, scale, (Image image, Rectangle rect) =>
            {
                var drawImage = new InsertImageMeta();
                drawImage.srcImg = image;
                drawImage.targetRect = rect;
                drawImage.scaleX = 0;
                drawImage.scaleY = 0;
                drawImage.positionType = positionType;
                drawImage.imgType = InsertImageType.IMAGE;
                drawImage.imgShowType = imgshowtype;
                drawBoard.InsertImage(drawImage, 0);
                return isDisposed;
            });


            if (scrollToLastPostion)
            {
                // Scrolls to 50 above the image top; for example, a top of 800 scrolls to 750.
                drawBoard.ScrollTo(scrollStart - 50);
            }
        }

        private void sendDrawLine(WhiteBoardDll.DrawMeta meta)
        {
            // A stroke of exactly one point is not sent.
            if (meta.pointLsit.Count == 1)
            {
                return;
            }
            this.classTransport.SendLine(meta, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
        }

        private void sendOpenDock(SyncDockViewCmd cmd)
        {
            this.classTransport.SendDockAction(cmd);
        }

        private void sendRotate(SyncRotateCmd roteta)
        {
            this.classTransport.SendRotate(roteta, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
        }
    }
}
