/*
 * Tags content pieces as text, LaTeX, images, line breaks or table entries.
 */
namespace TalveLix.Models
{
    public enum DataStringType
    {
        Text = 0, Latex = 1, LatexImg = 2, Img = 3, 
        /// <summary>
        /// 换行符
        /// </summary>
        BrNewLine = 4,
        TableLatex = 5 //表格项
    }
}
