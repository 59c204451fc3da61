/*
 * Converts drawing and classroom commands between the local Sync* command objects and the Fudaocmd
 * message objects, in both directions, with static methods that each build a fresh target from one
 * source. Old-to-new conversions truncate floating coordinates to whole numbers and split
 * rectangles into Left/Top/Right/Bottom fields. New-to-old conversions rebuild System.Drawing
 * rectangles with FromLTRB and mark most results as server coordinates. Enum-like fields are
 * either cast by number, which needs both sides to share numeric values, or mapped branch by
 * branch. The methods share no state; only the rotate conversion writes back into its input.
 */
using sellaVio.Class.Drawing;
using sellaVio.UtilityHelper;
using Fudaocmd;
using System;
using System.Drawing;

namespace sellaVio.Class.ReWriteTCP
{
    class NewAndOldObjectConvert
    {
        /// <summary>
        /// Builds a polyline from a line command, keeping its color and every point in order; an
        /// empty point list gives a polyline with no points.
        /// </summary>
        public static DrawPolyline ConvertOldToNewLineObject(SyncDrawLinesCmd linecmd)
        {
            var newline = new DrawPolyline();
            // The cast keeps the numeric color value, so each old color number lands on the new
            // color with the same number.
            newline.color = (DrawPolyline.Color)linecmd.color;
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                int x = 0;
                int y = 0;
                Fudaocmd.Point np;
                PointF pf = linecmd.points[i];
                // Casting to int truncates toward zero, so 3.7 becomes 3 and -2.5 becomes -2, and
                // sub-pixel precision is dropped.
                x = (int)pf.X;
                y = (int)linecmd.points[i].Y;
                np = new Fudaocmd.Point();
                np.X = x;
                np.Y = y;
                newline.Points.Add(np);
            }
            return newline;
        }


        /// <summary>
        /// 转换图片对象,没有任何压缩
        /// </summary>
        /// <param name="imgcmd"></param>
        /// <returns></returns>
        public static DrawBlobImage ConvertOldToNewImageObject(SyncCompressImage imgcmd)
        {
            var newimg = new DrawBlobImage();
            var rect = new Fudaocmd.Rect();
            rect.Left = (int)imgcmd.rect.Left;
            rect.Right = (int)imgcmd.rect.Right;
            rect.Top = (int)imgcmd.rect.Top;
            rect.Bottom = (int)imgcmd.rect.Bottom;
            newimg.Rect = rect;
            // Type and usage are cast by number, so the old image-type and show-type values must
            // match the new enums numerically.
            newimg.Type = (Fudaocmd.ImageType)imgcmd.imgType;
            newimg.Usage = (Fudaocmd.ImageUsage)imgcmd.imgShowType;
            newimg.Data = ImageHelper.ConvertImageToBytesNoBase64(imgcmd);
            return newimg;
        }

