/*
 * Drives an image-rotation editing mode. The caller supplies a background image meta and a
 * selected region. The presenter then shows the background under a translucent dark overlay, with
 * the region cut out and redrawn rotated, and the toolbar's rotate, finish and cancel buttons feed
 * back into it. Rotation steps add up in rotationAngle, and each preview captures the unrotated
 * region from the source image again rather than rotating the previous preview.
 * ResetBackgroundImage must run before ResetRotateMeta so that the offset and the dark template
 * exist. Finishing reports the net rotation through finishRotateEvent, and both finish and cancel
 * end by disposing the background state.
 */
namespace YxFudao_PC.View.ClassRoom_old
{
    using System;
    using System.Drawing;
    using WhiteBoardDll;
    using YxFudao_PC.View.ClassRoom_new;
    class RotateDrawBoardPresenter
    {
        public delegate void LeaveRotateEditHandler();
        public LeaveRotateEditHandler LeaveRotateEidtEvent;
        public delegate void finishRotateHandler(DrawMeta targetMeta, ImageRotateType rotateType);
        public finishRotateHandler finishRotateEvent;

        IRotateDrawBoard rotateDrawBoardView;
        RotateToolbar rotateContorlTool;

        Point curOffset = new Point(); //当前截图背景图相对于整个白板的位置偏移量
        InsertImageMeta curBackgroundMeta;
        /// <summary>
        /// srcRotateMeta holds the selection shifted into background-image coordinates for
        /// capturing; targetRotateMeta keeps the unshifted whiteboard coordinates and is what
        /// finishRotateEvent receives.
        /// </summary>
        DrawMeta srcRotateMeta;
        DrawMeta targetRotateMeta;
        /// <summary>
        /// Source image covered by the translucent dark fill; it is built once per background and
        /// copied for every preview.
        /// </summary>
        Image darkBackgroundImage;
        // 灰黑色背景模板图和背景图相关变量   
        int rotationAngle = 0;       // 当前旋转角度

        /// <summary>
        /// Creates its own toolbar, routes the toolbar's cancel, finish and rotate events to this
        /// presenter, and hands the toolbar to the view to host.
        /// </summary>
        public RotateDrawBoardPresenter(IRotateDrawBoard view)
        {
            rotateContorlTool = new RotateToolbar();
            rotateContorlTool.cancelSelectRotateImgEvent = new RotateToolbar.cancelSelectRotateImgHandler(doOnCancelRotate);
            rotateContorlTool.finishSelectRotateImgEvent = new RotateToolbar.finishSelectRotateImgHandler(doOnFinishRotate);
            rotateContorlTool.rotateSelectImgEvent = new RotateToolbar.rotateSelectImgHandler(doOnRotate);
            rotateDrawBoardView = view;
            rotateDrawBoardView.SetRotateControl(rotateContorlTool);
        }

        Pen drawRectanglePen = new Pen(new SolidBrush(Color.Red), 2);

        /// <summary>
        /// Takes ownership of imgmeta: the previous background meta is disposed before being
        /// replaced, and a null source image leaves all state unchanged. The target rect's location
        /// becomes the offset that ResetRotateMeta subtracts.
        /// </summary>
        public void ResetBackgroundImage(InsertImageMeta imgmeta)
        {
            if (imgmeta.srcImg == null) return;
            if(null!= curBackgroundMeta)
            {
                curBackgroundMeta.Dispose();
            }
           curBackgroundMeta = imgmeta;
           curOffset = curBackgroundMeta.targetRect.Location;
           darkBackgroundImage= CreateDarkBackgroundImage(curBackgroundMeta.srcImg);
        }

        public void ResetRotateMeta(DrawMeta rotateMeta)
        {
            if(null== rotateMeta)
            {
                return ;
            }
            // Two clones keep the stored copies apart from the caller's meta, and only
            // srcRotateMeta is shifted. For example, offset (100,50) and start point (150,80) give
            // (50,30) inside the background image.
            srcRotateMeta = rotateMeta.Clone();
            targetRotateMeta = rotateMeta.Clone();
            srcRotateMeta.startPoint = new PointF(srcRotateMeta.startPoint.X - curOffset.X, srcRotateMeta.startPoint.Y - curOffset.Y);
            srcRotateMeta.endPoint = new PointF(srcRotateMeta.endPoint.X - curOffset.X, srcRotateMeta.endPoint.Y - curOffset.Y);
            // Without a background the metas are still stored, but no preview is shown.
            if (null == curBackgroundMeta) return;
            Point toolControlLocation = new Point();
            // The first preview uses c0, showing the region unrotated.
            Image curRotateIamge = CreateRotateImage(curBackgroundMeta.srcImg, darkBackgroundImage, ImageRotateType.c0, srcRotateMeta, ref toolControlLocation);
            rotateDrawBoardView.SetRotatedImage(curRotateIamge);
            // Places the toolbar so its right edge lines up with the region's bottom-right corner,
            // 2 pixels below it.
            rotateDrawBoardView.SetRotateControlLocation(new Point(toolControlLocation.X - rotateContorlTool.Width, toolControlLocation.Y + 2));
        }

