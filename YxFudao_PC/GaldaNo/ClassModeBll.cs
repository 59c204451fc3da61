/*
 * Picks the gate server the client connects to. PingBestGateAddress fetches the gate list from the
 * teacher or student API, pings each gate in parallel and sorts the list by ping time. It then
 * resolves the first gate whose host gives an IP and whose port parses to a positive number. The
 * chosen IP and port go into the public gateHostAdress and gatePort fields, which keep their old
 * values when no gate resolves. Calls made within 30 seconds of the last attempt return at once,
 * unless a failed resolution has reset the timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.SynerelApi;
namespace YxFudao_PC.GaldaNo
{
    /// <summary>
    /// 课堂模式Bll  
    /// </summary>
    public class ClassModeBll
    {
        private static ClassModeBll _instance;

        /// <summary>
        /// Creates the instance on first read; the setter lets callers replace it, and the next
        /// read after setting null creates a new one.
        /// </summary>
        public static ClassModeBll Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ClassModeBll();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// 请求获取Gate服务列表时间间隔毫秒
        /// </summary>
        private const int REQUEST_TIME_INTERVAL = 30000;

        /// <summary>
        /// Empty until a gate has been chosen; while empty, PingAndSort skips pinging, so
        /// DnsGetGateObj walks the list in server order.
        /// </summary>
        public string gateHostAdress = "";
     
        /// <summary>
        /// -1 until a gate with a positive port has been resolved.
        /// </summary>
        public int gatePort = -1;

        /// <summary>
        /// Starts at 1970 so the first call is never throttled; a failed resolution resets it to
        /// this value.
        /// </summary>
        private DateTime lastUpdateGateAddressTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// Shared by PingAndSort and DnsGetGateObj; replaced with a new list on every run that
        /// passes the throttle.
        /// </summary>
        List<GateObj> curGateObjList = new List<GateObj>();

        #region 连接请求

        /// <summary>
        /// ping最佳的Gate
        /// </summary>
        public void PingBestGateAddress()
        {
            LogManager.WriteInfoAndPrintConsole(string.Format("【开始ping最佳Gate】地址:{0}", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss fff")));
            // 去服务端查询Gate服务器 然后ping 选出最佳Gate
            double diffMs = TimeHelper.GetTwoTimeDiffMS(this.lastUpdateGateAddressTime, DateTime.Now);

            // Example: if the last attempt was 10 s ago, diffMs is 10000, which is below 30000, so
            // the call logs and returns without touching the current gate.
            if (diffMs < REQUEST_TIME_INTERVAL)
            {
                LogManager.WriteInfoAndPrintConsole(string.Format("短时间内重新执行PingBestGateAddress：{0},{1}", diffMs, gateHostAdress));
                return;
            }

            // The stamp is set before the list is fetched, so an empty or failed fetch still
            // throttles calls for the next 30 s.
            lastUpdateGateAddressTime = DateTime.Now;

            curGateObjList = GateListResult();

            if (curGateObjList == null || curGateObjList.Count == 0)
            {
                LogManager.WriteInfoAndPrintConsole("PingBestGateAddress:获取gate地址有误!数据为空！");
                return;
            }
            YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(StaticLogInfoBll.LogType.PingBestGateAddress, true), string.Format("get best host success, gate list = {0}", JsonHelper.SerializeObject(curGateObjList)));
            // Sorts curGateObjList in place, so DnsGetGateObj below tries the lowest-latency gates
            // first.
            PingAndSort(curGateObjList);

            try
            {
                GateObj bestGateObj = DnsGetGateObj();

                if (bestGateObj != null)
                {
                    gateHostAdress = bestGateObj.gateAddressIp;
                    gatePort = bestGateObj.gateAdressPort;
                }
                else
                {
                    // No gate resolved, so the throttle is cleared and the next call retries at
                    // once.
                    lastUpdateGateAddressTime = new DateTime(1970, 1, 1);
                }

                LogManager.WriteInfoAndPrintConsole(string.Format("最佳Gate服务host为:{0},port为:{1}", gateHostAdress, gatePort));

            }
            catch (Exception e)
            {
                LogManager.WriteError("HTTP请求获取Gate服务列表失败..." + e.Message, e);
            }
        }


        /// <summary>
        /// 获取Gate服务器并排序
        /// </summary>
        private void PingAndSort(List<GateObj> gateResult)
        {
            // 排序时如果没有一个可用的GatePingMs都是0排序没有任何意义，且会很快排完
            if (gateResult == null || gateResult.Count <= 1)
                return;

            // Returns early while no gate has been chosen yet, leaving the list in the order the
            // server sent it.
            if (string.IsNullOrEmpty(gateHostAdress))
            {
                return;
            }

            // Each iteration writes only its own element's pingTime, and Parallel.For returns only
            // after every iteration has finished, so the sort sees all results.
            Parallel.For(0, curGateObjList.Count, (i) =>
            {
                string[] hostAndPort;
                hostAndPort = curGateObjList[i].address.Split(':');  //第0是 域名，第1位是端口
                // An address without exactly one colon is not pinged and keeps its existing
                // pingTime.
                if (hostAndPort.Length != 2)
                {
                    return;
                }
                LogManager.WriteInfoAndPrintConsole(string.Format("Gate服务列表:第{0}个服务器域名：{1},端口号port:{2}", i, hostAndPort[0], hostAndPort[1]));

                curGateObjList[i].pingTime = NetWorkHelper.PingGateIpAddress(hostAndPort[0]);
            });

            ArraySort(gateResult);
        }
        private GateObj DnsGetGateObj()
        {
            if (curGateObjList == null || curGateObjList.Count == 0)
            {
                return null;
            }

            // Walks the gates in list order and returns the first that resolves, so after sorting
            // the fastest resolvable gate wins.
            for (int i = 0; i < curGateObjList.Count; i++)
            {
                // Tries up to three DNS lookups per gate before moving on to the next one.
                for (int j = 0; j <= 2; j++)
                {
                    string[] hostAndPort;
                    hostAndPort = curGateObjList[i].address.Split(':');  //第0是 域名，第1位是端口
                    if (hostAndPort.Length != 2)
                    {
                        break;
                    }

                    curGateObjList[i].gateAddressIp = NetWorkHelper.GetIpFromHost(hostAndPort[0]);

                    if (!string.IsNullOrEmpty(curGateObjList[i].gateAddressIp))
                    {
                        curGateObjList[i].gateAdressPort = StringUtility.ToInt32Default(hostAndPort[1], -1);
                        // A port that is missing, unparsable or not positive gives up on this gate
                        // without further lookups.
                        if (curGateObjList[i].gateAdressPort <= 0)
                        {
                            break;
                        }
                        return curGateObjList[i];
                    }
                }
            }

            return null;
        }

        private List<GateObj> GateListResult()
        {
            List<GateObj> gateObjList = new List<GateObj>();
            HttpResponseResult gateResult = new HttpResponseResult();
            // Teachers and other user types fetch the gate list from different APIs that return
            // the same result shape.
            if (Global.utype == UserType.teacher)
            {
                gateResult = TeacherFlatApi.GetGateServeList();
            }
            else
            {
                gateResult = FudaoBeApi.GetGateServeList();
            }

            // Returns null on any error or empty payload; the caller treats null and an empty list
            // alike.
            if (gateResult.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && gateResult.finaleObj != null)
            {
                gateObjList = (List<GateObj>)gateResult.finaleObj;
                return gateObjList;
            }
            else
            {
                return null;
            }
        }

        #region 排序

        /// <summary>
        /// 将Gate列表排序，依据延时增大而增大
        /// </summary>
        /// <param name="gateObjList"></param>
        /// <returns></returns>
        private List<GateObj> ArraySort(List<GateObj> gateObjList)
        {
            // Ascending exchange sort on pingTime, done in place. Example with pings [30, 10, 20]:
            // i=0 swaps 30 and 10 to get [10, 30, 20]; i=1 swaps 30 and 20 to get [10, 20, 30].
            for (int i = 0; i < gateObjList.Count - 1; i++)
            {
                for (int j = i + 1; j < gateObjList.Count; j++)
                {
                    if (gateObjList[i].pingTime > gateObjList[j].pingTime)
                    {
                        GateObj exchangeGate = gateObjList[i];
                        gateObjList[i] = gateObjList[j];
                        gateObjList[j] = exchangeGate;
                    }
                }
            }

            return gateObjList;
        }

        #endregion
    #endregion
    }



}
