/*
 * Checks network reachability and looks up addresses for the client. GetNetConStatus first asks
 * the WinINet API whether any connection exists. For a modem or LAN connection it then pings a
 * host to tell a working link (OK) from a dead one (OFF), and stores the result in NetStatus.
 * PingNetAddress and PingGateIpAddress both write the shared static PingResponseMs, so its value
 * after a call comes from whichever ran last. The remaining methods list local addresses, read the
 * public IP from a web page, and resolve the signaling service address and port from settings with
 * fallbacks.
 */
using System;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using TalveLix.Log;

namespace YxFudao_PC.UtilityHelper
{
    public class NetWorkHelper
    {
        /// <summary>
        /// Bit flags tested against dwFlag. The modem bit is tested before the LAN bit, so when
        /// both are set (dwFlag 3) the result is one of the MODEM statuses.
        /// </summary>
        private  const int INTERNET_CONNECTION_MODEM = 1;
        private const int INTERNET_CONNECTION_LAN = 2;
        /// <summary>
        /// Last-resort ping target, used when neither the argument nor the NET_CHECK_HOST setting
        /// supplies a host.
        /// </summary>
        public static string pingAddress = "www.baidu.com";

        //网络状态
        public static NetWorkStatus NetStatus;

        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        public static NetWorkStatus GetNetConStatus(string strNetAddress="")
        {
            if (string.IsNullOrEmpty(strNetAddress))
            {
                strNetAddress = ConfigurationHelper.getSetting("NET_CHECK_HOST");
                if (string.IsNullOrEmpty(strNetAddress))
                {
                    strNetAddress = pingAddress;
                }
            }
            NetWorkStatus oStatus = NetWorkStatus.OFF;
            int dwFlag = new int();
            // No ping is sent when WinINet reports no connection. If the call succeeds but neither
            // flag bit is set, oStatus keeps its initial OFF value.
            if (!InternetGetConnectedState(ref dwFlag, 0))
            {
                oStatus = NetWorkStatus.OFF;
            }
            else if ((dwFlag & INTERNET_CONNECTION_MODEM) != 0)
            {
                if (PingNetAddress(strNetAddress))
                {
                    oStatus = NetWorkStatus.MODEM_OK;
                }
                else
                {
                    oStatus = NetWorkStatus.MODEM_OFF;
                }
            }
            else if ((dwFlag & INTERNET_CONNECTION_LAN) != 0)
            {
                if (PingNetAddress(strNetAddress))
                {
                    oStatus = NetWorkStatus.LAN_OK;
                }
                else
                {
                    oStatus = NetWorkStatus.LAN_OFF;
                }
            }
            // The cached copy is written only after the status is fully decided, so a failing ping
            // still leaves a MODEM_OFF or LAN_OFF value here.
            NetStatus = oStatus;
            return oStatus;
        }

