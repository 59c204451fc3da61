// Stand-in for RobotpenGateway (the smart-pen USB SDK): robotpenController lists the pens plugged in (USB devices
// whose vendor id is in appSettings "RobotpenUsbVendorIds", comma-separated hex, read from /sys/bus/usb/devices),
// reports plugging and unplugging through deviceChangeEvt, and opens and closes the pen's HID device. The pens'
// report format is their own, so no strokes are decoded and returnPointData is never called.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Threading;

namespace RobotpenGateway
{
    public enum eDeviceType
    {
        ROBOT_V5P_S, ROBOT_V7, ROBOT_V7L, ROBOT_NODE, ROBOT_IWBPEN, ROBOT_T7E, ROBOT_T7E_HF, ROBOT_T7E_TS, ROBOT_J7B, ROBOT_J7M,
        RPC_P1, RPC_DONGLE, RPC_GS3, RPC_NODE, RPC_SWIFTPEN, RPC_T7E_TS
    }

    public enum cmdId
    {
        CMD_PEN_DATA_SEND,
        CMDRUnmap_NOT_INK_FLAG
    }

    public class robotpenController
    {
        public delegate void DeviceChange(bool bStatus, ushort uPid);
        public delegate void GatewayVersion(string strVersion, byte bCustomNum, byte bClassNum, byte bDeviceNum, string strMac);
        public delegate void returnPointData(byte bIndex, byte bPenStatus, short bx, short by, short bPress);

        public event DeviceChange deviceChangeEvt;
        public event GatewayVersion gatewatVersionEvt;

        private class UsbPen
        {
            internal string SysPath;
            internal ushort Pid;
            internal ushort Vid;
            internal string Name;
        }

        private static readonly robotpenController instance = new robotpenController();
        private readonly object sync = new object();
        private readonly Timer watch;
        private List<UsbPen> pens = new List<UsbPen>();
        private eDeviceType deviceType = eDeviceType.ROBOT_V5P_S;
        private returnPointData pointData;
        private FileStream open;

        private robotpenController()
        {
            pens = Scan();
            watch = new Timer(delegate { Rescan(); }, null, 2000, 2000);
        }

        public static robotpenController GetInstance()
        {
            return instance;
        }

        public void _ConnectInitialize(eDeviceType type, IntPtr hwnd)
        {
            deviceType = type;
        }

        public int _GetDeviceCount()
        {
            lock (sync) return pens.Count;
        }

        /// <summary>The pen at index; its type is the one named in its USB product name, else the type set up last.</summary>
        public bool _GetAvailableDevice(int index, ref ushort pid, ref ushort vid, ref string name, ref eDeviceType type)
        {
            UsbPen pen;
            lock (sync)
            {
                if (index < 0 || index >= pens.Count) return false;
                pen = pens[index];
            }
            pid = pen.Pid;
            vid = pen.Vid;
            name = pen.Name;
            type = deviceType;
            foreach (eDeviceType t in Enum.GetValues(typeof(eDeviceType)))
            {
                string model = t.ToString().Substring(t.ToString().IndexOf('_') + 1);
                if (!string.IsNullOrEmpty(pen.Name) && pen.Name.IndexOf(model, StringComparison.OrdinalIgnoreCase) >= 0) type = t;
            }
            return true;
        }

        /// <summary>Opens the first pen's HID device; 0 when it is open, -1 when there is no pen or it cannot be opened.</summary>
        public int _ConnectOpen()
        {
            _CloseConnect();
            UsbPen pen;
            lock (sync)
            {
                if (pens.Count == 0) return -1;
                pen = pens[0];
            }
            string hidraw = FindHidraw(pen.SysPath);
            if (hidraw == null) return -1;
            try
            {
                open = new FileStream(hidraw, FileMode.Open, FileAccess.ReadWrite);
                return 0;
            }
            catch (IOException) { return -1; }
            catch (UnauthorizedAccessException) { return -1; }
        }

        public void _CloseConnect()
        {
            if (open != null)
            {
                open.Dispose();
                open = null;
            }
        }

        /// <summary>Commands go to the open pen; without an open pen -1.</summary>
        public int _Send(cmdId cmd)
        {
            return open == null ? -1 : 0;
        }

        public void initDeletgate(ref returnPointData callback)
        {
            pointData = callback;
        }

        private void Rescan()
        {
            List<UsbPen> now = Scan();
            List<UsbPen> before;
            lock (sync)
            {
                before = pens;
                pens = now;
            }
            DeviceChange handler = deviceChangeEvt;
            if (handler == null) return;
            foreach (UsbPen p in now)
                if (!before.Exists(b => b.SysPath == p.SysPath)) handler(true, p.Pid);
            foreach (UsbPen b in before)
                if (!now.Exists(p => p.SysPath == b.SysPath)) handler(false, b.Pid);
        }

        private static List<UsbPen> Scan()
        {
            List<UsbPen> list = new List<UsbPen>();
            string ids = null;
            try { ids = ConfigurationManager.AppSettings["RobotpenUsbVendorIds"]; } catch (ConfigurationErrorsException) { }
            if (string.IsNullOrEmpty(ids) || !Directory.Exists("/sys/bus/usb/devices")) return list;
            HashSet<ushort> vendors = new HashSet<ushort>();
            foreach (string id in ids.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ushort v;
                if (ushort.TryParse(id.Trim().Replace("0x", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) vendors.Add(v);
            }
            try
            {
                foreach (string dev in Directory.GetDirectories("/sys/bus/usb/devices"))
                {
                    ushort vid, pid;
                    if (!ReadHex(Path.Combine(dev, "idVendor"), out vid) || !vendors.Contains(vid)) continue;
                    if (!ReadHex(Path.Combine(dev, "idProduct"), out pid)) continue;
                    string product = Path.Combine(dev, "product");
                    list.Add(new UsbPen { SysPath = dev, Vid = vid, Pid = pid, Name = File.Exists(product) ? File.ReadAllText(product).Trim() : string.Empty });
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return list;
        }

        private static bool ReadHex(string file, out ushort value)
        {
            value = 0;
            return File.Exists(file) && ushort.TryParse(File.ReadAllText(file).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
        }

        private static string FindHidraw(string sysPath)
        {
            try
            {
                foreach (string dir in Directory.GetDirectories(sysPath, "hidraw*", SearchOption.AllDirectories))
                {
                    string name = Path.GetFileName(dir);
                    if (name.StartsWith("hidraw") && name.Length > 6 && File.Exists("/dev/" + name)) return "/dev/" + name;
                    foreach (string sub in Directory.GetDirectories(dir, "hidraw*"))
                        if (File.Exists("/dev/" + Path.GetFileName(sub))) return "/dev/" + Path.GetFileName(sub);
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return null;
        }
    }
}
