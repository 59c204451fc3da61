using System.ComponentModel;

namespace TalveLix.Models
{
    /* 假如当前全部题目渲染阶段
    * 1.先渲染list[0]号,当且仅当list[0]渲染进度为done,渲染list[1],
    * 否则当前题目持续waiting,
    * 2.list[1]号,当且仅当list[1]渲染进度为done,渲染list[2], 
    * 否则当前题目持续waiting,以此类推
    * 例题页的预判题的渲染会穿插其中
    * 开始渲染题目，题目的阶段,对应的状态值
    * waiting = 0,
    * genning  = 1,
    * done     = 2,
    * error    = -1
    */
    public enum GenImageStageType
    {
        [Description("排队中")]
        waiting = 0,
        [Description("渲染中")]
        genning = 1,
        [Description("渲染完成")]
        done = 2,
        /// <summary>
        /// Error is -1 rather than the next number, so a check like "stage &gt;= done" never counts
        /// a failed render as done.
        /// </summary>
        [Description("渲染失败")]
        error = -1
    }
}
