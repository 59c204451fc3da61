// Stand-in for DSAPI.网络 (network helper of the DSAPI utility library): 获取本机所有网卡信息 lists the machine's
// network adapters (名称 name, 描述 description, 网卡类型 adapter type, 连接可用 whether it is up).
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace DSAPI
{
    public static class 网络
    {
        public class 网卡信息
        {
            public string 名称;
            public string 描述;
            public NetworkInterfaceType 网卡类型;
            public bool 连接可用;
        }

        public static 网卡信息[] 获取本机所有网卡信息()
        {
            List<网卡信息> list = new List<网卡信息>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                list.Add(new 网卡信息
                {
                    名称 = nic.Name,
                    描述 = nic.Description,
                    网卡类型 = nic.NetworkInterfaceType,
                    连接可用 = nic.OperationalStatus == OperationalStatus.Up
                });
            }
            return list.ToArray();
        }
    }
}
