/*
 * Shapes for a page of points-account history: timestamped amount entries with remarks, the
 * remaining balance, and a total.
 */
using System.Collections.Generic;

namespace sellaVio
{
    //用户账户-积分记录
    public class BeanRecord
    {
        public long time;
        public int amount;
        public string remark;
 }
 
    public class BeanRecordData
    {
        public int remainValue;
        public List<BeanRecord> records;
        public int total;
    }
}
