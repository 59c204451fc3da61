/*
 * Builds and parses the text commands of a tutoring session protocol on top of the Command base
 * type. Each static Get…CmdStr method creates a FudaoCommand for one FudaoCommandType, appends its
 * fields in a fixed order to CommanContentList and serializes it. Each Fudao…Result, Check or Set…
 * method first passes the received Command through IsTargetCommand, then reads its parameters by
 * position. Unreadable numbers fall back to per-field defaults. Most drawing, image, rotate, dock,
 * eraser, reward and question commands start with Global.getSessionID(), and their parsers read
 * and discard parameter 0 to step past it. Sender and parser of each pair must keep the same field
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using sellaVio.Class.Drawing;
using sellaVio.UtilityHelper;
using sellaVio.Class.Fudao;

namespace sellaVio.Class.Tcp
{
    public class FudaoCommand : Command
    {
        /// <summary>
        /// Finds the enum member whose name equals CmdName exactly, by a linear scan over all
        /// members; any name with no matching member yields FudaoCommandType.Unkown.
        /// </summary>
        public FudaoCommandType CurentCommadType
        {
            get
            {
                foreach (FudaoCommandType item in typeof(FudaoCommandType).GetEnumValues())
                {
                    if (item.ToString() == this.CmdName)
                    {
                        return item;
                    }
                }
                return FudaoCommandType.Unkown;
            }
        }

        /// <summary>
        /// Used for received text: the raw string goes to ParseCmdVal, and CmdType is not set here
        /// from the range table in InitialCmdType.
        /// </summary>
        public FudaoCommand(string cmdstr)
        {
            this.ParseCmdVal(cmdstr);
        }

        /// <summary>
        /// Used for outgoing commands: the wire name is the enum member's name, so renaming a
        /// member changes what is sent and what IsTargetCommand accepts.
        /// </summary>
        public FudaoCommand(FudaoCommandType targettype)
        {
            this.CmdName = targettype.ToString();
            this.InitialCmdType(targettype);
        }

        /// <summary>
        /// Chooses the command group from the numeric enum value, with both bounds exclusive: 2500
        /// gives CTR, 3500 gives COD, 4500 gives EXT. Values 1000, 2999, 3000, 3999, 4000, 4999 and
        /// anything outside these ranges leave CmdType unchanged.
        /// </summary>
        private void InitialCmdType(FudaoCommandType targettype)
        {
            int typeValue = (int)targettype;
            if (typeValue > 1000 && typeValue < 2999)
            {
                base.CmdType = CommandType.CTR;
            }
            else if (typeValue > 3000 && typeValue < 3999)
            {
                base.CmdType = CommandType.COD;
            }
            else if (typeValue > 4000 && typeValue < 4999)
            {
                base.CmdType = CommandType.EXT;
            }
        }

        /// <summary>
        /// The Clear call keeps the field list to the single version number, so the command carries
        /// one parameter.
        /// </summary>
        public static string GetVersionCmdStr(int val)
        {
            Command command = new FudaoCommand(FudaoCommandType.Version);
            command.CommanContentList.Clear();
            command.CommanContentList.Add(val.ToString());
            return command.GetCmdStr();
        }
        public static string GetBpsidCmdStr(string sid)
        {
            Command command = new FudaoCommand(FudaoCommandType.BpSid);
            command.CommanContentList.Clear();
            command.CommanContentList.Add(sid);
            return command.GetCmdStr();
        }
        public static string GetSyncConnCmdStr()
        {
            Command command = new FudaoCommand(FudaoCommandType.SyncConn);
            command.CommanContentList.Clear();
            return command.GetCmdStr();
        }
        /// <summary>
        /// Writes eight fields in a fixed order, each null or empty argument as an empty string, so
        /// every slot stays present and the positions never shift. It serializes with
        /// GetDeviceInfoStr instead of GetCmdStr.
        /// </summary>
        public static string GetDeviceInfoCmdStr(string manu, string model, string versionName, string release, string telephoneId, string hardwareId, string systemId, string appName)
        {
            Command command = new FudaoCommand(FudaoCommandType.DeviceInfo);
            if (string.IsNullOrEmpty(manu))
            {
                manu = "";
            }
            command.CommanContentList.Add(manu);
            if (string.IsNullOrEmpty(model))
            {
                model = "";
            }
            command.CommanContentList.Add(model);
            if (string.IsNullOrEmpty(versionName))
            {
                versionName = "";
            }
            command.CommanContentList.Add(versionName);
            if (string.IsNullOrEmpty(release))
            {
                release = "";
            }
            command.CommanContentList.Add(release);
            if (string.IsNullOrEmpty(telephoneId))
            {
                telephoneId = "";
            }
            command.CommanContentList.Add(telephoneId);
            if (string.IsNullOrEmpty(hardwareId))
            {
                hardwareId = "";
            }
            command.CommanContentList.Add(hardwareId);
            if (string.IsNullOrEmpty(systemId))
            {
                systemId = "";
            }
            command.CommanContentList.Add(systemId);
            if (string.IsNullOrEmpty(appName))
            {
                appName = "";
            }
            command.CommanContentList.Add(appName);
            return command.GetDeviceInfoStr();
        }
        /// <summary>
        /// An empty or null username produces an empty string instead of a command, so callers get
        /// no SetTeacher text to send.
        /// </summary>
        public static string GetSetTeacherCmdStr(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.SetTeacher);
            command.CommanContentList.Clear();
            command.CommanContentList.Add(username);
            return command.GetCmdStr();
        }   
        public static string GetSetStudentAckCmdStr(int val)
        {
            Command command = new FudaoCommand(FudaoCommandType.SetStudentAck);
            command.CommanContentList.Clear();
            command.CommanContentList.Add(val.ToString());
            return command.GetCmdStr();
        }
        /// <summary>
        /// The list is cleared before the session check, but an empty or null sessionid still
        /// returns an empty string and builds nothing. Otherwise fields go out as session, width,
        /// height, page count and version, with the version defaulting to "5.0".
        /// </summary>
        public static string GetLocalCmdStr(string sessionid, int localwith, int localheight, int maxpagenum, string localversion = "5.0")
        {
            Command command = new FudaoCommand(FudaoCommandType.Local);
            command.CommanContentList.Clear();
            if (string.IsNullOrEmpty(sessionid))
            {
                return "";
            }
            command.CommanContentList.Add(sessionid.ToString());
            command.CommanContentList.Add(localwith.ToString());
            command.CommanContentList.Add(localheight.ToString());
            command.CommanContentList.Add(maxpagenum.ToString());
            command.CommanContentList.Add(localversion.ToString());
            return command.GetCmdStr();
        }
        public static string GetToCloseCmdStr()
        {
            Command command = new FudaoCommand(FudaoCommandType.ToClose);
            command.CommanContentList.Clear();
            return command.GetCmdStr();
        }
        /// <summary>
        /// Unlike most builders here, no Clear is done, so the status is appended after whatever
        /// the constructor left in the list.
        /// </summary>
        public static string GetStatusNotifyCmdStr(int status)
        {
            Command command = new FudaoCommand(FudaoCommandType.StatusNotify);
            command.CommanContentList.Add(status.ToString());
            return command.GetCmdStr();
        }
        /// <summary>
        /// Replies with a ServerTime command, the same type that FudaoServerTimeResult parses,
        /// carrying the given time as its only field.
        /// </summary>
        public static string GetServerTimeAck(long time)
        {
            Command command = new FudaoCommand(FudaoCommandType.ServerTime);
            command.CommanContentList.Add(time.ToString());
            return command.GetCmdStr();
        }

        /// <summary>
        /// True only for a VersionRes command whose first parameter is exactly the text "0"; any
        /// other value, or any other command, gives false.
        /// </summary>
        public static bool FudaoVersionResCheck(Command cmd)
        {
            if (!IsTargetCommand(cmd, FudaoCommandType.VersionRes))
            {
                return false;
            }
            if (cmd.GetCmdParamVal(0) == "0")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same rule as FudaoVersionResCheck, applied to LoginRes: success means parameter 0 is
        /// exactly "0".
        /// </summary>
        public static bool FudaoLoginResCheck(Command cmd)
        {
            if (!IsTargetCommand(cmd, FudaoCommandType.LoginRes))
            {
                return false;
            }
            if (cmd.GetCmdParamVal(0) == "0")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Parameter 0 is read as an integer, with -1 when unreadable, and matched against the
        /// numeric values of SetTeacherAckResultEnum; no match gives Unkown.
        /// </summary>
        public static SetTeacherAckResultEnum FudaoSetTeacherAckResult(Command cmd)
        {
            if (!IsTargetCommand(cmd, FudaoCommandType.SetTeacherAck))
            {
                return SetTeacherAckResultEnum.Unkown;
            }
            int param0 = StringUtility.ToInt32Default(cmd.GetCmdParamVal(0), -1);
            foreach (SetTeacherAckResultEnum item in typeof(SetTeacherAckResultEnum).GetEnumValues())
            {
                if ((int)item == param0)
                {
                    return item;
                }
            }
            return SetTeacherAckResultEnum.Unkown;
        }
        /// <summary>
        /// isfree is accepted only as 0 or 1. Any other value, including -1 from an unreadable
        /// field, resets isfree to 1 and returns false, though studentId has already been filled
        /// from parameter 0.
        /// </summary>
        public static bool FudaoSetStudentResult(Command cmd, out string studentId, out int isfree)
        {
            studentId = "";
            isfree = 1;
            if (!IsTargetCommand(cmd, FudaoCommandType.SetStudent))
            {
                return false;
            }
            studentId = cmd.GetCmdParamVal(0);
            isfree = StringUtility.ToInt32Default(cmd.GetCmdParamVal(1), -1);
            if (isfree < 0 || isfree > 1)
            {
                isfree = 1;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads four positional fields: vsid, teacher id, student id and an integer audio id that
        /// defaults to 0 if unreadable. Once the type matches, it returns true whatever the field
        /// contents are.
        /// </summary>
        public static bool FudaoSessionIdResult(Command cmd, out string vsid, out string teacherid, out string studengid, out int fudaoAudioSid)
        {
            vsid = "";
            teacherid = "";
            studengid = "";
            fudaoAudioSid = 0;
            if (!IsTargetCommand(cmd, FudaoCommandType.SessionId))
            {
                return false;
            }
            int index = 0;
            vsid = cmd.GetCmdParamVal(index++);
            teacherid = cmd.GetCmdParamVal(index++);
            studengid = cmd.GetCmdParamVal(index++);
            fudaoAudioSid = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            return true;
        }
        /// <summary>
        /// The same defaults (987, 768, 200, 1, 0) fill the outputs both when the command is not
        /// SetDesktop and, field by field, when a value cannot be read as an integer. A command
        /// with only a vsid therefore still returns true with the defaults.
        /// </summary>
        public static bool FudaoSetDesktopResult(Command cmd, out string vsid, out int maxwid, out int maxheight, out int maxpagenum, out int isfree, out int payableminutes)
        {
            vsid = "";
            maxwid = 987;
            maxheight = 768;
            maxpagenum = 200;
            isfree = 1;
            payableminutes = 0;
            if (!IsTargetCommand(cmd, FudaoCommandType.SetDesktop))
            {
                return false;
            }
            int index = 0;
            vsid = cmd.GetCmdParamVal(index++);
            maxwid = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 987);
            maxheight = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 768);
            maxpagenum = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 200);
            isfree = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 1);
            payableminutes = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            return true;
        }
        /// <summary>
        /// The close code in parameter 1 defaults to -104 if unreadable. The loop has no break, so
        /// the last enum member whose value matches wins. If none match, flags stays OperateClose,
        /// and the method still returns true.
        /// </summary>
        public static bool FudaoClosedResult(Command cmd, out string vsid, out CloseType flags)
        {
            vsid = "";
            flags = CloseType.OperateClose;
            if (!IsTargetCommand(cmd, FudaoCommandType.Closed))
            {
                return false;
            }
            int index = 0;
            vsid = cmd.GetCmdParamVal(index++);
            int val = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), -104);
            foreach (CloseType item in typeof(CloseType).GetEnumValues())
            {
                if ((int)item == val)
                {
                    flags = item;
                }
            }
            return true;
        }
        /// <summary>
        /// The status falls back to 0 if unreadable, and the notify text is passed through as
        /// received.
        /// </summary>
        public static bool FudaoServerNotifyResult(Command cmd, out int status, out string notify)
        {
            status = 0;
            notify = "";
            if (!IsTargetCommand(cmd, FudaoCommandType.ServerNotify))
            {
                return false;
            }
            int index = 0;
            status = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            notify = cmd.GetCmdParamVal(index++);
            return true;
        }
        /// <summary>
        /// The time is read as a long from parameter 0, with 0 when unreadable, and the method
        /// returns true once the type matches.
        /// </summary>
        public static bool FudaoServerTimeResult(Command cmd, out long time)
        {
            time = 0;
            if (!IsTargetCommand(cmd, FudaoCommandType.ServerTime))
            {
                return false;
            }
            time = StringUtility.ToLongDefault(cmd.GetCmdParamVal(0), 0);
            return true;
        }


        #region cod cmdstr
        /// <summary>
        /// Layout: session, line.version, constant "1", timestamp, point count, color, then one x,y
        /// pair per point. Coordinates are truncated by the int cast, so (12.7, -3.4) is sent as
        /// "12" and "-3".
        /// </summary>
        public static string GetCODSyncDrawCmdstr(SyncDrawLinesCmd line)
        {
            if (line == null)
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.SyncDraw);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(line.version);
            command.CommanContentList.Add("1");
            command.CommanContentList.Add(TimeHelper.GetTimeStamp().ToString());
            command.CommanContentList.Add(line.points.Count.ToString());
            command.CommanContentList.Add(line.color.ToString());
            foreach (PointF p in line.points)
            {
                command.CommanContentList.Add(((int)p.X).ToString());
                command.CommanContentList.Add(((int)p.Y).ToString());
            }
            string cmdsStr = command.GetCmdStr();
            // Every newline in the built text becomes '#', and one newline is appended, so the
            // result holds exactly one newline, as its last character.
            cmdsStr = cmdsStr.Replace("\n", "#");
            cmdsStr += "\n";
            return cmdsStr;
        }
        /// <summary>
        /// Sends the dock rectangle with a fixed base64 image string. Its length is written just
        /// before it, matching the length field that the image command also carries.
        /// </summary>
        public static string GetCODSyncDockViewCmdStr(SyncDockViewCmd dock)
        {
            if (dock == null)
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.SyncDockView);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(TimeHelper.GetTimeStamp().ToString());
            command.CommanContentList.Add(dock.rect.Left.ToString());
            command.CommanContentList.Add(dock.rect.Top.ToString());
            command.CommanContentList.Add(dock.rect.Right.ToString());
            command.CommanContentList.Add(dock.rect.Bottom.ToString());
            // 约定的空图片base64编码
            string imgbase64 = "/////wAAAAAAAAAAAAAAAA==";
            command.CommanContentList.Add(imgbase64.Length.ToString());
            command.CommanContentList.Add(imgbase64);
            return command.GetCmdStr();
        }
        /// <summary>
        /// Field order is session, timestamp, show type name, rectangle edges, base64 length, image
        /// type number, then the base64 text. SetCODSyncImgCmdStr reads the same order and rejects
        /// data whose length does not match.
        /// </summary>
        public static string GetCODSyncImageCmdstr(SyncCompressImage sci)
        {
            if (sci == null)
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.SyncImage);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(TimeHelper.GetTimeStamp().ToString());
            command.CommanContentList.Add(sci.imgShowType.ToString());
            command.CommanContentList.Add(sci.rect.Left.ToString());
            command.CommanContentList.Add(sci.rect.Top.ToString());
            command.CommanContentList.Add(sci.rect.Right.ToString());
            command.CommanContentList.Add(sci.rect.Bottom.ToString());
            string imgbase64 = ImageHelper.ImageToBase64(sci.imgType,(Bitmap)sci.image);
            command.CommanContentList.Add(imgbase64.Length.ToString());
            command.CommanContentList.Add(((int)sci.imgType).ToString());
            command.CommanContentList.Add(imgbase64);
            return command.GetCmdStr();
        }
        /// <summary>
        /// The pivot is derived from the rectangle with integer division before sending. For X=10,
        /// Y=20, W=100, H=40, a right rotate gives (30,40), a left rotate gives (60,70) and a
        /// horizontal flip gives (60,40). Any other type leaves (0,0).
        /// </summary>
        public static string GetCODSyncRotateCmdStr(SyncRotateCmd rotate)
        {
            if (rotate == null)
            {
                return "";
            }
            Rectangle rect = rotate.rect;
            ImageRotateType rotateType = rotate.RotateType;
            Point pivotPoint = new Point(0, 0);
            switch (rotateType)
            {
                case ImageRotateType.ImageRotateTypeRightRotate:
                    pivotPoint = new Point(rect.X + rect.Height / 2, rect.Y + rect.Height / 2);
                    break;
                case ImageRotateType.ImageRotateTypeLeftRotate:
                    pivotPoint = new Point(rect.X + rect.Width / 2, rect.Y + rect.Width / 2);
                    break;
                case ImageRotateType.ImageRotateTypeHorizFlip:
                    pivotPoint = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    break;
                default:
                    break;
            }
            // The computed pivot is also stored back on the caller's rotate object, so the
            // sender's object and the wire data agree.
            rotate.PivotPoint = pivotPoint;
            Command command = new FudaoCommand(FudaoCommandType.SyncRotate);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(((int)rotateType).ToString());
            command.CommanContentList.Add(rotate.PivotPoint.X.ToString());
            command.CommanContentList.Add(rotate.PivotPoint.Y.ToString());
            command.CommanContentList.Add(rotate.rect.Left.ToString());
            command.CommanContentList.Add(rotate.rect.Top.ToString());
            command.CommanContentList.Add(rotate.rect.Right.ToString());
            command.CommanContentList.Add(rotate.rect.Bottom.ToString());
            return command.GetCmdStr();
        }
        // cod cmd gen

        public static SyncDrawLinesCmd SetCODSyncDrawCmdstr(Command cmd)
        {
            // Indices follow the layout written by GetCODSyncDrawCmdstr: 3 is the timestamp, 5 the
            // color, and pairs start at 6. The version, the constant and the point count are not
            // read back.
            SyncDrawLinesCmd syncline = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.SyncDraw))
            {
                return syncline;
            }
            syncline = new SyncDrawLinesCmd();
            syncline.actionTime = StringUtility.ToLongDefault(cmd.GetCmdParamVal(3), 0);
            syncline.color = StringUtility.ToInt32Default(cmd.GetCmdParamVal(5), 0);
            syncline.points = new List<PointF>();
            // Stopping at Count-1 keeps index+1 inside the list, so a trailing unpaired value is
            // ignored; five coordinate values yield two points.
            for (int index = 6; index < cmd.CommanContentList.Count-1;index+=2)
            {
                PointF p = new PointF();
                p.X = (float)(StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index),0));
                p.Y = (float)(StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index+1),0));
                syncline.points.Add(p);
            }
            // The points are marked as server coordinates before the bounds are computed from
            // them.
            syncline.pointType = CoordinateType.Server;
            // 计算行区
            syncline.setboundAccordingPoints();
            return syncline;
        }
        /// <summary>
        /// Parameter 1 goes into dataId; the matching sender puts a timestamp in that slot. The
        /// show type is matched by name without regard to case, and a name that matches no member
        /// leaves imgShowType at its default.
        /// </summary>
        public static SyncCompressImage SetCODSyncImgCmdStr(Command cmd)
        {
            SyncCompressImage sci = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.SyncImage))
            {
                return sci;
            }
            int index = 0;
            cmd.GetCmdParamVal(index++);
            sci = new SyncCompressImage();
            sci.dataId = StringUtility.ToLongDefault(cmd.GetCmdParamVal(index++), 0);
            string showtype = cmd.GetCmdParamVal(index++);
            foreach (SyncImageShowType item in Enum.GetValues(typeof(SyncImageShowType)))
            {
                if (item.ToString().ToLower() == showtype.ToString().ToLower())
                {
                    sci.imgShowType = item;
                    break;
                }
            }
            double posleftDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double postopDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            // Right and bottom default to 1 while left and top default to 0, so unreadable edges
            // give a 1×1 rectangle at the origin rather than an empty one.
            double posrightDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 1);
            double posbotDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 1);
            RectangleF CIPos = RectangleF.FromLTRB((float)posleftDouble, (float)postopDouble, (float)posrightDouble, (float)posbotDouble);
            sci.rect = Rectangle.Round(CIPos);
            int base64Length = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            int imgType = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            foreach (SyncImageType item in typeof(SyncImageType).GetEnumValues())
            {
                if ((int)item == imgType)
                {
                    sci.imgType = item;
                    break;
                }
            }
            string imgbase64 = cmd.GetCmdParamVal(index++);
            // The image is decoded only when the declared length equals the actual base64 length.
            // Otherwise the whole command is rejected with null, so truncated data never reaches
            // Base64ToImage.
            if (base64Length == imgbase64.Length)
            {
                sci.image = ImageHelper.Base64ToImage(sci.imgType, imgbase64);
            }
            else
            {
                return null;
            }
            sci.pointType = CoordinateType.Server;
            return sci;
        }
        /// <summary>
        /// The rotate type is read as a double and compared with each enum value. A non-whole or
        /// unknown number leaves RotateType at its default. The pivot is taken as sent and
        /// truncated to int, not recomputed from the rectangle.
        /// </summary>
        public static SyncRotateCmd SetCODSyncRotateCmdStr(Command cmd)
        {
            SyncRotateCmd rotate = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.SyncRotate))
            {
                return rotate;
            }
            int index = 0;
            cmd.GetCmdParamVal(index++);
            double rotateType = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double pivotX = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double pivotY = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double posleftDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double postopDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double posrightDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double posbotDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            rotate = new SyncRotateCmd();
            rotate.PivotPoint = new Point((Int32)pivotX, (Int32)pivotY);
            foreach (ImageRotateType item in Enum.GetValues(typeof(ImageRotateType)))
            {
                if ((int)item == rotateType)
                {
                    rotate.RotateType = item;
                    break;
                }
            }
            RectangleF CIPos = RectangleF.FromLTRB((float)posleftDouble, (float)postopDouble, (float)posrightDouble, (float)posbotDouble);
            rotate.rect = Rectangle.Round(CIPos);
            rotate.pointType = CoordinateType.Server;
            return rotate;
        }
        /// <summary>
        /// Parameter 1, a timestamp in GetCODSyncDockViewCmdStr, is parsed as a double and cast to
        /// ulong for sendSyncCodataId. The edges are rounded to an integer rectangle through
        /// setSyncDockViewRect.
        /// </summary>
        public static SyncDockViewCmd SetCODSyncDockViewCmdStr(Command cmd)
        {
            SyncDockViewCmd dock = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.SyncDockView))
            {
                return dock;
            }
            dock = new SyncDockViewCmd();
            int index = 0;
            cmd.GetCmdParamVal(index++);
            double codataid = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double posleftDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double postopDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double posrightDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            double posbotDouble = StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index++), 0);
            RectangleF CIPos = RectangleF.FromLTRB((float)posleftDouble, (float)postopDouble, (float)posrightDouble, (float)posbotDouble);
            dock.setSyncDockViewRect(Rectangle.Round(CIPos));
            dock.sendSyncCodataId = (ulong)codataid;
            dock.pointType = CoordinateType.Server;
            return dock;
        }
        #endregion
        #region EXT cmdstr

        /// <summary>
        /// Layout: session, eraser width, point count, then x,y pairs truncated to int, the same
        /// pair encoding the draw command uses.
        /// </summary>
        public static string GetExtEraserCmdStr(SyncDrawLinesCmd eraserline)
        {
            if (eraserline == null)
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.Eraser);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(eraserline.width.ToString());
            command.CommanContentList.Add(eraserline.points.Count.ToString());
            foreach (PointF p in eraserline.points)
            {
                command.CommanContentList.Add(((int)p.X).ToString());
                command.CommanContentList.Add(((int)p.Y).ToString());
            }
            return command.GetCmdStr();
        }
        /// <summary>
        /// The sender role goes out as its enum number and the reward type as its own text;
        /// SetEXTSendRewardCmdStr reads them back as integers.
        /// </summary>
        public static string GetExtSendRewardCmdStr(SyncSendReward reward)
        {
            if (reward == null)
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.SendReward);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(((int)reward.sendFrom).ToString());
            command.CommanContentList.Add(reward.rewardType.ToString());
            return command.GetCmdStr();
        }
        /// <summary>
        /// The four question fields are sent as given; the receiver turns the text "NULL" into
        /// empty strings.
        /// </summary>
        public static string GetExtSendQuestionCmdStr(SyncSendQuestion question)
        {
            if (question == null)
            {
                return "";
            }
            Command command = new FudaoCommand(FudaoCommandType.SendQuestion);
            command.CommanContentList.Add(Global.getSessionID());
            command.CommanContentList.Add(question.questionId);
            command.CommanContentList.Add(question.options);
            command.CommanContentList.Add(question.answers);
            command.CommanContentList.Add(question.stuanswers);
            return command.GetCmdStr();
        }
        //ext cmd gen

        public static SyncDrawLinesCmd SetExtEraserCmdstr(Command cmd)
        {
            // The received line is stamped with the local time, not a sent one. The color is
            // forced to 0, the type to Eraser, and the width defaults to 30 when parameter 1 is
            // unreadable.
            SyncDrawLinesCmd syncline = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.Eraser))
            {
                return syncline;
            }
            syncline = new SyncDrawLinesCmd();
            syncline.drawtype = DrawOpType.Eraser;
            syncline.actionTime = TimeHelper.GetTimeStamp();
            syncline.color = 0;
            syncline.width = StringUtility.ToFloatDefault(cmd.GetCmdParamVal(1), 30);
            syncline.points = new List<PointF>();
            // Pairs start at 3, past session, width and count. The count itself is not checked
            // against the number of pairs.
            for (int index = 3; index < cmd.CommanContentList.Count; index += 2)
            {
                PointF p = new PointF();
                p.X = (float)(StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index), 0));
                p.Y = (float)(StringUtility.ToDoubleDefault(cmd.GetCmdParamVal(index + 1), 0));
                syncline.points.Add(p);
            }
            syncline.pointType = CoordinateType.Server;
            // 计算行区
            syncline.setboundAccordingPoints();
            return syncline;
        }
        /// <summary>
        /// Both role and reward type default to 1 when unreadable. A role number with no matching
        /// RewardSendRole member leaves sendFrom at its default, while rewardType keeps the raw
        /// integer.
        /// </summary>
        public static SyncSendReward SetEXTSendRewardCmdStr(Command cmd)
        {
            SyncSendReward reward = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.SendReward))
            {
                return reward;
            }
            int index = 0;
            cmd.GetCmdParamVal(index++);
            int from = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 1);
            int rewardtype = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 1);
            reward = new SyncSendReward();
            foreach (RewardSendRole item in typeof(RewardSendRole).GetEnumValues())
            {
                if ((int)item == from)
                {
                    reward.sendFrom = item;
                    break;
                }
            }
            reward.rewardType = rewardtype;
            return reward;
        }
        /// <summary>
        /// Replace removes every "NULL" substring, so "NULL" becomes "" and a value like "ANULLB"
        /// becomes "AB".
        /// </summary>
        public static SyncSendQuestion SetExtSendQuestionCmdStr(Command cmd)
        {
            SyncSendQuestion question = null;
            if (!IsTargetCommand(cmd, FudaoCommandType.SendQuestion))
            {
                return question;
            }
            question = new SyncSendQuestion();
            int index = 0;
            cmd.GetCmdParamVal(index++);
            question.questionId = cmd.GetCmdParamVal(index++);
            question.options = cmd.GetCmdParamVal(index++).Replace("NULL", "");
            question.answers = cmd.GetCmdParamVal(index++).Replace("NULL", "");
            question.stuanswers = cmd.GetCmdParamVal(index++).Replace("NULL", "");
            return question;
        }
        #endregion
        /// <summary>
        /// A null command or any CmdName that differs from the enum name, compared
        /// case-sensitively, is rejected. Every parser in this class relies on this check before
        /// reading parameters.
        /// </summary>
        public static bool IsTargetCommand(Command cmd, FudaoCommandType targettype)
        {
            if (cmd == null)
            {
                return false;
            }
            if (cmd.CmdName != targettype.ToString())
            {
                return false;
            }
            return true;
        }
    }
}
