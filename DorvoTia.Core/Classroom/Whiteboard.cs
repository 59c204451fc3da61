/*
 * Bridges a local drawing surface and the class transport for a shared whiteboard. WhiteboardImpl
 * applies incoming WhiteboardData commands to the DrawBoard. The event subscriptions made in its
 * constructor forward strokes, dock actions and rotations made on the board to ClassTransport,
 * together with the board's current scroll top and bottom. Image entry points first repair an
 * empty target rectangle and reject images whose bottom passes the maximum height. They then draw
 * locally, send, or both, according to ImageDrawType. Local drawing goes through one private
 * method that slices the picture with SplitImageHelper and inserts each piece into the board, and
 * the volatile disposed flag is shared by Draw and that slicing callback.
 */
using Liveroom;
using WhiteBoardDll_old;
using System.Drawing;
using System;
using DorvoTia.Core.Classroom.Helper;
using System.Collections.Generic;

namespace DorvoTia.Core.Classroom
{
    /// <summary>
    /// Carries one whiteboard command: type selects how Draw casts data, and scale, which starts at
    /// 1, is passed on only for the two image insert commands.
    /// </summary>
    public class WhiteboardData
    {
        /// <summary>
        /// 类型
        /// </summary>
        public SycDrawCmdType type;
        /// <summary>
        /// 数据
        /// </summary>
        public object data;
        /// <summary>
        /// 缩放比例
        /// </summary>
        public float scale;
        public WhiteboardData(SycDrawCmdType type, object data)
        {
            this.type = type;
            this.data = data;
            this.scale = 1f;
        }
    }

    /// <summary>
    /// The four public DrawImage and DrawImageURL methods dispose the image they were given after
    /// drawing or sending it, so callers must not reuse that image afterwards.
    /// </summary>
    public class WhiteboardImpl : Whiteboard, IDisposable
    {
        private DrawBoard drawBoard;
        private ClassTransport classTransport;
        /// <summary>
        /// Volatile because it is read both by Draw and by the SplitImageHelper callback in
        /// drawImageToLocal, which hands the flag back after each inserted piece.
        /// </summary>
        private volatile bool isDisposed = false;

        /// <summary>
        /// 最大高度
        /// </summary>
        private int maxHeight;
        public WhiteboardImpl(DrawBoard drawBoard, ClassTransport classTransport, int maxHeight)
        {
            this.drawBoard = drawBoard;
            this.classTransport = classTransport;
            this.maxHeight = maxHeight;
            // Local strokes, dock actions and rotations raised by the board are forwarded to the
            // transport from here, with no further calls needed.
            this.drawBoard.OnDrawLineEvent += sendDrawLine;
            this.drawBoard.OnOpenDockEvent += sendOpenDock;
            this.drawBoard.OnRotateEvent += sendRotate;
        }

        /// <summary>
        /// 退出
        /// </summary>
        public void Dispose()
        {
            FenvaTixLogger.Info("Whiteboard  dispose");
            // Only logs and raises the flag; neither the board nor the transport is released, but
            // later Draw calls are refused.
            this.isDisposed = true;
        }

