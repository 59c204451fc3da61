using Newtonsoft.Json;
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 错题报告结构体
    /// </summary>
    public class ErrorReportBody
    {
        /// <summary>
        /// 课程统一id
        /// </summary>
        public string quavirixId;
        /// <summary>
        /// 错题选择　（ 1-23 ）
        /// </summary>
        public List<int> errReportPoints;
        /// <summary>
        /// 具体错题描述
        /// </summary>
        public string errReportDescription;
    }
}
