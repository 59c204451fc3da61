/*
 * Wraps the pen gateway controller as a lazily created singleton that tracks one connected pen and
 * turns its raw point reports into pen states for subscribers. Initial registers the device-change
 * and point callbacks, and also handles any pen already attached at startup. A device-change event
 * builds a RobotDevice, picks its canvas type and size from the pen type, then opens it. Each raw
 * point goes through a small state machine that uses the previous state in curPenStatus to mark
 * stroke begin, continue and end. Subscribers get RobotPenPointDataMeta objects, which can be
 * rotated for a vertical screen and scaled to a draw board.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RobotpenGateway;//机器笔网关API封装库
using System.Runtime.CompilerServices;
using TalveLix.Log;

namespace YxFudao_PC.UtilityHelper
{
    public class RobotPenHelper : IDisposable
    {
        public static RobotPenHelper instance;
        /// <summary>
        /// The first read creates the helper and runs Initial on it; the setter replaces the
        /// instance without running Initial.
        /// </summary>
        public static RobotPenHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RobotPenHelper();
                    instance.Initial();
                }
                return instance;
            }
            set { instance = value; }
        }
        /// <summary>
        /// Last state sent to subscribers; the point handler reads it to tell a new stroke from a
        /// continuing one, and device changes reset it to Disabled.
        /// </summary>
        private PenStatus curPenStatus = PenStatus.Disabled;
        public PenStatus CurPenStatus
        {
            get { return curPenStatus; }
        }
        /// <summary>
        /// The single pen currently in use; point reports are dropped while it is null, and its
        /// width and height become the meta size.
        /// </summary>
        private RobotDevice _curOpRobotDevice = null;
        /// <summary>
        /// Must run before any pen events are expected; Instance calls it once, right after
        /// construction.
        /// </summary>
        public void Initial()
        {
            // The controller is first set up with a fixed device type; OpenDevice calls
            // _ConnectInitialize again with the real type of the pen being opened.
            robotpenController.GetInstance()._ConnectInitialize(eDeviceType.ROBOT_V5P_S, IntPtr.Zero);
            robotpenController.GetInstance().deviceChangeEvt += new robotpenController.DeviceChange(RobotPen_DeviceChangeEvt);

            //硬件固件升级使用
            robotpenController.GetInstance().gatewatVersionEvt += new robotpenController.GatewayVersion(OnRobotPenVwesion);

            // Pens already plugged in before the handler was registered raise no change event, so
            // the first one found is passed to the attach path by hand.
            List<RobotDevice> lstPenDevices = GetCurrentRobotPens();
            if (!(lstPenDevices.Count < 1))
            {
                RobotPen_DeviceChangeEvt(true, lstPenDevices[0].nPid);
            }

            //机器笔数据解析注入给外围
            date = new robotpenController.returnPointData(RobotPen_bigDataReportEvt1);
            robotpenController.GetInstance().initDeletgate(ref date);
        }

        /// <summary>
        /// 获取机器笔位置实时
        /// </summary>
        /// <param name="bIndex">0</param>
        /// <param name="bPenStatus">0,检测到笔:hover</param>
        /// <param name="bx">笔坐标</param>
        /// <param name="by">笔坐标</param>
        /// <param name="bPress">笔压力</param>
        private void RobotPen_bigDataReportEvt1(byte bIndex, byte bPenStatus, short bx, short by, short bPress)
        {
            // Drops bIndex and hands status, coordinates and pressure to the state machine.
            RobotPen_returnP1PointDataEvt(bPenStatus, bx, by, bPress);
        }

        /// <summary>
        /// 获取机器笔位置实时
        /// </summary>
        /// <param name="bPenStatus">0,检测到笔:hover</param>
        /// <param name="sx">笔坐标</param>
        /// <param name="sy">笔坐标</param>
        /// <param name="sPress">笔压力</param>
        private void RobotPen_returnP1PointDataEvt(byte bPenStatus, short sx, short sy, short sPress)
        {
            // Reports that arrive before a device is opened, or after it is removed, are ignored.
            if (_curOpRobotDevice == null)
                return;

            int nPenStatus = Convert.ToInt32(bPenStatus);

            RobotPenPointDataMeta meta = new RobotPenPointDataMeta();
            meta.deviceWid = _curOpRobotDevice.deviceWidth;
            meta.deviceHeight =  _curOpRobotDevice.deviceHeight;
            meta.px = sx;
            meta.py = sy;
            // Status 16 with no stroke in progress gives Hover; if the previous state was Drawing
            // it gives DrawEnd first, so a stroke always ends before hovering.
            if (nPenStatus == 16)
            {
                if (curPenStatus == PenStatus.Drawing)
                {
                    meta.ePenStatus = PenStatus.DrawEnd;
                }
                else
                {
                    meta.ePenStatus = PenStatus.Hover;
                }
            }
            else if (nPenStatus == 17)
            {
                if (curPenStatus == PenStatus.Drawing || curPenStatus == PenStatus.DrawBegin)
                {
                    meta.ePenStatus = PenStatus.Drawing;

                }
                else
                {
                    meta.ePenStatus = PenStatus.DrawBegin;
                }
            }
            else
            {
                // Any other status value ends an active stroke with DrawEnd, and otherwise reports
                // Leave.
                if (curPenStatus == PenStatus.Drawing)
                {
                    meta.ePenStatus = PenStatus.DrawEnd;
                }
                else
                {
                    meta.ePenStatus = PenStatus.Leave;
                }
            }
            // The state is stored before subscribers run, so a handler that reads CurPenStatus
            // sees the state it was just sent.
            curPenStatus = meta.ePenStatus;

            if (robotPenPostionCallBack != null)
            {
                robotPenPostionCallBack(meta);
            }
            // The log records the raw status number, not the mapped PenStatus.
            TalveLix.Log.LogManager.WriteInfo(string.Format("robot Pen Status:{0},x:{1},y:{2},press:{3}",nPenStatus,sx,sy,sPress));
        }

        /// <summary>
        /// Subscribers get one meta per point report and one per connection change; the
        /// connection-change metas carry only a status, and their coordinates and size stay zero.
        /// </summary>
        public delegate void RobotPenPositionDelegate(RobotPenPointDataMeta datameta);

        public event RobotPenPositionDelegate robotPenPostionCallBack;

        /// <summary>
        /// 手写笔链接切换
        /// </summary>
        /// <param name="bStatus"></param>
        /// <param name="uPid"></param>
        private void RobotPen_DeviceChangeEvt(bool bStatus, ushort uPid)
        {
            // When the event is about the current pen, its USB state is updated and subscribers
            // are told the pen is Disabled before anything else happens.
            if (_curOpRobotDevice != null && uPid == _curOpRobotDevice.nPid)
            {
                _curOpRobotDevice.eDeviceStatus = bStatus == true ? DeviceStatus.UsbOn : DeviceStatus.UsbOff;

                curPenStatus = PenStatus.Disabled;
                if (robotPenPostionCallBack != null)
                {
                    RobotPenPointDataMeta meta = new RobotPenPointDataMeta();
                    meta.ePenStatus = curPenStatus;
                    robotPenPostionCallBack(meta);
                }
            }

            // An attach always replaces the current device with a new RobotDevice, even if the
            // same pid was already open.
            if (bStatus)
            {
                curPenStatus = PenStatus.Disabled;
                _curOpRobotDevice = new RobotDevice();
                _curOpRobotDevice.eDeviceStatus = DeviceStatus.UsbOn;
                _curOpRobotDevice.nPid = uPid;
                // Vid and type are not carried by the event, so they come from a fresh enumeration
                // matched on pid; if no pen matches, the device stays ConnectFail and is never
                // opened.
                List<RobotDevice> listPenDevices = GetCurrentRobotPens();
                RobotDevice device = listPenDevices.Find( p => p.nPid == _curOpRobotDevice.nPid);
                if (device != null)
                {
                    _curOpRobotDevice.nVid = device.nVid;
                    _curOpRobotDevice.eType = device.eType;
                    Console.WriteLine(string.Format("robot penType:{0}", _curOpRobotDevice.eType));
                    // Sets the canvas type and the size used as the divisor when scaling
                    // coordinates; the P1 types use 17407 by 10751, ROBOT_NODE uses 22015 by
                    // 15359, and the J7-style types use 14335 by 8191.
                    switch (_curOpRobotDevice.eType)
                    {
                        case eDeviceType.ROBOT_V7:
                        case eDeviceType.ROBOT_V5P_S:
                        case eDeviceType.ROBOT_V7L:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.P1;
                                _curOpRobotDevice.deviceWidth = 17407;
                                _curOpRobotDevice.deviceHeight = 10751;
                                break;
                            }
                        case eDeviceType.ROBOT_NODE:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.DONGLE;
                                _curOpRobotDevice.deviceWidth = 22015;
                                _curOpRobotDevice.deviceHeight = 15359;
                                break;
                            }
                        case eDeviceType.ROBOT_IWBPEN:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.DONGLE;
                                _curOpRobotDevice.deviceWidth = 17407;
                                _curOpRobotDevice.deviceHeight = 10751;
                                break;
                            }
                        case eDeviceType.ROBOT_T7E:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.J7E;
                                _curOpRobotDevice.deviceWidth = 14335;
                                _curOpRobotDevice.deviceHeight = 8191;
                                break;
                            }
                        case eDeviceType.ROBOT_T7E_HF:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.J7B_HF;
                                _curOpRobotDevice.deviceWidth = 14335;
                                _curOpRobotDevice.deviceHeight = 8191;
                                break;
                            }
                        case eDeviceType.ROBOT_J7B:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.J7B;
                                _curOpRobotDevice.deviceWidth = 14335;
                                _curOpRobotDevice.deviceHeight = 8191;
                                break;
                            }
                        case eDeviceType.ROBOT_J7M:
                            {
                                _curOpRobotDevice.eCanvasType = canvasType.J7M;
                                _curOpRobotDevice.deviceWidth = 14335;
                                _curOpRobotDevice.deviceHeight = 8191;
                                break;
                            }
                        // Types not listed above, apart from the ones checked by name here, fall
                        // back to the NODE canvas with the 22015 by 15359 size.
                        default:
                            {
                                if (_curOpRobotDevice.eType == eDeviceType.ROBOT_T7E_TS)
                                {
                                    _curOpRobotDevice.eCanvasType = canvasType.T7E_TS;
                                    _curOpRobotDevice.deviceWidth = 14335;
                                    _curOpRobotDevice.deviceHeight = 8191;
                                }
                                else if (_curOpRobotDevice.eType == eDeviceType.ROBOT_T7E)
                                {
                                    _curOpRobotDevice.eCanvasType = canvasType.J7E;
                                    _curOpRobotDevice.deviceWidth = 14335;
                                    _curOpRobotDevice.deviceHeight = 8191;
                                }
                                else if (_curOpRobotDevice.eType == eDeviceType.ROBOT_T7E_HF)
                                {
                                    _curOpRobotDevice.eCanvasType = canvasType.J7B_HF;
                                    _curOpRobotDevice.deviceWidth = 14335;
                                    _curOpRobotDevice.deviceHeight = 8191;
                                }
                                else if (_curOpRobotDevice.eType == eDeviceType.ROBOT_J7B)
                                {
                                    _curOpRobotDevice.eCanvasType = canvasType.J7B;
                                    _curOpRobotDevice.deviceWidth = 14335;
                                    _curOpRobotDevice.deviceHeight = 8191;
                                }
                                else if (_curOpRobotDevice.eType == eDeviceType.ROBOT_J7M)
                                {
                                    _curOpRobotDevice.eCanvasType = canvasType.J7M;
                                    _curOpRobotDevice.deviceWidth = 14335;
                                    _curOpRobotDevice.deviceHeight = 8191;
                                }
                                else
                                {
                                    _curOpRobotDevice.eCanvasType = canvasType.NODE;
                                    _curOpRobotDevice.deviceWidth = 22015;
                                    _curOpRobotDevice.deviceHeight = 15359;
                                }
                                break;
                            }
                    }
                    TalveLix.Log.LogManager.WriteInfo(string.Format("robot deviceWidth:{0},deviceHeight:{1}", _curOpRobotDevice.deviceWidth, _curOpRobotDevice.deviceHeight));

                    // On success subscribers receive Enable, so the next point report is compared
                    // against Enable rather than a stale drawing state.
                    if (RobotPenHelper.Instance.OpenDevice(_curOpRobotDevice))
                    {
                        _curOpRobotDevice.eDeviceStatus = DeviceStatus.Connected;
                        curPenStatus = PenStatus.Enable;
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
                // Any removal clears the current device, whatever its pid.
                _curOpRobotDevice = null;
            }
        }

        //硬件固件升级使用
        private void OnRobotPenVwesion(string strVersion, byte bCustomNum, byte bClassNum,
        byte bDeviceNum, string strMac)
        {

        }

        //机器笔数据解析注入给外围
        robotpenController.returnPointData date = null;

        /// <summary>
        /// 已连接的机器笔设备
        /// </summary>
        /// <returns>如果成功返回</returns>
        public List<RobotDevice> GetCurrentRobotPens()
        {
            // An empty list comes back when the controller reports no devices.
            List<RobotDevice> lstPenDevices = new List<RobotDevice>();
            int nCount = robotpenController.GetInstance()._GetDeviceCount();
            if (nCount > 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    RobotDevice rd = new RobotDevice();
                    // Only indices the controller fills in successfully are kept; width, height
                    // and canvas type are not set here, so the log shows the RobotDevice defaults.
                    if (robotpenController.GetInstance()._GetAvailableDevice(i, ref rd.nPid, ref rd.nVid,
                        ref rd.sDeviceName, ref rd.eType))
                    {
                        lstPenDevices.Add(rd);
                        TalveLix.Log.LogManager.WriteInfo(string.Format("手写笔名称:{0}，高度:{1},宽:{2},类型:{3}", rd.sDeviceName, rd.deviceHeight, rd.deviceWidth,rd.eCanvasType));

                        YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.RobotPen, true), string.Format("robotPen Name = {0},width={1},height={2}", rd.sDeviceName, rd.deviceWidth, rd.deviceHeight));
                    }
                }
            }
            return lstPenDevices;
        }

        /// <summary>
        /// Connects through the controller's single connection, so opening a pen uses that one
        /// shared link.
        /// </summary>
        private bool OpenDevice(RobotDevice rd)
        {
            robotpenController.GetInstance()._ConnectInitialize(rd.eType, IntPtr.Zero);
            int retCode = robotpenController.GetInstance()._ConnectOpen();
            // Any non-zero code from _ConnectOpen counts as failure and leaves the device
            // ConnectFail.
            if (retCode != 0)
            {
                rd.eDeviceStatus = DeviceStatus.ConnectFail;
                return false;
            }
            else
            {
                // The CMDRUnmap_NOT_INK_FLAG command is sent after a successful open for every
                // type except ROBOT_IWBPEN.
                if (rd.eType != eDeviceType.ROBOT_IWBPEN)
                {
                    robotpenController.GetInstance()._Send(cmdId.CMDRUnmap_NOT_INK_FLAG);
                }
                rd.eDeviceStatus = DeviceStatus.Connected;
                return true;
            }

        }

        /// <summary>
        /// Closes the controller's shared connection whatever rd is, then marks rd off.
        /// </summary>
        public void CloseDevice(RobotDevice rd)
        {
            robotpenController.GetInstance()._CloseConnect();
            rd.eDeviceStatus = DeviceStatus.ConnnectOff;
        }

        public void Dispose()
        {
            // Any exception from closing the connection is swallowed, so Dispose never throws.
            try
            {
                robotpenController.GetInstance()._CloseConnect();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Holds the identity, state and coordinate size of one pen; the width and height defaults
    /// apply until the attach handler sets them by type.
    /// </summary>
    public class RobotDevice
    {
        public UInt16 nPid;
        public UInt16 nVid;
        public string sDeviceName;
        public eDeviceType eType;
        public DeviceStatus eDeviceStatus;

        public canvasType eCanvasType;
        public int deviceWidth = 14335;//视频展示界面像素
        public int deviceHeight = 8191;//视频展示界面像素


    }

    /// <summary>
    /// One pen report as seen by subscribers: the mapped state, raw coordinates, and the device
    /// size needed to scale them.
    /// </summary>
    public class RobotPenPointDataMeta
    {
        public PenStatus ePenStatus;
        public int px;
        public int py;

        public int deviceHeight;
        public int deviceWid;
        /// <summary>
        /// Tracks whether px, py and the size have already been rotated, so a meta is rotated at
        /// most once.
        /// </summary>
        private ScreenStyle deviceScreenType = ScreenStyle.Horizon;
        public ScreenStyle DeviceScreenType
        {
            get { return deviceScreenType; }
        }

        /// <summary>
        /// Rotates the point and swaps the size for a portrait board; for example px 1000, py 2000
        /// on 17407 by 10751 becomes px 2000, py 16407 on 10751 by 17407. The meta is changed in
        /// place.
        /// </summary>
        public void ConvertToVerticalScreenStyle()
        {
            if (deviceScreenType == ScreenStyle.Horizon)
            {
                int tempx = this.py;
                int tempy = this.deviceWid - this.px;
                int temddevicewid = this.deviceHeight;
                int tempdeviceheight = this.deviceWid;
                this.px = tempx;
                this.py = tempy;
                this.deviceWid = temddevicewid;
                this.deviceHeight = tempdeviceheight;
                this.deviceScreenType = ScreenStyle.Vertical;
            }
        }

        /// <summary>
        /// Scales by multiplying before dividing, so integer division loses less; px 8703 on width
        /// 17407 into a 1000 wide board gives 8703000 / 17407 = 499, plus offset.X. Passing
        /// Vertical rotates this meta in place first, and the flag stops a second call from
        /// rotating it again.
        /// </summary>
        public System.Drawing.Point GetPointToDrawBoard(System.Drawing.Point offset,System.Drawing.Size localscreensize,ScreenStyle screentype=ScreenStyle.Horizon)
        {
            if (screentype == ScreenStyle.Vertical)
            {
                this.ConvertToVerticalScreenStyle();
            }
            var ndc = new System.Drawing.Point()
            {
                X = this.px * localscreensize.Width / this.deviceWid + offset.X,
                Y = this.py * localscreensize.Height / this.deviceHeight+offset.Y
            };
            return ndc;
        }
        /// <summary>
        /// 默认具备相同点判断笔点是否一致 
        /// </summary>
        /// <param name="targetmeta">对比对象</param>
        /// <returns></returns>
        public bool IsSame(RobotPenPointDataMeta targetmeta)
        {
            if (targetmeta == null)
            {
                return false;
            }
            if (targetmeta.ePenStatus != this.ePenStatus) 
                return false;
            if (targetmeta.px != this.px)
                return false;
            if (targetmeta.py != this.py)
                return false;

            return true;
        }
    }
}