        /// <summary>
        /// 本地绘画指令
        /// </summary>
        /// <param name="data">绘画数据，SycDrawCmdType</param>
        public void Draw(WhiteboardData data)
        {
            // After Dispose every command is logged as an error and dropped.
            if (this.isDisposed)
            {
                FenvaTixLogger.Error("Whiteboard can't draw:already dispose");
                return;
            }
            // The cast depends on type: Draw and SpotlightDraw expect DrawMeta, both image inserts
            // expect InsertImageMeta, rotation expects SyncRotateCmd and dock expects
            // SyncDockViewCmd; a payload of another type throws InvalidCastException, and unknown
            // types are ignored.
            switch (data.type)
            {
                case SycDrawCmdType.Draw:
                    DrawMeta drawLinePoints = (DrawMeta)data.data;
                    drawBoard.dp_LocalDrawLineEvent(drawLinePoints);
                    break;
                // Spotlight strokes go through the same local line path as ordinary strokes.
                case SycDrawCmdType.SpotlightDraw:
                    DrawMeta spotlightLinePoints = (DrawMeta)data.data;
                    drawBoard.dp_LocalDrawLineEvent(spotlightLinePoints);
                    break;
                case SycDrawCmdType.InsertImage:
                    InsertImageMeta insertImg = (InsertImageMeta)data.data;
                    this.drawImageToLocal(insertImg, data.scale);
                    break;
                // The picture gets a white background before drawing, and the helper also disposes
                // the payload's image and the payload itself.
                case SycDrawCmdType.WhiteInsertImage:
                    InsertImageMeta insertWhiteImg = (InsertImageMeta)data.data;
                    this.drawWhiteImageToLocal(insertWhiteImg, data.scale);
                    break;
                case SycDrawCmdType.RotateImageCmd:
                    SyncRotateCmd sycRotate = (SyncRotateCmd)data.data;
                    drawBoard.Rotate(sycRotate);
                    break;
                case SycDrawCmdType.SyncDock:
                    SyncDockViewCmd syncDockView = (SyncDockViewCmd)data.data;
                    drawBoard.SyncDockFromData(syncDockView, null, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 检查本地绘画是否能发送
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        public bool CheckSendable(int height)
        {
            // A pure comparison with no side effect, e.g. with maxHeight 2000 a height of 2000
            // passes and 2001 fails; checkHeight instead tests a rectangle's bottom and shows the
            // full board on failure.
            return height <= this.maxHeight;
        }

        /// <summary>
        /// 绘制不压缩的图片
        /// </summary>
        /// <param name="imageMate">绘图的数据</param>
        /// <param name="drawType">绘图发送方式</param>
        public void DrawImage(InsertImageMeta imageMate, ImageDrawType drawType)
        {
            // Runs before checkHeight so an empty rectangle is measured with the image's own size.
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);                                   //尝试修复bug
            if (!checkHeight(imageMate.targetRect))
            {
                return;
            }
            // LOCAL draws and releases the image without sending; BOTH draws and then falls
            // through to sending; any other value only sends.
            if (drawType == ImageDrawType.LOCAL)
            {
                this.drawImageToLocal(imageMate);
                imageMate.srcImg.Dispose();
                imageMate.srcImg = null;
                return;
            }
            else if(drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(imageMate);
            }
            SyncImageShowType imgShowType = imageMate.imgShowType;
            SyncCompressImage image = new SyncCompressImage()
            {
                dataId = default(DateTime).Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.NORMAL,
                imgShowType = imgShowType,
                image = imageMate.srcImg,
            };

            // Classroom images go to the bottom image layer, all other show types to the top
            // layer.
            if (image.imgShowType == SyncImageShowType.Classroom)
            {
                image.layers = Layers.IMAGE_BOTTOM;
            }
            else
            {
                image.layers = Layers.IMAGE_TOP;
            }

            // The image is sent as the chunks returned by split(400); null entries are skipped and
            // each chunk carries the board's current scroll top and bottom.
            List<SyncCompressImage> imageChunks = image.split(400);
            foreach (var item in imageChunks)
            {
                if (item != null)
                {
                    this.classTransport.SendImage(item, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
                }
            }
            // image.image is the same object as imageMate.srcImg, so the caller's image is
            // disposed here, though srcImg is not set to null as in the LOCAL branch.
            image.image.Dispose();
        }

        /// <summary>
        /// 绘制不压缩的图片
        /// </summary>
        /// <param name="imageMate">绘图的数据</param>
        /// <param name="drawType">绘图发送方式</param>
        public void DrawImageURL(InsertImageMeta imageMate, string url, ImageDrawType drawType)
        {
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);                                   //尝试修复bug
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
            else if (drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(imageMate);
            }
            // Unlike DrawImage, no layer is set, the image is not split, and the URL goes along in
            // one send.
            SyncCompressImage image = new SyncCompressImage()
            {
                dataId = default(DateTime).Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.NORMAL,
                imgShowType = imageMate.imgShowType,
                url = url
            };
            this.classTransport.SendImageURL(image, url,this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
            FenvaTixLogger.Debug($"【DrawImageURL】URL:{url}");
            imageMate.srcImg.Dispose();
            imageMate.srcImg = null;
        }
        
        /// <summary>
        /// 绘制压缩图片，用于做成图片URL
        /// </summary>
        /// <param name="image">图片数据</param>
        /// <param name="drawType">绘图发送方式</param>
        public void DrawImage(SyncCompressImage image, ImageDrawType drawType)
        {
            // Same flow as the InsertImageMeta overload, but the image already arrives as
            // SyncCompressImage, so its own rect, show type and layers are used; local drawing
            // here always centers and scrolls.
            tryToFixRect(image.image, ref image.rect);      //尝试修复bug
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
            else if (drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType);
            }
            List<SyncCompressImage> imageChunks = image.split(400);
            foreach (var item in imageChunks)
            {
                if (item != null)
                {
                    this.classTransport.SendImage(item, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
                }
            }
            image.image.Dispose();
        }
        /// <summary>
        /// 绘制压缩图片，用于作图片URL
        /// </summary>
        /// <param name="image">图片数据</param>
        /// <param name="drawType">绘图发送方式</param>
        public void DrawImageURL(SyncCompressImage image, string url, ImageDrawType drawType)
        {
            tryToFixRect(image.image, ref image.rect);      //尝试修复bug
            if (!checkHeight(image.rect))
            {
                return;
            }
            // Lecture images are drawn without scrolling the board; every other show type scrolls
            // back to the new picture.
            bool scroolTo = ((image.imgShowType) != SyncImageShowType.Lecture);
            if (drawType == ImageDrawType.LOCAL)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.POSITION_CENTER, scroolTo);
                image.image.Dispose();
                return;
            }
            else if (drawType == ImageDrawType.BOTH)
            {
                this.drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.POSITION_CENTER, scroolTo);
            }
            // Sends the URL once, without splitting the image.
            this.classTransport.SendImageURL(image, url, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
            image.image.Dispose();
        }

        /// <summary>
        /// 图片转动
        /// </summary>
        /// <param name="rotateMeta">转动</param>
        /// <param name="rotateType">转动类型</param>
        public void DrawRotate(DrawMeta rotateMeta, ImageRotateType rotateType)
        {
            SyncRotateCmd rotate = new SyncRotateCmd();
            // The rectangle spanned by the two points, rounded to whole pixels; e.g. start (10,10)
            // and end (10,60) give width 0, and the rotation is dropped.
            rotate.rect = Rectangle.Round(PointAndRectHelper.getPointsRect(rotateMeta.startPoint, rotateMeta.endPoint));
            if (rotate.rect.Width <= 0 || rotate.rect.Height <= 0)
            {
                return;
            }
            rotate.RotateType = rotateType;
            rotate.pointType = CoordinateType.NORMAL;
            // Applied to the local board first, then sent with the current scroll range.
            drawBoard.Rotate(rotate);
            this.sendRotate(rotate);
        }

        /// <summary>
        /// 检查高度是否超出最大高度
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private bool checkHeight(Rectangle rect)
        {
            // Rectangle.Bottom is Y plus Height, e.g. Y 1900 and Height 200 give 2100, which fails
            // a maxHeight of 2000; the board is then shown in full and the caller returns without
            // drawing or sending.
            bool res = rect.Bottom <= this.maxHeight;
            if(!res)
            {
                drawBoard.ShowFull();
            }
            return res;
        }

        /// <summary>
        /// 尝试修复错误
        /// </summary>
        /// <param name="image"></param>
        /// <param name="rect"></param>
        private void tryToFixRect(Image image, ref Rectangle rect)
        {
            // A null image leaves the rectangle untouched, so the height check uses it as given.
            if (image == null)
            {
                return;
            }
            // Only a zero or negative size is replaced and the position is kept, e.g. (40, 80, 0,
            // 0) with a 300x200 image becomes (40, 80, 300, 200); the calling module's name is
            // logged.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                rect.Width = image.Width;
                rect.Height = image.Height;
                string model = StackTraceHelper.GetStackTraceModelName();
                FenvaTixLogger.Error($@"fix rect,{model}");
            }
        }

