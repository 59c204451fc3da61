/*
 * Property-name casing choices for a converter: none, camel or Pascal.
 */
namespace TalveLix.Util
{
    public enum ConverterPropertyNameCase
    {
        None,
        CamelCase,
        PascalCase
    }
}