        /// <summary>
        /// 转换旋转对象为对方的对象.还需要老师点击左右上的方向进行转换
        /// </summary>
        /// <param name="rotatecmd"></param>
        /// <returns></returns>
        public static Fudaocmd.Rotate ConvertOldToNewRotateObject(Class.Drawing.SyncRotateCmd rotatecmd)
        {
            // Derives a pivot point from the rectangle and rotate type, stores it back on the
            // input command, then copies the rectangle, pivot and type into a new Rotate.
            var rect = rotatecmd.rect;
            var type = rotatecmd.RotateType;
            //根据类型生成中心点坐标
           var p = new System.Drawing.Point(0, 0);
            // Right rotation uses the height for both offsets: with X=10, Y=20, Width=100,
            // Height=60 the pivot is (10+30, 20+30) = (40, 50). Integer division drops halves, so
            // a height of 61 also gives 30.
            if (type == Class.Drawing.ImageRotateType.ImageRotateTypeRightRotate)//右旋
            {
                p = new System.Drawing.Point(rect.X + rect.Height / 2, rect.Y + rect.Height / 2);
            }
            else if (type == Class.Drawing.ImageRotateType.ImageRotateTypeLeftRotate)//左旋
            {
                // Left rotation uses the width for both offsets, so the same rectangle gives
                // (10+50, 20+50) = (60, 70).
                p = new System.Drawing.Point(rect.X + rect.Width / 2, rect.Y + rect.Width / 2);
            }
            else if (type == Class.Drawing.ImageRotateType.ImageRotateTypeHorizFlip)
            {
                // A horizontal flip pivots on the true centre, here (60, 50); any other rotate
                // type leaves the pivot at (0, 0).
                p = new System.Drawing.Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            }
            // This assignment changes the caller's command object, so the derived pivot is visible
            // on it after the call.
            rotatecmd.PivotPoint = p;

            var newrotate = new Fudaocmd.Rotate();
            var newRect = new Fudaocmd.Rect();
            newRect.Left = rotatecmd.rect.Left;
            newRect.Right = rotatecmd.rect.Right;
            newRect.Top = rotatecmd.rect.Top;
            newRect.Bottom = rotatecmd.rect.Bottom;
            newrotate.Rect = newRect;
            var np = new Fudaocmd.Point();
            np.X = rotatecmd.PivotPoint.X;
            np.Y = rotatecmd.PivotPoint.Y;
            newrotate.Pivot = np;
            // The degree is the rotate type's numeric value, so rotate types and degrees must line
            // up number for number.
            newrotate.degree = (Fudaocmd.Rotate.Degree)(rotatecmd.RotateType);
            return newrotate;
        }

        /// <summary>
        /// Maps the three dock statuses to Destroy, Expand and Shrink; any other status leaves
        /// action unassigned, and only the id is carried over.
        /// </summary>
        public static ControlDockView ConvertOldToNewControlDockObject(SyncDockViewCmd dockcmd)
        {
            var newcmd = new ControlDockView();
            if (dockcmd.dockStatus == DockCmdStatus.CloseDock)
                newcmd.action = ControlDockView.Action.Destroy;
            else if (dockcmd.dockStatus == DockCmdStatus.MaxDock)
                newcmd.action = ControlDockView.Action.Expand;
            else if (dockcmd.dockStatus == DockCmdStatus.MinDock)
                newcmd.action = ControlDockView.Action.Shrink;
            // The id narrows from ulong to int; in an unchecked context only the low 32 bits
            // survive, so ids above int.MaxValue come out negative.
            newcmd.Id = (int)dockcmd.sendSyncCodataId;
            return newcmd;
        }
        /// <summary>
        /// Carries only the dock rectangle and id; no dock status goes into a create message.
        /// </summary>
        public static Fudaocmd.CreateDockView ConvertOldToNewCreatDockObject(SyncDockViewCmd dockcmd)
        {
            var newcmd = new CreateDockView();
            var newRect = new Fudaocmd.Rect();
            newRect.Left = dockcmd.rect.Left;
            newRect.Right = dockcmd.rect.Right;
            newRect.Top = dockcmd.rect.Top;
            newRect.Bottom = dockcmd.rect.Bottom;
            newcmd.Rect = newRect;
            newcmd.Id = (int)dockcmd.sendSyncCodataId;
            return newcmd;
        }

        /// <summary>
        /// Sets the sender from sendIsTeacher, which defaults to teacher, then maps reward numbers
        /// 1 to 5 onto reward types.
        /// </summary>
        public static Fudaocmd.SendReward ConvertOldToNewRewardObject(SyncSendReward rewardcmd,bool sendIsTeacher=true)
        {
            var newcmd = new SendReward();
            if (sendIsTeacher)
            {
                newcmd.sender = Fudaocmd.SendReward.Sender.Teacher;
                if (rewardcmd.rewardType == 1)      //点赞
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherThumbUp;
                else if (rewardcmd.rewardType == 2) //666
                    newcmd.Type = Fudaocmd.SendReward.RewardType.Teacher666;
                else if (rewardcmd.rewardType == 3) //棒棒哒
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherBbd;
                else if (rewardcmd.rewardType == 4)//perfect
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherPerfect;
                else if (rewardcmd.rewardType == 5)//非常好 very good
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherVeryGood;
            }
            else
            {
                // Students use the same Teacher-prefixed reward types; only numbers 1 to 4 are
                // mapped here, so 5 or any other number sets no Type.
                newcmd.sender = Fudaocmd.SendReward.Sender.Student;
                if (rewardcmd.rewardType == 1)      //点赞
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherThumbUp;
                else if (rewardcmd.rewardType == 2) //666
                    newcmd.Type = Fudaocmd.SendReward.RewardType.Teacher666;
                else if (rewardcmd.rewardType == 3) //棒棒哒
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherBbd;
                else if (rewardcmd.rewardType == 4)//perfect
                    newcmd.Type = Fudaocmd.SendReward.RewardType.TeacherPerfect;
                
            }
            return newcmd;
        }

