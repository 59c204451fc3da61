/*
 * Converts local drawing data to wire commands and back, then sends them. SyncDockViewCmd packs
 * either a dock window state or a view rectangle into one Rectangle. SyncCmdBll turns DrawMeta
 * strokes into SyncDrawLinesCmd in server coordinates and rebuilds local DrawMeta from received
 * line and eraser commands. Each send method asks FudaoCommand for a command string and returns
 * quietly if it is empty. Otherwise it gives the string to FudaoSoketClientMananger: to
 * AddNewReceiveMsg when Global.IsLocalTest is set, and to SendMsg otherwise.
 */
using sellaVio.Class.Drawing;
using sellaVio.Class.TeacherFlat;
using sellaVio.Class.Util;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using sellaVio.Class.Tcp;

namespace sellaVio.Class.Drawing
{
    public class SyncDockViewCmd
    {
        
        public SyncDockViewCmd()
        {
            
        }

        public SyncDockViewCmd(Rectangle targetrect)
        {
            setSyncDockViewRect(targetrect);
        }

        public SyncDockViewCmd(DockCmdStatus status,ulong dockid)
        {
            // The status travels as the width of a rectangle at (0,0) with height 1;
            // setSyncDockViewRect reads that width back. The id is stored after the rectangle has
            // been set.
            var targetrect = new Rectangle(0, 0, (int)status, 1);

            setSyncDockViewRect(targetrect);
            setSyncCodataId(dockid);
        }


        public ulong sendSyncCodataId;

        public Rectangle rect;

        public CoordinateType pointType;
        public DockCmdStatus dockStatus;
        private int[] pixels = new int[4];

        /// <summary>
        /// Only the exact rectangles (0,0,1,1), (0,0,2,1) and (0,0,3,1) set dockStatus, to
        /// CloseDock, MinDock and MaxDock. Any other rectangle leaves dockStatus unchanged, and the
        /// rectangle is stored in every case.
        /// </summary>
        public void setSyncDockViewRect(Rectangle rect)
        {
            this.rect = rect;
            if (rect.X == 0&&rect.Y==0&&rect.Width==1&&rect.Height==1)
            {
                
                this.dockStatus = DockCmdStatus.CloseDock;
            }
            else if(rect.X==0 && rect.Y==0 && rect.Width == 2 && rect.Height == 1)
            {
                this.dockStatus = DockCmdStatus.MinDock;
            }
            else if (rect.X == 0 && rect.Y == 0 && rect.Width == 3 && rect.Height == 1)
            {
                this.dockStatus = DockCmdStatus.MaxDock;
            }
        }

        public void setSyncCodataId(ulong id)
        {
            this.sendSyncCodataId = id;
        }

        public void ConvertToServerRect(Size localsz,Size serversz)
        {
            // The pointType check keeps the same rectangle from being scaled twice. The dockStatus
            // check leaves a rectangle that was decoded to a non-default status at its encoded
            // size.
            if (pointType == CoordinateType.Local && dockStatus == default(DockCmdStatus))
            {
                this.rect = PointAndRectHelper.ConvertRectToServerPoint(localsz, serversz, this.rect);
                pointType = CoordinateType.Server;
            }

        }

        public void ConvertToLocalRect(Size localsz, Size serversz)
        {
            if (pointType == CoordinateType.Server && dockStatus == default(DockCmdStatus))
            {
                this.rect = PointAndRectHelper.ConvertRectToLocalPoint(localsz, serversz, this.rect);
                pointType = CoordinateType.Local;
            }

        }
    }
    public class SyncCmdBll
    {
       /// <summary>
       /// Works on a clone, so the caller's stroke is not modified. A stroke with no points is sent
       /// as the two-point segment from startPoint to endPoint; otherwise every point is converted.
       /// Each converted point also widens a BoundAreaF, so bound is in server coordinates too.
       /// drawPen must be set, because its colour and width are read.
       /// </summary>
       public static SyncDrawLinesCmd BuildSyncDrawLines(DrawMeta meta, Size localsize, Size serversize)
        {
            SyncDrawLinesCmd dlc = new SyncDrawLinesCmd();
            BoundAreaF area = new BoundAreaF();
            meta = meta.Clone();
            if (meta.pointLsit == null || meta.pointLsit.Count == 0)
            {
                PointF tempoint = PointAndRectHelper.ConvertToServerPointF(localsize, serversize, meta.startPoint);
                dlc.points.Add(tempoint);
                area.compareWithPoint(tempoint);

                tempoint = PointAndRectHelper.ConvertToServerPointF(localsize, serversize, meta.endPoint);
                dlc.points.Add(tempoint);
                area.compareWithPoint(tempoint);
            }
            else
            {
                PointF tempoint ;
                foreach (PointF p in meta.pointLsit)
                {
                    tempoint = PointAndRectHelper.ConvertToServerPointF(localsize, serversize, p);
                    dlc.points.Add(tempoint);
                    area.compareWithPoint(tempoint);
                }
            }
    
            // The colour is sent as an index from ListColor.getColorIndex, not as a colour value.
            dlc.color = ListColor.getColorIndex(meta.drawPen.Color);
            dlc.bound = area.GetBoundRectangle();
            dlc.pointType = CoordinateType.Server;
            dlc.drawtype = meta.drawType;
            // Scales the width by the ratio of server width to local width. For example, pen width
            // 4 on a local width of 800 with a server width of 1600 is sent as 8. With float
            // division, a local width of 0 gives infinity or NaN rather than an exception.
            dlc.width = (meta.drawPen.Width / localsize.Width) * serversize.Width;
            return dlc;
        }
        /// <summary>
       /// 通过通讯指令获取像素坐标
       /// </summary>
       /// <param name="linecmd">线段</param>
       /// <param name="localsize">本地图尺寸</param>
       /// <param name="serversize">在线课堂界面尺寸</param>
       /// <returns></returns>
        public static DrawMeta GetDrawMetaInfoFromLinCmd(SyncDrawLinesCmd linecmd, Size localsize, Size serversize)
        {
            if (linecmd == null || linecmd.points == null || linecmd.points.Count == 0)
            {
                return null;
            }
            DrawMeta meta = new DrawMeta();
            meta.dataSrc = DataFrom.Remote;
            meta.drawType = DrawOpType.Line;
            meta.pointyType = PointYType.AllPage;
            meta.pointLsit = new List<PointF>();
            if (linecmd.color < ListColor.listColor.Count)
            {
                meta.drawPen = new Pen(ListColor.listColor[linecmd.color], 2f);
            }
            else
            {
                meta.drawPen = new Pen(System.Drawing.Color.Black);
            }

            for (int i = 0; i < linecmd.points.Count; i++)
            {
                var p = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, linecmd.points[i]);
                meta.pointLsit.Add(p);

            }
            return meta;
        } 