        public void SetFinishRotateHandler(finishRotateHandler callBack)
        {
            // A null callback is ignored, keeping any earlier handler.
            if (null == callBack) return ;
            finishRotateEvent = callBack;
        }

        public void SetLeaveRotateEidtHandler(LeaveRotateEditHandler callBack)
        {
            if (null == callBack) return;
            LeaveRotateEidtEvent = callBack;
        }

        /// <summary>
        /// Returns without drawing when the points coincide or g is null, and also when the
        /// truncated width or height is 0, e.g. a 0.6-pixel-wide span. Otherwise it draws from
        /// startpoint with the red 2-pixel pen field.
        /// </summary>
        void DrawRect(PointF startpoint, PointF endPoint, Pen targetPen, Graphics g)
        {
            if (startpoint.X == endPoint.X && startpoint.Y == endPoint.Y || null ==g) 
            {
                return;
            }
            int width =(int)Math.Abs(endPoint.X - startpoint.X);
            int height = (int)Math.Abs(endPoint.Y - startpoint.Y);
            if (width == 0 || height == 0) return;
            g.DrawRectangle(drawRectanglePen, startpoint.X, startpoint.Y, width, height);
        }

        #region 创建一个黑灰色模板图片
        /// <summary>
        /// Returns a new bitmap copy of srcImage with its whole area covered by a translucent dark
        /// fill (alpha 125); the caller owns and disposes it.
        /// </summary>
        private Image CreateDarkBackgroundImage(Image srcImage)
        {
            if (null == srcImage) return null;
            Image darkBackgroudImage = new Bitmap(srcImage);
            using (Graphics gp = Graphics.FromImage(darkBackgroudImage))
            {
                SolidBrush backBrush = new SolidBrush(Color.FromArgb(125, 40, 36, 35));
                gp.FillRectangle(backBrush, 0, 0, darkBackgroudImage.Width, darkBackgroudImage.Height);
                backBrush.Dispose();
            }
            return darkBackgroudImage;
        }
        #endregion

