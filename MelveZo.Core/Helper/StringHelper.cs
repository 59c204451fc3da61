/*
 * Re-reads strings under other text encodings and builds percent-escaped UTF-8.
 */
using System;
using System.Text;

namespace MelveZo.Core.Helper
{
    /// <summary>
    /// 字符转换帮助类
    /// </summary>
    public class StringHelper
    {
        /// <summary>
        /// Turns each char into one Latin-1 byte, then decodes those bytes as UTF-8: "Ã©" (C3 A9)
        /// becomes "é", and chars above U+00FF become '?'.
        /// </summary>
        public static String GetUft8(String unicodeString)
        {
            Encoding utf8 = Encoding.GetEncoding("ISO-8859-1");
            Encoding unicode = new UTF8Encoding();
            byte[] encodedBytes = utf8.GetBytes(unicodeString);
            String decodedString = unicode.GetString(encodedBytes);
            return decodedString;
        }

        /// <summary>
        /// Hex digits are unpadded: "é" gives "%C3%A9", and a newline gives "%A".
        /// </summary>
        public static string StringToUtf8(string input)
        {
            string strOutput = "";

            foreach (Byte var in UTF8Encoding.UTF8.GetBytes(input))
            {
                strOutput = strOutput + '%' + var.ToString("X");
            }

            return strOutput;
        }

        /// <summary>
        /// Encodes as GB2312, then decodes those bytes as UTF-8.
        /// </summary>
        public static string GetUTF8(string unicodeString)
        {
            string str;
            byte[] bytes = System.Text.Encoding.GetEncoding("GB2312").GetBytes(unicodeString);
            str = System.Text.Encoding.UTF8.GetString(bytes);
            return str;
        }
    }
}