        /// <summary>
        /// In local test mode the string is handed to AddNewReceiveMsg whatever the point count.
        /// For a real send the command needs at least two points, so a single-point stroke is
        /// dropped.
        /// </summary>
        public static void syncLinesToRemote(SyncDrawLinesCmd lines)
        {
            var str = FudaoCommand.GetCODSyncDrawCmdstr(lines);

            if (string.IsNullOrEmpty(str))
            {

                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else
            {
                if (lines.points.Count  <=  1)
                {

                    return;
                }
                else
                {

                    FudaoSoketClientMananger.Instance.SendMsg(str);
                }
            }
        }

        /// <summary>
        /// Builds an Eraser stroke with a transparent pen. Its width is the command width scaled
        /// from server to local: width 8 with a server width of 1600 and a local width of 800 gives
        /// 4. The command's colour index is not read.
        /// </summary>
        public static DrawMeta GetEraserDrawMetaInfoFromLinCmd(SyncDrawLinesCmd linecmd, Size localsize, Size serversize)
        {
            if (linecmd == null || linecmd.points == null || linecmd.points.Count == 0)
            {
                return null;
            }
            DrawMeta meta = new DrawMeta();
            meta.dataSrc = DataFrom.Remote;
            meta.drawType = DrawOpType.Eraser;
            meta.pointyType = PointYType.AllPage;
            meta.pointLsit = new List<PointF>();
            float x = linecmd.width * localsize.Width / serversize.Width;
            var brush = new SolidBrush(System.Drawing.Color.Transparent);
            meta.drawPen = new Pen(brush, x);
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                var p = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, linecmd.points[i]);
                meta.pointLsit.Add(p);
            }
            return meta;
        }

        /// <summary>
        /// Follows the same rules as syncLinesToRemote: nothing is sent for an empty string, the
        /// string loops back in local test mode, and a real send needs at least two points.
        /// </summary>
        public static void syncEraserLinesToRemote(SyncDrawLinesCmd lines)
        {
            var str = FudaoCommand.GetExtEraserCmdStr(lines);
            if (string.IsNullOrEmpty(str))
            {

                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else
            {
                if (lines.points.Count <= 1)
                {

                    return;
                }
                else
                {

                    FudaoSoketClientMananger.Instance.SendMsg(str);
                }
            }
        }

        /// <summary>
        /// The image, rotate, dock, reward and question senders from here down share the same path
        /// but have no point-count check, so any non-empty command string is sent.
        /// </summary>
        public static void syncImageToRemote(SyncCompressImage sci)
        {
            var str = FudaoCommand.GetCODSyncImageCmdstr(sci);
            if (string.IsNullOrEmpty(str))
            {

                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else {
                FudaoSoketClientMananger.Instance.SendMsg(str);
            }
        }

        public static void SyncRotateToRemote(SyncRotateCmd rotatecmd)
        {
            var str = FudaoCommand.GetCODSyncRotateCmdStr(rotatecmd);
            if (string.IsNullOrEmpty(str))
            {

                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else
            {
                FudaoSoketClientMananger.Instance.SendMsg(str);
            }
        }


        public static void sendSyncDockViewCmdToRemote(SyncDockViewCmd cmd)
        {
            var str = FudaoCommand.GetCODSyncDockViewCmdStr(cmd);
            if (string.IsNullOrEmpty(str))
            {

                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else
            {
                FudaoSoketClientMananger.Instance.SendMsg(str);
            }
        }

        public static void SyncRewardToRemote(SyncSendReward reward)
        {
            var str = FudaoCommand.GetExtSendRewardCmdStr(reward);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else
            {
                FudaoSoketClientMananger.Instance.SendMsg(str);
            }
        }

        public static void SyncQuestionToRemote(SyncSendQuestion question)
        {
            var str = FudaoCommand.GetExtSendQuestionCmdStr(question);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            if (Global.IsLocalTest)
            {
                FudaoSoketClientMananger.Instance.AddNewReceiveMsg(str);
            }
            else
            {
                FudaoSoketClientMananger.Instance.SendMsg(str);
            }
        }
    }
}
