/*
 * Connects a local DrawBoard with the class transport so whiteboard actions are shown here and
 * shared with the other side. Strokes, dock changes and rotations raised by the board are
 * forwarded through handlers hooked in the constructor, while Draw replays received WhiteboardData
 * commands on the board. Image methods first repair a zero-size rectangle and refuse images
 * reaching below maxHeight. Then, depending on the draw type, they draw locally in 50-row strips
 * through SplitImageHelper, send the picture or its URL, or do both. Dispose only raises a flag
 * that makes Draw refuse work and stops strip insertion partway.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WhiteBoardDll;
using WhiteBoardDll_new;
using MelveZo.Core.Classroom.Helper;
using MelveZo.Core.CoreApi;

namespace MelveZo.Core.Classroom
{
    /// <summary>
    /// One received whiteboard command: the kind selects how Draw casts data, and scale starts at 1
    /// and is used only by image commands.
    /// </summary>
    public class WhiteboardData
    {
        public SycDrawCmdType type;
        public object data;

        public float scale;

        public WhiteboardData(SycDrawCmdType type, object data)
        {
            this.type = type;
            this.data = data;
            this.scale = 1f;
        }
    }

    public class WhiteboardImpl : Whiteboard, IDisposable
    {
        private DrawBoard drawBoard;
        private ClassTransport classTransport;
        /// <summary>
        /// Volatile so a Dispose on another thread is seen by Draw and by the strip loop.
        /// </summary>
        private volatile bool isDisposed;
        /// <summary>
        /// Largest allowed bottom edge (Y + Height) for an image placed here.
        /// </summary>
        private int maxHeight;

        public WhiteboardImpl(DrawBoard drawBoard, ClassTransport classTransport, int maxHeight)
        {
            this.drawBoard = drawBoard;
            this.classTransport = classTransport;
            this.maxHeight = maxHeight;
            this.drawBoard.OnDrawLineEvent += new WhiteBoardDll_new.DrawBoard.OnDrawLine(sendDrawLine);
            this.drawBoard.OnOpenDockEvent += new WhiteBoardDll_new.DrawBoard.OnOpenDock(sendOpenDock);
            this.drawBoard.OnRotateEvent += new WhiteBoardDll_new.DrawBoard.OnRotate(sendRotate);
        }

        public void Dispose()
        {
            FenvaTixLogger.Info("Whiteboard  dispose");
            this.isDisposed = true;
        }

        public void Draw(WhiteboardData data)
        {
            if(this.isDisposed)
            {
                FenvaTixLogger.Error("Whiteboard can't draw:already dispose");
                return;
            }

            // Line and eraser strokes share one board call. A payload of the wrong type for its
            // kind throws InvalidCastException, and kinds not listed are ignored.
            switch (data.type)
            {
                case SycDrawCmdType.Line:
                    {
                        DrawMeta meta = (DrawMeta)data.data;
                        drawBoard.dp_LocalDrawLineEvent(meta);
                        break;
                    }
                case SycDrawCmdType.Eraser:
                    {
                        DrawMeta meta = (DrawMeta)data.data;
                        drawBoard.dp_LocalDrawLineEvent(meta);
                        break;
                    }
                case SycDrawCmdType.Image:
                    {
                        InsertImageMeta imageMate = (InsertImageMeta)data.data;
                        this.drawImageToLocal(imageMate, data.scale);
                        break;
                    }
                // WhiteImage draws the picture on white and then disposes the payload.
                case SycDrawCmdType.WhiteImage:
                    {
                        InsertImageMeta imageMate = (InsertImageMeta)data.data;
                        this.drawWhiteImageToLocal(imageMate, data.scale);
                        break;
                    }
                case SycDrawCmdType.Rotate:
                    {
                        SyncRotateCmd rotate = (SyncRotateCmd)data.data;
                        drawBoard.Rotate(rotate);
                        break;
                    }
                case SycDrawCmdType.OpenDock:
                    {
                        SyncDockViewCmd meta = (SyncDockViewCmd)data.data;
                        this.drawBoard.SyncDockFromData(meta, null, false);
                        break;
                    }
            }
        }

        /// <summary>
        /// Tests a bare height against maxHeight, without the ShowFull call that checkHeight makes.
        /// </summary>
        public bool CheckSendable(int height)
        {
            return height <= this.maxHeight;
        }

        /// <summary>
        /// The rectangle is fixed before the height test, so a zero-size rect is checked at the
        /// image's own size. LOCAL draws here and disposes the source; BOTH draws here and sends;
        /// any other type only sends. After sending, the source image is disposed, so callers must
        /// not use imageMate.srcImg again.
        /// </summary>
        public void DrawImage(InsertImageMeta imageMate, ImageDrawType drawType)
        {
            //检查并修正矩形区域，防止尺寸为0的情况出现
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);

            if (!checkHeight(imageMate.targetRect))
            {
                return;
            }

            if (drawType == ImageDrawType.LOCAL)
            {
                this.drawImageToLocal(imageMate); 
                imageMate.srcImg.Dispose();
                imageMate.srcImg = null;
                return;
            }

            if(drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(imageMate);
            }

            SyncImageShowType showType = imageMate.imgShowType;
            // new DateTime() is the default date, so dataId is 0 here.
            SyncCompressImage image = new SyncCompressImage()
            {
                dataId = new DateTime().Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.RelativeScrollView,
                imgShowType = showType,
                image = imageMate.srcImg,
            };

            // Paged images go to the document layer, all others to the uploaded-image layer.
            if(image.imgShowType == SyncImageShowType.Paging)
            {//分页
                image.layers = Liveroom.Layers.UPLOAD_IMAGE_DOCUMENT;
            }
            else
            {
                image.layers = Liveroom.Layers.UPLOAD_IMAGE_LAYER;
            }

            // The picture is sent as the pieces returned by split(400); null pieces are skipped,
            // and each send carries the board's current scroll range.
            List<SyncCompressImage> imageList = image.split(400);
            foreach(SyncCompressImage sendImage in imageList)
            {
                if (sendImage != null)
                {
                    classTransport.SendImage(sendImage, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
                }
            }

            image.image.Dispose();
        }

        /// <summary>
        /// Sends only the URL plus placement. The bitmap is used for rect repair and local drawing,
        /// and it is disposed at the end of every path that passes the height test.
        /// </summary>
        public void DrawImageURL(InsertImageMeta imageMate, string url, ImageDrawType drawType)
        {
            //检查并修正矩形区域，防止尺寸为0的情况出现
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);

            if (!checkHeight(imageMate.targetRect))
            {
                return;
            }

            if (drawType == ImageDrawType.LOCAL)
            {
                this.drawImageToLocal(imageMate);
                imageMate.srcImg.Dispose();
                imageMate.srcImg = null;
                return;
            }

            if (drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(imageMate);
            }

            SyncCompressImage image = new SyncCompressImage
            {
                dataId = new DateTime().Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.RelativeScrollView,
                imgShowType = imageMate.imgShowType,
                url = url,
            };
            classTransport.SendImageURL(image, url, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
            FenvaTixLogger.Debug(string.Format("【DrawImageURL】URL:{0}", url));
            imageMate.srcImg.Dispose();
            imageMate.srcImg = null;
        }

        /// <summary>
        /// Same flow as the InsertImageMeta overload, for an image already wrapped for sync; local
        /// drawing uses the middle position and scrolls back to the image.
        /// </summary>
        public void DrawImage(SyncCompressImage image, ImageDrawType drawType)
        {
            tryToFixRect(image.image, ref image.rect);

            if (!checkHeight(image.rect))
            {
                return;
            }
              
            if (drawType == ImageDrawType.LOCAL)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType);
                image.image.Dispose();
                return;
            }

            if (drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType);
            }

            List<SyncCompressImage> imageList = image.split(400);
            foreach (SyncCompressImage sendImage in imageList)
            {
                if (sendImage != null)
                {
                    classTransport.SendImage(sendImage, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
                }
            }

            image.image.Dispose();
        }

        public void DrawImageURL(SyncCompressImage image, string url, ImageDrawType drawType)
        {
            tryToFixRect(image.image, ref image.rect);

            if (!checkHeight(image.rect))
            {
                return;
            }

            // Only Free images keep the current scroll; the others scroll back to the image after
            // drawing.
            bool posScrollTop = image.imgShowType != SyncImageShowType.Free;
            if (drawType == ImageDrawType.LOCAL)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.mid, posScrollTop);
                image.image.Dispose();
                return;
            }

            if (drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.mid, posScrollTop);
            }
            classTransport.SendImageURL(image, url, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
            image.image.Dispose();
        }

        /// <summary>
        /// The rectangle is the rounded box spanned by the stroke's start and end points, and an
        /// empty box is dropped. The rotation is applied on the board and then sent with the
        /// current scroll range.
        /// </summary>
        public void DrawRotate(DrawMeta rotateMeta, ImageRotateType rotateType)
        {
            SyncRotateCmd rotate = new SyncRotateCmd
            {
                rect = Rectangle.Round(PointAndRectHelper.getPointsRect(rotateMeta.startPoint, rotateMeta.endPoint)),
            };

            if(rotate.rect.Width <= 0 || rotate.rect.Height <= 0)
            {
                return;
            }

            rotate.RotateType = rotateType;
            rotate.pointType = CoordinateType.RelativeScrollView;
            this.drawBoard.Rotate(rotate);
            this.sendRotate(rotate);
        }

        /// <summary>
        /// Same as the overload above, with a ready rectangle.
        /// </summary>
        public void DrawRotate(Rectangle rect, ImageRotateType rotateType)
        {
            SyncRotateCmd rotate = new SyncRotateCmd
            {
                rect = rect,
            };

            if (rotate.rect.Width <= 0 || rotate.rect.Height <= 0)
            {
                return;
            }

            rotate.RotateType = rotateType;
            rotate.pointType = CoordinateType.RelativeScrollView;
            this.drawBoard.Rotate(rotate);
            this.sendRotate(rotate);
        }

        /// <summary>
        /// Bottom is Y + Height: with maxHeight 2000, Y 1900 and height 200 give 2100, so the image
        /// is refused and ShowFull is called on the board.
        /// </summary>
        private bool checkHeight(Rectangle rect)
        {
            bool success = rect.Bottom <= this.maxHeight;
            if (!success)
            {
                this.drawBoard.ShowFull();
            }

            return success;
        }

        /// <summary>
        /// Takes the rectangle by ref so the caller's rectangle field is updated in place, and a
        /// null image leaves it as is. Only the size is replaced, so the position is kept, and the
        /// log records the call chain that supplied the empty rectangle.
        /// </summary>
        private void tryToFixRect(Image image, ref Rectangle rect)
        {
            if (image == null)
            {
                return;
            }
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                rect.Width = image.Width;
                rect.Height = image.Height;
                string stack = StackTraceHelper.GetStackTraceModelName();
                FenvaTixLogger.Error(string.Format("fix rect,{0}", stack));
            }
        }

        private void drawImageToLocal(InsertImageMeta imageMate, float scale = 1f)
        {
            bool posScrollTop = imageMate.imgShowType != SyncImageShowType.Free;
            this.drawImageToLocal(imageMate.srcImg, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, posScrollTop, scale);
        }

        /// <summary>
        /// Paints the source on a white bitmap of the same size so transparent areas show white,
        /// then draws that bitmap. Afterwards it disposes the temporary bitmap, the source image
        /// and imageMate itself, so the payload cannot be reused after Draw.
        /// </summary>
        private void drawWhiteImageToLocal(InsertImageMeta imageMate, float scale = 1f)
        {
            bool posScrollTop = imageMate.imgShowType != SyncImageShowType.Free;
            Bitmap bit = new Bitmap(imageMate.srcImg.Width, imageMate.srcImg.Height);
            Graphics g = Graphics.FromImage(bit);
            g.Clear(Color.White);
            g.DrawImage(imageMate.srcImg, new Rectangle(0, 0, imageMate.srcImg.Width, imageMate.srcImg.Height));
            this.drawImageToLocal(bit, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, posScrollTop, scale);

            if (bit != null)
            {
                bit.Dispose();
            }
            if (imageMate != null)
            {
                if(imageMate.srcImg != null)
                {
                    imageMate.srcImg.Dispose();
                }
                imageMate.Dispose();
            }
        }

        /// <summary>
        /// SetDrawBottom receives the image's bottom before any strip is inserted. Strips of 50
        /// target rows are inserted one by one, and the callback returns isDisposed, so a Dispose
        /// during the loop stops the remaining strips.
        /// </summary>
        private void drawImageToLocal(System.Drawing.Image originImage, System.Drawing.Rectangle orginRect, SyncImageShowType imgshowtype, InsertImagePositionType positionType = InsertImagePositionType.mid, bool scrollToLastPostion = true, float scale = 1f)
        {
            //图片顶部位置
            int oldTop = orginRect.Top;
            this.drawBoard.SetDrawBottom(orginRect.Bottom);

            SplitImageHelper.Split(originImage, orginRect, 50, scale, delegate(Image image, Rectangle rect)
            {
                InsertImageMeta imageMate = new InsertImageMeta();
                imageMate.srcImg = image;
                imageMate.targetRect = rect;
                imageMate.scaleX = 0;
                imageMate.scaleY = 0;
                imageMate.positionType = positionType;
                imageMate.imgType = InsertImageType.customImage;
                imageMate.imgShowType = imgshowtype;
                this.drawBoard.InsertImage(imageMate, 0);
                return this.isDisposed;
            });

            if (scrollToLastPostion)
            {
                // Scrolls to 50 pixels above the image top: a top of 300 scrolls to 250.
                this.drawBoard.ScrollTo(oldTop - 50);
            }
        }

        /// <summary>
        /// Single-point strokes are not sent; an empty point list would still be sent.
        /// </summary>
        private void sendDrawLine(DrawMeta meta)
        {
            if(meta.pointLsit.Count == 1)
            {
                return;
            }

            classTransport.SendLine(meta, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
           
        }

        private void sendOpenDock(SyncDockViewCmd cmd)
        {
            this.classTransport.SendDockAction(cmd);
        }

        /// <summary>
        /// Used both for rotate events raised by the board and by DrawRotate.
        /// </summary>
        private void sendRotate(SyncRotateCmd roteta)
        {
            this.classTransport.SendRotate(roteta, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
        }
    }
}