        public static Fudaocmd.SendQuestion ConvertOldToNewQuestionObject(Class.Drawing.SyncSendQuestion questioncmd)
        {
            var newcmd = new SendQuestion();
            newcmd.questionID = questioncmd.questionId;
            newcmd.Options = questioncmd.options;
            newcmd.Answers = questioncmd.answers;
            newcmd.studentAnswers = questioncmd.stuanswers;
            return newcmd;
        }

        /// <summary>
        /// Turns a line command into an erase stroke: the width is kept and each point is truncated
        /// to int, while color plays no part.
        /// </summary>
        public static Fudaocmd.Erase ConvertOldToNewEraseObject(SyncDrawLinesCmd linecmd)
        {
            var newerase = new Erase();
            newerase.Width = linecmd.width;
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                Fudaocmd.Point np = new Fudaocmd.Point();
                np.X = (int)(linecmd.points[i].X);
                np.Y = (int)(linecmd.points[i].Y);
                newerase.Points.Add(np);
            }
            return newerase;
        }

        /// <summary>
        /// Rebuilds a line command from a polyline, widening integer points to floats without loss
        /// and tagging them as server coordinates with the Line draw type.
        /// </summary>
        public static Class.Drawing.SyncDrawLinesCmd ConvertNewToOldLineObject(DrawPolyline line)
        {
            var oldline = new SyncDrawLinesCmd();
            oldline.color = (int)line.color;
            oldline.pointType = CoordinateType.Server;
            oldline.drawtype = DrawOpType.Line;
            for (int i = 0; i < line.Points.Count; i++)
            {
                var np = new PointF((float)line.Points[i].X,(float)line.Points[i].Y);
                oldline.points.Add(np);
            }
            return oldline;
        }

        /// <summary>
        /// Unlike the line conversion, this sets only width and points, so pointType and drawtype
        /// keep whatever values a new SyncDrawLinesCmd starts with.
        /// </summary>
        public static Class.Drawing.SyncDrawLinesCmd ConvertNewToOldEraseObject(Fudaocmd.Erase erase)
        {
            var cmd = new SyncDrawLinesCmd();
            cmd.width = erase.Width;
            for (int i = 0; i < erase.Points.Count; i++)
            {
                var p = new System.Drawing.PointF();
                p.X = erase.Points[i].X;
                p.Y = erase.Points[i].Y;
                cmd.points.Add(p);
            }
            return cmd;
        }

        public static SyncDockViewCmd ConvertNewToOldCreatDockObject(Fudaocmd.CreateDockView instance)
        {
            var newcmd = new SyncDockViewCmd();
            // FromLTRB derives width and height from the edges, so Left 10 and Right 110 give a
            // width of 100.
            var r = System.Drawing.Rectangle.FromLTRB(instance.Rect.Left, instance.Rect.Top, instance.Rect.Right, instance.Rect.Bottom);
            newcmd.rect = r;
            // Widening to ulong turns a negative id into a very large value in an unchecked
            // context.
            newcmd.sendSyncCodataId = (ulong)instance.Id;
            newcmd.pointType = CoordinateType.Server;
            return newcmd;
        } 

        /// <summary>
        /// Reverses the old-to-new dock control mapping; an action other than the three listed
        /// leaves dockStatus unset.
        /// </summary>
        public static SyncDockViewCmd ConvertNewToOldControlDockObject(Fudaocmd.ControlDockView instance)
        {
            var newcmd = new SyncDockViewCmd();
            if (instance.action == Fudaocmd.ControlDockView.Action.Destroy)
                newcmd.dockStatus = DockCmdStatus.CloseDock;
            else if (instance.action == Fudaocmd.ControlDockView.Action.Expand)
                newcmd.dockStatus = DockCmdStatus.MaxDock;
            else if (instance.action == Fudaocmd.ControlDockView.Action.Shrink)
                newcmd.dockStatus = DockCmdStatus.MinDock;
            newcmd.sendSyncCodataId = (ulong)instance.Id;
            return newcmd;
        }

        public static SyncCompressImage ConvertNewToOldImageObject(Fudaocmd.DrawBlobImage image)
        {
            var oldimage = new SyncCompressImage();
            var rect = System.Drawing.Rectangle.FromLTRB(image.Rect.Left, image.Rect.Top, image.Rect.Right, image.Rect.Bottom);
            oldimage.rect = rect;
            oldimage.imgType = (SyncImageType)image.Type;
            oldimage.imgShowType = (SyncImageShowType)image.Usage;
            oldimage.image = ImageHelper.BytesToImage(image.Data);
            oldimage.pointType = CoordinateType.Server;
            return oldimage;
        }

        public static SyncSendQuestion ConvertNewToOldQuestionObject(Fudaocmd.SendQuestion question)
        {
            var cmd = new Class.Drawing.SyncSendQuestion();
            cmd.questionId = question.questionID;
            cmd.options = question.Options;
            cmd.answers = question.Answers;
            cmd.stuanswers = question.studentAnswers;
            return cmd;
        }

        /// <summary>
        /// Reverses ConvertOldToNewRewardObject: any sender other than Teacher is treated as a
        /// student, and a student's TeacherVeryGood reward leaves rewardType unset.
        /// </summary>
        public static SyncSendReward ConvertNewToOldRewardObject(Fudaocmd.SendReward reward)
        {
            var cmd = new SyncSendReward();
            if (reward.sender == Fudaocmd.SendReward.Sender.Teacher)
            {
                cmd.sendFrom = RewardSendRole.Teacher;
                if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherThumbUp)      //点赞
                    cmd.rewardType = 1;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.Teacher666) //666
                    cmd.rewardType = 2;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherBbd) //棒棒哒
                    cmd.rewardType = 3;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherPerfect)//perfect
                    cmd.rewardType = 4;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherVeryGood)//非常好 very good
                    cmd.rewardType = 5;
            }
            else
            {
                cmd.sendFrom = RewardSendRole.Student;
                if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherThumbUp)      //点赞
                    cmd.rewardType = 1;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.Teacher666) //666
                    cmd.rewardType = 2;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherBbd) //棒棒哒
                    cmd.rewardType = 3;
                else if (reward.Type == Fudaocmd.SendReward.RewardType.TeacherPerfect)//perfect
                    cmd.rewardType = 4;
            }
            return cmd;
        }

        public static SyncRotateCmd ConvertNewToOldRotateObject(Fudaocmd.Rotate rotate)
        {
            var cmd = new SyncRotateCmd();          
            cmd.PivotPoint.X = (int)rotate.Pivot.X;
            cmd.PivotPoint.Y = (int)rotate.Pivot.Y;

            System.Drawing.Rectangle r;
            r = System.Drawing.Rectangle.FromLTRB(rotate.Rect.Left, rotate.Rect.Top, rotate.Rect.Right, rotate.Rect.Bottom);
            // The rotate type is taken from the degree's number, and the pivot is copied as
            // received rather than recomputed from the rectangle.
            cmd.RotateType = (ImageRotateType)rotate.degree;
            cmd.rect = r;
            cmd.pointType = CoordinateType.Server;
            return cmd;
        }

        
    }
}
