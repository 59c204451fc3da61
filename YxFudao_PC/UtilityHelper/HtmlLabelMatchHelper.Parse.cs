// Stands in for the missing HtmlLabelMatchHelper class of UtilityHelper (its file HtmlLabelMatchHelper.cs
// holds only the label/latex data types). Written from its callers: LabelIndexMeta reads a label's
// style, TableLatexData a cell's rowspan/colspan and LatexBll an image's src.
using System.Text.RegularExpressions;

namespace YxFudao_PC.UtilityHelper
{
    public class HtmlLabelMatchHelper
    {
        /// <summary>
        /// The value of attribute property in the first opening tag labelName of html (quoted with
        /// " or ', or bare), or "" when there is none. Names match case-insensitively.
        /// </summary>
        public static string GetHtmlLabelPropertyContent(string html, string labelName, string property)
        {
            if (string.IsNullOrEmpty(html) || string.IsNullOrEmpty(labelName) || string.IsNullOrEmpty(property))
                return "";
            Match tag = Regex.Match(html, "<\\s*" + Regex.Escape(labelName) + "\\b[^>]*>", RegexOptions.IgnoreCase);
            if (!tag.Success)
                return "";
            Match attr = Regex.Match(tag.Value, "\\b" + Regex.Escape(property) + "\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);
            if (!attr.Success)
                return "";
            for (int i = 1; i <= 3; i++)
            {
                if (attr.Groups[i].Success)
                    return attr.Groups[i].Value;
            }
            return "";
        }

        /// <summary>
        /// The value of attribute property of the label labelName whose whole text (opening tag,
        /// content and closing tag) is labelFullStr; "" when it has none.
        /// </summary>
        public static string GetHtmlLabelProperty(string labelFullStr, string labelName, string property)
        {
            return GetHtmlLabelPropertyContent(labelFullStr, labelName, property);
        }
    }
}
