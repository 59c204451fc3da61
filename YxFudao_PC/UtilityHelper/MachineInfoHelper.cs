// Stands in for the missing MachineInfoHelper of UtilityHelper (written from its callers: the log
// base info in YxLog/LogWapper.cs and the statistics batch id in StaticsBll).
using System;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Reads machine details through WMI. Each getter returns "unknow" when the value cannot be
    /// read (for example where WMI is not available).
    /// </summary>
    public class MachineInfoHelper
    {
        private static MachineInfoHelper instance = null;
        private static readonly object lockObj = new object();

        public static MachineInfoHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new MachineInfoHelper();
                        }
                    }
                }
                return instance;
            }
        }

        private string ReadWmi(string wmiClass, string property)
        {
            try
            {
                string text = "";
                using (ManagementClass managementClass = new ManagementClass(wmiClass))
                using (ManagementObjectCollection instances = managementClass.GetInstances())
                {
                    foreach (ManagementObject item in instances)
                    {
                        object value = item.Properties[property].Value;
                        if (value != null)
                            text = value.ToString().Trim();
                    }
                }
                return string.IsNullOrEmpty(text) ? "unknow" : text;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>Maker of the main board (Win32_BaseBoard.Manufacturer).</summary>
        public string GetBoardManufacturer()
        {
            return ReadWmi("Win32_BaseBoard", "Manufacturer");
        }

        /// <summary>Serial number of the BIOS (Win32_BIOS.SerialNumber).</summary>
        public string GetBIOSSerialNumber()
        {
            return ReadWmi("Win32_BIOS", "SerialNumber");
        }

        /// <summary>First IPv4 address of this machine.</summary>
        public string GetIPAddress()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                        return address.ToString();
                }
            }
            catch
            {
            }
            return "unknow";
        }
    }
}