        /// <summary>
        /// 绘制图片到本地
        /// </summary>
        /// <param name="imageMate"></param>
        /// <param name="scale"></param>
        private void drawImageToLocal(InsertImageMeta imageMate, float scale = 1)
        {
            // Scale other than 1 arrives only through Draw; the image methods use the default.
            bool scroolTo = ((imageMate.imgShowType) != SyncImageShowType.Lecture);
            this.drawImageToLocal(imageMate.srcImg, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, scroolTo,scale);
        }
        /// <summary>
        /// 绘制白色的画布到本地
        /// </summary>
        /// <param name="imageMate"></param>
        /// <param name="scale"></param>
        private void drawWhiteImageToLocal(InsertImageMeta imageMate, float scale = 1)
        {
            bool scroolTo = ((imageMate.imgShowType) != SyncImageShowType.Lecture);
            // A blank bitmap of the source size is cleared to white and the source is drawn over
            // it, so transparent areas show white on the board.
            Bitmap tmp = new Bitmap(imageMate.srcImg.Width, imageMate.srcImg.Height);
            using (Graphics graphcis = Graphics.FromImage(tmp))
            {
                graphcis.Clear(Color.White);
                graphcis.DrawImage(imageMate.srcImg, new Rectangle(0, 0, imageMate.srcImg.Width, imageMate.srcImg.Height));
            }
            this.drawImageToLocal(tmp, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, scroolTo, scale);
            if (tmp != null)
            {
                tmp.Dispose();
            }

            if (imageMate != null)
            {
                if (imageMate.srcImg != null)
                {
                    imageMate.srcImg.Dispose();
                }
                imageMate.Dispose();
            }
        }

