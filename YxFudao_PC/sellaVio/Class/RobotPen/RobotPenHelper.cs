/*
 * Connects a pen-tablet gateway to the application. A lazily created singleton sets up the gateway
 * and listens for device plug and unplug events. It turns raw pen samples into
 * RobotPenPointDataMeta objects and raises them through robotPenPostionCallBack. Device events
 * rebuild _curOpRobotDevice, choose its coordinate range by device type, open the connection and
 * report Disabled or Enable as status-only metas. Pen samples are dropped until a current device
 * exists, and each one is classified against curPenStatus, which both the sample path and the
 * device path update. Consumers map a meta onto a drawing surface with GetPointToDrawBoard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace sellaVio.Class.RobotPen
{
    public class RobotPenHelper : IDisposable
    {
        #region 变量
        public static RobotPenHelper instance = null;
        public static RobotPenHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is assigned before Initial runs, so the Instance.OpenDevice
                    // call that Initial reaches through RobotPen_DeviceChangeEvt gets this same
                    // object and does not create a second one.
                    instance = new RobotPenHelper();
                    instance.Initial();
                }

                return instance;
            }

            set
            {
                // Replacing the instance does not run Initial or Dispose on either object; the old
                // one keeps its gateway subscriptions.
                instance = value;
            }
        }
        public delegate void RobotPenPositionDelegate(RobotPenPointDataMeta datameta);
        /// <summary>
        /// 触碰坐标委托
        /// </summary>
        public event RobotPenPositionDelegate robotPenPostionCallBack;


        #endregion
        #region 属性
        private RobotDevice _curOpRobotDevice = null;
        private PenStatus curPenStatus;
        public PenStatus CurPenStatus
        {
            get
            {
                return curPenStatus;
            }

        }
        #endregion
        #region 事件
        #endregion
        #region 操作(初始化，创建，打开，断开)
        /// <summary>
        /// 启动时，提前初始化DLL
        /// </summary>
        public void Initial()
        {
            RobotpenGateway.robotpenController.GetInstance()._ConnectInitialize( RobotpenGateway.eDeviceType.RPC_P1, IntPtr.Zero);
            // The device-change handler is subscribed before the device list is read, so a tablet
            // plugged in after this point is handled by the event.
            RobotpenGateway.robotpenController.GetInstance().deviceChangeEvt += new RobotpenGateway.robotpenController.DeviceChange(RobotPen_DeviceChangeEvt);

            //對Device消息幕布進行初始化
            List<RobotDevice> robotdevices = GetCurrentRobotPens();
            // Only the first listed tablet is opened at startup, by feeding its pid through the
            // same handler a plug-in event would use.
            if (robotdevices.Count >= 1)
            {//自动开启第１块画板
                RobotPen_DeviceChangeEvt(true, robotdevices[0].nPid);
            }
            // The point handler is kept in a field so the delegate object stays referenced after
            // Initial returns.
            date = new RobotpenGateway.robotpenController.returnPointData(RobotPen_bigDataReportEvt1);
            RobotpenGateway.robotpenController.GetInstance().initDeletgate(ref date);
        }

        private void RobotPen_bigDataReportEvt1(byte bIndex, byte bPenStatus, short bx, short by, short bPress)
        {
            RobotPen_returnP1PointDataEvt(bPenStatus, bx, by, bPress);
        }
        /// <summary>
        /// 新接口机制启用
        /// </summary>
        /// <param name="nStatus"></param>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="sPress"></param>
        private void RobotPen_returnP1PointDataEvt(byte bPenStatus, short sx, short sy, short sPress)
        {
            //数据来了
            if (_curOpRobotDevice == null)
            {
                // Samples arriving before a device is opened, or after one was unplugged, are
                // discarded without raising the callback.
                return;
            }
            //opdevice 已经到李创建，那么数据就可以从_curOpRobotDevice  获取宽高
            int nStatus = Convert.ToInt32(bPenStatus);
            RobotPenPointDataMeta meta = new RobotPenPointDataMeta();
            meta.deviceWid = _curOpRobotDevice.deviceWidth;
            meta.deviceHeight = _curOpRobotDevice.deviceHeight;
            meta.px = sx;
            meta.py = sy;
            // Trace for values 16 and 17: from Hover, 17 gives DrawBegin, a second 17 gives
            // Drawing and a later 16 gives DrawEnd, then the next 16 gives Hover. A 16 directly
            // after DrawBegin yields Hover with no DrawEnd.
            if (nStatus == 16)
            {
                //悬浮状态
                if (curPenStatus == PenStatus.Drawing)
                {
                    meta.ePenStatus = PenStatus.DrawEnd;
                }
                else
                {
                    meta.ePenStatus = PenStatus.Hover;
                }
            }
            else if (nStatus == 17)
            {
                //重悬浮状态进入的第一笔
                if (curPenStatus != PenStatus.Drawing && curPenStatus!=PenStatus.DrawBegin)
                {
                    meta.ePenStatus = PenStatus.DrawBegin;//第一笔需要发送到上层做初始化
                }
                else
                {
                    meta.ePenStatus = PenStatus.Drawing;
                }
            }
            else 
            {
                //笔离开表面,if (nStatus == 18)
                if (curPenStatus == PenStatus.Drawing)
                {
                    // Any status value other than 16 or 17 takes this branch, so a stroke in
                    // progress still ends with exactly one DrawEnd.
                    meta.ePenStatus = PenStatus.DrawEnd;
                }
                else
                {
                    meta.ePenStatus = PenStatus.Leave;
                }
                
            }
            
            // The status stored here is the classified one, not the raw byte, so the next sample's
            // branch depends on what was reported to subscribers.
            curPenStatus = meta.ePenStatus;
            if (robotPenPostionCallBack != null)
            {
                robotPenPostionCallBack(meta);
            }
          
        }


        /// <summary>
        /// Called both by the gateway and directly from Initial; bStatus true means a device with
        /// uPid appeared, false means one went away.
        /// </summary>
        private void RobotPen_DeviceChangeEvt(bool bStatus, UInt16 uPid)
        {
            // A change on the open device first reports Disabled as a status-only meta with zero
            // coordinates and sizes.
            if (_curOpRobotDevice != null && uPid == _curOpRobotDevice.nPid)
            {
                _curOpRobotDevice.eDeviceStatus = bStatus ? DeviceStatus.UsbOn : DeviceStatus.UsbOff;
                curPenStatus = PenStatus.Disabled;
                if (robotPenPostionCallBack != null)
                {
                    RobotPenPointDataMeta meta = new RobotPenPointDataMeta();
                    meta.ePenStatus = curPenStatus;
                    robotPenPostionCallBack(meta);
                }
            }
            // Any plug-in event replaces the current device with a new object, even if another
            // device was already open.
            if (bStatus)
            {
                curPenStatus = PenStatus.Disabled;
                _curOpRobotDevice = new RobotDevice();
                _curOpRobotDevice.eDeviceStatus = DeviceStatus.UsbOn;
                _curOpRobotDevice.nPid = uPid;

                //依赖耗时更低的当前设备列表查找PID
                List<RobotDevice> robotdevices = GetCurrentRobotPens();
                // The pid is resolved against a fresh device list to get its vid and type; if it
                // is not listed, the device is marked ConnectFail and keeps the RobotDevice
                // default sizes.
                RobotDevice tempdevice = robotdevices.Find(p => p.nPid == _curOpRobotDevice.nPid);
                if (tempdevice != null)
                {
                    _curOpRobotDevice.nVid = tempdevice.nVid;
                    _curOpRobotDevice.eType = tempdevice.eType;
                    // Each type gets a fixed coordinate range, copied into every later pen meta
                    // for scaling; an unknown type falls back to the same range as RPC_NODE.
                    switch (_curOpRobotDevice.eType)
                    {
                        case RobotpenGateway.eDeviceType.RPC_DONGLE:
                            _curOpRobotDevice.eCanvasType = canvasType.DONGLE;
                            _curOpRobotDevice.deviceWidth = 22015;
                            _curOpRobotDevice.deviceHeight = 15359;
                            break;
                        case RobotpenGateway.eDeviceType.RPC_P1:
                        case RobotpenGateway.eDeviceType.RPC_SWIFTPEN:
                            _curOpRobotDevice.eCanvasType = canvasType.P1;
                            _curOpRobotDevice.deviceWidth = 17407;
                            _curOpRobotDevice.deviceHeight = 10751;
                            break;
                        case RobotpenGateway.eDeviceType.RPC_NODE:
                            _curOpRobotDevice.eCanvasType = canvasType.NODE;
                            _curOpRobotDevice.deviceWidth = 22015;
                            _curOpRobotDevice.deviceHeight = 15359;
                            break;
                        default:
                            if (_curOpRobotDevice.eType == RobotpenGateway.eDeviceType.RPC_T7E_TS)
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.T7E_TS;
                                _curOpRobotDevice.deviceWidth = 14335;
                                _curOpRobotDevice.deviceHeight = 8191;
                            }
                            else { 
                            _curOpRobotDevice.eCanvasType = canvasType.NODE;
                            _curOpRobotDevice.deviceWidth = 22015;
                            _curOpRobotDevice.deviceHeight = 15359;
                            }

                            break;
                    }
                    if (Instance.OpenDevice(_curOpRobotDevice))
                    {
                        _curOpRobotDevice.eDeviceStatus = DeviceStatus.Connected;
                        curPenStatus = PenStatus.Enable;
                        // Enable is raised only on a successful open; a failed open changes the
                        // status field without any callback.
                        if (robotPenPostionCallBack != null)
                        {
                            RobotPenPointDataMeta meta = new RobotPenPointDataMeta();
                            meta.ePenStatus = curPenStatus;
                            robotPenPostionCallBack(meta);
                        }
                    }
                    else
                    {
                        _curOpRobotDevice.eDeviceStatus = DeviceStatus.ConnectFail;
                    }
                }
                else
                {
                    _curOpRobotDevice.eDeviceStatus = DeviceStatus.ConnectFail;
                }

            }
            else
            {
                // An unplug event with any pid clears the current device, so later samples are
                // dropped until the next plug-in.
                _curOpRobotDevice = null;
            }


        }
        /// <summary>
        /// 获取当前画板列表
        /// </summary>
        /// <returns></returns>
        public List<RobotDevice> GetCurrentRobotPens()
        {
            List<RobotDevice> retList = new List<RobotDevice>();
            // Indexes whose lookup returns false are skipped, so the list can be shorter than the
            // count; a zero or negative count yields an empty list.
            int cout = RobotpenGateway.robotpenController.GetInstance()._GetDeviceCount();
            if (cout > 0)
            {
                for (int i = 0; i < cout; i++)
                {
                    RobotDevice tempdevice = new RobotDevice();
                    if (RobotpenGateway.robotpenController.GetInstance()._GetAvailableDevice(i, ref tempdevice.nPid, ref tempdevice.nVid, ref tempdevice.sDeviceName, ref tempdevice.eType))
                    {
                        retList.Add(tempdevice);
                    }
                }
            }
            return retList;
        }

        private bool OpenDevice(RobotDevice rd)
        {

            // The gateway is initialized again with this device's type before opening, replacing
            // the type given in Initial.
            RobotpenGateway.robotpenController.GetInstance()._ConnectInitialize(rd.eType, IntPtr.Zero);
            int nErrno = 0;
            nErrno = RobotpenGateway.robotpenController.GetInstance()._ConnectOpen();
            if (nErrno != 0)
            {
                rd.eDeviceStatus = DeviceStatus.ConnectFail;
                return false;
            }
            else
            {
                // RPC_GS3 devices are opened without sending CMD_PEN_DATA_SEND.
                if (rd.eType != RobotpenGateway.eDeviceType.RPC_GS3)
                {//3PRO型号不支持此命令
                    RobotpenGateway.robotpenController.GetInstance()._Send(RobotpenGateway.cmdId.CMD_PEN_DATA_SEND);
                }

                rd.eDeviceStatus = DeviceStatus.Connected;
                return true;
            }
        }



        public void CloseDevice(RobotDevice rd)
        {
            RobotpenGateway.robotpenController.GetInstance()._CloseConnect();
            rd.eDeviceStatus = DeviceStatus.ConnnectOff;
        }

        #endregion


        public void Dispose()
        {
            // Exceptions from closing are swallowed; the static instance stays set and the event
            // subscriptions remain.
            try
            {
                RobotpenGateway.robotpenController.GetInstance()._CloseConnect();
            }
            catch
            {
            }
        }


        private RobotpenGateway.robotpenController.returnPointData date;
    }
    /// <summary>
    /// 画板设备信息
    /// </summary>
    public class RobotDevice
    {

        public ushort nPid;
        public ushort nVid;
        public string sDeviceName;
        public RobotpenGateway.eDeviceType eType;
        public DeviceStatus eDeviceStatus;
        public canvasType eCanvasType;
        /// <summary>
        /// These defaults remain only when the device type could not be resolved, since every
        /// resolved type overwrites both sizes.
        /// </summary>
        public int deviceWidth = 14335;//P3 型号ZTE-TOUCH为14335*8191
        public int deviceHeight = 8191;
    }
    /// <summary>
    /// 笔触坐标数据
    /// </summary>
    public class RobotPenPointDataMeta
    {
        //偏移量（相对于显示画布的原点偏移量）
        /// <summary>
        /// 笔状态
        /// </summary>
        public PenStatus ePenStatus;
        /// <summary>
        /// x坐标
        /// </summary>
        public int px;
        /// <summary>
        /// y坐标
        /// </summary>
        public int py;
        /// <summary>
        /// 当前设备笔触最大高度
        /// </summary>
        public int deviceHeight;
        /// <summary>
        /// 当前设备笔触最大宽度
        /// </summary>
        public int deviceWid;
        /// <summary>
        /// 默认是水平屏幕
        /// </summary>
        private ScreenStyle deviceScreenType;
        /// <summary>
        /// 如果当前屏幕是水平屏幕，那么
        /// </summary>
        public void ConvertToVerticalScreenStyle()
        {
            // The check makes the rotation happen once: calling this or
            // GetPointToDrawBoard(Vertical) again on the same meta leaves it unchanged.
            if (this.deviceScreenType == ScreenStyle.Horizon)
            {
                int temppx = py;
                // Example on a 17407×10751 range: (1000, 2000) becomes (2000, 16407) and the range
                // becomes 10751×17407.
                int temppy = deviceWid - px;
                int tempdvWid = deviceHeight;
                int tempdvHeight = deviceWid;
                px = temppx;
                py = temppy;
                deviceWid = tempdvWid;
                deviceHeight = tempdvHeight;
                deviceScreenType = ScreenStyle.Vertical;
            }
        }
        public Point GetPointToDrawBoard(Point offset, Size localscreensize, ScreenStyle screentype = ScreenStyle.Horizon)
        {
            if (screentype == ScreenStyle.Vertical)
            {
                ConvertToVerticalScreenStyle();
            }
            // Integer math scales device units to the surface. Example: (1000, 2000) on
            // 17407×10751 into 800×600 with offset (10, 20) gives (45+10, 111+20) = (55, 131).
            // Status-only metas from device events carry zero sizes, so they are not meant to be
            // mapped.
            Point pt = new Point()
            {
                X = px * localscreensize.Width / deviceWid + offset.X,
                Y = py * localscreensize.Height / deviceHeight + offset.Y
            };
            return pt;
        }
        /// <summary>
        /// 与相同数据的对比
        /// </summary>
        /// <param name="targetmeta"></param>
        /// <returns></returns>
        public bool IsSame(RobotPenPointDataMeta targetmeta)
        {
            // Device sizes and screen orientation are not compared, so a rotated and an unrotated
            // copy of one sample differ only through their changed px and py.
            if (targetmeta == null)
                return false;
            if (targetmeta.ePenStatus != ePenStatus)
                return false;
            if (targetmeta.px != px)
                return false;
            if (targetmeta.py != py)
                return false;
            return true;
        }
        public ScreenStyle DeviceScreenType
        {
            get { return deviceScreenType; }
        }
    }
}
