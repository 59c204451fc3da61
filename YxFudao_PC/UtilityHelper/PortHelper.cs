// Stands in for the missing PortHelper of UtilityHelper (written from its caller UdpHelper, which
// binds the time-sync UDP client to the first free port from 8556 on).
using System.Linq;
using System.Net.NetworkInformation;

namespace YxFudao_PC.UtilityHelper
{
    public class PortHelper
    {
        /// <summary>
        /// The first UDP port from startPort up to 65535 that no local listener uses, or -1.
        /// </summary>
        public static int GetAvailableUdpPort(int startPort)
        {
            int[] used;
            try
            {
                used = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Select(p => p.Port).ToArray();
            }
            catch
            {
                used = new int[0];
            }
            for (int port = startPort; port <= 65535; port++)
            {
                if (!used.Contains(port))
                    return port;
            }
            return -1;
        }
    }
}
