/*
 * Resource delivery modes, text styles, image alignments and content fragment kinds. Apart from
 * TextType.Normal, which is set to 0, every value comes from declaration order, so inserting a
 * member renumbers those after it.
 */
namespace sellaVio.Class.Res
{
    /// <summary>
    /// 资料下发的模式
    /// </summary>
    public enum ResouceMode
    {
         /// <summary>
        /// 应用在于划重点
        /// </summary>
        Mark,
        Image,
        File,
        PPT,
        CertainPPT
    }

    public enum TextType
    {
        Normal = 0,
        Ignore,
        Italic,
        Bold,
        UnderLine,
        UnderSetDot,
        UnderSetSim,
        HasNewColor,
        HasBackgourndColor,
        AddNewLine
    }
    public enum ImgAlign
    {
        Right,
        Middle,
        Left,
        Arround
    }
    public enum DataStringType
    {
        Text,
        Latex,
        LatexImg,
        Img, 
        BrNewLine,
        TableLatex
    }
}
