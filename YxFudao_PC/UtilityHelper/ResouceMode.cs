/*
 * Kinds of loaded resource, from Mark = 0 to CertainPPT = 4.
 */
namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 资源的类型，背景和文件、图片不可同存
    /// <summary>
    public enum ResouceMode
    {
        Mark,
        Image,
        File,
        PPT,
        CertainPPT
    }
}