        #region 按下旋转按钮
        /// <summary>
        /// 根据旋转方向创建一张旋转后图片
        /// </summary>
        /// <param name="rotateDirection">图片旋转方向</param>
        private Image CreateRotateImage(Image srcImg, Image drakBgImage, ImageRotateType rotateDirection, DrawMeta meta, ref Point toolControlLocation)
        {
            // Works on a copy so the shared dark template stays unchanged across previews; the
            // returned bitmap is handed to the view.
            Image darkBackgroudImage = new Bitmap(drakBgImage);
            //创建图片
            Rectangle srcImageRect = Rectangle.Round(PointAndRectHelper.getPointsRect(meta.startPoint, meta.endPoint));
            Image img = ImageHelper.CaptureImage(srcImg, srcImageRect);
            // c0 or any other value leaves the capture unrotated.
            if (rotateDirection == ImageRotateType.c270)
            {
                img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (rotateDirection == ImageRotateType.c90)
            {
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (rotateDirection == ImageRotateType.c180)
            {
                img.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }

            Rectangle rotatedAreaRect = srcImageRect;
            // A quarter turn keeps the top-left corner and swaps width and height: a 100x40 region
            // at (10,20) becomes 40x100 at (10,20), so toolControlLocation becomes (50,120).
            if (rotateDirection == ImageRotateType.c270 || rotateDirection == ImageRotateType.c90)
            {
                Point locationPoint = srcImageRect.Location;
                Point sizePoint = new Point(locationPoint.X + srcImageRect.Height, locationPoint.Y + srcImageRect.Width);
                rotatedAreaRect = Rectangle.Round(PointAndRectHelper.getPointsRect(locationPoint, sizePoint));
            }
            toolControlLocation = new Point(rotatedAreaRect.Right, rotatedAreaRect.Bottom);
            Graphics gh = Graphics.FromImage(darkBackgroudImage);
            // SourceCopy makes each fill and draw replace pixels instead of blending. The region
            // is therefore set to the plain translucent colour, erasing the picture that showed
            // through there, before the rotated capture is copied in.
            gh.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            gh.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            SolidBrush transBrush = new SolidBrush(Color.Transparent);
            gh.FillRectangle(transBrush, srcImageRect);
            SolidBrush backBrush = new SolidBrush(Color.FromArgb(125, 40, 36, 35));
            gh.FillRectangle(backBrush, srcImageRect);
            gh.DrawImage(img, rotatedAreaRect);
            gh.Dispose();
            img.Dispose();
            return darkBackgroudImage;
        }
        private void ShowRotateImage(ImageRotateType rotateDirection)
        {
            if (null == curBackgroundMeta) return;
            Point toolControlLocation = new Point();
            // The new direction is added to the running angle, and the preview is rebuilt from the
            // unrotated srcRotateMeta. Two c90 clicks show c180, and c270 followed by c90 shows
            // c0.
            updateRotationAngleFromDirection(rotateDirection);
            ImageRotateType showRotateDirection = getDirectionFromRotationAngle(rotationAngle);
            Image curRotateIamge = CreateRotateImage(curBackgroundMeta.srcImg, darkBackgroundImage, showRotateDirection, srcRotateMeta, ref toolControlLocation);
            rotateDrawBoardView.SetRotatedImage(curRotateIamge);
            rotateDrawBoardView.SetRotateControlLocation(new Point(toolControlLocation.X - rotateContorlTool.Width, toolControlLocation.Y + 2));
        }
        #endregion

        #region 旋转按钮相关事件
        /// <summary>
        /// 更新记录角度，下次旋转使用
        /// </summary>
        /// <param name="rotateDirection"></param>
        private void updateRotationAngleFromDirection(ImageRotateType rotateDirection)
        {
            // Modulo 360 keeps the angle in {0, 90, 180, 270}, since every step is a multiple of
            // 90; c0 leaves it unchanged.
            switch (rotateDirection)
            {
                case ImageRotateType.c270:
                    rotationAngle = (rotationAngle + 270) % 360;
                    break;
                case ImageRotateType.c90:
                    rotationAngle = (rotationAngle + 90) % 360;
                    break;
                case ImageRotateType.c180:
                    rotationAngle = (rotationAngle + 180) % 360;
                    break;
            }
        }

        private ImageRotateType getDirectionFromRotationAngle(int rotationAngle)
        {
            // Any angle other than 90, 180 or 270 maps to c0.
            ImageRotateType rotateType = ImageRotateType.c0;
            switch (rotationAngle)
            {
                case 90:
                    rotateType = ImageRotateType.c90;
                    break;
                case 180:
                    rotateType = ImageRotateType.c180;
                    break;
                case 270:
                    rotateType = ImageRotateType.c270;
                    break;              
            }
            return rotateType;
        }
        // 点击旋转按钮
        private void doOnRotate(ImageRotateType rotateDirection)
        {
            ShowRotateImage(rotateDirection);    // 执行转动按钮事件
        }

        private void doOnFinishRotate()
        {
            ImageRotateType rotateDirection = getDirectionFromRotationAngle(rotationAngle);
            Rectangle rotatedImgeRect = Rectangle.Round(PointAndRectHelper.getPointsRect(targetRotateMeta.startPoint, targetRotateMeta.endPoint));
            // The finish callback fires only for a non-empty region and a non-zero net rotation,
            // so a full turn back to 0 reports nothing.
            if (rotatedImgeRect.Width > 0 && rotatedImgeRect.Height > 0&&rotateDirection != ImageRotateType.c0)
            {
                if(null!= finishRotateEvent)
                {
                    finishRotateEvent(targetRotateMeta, rotateDirection);
                }               
            }          
            // The view is cleared only when a leave handler is set, but reset runs either way.
            if(null!= LeaveRotateEidtEvent)
            {
                LeaveRotateEidtEvent();
                rotateDrawBoardView.ClearAll(false);
            }  
            reset();
        }
        public void doOnCancelRotate()
        {
            if (null != LeaveRotateEidtEvent)
            {
                LeaveRotateEidtEvent();
                rotateDrawBoardView.ClearAll(false);
            }
            reset();
        }
        /// <summary>
        /// Disposes the background meta and the dark template, so ResetBackgroundImage must be
        /// called again before the next rotate session.
        /// </summary>
        private void reset()
        {
            rotationAngle = 0;
            srcRotateMeta = null;
            targetRotateMeta = null;
            if (null != curBackgroundMeta)
            {
                curBackgroundMeta.Dispose();
                curBackgroundMeta = null;
            }
            if (null != darkBackgroundImage)
            {
                darkBackgroundImage.Dispose();
                darkBackgroundImage = null;
            }
        }

        /// <summary>
        /// Unlike finish and cancel, this clears the view with true and does not raise
        /// LeaveRotateEidtEvent.
        /// </summary>
        public void ClearAll()
        {
            reset();
            rotateDrawBoardView.ClearAll(true);      
        }
        #endregion
    }
}
