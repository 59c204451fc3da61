namespace sellaVio.Class.SystemSetting
{
    /// <summary>
    /// DrawBoard is 0 and each later tip takes the next number in order, so tips should only be
    /// added at the end.
    /// </summary>
    public enum QuickShowEnum
    {
        /// <summary>
        /// 画板
        /// </summary>
        [System.ComponentModel.Description("画板")]
        DrawBoard = 0,

        /// <summary>
        /// 快捷图形入口按钮
        /// </summary>
        [System.ComponentModel.Description("快捷图形入口")]
        ChartBtn,
        
        /// <summary>
        /// 快捷图形发送提示
        /// </summary>
        [System.ComponentModel.Description("快捷图形发送")]
        ChartSend,
        
        /// <summary>
        /// 老师评价的打分按钮
        /// </summary>
       [System.ComponentModel.Description("打分指引")]
       ScoreBtn,
        /// <summary>
        /// 学生作答的按钮
        /// </summary>
       [System.ComponentModel.Description("学生作答指引")]
        StuAnswerBtn,
       /// <summary>
       /// 老师表扬的按钮
       /// </summary>
       [System.ComponentModel.Description("老师表扬指引")]
       Praise,
       /// <summary>
       /// 学生感谢的见面
       /// </summary>
       [System.ComponentModel.Description("学生感谢指引")]
       Thanks,
       /// <summary>
       /// 在线讲义重要提示
       /// </summary>
       [System.ComponentModel.Description("在线讲义选择题重要提示")]
       FrmImportantTip,
       /// <summary>
       /// 橡皮擦指引
       /// </summary>
       [System.ComponentModel.Description("橡皮擦指引")]
       Eraser
    }
}
