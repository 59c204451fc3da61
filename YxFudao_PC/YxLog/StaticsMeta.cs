/*
 * Holds one statistics record whose constructor stamps the current local time and a snapshot of
 * the network status and ping latency from NetWorkHelper. For Event records it also splits the
 * event id into module, page and element fields. Fields not filled in keep the "@" placeholder.
 */
using System;
using TalveLix.Log;

namespace YxFudao_PC.YxLog
{
    public class StaticsMeta
    {
        public Int64 timetick;
        public StaticsMetaType metatype;

        public String network = "off";//网络状态
        public Int64 pingresponsems = 10;//网络时延

        //common
        public string eventid = "@";

        //click view
        public string modelid = "@";//模块
        public string pageid = "@";//页
        public string elementid = "@";//按钮/图标

        //资源相关
        public string resource_module = "@";//课程/直播
        public string resource_id = "@";

        public String stay_time = "@";

        public String jsonStr = "@";

        public StaticsMeta(StaticsMetaType mtype,string sid)
        {
            metatype = mtype;
            eventid = sid;
            // Ticks count 100-nanosecond units of local time.
            timetick = DateTime.Now.Ticks;
            // Network state is read once here, so later changes don't alter this record.
            network = YxFudao_PC.UtilityHelper.NetWorkHelper.NetStatus.ToString().ToLower();
            pingresponsems = YxFudao_PC.UtilityHelper.NetWorkHelper.PingResponseMs;
           
            if(mtype == StaticsMetaType.Event )
            {
                //家长端事件id规则
                //模块名（Login）_页面标识（MyMessage）_元素标识(ProvisionBtn)_序
                if(string.IsNullOrEmpty(sid)==false)
                {
                    // Empty pieces are dropped, so "Login__MyMessage" yields two parts, not three.
                    var sarr = sid.Trim().Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                    // With fewer than three parts, all three fields stay "@".
                    if(sarr.Length>=3)
                    {
                        modelid = sarr[0];
                        pageid = sarr[1];
                        // The last part becomes the element, so "Login_MyMessage_ProvisionBtn"
                        // gives Login, MyMessage, ProvisionBtn.
                        elementid = sarr[sarr.Length-1];
                    }
                }       
            }
        }
    }
}
