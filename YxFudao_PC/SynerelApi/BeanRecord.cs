using Newtonsoft.Json;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 充币记录中的单条记录
    /// </summary>
    public class BeanRecord
    {
        /// <summary>
        /// time is a long timestamp in the units the server sends; amount is a plain int count.
        /// </summary>
        public long time;
        public int amount;
        public string remark;
    }

    /// <summary>
    /// 充币记录
    /// </summary>
    public class BeanRecordData
    {
        /// <summary>
        /// 剩余充币数量
        /// </summary>
        public int remainValue;
        /// <summary>
        /// 所有充币明细
        /// </summary>
        public List<BeanRecord> records;
        /// <summary>
        /// 所有条数
        /// </summary>
        public int total;
    }

}
