/*
 * Translates whiteboard commands between the WhiteBoardDll sync classes and the Liveroom protobuf
 * messages, in both directions. It covers lines, erasures, images, rotations, dock views, reward
 * GIFs and questions. Conversions toward Liveroom that carry a range store topy and bottomy as a
 * RangeY. Most conversions back set CoordinateType.Mixed and build integer Rectangles with
 * FromLTRB. URL images follow a two-step path: ConvertImageUrlToImageObject prepares the object
 * and its local path, then DownloadImage fills its bitmap from that file or from the network.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    class ObjectConvert
    {
        //把旧版的线协议转换到新版
        public static Liveroom.DrawLines ConvertOldToNewLineObject(SyncDrawLinesCmd linecmd, float topy, float bottomy)
        {
            Liveroom.DrawLines line = new Liveroom.DrawLines();
            // The layer is always CooperativeTeachingClient whatever the source command was. Color
            // channels are copied one by one, and points keep their order.
            line.Layers = Liveroom.Layers.CooperativeTeachingClient;
            Liveroom.RangeY range = new Liveroom.RangeY();
            range.topY = topy;
            range.bottomY = bottomy;
            line.Range = range;
            Liveroom.Rgba colorRgba = new Liveroom.Rgba();
            colorRgba.R = linecmd.color.R;
            colorRgba.G = linecmd.color.G;
            colorRgba.B = linecmd.color.B;
            colorRgba.A = linecmd.color.A;
            line.Color = colorRgba;
            Liveroom.Lines temp = new Liveroom.Lines();
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                float px = 0;
                float py = 0;
                px = linecmd.points[i].X;
                py = linecmd.points[i].Y;
                Liveroom.Point point = new Liveroom.Point();
                point.X = px;
                point.Y = py;
                // Width is assigned inside the loop, so a command with no points leaves the Lines
                // width at its default.
                temp.Width = linecmd.width;
                temp.Points.Add(point);
            }
            line.Lines = temp;
            return line;
        }
        //把新版线协议转化到旧版
        public static SyncDrawLinesCmd ConvertNewToOldLineObject(Liveroom.DrawLines line)
        {
            SyncDrawLinesCmd syncline = new SyncDrawLinesCmd();
            // FromArgb takes alpha first, so the Liveroom channels are reordered to A, R, G, B.
            syncline.color = System.Drawing.Color.FromArgb(line.Color.A, line.Color.R, line.Color.G, line.Color.B);
            syncline.width = line.Lines.Width;
            // Incoming lines become Draw strokes with mixed coordinates. All points share the
            // single width taken from Lines.
            syncline.pointType = WhiteBoardDll.CoordinateType.Mixed;
            syncline.drawtype = WhiteBoardDll.DrawOpType.Draw;
            for (int i = 0; i < line.Lines.Points.Count; i++)
            {
                PointF p = new System.Drawing.PointF(line.Lines.Points[i].X, line.Lines.Points[i].Y);
                syncline.points.Add(p);
            }
            return syncline;
        }

        //把旧版擦除线转换到新版
        public static Liveroom.ApplyErase ConvertOldToNewEraseObject(SyncDrawLinesCmd linecmd, float topy, float bottomy)
        {
            Liveroom.ApplyErase erase = new Liveroom.ApplyErase();
            // Erase messages mirror line messages but carry no color, and they use the same fixed
            // layer and a range built the same way.
            erase.Layers = Liveroom.Layers.CooperativeTeachingClient;

            Liveroom.RangeY range = new Liveroom.RangeY();
            range.topY = topy;
            range.bottomY = bottomy;
            erase.Range = range;
            Liveroom.Lines temp = new Liveroom.Lines();
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                Liveroom.Point point = new Liveroom.Point();
                point.X = linecmd.points[i].X;
                point.Y = linecmd.points[i].Y;
                temp.Width = linecmd.width;
                temp.Points.Add(point);
            }
            erase.Lines = temp;
            return erase;
        }

        //把新版擦除线转换到旧版
        public static SyncDrawLinesCmd ConvertNewToOldEraseObject(Liveroom.ApplyErase erase)
        {
            // Unlike the line conversion, no color or drawtype is set here, so both keep their
            // SyncDrawLinesCmd defaults.
            SyncDrawLinesCmd linecmd = new SyncDrawLinesCmd();
            linecmd.width = erase.Lines.Width;
            linecmd.pointType = WhiteBoardDll.CoordinateType.Mixed;

            for (int i = 0; i < erase.Lines.Points.Count; i++)
            {
                PointF point = new PointF();
                point.X = erase.Lines.Points[i].X;
                point.Y = erase.Lines.Points[i].Y;
                linecmd.points.Add(point);
            }

            return linecmd;
        }


        //把旧版图片转换到新版
        public static Liveroom.DrawImage ConvertOldToNewImageObject(SyncCompressImage imgcmd, float topy, float bottomy)
        {
            Liveroom.DrawImage image = new Liveroom.DrawImage();
            Liveroom.Rect rect = new Liveroom.Rect();
            // Liveroom.Rect stores edges, not a size. Right and Bottom come from Rectangle, which
            // computes them as X+Width and Y+Height.
            rect.Left = imgcmd.rect.Left;
            rect.Right = imgcmd.rect.Right;
            rect.Top = imgcmd.rect.Top;
            rect.Bottom = imgcmd.rect.Bottom;
            image.Rect = rect;
            image.Type = imgcmd.imgType;
            // The integer layer is cast straight to Liveroom.Layers, so the two numberings must
            // match.
            image.Layers = (Liveroom.Layers)imgcmd.layers;
            image.Data = ConvertImageToBytesNoBase64(imgcmd);

            Liveroom.RangeY range = new Liveroom.RangeY();
            range.topY = topy;
            range.bottomY = bottomy;
            image.Range = range;
            return image;
        }
        /// <summary>
        /// Encodes the bitmap as raw bytes in the format named by imgType. JPEG and PNG go through
        /// ImageHelper, and WebP goes through WebPFormat.Save, which needs the image to be a
        /// Bitmap. Any other type yields an empty array.
        /// </summary>
        public static byte[] ConvertImageToBytesNoBase64(SyncCompressImage image)
        {
            byte[] result = new byte[0];
            if (image.imgType == SyncImageType.TypeJPG)
            {
                result = ImageHelper.ImageToBytes(image.image, ImageFormat.Jpeg);
            }
            else if (image.imgType == SyncImageType.TypePNG)
            {
                result = ImageHelper.ImageToBytes(image.image, ImageFormat.Png);
            }
            else if (image.imgType == SyncImageType.TypeWebp)
            {
                result = Noesis.Drawing.Imaging.WebP.WebPFormat.Save((Bitmap)image.image);
            }
            return result;
        }
        //把新版图片转换到旧版
        public static SyncCompressImage ConvertNewToOldImageObject(Liveroom.DrawImage image)
        {
            SyncCompressImage imgcmd = new SyncCompressImage();

            // The int casts truncate toward zero, so a Left of 10.7 becomes 10. FromLTRB then
            // derives Width as Right-Left and Height as Bottom-Top.
            Rectangle rect = Rectangle.FromLTRB(
                (int)image.Rect.Left,
                (int)image.Rect.Top,
                (int)image.Rect.Right,
                (int)image.Rect.Bottom);

            imgcmd.rect = rect;
            imgcmd.imgType = image.Type;
            imgcmd.layers = (int)image.Layers;

            // The layer picks the show type: Classroom maps to Board, CooperativeTeachingClient to
            // DocLoop, and CooperativeTeachingSeller to Video. Any other layer leaves imgShowType
            // at its default.
            if (imgcmd.layers == (int)Liveroom.Layers.Classroom)
            {
                imgcmd.imgShowType = SyncImageShowType.Board;
            }
            else if (imgcmd.layers == (int)Liveroom.Layers.CooperativeTeachingClient)
            {
                imgcmd.imgShowType = SyncImageShowType.DocLoop;
            }
            else if (imgcmd.layers == (int)Liveroom.Layers.CooperativeTeachingSeller)
            {
                imgcmd.imgShowType = SyncImageShowType.Video;
            }
            // Data is decoded back into a bitmap without regard to Type.
            imgcmd.image = ImageHelper.BytesToImage(image.Data);

            imgcmd.pointType = WhiteBoardDll.CoordinateType.Mixed;
            return imgcmd;
        }

        /// <summary>
        /// Wraps the image for insertion with scaleX and scaleY set to 0. Callers that omit the
        /// optional arguments get UserPoint y-coordinates and TopRight positioning.
        /// </summary>
        public static WhiteBoardDll.InsertImageMeta SyncCompressImage2InsertImageMeta(SyncCompressImage img, WhiteBoardDll.PointYType pointyType = PointYType.UserPoint, InsertImagePositionType positionType= InsertImagePositionType.TopRight)
        {
            return new InsertImageMeta()
            {
                srcImg = img.image,
                imgShowType = img.imgShowType,
                pointyType = pointyType,
                positionType = positionType,
                targetRect = img.rect,
                scaleX = 0,
                scaleY = 0,
            };
        }

        /// <summary>
        /// Builds an image object without pixels and without the URL. Only the save path,
        /// rectangle, type, show type and coordinate type are filled, and image stays unset until
        /// DownloadImage loads it.
        /// </summary>
        public static SyncCompressImage ConvertImageUrlToImageObject(Liveroom.DrawImageURL imageUrl,string localsavefullpath="")
        {
            SyncCompressImage imgcmd = new SyncCompressImage();

            //设置图片保存路径
            if (!string.IsNullOrEmpty(localsavefullpath))
            {
                imgcmd.localFileSaveFullPath = localsavefullpath;
            }
            else
            {
                // Without a caller path, each call gets a new GUID file name under the temp data
                // root, so separate calls never share a cache file. The extension is .jpg whatever
                // the image type.
                imgcmd.localFileSaveFullPath = System.IO.Path.Combine(WhiteBoardSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
            }
            Rectangle rect = Rectangle.FromLTRB(
                (int)imageUrl.Rect.Left,
                (int)imageUrl.Rect.Top,
                (int)imageUrl.Rect.Right,
                (int)imageUrl.Rect.Bottom);

            imgcmd.rect = rect;
            imgcmd.imgType = imageUrl.Type;
            // Uses the same layer-to-show-type mapping as ConvertNewToOldImageObject, with the
            // same default for unlisted layers.
            if (imageUrl.Layers == Liveroom.Layers.Classroom)
            {
                imgcmd.imgShowType =  WhiteBoardDll.SyncImageShowType.Board;
            }
            else if (imageUrl.Layers == Liveroom.Layers.CooperativeTeachingClient)
            {
                imgcmd.imgShowType = WhiteBoardDll.SyncImageShowType.DocLoop;
            }
            else if( imageUrl.Layers == Liveroom.Layers.CooperativeTeachingSeller)
            {
                imgcmd.imgShowType = WhiteBoardDll.SyncImageShowType.Video;
            }

            imgcmd.pointType = WhiteBoardDll.CoordinateType.Mixed;
            return imgcmd;
        }

        //下载图片
        public static void DownloadImage(SyncCompressImage imagecmd, string url, ref LoadImageFailStatus loadImageFailStatus)
        {
            // A null image object or URL reports Other and returns before touching the file
            // system.
            if (imagecmd == null || url == null)
            {
                loadImageFailStatus.StatusCode = LoadImageFailReason.Other;
                loadImageFailStatus.StatusDescription = string.Format("empty img url");
                return;
            }
            // An existing local file acts as a cache. The download happens only when the file is
            // missing or cannot be read as an image.
            if (File.Exists(imagecmd.localFileSaveFullPath))
            {
                imagecmd.image = WBFileHelper.GetImageFromLocalFile(imagecmd.localFileSaveFullPath);
            }

            if (imagecmd.image == null)
            {
                FenvaTixLogger.Debug(string.Format("图片URL：{0}", url));
                WhiteBoardDll.Utility.HttpStatus downloadStatus = new WhiteBoardDll.Utility.HttpStatus();
                // The downloaded stream is saved to the local path and the bitmap is then read
                // back from that file. On success loadImageFailStatus is left as the caller passed
                // it.
                using (MemoryStream downloadedFile = WhiteBoardDll.Utility.DownLoadFileToMemoryStream(url, ref downloadStatus))
                {
                    //格式处理
                    WhiteBoardDll.WBFileHelper.SafetySaveFile(downloadedFile, imagecmd.localFileSaveFullPath, true);
                    imagecmd.image = WhiteBoardDll.WBFileHelper.GetImageFromLocalFile(imagecmd.localFileSaveFullPath);
                    //下载图片失败
                    if (imagecmd.image == null)
                    {
                        // A recorded HTTP status is cast straight into LoadImageFailReason, which
                        // relies on the two enums sharing values. With no status recorded, the
                        // reason is Other.
                        if (downloadStatus.StatusCode != WhiteBoardDll.Utility.HttpStatusCodes.None)
                        {
                            loadImageFailStatus.StatusCode = (LoadImageFailReason)downloadStatus.StatusCode;
                            loadImageFailStatus.StatusDescription = downloadStatus.StatusDescription;
                        }
                        else
                        {
                            loadImageFailStatus.StatusCode = LoadImageFailReason.Other;
                            loadImageFailStatus.StatusDescription = downloadStatus.StatusDescription;
                        }
                        
                    }
                }
            }
        }


        public static Liveroom.DrawImageURL ConvertOldToNewImageUrlObject(SyncCompressImage imgcmd, float topy, float bottomy)
        {
            Liveroom.DrawImageURL image = new Liveroom.DrawImageURL();
            // URL images always go out on the Classroom layer with Type 0. Only the URL is sent,
            // not pixel data.
            image.Layers = Liveroom.Layers.Classroom;

            Liveroom.RangeY range = new Liveroom.RangeY();
            range.topY = topy;
            range.bottomY = bottomy;
            image.Range = range;

            Liveroom.Rect rect = new Liveroom.Rect();
            rect.Left = imgcmd.rect.Left;
            rect.Right = imgcmd.rect.Right;
            rect.Top = imgcmd.rect.Top;
            rect.Bottom = imgcmd.rect.Bottom;
            image.Rect = rect;
            image.Type = 0;
            image.Url = imgcmd.url;

            FenvaTixLogger.Debug(string.Format(@"URL图片格式:{0}", image.Type));

            return image;
        }

        //旋转图片
        public static Liveroom.ApplySimpleRotate ConvertOldToNewRotateObject(WhiteBoardDll.SyncRotateCmd rotatecmd, float topy, float bottomy)
        {
            Rectangle rect = rotatecmd.rect;
            WhiteBoardDll.ImageRotateType angle = rotatecmd.RotateType;


            Liveroom.ApplySimpleRotate rotate = new Liveroom.ApplySimpleRotate();
            Liveroom.Rect rect2 = new Liveroom.Rect();
            rect2.Left = rotatecmd.rect.Left;
            rect2.Right = rotatecmd.rect.Right;
            rect2.Top = rotatecmd.rect.Top;
            rect2.Bottom = rotatecmd.rect.Bottom;
            rotate.Rect = rect2;
            // Rotations are sent on the CooperativeTeachingSeller layer, with the rectangle's
            // top-left corner as Lefttop.
            rotate.Layers = Liveroom.Layers.CooperativeTeachingSeller;
            Liveroom.Point p = new Liveroom.Point();
            p.X = rotatecmd.rect.Left;
            p.Y = rotatecmd.rect.Top;
            rotate.Lefttop = p;
            // Rotations of 90, 180 and 270 map to the matching right rotations, and
            // ImageRotateTypeOP maps to AngleLeft90. Any other value leaves Angle at its default.
            switch (angle)
            {
                case ImageRotateType.ImageRotateType90:
                    rotate.Angle = Liveroom.Angle.AngleRight90;
                    break;
                case ImageRotateType.ImageRotateType180:
                    rotate.Angle = Liveroom.Angle.AngleRight180;
                    break;
                case ImageRotateType.ImageRotateType270:
                    rotate.Angle = Liveroom.Angle.AngleRight270;
                    break;
                case WhiteBoardDll.ImageRotateType.ImageRotateTypeOP:
                    rotate.Angle = Liveroom.Angle.AngleLeft90;
                    break;
            }
            Liveroom.RangeY range = new Liveroom.RangeY();
            range.topY = topy;
            range.bottomY = bottomy;
            rotate.Range = range;
            return rotate;
        }
        //旋转图片
        public static WhiteBoardDll.SyncRotateCmd ConvertNewToOldRotateObject(Liveroom.ApplySimpleRotate rotate)
        {
            WhiteBoardDll.SyncRotateCmd rotatecmd = new SyncRotateCmd();
            // Lefttop becomes the pivot point, truncated to int.
            rotatecmd.PivotPoint.X = (int)rotate.Lefttop.X;
            rotatecmd.PivotPoint.Y = (int)rotate.Lefttop.Y;
            Rectangle rect = Rectangle.FromLTRB(
                (int)rotate.Rect.Left,
                (int)rotate.Rect.Top,
                (int)rotate.Rect.Right,
                (int)rotate.Rect.Bottom);

            // The plain cast covers unlisted angles. The four known angles are then mapped
            // explicitly, so AngleLeft90 always becomes ImageRotateTypeOP whatever the cast
            // produced.
            rotatecmd.RotateType = (ImageRotateType)rotate.Angle;
            if (rotate.Angle == Liveroom.Angle.AngleRight90)
            {
                rotatecmd.RotateType = ImageRotateType.ImageRotateType90;
            }
            else if (rotate.Angle == Liveroom.Angle.AngleRight180)
            {
                rotatecmd.RotateType = ImageRotateType.ImageRotateType180;
            }
            else if (rotate.Angle == Liveroom.Angle.AngleRight270)
            {
                rotatecmd.RotateType = ImageRotateType.ImageRotateType270;
            }
            else if (rotate.Angle == Liveroom.Angle.AngleLeft90)
            {
                rotatecmd.RotateType = ImageRotateType.ImageRotateTypeOP;
            }
            rotatecmd.rect = rect;
            rotatecmd.pointType = WhiteBoardDll.CoordinateType.Mixed;
            return rotatecmd;
        }


        //关闭/打开单个文档视图
        public static Liveroom.DockViewControl ConvertOldToNewControlDockObject(WhiteBoardDll.SyncDockViewCmd dockcmd)
        {
            Liveroom.DockViewControl dock = new Liveroom.DockViewControl();

            // Close is the starting value, so a status other than Open, Close or SetTop is sent as
            // Close.
            Liveroom.DockAction action = Liveroom.DockAction.Close;
            if (dockcmd.dockStatus == WhiteBoardDll.DockCmdStatus.Open)
            {
                action = Liveroom.DockAction.Open;
            } else if (dockcmd.dockStatus == WhiteBoardDll.DockCmdStatus.Close)
            {
                action = Liveroom.DockAction.Close;
            }
            else if (dockcmd.dockStatus == WhiteBoardDll.DockCmdStatus.SetTop)
            {
                action = Liveroom.DockAction.Top;
            }
            dock.Action = action;
            // The ulong id is cast to int, so it round-trips through
            // ConvertNewToOldControlDockObject only when it fits in an int.
            dock.dockID = (int)dockcmd.sendSyncCodataId;
            return dock;
        }
        //关闭/打开单个文档视图
        public static WhiteBoardDll.SyncDockViewCmd ConvertNewToOldControlDockObject(Liveroom.DockViewControl instance)
        {
            WhiteBoardDll.SyncDockViewCmd cmd = new WhiteBoardDll.SyncDockViewCmd();
            // An unknown action leaves dockStatus at its default. No rectangle or pointType is set
            // here, unlike the create conversion.
            if (instance.Action == Liveroom.DockAction.Open)
            {
                cmd.dockStatus = WhiteBoardDll.DockCmdStatus.Open;
            }else if(instance.Action == Liveroom.DockAction.Close)
            {
                cmd.dockStatus = WhiteBoardDll.DockCmdStatus.Close;
            }else if(instance.Action == Liveroom.DockAction.Top)
            {
                cmd.dockStatus = WhiteBoardDll.DockCmdStatus.SetTop;
            }
            cmd.sendSyncCodataId = (ulong)instance.dockID;
            return cmd;
        }


        //创建单个文档视图
        public static Liveroom.DockViewCreate ConvertOldToNewCreatDockObject(WhiteBoardDll.SyncDockViewCmd dockcmd)
        {
            Liveroom.DockViewCreate dock = new Liveroom.DockViewCreate();

            Liveroom.Rect rect = new Liveroom.Rect();
            rect.Left = dockcmd.rect.Left;
            rect.Right = dockcmd.rect.Right;
            rect.Top = dockcmd.rect.Top;
            rect.Bottom = dockcmd.rect.Bottom;

            dock.Rect = rect;
            // Only the rectangle and id are carried, and the same int cast applies to the id.
            dock.dockID = (int)dockcmd.sendSyncCodataId;
            return dock;
        }
        //创建单个文档视图
        public static WhiteBoardDll.SyncDockViewCmd ConvertNewToOldCreatDockObject(Liveroom.DockViewCreate instance)
        {
            WhiteBoardDll.SyncDockViewCmd cmd = new WhiteBoardDll.SyncDockViewCmd();
            Rectangle rect = Rectangle.FromLTRB(
                (int)instance.Rect.Left,
                (int)instance.Rect.Top,
                (int)instance.Rect.Right,
                (int)instance.Rect.Bottom);
            cmd.rect = rect;
            cmd.sendSyncCodataId = (ulong)instance.dockID;
            cmd.pointType = CoordinateType.Mixed;
            return cmd;
        }

        //打赏gif
        public static Liveroom.SendGif ConvertOldToNewRewardGifObject(WhiteBoardDll.SyncSendReward rewardcmd)
        {
            Liveroom.SendGif sendgif = new Liveroom.SendGif();
            // The reward type is written into Url as text, so 3 becomes "type:3", and
            // ConvertNewToOldRewardObject reads the number back.
            sendgif.Url = "type:" + rewardcmd.rewardType.ToString();
            sendgif.Text = rewardcmd.text;
            return sendgif;
        }
        //打赏gif
        public static WhiteBoardDll.SyncSendReward ConvertNewToOldRewardObject(Liveroom.SendGif reward)
        {
            WhiteBoardDll.SyncSendReward rewardcmd = new WhiteBoardDll.SyncSendReward();
            try
            {
                // Takes the first run of digits in Url, so "type:3" gives 3. A Url without digits
                // gives an empty match that int.Parse rejects, and any exception here sets the
                // type to 1.
                rewardcmd.rewardType = int.Parse(System.Text.RegularExpressions.Regex.Match(reward.Url, @"\d+").Value);
            }
            catch (Exception)
            {
                rewardcmd.rewardType = 1;
            }
            rewardcmd.text = reward.Text;
            return rewardcmd;
        }



        //问题
        public static Liveroom.SendQuestion ConvertOldToNewQuestionObject(WhiteBoardDll.SyncSendQuestion questioncmd)
        {
            // Fields are assigned one to one, with no checks or conversion of option and answer
            // values.
            Liveroom.SendQuestion question = new Liveroom.SendQuestion();
            question.questionID = questioncmd.questionId;
            question.Options = questioncmd.options;
            question.Answers = questioncmd.answers;
            question.studentAnswers = questioncmd.stuanswers;

            return question;
        }

        //问题
        public static WhiteBoardDll.SyncSendQuestion ConvertNewToOldQuestionObject(Liveroom.SendQuestion question)
        {
            WhiteBoardDll.SyncSendQuestion questioncmd = new WhiteBoardDll.SyncSendQuestion();

            questioncmd.questionId = question.questionID;
            questioncmd.options = question.Options;
            questioncmd.answers = question.Answers;
            questioncmd.stuanswers = question.studentAnswers;

            return questioncmd;
        }

    }

}