        /// <summary>
        /// PingNetAddress resets this to -1 and overwrites it only on success, so -1 after that
        /// call means no reply was measured.
        /// </summary>
        public static int PingResponseMs = -1;
        public static bool PingNetAddress(string strNetAdd)
        {
            bool bRet = false;

            Ping p = new Ping();  //Ping类，实现监听网络服务器是否开启
            PingResponseMs = -1;
            try
            {
                // Waits at most 3000 ms. Any exception from Send, such as a host that cannot be
                // resolved, is caught below and gives false.
                PingReply reply = p.Send(strNetAdd, 3000);//使用strNetAdd的IP来监测网络服务器
                if (reply.Status == IPStatus.TimedOut)
                {
                    bRet = false;
                }
                if (reply.Status == IPStatus.Success)//如果状态成功，记录ping的用时
                {
                    PingResponseMs = (int)reply.RoundtripTime;
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        public static string[] GetLocalIpAddress()
        { 
            
            string hostName = Dns.GetHostName();
            // The array can hold both IPv4 and IPv6 addresses, in the order DNS returns them.
            IPAddress[] addresss = Dns.GetHostAddresses(hostName); 
            string[] listIpAddress = new string[addresss.Length]; 
            for (int i = 0; i < addresss.Length; i++) 
            { 
                    listIpAddress[i] = addresss[i].ToString(); 
                } 
            return listIpAddress; 
        }
        public static string[] GetExtenalIpAddress()
        {
            // Element 0 receives the IP and element 1 the text after it. Both stay empty if the
            // download fails, because IndexOf then returns -1 and Substring(0, -1) throws into the
            // empty catch.
            string[] strRet = new string[] { "", "" };
            string urlAddress = ConfigurationHelper.getSetting("PUBLIC_IP_URL"); //获取外网IP的站点
            if (string.IsNullOrEmpty(urlAddress))
            {
                urlAddress = "http://1111.ip138.com/ic.asp";
            }
            string htmlInfo = GetWebStr(urlAddress);//从目标站点获取出口信息
            try
            {
                // For a page such as "x[A] B<y", start is just past "[" and end is at "]", so
                // element 0 becomes "A". Start then moves two characters past "]", and the next
                // "<" ends element 1 as "B".
                int startindex = htmlInfo.IndexOf("[") + 1;
                int endindex = htmlInfo.IndexOf("]");//获取外网IP
                strRet[0] = htmlInfo.Substring(startindex, endindex - startindex);
                startindex = endindex+2;
                endindex = htmlInfo.IndexOf("<",startindex);//获取外网IP详细地址
                strRet[1] = htmlInfo.Substring(startindex, endindex - startindex);
            }
            catch (Exception)
            {
            }
            return strRet;
        }
        static string GetWebStr(string address)
        {
            string result = "";
            try
            {
                //创建一个新的WebClient 实例，名字叫MyWebClient
                System.Net.WebClient MyWebClient = new System.Net.WebClient();
                //使用系统默认编码读取网页
                MyWebClient.Encoding = System.Text.Encoding.Default;
                // Any exception, including a network failure, is swallowed and leaves the result
                // as an empty string.
                result = MyWebClient.DownloadString(address); //从指定网站下载数据
                MyWebClient.Dispose();
            }
            catch (Exception)
            {
            }
            return result;        //返回HTML页面信息
        } 

        public static string GetIpFromHost(string hostname)
        {
            try
            {
                //判断字符串是不是IP格式
                IPAddress addr;
                // A literal IP address is returned unchanged, without a DNS lookup.
                if(IPAddress.TryParse(hostname,out addr))
                {
                    return hostname;
                }

                var hostInfo = Dns.GetHostEntry(hostname);
                // Only the first resolved address is returned. A failed lookup or an empty result
                // gives an empty string.
                IPAddress[] addresss = Dns.GetHostAddresses(hostname);

                string[] listIpAddress = new string[addresss.Length];
                for (int i = 0; i < addresss.Length; i++)
                {
                    listIpAddress[i] = addresss[i].ToString();
                }
                if (listIpAddress.Length > 0)
                {
                    return listIpAddress[0];
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// 获取星翎服务的IP
        /// </summary>
        /// <returns></returns>
        public static string GetXingLingServiceIP()
        {
            // The fallback address is the appSettings key XingLingServiceIP, 10.10.254.7 when unset.
            string defaultIp = ConfigurationHelper.getSetting("XingLingServiceIP");
            if (defaultIp == "")
            {
                defaultIp = "10.10.254.7";
            }
            string strIp = defaultIp;
            // The test environment reads a separate host setting and default host. Both branches
            // resolve the host name through GetIpFromHost.
            if (Global.IsTestEnv())
            {
                string testHost = ConfigurationHelper.getSetting("SIGNALING_HOST_Test_Use");
                if (string.IsNullOrEmpty(testHost))
                {
                    testHost = "test-signaling.tutoring.example";
                }
                strIp = GetIpFromHost(testHost);
            }
            else
            {
                string host = ConfigurationHelper.getSetting("SIGNALING_HOST");
                if (string.IsNullOrEmpty(host))
                {
                    host = "signaling.tutoring.example";
                }
                strIp = GetIpFromHost(host);
            }
            // Falls back to the configured address when the host name does not resolve.
            if (strIp == "")
            {
                strIp = defaultIp;
            }
            return strIp;
        }
        public static int GetXingLingServicePort()
        {
            int Port = 0;
            // When the setting is missing or not a number, TryParse fails and the default port
            // replaces the 0 it wrote.
            if (!int.TryParse(ConfigurationHelper.getSetting("SIGNALING_PORT"), out Port))
            {
                Port = 9800;
            }
            return Port;
        }

        public static int PingGateIpAddress(string ipAdd)
        {
            Ping p = new Ping();  //Ping类，实现监听网络服务器是否开启
            // Preset to 100 so that a timed-out, failed or throwing ping returns 100. Only a
            // successful reply overwrites it with the measured round trip.
            PingResponseMs = 100;
            try
            { 
                //使用ipAdd的IP来监测网络服务器
                PingReply reply = p.Send(ipAdd);
                if (reply.Status == IPStatus.Success)//如果状态成功，记录ping的用时
                {
                    PingResponseMs = (int)reply.RoundtripTime;
                    Console.WriteLine("ping Gate服务ip{0}成功，用时{1}", ipAdd, PingResponseMs);
                }
                else if (reply.Status == IPStatus.TimedOut)
                {
                    Console.WriteLine("ping Gate服务ip{0}超时", ipAdd);
                }
                else
                {
                    Console.WriteLine("ping Gate服务ip{0}失败", ipAdd);
                }
            }
            catch(Exception ex)
            {
                LogManager.WriteError("ping Gate服务失败..." + ex.Message, ex);
            }
            return PingResponseMs;
        }

    }
}
