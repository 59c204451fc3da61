/*
 * Chooses how property names are cased during conversion; None = 0 is the default.
 */
namespace sellaVio.UtilityHelper
{
    /// <summary>
    /// 属性名转换的大小写方式
    /// </summary>
    public enum ConverterPropertyNameCase
    {
        None,
        CamelCase,
        PascalCase
    }
}
