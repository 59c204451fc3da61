/*
 * Three JSON property-name casing choices: None, CamelCase and PascalCase.
 */
namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 是否转换json下划线
    /// </summary>
    public enum ConverterPropertyNameCase
    {
        None,
        CamelCase,
        PascalCase
    }
}
