namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 显示数据类型
    /// </summary>
    public enum TextType
    {
        /// <summary>
        /// Normal is 0 and the default. Values count by position, so AddNewLine is 9.
        /// </summary>
        Normal,//普通文本显示
        Ignore,//忽略类型
        Italic,//斜体
        Bold,//粗体
        UnderLine,//有下划线
        UnderSetDot,//设置原点的下划线
        UnderSetSim,//设置简单的下划线
        HasNewColor,//设置字体颜色
        HasBackgourndColor,//设置背景颜色
        AddNewLine, //添加新行
    }
}