        /// <summary>
        /// 绘制图片到本地
        /// </summary>
        /// <param name="originImage"></param>
        /// <param name="orginRect"></param>
        /// <param name="scrollToLastPostion"></param>
        /// <param name="scale"></param>
        private void drawImageToLocal(Image originImage, Rectangle orginRect, SyncImageShowType imgshowtype,InsertImagePositionType positionType= InsertImagePositionType.POSITION_CENTER, bool scrollToLastPostion = true, float scale = 1)
        {
            // The top is saved before slicing so the scroll after insertion can return to the
            // picture's start.
            int min = orginRect.Top;
            // The board's drawing bottom is set to the picture's bottom before any piece is
            // inserted.
            this.drawBoard.SetDrawBottom(orginRect.Bottom);
            // SplitImageHelper.Split receives the image, the target rectangle, the value 50 and
            // the scale, and calls the callback with each piece's image and rectangle.
            SplitImageHelper.Split(originImage, orginRect, 50, scale, (Image image, Rectangle rect) =>
            {
                InsertImageMeta tmp = new InsertImageMeta();
                tmp.srcImg = image;
                tmp.targetRect = rect;
                // Each piece is inserted with zero scale factors as a normal picture, keeping the
                // caller's position type and show type.
                tmp.scaleX = 0;
                tmp.scaleY = 0;
                tmp.positionType = positionType;
                tmp.imgType = InsertImageType.NormalPicture;
                tmp.imgShowType = imgshowtype;
                this.drawBoard.InsertImage(tmp, 0);
                // Returning the disposed flag tells the splitter after every piece whether the
                // whiteboard has been disposed.
                return this.isDisposed;
            });
            if (scrollToLastPostion)
            {
                // e.g. a picture with top 300 scrolls the board to 250.
                this.drawBoard.ScrollTo(min - 50);//底部应该留出50距离
            }
        }
        /// <summary>
        /// 发送划线
        /// </summary>
        /// <param name="meta"></param>
        private void sendDrawLine(DrawMeta meta)
        {
            // Single-point strokes stay local and are not sent.
            if (meta.pointLsit.Count == 1)
            {
                return;
            }
            this.classTransport.SendLine(meta, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
        }

        private void sendOpenDock(SyncDockViewCmd cmd)
        {
            // Dock actions are forwarded without scroll values.
            this.classTransport.SendDockAction(cmd);
        }
        /// <summary>
        /// 发送转动
        /// </summary>
        /// <param name="roteta"></param>
        private void sendRotate(SyncRotateCmd roteta)
        {
            // Used both for rotations raised by the board and for DrawRotate.
            this.classTransport.SendRotate(roteta, this.drawBoard.scollValueTop, this.drawBoard.scollValueBotom);
        }
    }
}
