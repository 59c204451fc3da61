/*
 * Identifies the guides and entry points shown on screen, numbered from DrawBoard = 0 up to
 * ClassrSet = 10, each with a Chinese Description label.
 */
using System.ComponentModel;

namespace YxFudao_PC.UtilityHelper
{
    public enum QuickShowEnum
    {
        [Description("画板")]
        DrawBoard = 0,
        [Description("快捷图形入口")]
        ChartBtn,
        [Description("快捷图形发送")]
        ChartSend,
        [Description("打分指引")]
        ScoreBtn,
        [Description("学生作答指引")]
        StuAnswerBtn,
        [Description("老师表扬指引")]
        Praise,
        [Description("学生感谢指引")]
        Thanks,
        [Description("在线讲义选择题重要提示")]
        FrmImportantTip,
        [Description("橡皮擦指引")]
        Eraser,
        [Description("视频指引")]
        Video,
        [Description("课堂设置指引")]
        ClassrSet
    }
}
