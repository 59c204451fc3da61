/*
 * Re-decodes strings between encodings and percent-encodes text as UTF-8 bytes.
 */
using System.Text;

namespace FenvaTix.Core.Helper
{
    public class StringHelper
    {
        /// <summary>
        /// Reads each char as a Latin-1 byte and decodes those bytes as UTF-8; for example, "Ã©"
        /// gives bytes C3 A9 and becomes "é".
        /// </summary>
        public static string GetUft8(string unicodeString)
        {
            Encoding iso8859 = Encoding.GetEncoding("ISO-8859-1");
            UTF8Encoding utf8encoding = new UTF8Encoding();

            byte[] iso8859Bytes = iso8859.GetBytes(unicodeString);
            string utf8string = utf8encoding.GetString(iso8859Bytes);
            return utf8string;
        }

        public static string StringToUtf8(string input)
        {
            string temp = "";
            foreach (byte b in Encoding.UTF8.GetBytes(input))
            {
                // The hex has no zero padding: "é" gives %C3%A9, but byte 0x05 gives %5.
                temp += '%' + b.ToString("X");
            }
            return temp;
        }

        public static string GetUTF8(string unicodeString)
        {
            string iso8859UTFString;

            // Same idea as GetUft8, but the bytes come from GB2312 encoding before the UTF-8
            // decode.
            byte[] gbBytes = Encoding.GetEncoding("GB2312").GetBytes(unicodeString);
            iso8859UTFString = Encoding.UTF8.GetString(gbBytes);
            return iso8859UTFString;
        }
    }
}
