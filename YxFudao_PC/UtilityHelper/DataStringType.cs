namespace YxFudao_PC.UtilityHelper
{
    //显示数据类型
    public enum DataStringType
    {
        /// <summary>
        /// No explicit values, so Text is 0 and the default. Inserting a member shifts every later
        /// one.
        /// </summary>
        Text, //文本
        Latex, //  新加入字段：单个Latex 表情
        LatexImg, //单个Latex图片
        Img, //图片
        BrNewLine, //新建行类型
        TableLatex // 多个Latex表格
    }
}
