using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace YxFudao_PC.UtilityHelper
{
    public class StringUtility
    {
        public static int ToInt32Default(string s, int defValue)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                // Parsing uses the current culture; input such as "12.5", "abc" or a value beyond
                // int range throws inside the try, and defValue is returned.
                return System.Convert.ToInt32(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static long ToLongDefault(string s, long defValue = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                return long.Parse(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static double ToDoubleDefault(string s, double defValue)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                return System.Convert.ToDouble(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static float ToFloatDefault(string s, float defValue)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                // The value is parsed as a double and then narrowed, so a value beyond float range
                // becomes infinity rather than the default.
                return (float)System.Convert.ToDouble(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static bool ToBooleanDefault(string s)
        {
            // The comparison ignores case, so "TRUE" and "True" give true; null, "1" and "yes" all
            // give false without throwing.
            if (string.Compare(s, "true", true) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string StringToUnicode(string s)    //转成Unicode  
        {
            char[] charbuffers = s.ToCharArray();
            byte[] buffer;
            var sb = new StringBuilder();

            for (int i = 0; i < charbuffers.Length; i++)
            {
                // Encoding.Unicode is UTF-16 little-endian, so buffer[0] is the low byte and
                // buffer[1] the high byte.
                buffer = System.Text.Encoding.Unicode.GetBytes(charbuffers[i].ToString());
                sb.Append(string.Format("\\u{0:X2}{1:X2}", buffer[1], buffer[0]));
            }

            return sb.ToString();
        }

        public static string UnicodeToString(string srcText)      //转为字符串  
        {
            string dst = "";
            string src = srcText;
            int len = srcText.Length / 6;
            for (int i = 0; i <= len - 1; i++)
            {
                string str = "";
                str = src.Substring(0, 6).Substring(2);
                src = src.Substring(6);
                byte[] bytes = new byte[2];
                // The first hex pair is the high byte and goes to bytes[1], matching the
                // little-endian layout; a non-hex pair throws FormatException.
                bytes[1] = byte.Parse(int.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString());
                bytes[0] = byte.Parse(int.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString());
                dst += Encoding.Unicode.GetString(bytes);
            }
            return dst;
        }

        /// <summary>
        /// 把GBK编码转换成utf8，输入输出均为string类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GbkToUtf8(string str)
        {
            Encoding utf8 = Encoding.GetEncoding("UTF-8");
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            // The text goes to GB2312 bytes, then to UTF-8 bytes, and is decoded as UTF-8. The
            // returned string therefore equals the input, apart from characters GB2312 cannot
            // hold, which are replaced during encoding.
            byte[] gb = gb2312.GetBytes(str);
            gb = Encoding.Convert(gb2312, utf8, gb);
            return utf8.GetString(gb);
        }
        /// <summary>
        /// 等价于 GbkToUtf8
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Utf8ToGbk(string str)
        {
            Encoding utf8=Encoding.GetEncoding("UTF-8");
            // The path runs in reverse, UTF-8 bytes to GB2312 bytes, but the result is the same as
            // GbkToUtf8.
            byte[] gb = utf8.GetBytes(str);
            gb = Encoding.Convert( Encoding.GetEncoding("UTF-8"), Encoding.GetEncoding("GB2312"),gb);
            return Encoding.GetEncoding("GB2312").GetString(gb);
        }

        public static string ToBase64Str(string str) //Convert to Base64String 
        {
            // Null or empty input gives "", and FromBase64("") also returns "", so the empty case
            // round-trips.
            if (string.IsNullOrEmpty(str))
                return "";
            // The bytes are UTF-8, e.g. "ab" gives "YWI=".
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>  
        /// 解密   
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static string FromBase64(string str)
        {
            // Throws FormatException on invalid Base64. The bytes are then read as UTF-8,
            // matching ToBase64Str.
            byte[] outputb = Convert.FromBase64String(str);
            str = Encoding.UTF8.GetString(outputb);
            return str;
        }

        /// <summary>  
        /// 去除英文字母，保留数字  
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static string RemoveLetter(string str)
        {
            // Latin letters of either case are removed while digits, punctuation and other scripts
            // stay, e.g. "v1.2b" becomes "1.2".
            return Regex.Replace(str, "[a-z]", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="originStr"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string originStr)
        {   
            MD5CryptoServiceProvider md5CryptoServiceProvider=new MD5CryptoServiceProvider();
            // The text is hashed as GB2312 bytes, not UTF-8. ASCII input gives the usual MD5, but
            // Chinese text gives a different digest from a UTF-8 based MD5.
            byte[] resultBytes = md5CryptoServiceProvider.ComputeHash(Encoding.GetEncoding("gb2312").GetBytes(originStr));
            var sb = new StringBuilder();
            foreach (byte byte1 in resultBytes)
            {
                // "x2" writes each of the 16 bytes as two lowercase hex digits, giving a
                // 32-character string.
                sb.Append(byte1.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
